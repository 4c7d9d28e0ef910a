/*
 * Install types coded 1 to 3; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum InstallType
    {
        Server=1,
        Client=2,
        RemovableMedia=3,
    }
}
