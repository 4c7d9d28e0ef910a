/*
 * Toolbar alignments coded 1 to 3; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum ToolbarAlignment
    {
        Left = 1,
        Center = 2,
        Right = 3,
    }
}
