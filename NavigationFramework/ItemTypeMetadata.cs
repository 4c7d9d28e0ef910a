/*
 * Describes one item type for navigation: its identifiers and entity type code, the IDs of the
 * action list, context menu, grid layout and quick filter it uses, its captions, and its import
 * and export flags. It also holds the type's views, columns, filter column IDs and ribbon tab IDs.
 * Each of these is a live collection that callers fill through the properties or, for columns,
 * through AddColumn, which keeps Columns and FilterColumns in step.
 */
using System.Collections.Generic;

//DMS Global enumerators
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework
{
    public class ItemTypeMetadata
    {
        string msID;
        string msSDKSchemaName;
        int miEntityTypeCode;
        string msActionListCollectionID;
        string msGridID;
        string msQuickFilterID;
        string msContextMenuID;
        ItemLevel meItemLevel;
        string msCaptionSingular;
        string msCaptionPlural;
        bool mbIsExportable;
        bool mbIsImportable;
        string msDefaultMIVIew;
        string msDefaultSIVIew;

        Dictionary<string, string> moMIViews;
        Dictionary<string, string> moSIViews;

        Dictionary<string, ColumnMetaData> moColumns;
        List<string> moFilterColumns;
        List<string> moRibbonTabs;

        /// <summary>
        /// The entity type code comes second and the schema name third, and several string IDs
        /// follow in an order that differs from the field order. Swapped strings still compile, so
        /// callers must match positions exactly.
        /// </summary>
        public ItemTypeMetadata(
            string psID, 
            int piEntityTypeCode,
            string psSDKSchemaName,
            string psToolbarActionListCollectionID, 
            string psContextMenuID,
            string psGridID, 
            string psQuickFilterID,
            ItemLevel peItemLevel,
            string psCaptionSingular,
            string psCaptionPlural,
            bool pbIsExportable,
            bool pbIsImportable
            )
        {
            msID = psID;
            msSDKSchemaName = psSDKSchemaName;
            miEntityTypeCode = piEntityTypeCode;
            // The toolbar action list ID passed in is exposed as ActionListCollectionID.
            msActionListCollectionID = psToolbarActionListCollectionID;
            msGridID = psGridID;
            msQuickFilterID = psQuickFilterID;
            msContextMenuID = psContextMenuID;
            meItemLevel = peItemLevel;
            msCaptionSingular = psCaptionSingular;
            msCaptionPlural = psCaptionPlural;
            mbIsExportable = pbIsExportable;
            mbIsImportable = pbIsImportable;

            // All collections start empty here, so the collection properties never return null.
            // The default view names stay null until set.
            moMIViews = new Dictionary<string, string>();
            moSIViews = new Dictionary<string, string>(); 

            moColumns = new Dictionary<string, ColumnMetaData>();
            moFilterColumns = new List<string>();
            moRibbonTabs = new List<string>();
        }

        /// <summary>
        /// ID property
        /// </summary>
        public string ID
        {
            get { return msID; }
        }

        /// <summary>
        /// SchemaName property
        /// </summary>
        public string SchemaName
        {
            get { return msSDKSchemaName; }
        }

        public int EntityTypeCode
        {
            get { return miEntityTypeCode; }
        }

        /// <summary>
        /// ActionListCollectionID property
        /// </summary>
        public string ActionListCollectionID
        {
            get { return msActionListCollectionID; }
        }

        /// <summary>
        /// GridColumnsID property
        /// </summary>
        public string GridColumnsID
        {
            // These IDs are stored as given, and nothing here checks that a grid layout or quick
            // filter set with that ID is loaded.
            get { return msGridID; }
        }
        /// <summary>
        /// QuickFilterColumnsID property
        /// </summary>
        public string QuickFilterColumnsID
        {
            get { return msQuickFilterID; }
        }

        /// <summary>
        /// ContextMenuID property
        /// </summary>
        public string ContextMenuID
        {
            get { return msContextMenuID; }
        }

        /// <summary>
        /// Level property
        /// </summary>
        public ItemLevel Level
        {
            get { return meItemLevel; }
        }

        /// <summary>
        /// CaptionSingular property
        /// </summary>
        public string CaptionSingular
        {
            get { return msCaptionSingular; }
            set { msCaptionSingular = value; }
        }

        /// <summary>
        /// CaptionPlural property
        /// </summary>
        public string CaptionPlural
        {
            get { return msCaptionPlural; }
            set { msCaptionPlural = value; }
        }

        /// <summary>
        /// IsExportable property
        /// </summary>
        public bool IsExportable
        {
            get { return mbIsExportable; }
        }


        /// <summary>
        /// IsImportable property
        /// </summary>
        public bool IsImportable
        {
            get { return mbIsImportable; }
        }

        /// <summary>
        /// DefaultMIView property
        /// </summary>
        public string DefaultMIView
        {
            // The default view is not checked against MultiItemViews, so it may name a view that
            // is not in the dictionary.
            get { return msDefaultMIVIew; }
            set { msDefaultMIVIew = value; }
        }

        public string DefaultSIView
        {
            get { return msDefaultSIVIew; }
            set { msDefaultSIVIew = value; }
        }

        /// <summary>
        /// MultiItemViews property
        /// </summary>
        public Dictionary<string, string> MultiItemViews
        {
            // The dictionary itself is returned, so callers add and remove views on this object
            // directly.
            get{return moMIViews;}
        }

        public Dictionary<string, string> SingleItemViews
        {
            get { return moSIViews; }
        }

        /// <summary>
        /// Columns property
        /// </summary>
        public Dictionary<string, ColumnMetaData> Columns
        {
            get { return moColumns; }
        }

        /// <summary>
        /// FilterColumns property
        /// </summary>
        public List<string> FilterColumns
        {
            // Lists column IDs in the order AddColumn received them with the filter flag set.
            get { return moFilterColumns; }
        }

        /// <summary>
        /// Ribbon tab IDs are only collected here. The constructor and AddColumn leave this list
        /// empty.
        /// </summary>
        public List<string> RibbonTabs
        {
            get { return moRibbonTabs; }
        }

        /// <summary>
        /// Add a column to the columns list
        /// </summary>
        public void AddColumn(string psColumnID, UIFieldTypes peColumnType, string psColumnCaption, ColumnDisplayStyle peColumnDisplayStyle, string psPickListID, bool pbIsFilterColumn, bool pbIsPKColumn)
        {
            ColumnMetaData oEntry = new ColumnMetaData(peColumnType, psColumnID, psColumnCaption, peColumnDisplayStyle, psPickListID, pbIsFilterColumn, pbIsPKColumn);
            // Dictionary.Add throws ArgumentException for a column ID already present, before the
            // filter list is touched, so a duplicate leaves both collections unchanged.
            moColumns.Add(psColumnID, oEntry);
            if (pbIsFilterColumn)
                moFilterColumns.Add(psColumnID);
        }
    }
}
