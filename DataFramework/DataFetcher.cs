/*
 * Turns grid metadata, UI filters and page requests into SDK queries, runs them through the SDK
 * wrapper, and fills one shared DataTable for a grid. FetchData drives the flow: it looks up the
 * item type and grid columns, rebuilds the table's columns and raises ColumnsLoaded, then builds a
 * CQuery and hands it to a loader chosen by the item type ID. Each loader records the returned
 * count, the page shown, the next-page flag and the row IDs, and builds rows through per-type
 * column and field-value methods. AddItem, ModifyItem and DeleteItem later edit single rows and
 * rely on the columns and metadata the last FetchData call left behind.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using idms20;

using System.IO;

using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.DataFramework
{
    /// <summary>
    /// Keeps state between calls: the table, the row ID list, the paging results and the
    /// connected-user map all describe the last load, so a second load replaces what the first one
    /// left. The public methods read that state, so the order of calls matters: FetchData first,
    /// then row edits.
    /// </summary>
    public class DataFetcher : IDataFetcher
    {
        /// <summary>
        /// Source of item type and grid column metadata. FetchData, CreateRelatedEntityQuery and
        /// FetchLookupFieldValues look up IDs in its collections, and those IDs must be present
        /// there.
        /// </summary>
        private MetaDataManager moMetaDataMgr = null;
        /// <summary>
        /// Entity lookups, query execution and the per-type list and item getters all go through
        /// this wrapper, so every loader and every Get...ColumnData(int) method depends on it.
        /// </summary>
        private SDKWrapper moSDKWrapper = null;

        /// <summary>
        /// Created on the first FetchData call and reused afterwards. Columns and rows are cleared
        /// in place rather than replaced, so a grid bound to the returned table sees every later
        /// load without binding again.
        /// </summary>
        private DataTable mdtData = null;
        /// <summary>
        /// IDs of the loaded rows, in the order the rows were added. Most loaders store OIDs, the
        /// document type and stack type loaders store entity type codes, and the connected-user
        /// loader stores row ordinals, so the meaning of an entry depends on the item type last
        /// loaded.
        /// </summary>
        private List<int> maItemIDList = null;

        /// <summary>
        /// Row limit of the last built query, from CalculateMaxRecords: -1 for no limit, otherwise
        /// one past the end of the requested page. Loaders hand it to DoesNextPageExist to compare
        /// against the count the server returned.
        /// </summary>
        private int miMaxRecordsToFetch;
        /// <summary>
        /// Count of items the server returned, before paging cuts the list down to the page shown.
        /// With 61 documents returned and 20 rows per page it holds 61, while the table holds 20
        /// rows.
        /// </summary>
        private int miNumberofRecordsReturned;
        /// <summary>
        /// Page actually shown, as settled by CalculateCurrentPageNumber. It can differ from the
        /// page asked for: a request for page 0 with 45 rows at 20 per page stores 3.
        /// </summary>
        private int miCurrentPageNumber;
        /// <summary>
        /// True when the last load got back at least as many rows as it asked for. Loaders that do
        /// not page never set it, so it stays at the false that FetchData sets.
        /// </summary>
        private bool mbNextPageExists = false;

        /// <summary>
        /// Grid columns chosen by the last FetchData call. Their order fixes the table's column
        /// order, and the folder, note and version loaders read them again to build each row's
        /// cells.
        /// </summary>
        private GridColumns moPrimaryEntityGridColumns = null;
        /// <summary>
        /// Item type of the last FetchData call. AddItem and ModifyItem pick their branch from its
        /// ID, and several field-value methods look up column types in it to find the key column.
        /// </summary>
        private ItemTypeMetadata moItemTypeMetadata = null;

        /// <summary>
        /// Maps the index shown in a connected user's TicketID cell to that session's OID string.
        /// It stays null until connected users are loaded for the first time, and is emptied before
        /// each later load of them.
        /// </summary>
        private Dictionary<int, string> moUserConnectionList = null;
        /// <summary>
        /// Last index handed out to a TicketID cell. Each TicketID cell built raises it by one, so
        /// the cells of one load read 1, 2, 3 and so on.
        /// </summary>
        private int miUserConnectionIndex;

        //image variables
        private Image mimgPublicDocument = null;

		/// <summary>
		/// Raised only in ColumnsOnly and ColumnAndData loads, after the columns are rebuilt and
		/// before any row is added.
		/// </summary>
		public event EventHandler<DataFetcherEventArgs> ColumnsLoaded;

        #region constructors

        /// <summary>
        /// Takes the shared metadata manager and SDK wrapper. The table is not created here; the
        /// first FetchData call creates it, so the row-edit methods cannot run before a load.
        /// </summary>
        public DataFetcher(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;

            // Created once and only cleared afterwards, so a caller holding the ItemIDList
            // reference sees later loads in the same list object.
            maItemIDList = new List<int>();

            // Icon placed in a document's Status cell when the document carries a security label;
            // both document field readers use this one image.
            mimgPublicDocument = Properties.Resources.icGroup;
        }

        #endregion

        #region properties

        /// <summary>
        /// Returns the list object itself, so its contents change on the next load, clear or row
        /// edit made through this class.
        /// </summary>
        public List<int> ItemIDList
        {
            get { return maItemIDList; }
        }

        /// <summary>
        /// Returns null until the first connected-user load; afterwards it holds the
        /// index-to-session map of the latest such load.
        /// </summary>
        public Dictionary<int, string> UserConnectionList
        {
            get { return moUserConnectionList; }
        }

        /// <summary>
        /// Set from the server's count by the loader that ran; stays 0 when no query could be
        /// built, no loader matched the item type, or only columns were loaded.
        /// </summary>
        public int NumberofRecordsReturned
        {
            get { return miNumberofRecordsReturned; }
        }

        /// <summary>
        /// Set only by loaders that page. The DB list, file template, special group, folder and
        /// saved query loaders leave it false.
        /// </summary>
        public bool NextPageExists
        {
            get { return mbNextPageExists; }
        }

        /// <summary>
        /// Not reset by FetchData, so a load that returns before choosing a page keeps the page
        /// number of the previous load.
        /// </summary>
        public int CurrentPageNumber
        {
            get { return miCurrentPageNumber; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Builds a query over one entity from the main UI filter and the grid's sort columns.
        /// Returns null when the schema name has no matching entity.
        /// </summary>
        public CQuery CreateSingleEntityQuery(ItemTypeMetadata poItemTypeMetadata, 
                                              GridColumns poGridColumns, UIFilter poUIMainFilter, int piMaxRecords)
        {
            CQuery loQuery = null;
            // The SDK entity is looked up by the item type's schema name. When none matches, no
            // query is built and null is returned, which FetchData treats as nothing to load.
            CEntity loEntity = moSDKWrapper.GetEntityBySchemaName(poItemTypeMetadata.SchemaName);

            if (loEntity != null)
            {                                            
                // MaxRows carries the row limit from CalculateMaxRecords. For example, page 3 at
                // 20 rows per page passes 61, and page 0 passes -1 for no limit.
                loQuery = CreateQuery(loEntity.SchemaName, piMaxRecords);

                //default query condition to null. This query should then fetch all data in the DMS database from the object in question
                loQuery.Criteria = null;

                // CreateQuery returns a new object, so this branch runs whenever the entity was
                // found.
                if (loQuery != null)
                {
                    //add the relationship expression based on the main uifilter
                    if (poUIMainFilter != null)
                    {
                        //build Join for TagName column 
                        if (loEntity.EntityType == EntityTypeEnum.esdkDocTypeID || loEntity.EntityType == EntityTypeEnum.edocStackTypeID)
                        {
                            // The tag join is built only for document and stack entities.
                            // CreateConditionExpression leaves TagName conditions out for every
                            // entity, so for other entity types a TagName condition has no part in
                            // this query.
                            CJoinExpression loJoinExp = CreateTagsDocumentJoin(poUIMainFilter.ConditionExpression);
                            if (loJoinExp != null)
                            {
                                // A null join means no TagName condition was found at the top
                                // level of the filter or in its direct child groups.
                                loQuery.Join.Add(loJoinExp);
                            }
                        }
                        //end of build for TagName                                                                                                                    
                        //Add relationship expressions as determined by the uifilters to the Cquery object

                        ConditionExpression loCondExpn = CreateConditionExpression(poUIMainFilter.ConditionExpression);
                        // The converted filter, nested groups included through recursion, is
                        // wrapped in a new expression only when it holds at least one non-tag
                        // condition or group. CreateConditionExpression leaves TagName conditions
                        // out.
                        if (loCondExpn != null
                            && loQuery.Criteria == null
                            && (loCondExpn.Conditions.Count > 0 || loCondExpn.ConditionExpressions.Count > 0))
                        {
                            // Criteria becomes a new wrapper holding the converted filter as its
                            // only child, so the filter's own AND or OR applies inside that child.
                            loQuery.Criteria = new ConditionExpressionClass();
                            loQuery.Criteria.ConditionExpressions.Add(loCondExpn);
                        }
                    }

                    // Sort expressions are added in the order of SortedColumns, which fixes sort
                    // priority.
                    if (poGridColumns.SortedColumns.Count > 0)
                    {
                        // Each key is an attribute name and each value the direction to sort it
                        // by; each pair becomes one order expression.
                        foreach (KeyValuePair<string, UIColumnSortOrder> loItem in poGridColumns.SortedColumns)
                        {
                            //build sortexpression object
                            COrderExpression loSortExp = CreateSortOrderExpression(loItem.Key, loItem.Value);
                            loQuery.OrderBy.Add(loSortExp);
                        }

                        //if itemtype is itDocumentVersion, then also sort by minor version of doc
                        if (poItemTypeMetadata.ID == "itDocumentVersion" &&
                            poGridColumns.SortedColumns.ContainsKey("FileMajorVersion"))
                        {
                            // The minor version takes the same direction as the major version and
                            // is added after every grid sort column, so rows with equal major
                            // versions, such as 2.1 and 2.3, are then ordered by minor version.
                            COrderExpression loSortExpMinor = CreateSortOrderExpression("FileMinorVersion", poGridColumns.SortedColumns["FileMajorVersion"]);
                            loQuery.OrderBy.Add(loSortExpMinor);
                        }
                    }                   
                }
            }
                        
            return loQuery;
        }

        /// <summary>
        /// Builds a query over the primary item type, limited by a join to one item of the related
        /// type. Returns null when either entity is unknown.
        /// </summary>
        public CQuery CreateRelatedEntityQuery(string psPrimaryItemTypeID, string psGridColumnsID, UIFilter poUIMainFilter,
                                               string psRelatedItemTypeID, int piRelatedItemID, int piMaxRecords)
        {            
            CQuery loQuery = null;            
            // Both item type IDs must be present in the metadata. Their schema names select the
            // SDK entities for the query and for the join.
            ItemTypeMetadata loPrimaryEntityItemTypeMetadata = moMetaDataMgr.ItemTypeCollection[psPrimaryItemTypeID];
            ItemTypeMetadata loRelatedEntityItemTypeMetadata = moMetaDataMgr.ItemTypeCollection[psRelatedItemTypeID];
            CEntity loPrimaryEntity = moSDKWrapper.GetEntityBySchemaName(loPrimaryEntityItemTypeMetadata.SchemaName);
            CEntity loRelatedEntity = moSDKWrapper.GetEntityBySchemaName(loRelatedEntityItemTypeMetadata.SchemaName);

            // When either entity is unknown, null is returned, and FetchData then runs no loader
            // and leaves the table with no rows.
            if (loPrimaryEntity == null || loRelatedEntity == null)
            {
                return loQuery;
            }

            // An empty grid-columns ID falls back to the primary item type's default grid, whose
            // sort columns order the query below.
            if( string.IsNullOrEmpty(psGridColumnsID))
            {
                psGridColumnsID = loPrimaryEntityItemTypeMetadata.GridColumnsID;
            }
            // Only the SortedColumns of this grid are used here; its columns do not change what
            // the query selects.
            GridColumns loGridColumns = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[psGridColumnsID];

            // The query targets the primary entity; the related entity enters only through the
            // join added below.
            loQuery = CreateQuery(loPrimaryEntity.SchemaName, piMaxRecords);

            //default query condition to null. This query should then fetch all data in the DMS database from the object in question
            loQuery.Criteria = null; 

            // CreateQuery returns a new object, so this branch runs whenever both entities were
            // found. When the filter converts to null, because it has no conditions and no groups,
            // Criteria stays null and only the join limits the rows.
            if (loQuery != null)
            {   
                //add the relationship expression based on the main uifilter
                if (poUIMainFilter != null)
                {
                    //add relationship expressions as determined by the uifilters to the Cquery object
                    ConditionExpression loCondExpn = CreateConditionExpression(poUIMainFilter.ConditionExpression);
                    // Unlike the single-entity query, the whole converted filter replaces
                    // Criteria. Tag conditions get no join on this path.
                    loQuery.Criteria = loCondExpn;        
                }

                //add the join to the query. 
                CJoinExpression loJoinExp = CreateJoin(loPrimaryEntity.SchemaName, loRelatedEntity.SchemaName, piRelatedItemID);
                // The join keeps only primary items linked to piRelatedItemID. CreateJoin decides
                // whether the related side is matched on its primary key or on its entity type
                // code.
                loQuery.Join.Add(loJoinExp);

                // Only the grid's own sort columns are applied here; no extra minor-version sort
                // is added as in the single-entity query.
                if (loGridColumns.SortedColumns.Count > 0)
                {
                    foreach (KeyValuePair<string, UIColumnSortOrder> loItem in loGridColumns.SortedColumns)
                    {
                        //build sortexpression object
                        COrderExpression loSortExp = CreateSortOrderExpression(loItem.Key, loItem.Value);
                        loQuery.OrderBy.Add(loSortExp);
                    }
                }
            }
            
            return loQuery;
        }

        public DataTable FetchData(string psPrimaryItemTypeID, UIFilter poUIMainFilter, int piPageNumber, int piRecordsPerPage)
        {           
            return null;
        }

        /// <summary>
        /// Fills the shared table for one item type and one page. In Design mode it rebuilds the
        /// columns; in Execute mode it rebuilds the rows; ExecuteAndDesign does both, columns
        /// first. The same table instance is returned on every call, and it is created only on the
        /// first call.
        /// </summary>
        public DataTable FetchData(string psPrimaryItemTypeID, string psGridColumnsID, string psRelatedItemTypeID, int piRelatedItemID, UIFilter poUIMainFilter, int piPageNumber, int piRecordsPerPage, LoadMode peLoadMode)
        {
            // Set when a loader may run: either a query was built or the item type is connected
            // users, whose loader needs no query.
            bool lbCreateQuery = false;
            CQuery loQuery = null;

            // The table is created on the first call only; later calls clear it in place so bound
            // grids keep the same instance.
            if (mdtData == null)
            {
                mdtData = new DataTable();
            }
            // The count and next-page flag are reset here, so a load that returns early reports no
            // rows and no next page. The current page number is not reset.
            miNumberofRecordsReturned = 0;
            mbNextPageExists = false;

            // Connected users are loaded without a query, so their index map is cleared up front.
            if (psPrimaryItemTypeID == "itConnectedUser")
            {
                if (moUserConnectionList == null)
                {
                    moUserConnectionList = new Dictionary<int, string>();
                }
                moUserConnectionList.Clear();
                miUserConnectionIndex = 0;
            }

            //Get the metadata for grid columns and item type.
            moItemTypeMetadata = moMetaDataMgr.ItemTypeCollection[psPrimaryItemTypeID]; ;
            // An empty grid-columns ID falls back to the item type's default grid.
            if (string.IsNullOrEmpty(psGridColumnsID))
            {
                psGridColumnsID = moItemTypeMetadata.GridColumnsID;
            }

            // The grid-columns ID must exist in the collection. The chosen grid sets both the
            // table columns and the sort order of the query, and is kept in a field for the
            // loaders that read grid columns.
            moPrimaryEntityGridColumns = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[psGridColumnsID];

            //fill columns if load mode is designed or execute and design
            if (peLoadMode == LoadMode.ColumnsOnly || peLoadMode == LoadMode.ColumnAndData)
            {
                // ClearData with All drops the primary key and every column, so
                // FillColumnsInDataTable starts from an empty schema; rows and the ID list are
                // emptied as well.
                ClearData(ClearMode.All);
                // The columns come from the grid chosen above, each checked against this item
                // type's column metadata for its type, caption and key setting.
                FillColumnsInDataTable(moItemTypeMetadata);
                //raise event to inform application to set the data in the grids and select the default row
                if (ColumnsLoaded != null)
                {
					// Handlers receive the table with its new columns and no rows yet, so the grid
					// can bind before data arrives.
					ColumnsLoaded(this, new DataFetcherEventArgs(mdtData));
                }
            }

            //fill rows if load mode is execute or execute and design
            if (peLoadMode == LoadMode.DataOnly || peLoadMode == LoadMode.ColumnAndData)
            {
                // Only rows are cleared here, so the columns from an earlier Design call are kept.
                ClearData(ClearMode.ContentOnly);                

                // Connected users need no query, so loading goes ahead even though loQuery stays
                // null.
                if (psPrimaryItemTypeID == "itConnectedUser")
                {
                    lbCreateQuery = true;
                }
                else
                {
                    // The row limit is stored in a field because each loader compares against it
                    // later to set the next-page flag.
                    miMaxRecordsToFetch = CalculateMaxRecords(piPageNumber, piRecordsPerPage);

                    // Profiler timing covers only building the query, not running it or filling
                    // rows.
                    Profiler.StartLog("Compile CQuery Object");
                    // With no related item type, a plain filtered query is built. Otherwise the
                    // query is joined to the one related item.
                    if (string.IsNullOrEmpty(psRelatedItemTypeID))
                    {
                        // This path can add the tag join for documents and stacks and the
                        // minor-version sort for document versions.
                        loQuery = CreateSingleEntityQuery(moItemTypeMetadata, moPrimaryEntityGridColumns, poUIMainFilter, miMaxRecordsToFetch);
                    }
                    else
                    {
                        // psGridColumnsID is passed on so the related query sorts by the same grid
                        // that shaped the table columns.
                        loQuery = CreateRelatedEntityQuery(psPrimaryItemTypeID, psGridColumnsID, poUIMainFilter, psRelatedItemTypeID ,piRelatedItemID, miMaxRecordsToFetch);
                    }
                    Profiler.StopLog("Compile CQuery Object");

                    // When no query could be built, for example because the entity is unknown, no
                    // loader runs and the table is left with no rows.
                    if (loQuery != null)
                    {
                        lbCreateQuery = true;
                    }
                }

                // When false, no loader runs, and the table keeps whatever columns it had with no
                // rows.
                if (lbCreateQuery)
                {
                    // Item type IDs may carry a suffix after an underscore. Only the part before
                    // the first underscore picks the loader, so "itStack_12" loads as "itStack".
                    // An underscore in the first position is not treated as a separator.
                    string lsEntityNameSpace = psPrimaryItemTypeID;
                    if (psPrimaryItemTypeID.IndexOf("_") > 0)
                    {
                        lsEntityNameSpace = psPrimaryItemTypeID.Substring(0, psPrimaryItemTypeID.IndexOf("_"));
                    }

                    // Each case hands the query and the page request to one loader. Several link
                    // item types share the loader of their base type; for example itUserGroupLink
                    // and itUserRoleLink load through LoadUserGrid.
                    switch (lsEntityNameSpace)
                    {
                        case "itDB":
                            LoadDBList(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itDocument":
                            LoadDocumentsGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;                      
                        case "itDocumentType":
                            LoadDocumentTypeGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itStackType":
                            LoadStackTypeGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itDocumentTypeItem":
                            LoadDocumentTypeItemGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itStack":
                            LoadStackGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itQuery":
                            LoadQueryGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itStampTemplate":
                            LoadStampTemplateItemGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itFileStore":
                            LoadFileStoreGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itUser":
                        case "itUserGroupLink":
                        case "itUserRoleLink":
                            LoadUserGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itGroup":
                        case "itGroupUserLink":
                            LoadGroupGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itSpecialGroup":
                            LoadSpecialGroupGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itRole":
                        case "itRoleUserLink":
                            LoadRoleGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itConnectedUser":
                            // This loader takes no query; on this path loQuery is still null.
                            LoadConnectedUserGrid(piPageNumber, piRecordsPerPage);
                            break;
                        case "itFolder":
                            LoadVirtualFolderGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itSystemEventLog":
                            // The flag selects the system event log; the itDBEventLog case passes
                            // false to read the database event log through the same loader.
                            LoadEventLogGrid(loQuery, piPageNumber, piRecordsPerPage, true);
                            break;
                        case "itDBEventLog":
                            LoadEventLogGrid(loQuery, piPageNumber, piRecordsPerPage, false);
                            break;                        
                        case "itSecurityLabel":
                            LoadSecurityLabelGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
						case "itNotes":
							LoadNotes(loQuery, piPageNumber, piRecordsPerPage);
							break;
                        case "itDocumentVersion":
                            LoadDocVersions(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itEncryptionSetting":
                            LoadEncryptionSettingsGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        case "itFileTemplate":
                            LoadFileTemplateGrid(loQuery, piPageNumber, piRecordsPerPage);
                            break;
                        // Item types not listed here return the table with no rows.
                        default:
                            break;
                    }
                }
            }

            // Callers get the same instance as on earlier calls, now holding this load's columns,
            // rows or both.
            return mdtData;
        }

        /// <summary>
        /// Lists every item of the referenced entity as ID and name pairs for a lookup field.
        /// MaxRows of -1 means no limit, and only primary key columns are requested. Returns null
        /// when the query gives no iterator.
        /// </summary>
        public SelectedItems FetchLookupFieldValues(int piReferencedEntityTypeCode)
        {
            SelectedItems loSelectedItems = null;
            // The entity type code is mapped to an item type ID, whose metadata supplies the
            // schema name to query; the code must map to a known item type.
            string lsEntityItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(piReferencedEntityTypeCode);
            ItemTypeMetadata loItemTypeMetadata = moMetaDataMgr.ItemTypeCollection[lsEntityItemTypeID];
            CQuery loQuery = CreateQuery(loItemTypeMetadata.SchemaName, -1);
            // Only primary key columns are asked for, which is enough to read each entity's ID and
            // display name.
            loQuery.ColumnSet = ColumnSetEnum.csPrimaryKey;
            
            IEntityIterator loEntityIterator = moSDKWrapper.ExecuteGenericQuery(loQuery);
            if (loEntityIterator != null)
            {
                loSelectedItems = new SelectedItems();
                // Reset puts the iterator on the first item; the loop then walks it with IsDone,
                // CurrentItem and GetNext until the end.
                loEntityIterator.Reset();
                while (!loEntityIterator.IsDone())
                {
                    UIEntityItem loEntitySelectedItem;

                    IEntity loEntity = (IEntity)loEntityIterator.CurrentItem();
                    loEntitySelectedItem = new UIEntityItem();
                    // EntityID and EntityIDName become the lookup item's value and its label, one
                    // item per entity returned.
                    loEntitySelectedItem.EntityItemID = loEntity.EntityID;
                    loEntitySelectedItem.EntityItemIDName = loEntity.EntityIDName;
                    loSelectedItems.Add(loEntitySelectedItem);
                    loEntityIterator.GetNext();
                }
            }

            return loSelectedItems;
        }

        /// <summary>
        /// Returns the options of a picklist field as value and label pairs. An unknown entity
        /// gives an empty list, not null.
        /// </summary>
        public SelectedItems FetchPickListFieldValues(string psEntitySchemaName, string psFieldSchemaName)
        {
            SelectedItems loSelectedItems = new SelectedItems();
           
            CEntity loEntity = moSDKWrapper.GetEntityBySchemaName(psEntitySchemaName);
            if (loEntity != null)
            {
                // The named attribute is cast to a picklist field, so the field must exist on this
                // entity and be a picklist.
                CFieldPicklist loPicklistField = (CFieldPicklist)loEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);
                CListOptions loOptionsList = loPicklistField.Options();
                foreach (COption loItem in loOptionsList)
                {
                    UIEntityItem loEntitySelectedItem;
                    loEntitySelectedItem = new UIEntityItem();
                    // ListValue becomes the item ID and ListLabel its display text, in the order
                    // the options list yields them.
                    loEntitySelectedItem.EntityItemID = loItem.ListValue;
                    loEntitySelectedItem.EntityItemIDName = loItem.ListLabel;
                    loSelectedItems.Add(loEntitySelectedItem);
                }
            }

            return loSelectedItems;
        }

        /// <summary>
        /// Appends one row for a newly created item, built from fresh server data using the current
        /// item type's columns. It needs a previous FetchData call to have set moItemTypeMetadata
        /// and the columns.
        /// </summary>
        public bool AddItem(int piEntityTypeCode, int piEntityItemID)
        {
            // Stays an empty array for item types the switch below does not list.
            object[] loColumnData = new object[0];
            // moItemTypeMetadata comes from the last FetchData call, so the new row is built for
            // whatever item type that call loaded, and its cells follow that call's columns.
            string lsItemType = moItemTypeMetadata.ID;

            // Item type IDs with a suffix are reduced to their base type, so one branch serves
            // every variant.
            if (lsItemType.StartsWith("itStack_"))
            {
                lsItemType = "itStack";
            }
            else if (lsItemType.StartsWith("itDocumentTypeItem_"))
            {
                lsItemType = "itDocumentTypeItem";
            }

            // Each case fetches the item fresh by ID and builds cells by the current table's
            // column names. Document types and stack types are fetched by type code, so for them
            // piEntityItemID carries a type code; document type items and stacks also need
            // piEntityTypeCode to find their type.
            switch (lsItemType)
            {
                case "itDB":
                    loColumnData = GetDBListColumnData(piEntityItemID);
                    break;
                case "itDocument":
                    loColumnData = GetDocumentColumnData(piEntityItemID);
                    break;
                case "itDocumentTypeItem":
                    loColumnData = GetDocumentTypeItemColumnData(piEntityTypeCode, piEntityItemID);
                    break;
                case "itEncryptionSetting":
                    loColumnData = GetEncryptionSettingsColumnData(piEntityItemID);
                    break;
                case "itFileStore":
                    loColumnData = GetFileStoreColumnData(piEntityItemID);
                    break;
                case "itFileTemplate":
                    loColumnData = GetFileTemplateColumnData(piEntityItemID);
                    break;
                case "itStampTemplate":
                    loColumnData = GetStampTemplateColumnData(piEntityItemID);
                    break;
                case "itGroup":
                    loColumnData = GetGroupColumnData(piEntityItemID);
                    break;
                case "itQuery":
                    loColumnData = GetQueryColumnData(piEntityItemID);
                    break;
                case "itRole":
                    loColumnData = GetRoleColumnData(piEntityItemID);
                    break;
                case "itSecurityLabel":
                    loColumnData = GetSecurityLabelColumnData(piEntityItemID);
                    break;                
                case "itStack":
                    loColumnData = GetStackColumnData(piEntityTypeCode, piEntityItemID);
                    break;
                case "itStackType":
                    loColumnData = GetStackTypeColumnData(piEntityItemID);
                    break;                
                case "itDocumentType":
                    loColumnData = GetDocumentTypeColumnData(piEntityItemID);
                    break;                
                case "itUser":
                    loColumnData = GetUserColumnData(piEntityItemID);
                    break;                
            }

            // Rows.Add checks the primary key, so adding an item whose key is already in the table
            // throws.
            mdtData.Rows.Add(loColumnData);
            // Returns true whenever Rows.Add did not throw.
            return true;
        }

        /// <summary>
        /// Refreshes an existing row from the server. Returns false when the ID is not in the
        /// primary key column.
        /// </summary>
        public bool ModifyItem(int piEntityTypeCode, int piEntityItemID)
        {
            // Rows.Find searches the table's primary key, which FillColumnsInDataTable sets on a
            // BigInteger column; DataTable throws when Find is used on a table with no primary
            // key.
            DataRow loDataRow = mdtData.Rows.Find(piEntityItemID);
            if (loDataRow == null)
            {
                return false;
            }

            object[] loColumnData = new object[0];

            string lsItemType = moItemTypeMetadata.ID;

            // The same suffix reduction as in AddItem, so both methods pick matching branches for
            // the same item type.
            if (lsItemType.StartsWith("itStack_"))
            {
                lsItemType = "itStack";
            }
            else if (lsItemType.StartsWith("itDocumentTypeItem_"))
            {
                lsItemType = "itDocumentTypeItem";
            }

            switch (lsItemType)
            {
                case "itDB":
                    loColumnData = GetDBListColumnData(piEntityItemID);
                    break;
                case "itDocument":
                    loColumnData = GetDocumentColumnData(piEntityItemID);
                    break;
                case "itDocumentTypeItem":
                    loColumnData = GetDocumentTypeItemColumnData(piEntityTypeCode, piEntityItemID);
                    break;
                case "itEncryptionSetting":
                    loColumnData = GetEncryptionSettingsColumnData(piEntityItemID);
                    break;
                case "itFileStore":
                    loColumnData = GetFileStoreColumnData(piEntityItemID);
                    break;
                case "itFileTemplate":
                    loColumnData = GetFileTemplateColumnData(piEntityItemID);
                    break;
                case "itStampTemplate":
                    loColumnData = GetStampTemplateColumnData(piEntityItemID);
                    break;
                case "itGroup":
                    loColumnData = GetGroupColumnData(piEntityItemID);
                    break;
                case "itQuery":
                    loColumnData = GetQueryColumnData(piEntityItemID);
                    break;
                case "itRole":
                    loColumnData = GetRoleColumnData(piEntityItemID);
                    break;
                case "itSecurityLabel":
                    loColumnData = GetSecurityLabelColumnData(piEntityItemID);
                    break;                
                case "itStack":
                    loColumnData = GetStackColumnData(piEntityTypeCode, piEntityItemID);
                    break;
                case "itStackType":
                    loColumnData = GetStackTypeColumnData(piEntityItemID);
                    break;              
                case "itDocumentType":
                    loColumnData = GetDocumentTypeColumnData(piEntityItemID);
                    break;
                case "itUser":
                    loColumnData = GetUserColumnData(piEntityItemID);
                    break;
            }

            // ItemArray overwrites the cells in column order; for the listed item types the array
            // holds one value per column, because each Get...ColumnData method sizes it from the
            // table.
            loDataRow.ItemArray = loColumnData;
            
            // AcceptChanges leaves the refreshed row unchanged, so it does not appear as a pending
            // edit.
            loDataRow.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Removes the row with this key. Returns false when no row has it. ItemIDList is not
        /// updated here.
        /// </summary>
        public bool DeleteItem(int piEntityTypeCode, int piEntityItemID)
        {
            bool lbItemDeleted = false;

            // The lookup goes through the primary key, as in ModifyItem, so the same key column
            // must be set.
            DataRow loDataRow = mdtData.Rows.Find(piEntityItemID);
            if (loDataRow != null)
            {
                // Rows.Remove takes the row out of the table at once instead of marking it as
                // deleted.
                mdtData.Rows.Remove(loDataRow);
                lbItemDeleted = true;
            }

            return lbItemDeleted;
        }
        #endregion

        #region private methods - CREATE CQUERY OBJECTS

        /// <summary>
        /// Returns a new query on the given entity with MaxRows set; callers pass -1 when no limit
        /// is wanted, as FetchLookupFieldValues does and as page 0 does through
        /// CalculateMaxRecords.
        /// </summary>
        private CQuery CreateQuery(string psEntitySchemaName, int piMaxRecords)
        {
            CQuery loQuery = null;

            loQuery = new CQueryClass();
            loQuery.EntityName = psEntitySchemaName;
            loQuery.MaxRows = piMaxRecords;

            return loQuery;
        }

        //This method generates a condition expression object from an UIConditionExpression object
        private ConditionExpression CreateConditionExpression(UIConditionExpression poUIConditionExpression)
        {
            ConditionExpression loConditionExpression = null;

            // A new expression is made only when the UI group has conditions or child groups;
            // otherwise nothing below adds to it and the method returns null.
            if(poUIConditionExpression.Conditions.Count > 0 || poUIConditionExpression.ConditionExpressions.Count > 0)
            {
                loConditionExpression = new ConditionExpressionClass();

                // Logical operators other than ftAnd and ftOr leave the SDK expression's default
                // operator in place.
                if (poUIConditionExpression.LogicalOperator == UILogicalOperator.ftAnd)
                {
                    loConditionExpression.LogicalOperator = LogicalOperatorEnum.dloAnd;
                }
                else if (poUIConditionExpression.LogicalOperator == UILogicalOperator.ftOr)
                {
                    loConditionExpression.LogicalOperator = LogicalOperatorEnum.dloOr;
                }
            }

            if (poUIConditionExpression.Conditions.Count > 0)
            {
                Condition loCondition = null;
                foreach (UIFilterCondition loUIFilterCondition in poUIConditionExpression.Conditions)
                {
                    // TagName conditions are left out here; CreateTagsDocumentJoin places them in
                    // a join.
                    if (loUIFilterCondition.ColumnID != "TagName")
                    {
                        // A new SDK condition is made for each non-tag UI condition and named by
                        // the UI column ID, which therefore has to match an attribute name of the
                        // queried entity.
                        loCondition = new ConditionClass(); 

                        loCondition.AttributeName = loUIFilterCondition.ColumnID;
                        // The operator is taken from the condition's Operator property, while the
                        // Me, NotMe, Null and NotNull tests below read ConditionOperator.
                        loCondition.Operator = GetSDKOperatorForUIOperator(loUIFilterCondition);

                        // For user-reference columns, "it's me" and "it's not me" compare against
                        // the logged-in user's ID instead of a typed value.
                        if (loUIFilterCondition.ColumnType == UIFieldTypes.User &&
                            ((loUIFilterCondition.ConditionOperator == UIConditionOperator.Me) || (loUIFilterCondition.ConditionOperator == UIConditionOperator.NotMe)))
                        {
                            // LoggedInUser is cast to CUserAccount to read its UserID, so "me"
                            // filters always compare against the ID of the session's user.
                            loCondition.Value = ((CUserAccount)moSDKWrapper.LoggedInUser).UserID;
                        }
                        else if(loUIFilterCondition.ConditionOperator != UIConditionOperator.Null && 
                            loUIFilterCondition.ConditionOperator != UIConditionOperator.NotNull)
                        {
                            // Null and NotNull conditions get no value at all; the operator
                            // mapping alone carries the test.
                            IList lsValues = loUIFilterCondition.GetFilterValuesList();
                            if (lsValues != null)
                            {
                                // Each pass assigns Value again, so the condition ends up holding
                                // the last entry in the list.
                                for (int liIndex = 0; liIndex < lsValues.Count; liIndex++)
                                {
                                    loCondition.Value = lsValues[liIndex];
                                }
                            }
                        }

                        loConditionExpression.Conditions.Add(loCondition);
                    }
                }
            }

            if(poUIConditionExpression.ConditionExpressions.Count > 0)
            {
                ConditionExpression loChildConditionExpression;
                foreach(UIConditionExpression loConditionExp in poUIConditionExpression.ConditionExpressions)
                {
                    // The recursion goes as deep as the UI groups nest, with each child converted
                    // by the same rules as its parent.
                    loChildConditionExpression = CreateConditionExpression(loConditionExp);

                    // Child expressions with no conditions and no children (or none at all, for an
                    // empty group) are not added, which keeps empty groups out of the query.
                    if (loChildConditionExpression != null
                        && (loChildConditionExpression.Conditions.Count > 0 || loChildConditionExpression.ConditionExpressions.Count > 0))
                    {
                        loConditionExpression.ConditionExpressions.Add(loChildConditionExpression);
                    }
                }
            }

            // Returns null for an empty group. A group holding only TagName conditions gives a
            // non-null expression with no conditions, which the single-entity query checks for
            // before using it.
            return loConditionExpression;
        }

        /// <summary>
        /// Builds a single SDK condition with the same value rules as the loop in
        /// CreateConditionExpression. It is used for tag conditions.
        /// </summary>
        private Condition CreateCondition(UIFilterCondition poUICondition)
        {
            Condition loSDKCondition = new ConditionClass(); 

            loSDKCondition.AttributeName = poUICondition.ColumnID;
            // Uses the same operator mapping as every other condition, so a tag condition with
            // Contains becomes coContains.
            loSDKCondition.Operator = GetSDKOperatorForUIOperator(poUICondition);

            if (poUICondition.ColumnType == UIFieldTypes.User &&
                ((poUICondition.ConditionOperator == UIConditionOperator.Me) ||
                (poUICondition.ConditionOperator == UIConditionOperator.NotMe)))
            {
                loSDKCondition.Value = ((CUserAccount)moSDKWrapper.LoggedInUser).UserID;
            }
            else if(poUICondition.ConditionOperator != UIConditionOperator.Null &&
                    poUICondition.ConditionOperator != UIConditionOperator.NotNull)
            {
                IList lsValues = poUICondition.GetFilterValuesList();
                if (lsValues != null)
                {
                    for (int liIndex = 0; liIndex < lsValues.Count; liIndex++)
                    {
                        loSDKCondition.Value = lsValues[liIndex];
                    }
                }
            }

            return loSDKCondition;
        }

        /// <summary>
        /// Joins the primary entity's key to the related entity, filtered to the one related item
        /// ID.
        /// </summary>
        private CJoinExpression CreateJoin(string psPrimaryEntitySchemaName, string psRelatedEntitySchemaName, int piRelatedItemID)
        {
            CJoinExpression loJoinExp = null;
            // The entities are looked up again by schema name; CreateRelatedEntityQuery passes the
            // schema names of entities it has already found.
            CEntity loPrimaryEntity = moSDKWrapper.GetEntityBySchemaName(psPrimaryEntitySchemaName);
            CEntity loRelatedEntity = moSDKWrapper.GetEntityBySchemaName(psRelatedEntitySchemaName);

            IField loRelatedAttribute = null;

            //for a database entity the related item ID is matched against the entity type code instead of the primary key
            if (loRelatedEntity.EntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.DatabaseEntity)
            {
                loRelatedAttribute = loRelatedEntity.Attributes.GetAttributeBySchemaName("EntityTypeCode") as IField;
            }
            else
            {
                // For other entities the related item ID is matched against the related entity's
                // primary key.
                loRelatedAttribute = loRelatedEntity.Attributes.PrimaryKey;
            }
            
            if (loPrimaryEntity != null && loRelatedEntity != null)
            {
                loJoinExp = new CJoinExpressionClass();
                loJoinExp.PrimaryEntityName = loPrimaryEntity.Name;
                // The join links the primary entity's primary key field to the chosen related
                // field, naming both entities by Name rather than schema name.
                loJoinExp.PrimaryAttributeName = loPrimaryEntity.Attributes.PrimaryKey.FieldName;

                loJoinExp.RelatedEntityName = loRelatedEntity.Name;
                loJoinExp.RelatedAttributeName = loRelatedAttribute.FieldName;

                ConditionExpression loConditionExpn = new ConditionExpressionClass();

                Condition loCondition = new ConditionClass();
                // The join criteria name the related field by its schema name, while the join
                // columns above use field names.
                loCondition.AttributeName = loRelatedAttribute.SchemaName;
                loCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                // Equality on piRelatedItemID limits the join to one related item, for example one
                // document when GetVirtualFolderOfDocument lists the folders holding it.
                loCondition.Value = piRelatedItemID;
                loConditionExpn.Conditions.Add(loCondition);
                
                loJoinExp.Criteria = loConditionExpn;
            }
            
            return loJoinExp;
        }

        /// <summary>
        /// Collects TagName conditions from the top level and from one level of nested expressions
        /// into a join between documents and tags. Deeper levels are not searched. Returns null
        /// when no tag condition is found.
        /// </summary>
        private CJoinExpression CreateTagsDocumentJoin(UIConditionExpression poUIConditionExpression)
        {
            CJoinExpression loTDJoinExp = null;

            ConditionExpression loTagCondExpn = null;
            ConditionExpression lolowestChildlevelcnd = null; ;

            // Created up front so its counts can be tested at the end whether or not any tag
            // condition was found.
            loTagCondExpn = new ConditionExpressionClass();
            if (poUIConditionExpression.Conditions.Count > 0 || poUIConditionExpression.ConditionExpressions.Count > 0)
            {
                foreach (UIFilterCondition loUIFilterCondition in poUIConditionExpression.Conditions)
                {
                    if (loUIFilterCondition.ColumnID == "TagName")
                    {
                        //For TagName the query should be  Document __'_'__ <and/or> Tag Name __'_'__ operator
                        if (poUIConditionExpression.LogicalOperator == UILogicalOperator.ftAnd)
                        {
                            loTagCondExpn.LogicalOperator = LogicalOperatorEnum.dloAnd;
                        }
                        else if (poUIConditionExpression.LogicalOperator == UILogicalOperator.ftOr)
                        {
                            loTagCondExpn.LogicalOperator = LogicalOperatorEnum.dloOr;
                        }

                        // Tag conditions are built by CreateCondition, so they get the same
                        // operator and value rules as other conditions, including "me" handling.
                        Condition loCondition = CreateCondition(loUIFilterCondition);
                        loTagCondExpn.Conditions.Add(loCondition);
                    }
                }
                //For TagName the query should be  Document __'_'__ <and/or> Tag Name __'_'__ operator
                // So move on to nested filters inside the Filter
                if (poUIConditionExpression.ConditionExpressions.Count > 0)
                {
                    foreach (UIConditionExpression loUIChildConditionExpn in poUIConditionExpression.ConditionExpressions)
                    {
                        // Reset for each child group, so one child's tag conditions never land in
                        // another child's group.
                        lolowestChildlevelcnd = null;
                        foreach (UIFilterCondition loUIFilterCondition in loUIChildConditionExpn.Conditions)
                        {
                            if (loUIFilterCondition.ColumnID == "TagName")
                            {
                                // A child group is created only when it contains a tag condition,
                                // so children without tag conditions add nothing.
                                if (lolowestChildlevelcnd == null)
                                {
                                    lolowestChildlevelcnd = new ConditionExpressionClass();
                                    if (loUIChildConditionExpn.LogicalOperator == UILogicalOperator.ftAnd)
                                    {
                                        lolowestChildlevelcnd.LogicalOperator = LogicalOperatorEnum.dloAnd;
                                    }
                                    else if (loUIChildConditionExpn.LogicalOperator == UILogicalOperator.ftOr)
                                    {
                                        lolowestChildlevelcnd.LogicalOperator = LogicalOperatorEnum.dloOr;
                                    }
                                }
                                Condition loCondition = CreateCondition(loUIFilterCondition);
                                lolowestChildlevelcnd.Conditions.Add(loCondition);
                            }
                        }
                        if (lolowestChildlevelcnd != null)
                        {
                            loTagCondExpn.ConditionExpressions.Add(lolowestChildlevelcnd);
                        }
                    }
                }
            }

            // Only a filter that yielded at least one tag condition, at the top or in a direct
            // child, produces a join; otherwise null is returned.
            if (loTagCondExpn.Conditions.Count > 0 || loTagCondExpn.ConditionExpressions.Count > 0)
            {
                loTDJoinExp = new CJoinExpressionClass();
                // The join uses the display names of the document and tag entities, keyed on
                // DocumentID and TagID.
                loTDJoinExp.PrimaryEntityName = moSDKWrapper.EntityDisplayNameList[(int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY];
                // DocumentID on the document side and TagID on the tag side are fixed names, not
                // read from metadata.
                loTDJoinExp.PrimaryAttributeName = "DocumentID";
                loTDJoinExp.RelatedEntityName = moSDKWrapper.EntityDisplayNameList[(int)dmsHelper.EntityTypeCodeEnum.TAGENTITY];
                loTDJoinExp.RelatedAttributeName = "TagID";

                loTDJoinExp.Criteria = loTagCondExpn;               
            }            
            
            return loTDJoinExp;
        }

        /// <summary>
        /// The UI sort order is cast to SortOrderEnum by its numeric value, so the two enums must
        /// keep matching values for ascending and descending.
        /// </summary>
        private COrderExpression CreateSortOrderExpression(string psFieldSchemaName, UIColumnSortOrder peSortOrder)
        {
            COrderExpression loSortOrderExp = new COrderExpressionClass();
            loSortOrderExp.SortOrder = (SortOrderEnum)peSortOrder;
            loSortOrderExp.AttributeName = psFieldSchemaName;

            return loSortOrderExp;
        }

        #endregion
        
        #region private methods - LOAD DATA INTO GRID        

        /// <summary>
        /// Translates a UI filter operator into an SDK operator. Operators not listed give
        /// loeUnknown.
        /// </summary>
        private ConditionOperatorEnum GetSDKOperatorForUIOperator(UIFilterCondition poFilterCondition)
        {
            ConditionOperatorEnum loSDKOperator = ConditionOperatorEnum.loeUnknown;

            // The switch reads the condition's Operator property; each case sets exactly one SDK
            // operator.
            switch (poFilterCondition.Operator)
            {
                case UIConditionOperator.EqualTo:
                    loSDKOperator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                    break;

                // The text operators of the filter controller's quick and advanced search.
                case UIConditionOperator.Contains:
                    loSDKOperator = ConditionOperatorEnum.coContains;
                    break;

                case UIConditionOperator.BeginsWith:
                    loSDKOperator = ConditionOperatorEnum.coStartsWith;
                    break;

                case UIConditionOperator.DoesNotBeginWith:
                    loSDKOperator = ConditionOperatorEnum.coNotStartsWith;
                    break;

                case UIConditionOperator.EndsWith:
                    loSDKOperator = ConditionOperatorEnum.coEnds_In;
                    break;

                case UIConditionOperator.DoesNotEndWith:
                    loSDKOperator = ConditionOperatorEnum.coNotEnds_In;
                    break;

                case UIConditionOperator.GreaterThan:
                    loSDKOperator = ConditionOperatorEnum.coGreaterThan;
                    break;

                case UIConditionOperator.GreaterThanEqualTo:
                    loSDKOperator = ConditionOperatorEnum.coGreaterThanOrEqual;
                    break;

                case UIConditionOperator.IDAfterThis:
                    loSDKOperator = ConditionOperatorEnum.loeIDAfterThis;
                    break;

                case UIConditionOperator.IDBeforeThis:
                    loSDKOperator = ConditionOperatorEnum.loeIDBeforeThis;
                    break;

                case UIConditionOperator.InRange:
                    loSDKOperator = ConditionOperatorEnum.coInRange;
                    break;

                case UIConditionOperator.LessThan:
                    loSDKOperator = ConditionOperatorEnum.coLessThan;
                    break;

                case UIConditionOperator.Like:
                    loSDKOperator = ConditionOperatorEnum.coLike;
                    break;

                case UIConditionOperator.LessThanEqualTo:
                    loSDKOperator = ConditionOperatorEnum.coLessThanOrEqual;
                    break;

                case UIConditionOperator.NotEqualTo:
                    loSDKOperator = ConditionOperatorEnum.coNotEqual;
                    break;

                case UIConditionOperator.NotInRange:
                    loSDKOperator = ConditionOperatorEnum.coNotInRange;
                    break;

                case UIConditionOperator.NotLike:
                    loSDKOperator = ConditionOperatorEnum.coNotLike;
                    break;

                // The relative date operators below map one to one onto SDK operators of the same
                // unit and direction; the count they use reaches the query as the condition's
                // value.
                case UIConditionOperator.LastXDays:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinLastDays;
                    break;

                case UIConditionOperator.LastXMonths:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinLastMonths;                    
                    break;

                case UIConditionOperator.LastXWeeks:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinLastWeeks;
                    break;

                case UIConditionOperator.LastXYears:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinLastYears;
                    break;

                case UIConditionOperator.NextXDays:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinNextDays;
                    break;

                case UIConditionOperator.NextXMonths:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinNextMonths;
                    break;

                case UIConditionOperator.NextXWeeks:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinNextWeeks;
                    break;

                case UIConditionOperator.NextXYears:
                    loSDKOperator = ConditionOperatorEnum.loeDateWithinNextYears;
                    break;

                case UIConditionOperator.LastXHours:
                    loSDKOperator = ConditionOperatorEnum.loeTimeWithinLastHours;
                    break;

                case UIConditionOperator.TimeWithinLastMinutes:
                    loSDKOperator = ConditionOperatorEnum.loeTimeWithinLastMinutes;
                    break;

                case UIConditionOperator.TimeWithinLastSeconds:
                    loSDKOperator = ConditionOperatorEnum.loeTimeWithinLastSeconds;
                    break;

                case UIConditionOperator.NextXHours:
                    loSDKOperator = ConditionOperatorEnum.loeTimeWithinNextHours;
                    break;

                case UIConditionOperator.TimeWithinNextMinutes:
                    loSDKOperator = ConditionOperatorEnum.loeTimeWithinNextMinutes;
                    break;

                case UIConditionOperator.TimeWithinNextSeconds:
                    loSDKOperator = ConditionOperatorEnum.loeTimeWithinNextSeconds;
                    break;

                case UIConditionOperator.DateTimeAfterNowPlusXDays:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeAfterNowPlusXDays;
                    break;

                case UIConditionOperator.DateTimeAfterNowPlusXHours:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeAfterNowPlusXHours;
                    break;

                case UIConditionOperator.DateTimeAfterNowPlusXMinutes:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeAfterNowPlusXMinutes;
                    break;

                case UIConditionOperator.DateTimeAfterNowPlusXMonths:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeAfterNowPlusXMonths;
                    break;

                case UIConditionOperator.DateTimeAfterNowPlusXSeconds:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeAfterNowPlusXSeconds;
                    break;

                case UIConditionOperator.DateTimeAfterNowPlusXWeeks:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeAfterNowPlusXWeeks;
                    break;

                case UIConditionOperator.DateTimeAfterNowPlusXYears:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeAfterNowPlusXYears;
                    break;

                case UIConditionOperator.DateTimeBeforeNowMinusXDays:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeBeforeNowMinusXDays;
                    break;

                case UIConditionOperator.DateTimeBeforeNowMinusXHours:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeBeforeNowMinusXHours;
                    break;

                case UIConditionOperator.DateTimeBeforeNowMinusXMinutes:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeBeforeNowMinusXMinutes;
                    break;

                case UIConditionOperator.DateTimeBeforeNowMinusXMonths:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeBeforeNowMinusXMonths;
                    break;

                case UIConditionOperator.DateTimeBeforeNowMinusXSeconds:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeBeforeNowMinusXSeconds;
                    break;

                case UIConditionOperator.DateTimeBeforeNowMinusXWeeks:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeBeforeNowMinusXWeeks;
                    break;

                case UIConditionOperator.DateTimeBeforeNowMinusXYears:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeBeforeNowMinusXYears;
                    break;

                case UIConditionOperator.DateTimeWithinLastDays:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinLastDays;
                    break;

                case UIConditionOperator.DateTimeWithinLastMonths:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinLastMonths;
                    break;

                case UIConditionOperator.DateTimeWithinLastWeeks:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinLastWeeks;
                    break;

                case UIConditionOperator.DateTimeWithinLastYears:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinLastYears;
                    break;

                case UIConditionOperator.DateTimeWithinNextDays:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinNextDays;
                    break;

                case UIConditionOperator.DateTimeWithinNextMonths:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinNextMonths;
                    break;

                case UIConditionOperator.DateTimeWithinNextWeeks:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinNextWeeks;
                    break;

                case UIConditionOperator.DateTimeWithinNextYears:
                    loSDKOperator = ConditionOperatorEnum.loeDateTimeWithinNextYears;
                    break;

                // Me and NotMe become plain equality and inequality tests; the condition builders
                // set the logged-in user's ID as their value.
                case UIConditionOperator.Me:
                    loSDKOperator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                    break;

                case UIConditionOperator.NotMe:
                    loSDKOperator = ConditionOperatorEnum.coNotEqual;
                    break;

                // Null checks are sent as IN and NOTIN with no value set.
                case UIConditionOperator.Null:
                    loSDKOperator = ConditionOperatorEnum.coInRange;
                    break;

                case UIConditionOperator.NotNull:
                    loSDKOperator = ConditionOperatorEnum.coNotInRange;
                    break;
            }

            return loSDKOperator;
        }

        /// <summary>
        /// Maps a UI field type to the .NET type of a table column. Anything not listed becomes
        /// string.
        /// </summary>
        private Type GetDataTypeForFieldType(ColumnMetaData poColumn)
        {
            Type loDataType = typeof(string);

            UIFieldTypes lenFieldType = poColumn.ColumnType;

            switch (lenFieldType)
            {
                case UIFieldTypes.None:
                    loDataType = typeof(string);
                    break;
                case UIFieldTypes.YesNo:
                    // YesNo fields get a bool column, matching the bool values the field readers
                    // return for YesNo values.
                    loDataType = typeof(bool);
                    break;
                case UIFieldTypes.Decimal:
                    // Decimal fields get a decimal column; the readers fill them from currency
                    // values.
                    loDataType = typeof(decimal);
                    break;
                case UIFieldTypes.Date:
                case UIFieldTypes.DateTime:
                case UIFieldTypes.Time:
                    // Date, DateTime and Time all share DateTime, so a Time cell still holds a
                    // full DateTime value.
                    loDataType = typeof(DateTime);
                    break;
                case UIFieldTypes.Email:
		        case UIFieldTypes.Lookup:
                case UIFieldTypes.PickListSingle:
                    // Lookup fields are read as their EntityIDName text, so their columns hold
                    // strings.
                    loDataType = typeof(string);
                    break;
                case UIFieldTypes.BigInteger:
                case UIFieldTypes.Integer:
                    // An integer shown as a large icon holds an Image, not the number.
                    if (poColumn.DisplayStyle == ColumnDisplayStyle.Image)
                    {
                        loDataType = typeof(Image);
                    }
                    else
                    {
                        loDataType = typeof(int);
                    }
                    break;
                case UIFieldTypes.Text:
                    loDataType = typeof(string);
                    break;
                case UIFieldTypes.User:
                    // User fields are filled with names, such as the owner's or creator's Name, so
                    // the column holds strings.
                    loDataType = typeof(string);
                    break;
                default:
                    loDataType = typeof(string);
                    break;
            }

            return loDataType;
        }
        
        /// <summary>
        /// Turns a page request into a row limit for the server query. Page 0 means no limit (-1).
        /// Otherwise it asks for one row more than the pages up to and including the requested one.
        /// For example, page 3 at 20 rows per page gives 3 * 20 + 1 = 61. The extra row lets
        /// DoesNextPageExist tell whether anything lies beyond the page.
        /// </summary>
        private int CalculateMaxRecords(int piPageNumber, int piRecordsPerPage)
        {
            int liMaxRecords = -1;

            // Page 0 is used for the last page, which can only be found once every row is known,
            // so the fetch is left unlimited.
            if (piPageNumber == 0)
            {
                liMaxRecords = -1;
            }
            else if (piRecordsPerPage > 0)
            {
                liMaxRecords = (piPageNumber * piRecordsPerPage) + 1;
            }

            return liMaxRecords;
        }

        /// <summary>
        /// Decides which page to show from the requested page, the page size and how many rows came
        /// back. Page 0, or a page that starts beyond the returned rows, is moved to the last page
        /// that holds data.
        /// </summary>
        private int CalculateCurrentPageNumber(int piRequestedPageNumber, int piRecordsPerPage, int piNumberofRecordReturned)
        {
            int liCalculatedPageNumber = piRequestedPageNumber;
            bool lbRecalculatePageNumber = false;

            // A requested page of 0 always takes the last-page path below.
            if(piRequestedPageNumber == 0)
            {
                lbRecalculatePageNumber = true;
            }
            else if (piRecordsPerPage == -1)
            {
                liCalculatedPageNumber = 1;
                lbRecalculatePageNumber = false;
            }
            else
            {
                // A requested page is moved back when its first row lies past the rows returned.
                // For example, page 3 at 20 rows per page starts at row 41, so with 30 rows
                // returned it is moved.
                int liFirstRecordIndex = CalculateFirstRecordIndex(piRequestedPageNumber, piRecordsPerPage);

                if (liFirstRecordIndex > piNumberofRecordReturned)
                {
                    lbRecalculatePageNumber = true;
                }
            }

            if (lbRecalculatePageNumber)
            {
                // The last page is the row count divided by the page size, rounded up. For
                // example, 45 rows at 20 per page gives DivRem 2 remainder 5, so page 3. When the
                // rows do not exceed one page, the last page is page 1.
                if (piNumberofRecordReturned > piRecordsPerPage)
                {
                    int liRemainder = 0;
                    int liQuotient = Math.DivRem(piNumberofRecordReturned, piRecordsPerPage, out liRemainder);
                    if (liRemainder > 0)
                    {
                        liQuotient++;
                    }
                    liCalculatedPageNumber = liQuotient;
                }
                else
                {
                    // For example, 15 rows at 20 per page gives page 1.
                    liCalculatedPageNumber = 1;
                }
            }

            return liCalculatedPageNumber;
        }

        /// <summary>
        /// Gives the 1-based position of a page's first row. For example, page 3 at 20 rows per
        /// page gives (3 - 1) * 20 + 1 = 41. Page 1 always gives 1.
        /// </summary>
        private int CalculateFirstRecordIndex(int piPageNumber, int piRecordsPerPage)
        {
            int liRecordIndex = 1;

            // With page 1 the result is 1 for any page size, so unpaged loads with a size of -1
            // start at the first row.
            liRecordIndex = ((piPageNumber - 1) * piRecordsPerPage) + 1;
            return liRecordIndex;
        }

        /// <summary>
        /// Rows are always cleared, and columns only on ClearColumns. The ID list is cleared with
        /// the rows so that it stays aligned with them.
        /// </summary>
        private void ClearData(ClearMode peClearmode)
        {
			// Clearing rows keeps the columns and the primary key, so a ContentOnly clear is ready
			// for the next set of rows.
			mdtData.Rows.Clear();

			if (peClearmode == ClearMode.All)
			{
				// Mono refuses to remove a key column, so the key goes first.
				mdtData.PrimaryKey = null;
				mdtData.Columns.Clear();
			}

			maItemIDList.Clear();            
        }

        /// <summary>
        /// A next page exists when the server returned at least as many rows as were asked for.
        /// This works because CalculateMaxRecords asks for one row past the page. With a limit of
        /// 61 and 61 rows returned, the result is true; with 45 rows it is false. A limit of -1
        /// always gives false.
        /// </summary>
        private bool DoesNextPageExist(int piNumberofRecords, int piRequestedRecordCount)
        {
            bool lbNextPageExist = false;

            // A limit of 0 or below means no limit was set, so no next page is reported.
            if (piRequestedRecordCount > 0)
            {
                if (piNumberofRecords >= piRequestedRecordCount)
                {
                    lbNextPageExist = true;
                }
            }

            return lbNextPageExist;
        }

        /// <summary>
        /// Builds one table column for each grid column, in the grid's order. Every
        /// Get...ColumnData method fills its cells by these column names, so the column order here
        /// fixes the cell order in each row.
        /// </summary>
        private void FillColumnsInDataTable(ItemTypeMetadata poItemTypeMetadata)
        {
            DataColumn loDataTableColumn = null;

            // Each entry's value is the grid column's metadata, whose ID names a column of the
            // item type.
            foreach (DictionaryEntry loValue in moPrimaryEntityGridColumns.Columns)
            {
                GridColumnMetaData loGridColumnMetadata = (GridColumnMetaData)loValue.Value;
                // Every grid column ID must be present in the item type's columns, since the
                // looked-up metadata is used at once.
                ColumnMetaData loColumn = poItemTypeMetadata.Columns[loGridColumnMetadata.ID];

                // Integer columns drawn as large icons get the Image type, and Numeric columns are
                // typed as string (see GetDataTypeForFieldType). Cell values must match these
                // types when rows are added.
                loDataTableColumn = mdtData.Columns.Add(loColumn.ID, GetDataTypeForFieldType(loColumn));

                // A BigInteger column becomes the table's primary key. ModifyItem and DeleteItem
                // look rows up with Rows.Find, which needs this key. If several columns are
                // BigInteger, the last one set wins.
                if (loColumn.ColumnType == UIFieldTypes.BigInteger)
                {
                    mdtData.PrimaryKey = new DataColumn[] { loDataTableColumn };
                }

                // The caption is what the grid header shows; the column name stays the column ID,
                // which every field reader switches on.
                string lsCaption = loColumn.Caption;
                // Icon columns get an empty caption so the header shows only the image.
                if (loColumn.DisplayStyle == ColumnDisplayStyle.Image)
                {
                    lsCaption = string.Empty;
                }
                loDataTableColumn.Caption = lsCaption;

                // The grid reads the IsPK extended property to tell key columns from the rest.
                // Every column gets it, set to either true or false.
                if (loColumn.IsPKColumn)
                {
                    loDataTableColumn.ExtendedProperties.Add("IsPK", true);
                }
                else
                {
                    loDataTableColumn.ExtendedProperties.Add("IsPK", false);
                }
            }
                     
        }

        //builds an anchor whose link is entitytypecode=<type code>&entityitemid=<item id>
        private string BuildFormattedURL(int piEntityTypeCode, int piEntityItemID, string psEntityItemIDName)
        {
            StringBuilder loURLBuilder = new StringBuilder();

            loURLBuilder.Append("<a href='entitytypecode=");
            loURLBuilder.Append(piEntityTypeCode);
            loURLBuilder.Append("&entityitemid=");
            loURLBuilder.Append(piEntityItemID);
            loURLBuilder.Append("'>");
            loURLBuilder.Append(psEntityItemIDName);
            loURLBuilder.Append("</a>");

            return loURLBuilder.ToString();
        }

        #endregion

        #region LOAD DATA METHODS

        private void LoadDBList(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {                      
            // The query goes to GetDBList, and the connectors returned are read by zero-based
            // position.
            CDBConnectors loLibraryList = moSDKWrapper.GetDBList(poQuery);

            miNumberofRecordsReturned = loLibraryList.Count;

            if (miNumberofRecordsReturned > 0)
            {
                for(int loIndex =0; loIndex < loLibraryList.Count; loIndex++)
                {
                    CDBConnector loLibraryListItem = loLibraryList.Item(loIndex);
                    // The ID is added before the row, so ItemIDList and the table rows stay in the
                    // same order.
                    maItemIDList.Add(loLibraryListItem.OID);

                    object[] loColumnData = GetDBListColumnData(loLibraryListItem);
                    mdtData.Rows.Add(loColumnData);
                }
            }
        }

        /// <summary>
        /// Used by AddItem and ModifyItem: fetches the connector by ID and builds its cells the
        /// same way as a loaded row.
        /// </summary>
        private object[] GetDBListColumnData(int piDBConnectorID)
        {            
            CDBConnector loLibraryListItem = moSDKWrapper.GetDBConnector(piDBConnectorID);
            return GetDBListColumnData(loLibraryListItem);
        }

        private object[] GetDBListColumnData(CDBConnector poDBConnector)
        {
            // One cell per table column, in column order, so the array fits Rows.Add and ItemArray
            // directly.
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetDBListFieldValue(lsColumnID, poDBConnector);
            }

            return loCellData;
        }

        private object GetDBListFieldValue(string psColumnID, CDBConnector poDBConnector)
        {
            object loFieldValue = null;

            // Columns not named here get null.
            switch (psColumnID)
            {
                case "DBListID":
                    loFieldValue = poDBConnector.OID;
                    break;
                case "DisplayName":
                    loFieldValue = poDBConnector.DisplayName;
                    break;
                case "Description":
                    loFieldValue = poDBConnector.Description;
                    break;
                case "DBType":
                    loFieldValue = poDBConnector.DBType;
                    break;
                case "DBLocation":
                    loFieldValue = poDBConnector.DBLocation;
                    break;
            }

            return loFieldValue;
        }   
   
        /// <summary>
        /// Pages through a document list. For example, page 3 at 20 rows per page asks for 61 rows;
        /// if 61 come back, rows 41 to 60 are shown and a next page exists; if 45 come back, rows
        /// 41 to 45 are shown and none does.
        /// </summary>
        private void LoadDocumentsGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CDocumentList loDocumentList = moSDKWrapper.GetDocuments(poQuery);

            // A null list leaves the count at the 0 set by FetchData and the table with no rows.
            if (loDocumentList == null)
            {
                return;
            }

            int liRecordsReturned = 0;
            liRecordsReturned = loDocumentList.Count;
            miNumberofRecordsReturned = liRecordsReturned;
            if (liRecordsReturned == 0)
            {
                return;
            }

            // The page is settled before the index math, so page 0 with 45 rows at 20 per page
            // becomes page 3.
            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                // The last index is exclusive: rows are taken while the position is below it. For
                // example, first row 41 at 20 per page gives 61, so rows 41 to 60 are taken.
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                // With no positive page size, the end covers all returned rows; for example first
                // row 1 and 30 rows gives 31, so rows 1 to 30 are taken.
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            // The exclusive end is clamped to one past the rows returned. For example, 45 rows on
            // the page starting at 41 gives an end of 46, so rows 41 to 45 are taken.
            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            // The next-page test uses the full returned count, not the number of rows placed on
            // this page.
            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            // The document list is walked through the SDK iterator interface rather than by
            // position.
            IEntityIterator loEntityIterator = (IEntityIterator)loDocumentList;
            loEntityIterator.Reset();

            // The iterator starts on row 1 after Reset, so it skips first index - 1 rows to land
            // on the page's first row.
            if (liFirstRecordIndex > 1)
            {
                loEntityIterator.Skip(liFirstRecordIndex - 1);
            }
            
            // liCurrentRow holds the 1-based position of the document being added, starting at the
            // page's first row.
            int liCurrentRow = liFirstRecordIndex;

            // The loop stops either at the end of the list or once the exclusive last index is
            // reached. It checks this before GetNext, so the iterator is never advanced past the
            // final row it adds.
            while (!loEntityIterator.IsDone())
            {
                IDocument loDocument = (IDocument)loEntityIterator.CurrentItem();
                maItemIDList.Add(loDocument.OID);

                // Cells are built by the table's current column names, one per column.
                object[] loColumnData = GetDocumentColumnData(loDocument);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Used by AddItem and ModifyItem to rebuild one document row from a fresh copy fetched by
        /// ID.
        /// </summary>
        private object[] GetDocumentColumnData(int piDocumentID)
        { 
            IDocument  loDocument = moSDKWrapper.GetDocument(piDocumentID);
            return GetDocumentColumnData(loDocument);
        }

        private object[] GetDocumentColumnData(IDocument poDocument)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetDocumentsFieldValue(lsColumnID, poDocument);
            }

            return loCellData;
        }

        private object GetDocumentsFieldValue(string psColumnID, IDocument poDocument)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "FileIcon":
                    // The icon is chosen from the extension of the current version's file name, at
                    // the small size.
                    loFieldValue = FileFolderIcon.GetFileIconFromExtension(Path.GetExtension(poDocument.CurrentVersion.File.FileName), IconSize.Small);
                    break;
                case "Status":
                    loFieldValue = null;
                    // The status icon appears only when the document has a security label.
                    if (poDocument.SecurityLabel != null)
                    {
                        loFieldValue = mimgPublicDocument;
                    }
                    break;
                case "DocumentID":
                    loFieldValue = poDocument.OID;
                    break;
                case "DocumentTitle":
                    loFieldValue = poDocument.DocumentTitle;
                    break;
                case "FileName":
                    loFieldValue = poDocument.CurrentVersion.File.FileName;
                    break;
                case "DocTypeCode":
                    // Document type and state are shown by their labels rather than their codes.
                    loFieldValue = poDocument.DocumentTypeCode.Label;
                    break;
                case "MajorVersion":
                    // Version is shown as text joined with a dot, for example 2.3.
                    loFieldValue = poDocument.MajorVersion.ToString() + "." + poDocument.MinorVersion.ToString();
                    break;
                case "VersionComment":
                    loFieldValue = poDocument.CurrentVersion.Comment;
                    break;
                case "DocState":
                    loFieldValue = poDocument.DocumentState.Label;
                    break;
                case "ListOrder":
                    loFieldValue = poDocument.Position;
                    break;
                case "IsInWorkflow":
                    loFieldValue = poDocument.IsInWorkflow;
                    break;
                case "OwnerID":
                    // People columns show the user's Name rather than an ID.
                    loFieldValue = poDocument.Owner.Name;
                    break;
                case "CreatorID":
                    loFieldValue = poDocument.Creator.Name;
                    break;
                case "CreatedDate":
                    // Dates equal to this tick value are left empty, so the cell shows blank and
                    // not a date.
                    if (poDocument.CreatedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poDocument.CreatedDate;
                    }
                    break;
                case "ModifiedDate":
                    if (poDocument.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poDocument.ModifiedDate;
                    }
                    break;
                case "ModifiedByUserID":
                    loFieldValue = poDocument.ModifiedBy.Name;
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Lists document types without paging: each returned entity becomes one row, keyed by its
        /// type code.
        /// </summary>
        private void LoadDocumentTypeGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            // Document types come back as a list of entities, not documents.
            CDBEntityList loDocTypeList = moSDKWrapper.GetDBEntities(poQuery);

            if(loDocTypeList == null)
            {
                return;
            }

            miNumberofRecordsReturned = loDocTypeList.Count;
            if (miNumberofRecordsReturned == 0)
            {
                return;
            }

            CEntity loEntity = null;

            // The loop reads by zero-based position up to the returned count, so every returned
            // type is shown.
            for (int liIndex = 0; liIndex < miNumberofRecordsReturned; liIndex++)
            {
                loEntity = loDocTypeList.Item(liIndex);
                // Type codes are stored as item IDs so that AddItem and ModifyItem can look the
                // type up again by code.
                maItemIDList.Add(loEntity.EntityTypeCode);

                object[] loColumnData = GetDocumentTypeColumnData(loEntity);
                mdtData.Rows.Add(loColumnData);
            }
        }

        /// <summary>
        /// AddItem and ModifyItem pass the item ID here as the type code, since document type rows
        /// are keyed by type code.
        /// </summary>
        private object[] GetDocumentTypeColumnData(int piEntityTypeCode)
        {
            CEntity loEntity = moSDKWrapper.GetEntityByTypeCode(piEntityTypeCode);
            return GetDocumentTypeColumnData(loEntity);
        }

        private object[] GetDocumentTypeColumnData(CEntity poEntity)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetDocumentTypeFieldValue(lsColumnID, poEntity);
            }

            return loCellData;
        }

        private object GetDocumentTypeFieldValue(string psColumnID, CEntity poEntity)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "EntityID":
                    //Setting EntityTypeCode as EntityID is reqd to uniquely identify Doc Type
                    loFieldValue = poEntity.EntityTypeCode;
                    break;
                case "EntityName":
                    loFieldValue = poEntity.Name;
                    break;
                case "Description":
                    loFieldValue = poEntity.Description;
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Pages through the items of one document type in the same way LoadDocumentsGrid pages
        /// documents, but builds cells through the document type's own field values as well.
        /// </summary>
        private void LoadDocumentTypeItemGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CDocumentList loDocTypeItemList = moSDKWrapper.GetDocuments(poQuery);

            if (loDocTypeItemList == null)
            {
                return;
            }

            int liRecordsReturned = 0;
            liRecordsReturned = loDocTypeItemList.Count;
            miNumberofRecordsReturned = liRecordsReturned;
            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);


            IDocument loDocument = null;
            CDocType loDocType = null;

            IEntityIterator loEntityIterator = (IEntityIterator)loDocTypeItemList;
            loEntityIterator.Reset();
            // Skip also runs on the first page, where it is asked to skip 0 items.
            loEntityIterator.Skip(liFirstRecordIndex - 1);

            int liCurrentRow = liFirstRecordIndex;            

            while (!loEntityIterator.IsDone())
            {
                // The same item is used both as a document, for the common columns, and as a
                // CDocType, for the type's own fields.
                loDocument = loEntityIterator.CurrentItem() as IDocument;
                loDocType = (CDocType)loDocument;                
                maItemIDList.Add(loDocument.OID);

                object[] loColumnData = GetDocumentTypeItemColumnData(loDocument, loDocType);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Fetches one item by its document type code and item ID, then treats it both as a
        /// document and as the typed item.
        /// </summary>
        private object[] GetDocumentTypeItemColumnData(int piEntityTypeCode, int piDocTypeItemID)
        {
            CDocType loDocTypedatalistitem = moSDKWrapper.GetDocumentTypeItem(piEntityTypeCode, piDocTypeItemID);
            return GetDocumentTypeItemColumnData((IDocument)loDocTypedatalistitem, loDocTypedatalistitem);
        }

        private object[] GetDocumentTypeItemColumnData(IDocument poDocument, CDocType poDocType)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetDocumentTypeItemFieldValue(lsColumnID, poDocument, poDocType);
            }

            return loCellData;
        }

        private object GetDocumentTypeItemFieldValue(string psColumnID, IDocument poDocument, CDocType poDocType)
        {
            object loFieldValue = null;

            // The BigInteger column always holds the OID, whatever its name, because it is the
            // table key.
            ColumnMetaData loColumn = moItemTypeMetadata.Columns[psColumnID];
            if (loColumn.ColumnType == UIFieldTypes.BigInteger)
            {
                loFieldValue = poDocument.OID;
                return (loFieldValue);
            }

            switch (psColumnID)
            {
                case "FileIcon":
                    loFieldValue = FileFolderIcon.GetFileIconFromExtension(poDocument.CurrentVersion.File.FileName, IconSize.Small);
                    break;
                case "Status":
                    loFieldValue = null;
                    if (poDocument.SecurityLabel != null)
                    {
                        loFieldValue = mimgPublicDocument;
                    }
                    break;                
                case "DocumentTitle":
                    loFieldValue = poDocument.DocumentTitle;
                    break;
                case "FileName":
                    loFieldValue = poDocument.CurrentVersion.File.FileName;
                    break;
                case "DocTypeCode":
                    loFieldValue = poDocument.DocumentTypeCode.Label;
                    break;
                case "MajorVersion":
                    loFieldValue = poDocument.MajorVersion.ToString() + "." + poDocument.MinorVersion.ToString();
                    break;
                case "VersionComment":
                    loFieldValue = poDocument.CurrentVersion.Comment;
                    break;
                case "DocState":
                    loFieldValue = poDocument.DocumentState.Label;
                    break;
                case "ListOrder":
                    loFieldValue = poDocument.Position;
                    break;
                case "IsInWorkflow":
                    loFieldValue = poDocument.IsInWorkflow;
                    break;
                case "CreatorID":
                    loFieldValue = poDocument.Creator.Name;
                    break;
                case "OwnerID":
                    loFieldValue = poDocument.Owner.Name;
                    break;
                case "CreatedDate":
                    if (poDocument.CreatedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poDocument.CreatedDate;
                    }
                    break;
                case "ModifiedDate":
                    if (poDocument.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poDocument.ModifiedDate;
                    }
                    break;
                case "ModifiedByUserID":
                    loFieldValue = poDocument.ModifiedBy.Name;
                    break;
                // the document's text is a filter column only, as in the documents' list
                case "DocumentText":
                    break;
                default:
                    // Columns not named above are read from the document type's own fields and
                    // converted according to their value type. Empty values stay null.
                    IFieldValue loFieldVal = (IFieldValue)poDocType.Columns[psColumnID];

                    // Missing fields and fields holding a null value leave the cell null.
                    if (loFieldVal != null && !loFieldVal.IsNullValue)
                    {
                        switch (loFieldVal.FieldValueType)
                        {
                            case FieldValueTypeEnum.unknown:
                                break;
                            case FieldValueTypeEnum.BigInteger:
                                CIntegerValue loIntVal = (CIntegerValue)loFieldVal;
                                // BigInteger field values go in as their integer Value.
                                loFieldValue = loIntVal.Value;
                                break;
                            case FieldValueTypeEnum.YesNo:
                                CYesNoValue loBoolVal = (CYesNoValue)loFieldVal;
                                loFieldValue = loBoolVal.Value;
                                break;
                            case FieldValueTypeEnum.Numeric:
                                CDoubleValue loDoubleVal = (CDoubleValue)loFieldVal;
                                // Numeric values go in as the double held by the value object.
                                loFieldValue = loDoubleVal.Value;
                                break;
                            case FieldValueTypeEnum.Decimal:
                                CCurrencyValue loDecimalVal = (CCurrencyValue)loFieldVal;
                                // Decimal values are read from a currency value object.
                                loFieldValue = loDecimalVal.Value;
                                break;
                            case FieldValueTypeEnum.Date:
                                CDateValue loDateVal = (CDateValue)loFieldVal;
                                // Date, time and date-time values equal to the fixed tick value
                                // are left null, as with the document dates above.
                                if (loDateVal.Value.Ticks != 599264352000000000L)
                                {
                                    loFieldValue = loDateVal.Value;
                                }
                                break;
                            case FieldValueTypeEnum.Time:
                                CTimeValue loTimeVal = (CTimeValue)loFieldVal;
                                if (loTimeVal.Value.Ticks != 599264352000000000L)
                                {
                                    loFieldValue = loTimeVal.Value;
                                }
                                break;
                            case FieldValueTypeEnum.DateTime:
                                CDateTimeValue loDateTimeVal = (CDateTimeValue)loFieldVal;
                                if (loDateTimeVal.Value.Ticks != 599264352000000000L)
                                {
                                    loFieldValue = loDateTimeVal.Value;
                                }
                                break;
                            case FieldValueTypeEnum.Lookup:
                                CLookupValue loLookupVal = (CLookupValue)loFieldVal;
                                if (loLookupVal.Value != null)
                                {
                                    // Lookups show the referenced item's EntityIDName, or null
                                    // when no item is set.
                                    loFieldValue = loLookupVal.Value.EntityIDName;
                                }
                                break;
                            case FieldValueTypeEnum.Picklist:
                                CPickListValue loPicklistVal = (CPickListValue)loFieldVal;
                                // Picklist cells get the value object's Value as it is.
                                loFieldValue = loPicklistVal.Value;
                                break;
                            case FieldValueTypeEnum.String:
                                CStringValue loStringVal = (CStringValue)loFieldVal;
                                // Valid e-mail addresses become mailto links; invalid ones are
                                // shown as plain text.
                                if (loColumn.ColumnType == UIFieldTypes.Email)
                                {
                                    if (Global.IsEmailIDValid(loStringVal.Value))
                                    {
                                        // The link uses the address both as the mailto target and
                                        // as the visible text.
                                        string lsHTMLBody = "<a href='mailto:" +
                                                            loStringVal.Value +
                                                            "'>" + loStringVal.Value +
                                                            "</a>";

                                        loFieldValue = lsHTMLBody;
                                    }
                                    else
                                    {
                                        loFieldValue = loStringVal.Value;
                                    }
                                }
                                else
                                {
                                    loFieldValue = loStringVal.Value;
                                }
                                break;
                        }
                    }

                    break;
            }

            return loFieldValue;            
        }

        /// <summary>
        /// Lists stack types without paging, one row per entity, with type codes as item IDs just
        /// as for document types.
        /// </summary>
        private void LoadStackTypeGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage) 
        {
            CDBEntityList loStackTypeList = moSDKWrapper.GetDBEntities(poQuery);

            if(loStackTypeList == null)
            {
                return;
            }

            miNumberofRecordsReturned = loStackTypeList.Count;
            if (miNumberofRecordsReturned == 0)
            {
                return;
            }

            CEntity loEntity = null;

            for (int liIndex = 0; liIndex < miNumberofRecordsReturned; liIndex++)
            {
                loEntity = loStackTypeList.Item(liIndex);
                maItemIDList.Add(loEntity.EntityTypeCode);

                object[] loColumnData = GetStackTypeColumnData(loEntity);
                mdtData.Rows.Add(loColumnData);
            }
        }

        /// <summary>
        /// AddItem and ModifyItem pass the item ID here as a type code, because stack type rows are
        /// keyed by type code.
        /// </summary>
        private object[] GetStackTypeColumnData(int piEntityTypeCode)
        {
            CEntity loEntity = moSDKWrapper.GetEntityByTypeCode(piEntityTypeCode);
            return GetStackTypeColumnData(loEntity);
        }

        private object[] GetStackTypeColumnData(CEntity poEntity)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetStackTypeFieldValue(lsColumnID, poEntity);
            }

            return loCellData;
        }

        private object GetStackTypeFieldValue(string psColumnID, CEntity poEntity)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "EntityID":
                    //Setting EntityTypeCode as EntityID is reqd to uniquely identify Doc Type
                    loFieldValue = poEntity.EntityTypeCode;
                    break;
                case "EntityName":
                    loFieldValue = poEntity.Name;
                    break;
                case "Description":
                    loFieldValue = poEntity.Description;
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Pages through stacks. Unlike most paged loaders, the current page is set before the
        /// zero-row check.
        /// </summary>
        private void LoadStackGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage) 
        {
            CDataList loDataList = moSDKWrapper.GetStackList(poQuery);

            if (loDataList == null)
            {
                return;
            }
            int liRecordsReturned = loDataList.Count;
            miNumberofRecordsReturned = liRecordsReturned;
            // With no rows this still sets a page: page 3 at 20 per page with 0 rows starts at row
            // 41, past 0, so page 1 is stored.
            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            if (liRecordsReturned == 0)
            {
                return;
            }

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            IEntityIterator loEntityIterator = (IEntityIterator)loDataList;
            loEntityIterator.Reset();
            // Skip runs with 0 on the first page.
            loEntityIterator.Skip(liFirstRecordIndex -1);
            
            int liCurrentRow = liFirstRecordIndex;

            while (!loEntityIterator.IsDone())
            {
                CDataListItem loDataListItem = (CDataListItem)loEntityIterator.CurrentItem();
                maItemIDList.Add(loDataListItem.OID);

                object[] loColumnData = GetStackColumnData(loDataListItem);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Fetches one stack by its type code and item ID, which AddItem and ModifyItem both
        /// supply.
        /// </summary>
        private object[] GetStackColumnData(int piEntityTypeCode, int piEntityItemID)
        {
            CDataListItem loDatalistitem = moSDKWrapper.GetStack(piEntityTypeCode, piEntityItemID);
            return GetStackColumnData(loDatalistitem);
        }

        private object[] GetStackColumnData(CDataListItem poStack)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetStackFieldValue(lsColumnID, poStack);
            }

            return loCellData;
        }

        private object GetStackFieldValue(string psColumnID, CDataListItem poStack)
        {
            object loFieldValue = null;

            // The column metadata is looked up first; a BigInteger column gets the stack's OID
            // whatever the column is named.
            ColumnMetaData loColumn = moItemTypeMetadata.Columns[psColumnID];
            if (loColumn.ColumnType == UIFieldTypes.BigInteger)
            {
                loFieldValue = poStack.OID;
                return (loFieldValue);
            }

            switch (psColumnID)
            {
                case "CreatedDate":
                    if (poStack.CreatedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poStack.CreatedDate;
                    }
                    break;
                case "CreatorID":
                    loFieldValue = poStack.Creator.Name;
                    break;
                // The modifier's name fills RecModifiedByUserID in the stack grid, where the
                // document grids use ModifiedByUserID.
                case "RecModifiedByUserID":
                    loFieldValue = poStack.ModifiedBy.Name;
                    break;
                case "ModifiedDate":
                    if (poStack.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poStack.ModifiedDate;
                    }
                    break;
                case "OwnerID":
                    loFieldValue = poStack.Owner.Name;
                    break;
                default:
                    // Stack-specific fields are read by column name from the stack's field values.
                    IFieldValue loFieldVal = (IFieldValue)poStack.Columns[psColumnID];
                    switch (loFieldVal.FieldValueType)
                    {
                        case FieldValueTypeEnum.YesNo:
                            CYesNoValue loBoolVal = (CYesNoValue)loFieldVal;
                            loFieldValue = loBoolVal.Value;
                            break;
                        case FieldValueTypeEnum.Date:
                            CDateValue loDateVal = (CDateValue)loFieldVal;
                            if (loDateVal.Value.Ticks != 599264352000000000L)
                            {
                                loFieldValue = loDateVal.Value;
                            }
                            break;
                        case FieldValueTypeEnum.DateTime:
                            CDateTimeValue loDateTimeVal = (CDateTimeValue)loFieldVal;
                            if (loDateTimeVal.Value.Ticks != 599264352000000000L)
                            {
                                loFieldValue = loDateTimeVal.Value;
                            }
                            break;
                        case FieldValueTypeEnum.Numeric:
                            CDoubleValue loDoubleVal = (CDoubleValue)loFieldVal;
                            loFieldValue = loDoubleVal.Value;
                            break;
                        case FieldValueTypeEnum.BigInteger:
                            CIntegerValue loIntVal = (CIntegerValue)loFieldVal;
                            // BigInteger, Decimal, Lookup and Picklist values test IsNullValue and
                            // give null when empty; YesNo, Numeric and String values are read
                            // directly.
                            if (loIntVal.IsNullValue)
                            {
                                loFieldValue = null;
                            }
                            else
                            {
                                loFieldValue = loIntVal.Value;
                            }
                            break;
                        case FieldValueTypeEnum.Decimal:
                            CCurrencyValue loDecimalVal = (CCurrencyValue)loFieldVal;
                            if (loDecimalVal.IsNullValue)
                            {
                                loFieldValue = null;
                            }
                            else
                            {
                                loFieldValue = loDecimalVal.Value;
                            }
                            break;
                        case FieldValueTypeEnum.Lookup:
                            CLookupValue loLookupVal = (CLookupValue)loFieldVal;
                            if (loLookupVal.IsNullValue)
                            {
                                loFieldValue = null;
                            }
                            else
                            {
                                loFieldValue = loLookupVal.Value.EntityIDName;
                            }
                            break;
                        case FieldValueTypeEnum.Picklist:
                            CPickListValue loPicklistVal = (CPickListValue)loFieldVal;
                            if (loPicklistVal.IsNullValue)
                            {
                                loFieldValue = null;
                            }
                            else
                            {
                                loFieldValue = loPicklistVal.Value;
                            }
                            break;
                        case FieldValueTypeEnum.String:
                            CStringValue loStringVal = (CStringValue)loFieldVal;
                            // E-mail columns get the same mailto link as in document type items;
                            // other string columns get the plain text.
                            if (loColumn.ColumnType == UIFieldTypes.Email)
                            {
                                if (Global.IsEmailIDValid(loStringVal.Value))
                                {
                                    string lsHTMLBody = "<a href='mailto:" +
                                                        loStringVal.Value +
                                                        "'>" + loStringVal.Value +
                                                        "</a>";

                                    loFieldValue = lsHTMLBody;
                                }
                                else
                                {
                                    loFieldValue = loStringVal.Value;
                                }
                            }
                            else
                            {
                                loFieldValue = loStringVal.Value;
                            }
                            break;
                        case FieldValueTypeEnum.Time:
                            CTimeValue loTimeVal = (CTimeValue)loFieldVal;
                            if (loTimeVal.Value.Ticks != 599264352000000000L)
                            {
                                loFieldValue = loTimeVal.Value;
                            }
                            break;
                        case FieldValueTypeEnum.unknown:
                            break;
                    }

                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Lists file templates without paging; each template in the returned list becomes a row,
        /// in list order.
        /// </summary>
        private void LoadFileTemplateGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CFileTemplates loFileTemplateList = moSDKWrapper.GetFileTemplates(poQuery);

            // The count is added to the value reset in FetchData, so it ends as this list's count.
            miNumberofRecordsReturned = miNumberofRecordsReturned + loFileTemplateList.Count;
            if (loFileTemplateList.Count > 0)
            {
                for (int loIndex = 0; loIndex < loFileTemplateList.Count; loIndex++)
                {
                    CFileTemplate loFileTemplateListItem = loFileTemplateList.Item(loIndex);
                    maItemIDList.Add(loFileTemplateListItem.OID);

                    object[] loColumnData = GetFileTemplateColumnData(loFileTemplateListItem);
                    mdtData.Rows.Add(loColumnData);
                }
            }
        }

        /// <summary>
        /// Fetches one template by ID for AddItem and ModifyItem.
        /// </summary>
        private object[] GetFileTemplateColumnData(int piFileTemplateID)
        {
            CFileTemplate loFileTemplateListItem = moSDKWrapper.GetFileTemplate(piFileTemplateID);
            return GetFileTemplateColumnData(loFileTemplateListItem);
        }

        private object[] GetFileTemplateColumnData(CFileTemplate poFileTemplate)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetFileTemplateFieldValue(lsColumnID, poFileTemplate);
            }

            return loCellData;
        }

        private object GetFileTemplateFieldValue(string psColumnID, CFileTemplate poFileTemplate)
        {
            object loFieldValue = null;

            switch(psColumnID)
            {
                case "FileTemplateID":
                    loFieldValue = poFileTemplate.OID;
                    break;
                case "TemplateName":
                    loFieldValue = poFileTemplate.TemplateName;
                    break;
                // Dates here go in as they are, without the tick-value test used in the other
                // field readers.
                case "CreatedDate":
                    loFieldValue = poFileTemplate.CreatedDate;
                    break;
                case "ModifiedDate":
                    loFieldValue = poFileTemplate.ModifiedDate;
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Lists saved queries, choosing the page in the same way as the other loaders and reading
        /// items by position.
        /// </summary>
        private void LoadQueryGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CQueryList loQueryList = moSDKWrapper.GetSavedQueryList(poQuery);

            if (loQueryList == null)
            {
                return;
            }

            int liRecordsReturned = loQueryList.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);
            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);

            // Reads positions that exist in the list and skips missing ones. No next-page flag is
            // set for saved queries.
            for (int liIndex = liFirstRecordIndex; liIndex < (liFirstRecordIndex + liRecordsReturned); liIndex++)
            {
                // Items are read by zero-based position, hence liIndex - 1. For example, page 2 at
                // 20 per page with 30 queries starts at liIndex 21 and reads positions 20 to 29;
                // later positions fail Exist.
                if (loQueryList.Exist(liIndex - 1))
                {
                    CQueryListItem loQueryListItem = loQueryList.Item(liIndex - 1);
                    maItemIDList.Add(loQueryListItem.OID);

                    object[] loColumnData = GetQueryColumnData(loQueryListItem);
                    mdtData.Rows.Add(loColumnData);
                }
            }
        }

        /// <summary>
        /// Fetches one saved query by ID for AddItem and ModifyItem.
        /// </summary>
        private object[] GetQueryColumnData(int piQueryID)
        {
            CQueryListItem loQueryListItem = moSDKWrapper.GetSavedQueryItem(piQueryID);
            return GetQueryColumnData(loQueryListItem);
        }

        private object[] GetQueryColumnData(CQueryListItem poQueryItem)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetQueryListItemFieldValue(lsColumnID, poQueryItem);
            }

            return loCellData;
        }

        private object GetQueryListItemFieldValue(string psColumnID, CQueryListItem poQueryItem)
        {
            object loFieldValue = null;

            // A BigInteger column gets the query's OID whatever the column is named.
            ColumnMetaData loColumn = moItemTypeMetadata.Columns[psColumnID];
            if (loColumn.ColumnType == UIFieldTypes.BigInteger)
            {
                loFieldValue = poQueryItem.OID;
                return (loFieldValue);
            }

            switch (psColumnID)
            {                
                case "QueryName":
                    loFieldValue = poQueryItem.QueryName;
                    break;
                case "OwnerID":
                    loFieldValue = poQueryItem.Owner.Name;
                    break;
                case "CreatorID":
                    loFieldValue = poQueryItem.Creator.Name;
                    break;
                case "CreatedDate":
                    if (poQueryItem.CreatedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poQueryItem.CreatedDate;
                    }
                    break;
                case "ModifiedDate":
                    if (poQueryItem.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poQueryItem.ModifiedDate;
                    }
                    break;
                case "ModifiedByUserID":
                    loFieldValue = poQueryItem.ModifiedBy.Name;
                    break;
                case "EntityTypeCode":
                    // The query's target entity is shown by name, not by type code.
                    loFieldValue = moSDKWrapper.GetEntityName(poQueryItem.EntityTypeCode);
                    break;
            }

            return loFieldValue;
        }        

        /// <summary>
        /// Pages through the system or database event log, reading records by position with Exist
        /// tests instead of an iterator.
        /// </summary>
        private void LoadEventLogGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage, bool pbLoadSystemEvents)
        {
            CAuditTrail loLogFile = null;

            if (pbLoadSystemEvents)
            {
                loLogFile = moSDKWrapper.GetSystemEventLog(poQuery);
            }
            else
            {
                loLogFile = moSDKWrapper.GetDBEventLog(poQuery);
            }

            int liRecordsReturned = loLogFile.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);
            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;
            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            // One value array is reused for every row. Rows.Add copies the values into a new row,
            // so overwriting the array for the next record does not change rows already added.
            object[] loColumnData = new object[mdtData.Columns.Count];

            // liIndex runs over the 1-based positions of the page, from the first index up to the
            // clamped end; position liIndex is item liIndex - 1. For example, page 2 at 20 per
            // page with 30 records reads items 20 to 29.
            for (int liIndex = liFirstRecordIndex; liIndex < liLastRecordIndex; liIndex++)
            {
                // Positions not present in the log are skipped without adding a row or an ID.
                if (loLogFile.Exist(liIndex - 1))
                {
                    CAuditRecord loLogRecord = loLogFile.Item(liIndex - 1);
                    maItemIDList.Add(loLogRecord.OID);

                    for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
                    {
                        string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                        loColumnData[liColumnCount] = GetEventLogFieldValue(lsColumnID, loLogRecord);
                    }

                    mdtData.Rows.Add(loColumnData);
                }
            }
        }

        private object GetEventLogFieldValue(string psColumnID, CAuditRecord poLogRecord)
        {
            object loFieldValue = null;

            switch(psColumnID)
            {
                case "AuditTrailID":
                    loFieldValue = poLogRecord.OID;
                    break;
                case "EventCodeMask":
                    // Event code and result are shown by their labels.
                    loFieldValue = poLogRecord.EventCode.Label;
                    break;
                case "EventDate":
                    if (poLogRecord.EventDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poLogRecord.EventDate;
                    }
                    break;
                case "EventResult":
                    loFieldValue = poLogRecord.EventResult.Label;
                    break;
                case "UserAuditID":
                    loFieldValue = poLogRecord.AuditUser.Name;
                    break;
                case "Comment":
                    loFieldValue = poLogRecord.Comment;
                    break;
            }

            return loFieldValue;
        }

        private void LoadStampTemplateItemGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            //the query is not passed on; all stamp templates are requested
            CStamps loTemplateItemList = moSDKWrapper.GetStampTemplates(null);

            if(loTemplateItemList == null)
            {
                return;
            }

            // Paging works on the full template list returned.
            int liRecordsReturned = loTemplateItemList.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);
            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            IEntityIterator loEntityIterator = (IEntityIterator)loTemplateItemList;
            loEntityIterator.Reset();
            if (liFirstRecordIndex > 1)
            {
                loEntityIterator.Skip(liFirstRecordIndex - 1);
            }
            
            int liCurrentRow = liFirstRecordIndex;

            while (!loEntityIterator.IsDone())
            {
                CStamp loStampItem = (CStamp)loEntityIterator.CurrentItem();
                maItemIDList.Add(loStampItem.OID);

                object[] loColumnData = GetStampTemplateColumnData(loStampItem);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Fetches one stamp template by ID for AddItem and ModifyItem.
        /// </summary>
        private object[] GetStampTemplateColumnData(int piStampID)
        {
            CStamp loStampTemplateItem = moSDKWrapper.GetStampTemplate(piStampID);
            return GetStampTemplateColumnData(loStampTemplateItem);
        }

        private object[] GetStampTemplateColumnData(CStamp poStampTemplate)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetStampTemplateItemFieldValue(lsColumnID, poStampTemplate);
            }

            return loCellData;

        }
        private object GetStampTemplateItemFieldValue(string psColumnID, CStamp poStampTemplate)
        {
            object loFieldValue = null;

            switch(psColumnID)
            {
                case "StampID":
                    loFieldValue = poStampTemplate.OID;
                    break;
                case "StampLabel":
                    loFieldValue = poStampTemplate.StampLabel;
                    break;
                case "CreatorID":
                    loFieldValue = poStampTemplate.Creator.Name;
                    break;
                case "CreatedDate":
                    if (poStampTemplate.CreatedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poStampTemplate.CreatedDate;
                    }
                    break;
                case "ModifiedDate":
                    if (poStampTemplate.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poStampTemplate.ModifiedDate;
                    }
                    break;
                case "ModifiedByUserID":
                    loFieldValue = poStampTemplate.ModifiedBy.Name;
                    break;
                case "StampTypeMask":
                    // Stamp types are shown as fixed English words; a type not listed leaves the
                    // cell null.
                    if (poStampTemplate.StampType == StampTypeEnum.stApproved)
                    {
                        loFieldValue = "Approved";
                    }
                    else if (poStampTemplate.StampType == StampTypeEnum.stGeneral)
                    {
                        loFieldValue = "General";
                    }
					else if (poStampTemplate.StampType == StampTypeEnum.stRejected)
					{
						loFieldValue = "Rejected";
					}
					else if (poStampTemplate.StampType == StampTypeEnum.stSignature)
                    {
                        loFieldValue = "Signature";
                    }
                    break;
            }

            return loFieldValue;
        }

        private void LoadFileStoreGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage) 
        {            
            // As with stamp templates, null is passed in place of the query, so every file store
            // is returned and paged here.
            CFileStores loFileStoreList = moSDKWrapper.GetFileStores(null);

            if (loFileStoreList == null)
            {
                return;
            }

            int liRecordsReturned = loFileStoreList.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);
            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;
            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            IEntityIterator loEntityIterator = (IEntityIterator)loFileStoreList;
            loEntityIterator.Reset();
            if (liFirstRecordIndex > 1)
            {
                loEntityIterator.Skip(liFirstRecordIndex - 1);
            }
            
            int liCurrentRow = liFirstRecordIndex;

            while (!loEntityIterator.IsDone())
            {
                CFileStore loFileStore = (CFileStore)loEntityIterator.CurrentItem();
                maItemIDList.Add(loFileStore.OID);

                object[] loColumnData = GetFileStoreColumnData(loFileStore);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Fetches one file store by ID for AddItem and ModifyItem.
        /// </summary>
        private object[] GetFileStoreColumnData(int piFileStoreID)
        {
            CFileStore loFileStoreItem = moSDKWrapper.GetFileStore(piFileStoreID);
            return GetFileStoreColumnData(loFileStoreItem);
        }

        private object[] GetFileStoreColumnData(CFileStore poFileStore)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetFileStoreFieldValue(lsColumnID, poFileStore);
            }

            return loCellData;
        }

        private object GetFileStoreFieldValue(string psColumnID, CFileStore poFileStore)
        {
            object loFieldValue = null;

            switch(psColumnID)
            {
                case "FileStoreID":
                    loFieldValue = poFileStore.OID;
                    break;
                case "FileStoreName":
                    loFieldValue = poFileStore.FileStoreName;
                    break;
                case "FileStorePath":
                    // The path shown is the store's storage location.
                    loFieldValue = poFileStore.StorageLocation.Path;
                    break;
                case "IsActive":
                    // IsActive shows whether this is the default file store.
                    loFieldValue = poFileStore.IsDefaultFileStore;
                    break;
                case "IsReadOnly":
                    loFieldValue = poFileStore.IsReadonly;
                    break;
            }

            return loFieldValue;            
        }

        /// <summary>
        /// Pages through the users connected now. No query is used, so no filter or sort applies to
        /// this list.
        /// </summary>
        private void LoadConnectedUserGrid(int piPageNumber, int piRecordsPerPage)
        {
            CConnectedUsers loConnUserList = moSDKWrapper.GetConnectedUsers();

            int liRecordsReturned = loConnUserList.Count;
            miNumberofRecordsReturned = liRecordsReturned ;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            // Connected users are identified by their row ordinal (1, 2, 3 and so on) rather than
            // an OID. ItemIDList therefore holds these ordinals for this item type.
            int liRowIndex = 0;

            // The clamp above keeps liIndex - 1 below the count, so each position read lies in the
            // list: with 5 users and 20 per page, liIndex runs 1 to 5.
            for (int liIndex = liFirstRecordIndex; liIndex < liLastRecordIndex; liIndex++)
            {
                // The connected-user list is read by zero-based position, so the 1-based row index
                // is reduced by one.
                CConnectedUser loConnUserItem = loConnUserList.Item(liIndex - 1);
                // Ordinals start at 1 on every page: page 2 at 20 per page gives IDs 1 to 20, not
                // 21 to 40.
                maItemIDList.Add(++liRowIndex);

                object[] loColumnData = GetConnectedUserColumnData(loConnUserItem);
                mdtData.Rows.Add(loColumnData);
            }
        }

        private object[] GetConnectedUserColumnData(CConnectedUser poConnUser)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetConnectedUserFieldValue(lsColumnID, poConnUser);
            }

            return loCellData;
        }

        private object GetConnectedUserFieldValue(string psColumnID, CConnectedUser poConnectedUser)
        {
            object loFieldValue = null;

            switch(psColumnID)
            {
                // The TicketID cell shows a running index, and UserConnectionList maps that index
                // back to the session OID. FetchData resets the counter and clears the map before
                // each load of connected users, so the indexes start at 1 every time. The cell
                // must be built once per row: reading it twice would add a second index for the
                // same session.
                case "TicketID":
                    miUserConnectionIndex++;
                    moUserConnectionList.Add(miUserConnectionIndex, poConnectedUser.OID);
                    loFieldValue = miUserConnectionIndex;
                    break;
                case "User":
                    loFieldValue = poConnectedUser.LogonUser.Name;
                    break;
                case "MachineName":
                    loFieldValue = poConnectedUser.MachineName;
                    break;
                case "LogonDateTime":
                    if (poConnectedUser.SessionStartedOn.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poConnectedUser.SessionStartedOn;
                    }
                    break;
                case "AppName":
                    // The enum name is the fallback, but the switch below always replaces it with
                    // a resource string.
                    loFieldValue = poConnectedUser.AppType.ToString();

                    switch (poConnectedUser.AppType)
                    {
                        case AppTypeEnum.atDmsMainApp:
                            loFieldValue = StringRes.DesktopClient;
                            break;
                        case AppTypeEnum.atDmsWebApp:
                            loFieldValue = StringRes.WebClient;
                            break;
                        case AppTypeEnum.atDmsAddOn:
                            loFieldValue = StringRes.AddOn;
                            break;
                        default:
                            loFieldValue = StringRes.Unknown;
                            break;
                    }

                    break;
                case "LicenseType":
                    // Anonymous license types are shown under the same label as their named
                    // counterparts.
                    switch(poConnectedUser.AllotedLicenseType)
                    {
                        case LicenseTypeEnum.ltFullaccess:
                        case LicenseTypeEnum.FullAccessAnonymous:
                            loFieldValue = StringRes.FullAccess;
                            break;
                        case LicenseTypeEnum.ltNormalAsViewOnly:
                            // ltNormalAsViewOnly has its own label, unlike the anonymous types
                            // that share one with named licenses.
                            loFieldValue = StringRes.FullAccessAsViewOnly;
                            break;
                        case LicenseTypeEnum.ltViewOnly:
                        case LicenseTypeEnum.ViewOnlyAnonymous:
                            loFieldValue = StringRes.ViewOnly;
                            break;
                        default:
                            loFieldValue = StringRes.Unknown;
                            break;
                    }
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Pages through users with the shared iterator pattern; the user link item types also load
        /// here.
        /// </summary>
        private void LoadUserGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CUsers loUserList = moSDKWrapper.GetUsers(poQuery);

            if (loUserList == null)
            {
                return;
            }

            int liRecordsReturned = loUserList.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            IEntityIterator loEntityIterator = (IEntityIterator)loUserList;
            loEntityIterator.Reset();

            if (liFirstRecordIndex > 1)
            {
                loEntityIterator.Skip(liFirstRecordIndex - 1);
            }

            int liCurrentRow = liFirstRecordIndex;

            while (!loEntityIterator.IsDone())
            {
                CUser loUserItem = (CUser)loEntityIterator.CurrentItem();
                maItemIDList.Add(loUserItem.OID);

                object[] loColumnData = GetUserColumnData(loUserItem);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Fetches one user by ID for AddItem and ModifyItem.
        /// </summary>
        private object[] GetUserColumnData(int piUserID)
        {
            CUser loUser = moSDKWrapper.GetUser(piUserID);
            return GetUserColumnData(loUser);
        }

        private object[] GetUserColumnData(CUser poUser)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetUserFieldValue(lsColumnID, poUser);
            }

            return loCellData;
        }

        private object GetUserFieldValue(string psColumnID, CUser poUser)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "UserID":
                    loFieldValue = poUser.OID;
                    break;
                case "UserFullName":
                    loFieldValue = poUser.FullName;
                    break;
                case "UserName":
                    loFieldValue = poUser.Name;
                    break;
                case "UserEmailID":
                    loFieldValue = poUser.EmailID;
                    break;
                case "Locked":
                    loFieldValue = poUser.Locked;
                    break;
                case "Deactivated":
                    loFieldValue = poUser.Deactivated;
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Pages through groups in the same way; itGroupUserLink also loads here.
        /// </summary>
        private void LoadGroupGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CGroups loGroupsList = moSDKWrapper.GetGroups(poQuery);

            if (loGroupsList == null)
            {
                return;
            }

            int liRecordsReturned = loGroupsList.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            IEntityIterator loEntityIterator = (IEntityIterator)loGroupsList;
            loEntityIterator.Reset();

            if (liFirstRecordIndex > 1)
            {
                loEntityIterator.Skip(liFirstRecordIndex - 1);
            }

            int liCurrentRow = liFirstRecordIndex;

            while (!loEntityIterator.IsDone())
            {
                CGroup loGroupItem = (CGroup)loEntityIterator.CurrentItem();
                maItemIDList.Add(loGroupItem.OID);

                object[] loColumnData = GetGroupColumnData(loGroupItem);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Fetches one group by ID for AddItem and ModifyItem.
        /// </summary>
        private object[] GetGroupColumnData(int piGroupID)
        {
            CGroup loGroup = moSDKWrapper.GetGroup(piGroupID);
            return GetGroupColumnData(loGroup);
        }

        private object[] GetGroupColumnData(CGroup poGroup)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetGroupFieldValue(lsColumnID, poGroup);
            }

            return loCellData;
        }

        private object GetGroupFieldValue(string psColumnID, CGroup poGroup)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "GroupID":
                    loFieldValue = poGroup.OID;
                    break;
                case "GroupName":
                    loFieldValue = poGroup.Name;
                    break;
                case "GroupDescription":
                    loFieldValue = poGroup.Description;
                    break;
                case "Deactivated":
                    loFieldValue = poGroup.Deactivated;
                    break;
            }

            return loFieldValue;
        }

        private void LoadSpecialGroupGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CSpecialGroups loSpecialGroupsList = moSDKWrapper.GetSpecialGroups(poQuery);
            // Special groups, file templates and the DB list are not paged: every returned item
            // becomes a row.
            miNumberofRecordsReturned = loSpecialGroupsList.Count;

            if (loSpecialGroupsList.Count > 0)
            {
                for (int liIndex = 0; liIndex < loSpecialGroupsList.Count; liIndex++)
                {                    
                    // Special groups are read by zero-based position, every one of them becoming a
                    // row.
                    CSpecialGroup loSpecialGroupItem = loSpecialGroupsList.Item(liIndex);
                    maItemIDList.Add(loSpecialGroupItem.OID);

                    object[] loColumnData = GetSpecialGroupColumnData(loSpecialGroupItem);
                    mdtData.Rows.Add(loColumnData);
                }
            }
        }

        private object[] GetSpecialGroupColumnData(int piSpecialGroupID)
        {
            CSpecialGroup loSpecialGroup = moSDKWrapper.GetSpecialGroup(piSpecialGroupID);
            return GetSpecialGroupColumnData(loSpecialGroup);
        }

        private object[] GetSpecialGroupColumnData(CSpecialGroup poSpecialGroup)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetSpecialGroupFieldValue(lsColumnID, poSpecialGroup);
            }

            return loCellData;
        }

        private object GetSpecialGroupFieldValue(string psColumnID, CSpecialGroup poSpecialGroup)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "SpecialGroupID":
                    loFieldValue = poSpecialGroup.OID;
                    break;
                case "SpecialGroupName":
                    loFieldValue = poSpecialGroup.Name;
                    break;
                case "Description":
                    loFieldValue = poSpecialGroup.Description;
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Pages through roles with the iterator pattern; itRoleUserLink loads here as well.
        /// </summary>
        private void LoadRoleGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CRoles loRolesList = moSDKWrapper.GetRoles(poQuery);

            if (loRolesList == null)
            {
                return;
            }

            int liRecordsReturned = loRolesList.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            IEntityIterator loEntityIterator = (IEntityIterator)loRolesList;
            loEntityIterator.Reset();

            if (liFirstRecordIndex > 1)
            {
                loEntityIterator.Skip(liFirstRecordIndex - 1);
            }

            int liCurrentRow = liFirstRecordIndex;

            while (!loEntityIterator.IsDone())
            {
                CRole loRoleItem = (CRole)loEntityIterator.CurrentItem();
                maItemIDList.Add(loRoleItem.OID);

                object[] loColumnData = GetRoleColumnData(loRoleItem);
                mdtData.Rows.Add(loColumnData);

                liCurrentRow = liCurrentRow + 1;
                if (liCurrentRow >= liLastRecordIndex)
                {
                    break;
                }

                loEntityIterator.GetNext();
            }
        }

        private object[] GetRoleColumnData(int piRoleID)
        {
            // Fetches one role by ID for AddItem and ModifyItem.
            CRole loRole = moSDKWrapper.GetRole(piRoleID);
            return GetRoleColumnData(loRole);
        }

        private object[] GetRoleColumnData(CRole poRole)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetRoleFieldValue(lsColumnID, poRole);
            }

            return loCellData;
        }

        private object GetRoleFieldValue(string psColumnID, CRole poRole)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "RoleID":
                    loFieldValue = poRole.OID;
                    break;
                case "RoleName":
                    loFieldValue = poRole.Name;
                    break;
                case "RoleDescription":
                    loFieldValue = poRole.Description;
                    break;
                case "CreatedDate":
                    if (poRole.CreatedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poRole.CreatedDate;
                    }
                    break;
                case "ModifiedDate":
                    if (poRole.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poRole.ModifiedDate;
                    }
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Lists folders without paging. Cells come from the grid columns rather than the table
        /// columns, and one value array is reused, which works because Rows.Add copies it for each
        /// folder.
        /// </summary>
        private void LoadVirtualFolderGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CVirtualFolders loFolderList = moSDKWrapper.GetVirtualFolders(poQuery);
            miNumberofRecordsReturned = loFolderList.Count;

            if (loFolderList.Count > 0)
            {
                // Folder cells follow the grid column order, which FillColumnsInDataTable also
                // uses for the table.
                object[] loColumnData = new object[moPrimaryEntityGridColumns.Columns.Count];

                for (int liIndex = 0; liIndex < loFolderList.Count; liIndex++)
                {
                    CVirtualFolder loVirtFolderItem = loFolderList.Item(liIndex);
                    maItemIDList.Add(loVirtFolderItem.OID);

                    for (int liColumnIndex = 0; liColumnIndex < moPrimaryEntityGridColumns.Columns.Count; liColumnIndex++)
                    {
                        // Grid columns are read by position here, while FillColumnsInDataTable
                        // walks them as dictionary entries.
                        GridColumnMetaData loGridColumnMetadata = (GridColumnMetaData)moPrimaryEntityGridColumns.Columns[liColumnIndex];
                        loColumnData[liColumnIndex] = GetVirtualFolderFieldValue(loGridColumnMetadata.ID, loVirtFolderItem);
                    }

                    mdtData.Rows.Add(loColumnData);
                }
            }
        }

        private object GetVirtualFolderFieldValue(string psColumnID, CVirtualFolder poFolder)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "FolderID":
                    loFieldValue = poFolder.OID;
                    break;
                case "FolderName":
                    loFieldValue = poFolder.Name;
                    break;
                // This branch fills the CreatedDate cell from ModifiedDate.
                case "CreatedDate":
                    if (poFolder.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poFolder.ModifiedDate;
                    }
                    break;
                case "ModifiedDate":
                    if (poFolder.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poFolder.ModifiedDate;
                    }
                    break;
                case "ModifiedByUserID":
                    loFieldValue = poFolder.ModifiedBy.Name;
                    break;
                case "OwnerID":
                    loFieldValue = poFolder.Owner.Name;
                    break;
                case "SecurityLabel":
                    // The folder's security label is shown by its EntityIDName.
                    loFieldValue = poFolder.SecurityLabel.EntityIDName;
                    break;
            }

            return loFieldValue;
        }

        /// <summary>
        /// Returns the first folder that holds the document, with one row requested. When none is
        /// found, an empty item is returned.
        /// </summary>
        public UIEntityItem GetVirtualFolderOfDocument(int piDocumentID)
        {            
            UIEntityItem loRetItem = new UIEntityItem();            
            // Asks for folders joined to this document, with no filter, the folder type's default
            // grid for sorting, and a limit of 1 row.
            CQuery loQuery = CreateRelatedEntityQuery("itFolder", string.Empty, null, "itDocument", piDocumentID, 1);
            CVirtualFolders loFolders = moSDKWrapper.GetVirtualFolders(loQuery);
            if (loFolders.Count > 0)
            {
                CVirtualFolder loFolder = loFolders.Item(0);
                loRetItem.EntityItemID = loFolder.OID;
                loRetItem.EntityItemIDName = loFolder.Name;
                // The entity type code tells the caller the returned item is a folder.
                loRetItem.EntityTypeCode = Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.FolderTypeCode);
            }

            return loRetItem;
        }

        /// <summary>
        /// Pages through security labels. NumberofRecordsReturned and the next-page test count
        /// every returned label, including the one that is never shown.
        /// </summary>
        private void LoadSecurityLabelGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CSecurityLabels loLabelsList = moSDKWrapper.GetSecurityLabels(poQuery);

            if (loLabelsList == null)
            {
                return;
            }

            int liRecordsReturned = loLabelsList.Count;
            miNumberofRecordsReturned = liRecordsReturned;

            if (liRecordsReturned == 0)
            {
                return;
            }

            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;

            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
            }

            if (liLastRecordIndex - 1 > liRecordsReturned)
            {
                liLastRecordIndex = liRecordsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

            IEntityIterator loEntityIterator = (IEntityIterator)loLabelsList;
            loEntityIterator.Reset();

            if (liFirstRecordIndex > 1)
            {
                loEntityIterator.Skip(liFirstRecordIndex - 1);
            }

            int liCurrentRow = liFirstRecordIndex;

            while (!loEntityIterator.IsDone())
            {
                CSecurityLabel loSecLabel = (CSecurityLabel)loEntityIterator.CurrentItem();

                // The label with OID 1 is never shown. A skipped label does not advance the row
                // counter, so it does not use up a place on the page.
                if (loSecLabel.OID != 1)
                {
                    maItemIDList.Add(loSecLabel.OID);

                    object[] loColumnData = GetSecurityLabelColumnData(loSecLabel);
                    mdtData.Rows.Add(loColumnData);

                    liCurrentRow = liCurrentRow + 1;
                    if (liCurrentRow >= liLastRecordIndex)
                    {
                        break;
                    }
                }

                loEntityIterator.GetNext();
            }
        }

        /// <summary>
        /// Fetches one security label by ID for AddItem and ModifyItem.
        /// </summary>
        private object[] GetSecurityLabelColumnData(int piSecurityLabelID)
        {
            CSecurityLabel loSecurityLabel = moSDKWrapper.GetSecurityLabel(piSecurityLabelID);
            return GetSecurityLabelColumnData(loSecurityLabel);
        }

        private object[] GetSecurityLabelColumnData(CSecurityLabel poSecurityLabel)
        {
            object[] loCellData = new object[mdtData.Columns.Count];

            for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
            {
                string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
                loCellData[liColumnCount] = GetSecurityLabelFieldValue(lsColumnID, poSecurityLabel);
            }

            return loCellData;
        }

        private object GetSecurityLabelFieldValue(string psColumnID, CSecurityLabel poSecurityLabel)
        {
            object loFieldValue = null;

            switch (psColumnID)
            {
                case "SecurityLabelID":
                    loFieldValue = poSecurityLabel.OID;
                    break;
                case "Name":
                    loFieldValue = poSecurityLabel.Name;
                    break;
                case "Description":
                    loFieldValue = poSecurityLabel.Description;
                    break;
                case "LabelTypeMask":
                    // Every label type other than document is shown as "Non Document".
                    if (poSecurityLabel.LabelType == LabelTypeEnum.ltDocument)
                    {
                        loFieldValue = "Document";
                    }
                    else
                    {
                        loFieldValue = "Non Document";
                    }
                    break;
                case "Deactivated":
                    loFieldValue = poSecurityLabel.Deactivated;
                    break;
                case "CreatedDate":
                    if (poSecurityLabel.CreatedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poSecurityLabel.CreatedDate;
                    }
                    break;
                case "ModifiedDate":
                    if (poSecurityLabel.ModifiedDate.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poSecurityLabel.ModifiedDate;
                    }
                    break;
            }

            return loFieldValue;
        }

		/// <summary>
		/// Pages through notes by position, like the event log, but builds cells from the grid
		/// columns; the page is settled before the zero-row check, as for stacks.
		/// </summary>
		private void LoadNotes(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
		{
			CComments loNotesList = null;

			loNotesList = moSDKWrapper.GetComments(poQuery);

			if (loNotesList == null)
			{
				return;
			}

			int liRecodsReturned = loNotesList.Count;
			miNumberofRecordsReturned = liRecodsReturned;

			miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecodsReturned);

			if (liRecodsReturned == 0)
			{
				return;
			}

			int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
			int liLastRecordIndex = 0;
			if (piRecordsPerPage > 0)
			{
				liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
			}
			else
			{
				liLastRecordIndex = liFirstRecordIndex + liRecodsReturned;
			}

			if (liLastRecordIndex - 1 > liRecodsReturned)
			{
				liLastRecordIndex = liRecodsReturned + 1;
			}

			mbNextPageExists = DoesNextPageExist(liRecodsReturned, miMaxRecordsToFetch);

			// One array is reused for every note; Rows.Add copies its values.
			object[] loColumnData = new object[moPrimaryEntityGridColumns.Columns.Count];

			for (int liIndex = liFirstRecordIndex; liIndex < liLastRecordIndex; liIndex++)
			{
				if (loNotesList.Exist(liIndex - 1))
				{
					CComment loNoteRecord = loNotesList.Item(liIndex - 1);
					maItemIDList.Add(loNoteRecord.OID);

					for (int liColumnCount = 0; liColumnCount < moPrimaryEntityGridColumns.Columns.Count; liColumnCount++)
					{
						GridColumnMetaData loGridColumnMetadata = (GridColumnMetaData)moPrimaryEntityGridColumns.Columns[liColumnCount];
						loColumnData[liColumnCount] = GetNoteFieldValue(loGridColumnMetadata.ID, loNoteRecord);
					}
					
					mdtData.Rows.Add(loColumnData);
				}
			}
		}

		private object GetNoteFieldValue(string psColumnID, CComment poComment)
		{
			object loFieldValue = null;

			// A BigInteger column gets the note's OID whatever its name.
			ColumnMetaData loColumn = moItemTypeMetadata.Columns[psColumnID];
			if (loColumn.ColumnType == UIFieldTypes.BigInteger)
			{
				loFieldValue = poComment.OID;
				return (loFieldValue);
			}


			switch(psColumnID)
			{
				case "CreatedDate":
					if (poComment.CreatedDate.Ticks != 599264352000000000L)
					{
						loFieldValue = poComment.CreatedDate;
					}
					break;
				case "CommentBy":
					// CommentBy shows the author's name rather than an ID.
					loFieldValue = poComment.CommentBy.Name;
					break;
				case "Comment":
					loFieldValue = poComment.Comment;
					break;
			}

			return loFieldValue;
		}

        /// <summary>
        /// Pages through a document's versions by position in the same way as LoadNotes; the query
        /// from CreateSingleEntityQuery may also sort them by minor version.
        /// </summary>
        private void LoadDocVersions(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
        {
            CDocImageList loProcVersions = null;

            loProcVersions = moSDKWrapper.GetDocumentVersions(poQuery);

            if (loProcVersions == null)
            {
                return;
            }

            int liRecodsReturned = loProcVersions.Count;
            miNumberofRecordsReturned = liRecodsReturned;
            miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecodsReturned);

            if (liRecodsReturned == 0)
            {
                return;
            }

            int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
            int liLastRecordIndex = 0;
            if (piRecordsPerPage > 0)
            {
                liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
            }
            else
            {
                liLastRecordIndex = liFirstRecordIndex + liRecodsReturned;
            }

            if (liLastRecordIndex - 1 > liRecodsReturned)
            {
                liLastRecordIndex = liRecodsReturned + 1;
            }

            mbNextPageExists = DoesNextPageExist(liRecodsReturned, miMaxRecordsToFetch);

            // One array is reused for every version; Rows.Add copies its values.
            object[] loColumnData = new object[moPrimaryEntityGridColumns.Columns.Count];

            for (int liIndex = liFirstRecordIndex; liIndex < liLastRecordIndex; liIndex++)
            {
                if (loProcVersions.Exist(liIndex - 1))
                {
                    CDocImage loVersionRecord = loProcVersions.Item(liIndex - 1);
                    maItemIDList.Add(loVersionRecord.OID);

                    for (int liColumnCount = 0; liColumnCount < moPrimaryEntityGridColumns.Columns.Count; liColumnCount++)
                    {
                        GridColumnMetaData loGridColumnMetadata = (GridColumnMetaData)moPrimaryEntityGridColumns.Columns[liColumnCount];
                        loColumnData[liColumnCount] = GetDocVersionFieldValue(loGridColumnMetadata.ID, loVersionRecord);
                    }

                    mdtData.Rows.Add(loColumnData);
                }
            }
        }

        private object GetDocVersionFieldValue(string psColumnID, CDocImage poDocImage)
        {
            object loFieldValue = null;

            ColumnMetaData loColumn = moItemTypeMetadata.Columns[psColumnID];
            if (loColumn.ColumnType == UIFieldTypes.BigInteger)
            {
                loFieldValue = poDocImage.OID;
                return (loFieldValue);
            }

            switch (psColumnID)
            {
                case "CreatedDate":
                    // The created date comes from the version image's CreatedOn, left null at the
                    // fixed tick value.
                    if (poDocImage.CreatedOn.Ticks != 599264352000000000L)
                    {
                        loFieldValue = poDocImage.CreatedOn;
                    }
                    break;
                case "FileMajorVersion":
                    // Version is shown as major.minor text, for example 1.4.
                    loFieldValue = poDocImage.MajorVersion.ToString() + "." + poDocImage.MinorVersion.ToString();
                    break;
                case "VersionComment":
                    loFieldValue = poDocImage.Comment;
                    break;
                case "VersionCreatorID":
                    loFieldValue = poDocImage.Creator.Name;
                    break;
            }

            return loFieldValue;
        }

		/// <summary>
		/// Pages through encryption settings with the iterator pattern used for users, groups and
		/// roles.
		/// </summary>
		private void LoadEncryptionSettingsGrid(CQuery poQuery, int piPageNumber, int piRecordsPerPage)
		{
			CEncryptionList loEncryptionList = moSDKWrapper.GetEncryptionSettings(poQuery);

			if (loEncryptionList == null)
			{
				return;
			}

			int liRecordsReturned = loEncryptionList.Count;
			miNumberofRecordsReturned = liRecordsReturned;

			if (liRecordsReturned == 0)
			{
				return;
			}

			miCurrentPageNumber = CalculateCurrentPageNumber(piPageNumber, piRecordsPerPage, liRecordsReturned);
			int liFirstRecordIndex = CalculateFirstRecordIndex(miCurrentPageNumber, piRecordsPerPage);
			int liLastRecordIndex = 0;

			if (piRecordsPerPage > 0)
			{
				liLastRecordIndex = liFirstRecordIndex + piRecordsPerPage;
			}
			else
			{
				liLastRecordIndex = liFirstRecordIndex + liRecordsReturned;
			}

			if (liLastRecordIndex - 1 > liRecordsReturned)
			{
				liLastRecordIndex = liRecordsReturned + 1;
			}

			mbNextPageExists = DoesNextPageExist(liRecordsReturned, miMaxRecordsToFetch);

			IEntityIterator loEntityIterator = (IEntityIterator)loEncryptionList;
			loEntityIterator.Reset();
			if (liFirstRecordIndex > 1)
			{
				loEntityIterator.Skip(liFirstRecordIndex - 1);
			}
			
			int liCurrentRow = liFirstRecordIndex;

			while (!loEntityIterator.IsDone())
			{
				CEncryption loEncryptionItem = (CEncryption)loEntityIterator.CurrentItem();
				maItemIDList.Add(loEncryptionItem.OID);

				object[] loColumnData = GetEncryptionSettingsColumnData(loEncryptionItem);
				mdtData.Rows.Add(loColumnData);

				liCurrentRow = liCurrentRow + 1;
				if (liCurrentRow >= liLastRecordIndex)
				{
					break;
				}

				loEntityIterator.GetNext();
			}
		}

		/// <summary>
		/// Fetches one encryption setting by ID for AddItem and ModifyItem.
		/// </summary>
		private object[] GetEncryptionSettingsColumnData(int piEncryptionID)
		{
			CEncryption loEncryptionItem = moSDKWrapper.GetEncryptionSetting(piEncryptionID);
			return GetEncryptionSettingsColumnData(loEncryptionItem);
		}

		private object[] GetEncryptionSettingsColumnData(CEncryption poEncryption)
		{
			object[] loCellData = new object[mdtData.Columns.Count];

			for (int liColumnCount = 0; liColumnCount < mdtData.Columns.Count; liColumnCount++)
			{
				string lsColumnID = mdtData.Columns[liColumnCount].ColumnName;
				loCellData[liColumnCount] = GetEncryptionSettingFieldValue(lsColumnID, poEncryption);
			}

			return loCellData;
		}

		private object GetEncryptionSettingFieldValue(string psColumnID, CEncryption poEncryption)
		{
			object loFieldValue = null;

			switch(psColumnID)
			{
				case "EncryptionID":
					loFieldValue = poEncryption.OID;
					break;
				case "EncryptionName":
					// The name cell takes the first entry of the Name collection.
					loFieldValue = poEncryption.Name[0];
					break;
				case "EncryptionTypeName":
					// The encryption type value goes in as it is returned.
					loFieldValue = poEncryption.EncryptionType;
					break;
				case "IsDefault":
					loFieldValue = poEncryption.IsDefault;
					break;
			}

			return loFieldValue;
		}
        #endregion
    }
}
