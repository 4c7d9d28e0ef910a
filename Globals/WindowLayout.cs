/*
 * Window layouts Horizontal 0 and Vertical 1; Horizontal is the default.
 */
namespace RENRATO.DMS.Globals
{
    public enum WindowLayout
    {
        Horizontal=0,
        Vertical=1,
    }
}
