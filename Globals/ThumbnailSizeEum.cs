/*
 * Thumbnail sizes from FullSize 1 down to Small 4.
 */
namespace RENRATO.DMS.Globals
{
    public enum ThumbnailSizeEum
    {
        FullSize=1,
        Large=2,
        Medium=3,
        Small=4,
    }
}
