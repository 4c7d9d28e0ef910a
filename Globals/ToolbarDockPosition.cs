/*
 * Dock positions coded 0 to 4, Top being the zero default.
 */
namespace RENRATO.DMS.Globals
{
    public enum ToolbarDockPosition
    {
        Top=0,
        Bottom=1,
        Left=2,
        Right=3,
        Floating=4,
    }
}
