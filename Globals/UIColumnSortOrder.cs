/*
 * Sort orders; Ascending is 0, so it is the default.
 */
namespace RENRATO.DMS.Globals
{
    public enum UIColumnSortOrder
    {
        Ascending=0,
        Descending=1,
    }
}
