/*
 * Column display styles coded 0 to 2, Default being the zero value.
 */
namespace RENRATO.DMS.Globals
{
    public enum ColumnDisplayStyle
    {
        Default = 0,
        Image = 1,
        ImageText = 2,
    }
}
