/*
 * Three detail view layout codes, 1 to 3; zero is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum DetailViewLayout
    {
        DL1DPRD = 1,
        DPRD1DL = 2,
        RDDP1DL = 3,
    }
}
