/*
 * Holds a column name and sort direction for one sort entry. DefaultFilterCollection creates one
 * for each SortColumns child in the XML.
 */
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.UIFilterFramework
{
    /// <summary>
    /// A sort entry for one column. It starts with an empty name and ftNoSortOrder.
    /// </summary>
    public class UISortColumn
    {
        private string msColumnName;
        private UIColumnSortOrder meSortOrder;

        public UISortColumn()
        {
            msColumnName = string.Empty;
            // A new entry sorts Ascending, so when the XML reader meets an unrecognised SortOrder
            // it leaves the column Ascending.
            meSortOrder = UIColumnSortOrder.Ascending;
        }

        public string ColumnName
        {
            get
            {
                return msColumnName;
            }
            set
            {
                msColumnName = value;
            }
        }

        public UIColumnSortOrder SortOrder
        {
            get
            {
                return meSortOrder;
            }
            set
            {
                meSortOrder = value;
            }
        }
    }
}
