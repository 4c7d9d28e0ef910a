/*
 * Item change states; Existing is 0, so a default value reads as Existing.
 */
namespace RENRATO.DMS.Globals
{
    public enum ItemState
    {
        Existing=0,
        New=1,
        Modified=2,
        Deleted=3,
    }
}
