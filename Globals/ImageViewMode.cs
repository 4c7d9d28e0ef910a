/*
 * Image viewer interaction modes coded 0 to 6, None being the zero default.
 */
namespace RENRATO.DMS.Globals
{
    public enum ImageViewMode
    {
        None = 0,
        Pan = 1,
        Zoom = 2,
        RegionSelect = 3,
        MagnifyingGlass = 4,
        DrawAnnotation=5,
        SelectAnnotation=6,	
    }
}
