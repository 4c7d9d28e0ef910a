/*
 * Enumerates left and right alignment, stored as 0 and 1.
 */
namespace RENRATO.DMS.Globals
{
    public enum ActionListItemAlignment
    {
        Left = 0,
        Right = 1,
    }
}
