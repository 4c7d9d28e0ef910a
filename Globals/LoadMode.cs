/*
 * Grid load modes; ColumnAndData's value 3 equals ColumnsOnly plus DataOnly numerically.
 */
namespace RENRATO.DMS.Globals
{
    public enum LoadMode
    {
        ColumnsOnly=1,
        DataOnly=2,
        ColumnAndData=3,
    }
}
