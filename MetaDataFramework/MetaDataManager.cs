/*
 * Holds the UI metadata collections for a session (item types, navigation, actions, grid columns,
 * quick filters, file viewers, pick lists, roles) and loads, saves and unloads a user's settings
 * through system-level and DB-level cache items reached via the SDK wrapper.
 * LoadUserSystemSettings takes the role or per-user settings XML and hands that one string to each
 * collection, then reads scalar options; LoadUserDBSettings then runs the client data upgrade and
 * loads DB-level item types and the user's DB grid and quick filter columns. Both loads record the
 * cache item IDs that the matching save methods write back to. The unload methods clear what the
 * loads filled and reset those IDs to 0. The collections are assigned from outside through the
 * properties, and the system settings must be loaded before the DB settings, since the DB step
 * writes into the options object the system step creates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using RENRATO.DMS.Globals;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.PickListFramework;
using idms20;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.RolesFramework;

namespace RENRATO.DMS.MetaDataFramework
{
	public partial class MetaDataManager
	{
		/// <summary>
		/// Set only by the constructor. Every cache read and write at system or DB level, the
		/// logged-in user and both read-only flags come through this wrapper.
		/// </summary>
		private RENRATO.DMS.SDK.SDKWrapper moSDKWrapper;
        /// <summary>
        /// From here to the default filters, the collections are assigned through the public
        /// properties below. The constructor leaves them null, so callers must set them before any
        /// load, save or unload method runs.
        /// </summary>
        private NavigationItemMetaDataCollection moNavigationMetaDataCollection;
        private ItemTypeMetaDataCollection moItemTypeCollection;
        private NavigationManager moNavigationManager;
        private ActionListManager moActionListManager;
        private ActionMetaDataCollection moActionListMetaDataCollection;
        private FileViewerCollection moFileViewers;
        private PickListCollection moPickListCollection;
        private GridColumnsManager moGridColumnsManager;
        private QuickFilterColumnCollection moQuickFilterColumnCollection;
        private Roles moRoles;
        private RoleUserMap moRoleUserMap;
        private ScanFileTypes moScanFileTypes;
        private DefaultFilterCollection moDefaultFilterCollection;
        /// <summary>
        /// Both file-type exception lists stay null until LoadFileExceptions creates them.
        /// UnloadUserSystemSettings clears them directly, so it needs a system load first.
        /// </summary>
        private List<string> moExcludedFileTypeList = null;
        private List<string> moIncludedFileTypeList = null;
        /// <summary>
        /// Only stored and returned by SourcePath; nothing else in this class reads it.
        /// </summary>
        private string msSourcePath = string.Empty;

        /// <summary>
        /// OID of the system cache item holding this user's settings XML. LoadUserSystemSettings
        /// records it, SaveUserSystemSettings writes only while it is above 0, and
        /// UnloadUserSystemSettings resets it to 0.
        /// </summary>
        private int miUserSystemSettingsCacheID = 0;
        /// <summary>
        /// OID of the user's "userdbxml" DB cache item, recorded by LoadDBItemTypeMetaData. When it
        /// is above 0, SaveUserDBSettings updates that item by ID; otherwise it writes by key.
        /// </summary>
        private int miUserDBSettingsCacheID = 0;

        /// <summary>
        /// Maps a document ID to the full path of its checked-out file. It is created on the first
        /// LoadCheckedoutFiles call and then reused, being cleared rather than replaced.
        /// </summary>
        private Dictionary<int, string> moUserCheckedoutFileList = null;
        /// <summary>
        /// Null until LoadUserSystemOptions or UnloadUserSystemOptions assigns it.
        /// LoadUserDBSettings and both save-option methods dereference it without a check.
        /// </summary>
        private UserOptions moLoggedInUserSystemOptions = null;

		/// <summary>
		/// Stores only the wrapper; every collection field stays null until its property is set.
		/// </summary>
		public MetaDataManager(RENRATO.DMS.SDK.SDKWrapper poSDKWrapper)
		{
			moSDKWrapper = poSDKWrapper;
        }

        public NavigationManager NavigationManager
        {
            get
            {
                return moNavigationManager;
            }
            set
            {
                moNavigationManager = value;
            }
        }

        public NavigationItemMetaDataCollection NavigationItemMetaDataCollection
        {
            get
            {
                return moNavigationMetaDataCollection;
            }
            set
            {
                moNavigationMetaDataCollection = value;
            }
        }

        public ItemTypeMetaDataCollection ItemTypeCollection
        {
            get
            {
                return moItemTypeCollection;
            }
            set
            {
                moItemTypeCollection = value;
            }
        }

        public ActionListManager ActionListManager
        {
            get
            {
                return moActionListManager;
            }
            set
            {
                moActionListManager = value;
            }
        }

        public ActionMetaDataCollection ActionMetaDataCollection
        {
            get
            {
                return moActionListMetaDataCollection;
            }
            set
            {
                moActionListMetaDataCollection = value;
            }
        }

        public FileViewerCollection FileViewerCollection
        {
            get
            {
                return moFileViewers;
            }
            set
            {
                moFileViewers = value;
            }
        }

        public PickListCollection PickListCollection
        {
            get
            {
                return moPickListCollection;
            }
            set
            {
                moPickListCollection = value;
            }
        }

        public GridColumnsManager GridColumnsManager
        {
            get
            {
                return moGridColumnsManager;
            }
            set
            {
                moGridColumnsManager = value;
            }
        }

        public QuickFilterColumnCollection QuickFilterColumnCollection
        {
            get
            {
                return moQuickFilterColumnCollection;
            }
            set
            {
                moQuickFilterColumnCollection = value;
            }
        }

        public Roles Roles
        {
            get
            {
                return moRoles;
            }
            set
            {
                moRoles = value;
            }
        }

        public RoleUserMap RoleUserMap
        {
            get
            {
                return moRoleUserMap;
            }
            set
            {
                moRoleUserMap = value;
            }
        }

        public ScanFileTypes ScanFileTypes
        {
            get
            {
                return moScanFileTypes;
            }
            set
            {
                moScanFileTypes = value;
            }
        }

        public DefaultFilterCollection DefaultFilterCollection
        {
            get
            {
                return moDefaultFilterCollection;
            }
            set
            {
                moDefaultFilterCollection = value;
            }
        }

        /// <summary>
        /// The property name is spelled as declared here; it exposes the same list that
        /// LoadFileExceptions fills and SaveFileExceptions writes out.
        /// </summary>
        public List<string> ExcludedFleTypeList
        {
            get
            {
                return moExcludedFileTypeList;
            }
            set
            {
                moExcludedFileTypeList = value;
            }
        }

        public List<string> IncludedFileTypeList
        {
            get
            {
                return moIncludedFileTypeList;
            }
            set
            {
                moIncludedFileTypeList = value;
            }
        }

        
        /// <summary>
        /// Read-only. UnloadUserSystemOptions swaps in a new object, so a reference taken before
        /// unload keeps pointing at the old options.
        /// </summary>
        public UserOptions LoggedInUserSystemOptions
        {
            get
            {
                return moLoggedInUserSystemOptions;
            }
        }


        /// <summary>
        /// Read-only and null until LoadUserDBSettings runs. Unload clears the same dictionary
        /// instance rather than replacing it.
        /// </summary>
        public Dictionary<int, string> UserCheckedoutFileList
        {
            get
            {
                return moUserCheckedoutFileList;
            }
        }

        public string SourcePath
        {
            get
            {
                return msSourcePath;
            }
            set
            {
                msSourcePath = value;
            }
        }

        /// <summary>
        /// Returns an empty string in every case; it reads no cache or field.
        /// </summary>
        public string UserSystemSettingsXML
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Chooses the settings XML, feeds that one string to each collection in turn, and then
        /// loads the scalar options. Every consumer below reads only its own section of the same
        /// XML.
        /// </summary>
        public void LoadUserSystemSettings(int piUserID)
        {
            // The role ID is fixed at 1 whatever piUserID is, and Items is indexed by that ID.
            int iRoleId = 1;
            Role roWindowsUserRole = moRoles.Items[iRoleId];
            // Always returns the shared "rolesysxml-0" value, seeding the role-specific key as a
            // side effect. That value is the fallback used whenever no per-user copy replaces it.
            string strXMLData = GetRoleSysXmlData(iRoleId);
            
            // When the role disallows per-user XML, the role XML is used and the cache ID is left
            // as it was (0 after an unload). SaveUserSystemSettings then writes nothing.
            if (roWindowsUserRole.AllowUserXML == true)
            {
                // For example, user 42 gives key "usersysxml-42", stored under owner "42" in the
                // "UserUISettings" category.
                string sKey = "usersysxml-" + piUserID.ToString();
                CCacheItem loCacheItem = moSDKWrapper.GetSystemCacheItem(sKey, piUserID.ToString(), "UserUISettings");
                // If no per-user item exists yet, the role XML is used for this session. Under the
                // condition below it is also stored as the user's copy, and the returned ID
                // enables later saves. If that branch is skipped, the ID keeps its previous value.
                if (loCacheItem == null)
                {
                    //We will set this cache value only if the DB is uptodate or the install type is not SaaS, since
                    //only then it will have write permissions
                    if(!moSDKWrapper.SessionContext.MasterDB.IsReadonly || Globals.Global.InstallType != Globals.InstallType.RemovableMedia)
                        miUserSystemSettingsCacheID = moSDKWrapper.SetSystemCacheValue(sKey, piUserID.ToString(), "UserUISettings", strXMLData);
                }
                else
                {
                    // An existing per-user item overrides the role XML completely, and its OID
                    // becomes the target of SaveUserSystemSettings.
                    strXMLData = loCacheItem.ItemValue;
                    miUserSystemSettingsCacheID = loCacheItem.OID;

                }
            }

            //Load Recently Typed Picklist
            moPickListCollection.LoadRecentlyTypedPickList(strXMLData, ItemLevel.System);

            
            //Load Menu Items Only... this is because the quick launch buttons 
            //need to be placed on the dashboard ribbon, which will happen only
            //when the Dashboard tab is created, and that will happen much after
            //the navigation items have been loaded.
            //Navigation Items 
            moNavigationManager.LoadNavigationItems(strXMLData);
            
            //Load
            moActionListManager.LoadUserActionListCollection(strXMLData);

            
            
            //Grid Columns
            moGridColumnsManager.Load(strXMLData, ItemLevel.System);
            // Loaded at System level; the DB-level quick filters come later from the userdbxml
            // item in LoadDBItemTypeMetaData.
            moQuickFilterColumnCollection.Load(strXMLData, ItemLevel.System);
            // Unlike the other collections, the file viewer collection is created here on demand,
            // so it need not be assigned before loading.
            if (moFileViewers == null) moFileViewers = new FileViewerCollection();
            // Later, UnloadUserSystemSettings clears only its three type lists and keeps the
            // instance.
            moFileViewers.Load(strXMLData);


            //Load File Exceptions
            LoadFileExceptions(strXMLData);

            //Load the System Level Settings - items per page, preview pane, checkout folder,
            //OCR Engine on this machine, PDF viewer etc.
            LoadUserSystemOptions(piUserID);

            
            
        }

        /// <summary>
        /// Reads the current XML back from the cache item recorded at load, merges in file
        /// exceptions and file viewers, and rebuilds the system-level grid column nodes. It then
        /// writes the whole document back to the same item. Sections it does not touch are written
        /// back exactly as they were read.
        /// </summary>
        public void SaveUserSystemSettings()
        {
            XmlNode loNode = null;
            XmlAttribute loAttribute = null;

            // Nothing is saved when the master DB is read-only or when no cache ID was recorded,
            // for example after an unload or when the role disallows per-user XML.
            if (!moSDKWrapper.SessionContext.MasterDB.IsReadonly && miUserSystemSettingsCacheID > 0)
            {
                string strXMLData = moSDKWrapper.GetSystemCacheValue(miUserSystemSettingsCacheID);
                // Each step takes the XML string produced by the previous one and returns the
                // updated string. The order only decides which call sees which edits.
                strXMLData = SaveFileExceptions(strXMLData);
                strXMLData = moFileViewers.Save(strXMLData);

                //Grid Columns
                XmlDocument loDocument = new XmlDocument();
                // A null resolver stops the parser from resolving any external DTD or entity
                // referenced by the cached XML.
                loDocument.XmlResolver = null;
                loDocument.LoadXml(strXMLData);
                // Only collections that already have a node in the stored XML are rewritten. An
                // in-memory collection with no matching node is not added.
                XmlNodeList loMenuItems = loDocument.SelectNodes("/User/UserGridColumnsCollection/GridColumnsCollection");
                GridColumns loColumns = null;
                foreach (XmlNode loNextMenuItem in loMenuItems)
                {
                    //If the Grid Columns Collection actually contains these GridColumns
                    if (moGridColumnsManager.GridColumnsCollection.ContainsKey(loNextMenuItem.Attributes["ID"].Value))
                    {
                        // The ID attribute is both the existence test and the lookup key; a
                        // non-GridColumns entry yields null from the cast and is skipped.
                        loColumns = moGridColumnsManager.GridColumnsCollection[loNextMenuItem.Attributes["ID"].Value] as GridColumns;
                        if (loColumns != null)
                        {
                            //Remove all contained items
                            if (loColumns.ItemLevel != ItemLevel.DB) //don't remove if its DB level
                            {
                                // Removing index 0 until none remain clears every child, including
                                // earlier SortColumn and RowPreviewColumn elements. The rebuild
                                // below therefore never leaves stale entries.
                                while (loNextMenuItem.ChildNodes.Count > 0)
                                {
                                    loNextMenuItem.RemoveChild(loNextMenuItem.ChildNodes[0]);
                                }

                                //Add the column items
                                for (int n = 0; n < loColumns.Columns.Count; n++)
                                {
                                    // Each column becomes an element such as GridColumnsItem
                                    // ID="X" IsVisible="0" Width="120", with children kept in the
                                    // collection's index order.
                                    GridColumnMetaData loColumn = loColumns.Columns[n] as GridColumnMetaData;
                                    loNode = loDocument.CreateNode(XmlNodeType.Element, "GridColumnsItem", string.Empty);
                                    loAttribute = loDocument.CreateAttribute("ID");
                                    loAttribute.Value = loColumn.ID;
                                    loNode.Attributes.Append(loAttribute);
                                    //Save the value for IsVisible as 1/0 instead of bool

                                    string lsIsVisible = "1";
                                    if (!loColumn.IsVisible)
                                        lsIsVisible = "0";

                                    loAttribute = loDocument.CreateAttribute("IsVisible");
                                    loAttribute.Value = lsIsVisible;
                                    loNode.Attributes.Append(loAttribute);

                                    //Save the Width as well
                                    loAttribute = loDocument.CreateAttribute("Width");
                                    // The width is written with its ToString text, unconverted.
                                    loAttribute.Value = loColumn.Width.ToString();
                                    loNode.Attributes.Append(loAttribute);
                                    loNextMenuItem.AppendChild(loNode);
                                }
                                //Save sorted columns
                                foreach (KeyValuePair<string, UIColumnSortOrder> loSort in loColumns.SortedColumns)
                                {
                                    // One SortColumn element per sorted column, its Order
                                    // attribute holding the enum member name from ToString.
                                    loNode = loDocument.CreateNode(XmlNodeType.Element, "SortColumn", string.Empty);
                                    loAttribute = loDocument.CreateAttribute("ID");
                                    loAttribute.Value = loSort.Key;
                                    loNode.Attributes.Append(loAttribute);
                                    loAttribute = loDocument.CreateAttribute("Order");
                                    loAttribute.Value = loSort.Value.ToString();
                                    loNode.Attributes.Append(loAttribute);
                                    loNextMenuItem.AppendChild(loNode);
                                }

                                // The preview column is written only while preview is enabled, so
                                // turning preview off drops the element from the stored XML.
                                if (loColumns.RowPreviewEnabled)
                                {
                                    loNode = loDocument.CreateNode(XmlNodeType.Element, "RowPreviewColumn", string.Empty);
                                    loAttribute = loDocument.CreateAttribute("ID");
                                    loAttribute.Value = loColumns.RowPreviewColumn;
                                    loNode.Attributes.Append(loAttribute);
                                    loNextMenuItem.AppendChild(loNode);
                                }
                            }
                        }
                    }
                }

                // Written by cache ID, so the key and owner used at load are not needed again
                // here.
                moSDKWrapper.SetSystemCacheValue(miUserSystemSettingsCacheID, loDocument.OuterXml);
            }

        }

        /// <summary>
        /// Reverses LoadUserSystemSettings. It dereferences the file viewers and both exception
        /// lists, so it must follow a system load; calling it first would hit their null initial
        /// values.
        /// </summary>
        public void UnloadUserSystemSettings()
        {
           
            //Remove Recently Typed Picklist
            moPickListCollection.UnloadRecentlyTypedPickList(ItemLevel.System);

            //Menus
            moNavigationManager.UnloadNavigationItems();

            //Buttons
            moActionListManager.UnloadUserActionListCollection();

            //Grid Columns
            moGridColumnsManager.UnloadGridColumnsCollection(ItemLevel.System);           

            // Only System-level quick filters go here; the DB-level ones are removed by
            // UnloadUserDBSettings.
            moQuickFilterColumnCollection.UnloadQuickFilterColumnCollection(ItemLevel.System);

            // The collection object survives, so a later load refills the same instance.
            moFileViewers.FileTypeList.Clear();
            moFileViewers.ImageFileTypes.Clear();
            moFileViewers.WebFileTypes.Clear();

            moExcludedFileTypeList.Clear();
            moIncludedFileTypeList.Clear();

            // Leaves fresh default options rather than null, so code reading
            // LoggedInUserSystemOptions after an unload still gets an object.
            UnloadUserSystemOptions();

            // With the ID at 0, SaveUserSystemSettings does nothing until the next load records a
            // new one.
            miUserSystemSettingsCacheID = 0;

            
        }

        /// <summary>
        /// Each option is read from the system cache under the user's ID in the "UserOptions"
        /// category, and a built-in default applies when the value is missing or empty. The OCR
        /// engine is the exception: it is keyed by machine.
        /// </summary>
        private void LoadUserSystemOptions(int piUserID)
        {
            string lsUserID = piUserID.ToString();            
            
            //Load System Options first
            if (moLoggedInUserSystemOptions == null)
            {
                // An existing options object is reused, and each field below is overwritten.
                moLoggedInUserSystemOptions = new UserOptions();
            }

            //Default Settings - default interval 50
            string lsValue = moSDKWrapper.GetSystemCacheValue("ItemsPerPage", lsUserID, "UserOptions");
            if (string.IsNullOrEmpty(lsValue))
            {
                // An absent value gives "50", so ItemsPerPage becomes 50.
                lsValue = 50.ToString();
            }

            // Convert.ToInt32 throws FormatException if the cached text is not a number, which
            // aborts the rest of the load.
            moLoggedInUserSystemOptions.ItemsPerPage = Convert.ToInt32(lsValue);

            //Default Setting - show preview pane
            lsValue = moSDKWrapper.GetSystemCacheValue("ShowPreviewPane", lsUserID, "UserOptions");
            if (string.IsNullOrEmpty(lsValue))
            {
                lsValue = "1";
            }

            // An empty value defaults to "1", so the pane is shown. A stored "0" or any other text
            // means hidden; only "1" means shown.
            moLoggedInUserSystemOptions.ShowDetailsPane = (lsValue == "1" ? true : false);

            //Default Setting - Auto Preview Documents
            lsValue = moSDKWrapper.GetSystemCacheValue("AutoPreviewDocuments", lsUserID, "UserOptions");
            if (string.IsNullOrEmpty(lsValue))
            {
                lsValue = "1";
            }

            // Same rule as the preview pane: empty gives true, "1" gives true, and anything else
            // gives false.
            moLoggedInUserSystemOptions.AutoPreviewDocuments = (lsValue == "1" ? true : false);
            //Checkout Folder
            moLoggedInUserSystemOptions.CheckoutFolder = moSDKWrapper.GetSystemCacheValue("CheckoutFolder", lsUserID, "UserOptions");
            if (string.IsNullOrEmpty(moLoggedInUserSystemOptions.CheckoutFolder))
            {
                // The default of UserOptions: the Personal folder, then the application name
                // followed by " documents", made when missing.
                moLoggedInUserSystemOptions.CheckoutFolder = new UserOptions().CheckoutFolder;
                // Only the default folder is created; a folder read from the cache is used as
                // given. CreateDirectory does nothing when the directory already exists.
                Directory.CreateDirectory(moLoggedInUserSystemOptions.CheckoutFolder);
            }
                
            //Default Setting - OCR Engine On This Machine
            lsValue = moSDKWrapper.GetSystemCacheValue("OCREngineToUseOnMachine", Environment.MachineName, "MachineOptions");
            // Keyed by Environment.MachineName in the "MachineOptions" category, so every user on
            // the same machine shares this setting. A missing value falls back to "0", which
            // selects BuiltIn.
            if (string.IsNullOrEmpty(lsValue))
            {
                lsValue = "0";
            }

            // Only "1" (the number SaveUserSystemOptions writes for OfficeOCR) selects OfficeOCR;
            // an empty, "0" or any other value selects BuiltIn.
            switch (lsValue)
            {
                case "1":
                    moLoggedInUserSystemOptions.OCREngineToUse = OCREngine.OfficeOCR;
                    break;
                default:
                    moLoggedInUserSystemOptions.OCREngineToUse = OCREngine.BuiltIn;
                    break;
            }

            //Default Setting - Use PDF Viewer For
            lsValue = moSDKWrapper.GetSystemCacheValue("UseBuiltInPDFViewerFor", lsUserID, "UserOptions");
            if (string.IsNullOrEmpty(lsValue))
            {
                lsValue = "0";
            }

            // A missing value gives 0. Non-numeric text makes Convert throw, and the enum cast
            // accepts any integer, including one that names no member.
            moLoggedInUserSystemOptions.PDFViewingOption = (PDFViewingOptions)Convert.ToInt32(lsValue);

            // Default Setting - Scan Device
            moLoggedInUserSystemOptions.DefaultScanDevice = moSDKWrapper.GetSystemCacheValue("DefaultScanDevice", lsUserID, "UserOptions");                        
        }

        /// <summary>
        /// Writes back the same keys and categories LoadUserSystemOptions reads, with booleans as
        /// "1"/"0" and enums as their integer values, so a save followed by a load reproduces the
        /// options. The user comes from LoggedInUser, not from a parameter.
        /// </summary>
        public void SaveUserSystemOptions()
        {
            // When the master DB is read-only, nothing is written and in-memory changes are lost
            // at unload.
            if (!moSDKWrapper.SessionContext.MasterDB.IsReadonly)
            {
                int iUserID = moSDKWrapper.LoggedInUser.UserID;
                {
                    string lsUserID = iUserID.ToString();

                    // ItemsPerPage is stored as plain digits, which the Convert.ToInt32 in
                    // LoadUserSystemOptions parses back.
                    moSDKWrapper.SetSystemCacheValue("ItemsPerPage", lsUserID, "UserOptions", moLoggedInUserSystemOptions.ItemsPerPage.ToString());

                    string lsShowDetailsPane = moLoggedInUserSystemOptions.ShowDetailsPane ? "1" : "0";
                    moSDKWrapper.SetSystemCacheValue("ShowPreviewPane", lsUserID, "UserOptions", lsShowDetailsPane);

                    string lsAutoPreview = moLoggedInUserSystemOptions.AutoPreviewDocuments ? "1" : "0";
                    moSDKWrapper.SetSystemCacheValue("AutoPreviewDocuments", lsUserID, "UserOptions", lsAutoPreview);

                    // An empty folder written here makes the next load fall back to the default
                    // folder and create it.
                    moSDKWrapper.SetSystemCacheValue("CheckoutFolder", lsUserID, "UserOptions", moLoggedInUserSystemOptions.CheckoutFolder);

                    moSDKWrapper.SetSystemCacheValue("DefaultScanDevice", lsUserID, "UserOptions", moLoggedInUserSystemOptions.DefaultScanDevice);

                    // The enum is stored as its integer, matching the "1" test in
                    // LoadUserSystemOptions.
                    string lsOCR = Convert.ToString((int)moLoggedInUserSystemOptions.OCREngineToUse);
                    // Written under the machine name, so saving changes the OCR engine for
                    // everyone on this machine.
                    moSDKWrapper.SetSystemCacheValue("OCREngineToUseOnMachine", System.Environment.MachineName, "MachineOptions", lsOCR);

                    string lsPDFSettings = Convert.ToString((int)moLoggedInUserSystemOptions.PDFViewingOption);
                    // The integer form matches the enum cast used on load.
                    moSDKWrapper.SetSystemCacheValue("UseBuiltInPDFViewerFor", lsUserID, "UserOptions", lsPDFSettings);
                }
            }
        }

        /// <summary>
        /// Resets options to the defaults of a new UserOptions instance. Callers that cached the
        /// old reference keep the old values.
        /// </summary>
        private void UnloadUserSystemOptions()
        {
            moLoggedInUserSystemOptions = new UserOptions();

        }

        /// <summary>
        /// Stores DB-level options on the system options object, so LoadUserSystemSettings must
        /// have run. The two options are read under the logged-in user's ID, while checked-out
        /// files and the userdbxml item use psUserID.
        /// </summary>
        public void LoadUserDBSettings(string psUserID)
        {
            string lsUserID = moSDKWrapper.LoggedInUser.UserID.ToString();

            // Reset first, so a missing cache value cannot leave a value from an earlier DB
            // session.
            moLoggedInUserSystemOptions.UseLastSelectedNode = false;

            //Default Settings - use last selected node
            string lsValue = moSDKWrapper.GetDBCacheValue("UseLastSelectedNode", lsUserID, "UserOptions");
            // Unlike the system options, a missing or empty value means false here.
            moLoggedInUserSystemOptions.UseLastSelectedNode = (lsValue == "1" ? true : false);

            //Default Setting - Default node as Document MasterList
            moLoggedInUserSystemOptions.DefaultNavigationNode = moSDKWrapper.GetDBCacheValue("DefaultNavigationNodeID", lsUserID, "UserOptions");
            if (string.IsNullOrEmpty(moLoggedInUserSystemOptions.DefaultNavigationNode))
            {
                // Used whenever no default node is stored for the user.
                moLoggedInUserSystemOptions.DefaultNavigationNode = "niAllDocuments";
            }

            // Checked-out files load before the item types, so they are available even when DB
            // item types are absent.
            LoadCheckedoutFiles(psUserID);

            // This step also runs the client data upgrade before reading any DB item types.
            LoadDBItemTypeMetaData(psUserID);            
        }
        
        /// <summary>
        /// Guarded by the DB wrapper's read-only flag, not the master DB flag used for system
        /// settings. Both options are keyed by the logged-in user's ID, and the file list and XML
        /// are keyed by psUserID.
        /// </summary>
        public void SaveUserDBSettings(string psUserID)
        {
            if (!moSDKWrapper.DB.IsReadonly)
            {
                string lsUserID = moSDKWrapper.LoggedInUser.UserID.ToString();
                string lsUseLastSelectedNode = moLoggedInUserSystemOptions.UseLastSelectedNode ? "1" : "0";
                moSDKWrapper.SetDBCacheValue("UseLastSelectedNode", lsUserID, "UserOptions", lsUseLastSelectedNode);

                moSDKWrapper.SetDBCacheValue("DefaultNavigationNodeID", lsUserID, "UserOptions", moLoggedInUserSystemOptions.DefaultNavigationNode);

                // The whole checked-out map is rewritten, so removals made in memory are persisted
                // too.
                SaveCheckedoutFiles(psUserID);

                // Built fresh from the in-memory DB-level grid and quick filter columns, replacing
                // whatever the stored XML held.
                string lsXMLData = SaveDBItemTypeMetaData(moGridColumnsManager, moQuickFilterColumnCollection);
                // The update goes by the OID recorded at load, and the early return skips creation
                // by key.
                if (miUserDBSettingsCacheID > 0)
                {
                    moSDKWrapper.SetDBCacheValue(miUserDBSettingsCacheID, lsXMLData);
                    return;
                }

                //If the upgrade code could not create this cache value, then we have to create it - the admin may not have opened the client at all
                //in that case, we need to create it.
                {
                    // Creates or writes the item by key for psUserID. The returned ID is not
                    // stored, so later saves in this session also take this path.
                    moSDKWrapper.SetDBCacheValue("userdbxml", psUserID, "UserUISettings", lsXMLData);

                }

            }
        }

        /// <summary>
        /// Removes every DB-level item type together with the grid and quick filter column sets it
        /// points to, then clears the DB-level picklist and checked-out files. System-level entries
        /// stay.
        /// </summary>
        public void UnloadUserDBSettings()
        {
            //First remove the dynamic that each column has
            int i = 0;
            // The index advances only when nothing is removed, because RemoveAt shifts later items
            // down. For [System, DB, DB, System]: i=0 kept; i=1 removed twice; then the last
            // System at i=1 is kept, i=2, and the loop ends.
            while (i < moItemTypeCollection.Count)
            {
                ItemTypeMetadata loMetaData = moItemTypeCollection.ItemTypes[i] as ItemTypeMetadata;
                // Only DB-level item types are dropped, so the System-level ones loaded with the
                // system settings survive a DB unload.
                if (loMetaData.Level == ItemLevel.DB)
                {
                    moGridColumnsManager.GridColumnsCollection.Remove(loMetaData.GridColumnsID);

                    moQuickFilterColumnCollection.Remove(loMetaData.QuickFilterColumnsID);

                    moItemTypeCollection.ItemTypes.RemoveAt(i);

                }
                else
                {
                    i++;
                }
            }

            //Recently Typed Picklist
            moPickListCollection.UnloadRecentlyTypedPickList(ItemLevel.DB);

            // Clears the map but keeps the dictionary, so UserCheckedoutFileList stays non-null.
            UnloadCheckedoutFiles();

            // A later SaveUserDBSettings falls back to writing by key until the next load records
            // an ID.
            miUserDBSettingsCacheID = 0;


        }

        /// <summary>
        /// Publishes the in-memory DB-level item types to the shared "DBItemTypes" item. It then
        /// overwrites every userdbxml item found with this session's DB-level grid and quick filter
        /// columns. Each user's item receives the same XML, so their own DB-level column choices
        /// are replaced.
        /// </summary>
        public void RefreshDBItemTypeMetaData()
        {
            
            string strXMLData = moItemTypeCollection.SaveItemTypes(ItemLevel.DB);

            moSDKWrapper.SetDBCacheValue("DBItemTypes", "0", "MetaData", strXMLData);            

            //Any users logged into the application will not have this value yet
            CCacheItems loUserXMLCollection = moSDKWrapper.GetDBCacheItems(string.Empty, "userdbxml");
            // When no per-user items exist, only the shared item types are written.
            if (loUserXMLCollection.Count > 0)
            {
                foreach (CCacheItem loItem in loUserXMLCollection)
                {                

                    // Produces the same UserSettings layout as SaveDBItemTypeMetaData, rebuilt on
                    // each pass from the same in-memory collections.
                    TextWriter loTW = new StringWriter();
                    XmlTextWriter loXMLTW = new XmlTextWriter(loTW);
                    loXMLTW.WriteStartDocument();
                    loXMLTW.Indentation = 2;
                    loXMLTW.Formatting = Formatting.Indented;
                    loXMLTW.WriteStartElement("UserSettings");
                    moGridColumnsManager.SaveGridColumnsCollection(loXMLTW, ItemLevel.DB);
                    moQuickFilterColumnCollection.SaveQuickFilterColumns(loXMLTW, ItemLevel.DB);
                    loXMLTW.WriteEndElement();
                    // Flushing before ToString pushes buffered output into the StringWriter;
                    // without it the stored XML could be truncated.
                    loXMLTW.Flush();
                    moSDKWrapper.SetDBCacheValue(loItem.OID, loTW.ToString());
                    loXMLTW.Close();
                    loTW.Close();

                }
            }

            
        }

        /// <summary>
        /// Runs the upgrade first and then reads the shared item types. Only when those exist does
        /// it load or create the user's userdbxml item and feed it to the grid and quick filter
        /// collections.
        /// </summary>
        private void LoadDBItemTypeMetaData(string psUserID)
        {
            //We will upgrade the client data DB version by one, every time this code is loaded. 
            //This is because, if we decide to add any new information retrospectively, then
            //this code can be changed a little bit, so that code runs atleast once before 
            //the client is loaded. 
            UpgradeClientDataDBVersion(moSDKWrapper);
            //DB Level Settings (Item Types, Columns in Grid (Admin can choose))                      
            string lsDBItemTypes = moSDKWrapper.GetDBCacheValue("DBItemTypes", "0", "MetaData");
            // With no shared item types, nothing DB-level loads and miUserDBSettingsCacheID keeps
            // its value.
            if (!string.IsNullOrEmpty(lsDBItemTypes))
            {
                //Load the DBItem Types
                moItemTypeCollection.Load(lsDBItemTypes);

                //Load the grid columns for each DBItemTYpe 
                //Load the quick filter columns for each DBItemType 
                string lsUserDBXml = string.Empty;
                // The per-user item holds the DB-level grid and quick filter columns.
                CCacheItem loUserDBXMLCacheItem = moSDKWrapper.GetDBCacheItem("userdbxml", psUserID, "UserUISettings");
                if (loUserDBXMLCacheItem == null)
                {
                    // A missing item is built by CreateDBXMLData from the DB and stored
                    // immediately, and its new ID is recorded for SaveUserDBSettings.
                    lsUserDBXml = CreateDBXMLData(moSDKWrapper.DB);
                    miUserDBSettingsCacheID = moSDKWrapper.SetDBCacheValue("userdbxml", psUserID, "UserUISettings", lsUserDBXml);
                }
                else
                {
                    lsUserDBXml = loUserDBXMLCacheItem.ItemValue;
                    // An existing item's OID is kept so saves update it in place.
                    miUserDBSettingsCacheID = loUserDBXMLCacheItem.OID;
                }

                // Both collections read their sections from the same user XML at DB level.
                moGridColumnsManager.Load(lsUserDBXml, ItemLevel.DB);


                moQuickFilterColumnCollection.Load(lsUserDBXml, ItemLevel.DB);
            }
        }

        /// <summary>
        /// Serialises DB-level grid columns and then quick filter columns under a UserSettings
        /// root. The managers are parameters so FirstUpgrade can serialise its temporary copies as
        /// well as the live ones.
        /// </summary>
        private string SaveDBItemTypeMetaData(GridColumnsManager poGridColumnsManager, QuickFilterColumnCollection poQuickFilterColumnCollection)
        {
            TextWriter loTW = new StringWriter();
            XmlTextWriter loXMLTW = new XmlTextWriter(loTW);
            loXMLTW.WriteStartDocument();
            loXMLTW.Indentation = 2;
            loXMLTW.Formatting = Formatting.Indented;

            loXMLTW.WriteStartElement("UserSettings");
            poGridColumnsManager.SaveGridColumnsCollection(loXMLTW, ItemLevel.DB);
            poQuickFilterColumnCollection.SaveQuickFilterColumns(loXMLTW, ItemLevel.DB);
            loXMLTW.WriteEndElement();

            // Flush before reading the StringWriter, as in RefreshDBItemTypeMetaData.
            loXMLTW.Flush();

            // The string is taken before Close, while the writers are still open.
            string strXMLData = loTW.ToString();
            loXMLTW.Close();
            loTW.Close();
            return strXMLData;
        }

        /// <summary>
        /// Brings the shared client data to version 1300, stored as the
        /// "ClientUpgradeDataDBVersion" DB cache item. Missing: FirstUpgrade runs and 1000 is
        /// stored. 1000: UpgradeTo1100 runs, then "1300". 1200: stamp template 12 is deleted if
        /// present, then "1300". 1300 or above: nothing runs. A failing step returns false before
        /// the version is written, so it is retried at the next load.
        /// </summary>
        private bool UpgradeClientDataDBVersion(RENRATO.DMS.SDK.SDKWrapper poSDKWrapper)
        {
            int ClientUpgradeDataDBVersion = 0;

            //Manual Upgrade - this is the first upgrade to the client after release 1.0
            //Two things to do now in clients with 1.0
            // 1) Migrate AttributeOrder and TabOrder to clients
            // 2) Create cache item called ClientDataUpgradeDBVersion with value 1000 (initial) and the current version

            CCacheItem loCacheItem = poSDKWrapper.GetDBCacheItem("ClientUpgradeDataDBVersion", "0", "SystemDefined");
            // No version item means the first upgrade has never run on this DB.
            if (loCacheItem == null)
            {
                if (!FirstUpgrade(poSDKWrapper))
                {
                    return false;
                }
                //Start with 1000
                ClientUpgradeDataDBVersion = 1000;

                //Create the cache item
                poSDKWrapper.SetDBCacheValue("ClientUpgradeDataDBVersion", "0", "SystemDefined", ClientUpgradeDataDBVersion.ToString());
            }
            else
            {
                // The stored version is parsed with Convert.ToInt32, which throws on non-numeric
                // text.
                ClientUpgradeDataDBVersion = Convert.ToInt32(loCacheItem.ItemValue);
            }

            // Convert.ToInt32("1300") is simply 1300, the target version.
            if (ClientUpgradeDataDBVersion < Convert.ToInt32("1300"))
            {
                //Readonly DB Mode for Anywhere and Datacenter
                if (poSDKWrapper.DB.IsReadonly || Global.InstallType == InstallType.RemovableMedia)
                {
                    return false;
                }

                // A version below 1100 passes this check and also the check below 1200.
                if (ClientUpgradeDataDBVersion < 1100)
                {
                    // A false result, for example when there are no shared item types, leaves the
                    // version unchanged.
                    if (!UpgradeTo1100(poSDKWrapper))
                    {
                        return false;
                    }
                }

                // Versions from 1100 to 1199 reach only this block; version 1200 takes the branch
                // that follows.
                if (ClientUpgradeDataDBVersion < 1200)
                {
                    if (!UpgradeTo1100(poSDKWrapper))
                    {
                        return false;
                    }
                }
                else if (ClientUpgradeDataDBVersion == 1200)
                {
                    //We removed stamp with alert with configuration data to reduce number of queries at login
                    object loStampAlert = poSDKWrapper.GetStampTemplate(12);
                    // The template is deleted only when the wrapper returns one, so repeated runs
                    // are harmless.
                    if (loStampAlert != null)
                    {
                        poSDKWrapper.DeleteStampTemplate(12);
                    }
                }

                //Now upate the ClientUpgradeDataDBVersion to new value
                poSDKWrapper.SetDBCacheValue("ClientUpgradeDataDBVersion", "0", "SystemDefined", "1300");
            }

            // Also true when the stored version was already 1300 or above and nothing ran.
            return true;
        }

        /// <summary>
        /// This function has one time meaning - its for the first upgrade from 1.0 to 1.1 / 1.1.1 etc... it uses a very
        /// generic method of find all item types that start with itDocumentType, and then transport all the newly created columns to them
        /// to the grid columns and quick filter columns, so that each system just behaves the way it should have if the user has chosen
        /// to display these columns in the grid columns. 
        /// </summary>
        /// <param name="poSDKWrapper"></param>
        /// <returns></returns>
        private bool FirstUpgrade(RENRATO.DMS.SDK.SDKWrapper poSDKWrapper)
        {
            // Starts false and is set true only after every user item has been rewritten.
            bool lbReturn = false;

            //Update Metadata for DocumentTypeItems

            string lsItemTypes = moSDKWrapper.GetDBCacheValue("DBItemTypes", "0", "MetaData");
            // With no shared item types there is nothing to migrate; success lets the caller store
            // version 1000.
            if (string.IsNullOrEmpty(lsItemTypes))
            {
                return true;
            }

            ItemTypeMetaDataCollection loMetaData = new ItemTypeMetaDataCollection();
            // A temporary collection parsed from the cache, separate from moItemTypeCollection,
            // which is only read for the "itDocument" defaults.
            loMetaData.Load(lsItemTypes);           

            foreach (ItemTypeMetadata loItemMetaData in loMetaData.ItemTypes.Values)
            {
                // Item types are matched by prefix; the grid and quick filter sets below are
                // matched with Contains.
                if (loItemMetaData.ID.StartsWith("itDocumentTypeItem_"))
                {
                    AddDefaultDocumentFieldsDBItemTypes(loItemMetaData);
                }
            }

            //Resave the item types on the DB
            string lsXMLData = loMetaData.SaveItemTypes(ItemLevel.DB);
            // The patched item types replace the shared DB value before any user item is touched.
            moSDKWrapper.SetDBCacheValue("DBItemTypes", "0", "MetaData", lsXMLData);

            //Get Grid Columns For Each User - this will block and lock cache values during this time...
            CCacheItems loGridColumnsCollection = moSDKWrapper.GetDBCacheItems("UserUISettings", "userdbxml");
            if (loGridColumnsCollection.Count > 0)
            {
                GridColumnsManager loGridColumnsManager = null;
                QuickFilterColumnCollection loQuickFilterColumnCollection = null;
                for (int n = 0; n < loGridColumnsCollection.Count; n++)
                {
                    CCacheItem loItem = loGridColumnsCollection.Item(n);
                    string lsValue = loItem.ItemValue;
                    // A new manager per user keeps one user's columns from leaking into the next
                    // user's XML.
                    loGridColumnsManager = new GridColumnsManager();
                    loGridColumnsManager.Load(lsValue, ItemLevel.DB);
                    foreach (System.Collections.Generic.KeyValuePair<string, GridColumns> loCollection in loGridColumnsManager.GridColumnsCollection)
                    {
                        GridColumns loColumns = loCollection.Value;
                        // Contains matches the marker anywhere in the collection ID.
                        if (loColumns.ID.Contains("itDocumentTypeItem_"))
                        {
                            AddDefaultDocumentFieldsToGridColumn(loColumns);
                        }
                    }

                    // Parsed from the same user XML string as the grid columns.
                    loQuickFilterColumnCollection = new QuickFilterColumnCollection();
                    loQuickFilterColumnCollection.Load(lsValue, ItemLevel.DB);
                    foreach (System.Collections.Generic.KeyValuePair<string, QuickFilterColumnItemCollection> loCollection in loQuickFilterColumnCollection.Columns)
                    {
                        QuickFilterColumnItemCollection loColumns = loCollection.Value;
                        if (loColumns.ID.Contains("itDocumentTypeItem_"))
                        {
                            AddDefaultDocumentFieldsToQuickFilterColumns(loColumns);
                        }
                    }

                    //Save DB Item Types
                    string lsUserXMLData = SaveDBItemTypeMetaData(loGridColumnsManager, loQuickFilterColumnCollection);
                    // Written by the item's OID, overwriting the user's whole DB-level XML with
                    // the reserialised form.
                    moSDKWrapper.SetDBCacheValue(loItem.OID, lsUserXMLData);
                }


            }


            // Reaching here means every user item was processed.
            lbReturn = true;

            return lbReturn;
        }
        
        /// <summary>
        /// Copies columns from the live "itDocument" item type into the target, skipping
        /// PickListSingle columns, DocumentTitle, DocTypeCode and any column ID the target already
        /// has. moItemTypeCollection must already hold "itDocument".
        /// </summary>
        public void AddDefaultDocumentFieldsDBItemTypes(ItemTypeMetadata poDstItemTypeMetaData)
        {
            ItemTypeMetadata loDocumentMetaData = moItemTypeCollection["itDocument"];
            Dictionary<string, ColumnMetaData> loDocumentColumns = loDocumentMetaData.Columns;
            foreach (KeyValuePair<string, ColumnMetaData> loCollection in loDocumentColumns)
            {
                ColumnMetaData loColumn = loCollection.Value;
                if ((loColumn.ColumnType != UIFieldTypes.PickListSingle) && (loColumn.ID != "DocumentTitle") && (loColumn.ID != "DocTypeCode"))
                {
                    if (!poDstItemTypeMetaData.Columns.ContainsKey(loColumn.ID))
                    {
                        // The copy carries the type, caption, display style, pick list, filter
                        // flag and key flag of the source column.
                        poDstItemTypeMetaData.AddColumn(loColumn.ID, loColumn.ColumnType, loColumn.Caption, loColumn.DisplayStyle, 
							loColumn.PickListID, loColumn.IsFilterColumn, loColumn.IsPKColumn);
                    }
                }
            }
        }

        /// <summary>
        /// Adds to a grid set every column of the live "itDocument" default grid set that passes
        /// the same exclusions and is missing from the target. Each default grid column ID must
        /// also exist in "itDocument"'s Columns, because the dictionary indexer throws when it does
        /// not.
        /// </summary>
        public void AddDefaultDocumentFieldsToGridColumn(GridColumns poGridColumns)
        {
            ItemTypeMetadata loDocumentMetaData = moItemTypeCollection["itDocument"];
            Dictionary<string, ColumnMetaData> loDocumentColumns = loDocumentMetaData.Columns;
            GridColumns loDefaultDocumentGridColumns = moGridColumnsManager.GridColumnsCollection[loDocumentMetaData.GridColumnsID];
            foreach (GridColumnMetaData loGridColumnMetaData in loDefaultDocumentGridColumns.Columns.Values)
            {
                // Grid entries hold only ID, visibility and width, so the column type comes from
                // the item type metadata.
                ColumnMetaData loColumn = loDocumentColumns[loGridColumnMetaData.ID];
                
                if ((loColumn.ColumnType != UIFieldTypes.PickListSingle) && (loColumn.ID != "DocumentTitle") && (loColumn.ID != "DocTypeCode"))
                {
                    // Added columns are hidden unless their ID is one of the five listed below.
                    bool lbVisible = false;
                    switch (loColumn.ID)
                    {
                        //These are upgraded as visible columns, since, they are important
                        case "IsInWorkflow":
                        case "MajorVersion":
                        case "DocState":
                        case "Status":
                        case "FileIcon":
                            lbVisible = true;
                            break;
                        default:
                            //Leave this false
                            break;

                    }
                    //Add the column if it is missing
                    if (!poGridColumns.Columns.Contains(loGridColumnMetaData.ID))
                    {
                        // A new object with the default's ID and width, so the target set never
                        // shares an instance with the default set.
                        GridColumnMetaData loClonedGridColumnMetaData = new GridColumnMetaData(loGridColumnMetaData.ID, lbVisible, loGridColumnMetaData.Width);
                        poGridColumns.Columns.Add(loGridColumnMetaData.ID, loClonedGridColumnMetaData);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern for quick filter sets: missing default "itDocument" quick filter columns
        /// are added, with the same exclusions. Every added column is visible.
        /// </summary>
        public void AddDefaultDocumentFieldsToQuickFilterColumns(QuickFilterColumnItemCollection poQuickFilterColumnItemCollection)
        {
            ItemTypeMetadata loDocumentMetaData = moItemTypeCollection["itDocument"];
            Dictionary<string, ColumnMetaData> loDocumentColumns = loDocumentMetaData.Columns;
            QuickFilterColumnItemCollection loDefaultQuickFilterColumns = moQuickFilterColumnCollection[loDocumentMetaData.QuickFilterColumnsID];
            foreach (QuickFilterColumnItem loDefaultQuickFilterColumnItem in loDefaultQuickFilterColumns.Columns.Values)
            {
                ColumnMetaData loColumn = loDocumentColumns[loDefaultQuickFilterColumnItem.ID];

                if ((loColumn.ColumnType != UIFieldTypes.PickListSingle) && (loColumn.ID != "DocumentTitle") && (loColumn.ID != "DocTypeCode"))
                {
                    //Set IsVisible to true - because these are important
                    if (!poQuickFilterColumnItemCollection.Columns.Contains(loDefaultQuickFilterColumnItem.ID))
                    {
                        
                        
                        // Always created visible, unlike grid columns, where most are added
                        // hidden.
                        QuickFilterColumnItem loClonedQuickFilterColumnMetaData = new QuickFilterColumnItem(loDefaultQuickFilterColumnItem.ID, true);
                        poQuickFilterColumnItemCollection.Columns.Add(loDefaultQuickFilterColumnItem.ID, loClonedQuickFilterColumnMetaData);
                    }
                }
            }
        }

        /// <summary>
        /// For each item type whose ID starts with "itStack_" (case-insensitive under the current
        /// culture) and has no RibbonTabs child, appends a RibbonTabs element holding one RibbonTab
        /// with ID "tabStack". Returns false when no shared item types exist, which stops the
        /// version upgrade.
        /// </summary>
        private static bool UpgradeTo1100(RENRATO.DMS.SDK.SDKWrapper poSDKWrapper)
        {
            bool lbReturn = false;

            string lsItemTypes = poSDKWrapper.GetDBCacheValue("DBItemTypes", "0", "MetaData");
            if (!string.IsNullOrEmpty(lsItemTypes))
            {



                XmlDocument loDocument = new XmlDocument();
                loDocument.XmlResolver = null;
                loDocument.LoadXml(lsItemTypes);
                // GetElementsByTagName finds ItemType elements at any depth, not just direct
                // children of the root.
                XmlNodeList loItemTypes = loDocument.GetElementsByTagName("ItemType");
                XmlNode loTabItem = null;
                XmlAttribute loAttribute = null;
                foreach (XmlNode loNode in loItemTypes)
                {
                    string lsItemTabOrderID = loNode.Attributes["ID"].Value;
                    if (lsItemTabOrderID.StartsWith("itStack_", StringComparison.CurrentCultureIgnoreCase))
                    {
                        //Thus, the problem is that the item type is created when RecordClick event occurs, not when the 
                        //the edit session for the new created item type was saved through designer (or SaveMetaOnly)
                        XmlNode loTabOrderList = loNode.SelectSingleNode("./RibbonTabs");
                        // Item types that already have a RibbonTabs list are left unchanged, so
                        // running the upgrade again does nothing to them.
                        if (loTabOrderList == null)
                        {
                            //Create the RibbonTabs XML Node
                            loTabOrderList = loDocument.CreateNode(XmlNodeType.Element, "RibbonTabs", string.Empty);
                            loTabItem = loDocument.CreateNode(XmlNodeType.Element, "RibbonTab", string.Empty);

                            loAttribute = loDocument.CreateAttribute("ID");
                            loAttribute.Value = "tabStack";
                            loTabItem.Attributes.Append(loAttribute);
                            loTabOrderList.AppendChild(loTabItem);
                            loNode.AppendChild(loTabOrderList);
                        }
                    }
                }

                // The whole document is written back even when no node changed.
                lsItemTypes = loDocument.OuterXml;
                poSDKWrapper.SetDBCacheValue("DBItemTypes", "0", "MetaData", lsItemTypes);
                lbReturn = true;
            }
            // True only when shared item types existed and were rewritten.
            return lbReturn;
        }

        /// <summary>
        /// Checked Out Documents for a user are saved as a Dictionary<int, string> where the Int is the Document ID and the string is the complete path
        /// to the checked out file, thus, The checked out files are tied to the user...
        /// </summary>
        /// <param name="psUserID"></param>
        private void LoadCheckedoutFiles(string psUserID)
        {
            // The map is created once and cleared on each load, so references handed out earlier
            // see the new contents.
            if (moUserCheckedoutFileList == null)
            {
                moUserCheckedoutFileList = new Dictionary<int, string>();
            }
            
            moUserCheckedoutFileList.Clear();

            // Expected form is a CheckedoutFiles root with one File child per document, for
            // example File ID="17" whose text is the file path. A missing or empty value leaves
            // the map empty.
            string lsXMLData = moSDKWrapper.GetDBCacheValue("CheckedoutFiles", psUserID, "UserUISettings");
            if (!string.IsNullOrEmpty(lsXMLData))
            {
                XmlDocument loDocument = new XmlDocument();
                loDocument.XmlResolver = null;
                loDocument.LoadXml(lsXMLData);

                //Now Load
                XmlNode loNode = loDocument.SelectSingleNode("/CheckedoutFiles");
                if (loNode != null)
                {
                    // Every child of the root is read as a File; Dictionary.Add throws
                    // ArgumentException if the same ID appears twice.
                    foreach (XmlNode loFile in loNode.ChildNodes)
                    {
                        // The ID attribute is parsed with Convert.ToInt32, which throws on
                        // non-numeric text.
                        int iID = Convert.ToInt32(loFile.Attributes["ID"].Value);
                        string lsCompletePath = loFile.InnerText;

                        moUserCheckedoutFileList.Add(iID, lsCompletePath);
                    }                    
                }
                loDocument = null;
            }
        }

        /// <summary>
        /// Serialises the whole map in the form LoadCheckedoutFiles reads and overwrites the user's
        /// item by key. The map must already exist, so a DB load has to come first.
        /// </summary>
        private void SaveCheckedoutFiles(string psUserID)
        {
            TextWriter loTW = new StringWriter();
            XmlTextWriter loXMLTW = new XmlTextWriter(loTW);
            loXMLTW.WriteStartDocument();
            loXMLTW.Indentation = 2;
            loXMLTW.Formatting = Formatting.Indented;
            

            loXMLTW.WriteStartElement("CheckedoutFiles");
            foreach (KeyValuePair<int, string> loFile in moUserCheckedoutFileList)
            {
                loXMLTW.WriteStartElement("File");
                loXMLTW.WriteAttributeString("ID", loFile.Key.ToString());
                // WriteValue escapes the path text, so characters such as & survive the round
                // trip.
                loXMLTW.WriteValue(loFile.Value);
                loXMLTW.WriteEndElement();
            }

            loXMLTW.WriteEndElement();
            loXMLTW.Flush();

            // The text is read after Flush so the closing tags are included.
            moSDKWrapper.SetDBCacheValue("CheckedoutFiles", psUserID, "UserUISettings", loTW.ToString());
            loXMLTW.Close();
            loTW.Close();
        }

        private void UnloadCheckedoutFiles()
        {
            // The null check lets a DB unload run even when no DB load ever created the map.
            if (moUserCheckedoutFileList != null)
            {
                moUserCheckedoutFileList.Clear();
            }
        }

        /// <summary>
        /// Fills both exception lists from Exclude/Item and Include/Item under
        /// /User/FileExceptions. The lists are created on first use and cleared each time.
        /// </summary>
        private void LoadFileExceptions(string psXMLData)
        {
            //Initialize
            if (moExcludedFileTypeList == null)
            {
                moExcludedFileTypeList = new List<string>();
            }

            if (moIncludedFileTypeList == null)
            {
                moIncludedFileTypeList = new List<string>();
            }

            moExcludedFileTypeList.Clear();
            moIncludedFileTypeList.Clear();

            XmlDocument loDocument = new XmlDocument();
            loDocument.XmlResolver = null;
            // LoadXml throws XmlException on an empty or malformed string, so the settings XML
            // handed in must always hold a document.
            loDocument.LoadXml(psXMLData);
            XmlNode loNode = loDocument.SelectSingleNode("/User/FileExceptions");

            // Without a FileExceptions section, both lists stay empty.
            if (loNode == null)
            {
                return;
            }
            // SelectNodes returns an empty list when nothing matches, so the loops simply do not
            // run.
            XmlNodeList loList = loNode.SelectNodes("./Exclude/Item");
            if (loList != null)
            {
                foreach (XmlNode loFileNode in loList)
                {
                    // Each Item's inner text is added as is, duplicates included.
                    moExcludedFileTypeList.Add(loFileNode.InnerText);
                }
            }

            loList = loNode.SelectNodes("./Include/Item");
            if (loList != null)
            {
                foreach (XmlNode loFileNode in loList)
                {
                    moIncludedFileTypeList.Add(loFileNode.InnerText);
                }
            }

        }

        /// <summary>
        /// Replaces the children of Exclude and Include with the current list contents. A missing
        /// FileExceptions section, with both children, is first created under the document's root
        /// element.
        /// </summary>
        private string SaveFileExceptions(string psXMLData)
        {
            XmlElement loItem = null;
            XmlDocument loDocument = new XmlDocument();
            loDocument.XmlResolver = null;
            loDocument.LoadXml(psXMLData);
            //Get the User Node
            XmlNode loNode = loDocument.SelectSingleNode("/User/FileExceptions");
            if (loNode == null)
            {
                // The new section is appended to whatever the root element is, with empty Exclude
                // and Include children for the steps below.
                loNode = loDocument.DocumentElement.AppendChild(loDocument.CreateElement("FileExceptions"));
                loNode.AppendChild(loDocument.CreateElement("Exclude"));
                loNode.AppendChild(loDocument.CreateElement("Include"));
            }

            //Get the Excluded Node
            XmlNode loExcludedNode = loNode.SelectSingleNode("./Exclude");
            // RemoveAll also drops any attributes on Exclude, not only its Item children.
            loExcludedNode.RemoveAll();

            // An empty list leaves an empty Exclude element, which LoadFileExceptions reads as no
            // exclusions.
            if (moExcludedFileTypeList.Count > 0)
            {
                foreach (string lsValue in moExcludedFileTypeList)
                {
                    loItem = loDocument.CreateElement("Item");
                    loItem.InnerText = lsValue;
                    loExcludedNode.AppendChild(loItem);
                }
            }

            XmlNode loIncludedNode = loNode.SelectSingleNode("./Include");
            loIncludedNode.RemoveAll();

            if (moIncludedFileTypeList.Count > 0)
            {
                foreach (string lsValue in moIncludedFileTypeList)
                {
                    loItem = loDocument.CreateElement("Item");
                    loItem.InnerText = lsValue;
                    loIncludedNode.AppendChild(loItem);
                }
            }

            // The caller passes this string on to the file viewer save.
            return loDocument.OuterXml;
        }

        /// <summary>
        /// Parses the XML file at the given path; Load throws if the file is missing or malformed.
        /// The parsed document stays local.
        /// </summary>
        public void LoadDestinationProfiles(string psXMLFile)
        {
            XmlDocument loDocument = new XmlDocument();
            loDocument.XmlResolver = null;
            loDocument.Load(psXMLFile);            
        }

        /// <summary>
        /// Returns the ID of the first item type, in collection order, whose EntityTypeCode
        /// converts to the given number. It returns an empty string when none matches.
        /// </summary>
        public string GetItemTypeIDForEntity(int piEntityTypeCode)
        {
            string lsItemType = string.Empty;
            int liEntityTypeCode = 0;
            foreach (ItemTypeMetadata loMetaData in moItemTypeCollection.ItemTypes.Values)
            {
                // Convert.ToInt32 throws if an item type's code is not numeric, even one ahead of
                // the match.
                liEntityTypeCode = Convert.ToInt32(loMetaData.EntityTypeCode);
                if (liEntityTypeCode == piEntityTypeCode)
                {
                    lsItemType = loMetaData.ID;
                    break;
                }
            }
            return lsItemType;
        }

        /// <summary>
        /// Matches the schema name case-insensitively and returns the first match's ID, or an empty
        /// string when none matches.
        /// </summary>
        public string GetItemTypeIDForEntity(string psEntitySchemaName)
        {
            string itemType = string.Empty;

            foreach (ItemTypeMetadata loMetaData in moItemTypeCollection.ItemTypes.Values)
            {
                if (string.Compare(psEntitySchemaName, loMetaData.SchemaName, true) == 0)
                {
                    itemType = loMetaData.ID;
                    break;
                }
            }

            return itemType;
        }
        


        /// <summary>
        /// Always returns the shared "rolesysxml-0" value. The role's own key, for example
        /// "rolesysxml-1" for role 1, is only checked for emptiness and seeded with that shared
        /// value when empty; its contents are never returned.
        /// </summary>
        private string GetRoleSysXmlData(int piRoleID)
        {
            string strXMLData = string.Empty;
            string sKey = "rolesysxml-0";
            strXMLData = moSDKWrapper.GetSystemCacheValue(sKey, "0", "UserUISettings");

            string rolesysxml = "rolesysxml-" + piRoleID.ToString();
            string rolexml = moSDKWrapper.GetSystemCacheValue(rolesysxml, piRoleID.ToString(), "UserUISettings");

            if (String.IsNullOrEmpty(rolexml))
            {
                //Set the cache for the role
                moSDKWrapper.SetSystemCacheValue(rolesysxml, piRoleID.ToString(), "UserUISettings", strXMLData);

            }
            
            return strXMLData;
        }
       
        /// <summary>
        /// Removes the item type along with its quick filter and grid column sets. An ID not in the
        /// collection changes nothing.
        /// </summary>
        public void RemoveItemType(string psItemType)
        {
            ItemTypeMetadata loItemTypeMetadata = null;
            if (moItemTypeCollection.ItemTypes.Contains(psItemType))
            {
                loItemTypeMetadata = moItemTypeCollection[psItemType];
                // The linked sets are removed before the item type, while its metadata is still in
                // hand to supply their IDs.
                moQuickFilterColumnCollection.Remove(loItemTypeMetadata.QuickFilterColumnsID);
                moGridColumnsManager.GridColumnsCollection.Remove(loItemTypeMetadata.GridColumnsID);
                moItemTypeCollection.Remove(psItemType);
            }
            loItemTypeMetadata = null;
        }
	}
}
