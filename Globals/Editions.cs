/*
 * Four edition codes, 1 to 4; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum Editions
    {
        EnterpriseCore = 1,
        EnterpriseSuite = 2,
        Professional = 3,
        ProfessionalPlus = 4,
    }
}
