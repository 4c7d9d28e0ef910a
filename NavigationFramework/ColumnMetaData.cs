/*
 * Holds the fixed description of one column of an item type: its field type, ID, caption, display
 * style, pick list ID and whether it is a filter or primary key column. The constructor sets every
 * value, and only Caption can be changed afterwards. ItemTypeMetadata.AddColumn builds these
 * entries and keys them by column ID.
 */
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework
{
	/// <summary>
	/// Metadata class for filterable column items
	/// </summary>
    public class ColumnMetaData
    {
        /// <summary>
        /// Private member variables
        /// </summary>
        UIFieldTypes meColType;
        string msColumnID;
        string msCaption;
        ColumnDisplayStyle meColumnDisplayStyle;
        string msPickListID;
        bool mbIsFilterColumn;
        bool mbIsPKColumn;

        /// <summary>
        /// Takes the column type before the ID, unlike ItemTypeMetadata.AddColumn, which takes the
        /// ID first and reorders the arguments when it calls here. Several parameters are strings,
        /// so swapping them still compiles.
        /// </summary>
        public ColumnMetaData(
            UIFieldTypes peColType,
            string psColumnID,
            string psCaption,
            ColumnDisplayStyle peColumnDisplayStyle,
            string psPickListID,
            bool pbIsFilterColumn,
            bool pbIsPKColumn
            )
        {
            meColType = peColType;
            msColumnID = psColumnID;
            msCaption = psCaption;
            meColumnDisplayStyle = peColumnDisplayStyle;
            msPickListID = psPickListID;
            mbIsFilterColumn = pbIsFilterColumn;
            mbIsPKColumn = pbIsPKColumn;
        }

        /// <summary>
        /// ID property
        /// </summary>
        public string ID
        {
            get
            {
                return msColumnID;
            }
        }

        /// <summary>
        /// ColumnType property
        /// </summary>
        public UIFieldTypes ColumnType
        {
            get
            {
                return meColType;
            }
        }

        /// <summary>
        /// Caption property
        /// </summary>
        public string Caption
        {
            get
            {
                return msCaption;
            }
            // Caption is the one writable value, so a display label can be replaced without
            // rebuilding the entry or touching its key.
            set
            {
                msCaption = value;
            }
        }

        /// <summary>
        /// DisplayStyle property
        /// </summary>
        public ColumnDisplayStyle DisplayStyle
        {
            get
            {
                return meColumnDisplayStyle;
            }
        }

        /// <summary>
        /// PickListID property
        /// </summary>
        public string PickListID
        {
            get
            {
                return msPickListID;
            }
        }

        /// <summary>
        /// IsFilterColumn property
        /// </summary>
        public bool IsFilterColumn
        {
            get
            {
                return mbIsFilterColumn;
            }
        }

        /// <summary>
        /// IsPKColumn property
        /// </summary>
        public bool IsPKColumn
        {
            get
            {
                return mbIsPKColumn;
            }
        }
    }
}
