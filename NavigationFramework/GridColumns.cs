using System.Collections.Generic;
using System.Collections.Specialized;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework
{
    /// <summary>
    /// Wrapper class for search result columns
    /// </summary>
    public class GridColumns
    {
        string msID;
        bool mbAllowColumnResize;
        bool mbAllowColumnReorder;
        bool mbAllowColumnVisibilityChange;
        bool mbRowPreviewEnabled;
        bool mbAllowGroupBy; 
        ItemLevel meItemLevel;
        /// <summary>
        /// Keyed by column ID and kept in insertion order, so the index is the display order used
        /// when saving.
        /// </summary>
        OrderedDictionary moGridColumnItems;
        /// <summary>
        /// Held in a Dictionary, so the order in which sort entries are written back is not
        /// guaranteed to be the priority order.
        /// </summary>
        Dictionary<string, UIColumnSortOrder> moSortedColumns;
        string msRowPreviewColumn;

        /// <summary>
        /// The flags default to false, and RowPreviewColumn stays null until Load sets it.
        /// </summary>
        public GridColumns(string psID, ItemLevel peItemLevel)
        {
            moGridColumnItems = new OrderedDictionary();
            moSortedColumns = new Dictionary<string, UIColumnSortOrder>();
            msID = psID;          
            meItemLevel = peItemLevel;
        }
        /// <summary>
        /// ID property
        /// </summary>
        public string ID
        {
            get { return msID; }
        }

        /// <summary>
        /// AllowColumnReorder property
        /// </summary>
        /// <remarks>can be turned off by client code</remarks>
        public bool AllowColumnReorder
        {
            get { return mbAllowColumnReorder; }
            set { mbAllowColumnReorder = value; }
        }

        /// <summary>
        /// AllowColumnResize property
        /// </summary>
        /// <remarks>
        /// can be turned 'off' by client code
        /// </remarks>
        public bool AllowColumnResize
        {
            get { return mbAllowColumnResize; }
            set { mbAllowColumnResize = value; }
        }

        /// <summary>
        /// AllowVisibiltyChange property
        /// </summary>
        /// <remarks>can be turned off by client code</remarks>

        public bool AllowVisibiltyChange
        {
            get { return mbAllowColumnVisibilityChange; }
            set { mbAllowColumnVisibilityChange = value; }
        }

        /// <summary>
        /// RowPreviewEnabled property
        /// </summary>
        /// <remarks>row preview can be turned off by client code</remarks>

        public bool RowPreviewEnabled
        {
            get { return mbRowPreviewEnabled; }
            set { mbRowPreviewEnabled = value; }
        }


        /// <summary>
        /// AllowGroupBy property
        /// </summary>
        public bool AllowGroupBy
        {
            get { return mbAllowGroupBy; }
            set { mbAllowGroupBy = value; }
        }

        /// <summary>
        /// ItemLevel property
        /// </summary>
        public ItemLevel ItemLevel
        {
            get { return meItemLevel; }
        }

        /// <summary>
        /// Columns property
        /// </summary>
        public OrderedDictionary Columns
        {
            get { return moGridColumnItems; }
        }

        /// <summary>
        /// Sorted columns.  Key is column ID, Value is sort order (using UIColumnSortOrder enumerator)
        /// </summary>
        public Dictionary<string, UIColumnSortOrder> SortedColumns
        {
            get { return moSortedColumns; }
        }

        /// <summary>
        /// RowPreviewColumn property
        /// </summary>
        public string RowPreviewColumn
        {
            get { return msRowPreviewColumn; }
            set { msRowPreviewColumn = value; }
        }

        
    }

}
