/*
 * Toolbar types coded 1 to 3; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum ToolbarType
    {
        Normal=1,
        Mini=2,
        Context=3,
    }
}
