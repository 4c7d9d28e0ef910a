using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using idms20;
using RENRATO.DMS.DataFramework;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.ThemesFramework;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.WriterFramework;

namespace RENRATO.DMS.ExportFramework
{
    public partial class frmExportWizard : frmBase
    {
        #region Enums

        private enum MovePosition
        {
            Top = 1,
            Up,
            Down,
            Bottom
        }

        /// <summary>
        /// Pages of the wizard, used as keys into moPageList. The numbers are never used for
        /// arithmetic: the Next and Previous handlers map each page to its neighbour explicitly.
        /// </summary>
        private enum WizardPage
        {
            Login = 1,
            ProfileDB,
            ExportOptions,
            Destination,
            Progress,
            PostExport
        }

        #endregion

        #region Private variables and objects

        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private AddOnInitiator meAddOnInitiator;
        /// <summary>
        /// The page now on screen. ShowPage sets it only after the page has been prepared, and
        /// ValidatePage, SetNavigationButtons and the Next and Previous handlers all switch on it.
        /// </summary>
        private WizardPage meCurrentPage;
        /// <summary>
        /// Login for a stand-alone start, ProfileDB for every other initiator. Previous stops here,
        /// and Export More returns here.
        /// </summary>
        private WizardPage meFirstPage;
        /// <summary>
        /// One control per WizardPage, filled once by FillPageList. ShowPage toggles visibility
        /// through this dictionary.
        /// </summary>
        private Dictionary<WizardPage, UserControl> moPageList;
        private ucLogin mucLogin;
        private ucProfileDB mucProfileDB;
        private ucExportOptions mucExportOptions;
        private ucDestination mucDestination;
        private ucExportProgress mucExportProgress;
        private ucPostExport mucPostExport;
        /// <summary>
        /// Gathers every export setting the user makes. It is replaced as a whole when a saved
        /// profile is loaded, so any reference taken to the old instance goes stale.
        /// </summary>
        private ExportProfile moExportProfile;
        /// <summary>
        /// The theme used by the preview grid and written into saved profiles and exports. It is
        /// set by the theme combo, by the grid's layout event or by the theme editor.
        /// </summary>
        private Theme moTheme;
        /// <summary>
        /// Raised while code changes a control, so that the DB, item type and full-path handlers do
        /// nothing during that change.
        /// </summary>
        private bool mbInternalChange;
        /// <summary>
        /// Marks that the one-time setup of the ProfileDB page has run. Load clears it, so a new
        /// showing of the form repeats the setup.
        /// </summary>
        private bool mbProfileDBPageLoaded;
        /// <summary>
        /// When true, the next showing of ExportOptions rebuilds the column list and fetches the
        /// preview again; that page clears it afterwards.
        /// </summary>
        private bool mbProfileDBPageChanged;
        private string msItemTypeID;
        private string msGridColumnsID;
        private UIFilter moUIFilter;
        private string msRelatedItemTypeID;
        private int miRelatedItemID;
        /// <summary>
        /// The preview page now shown, counted from 1. It starts at the value given to the
        /// constructor and is then taken from the data fetcher after each fetch.
        /// </summary>
        private int miDataPageNumber;
        private ItemTypeMetadata moItemTypeMetaData;
        private GridColumns moGridColumnsMetaData;
        private DataFetcher moDataFetcher;
        private DataTable mdtDataTable;
        /// <summary>
        /// IDs of the checked columns in export order. Show, Hide and MoveGridColumn rebuild it
        /// from the check states in the column list, and a loaded profile replaces it.
        /// </summary>
        private List<string> moSelectedColumns;
        private ThemeEditor moThemeEditor;
        /// <summary>
        /// Created when a format is committed on the Destination page. The options button, the file
        /// dialog filter and the export itself all use it.
        /// </summary>
        private IWriter moWriter;
        private Export moExport; 

        #endregion

        #region Form Constructor

        /// <summary>
        /// Constructor for use when the export was started from the
        /// start page or the explorer menu.
        /// </summary>
        /// <param name="peAddOnInitiator">An enumeration value fpr the type of add-on that
        /// instantiated the Export form. In this case, it should be the start page or the
        /// explorer menu.</param>
        /// <param name="poMetaDataMgr">An instance of the metadata manager.</param>
        /// <param name="poSDKWrapper">An instance of the SDK Wrapper.</param>
        public frmExportWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            // Must run before Initialize, because FillPageList adds the pages into pnlPages, which
            // is created here.
            InitializeComponent();

            BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            meAddOnInitiator = peAddOnInitiator;
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            // An empty item type makes Initialize skip RefreshItemTypeInfo. The type is then
            // chosen later on the ProfileDB page or taken from a saved profile.
            msItemTypeID = string.Empty;
            msGridColumnsID = string.Empty;
            moUIFilter = null;
            // The preview opens on its first page when no page number is passed in.
            miDataPageNumber = 1;

            Initialize();
        }

        /// <summary>
        /// Constructor for use from the metadata add-on (an item type tab).
        /// </summary>
        /// <param name="peAddOnInitiator">An enumeration value fpr the type of add-on that
        /// instantiated the Export form. In this case, it should be MetaData Tab.</param>
        /// <param name="poMetaDataMgr">An instance of the metadata manager.</param>
        /// <param name="poSDKWrapper">An instance of the SDK Wrapper.</param>
        /// <param name="psItemTypeID">The ID of the item type to be exported.</param>
        /// <param name="psGridColumnsID">The ID of the grid columns related to the item type
        /// being exported.</param>
        /// <param name="poUIFilter">An instance of UIFilter object that determines which records
        /// should be exported. This may be Null if no filter is applied.</param>
        /// <param name="piRelatedItemID">The ID of the record of the related item type being
        /// used to filter records for export. May be Zero if no related record is specified.</param>
        /// <param name="psRelatedItemTypeID">The item type ID of the related item for the record
        /// identified by piRelatedItemID.</param>
        public frmExportWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, string psItemTypeID, string psGridColumnsID, UIFilter poUIFilter, string psRelatedItemTypeID, int piRelatedItemID, int piPageNumber)
        {
            InitializeComponent();

            BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            meAddOnInitiator = peAddOnInitiator;
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            msItemTypeID = psItemTypeID;
            msGridColumnsID = psGridColumnsID;
            moUIFilter = poUIFilter;
            msRelatedItemTypeID = psRelatedItemTypeID;
            miRelatedItemID = piRelatedItemID;
            // The preview's first fetch on the options page asks for this page number.
            miDataPageNumber = piPageNumber;

            Initialize();
        }

        /// <summary>
        /// The order matters here. The pages must exist before InitControls sets their icons, and
        /// the theme editor and data fetcher must exist before HookEvents subscribes to their
        /// events.
        /// </summary>
        private void Initialize()
        {
            moPageList = new Dictionary<WizardPage, UserControl>();
            FillPageList();

            // Only a stand-alone start shows the Login page. Every other initiator opens on
            // ProfileDB.
            if (meAddOnInitiator == AddOnInitiator.StandAlone)
            {
                meFirstPage = WizardPage.Login;
            }
            else
            {
                meFirstPage = WizardPage.ProfileDB;
            }

            // Column metadata can be loaded up front only when the caller named an item type.
            // Otherwise it waits until one is selected.
            if (!string.IsNullOrEmpty(msItemTypeID)) 
            {
                RefreshItemTypeInfo();
            }

            // Starts with a fresh profile. It is replaced when the user picks a saved one.
            moExportProfile = new ExportProfile(string.Empty);
            moThemeEditor = new ThemeEditor(moSDKWrapper);
            moDataFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);

            InitControls();
            // Called once. Calling it again would subscribe every handler a second time, so each
            // event would run its handler twice.
            HookEvents();

            // Both flags start cleared. SetPageControls sets mbProfileDBPageChanged when it
            // preselects a DB or item type.
            mbInternalChange = false;
            mbProfileDBPageChanged = false;
        }

        #endregion

        #region Private controls and events setup routines

        /// <summary>
        /// Gives the editor buttons their icons from the shared 16-pixel image list. The combos and
        /// navigation box must already define these left and right buttons. The page navigation
        /// pairs are first and previous on the left, next and last on the right, which matches how
        /// SetDataPageNavigationButtons enables them.
        /// </summary>
        private void InitControls()
        {
            mucProfileDB.ucmbSavedProfiles.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icDelete.png"];
            mucExportOptions.unePageNavigation.ButtonsLeft[0].Appearance.Image = Desktop.Images16.Images["icIVFirst.png"];
            mucExportOptions.unePageNavigation.ButtonsLeft[1].Appearance.Image = Desktop.Images16.Images["icIVPrevious.png"];
            mucExportOptions.unePageNavigation.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icIVNext.png"];
            mucExportOptions.unePageNavigation.ButtonsRight[1].Appearance.Image = Desktop.Images16.Images["icIVLast.png"];
            mucExportOptions.ubtnFirst.Appearance.Image = Desktop.Images16.Images["icTop.png"];
            mucExportOptions.ubtnUp.Appearance.Image = Desktop.Images16.Images["icUp.png"];
            mucExportOptions.ubtnDown.Appearance.Image = Desktop.Images16.Images["icDown.png"];
            mucExportOptions.ubtnLast.Appearance.Image = Desktop.Images16.Images["icBottom.png"];
            mucDestination.ucmbSaveProfile.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSave.png"];
        }

        private void HookEvents()
        {
            // When the fetcher raises ColumnsLoaded, its table is bound to the preview grid before
            // FetchData returns.
            moDataFetcher.ColumnsLoaded += new EventHandler<DataFetcherEventArgs>(moDataFetcher_ColumnsLoaded);

            mucLogin.ubtnLogin.Click += new EventHandler(ubtnLogin_Click);

            mucProfileDB.ucmbSavedProfiles.SelectionChangeCommitted += new EventHandler(ucmbSavedProfiles_SelectionChangeCommitted);
            mucProfileDB.ucmbDB.SelectionChangeCommitted += new EventHandler(ucmbDB_SelectionChangeCommitted);
            mucProfileDB.ucmbItemType.SelectionChangeCommitted += new EventHandler(ucmbItemType_SelectionChangeCommitted);
            // Export Saved Profile goes straight to the Destination page. It is enabled only after
            // a profile verifies.
            mucProfileDB.ubtnExportSaveProfile.Click += new EventHandler(ubtnExportSaveProfile_Click);
            
            mucExportOptions.ucmbThemes.SelectionChangeCommitted += new EventHandler(ucmbThemes_SelectionChangeCommitted);
            mucExportOptions.ucmbThemes.EditorButtonClick += new EditorButtonEventHandler(ucmbThemes_EditorButtonClick);
            mucExportOptions.ugDataPreview.InitializeLayout += new InitializeLayoutEventHandler(ugDataPreview_InitializeLayout);
            mucExportOptions.ugDataPreview.AfterSelectChange += new AfterSelectChangeEventHandler(ugDataPreview_AfterSelectChange);
            mucExportOptions.unePageNavigation.EditorButtonClick += new EditorButtonEventHandler(unePageNavigation_EditorButtonClick);
            mucExportOptions.unePageNavigation.KeyDown += new KeyEventHandler(unePageNavigation_KeyDown);
            mucExportOptions.ubtnFirst.Click += new EventHandler(ubtnFirst_Click);
            mucExportOptions.ubtnUp.Click += new EventHandler(ubtnUp_Click);
            mucExportOptions.ubtnDown.Click += new EventHandler(ubtnDown_Click);
            mucExportOptions.ubtnLast.Click += new EventHandler(ubtnLast_Click);
            mucExportOptions.ulsvColumns.ItemCheckStateChanged += new ItemCheckStateChangedEventHandler(ulsvColumns_ItemCheckStateChanged);
            mucExportOptions.ulsvColumns.ItemSelectionChanged += new ItemSelectionChangedEventHandler(ulsvColumns_ItemSelectionChanged);
            mucExportOptions.uchkExportColumnNames.CheckedChanged += new EventHandler(uchkExportColumnNames_CheckedChanged);
            mucExportOptions.uchkExportDocuments.CheckedChanged += new EventHandler(uchkExportDocuments_CheckedChanged);
            mucExportOptions.uchkUseFullPath.CheckedChanged += new EventHandler(uchkUseFullPath_CheckedChanged);
            mucExportOptions.uosScope.ValueChanged += new EventHandler(uosScope_ValueChanged);

            mucDestination.ucmbExportFormat.SelectionChangeCommitted += new EventHandler(ucmbExportFormat_SelectionChangeCommitted);
            mucDestination.ucmbExportFormat.EditorButtonClick += new EditorButtonEventHandler(ucmbExportFormat_EditorButtonClick);
            mucDestination.utxbDestination.EditorButtonClick += new EditorButtonEventHandler(utxbDestination_EditorButtonClick);
            mucDestination.ucmbSaveProfile.EditorButtonClick += new EditorButtonEventHandler(ucmbSaveProfile_EditorButtonClick);
            mucPostExport.ubtnOpenFolder.Click += new EventHandler(ubtnOpenFolder_Click);
            mucPostExport.ubtnExportMore.Click += new EventHandler(ubtnExportMore_Click);

            moThemeEditor.SelectedThemeChanged += new EventHandler<ThemesEventArgs>(moThemeEditor_SelectedThemeChanged);
            moThemeEditor.ThemeAdded += new EventHandler<ThemesEventArgs>(moThemeEditor_ThemeAdded);
            moThemeEditor.ThemeDeleted += new EventHandler<ThemesEventArgs>(moThemeEditor_ThemeDeleted);
            moThemeEditor.ThemeValueChanged += new EventHandler<ThemesEventArgs>(moThemeEditor_ThemeValueChanged);
        }

        /// <summary>
        /// Builds the six pages. Each one is docked to fill pnlPages and registered under its
        /// WizardPage key. They all overlap, so ShowPage relies on visibility to show just one.
        /// </summary>
        private void FillPageList()
        {
            mucLogin = new ucLogin();
            mucLogin.Dock = DockStyle.Fill;
            pnlPages.Controls.Add(mucLogin);
            moPageList.Add(WizardPage.Login, mucLogin);

            mucProfileDB = new ucProfileDB();
            mucProfileDB.Dock = DockStyle.Fill;
            pnlPages.Controls.Add(mucProfileDB);
            moPageList.Add(WizardPage.ProfileDB, mucProfileDB);

            mucExportOptions = new ucExportOptions();
            mucExportOptions.Dock = DockStyle.Fill;
            pnlPages.Controls.Add(mucExportOptions);
            moPageList.Add(WizardPage.ExportOptions, mucExportOptions);

            mucDestination = new ucDestination();
            mucDestination.Dock = DockStyle.Fill;
            pnlPages.Controls.Add(mucDestination);
            moPageList.Add(WizardPage.Destination, mucDestination);

            mucExportProgress = new ucExportProgress();
            mucExportProgress.Dock = DockStyle.Fill;
            pnlPages.Controls.Add(mucExportProgress);
            moPageList.Add(WizardPage.Progress, mucExportProgress);

            mucPostExport = new ucPostExport();
            mucPostExport.Dock = DockStyle.Fill;
            pnlPages.Controls.Add(mucPostExport);
            moPageList.Add(WizardPage.PostExport, mucPostExport);
        }

        /// <summary>
        /// Fills both profile combos, the one on ProfileDB and the save combo on Destination, with
        /// the same items in the same order. This is why the saved-profile handler can copy one
        /// combo's SelectedIndex to the other.
        /// </summary>
        private void FillExportProfileList()
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor oUcmbProfiles = mucProfileDB.ucmbSavedProfiles;
            oUcmbProfiles.Items.Clear();
            mucDestination.ucmbSaveProfile.Items.Clear();

            CCacheItems oCacheItems;

            // Inside the main application only the profiles stored for the open database are
            // fetched. Other initiators fetch all stored export profiles.
            if (meAddOnInitiator == AddOnInitiator.MainApplication)
            {
                oCacheItems = moSDKWrapper.GetSystemCacheItems("ExportProfile", OpenDBConnector.OID.ToString());
            }
            else
            {
                oCacheItems = moSDKWrapper.GetSystemCacheItems("ExportProfile");
            }

            if (oCacheItems != null && oCacheItems.Count > 0)
            {
                for (int i = 0; i < oCacheItems.Count; i++)
                {
                    CCacheItem oCacheItem = oCacheItems.Item(i);

                    bool bIncludeProfile = false;

                    // A stand-alone start lists every profile. Other initiators parse each
                    // profile's XML and keep only those whose ItemTypeID equals msItemTypeID.
                    if (meAddOnInitiator == AddOnInitiator.StandAlone)
                    {
                        bIncludeProfile = true;
                    }
                    else
                    {
                        ExportProfile oExportProfile = new ExportProfile(oCacheItem.ItemValue);
                        if (oExportProfile.ItemTypeID == msItemTypeID)
                        {
                            bIncludeProfile = true;
                        }
                    }

                    if (bIncludeProfile)
                    {
                        // The cache OID is the data value that the handlers read back. ItemKey,
                        // the profile name, is the text shown.
                        oUcmbProfiles.Items.Add(oCacheItem.OID, oCacheItem.ItemKey);
                        mucDestination.ucmbSaveProfile.Items.Add(oCacheItem.OID, oCacheItem.ItemKey);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the databases with their OID as the data value. SetPageControls and
        /// VerifyExportProfile look entries up by that OID.
        /// </summary>
        private void FillDBList()
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor oUcmbDB = mucProfileDB.ucmbDB;
            oUcmbDB.Items.Clear();

            CDBConnectors oDBs = moSDKWrapper.GetDBList(null);
            foreach (CDBConnector item in oDBs)
            {
                oUcmbDB.Items.Add(item.OID, item.DBName);
            }
        }

        /// <summary>
        /// Offers only item types marked IsExportable. The ID is the data value and the plural
        /// caption is the shown text.
        /// </summary>
        private void FillItemTypes()
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor oUcmbItemTypes = mucProfileDB.ucmbItemType;
            oUcmbItemTypes.Items.Clear();


            foreach (ItemTypeMetadata oItemType in moMetaDataMgr.ItemTypeCollection.ItemTypes.Values)
            {
                if (oItemType.IsExportable)
                {
                    oUcmbItemTypes.Items.Add(oItemType.ID, oItemType.CaptionPlural);
                }
            }
        }

        /// <summary>
        /// The standard theme always comes first, with data value 0. The theme handlers treat 0 as
        /// the built-in theme and every other value as a system cache OID.
        /// </summary>
        private void FillThemesList()
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor oUcmbThemes = mucExportOptions.ucmbThemes;
            oUcmbThemes.Items.Clear();

            oUcmbThemes.Items.Add(0, StringRes.StandardTheme);

            CCacheItems oCacheItems = moSDKWrapper.GetSystemCacheItems("Theme");
            if (oCacheItems != null && oCacheItems.Count > 0)
            {
                for (int i = 0; i < oCacheItems.Count; i++)
                {
                    CCacheItem oCacheItem = oCacheItems.Item(i);
                    oUcmbThemes.Items.Add(oCacheItem.OID, oCacheItem.ItemKey);
                }
            }
        }

        /// <summary>
        /// Loads the metadata for msItemTypeID and resets moSelectedColumns to the columns visible
        /// by default, in metadata order. The grid columns come from the item type's own
        /// GridColumnsID rather than from msGridColumnsID.
        /// </summary>
        private void RefreshItemTypeInfo()
        {
            // The constructors do not create the list, so the first call does.
            if (moSelectedColumns == null)
            {
                moSelectedColumns = new List<string>();
            }

            moSelectedColumns.Clear();

            moItemTypeMetaData = moMetaDataMgr.ItemTypeCollection[msItemTypeID];
            moGridColumnsMetaData = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[moItemTypeMetaData.GridColumnsID];
            for (int i = 0; i < moGridColumnsMetaData.Columns.Count; i++)
            {
                GridColumnMetaData oGridColumnMetaData = (GridColumnMetaData)moGridColumnsMetaData.Columns[i];
                // Only columns visible by default start out selected. For example, metadata
                // columns A, B, C with B hidden give the selection [A, C].
                if (oGridColumnMetaData.IsVisible)
                {
                    moSelectedColumns.Add(oGridColumnMetaData.ID);
                }
            }
        }
        #endregion

        #region Private supporting routines

        /// <summary>The connector of the open database; the master database's while none is open.</summary>
        private CDBConnector OpenDBConnector
        {
            get { return (moSDKWrapper.DB != null) ? ((CDB)moSDKWrapper.DB).DBConnector : moSDKWrapper.SessionContext.MasterDB.DBConnector; }
        }

        private void FillColumnsList()
        {
            // Filled again when a loaded profile changes the selection.
            mucExportOptions.ulsvColumns.Items.Clear();
            // Items are first collected in metadata order, so that the checked ones can be
            // reordered before anything is added to the list view.
            List<UltraListViewItem> oItems = new List<UltraListViewItem>();
            for (int i = 0; i < moGridColumnsMetaData.Columns.Count; i++)
            {
                GridColumnMetaData oGridColumnMetaData = (GridColumnMetaData)moGridColumnsMetaData.Columns[i];
                ColumnMetaData oColumnMetaData = moItemTypeMetaData.Columns[oGridColumnMetaData.ID];

                // Only columns whose display style is Default (no image) are offered; checked means currently
                // in moSelectedColumns.
                if (oColumnMetaData.DisplayStyle == ColumnDisplayStyle.Default)
                {
                    // The item key is the column ID, which is what moSelectedColumns, the grid and
                    // the data table use. Value holds the caption that is shown.
                    UltraListViewItem oItem = new UltraListViewItem(oGridColumnMetaData.ID);
                    oItem.CheckState = moSelectedColumns.Contains(oGridColumnMetaData.ID) ? CheckState.Checked : CheckState.Unchecked;
                    oItem.Value = moItemTypeMetaData.Columns[oGridColumnMetaData.ID].Caption;
                    oItems.Add(oItem);
                }
            }

            // The checked columns take their places in the order of moSelectedColumns, which a loaded
            // profile keeps; the unchecked ones stay where the metadata puts them.
            List<UltraListViewItem> oChecked = oItems.FindAll(o => o.CheckState == CheckState.Checked);
            // Every checked item is in moSelectedColumns, so IndexOf never returns -1 here, and
            // the keys are distinct, so the sort result is well defined.
            oChecked.Sort((a, b) => moSelectedColumns.IndexOf(a.Key).CompareTo(moSelectedColumns.IndexOf(b.Key)));
            int iChecked = 0;
            foreach (UltraListViewItem oItem in oItems)
            {
                // Each checked slot takes the next item from the sorted list. For example,
                // metadata order A, B, C, D with A and C checked and a selection of [C, A] is
                // listed as C, B, A, D.
                mucExportOptions.ulsvColumns.Items.Add(oItem.CheckState == CheckState.Checked ? oChecked[iChecked++] : oItem);
            }
        }

        /// <summary>
        /// Fetches one preview page of the ItemsPerPage size set in the user's options, binds it to
        /// the grid and then takes the page number back from the fetcher. SetPageControls calls it
        /// with ColumnAndData when the options page is rebuilt, and the page navigation calls it
        /// with DataOnly.
        /// </summary>
        private void FetchPageData(int piPageNumber, LoadMode peLoadMode)
        {
            mdtDataTable = moDataFetcher.FetchData(msItemTypeID, msGridColumnsID, msRelatedItemTypeID, miRelatedItemID, moUIFilter, piPageNumber, moMetaDataMgr.LoggedInUserSystemOptions.ItemsPerPage, peLoadMode);
            mucExportOptions.ugDataPreview.DataSource = mdtDataTable;
            // For document item types the FileIcon and Status columns are hidden in the grid.
            // HideGridColumn also rebuilds moSelectedColumns from the list's check states.
            if (moItemTypeMetaData.ID == "itDocument" || moItemTypeMetaData.ID.StartsWith("itDocumentTypeItem_"))
            {
                HideGridColumn("FileIcon");
                HideGridColumn("Status");
            }

            // The box shows the page number the fetcher reports, not the one requested, and a
            // reported 0 is shown as page 1. This is how the LastPage request, sent as 0, ends up
            // showing a real page number.
            if (moDataFetcher.CurrentPageNumber == 0)
            {
                miDataPageNumber = 1;
            }
            else
            {
                miDataPageNumber = moDataFetcher.CurrentPageNumber;
            }

            mucExportOptions.unePageNavigation.Value = miDataPageNumber;
            // The profile keeps the page on screen together with the other export settings.
            moExportProfile.PageNumber = miDataPageNumber;

            // Selecting the first row means the selection status starts at one row whenever the
            // page has any rows.
            if (mucExportOptions.ugDataPreview.Rows.Count > 0)
            {
                mucExportOptions.ugDataPreview.Rows[0].Selected = true;
            }

            SetDataPageNavigationButtons();
            UpdateSelectionStatus();
        }

        /// <summary>
        /// First and Previous are disabled only on page 1. Next and Last follow the fetcher's
        /// NextPageExists for the page just fetched.
        /// </summary>
        private void SetDataPageNavigationButtons()
        {
            if (miDataPageNumber == 1)
            {
                mucExportOptions.unePageNavigation.ButtonsLeft[0].Enabled = false;
                mucExportOptions.unePageNavigation.ButtonsLeft[1].Enabled = false;
            }
            else
            {
                mucExportOptions.unePageNavigation.ButtonsLeft[0].Enabled = true;
                mucExportOptions.unePageNavigation.ButtonsLeft[1].Enabled = true;
            }

            if (moDataFetcher.NextPageExists)
            {
                mucExportOptions.unePageNavigation.ButtonsRight[0].Enabled = true;
                mucExportOptions.unePageNavigation.ButtonsRight[1].Enabled = true;
            }
            else
            {
                mucExportOptions.unePageNavigation.ButtonsRight[0].Enabled = false;
                mucExportOptions.unePageNavigation.ButtonsRight[1].Enabled = false;
            }
        }

        /// <summary>
        /// Shows the selected row count against the row count of the current preview page, not of
        /// all pages.
        /// </summary>
        private void UpdateSelectionStatus()
        {
            mucExportOptions.ulblSelection.Text = Global.R1(StringRes.Selected2, mucExportOptions.ugDataPreview.Selected.Rows.Count, mucExportOptions.ugDataPreview.Rows.Count);
        }

        /// <summary>
        /// Runs from the grid's InitializeLayout. It hides the unchecked columns, sets widths and
        /// date formats from the metadata, orders the shown columns and marks the metadata's sort
        /// columns.
        /// </summary>
        private void FormatGridColumns()
        {
            UltraGridBand oBand = mucExportOptions.ugDataPreview.DisplayLayout.Bands[0];
            for (int i = 0; i < moGridColumnsMetaData.Columns.Count; i++)
            {
                GridColumnMetaData oGridColumnMetaData = (GridColumnMetaData)moGridColumnsMetaData.Columns[i];
                ColumnMetaData oColumnMetaData = moItemTypeMetaData.Columns[oGridColumnMetaData.ID];

                // Looks each metadata column up by ID, so the bound table is expected to carry a
                // column for every grid column in the metadata.
                UltraGridColumn oColumn = oBand.Columns[oGridColumnMetaData.ID];
                oColumn.Hidden = !moSelectedColumns.Contains(oColumn.Key);
                oBand.Columns[i].Width = oGridColumnMetaData.Width;

                if (oColumnMetaData.ColumnType == UIFieldTypes.Date)
                {
                    // Standard .NET format strings: "d" is short date, "g" is short date plus
                    // short time.
                    oColumn.Format = "d";
                }
                else if (oColumnMetaData.ColumnType == UIFieldTypes.DateTime)
                {
                    oColumn.Format = "g";
                }
            }

            // The shown columns stand in the order of moSelectedColumns, as the list does.
            for (int i = 0; i < moSelectedColumns.Count; i++)
            {
                // For example, a selection of [C, A] puts C at visible position 0 and A at 1,
                // whatever the table's own column order.
                oBand.Columns[moSelectedColumns[i]].Header.SetVisiblePosition(i, false);
            }

            // Shows the metadata's sort order as header indicators, ascending or descending per
            // column.
            if (moGridColumnsMetaData.SortedColumns.Count > 0)
            {
                foreach (KeyValuePair<string, UIColumnSortOrder> item in moGridColumnsMetaData.SortedColumns)
                {
                    if (item.Value == UIColumnSortOrder.Ascending)
                    {
                        oBand.Columns[item.Key].SortIndicator = SortIndicator.Ascending;
                    }
                    else
                    {
                        oBand.Columns[item.Key].SortIndicator = SortIndicator.Descending;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the selection from the list's check states, unhides the column and places it
        /// where it stands among the checked columns. For example, a list A, B, C, D with A and D
        /// checked, plus C now checked, gives [A, C, D], and C goes to visible position 1.
        /// </summary>
        private void ShowGridColumn(string psColumnSchemaName, int piOrdinal)
        {
            moSelectedColumns.Clear();
            foreach (UltraListViewItem oItem in mucExportOptions.ulsvColumns.Items)
            {
                if (oItem.CheckState == CheckState.Checked)
                {
                    moSelectedColumns.Add(oItem.Key);
                }
            }

            // The grid column is looked up by the same key as the list item, which is the column
            // ID.
            mucExportOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnSchemaName].Hidden = false;

            int iPosition = moSelectedColumns.IndexOf(psColumnSchemaName);
            if (iPosition >= 0)
            {
                mucExportOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnSchemaName].Header.SetVisiblePosition(iPosition, false);
            }
        }

        /// <summary>
        /// Rebuilds the selection without the unchecked column and hides it in the grid. The other
        /// columns keep their visible positions.
        /// </summary>
        private void HideGridColumn(string psColumnSchemaName)
        {
            moSelectedColumns.Clear();
            foreach (UltraListViewItem oItem in mucExportOptions.ulsvColumns.Items)
            {
                if (oItem.CheckState == CheckState.Checked)
                {
                    moSelectedColumns.Add(oItem.Key);
                }
            }

            mucExportOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnSchemaName].Hidden = true;
        }

        /// <summary>
        /// Moves one column in the list, keeps its check state and selection, rebuilds
        /// moSelectedColumns, moves the table column between the same two indexes and repositions
        /// the grid header. The four move buttons call it with the selected item's index.
        /// </summary>
        private void MoveGridColumn(string psColumnName, int piCurrentPosition, int piNewPosition)
        {
            UltraListViewItem oColumn = mucExportOptions.ulsvColumns.Items[piCurrentPosition];
            CheckState eCheckState = oColumn.CheckState;
            mucExportOptions.ulsvColumns.Items.RemoveAt(piCurrentPosition);
            // The index is compared after the removal. For example, with five items, moving index
            // 1 to 4 leaves four items, and because 4 >= 4 the item is appended.
            if (piNewPosition >= mucExportOptions.ulsvColumns.Items.Count)
            {
                mucExportOptions.ulsvColumns.Items.Add(oColumn);
            }
            else
            {
                mucExportOptions.ulsvColumns.Items.Insert(piNewPosition, oColumn);
            }

            // If re-inserting leaves a different check state, the saved one is put back, so a move
            // never changes what is exported.
            if (oColumn.CheckState != eCheckState)
            {
                oColumn.CheckState = eCheckState;
            }

            // The moved item is reselected and scrolled into view, so that repeated clicks keep
            // moving the same column and SetColumnMoveButtons judges its new index.
            mucExportOptions.ulsvColumns.SelectedItems.Clear();
            oColumn.Activate(); // Scrolls the column into view if necessary.
            mucExportOptions.ulsvColumns.SelectedItems.Add(oColumn);

            moSelectedColumns.Clear();
            foreach (UltraListViewItem oItem in mucExportOptions.ulsvColumns.Items)
            {
                if (oItem.CheckState == CheckState.Checked)
                {
                    moSelectedColumns.Add(oItem.Key);
                }
            }

            int iPosition = moSelectedColumns.IndexOf(psColumnName);

            // Moves the data table column at the list's old index to the list's new index.
            mdtDataTable.Columns[piCurrentPosition].SetOrdinal(piNewPosition);

            // Only checked columns have a place in the selection. An unchecked column keeps its
            // hidden state, and its new list position counts once it is checked.
            if (iPosition >= 0)
            {
                mucExportOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnName].Header.SetVisiblePosition(iPosition, false);
            }
        }

        /// <summary>
        /// Enables the move buttons from the selected item's list index. With nothing listed or
        /// nothing selected, all four are off. For example, with five items and index 2 selected,
        /// all four are on, while index 4 turns off Down and Last.
        /// </summary>
        private void SetColumnMoveButtons()
        {
            if (mucExportOptions.ulsvColumns.Items.Count == 0)
            {
                mucExportOptions.ubtnFirst.Enabled = false;
                mucExportOptions.ubtnUp.Enabled = false;
                mucExportOptions.ubtnDown.Enabled = false;
                mucExportOptions.ubtnLast.Enabled = false;
            }
            else if (mucExportOptions.ulsvColumns.SelectedItems.Count == 0)
            {
                mucExportOptions.ubtnFirst.Enabled = false;
                mucExportOptions.ubtnUp.Enabled = false;
                mucExportOptions.ubtnDown.Enabled = false;
                mucExportOptions.ubtnLast.Enabled = false;
            }
            else
            {
                // Only the first selected item counts; the move handlers also act on
                // SelectedItems[0].
                int iIndex = mucExportOptions.ulsvColumns.SelectedItems[0].Index;
                if (iIndex == 0)
                {
                    mucExportOptions.ubtnFirst.Enabled = false;
                    mucExportOptions.ubtnUp.Enabled = false;
                    mucExportOptions.ubtnDown.Enabled = true;
                    mucExportOptions.ubtnLast.Enabled = true;
                }
                else if (iIndex == (mucExportOptions.ulsvColumns.Items.Count - 1))
                {
                    mucExportOptions.ubtnFirst.Enabled = true;
                    mucExportOptions.ubtnUp.Enabled = true;
                    mucExportOptions.ubtnDown.Enabled = false;
                    mucExportOptions.ubtnLast.Enabled = false;
                }
                else
                {
                    mucExportOptions.ubtnFirst.Enabled = true;
                    mucExportOptions.ubtnUp.Enabled = true;
                    mucExportOptions.ubtnDown.Enabled = true;
                    mucExportOptions.ubtnLast.Enabled = true;
                }
            }
        }


        #endregion

        #region Theme Handling

        /// <summary>
        /// Themes are stored as XML in the system cache under their OID.
        /// </summary>
        private string GetThemeXMLFromDB(int piThemeID)
        {
            return moSDKWrapper.GetSystemCacheValue(piThemeID);
        }

        /// <summary>
        /// Copies the colours, fonts and grid lines of moTheme onto the preview grid's layout.
        /// moTheme must already be set. The border styles set first are replaced at the end by
        /// ShowRowLines and ShowColumnLines.
        /// </summary>
        private void ApplyTheme()
        {
            UltraGridLayout oLayout = mucExportOptions.ugDataPreview.DisplayLayout;

            oLayout.Override.BorderStyleCell = UIElementBorderStyle.Raised;
            oLayout.Override.BorderStyleRow = UIElementBorderStyle.None;

            oLayout.Override.RowAppearance.BackColor = moTheme.DataRowColor1;
            // SingleColor gives alternate rows the same color as normal rows. AlternateColor uses the second
            // color. Any other style leaves the alternate appearance as it was.
            if (moTheme.RowColorStyle == DataRowColorStyle.SingleColor)
            {
                oLayout.Override.RowAlternateAppearance.BackColor = moTheme.DataRowColor1;
            }
            else if (moTheme.RowColorStyle == DataRowColorStyle.AlternateColor)
            {
                oLayout.Override.RowAlternateAppearance.BackColor = moTheme.DataRowColor2;
            }
            oLayout.Override.RowAppearance.FontData.Name = moTheme.DataRowFont.Name;
            oLayout.Override.RowAppearance.FontData.SizeInPoints = moTheme.DataRowFont.SizeInPoints;
            // FontStyle is a flags enum, so bold and italic are each tested with a bitwise AND.
            // For example, Bold | Italic sets both to True.
            if ((moTheme.DataRowFont.Style & FontStyle.Bold) > 0)
            {
                oLayout.Override.RowAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                oLayout.Override.RowAppearance.FontData.Bold = DefaultableBoolean.False;
            }

            if ((moTheme.DataRowFont.Style & FontStyle.Italic) > 0)
            {
                oLayout.Override.RowAppearance.FontData.Italic = DefaultableBoolean.True;
            }
            else
            {
                oLayout.Override.RowAppearance.FontData.Italic = DefaultableBoolean.False;
            }

            oLayout.Override.RowAppearance.ForeColor = moTheme.DataRowFontColor;
            oLayout.Override.HeaderAppearance.BackColor = moTheme.HeaderBackColor;
            // Setting BackColor2 to the same colour gives the header one flat colour even where a
            // gradient is drawn.
            oLayout.Override.HeaderAppearance.BackColor2 = moTheme.HeaderBackColor;
            oLayout.Override.HeaderAppearance.FontData.Name = moTheme.HeaderFont.Name;
            oLayout.Override.HeaderAppearance.FontData.SizeInPoints = moTheme.HeaderFont.SizeInPoints;
            oLayout.Override.HeaderAppearance.ForeColor = moTheme.HeaderFontColor;
            if ((moTheme.HeaderFont.Style & FontStyle.Bold) > 0)
            {
                oLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                oLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;
            }

            if ((moTheme.HeaderFont.Style & FontStyle.Italic) > 0)
            {
                oLayout.Override.HeaderAppearance.FontData.Italic = DefaultableBoolean.True;
            }
            else
            {
                oLayout.Override.HeaderAppearance.FontData.Italic = DefaultableBoolean.False;
            }
            oLayout.Override.CellAppearance.BorderColor = moTheme.LineColor;

            if (moTheme.ShowRowLines)
            {
                oLayout.Override.BorderStyleRow = UIElementBorderStyle.Raised;
            }
            else
            {
                oLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            }

            if (moTheme.ShowColumnLines)
            {
                oLayout.Override.BorderStyleCell = UIElementBorderStyle.Raised;
            }
            else
            {
                oLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
            }
        }

        #endregion

        #region Export to Writer routines

        /// <summary>
        /// The ExportFormat value is the data value, and the format handler casts it back, while
        /// the enum name is the shown text. Each format is added once because callers fill the list
        /// only while it is empty.
        /// </summary>
        private void FillExportFormatList()
        {
            mucDestination.ucmbExportFormat.Items.Add(ExportFormat.CSV, ExportFormat.CSV.ToString());
            mucDestination.ucmbExportFormat.Items.Add(ExportFormat.EXCEL, ExportFormat.EXCEL.ToString());
            mucDestination.ucmbExportFormat.Items.Add(ExportFormat.HTML, ExportFormat.HTML.ToString());
            mucDestination.ucmbExportFormat.Items.Add(ExportFormat.XML, ExportFormat.XML.ToString());
        }

        /// <summary>
        /// Copies the theme into the writer's CSS options. Font weight is written as "bold" or
        /// "regular". Odd rows take DataRowColor1 and even rows DataRowColor2 whatever
        /// RowColorStyle says.
        /// </summary>
        private void SetFormatOptions(IWriter poWriter)
        {
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowColor = moTheme.HeaderBackColor;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontColor = moTheme.HeaderFontColor;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontName = moTheme.HeaderFont.Name;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontSize = moTheme.HeaderFont.Size;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontWeight = moTheme.HeaderFont.Bold ? "bold" : "regular";
            poWriter.Options.DataPageCSSOptions.DataRowColorOdd = moTheme.DataRowColor1;
            poWriter.Options.DataPageCSSOptions.DataRowColorEven = moTheme.DataRowColor2;
            poWriter.Options.DataPageCSSOptions.DataRowFontColor = moTheme.DataRowFontColor;
            poWriter.Options.DataPageCSSOptions.DataRowFontName = moTheme.DataRowFont.Name;
            poWriter.Options.DataPageCSSOptions.DataRowFontSize = moTheme.DataRowFont.Size;
            poWriter.Options.DataPageCSSOptions.DataRowFontWeight = moTheme.DataRowFont.Bold ? "bold" : "regular";
            poWriter.Options.DataPageCSSOptions.LineColor = moTheme.LineColor;
            poWriter.Options.DataPageCSSOptions.ShowColumnLines = moTheme.ShowColumnLines;
            poWriter.Options.DataPageCSSOptions.ShowRowLines = moTheme.ShowRowLines;
        }

        #endregion

        #region Page flow Control

        /// <summary>
        /// Sets footer buttons for meCurrentPage, so ShowPage calls it only after updating that
        /// field. Next and Export sit at the same spot in the footer.
        /// </summary>
        private void SetNavigationButtons()
        {
            switch (meCurrentPage)
            {
                // The Login page has its own login button, so the footer offers no Next here.
                case WizardPage.Login:
                    ubtnPrevious.Visible = false;
                    ubtnNext.Visible = false;
                    break;
                // Previous is offered only when the wizard began at Login, because ProfileDB is
                // otherwise the first page.
                case WizardPage.ProfileDB:
                    if (meFirstPage != WizardPage.Login)
                    {
                        ubtnPrevious.Visible = false;
                    }
                    else
                    {
                        ubtnPrevious.Visible = true;
                    }
                    ubtnNext.Visible = true;
                    break;
                // Coming back from Destination, Export is hidden again so that Next shows in its
                // place.
                case WizardPage.ExportOptions:
                    ubtnPrevious.Visible = true;
                    ubtnNext.Visible = true;
                    ubtnExport.Visible = false;
                    break;
                case WizardPage.Destination:
                    // Export sits at the same spot as Next in the footer, so exactly one of the
                    // two is visible on this page. Export Saved Profile comes here from the
                    // first page, whose Previous is hidden.
                    ubtnPrevious.Visible = true;
                    ubtnExport.Visible = true;
                    ubtnNext.Visible = false;
                    break;
                // Once the export starts, only Cancel is left in the footer; on PostExport it is
                // relabelled Close.
                case WizardPage.Progress:
                    ubtnPrevious.Visible = false;
                    ubtnNext.Visible = false;
                    ubtnExport.Visible = false;
                    break;
                case WizardPage.PostExport:
                    ubtnPrevious.Visible = false;
                    ubtnNext.Visible = false;
                    ubtnExport.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Checks the page being left. It is called before meCurrentPage changes, shows a message
        /// and moves focus to the field at fault, and returns false. ExportOptions, Progress and
        /// PostExport always pass.
        /// </summary>
        private bool ValidatePage()
        {
            switch (meCurrentPage)
            {
                case WizardPage.Login:
                    // Only a non-empty user name is required. The field is not checked any further
                    // here.
                    if (string.IsNullOrEmpty(mucLogin.utxbUserName.Text))
                    {
                        MessageBox.Show(this, StringRes.MustEnterUserName, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mucLogin.utxbUserName.Focus();
                        return false;
                    }
                    break;
                case WizardPage.ProfileDB:
                    if (mbProfileDBPageChanged && mucProfileDB.ucmbSavedProfiles.SelectedIndex >= 0) 
                    {
                        // Because the user may change some database parameters we need to set it explicitly again.
                        string lsProfileValue = string.Empty;
                        lsProfileValue = moSDKWrapper.GetSystemCacheValue(mucProfileDB.ucmbSavedProfiles.Text, moExportProfile.DBID.ToString(), "ExportProfile");
                    }

                    // Both a database and an item type must be chosen, in that order, before the
                    // wizard moves on.
                    if (mucProfileDB.ucmbDB.SelectedIndex == -1)
                    {
                        MessageBox.Show(this, StringRes.MustSpecifyDBToExportfrom, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mucProfileDB.ucmbDB.Focus();
                        return false;
                    }

                    if (mucProfileDB.ucmbItemType.SelectedIndex == -1)
                    {
                        MessageBox.Show(this, StringRes.MustSpecifyItemTypeToExport, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mucProfileDB.ucmbItemType.Focus();
                        return false;
                    }
                    break;
                case WizardPage.Destination:
                    if (mucDestination.ucmbExportFormat.SelectedIndex == -1)
                    {
                        MessageBox.Show(this, StringRes.MustSelectExportFileFormat, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mucDestination.ucmbExportFormat.Focus();
                        return false;
                    }
                    // The trimmed name is used only for these checks. The export reads the text
                    // box again.
                    string fileName = mucDestination.utxbDestination.Text.Trim();
                    if (string.IsNullOrEmpty(fileName))
                    {
                        MessageBox.Show(this, StringRes.MustSpecifyExportDestinationFile, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mucDestination.utxbDestination.Focus();
                        return false;
                    }

                    // The path must pass Global.IsFilePathValid as well as being non-blank.
                    if (!Global.IsFilePathValid(fileName))
                    {
                        MessageBox.Show(this, StringRes.ExportDestinationFileInvalid, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        mucDestination.utxbDestination.Focus();
                        return false;
                    }
                    break;
            }

            return true;
        }
        #endregion

        #region Private form display and user input routines

        /// <summary>
        /// Prepares the controls of a page before it is shown. ShowPage calls it, and Export Saved
        /// Profile also calls it for ExportOptions without showing that page. It reads only its
        /// argument, not meCurrentPage.
        /// </summary>
        private void SetPageControls(WizardPage peWizardPage)
        {
            switch (peWizardPage)
            {
                case WizardPage.Login:
                    mucLogin.utxbUserName.Focus();
                    ubtnCancel.Text = StringRes.Cancel;
                    break;
                case WizardPage.ProfileDB:
                    ubtnCancel.Text = StringRes.Cancel;
                    // The setup runs once per showing of the form. The lists are also filled only
                    // while they are empty, so going back to this page keeps what the user picked.
                    if (!mbProfileDBPageLoaded)
                    {
                        if (mucProfileDB.ucmbSavedProfiles.Items.Count == 0)
                        {
                            FillExportProfileList();
                        }

                        if (mucProfileDB.ucmbDB.Items.Count == 0)
                        {
                            FillDBList();
                        }

                        // Inside the main application the wizard exports from the open database
                        // and the caller's item type. Both are preselected and then locked.
                        if (meAddOnInitiator == AddOnInitiator.MainApplication)
                        {
                            ValueListItem oItem = mucProfileDB.ucmbDB.Items.ValueList.FindByDataValue(OpenDBConnector.OID);
                            if (oItem != null)
                            {
                                // The flag stops the DB handler from opening the database again
                                // while the open one is selected here.
                                mbInternalChange = true;
                                mucProfileDB.ucmbDB.SelectedItem = oItem;
                                // Selecting the DB counts as a change, so the options page builds
                                // its column list on the first visit.
                                mbProfileDBPageChanged = true;
                                mbInternalChange = false;
                            }

                            moExportProfile.DBID = OpenDBConnector.OID;

                            mucProfileDB.ucmbDB.Enabled = false;

                            if (mucProfileDB.ucmbItemType.Items.Count == 0)
                            {
                                FillItemTypes();
                            }

                            ValueListItem oItem1 = mucProfileDB.ucmbItemType.Items.ValueList.FindByDataValue(msItemTypeID);
                            // Marks a change only when the item type selection actually moves, and
                            // leaves the combo alone when the type is not in the list.
                            if (oItem1 != null && mucProfileDB.ucmbItemType.SelectedItem != oItem1)
                            {
                                mucProfileDB.ucmbItemType.SelectedItem = oItem1;
                                mbProfileDBPageChanged = true;
                            }
                            
                            mucProfileDB.ucmbItemType.Enabled = false;
                        }

                        mbProfileDBPageLoaded = true;
                    }
                    mucProfileDB.ucmbSavedProfiles.Focus();
                    break;
                case WizardPage.ExportOptions:
                    // The theme list is filled once, and the standard theme, at index 0, is chosen
                    // when nothing is selected. moTheme is read from the combo again when the
                    // preview grid initializes its layout.
                    if (mucExportOptions.ucmbThemes.Items.Count == 0)
                    {
                        FillThemesList();
                    }

                    if (mucExportOptions.ucmbThemes.SelectedIndex < 0)
                    {
                        mucExportOptions.ucmbThemes.SelectedIndex = 0;
                    }

                    // Scope maps to option index 0 for CurrentPage, 1 for AllPages and 2 for
                    // Selection. uosScope_ValueChanged maps it back the same way.
                    switch (moExportProfile.Scope)
                    {
                        case ExportScope.CurrentPage:
                            mucExportOptions.uosScope.CheckedIndex = 0;
                            break;
                        case ExportScope.AllPages:
                            mucExportOptions.uosScope.CheckedIndex = 1;
                            break;
                        case ExportScope.Selection:
                            mucExportOptions.uosScope.CheckedIndex = 2;
                            break;
                    }

                    // The column list and preview are rebuilt only after a change on ProfileDB.
                    // Otherwise the user's column order, checks and preview page survive going
                    // back and forth.
                    if (mbProfileDBPageChanged)
                    {
                        FillColumnsList();
                        if (mucExportOptions.ulsvColumns.Items.Count > 0)
                        {
                            mucExportOptions.ulsvColumns.SelectedItems.Clear();
                            mucExportOptions.ulsvColumns.SelectedItems.Add(mucExportOptions.ulsvColumns.Items[0]);
                        }
                        SetColumnMoveButtons();
                        // Binding the fetched table raises the grid's InitializeLayout, which
                        // formats the columns and applies the theme.
                        FetchPageData(miDataPageNumber, LoadMode.ColumnAndData);
                        SetDataPageNavigationButtons();
                        UpdateSelectionStatus();

                        // Exporting documents is offered only for document, document type item and
                        // stack item types. For any other type the box is unchecked, and its
                        // handler then also clears and disables the full-path box.
                        if (msItemTypeID == "itDocument" || msItemTypeID.StartsWith("itDocumentTypeItem") || msItemTypeID.StartsWith("itStack"))
                        {
                            mucExportOptions.uchkExportDocuments.Enabled = true;
                        }
                        else
                        {
                            mucExportOptions.uchkExportDocuments.Checked = false;
                            mucExportOptions.uchkExportDocuments.Enabled = false;
                        }

                        mbProfileDBPageChanged = false;
                    }
                    break;
                case WizardPage.Destination:
                    if (mucDestination.ucmbExportFormat.Items.Count == 0)
                    {
                        FillExportFormatList();
                    }

                    // The format options button is usable only once a format is selected.
                    if (mucDestination.ucmbExportFormat.SelectedIndex >= 0)
                    {
                        mucDestination.ucmbExportFormat.ButtonsRight[0].Enabled = true;
                    }
                    else
                    {
                        mucDestination.ucmbExportFormat.ButtonsRight[0].Enabled = false;
                    }

                    mucDestination.ulblDBValue.Text = OpenDBConnector.DisplayName;
                    mucDestination.ulblItemTypeValue.Text = moItemTypeMetaData.CaptionPlural;
                    // The summary labels use fixed English text for the scope.
                    if (moExportProfile.Scope == ExportScope.AllPages)
                    {
                        mucDestination.ulblScopeValue.Text = "All Pages";
                    }
                    else if (moExportProfile.Scope == ExportScope.CurrentPage)
                    {
                        mucDestination.ulblScopeValue.Text = "Current Page";
                    }
                    else if (moExportProfile.Scope == ExportScope.Selection)
                    {
                        mucDestination.ulblScopeValue.Text = "Selection";
                    }
                    break;
                case WizardPage.Progress:
                    break;
                case WizardPage.PostExport:
                    // Cancel keeps its Cancel dialog result, so the relabelled Close button still
                    // closes the form.
                    ubtnCancel.Text = StringRes.Close;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows one page. The order matters: SetPageControls prepares the page first,
        /// meCurrentPage is updated next, and SetNavigationButtons then reads the new value.
        /// Callers run ValidatePage before this, while meCurrentPage still names the page being
        /// left.
        /// </summary>
        private void ShowPage(WizardPage peWizardPage)
        {
            // Stop forms being displayed until all have been docked/loaded.
            SuspendLayout();

            // Hide all pages
            foreach (UserControl oItem in moPageList.Values)
            {
                oItem.Visible = false;
            }

            // Show selected page
            moPageList[peWizardPage].Visible = true;

            // Layout is resumed before the page controls are set, so focus calls land on a
            // visible, laid-out page.
            ResumeLayout();

            SetPageControls(peWizardPage);

            meCurrentPage = peWizardPage;

            // Set navigation buttons.
            SetNavigationButtons();
        }

        #endregion

        #region Export Profile handling

        /// <summary>
        /// Stores moExportProfile under the name typed in the Destination page's save combo.
        /// Picking an existing entry overwrites it by OID after the user confirms. Any other name
        /// creates a new system cache entry for the open database.
        /// </summary>
        private void SaveProfile()
        {
            UltraComboEditor oUcmbSaveProfile = mucDestination.ucmbSaveProfile;
            if (string.IsNullOrEmpty(oUcmbSaveProfile.Text))
            {
                MessageBox.Show(StringRes.MustSpecifyExportProfileName, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                oUcmbSaveProfile.Focus();
                return;
            }

            // When adding a new profile name using the combobox and the name is already in the list, 
            // we need to check the combobox to see if a value was selected. If value was selected, 
            // then that saved profile value should be overwritten.
            string lsProfileName = oUcmbSaveProfile.Text;
            // -1 means no list entry is selected. For example, typing a name that matches a listed
            // one without picking it still creates a new entry.
            int lnOID = -1;
            if (oUcmbSaveProfile.SelectedIndex >= 0)
            {
                lnOID = Convert.ToInt32(oUcmbSaveProfile.SelectedItem.DataValue);
            }

            // Overwriting asks first, and answering No leaves the saved profile unchanged.
            if (lnOID > 0)
            {
                DialogResult oDialogResult = MessageBox.Show(Global.R1(StringRes.ConfirmExportProfileOverwrite1, lsProfileName), Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (oDialogResult == DialogResult.No)
                {
                    oUcmbSaveProfile.Focus();
                    return;
                }
            }

            // Set Item and Entity data for export
            moExportProfile.ItemTypeID = moItemTypeMetaData.ID;
            moExportProfile.EntitySchemaName = moItemTypeMetaData.SchemaName;
            moExportProfile.ExportTheme = moTheme;
            moExportProfile.Filter = moUIFilter;
            moExportProfile.SelectedColumns = moSelectedColumns;
            
            string lsProfileValue = moExportProfile.WriteProfileToXML();
            int lnProfileID = 0;
            
            // If OID > 0, existing profile selected so overwrite the saved profile.
            if (lnOID > 0)
            {
                lnProfileID = moSDKWrapper.SetSystemCacheValue(lnOID, lsProfileValue);
            } 
            else 
            {
                lnProfileID = moSDKWrapper.SetSystemCacheValue(lsProfileName, OpenDBConnector.OID.ToString(), "ExportProfile", lsProfileValue);
            }

            // Only a newly created profile is added to the save combo. The ProfileDB page's list
            // is not refilled here.
            if (lnProfileID > 0 && lnOID == -1)
            {
                oUcmbSaveProfile.Items.Add(lnProfileID, lsProfileName);
            }
        }

        /// <summary>
        /// Parses profile XML and, for a stand-alone start, checks that its DBID is among the
        /// listed databases. A small progress bar is shown meanwhile. It returns false when the
        /// database is missing, and a parse failure leaves as an exception after the bar is hidden.
        /// </summary>
        private bool VerifyExportProfile(string psProfileXmlData)
        {
            mucProfileDB.ulblVerifyProfile.Visible = true;
            mucProfileDB.upbVerifyProfile.Value = 0;
            mucProfileDB.upbVerifyProfile.Visible = true;
            // DoEvents lets the label and bar paint before the parse blocks the UI thread.
            Application.DoEvents();

            bool lbReturnVal = false;
            try
            {

                ExportProfile oExportProfile = new ExportProfile(psProfileXmlData);

                // Other initiators run inside an already chosen database, so only the parse is
                // checked for them.
                if (meAddOnInitiator == AddOnInitiator.StandAlone)
                {
                    // Check profile.DBID against the DBs in this DB's DBConnectorCollection.
                    bool lbDBIDfound = false;
                    foreach (var item in mucProfileDB.ucmbDB.Items)
                    {
                        int lnDBID = Convert.ToInt32(item.DataValue);
                        if (oExportProfile.DBID == lnDBID)
                        {
                            lbDBIDfound = true;
                            break;
                        }
                    }

                    if (!lbDBIDfound)
                    {
                        MessageBox.Show(this, StringRes.ExportProfileDBNotFound, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                // The bar jumps from 0 to 10 once the checks pass.
                mucProfileDB.upbVerifyProfile.Value = 10;
                Application.DoEvents();
                lbReturnVal = true;
            }
            finally 
            {
                // The finally block hides the bar on every exit, including the early return when
                // the DB is not found.
                mucProfileDB.ulblVerifyProfile.Visible = false;
                mucProfileDB.upbVerifyProfile.Value = 0;
                mucProfileDB.upbVerifyProfile.Visible = false;
            }
            return lbReturnVal;
        }
        #endregion

        #region Form Event Handlers

        private void frmExportWizard_Load(object sender, EventArgs e)
        {
            // The wizard opens on meFirstPage, and the ProfileDB setup is allowed to run again.
            meCurrentPage = meFirstPage;
            mbProfileDBPageLoaded = false;
            ShowPage(meCurrentPage);
        }

        private void ubtnLogin_Click(object sender, EventArgs e)
        {
            // Moves on only when a user name was entered.
            if (ValidatePage())
            {
                ShowPage(WizardPage.ProfileDB);
            }
        }

        /// <summary>
        /// Loads the chosen saved profile and spreads its settings over the wizard: the selection
        /// in the save combo, the DB and item type (stand-alone only), the columns, the check boxes
        /// and the output format. A profile that fails VerifyExportProfile changes nothing except
        /// disabling Export Saved Profile.
        /// </summary>
        private void ucmbSavedProfiles_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor oUcmbSavedProfiles = (UltraComboEditor)sender;
            // The data value is the profile's system cache OID, as filled by
            // FillExportProfileList.
            int nOID = Convert.ToInt32((oUcmbSavedProfiles.SelectedItem.DataValue));

            string lsProfileValue = moSDKWrapper.GetSystemCacheValue(nOID);

            if (!this.VerifyExportProfile(lsProfileValue))
            {
                mucProfileDB.ubtnExportSaveProfile.Enabled = false;
                return;
            }

            // The old profile object is dropped, and all later handlers write into this one.
            moExportProfile = new ExportProfile(lsProfileValue);

            // Synchronize the drop-down on the next page if necessary.
            mucDestination.ucmbSaveProfile.SelectedIndex = oUcmbSavedProfiles.SelectedIndex;

            // Export Saved Profile is enabled only once a profile has verified.
            mucProfileDB.ubtnExportSaveProfile.Enabled = true;

            // Only a stand-alone start takes the DB and item type from the profile. Other
            // initiators keep the ones they were opened with, which also filtered the profile
            // list.
            if (meAddOnInitiator == AddOnInitiator.StandAlone)
            {
                ValueListItem oItem = mucProfileDB.ucmbDB.Items.ValueList.FindByDataValue(moExportProfile.DBID);
                if (oItem != null)
                {
                    mucProfileDB.ucmbDB.SelectedItem = oItem;
                }

                ValueListItem oItem1 = mucProfileDB.ucmbItemType.Items.ValueList.FindByDataValue(moExportProfile.ItemTypeID);
                if (oItem1 != null)
                {
                    mucProfileDB.ucmbItemType.SelectedItem = oItem1;
                }

                msItemTypeID = moExportProfile.ItemTypeID;
                // Loads the profile's item type metadata. The default selection this produces is
                // replaced just below by the profile's own columns.
                RefreshItemTypeInfo();

                mbProfileDBPageChanged = true;
            }

            // The loaded profile's settings are shown: its columns (the export options page fills
            // its list again), its Export Documents and other boxes, and its format.
            moSelectedColumns.Clear();
            // The profile's column order becomes the selection order, and FillColumnsList honours
            // it when the options page rebuilds.
            moSelectedColumns.AddRange(moExportProfile.SelectedColumns);
            mbProfileDBPageChanged = true;
            // read first: unticking Export Documents clears the full-path box, and with it the profile's flag
            bool lbUseFullFilePath = moExportProfile.UseFullFilePath;
            mucExportOptions.uchkExportDocuments.Checked = moExportProfile.ExportDocuments;
            mucExportOptions.uchkUseFullPath.Checked = lbUseFullFilePath;
            mucExportOptions.uchkExportColumnNames.Checked = moExportProfile.ExportColumnNames;
            if (mucDestination.ucmbExportFormat.Items.Count == 0)
            {
                FillExportFormatList();
            }
            // If the profile's format is not in the list, SelectedItem becomes null. The handler
            // below then sees index -1 and disables the destination box.
            mucDestination.ucmbExportFormat.SelectedItem = mucDestination.ucmbExportFormat.Items.ValueList.FindByDataValue(moExportProfile.OutputFormat);
            // The handler is called directly so that OutputFormat, the options button, the
            // destination box and moWriter all follow the format chosen in code.
            ucmbExportFormat_SelectionChangeCommitted(mucDestination.ucmbExportFormat, EventArgs.Empty);
        }

        /// <summary>
        /// Goes straight to the destination page with the loaded profile, where only the file is
        /// left to name. It is enabled only after a profile verifies. The export options page is
        /// prepared on the way (its columns, data page and theme), as Next would show it.
        /// </summary>
        private void ubtnExportSaveProfile_Click(object sender, EventArgs e)
        {
            if (ValidatePage())
            {
                // Runs the options page setup without showing it, so the columns, preview data and
                // theme are ready for the export.
                SetPageControls(WizardPage.ExportOptions);
                ShowPage(WizardPage.Destination);
            }
        }

        /// <summary>
        /// A user's DB choice opens that database in the SDK and records its OID in the profile.
        /// Code-driven changes skip this under mbInternalChange.
        /// </summary>
        private void ucmbDB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                UltraComboEditor oUcmbDB = (UltraComboEditor)sender;
                int nOID = Convert.ToInt32((oUcmbDB.SelectedItem.DataValue));
                moSDKWrapper.OpenDB(nOID);

                moExportProfile.DBID = nOID;
            }
        }

        /// <summary>
        /// A new item type is written into the profile and reloads the column metadata, which
        /// resets moSelectedColumns to the type's default visible columns.
        /// </summary>
        private void ucmbItemType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                UltraComboEditor oUcmbItemType = (UltraComboEditor)sender;

                moExportProfile.ItemTypeID = Convert.ToString((oUcmbItemType.SelectedItem.DataValue));
                msItemTypeID = moExportProfile.ItemTypeID;

                RefreshItemTypeInfo();

                moExportProfile.EntitySchemaName = moItemTypeMetaData.SchemaName;
                // The export options page rebuilds its column list and preview for the new type.
                mbProfileDBPageChanged = true;
            }
        }

        /// <summary>
        /// Binds the table the fetcher hands over with its columns loaded. DoEvents lets the grid
        /// repaint while the fetch is still in progress.
        /// </summary>
        private void moDataFetcher_ColumnsLoaded(object sender, DataFetcherEventArgs e)
        {
            mdtDataTable = e.Data;
            mucExportOptions.ugDataPreview.DataSource = mdtDataTable;
            Application.DoEvents();
        }

        private void ucmbThemes_EditorButtonClick(object sender, EditorButtonEventArgs e) 
        {
            UltraComboEditor oUcmbThemes = (UltraComboEditor)sender;
            // After a theme is deleted nothing is selected, and the editor opens on the standard theme (ID 0).
            int lnOID = oUcmbThemes.SelectedItem == null ? 0 : Convert.ToInt32(oUcmbThemes.SelectedItem.DataValue);
            // The theme editor reports its results back through the four ThemeEditor events hooked
            // in HookEvents.
            moThemeEditor.Load(lnOID);
        }

        /// <summary>
        /// Theme ID 0 builds the standard theme. Any other ID loads the theme's XML from the system
        /// cache, and the grid is then restyled.
        /// </summary>
        private void ucmbThemes_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor oUcmbThemes = (UltraComboEditor)sender;
            int nThemeID = Convert.ToInt32((oUcmbThemes.SelectedItem.DataValue));
            if (nThemeID == 0)
            {
                moTheme = new Theme(string.Empty);
            }
            else
            {
                moTheme = new Theme(GetThemeXMLFromDB(nThemeID));
            }

            ApplyTheme();
        }

        /// <summary>
        /// Runs each time the grid gets a new layout from binding. Column formatting and the
        /// current theme are both applied again, so a rebound grid keeps its order, hidden columns
        /// and colours.
        /// </summary>
        private void ugDataPreview_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            FormatGridColumns();
            if (mucExportOptions.ucmbThemes.SelectedIndex>=0)
            {
                int nThemeID = Convert.ToInt32((mucExportOptions.ucmbThemes.SelectedItem.DataValue));
                if (nThemeID == 0)
                {
                    moTheme = new Theme(string.Empty);
                }
                else
                {
                    moTheme = new Theme(GetThemeXMLFromDB(nThemeID));
                }

                ApplyTheme();
            }
        }

        private void ugDataPreview_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            UpdateSelectionStatus();
        }

        /// <summary>
        /// FirstPage asks for 1, PreviousPage and NextPage step by one, and LastPage asks for 0,
        /// which FetchPageData turns into the page the fetcher reports. For example, on page 3,
        /// Previous fetches page 2. A button with any other key leaves -1 and nothing is fetched.
        /// </summary>
        private void unePageNavigation_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            int liNewPageNumber = -1;
            switch (e.Button.Key)
            {
                case "FirstPage":
                    liNewPageNumber = 1;
                    break;
                case "PreviousPage":
                    liNewPageNumber = miDataPageNumber - 1;
                    break;
                case "NextPage":
                    liNewPageNumber = miDataPageNumber + 1;
                    break;
                case "LastPage":
                    liNewPageNumber = 0;
                    break;
            }

            if (liNewPageNumber >= 0)
            {
                FetchPageData(liNewPageNumber, LoadMode.DataOnly);
            }
        }

        /// <summary>
        /// Enter jumps to the typed page. Empty, zero, negative or unchanged values are ignored.
        /// </summary>
        private void unePageNavigation_KeyDown(object sender, KeyEventArgs e)
        {
            UltraNumericEditor oUnePage = (UltraNumericEditor)sender;
            if (e.KeyCode == Keys.Return && oUnePage.Value != null)
            {
                int liNewPageNumber = Convert.ToInt32(oUnePage.Value);
                if (liNewPageNumber > 0 && liNewPageNumber != miDataPageNumber)
                {
                    FetchPageData(liNewPageNumber, LoadMode.DataOnly);
                }
            }
        }

        private void ubtnFirst_Click(object sender, EventArgs e)
        {
            // The move buttons are enabled only while an item is selected, so SelectedItems[0]
            // exists here.
            UltraListViewItem oSelectedItem = mucExportOptions.ulsvColumns.SelectedItems[0];
            MoveGridColumn(oSelectedItem.Key, oSelectedItem.Index, 0);
            SetColumnMoveButtons();
        }

        private void ubtnUp_Click(object sender, EventArgs e)
        {
            UltraListViewItem oSelectedItem = mucExportOptions.ulsvColumns.SelectedItems[0];
            int liCurrentPosition = oSelectedItem.Index;
            MoveGridColumn(oSelectedItem.Key, liCurrentPosition, liCurrentPosition - 1);
            SetColumnMoveButtons();
        }

        private void ubtnDown_Click(object sender, EventArgs e)
        {
            UltraListViewItem oSelectedItem = mucExportOptions.ulsvColumns.SelectedItems[0];
            int liCurrentPosition = oSelectedItem.Index;
            MoveGridColumn(oSelectedItem.Key, liCurrentPosition, liCurrentPosition + 1);
            SetColumnMoveButtons();
        }

        private void ubtnLast_Click(object sender, EventArgs e)
        {
            UltraListViewItem oSelectedItem = mucExportOptions.ulsvColumns.SelectedItems[0];
            // The target is the last index, and MoveGridColumn appends when it reaches past the
            // end after removing the item.
            MoveGridColumn(oSelectedItem.Key, oSelectedItem.Index, mucExportOptions.ulsvColumns.Items.Count - 1);
            SetColumnMoveButtons();
        }

        private void ulsvColumns_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            SetColumnMoveButtons();
        }

        /// <summary>
        /// Checking or unchecking a column also selects it, so the move buttons act on it next, and
        /// shows or hides it in the preview grid.
        /// </summary>
        private void ulsvColumns_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            UltraListView oListView = (UltraListView)sender;

            bool lbSelectItem = false;
            if (oListView.SelectedItems.Count == 0)
            {
                lbSelectItem = true;
            }
            else if (oListView.SelectedItems[0].Index != e.Item.Index)
            {
                lbSelectItem = true;
            }

            if (lbSelectItem)
            {
                oListView.SelectedItems.Clear();
                oListView.SelectedItems.Add(e.Item);
                e.Item.Activate(); // Scrolls the column into view if necessary.
            }
            if (e.Item.CheckState == CheckState.Checked)
            {
                ShowGridColumn(e.Item.Key, e.Item.Index);
            }
            else
            {
                HideGridColumn(e.Item.Key);
            }
        }

        /// <summary>
        /// The profile takes the box's value. Turning it off also clears and disables Use Full
        /// Path, because that option applies only to exported documents.
        /// </summary>
        private void uchkExportDocuments_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor oUchkNevigateAfterTransfer = (UltraCheckEditor)sender;
            moExportProfile.ExportDocuments = oUchkNevigateAfterTransfer.Checked;
            if (!oUchkNevigateAfterTransfer.Checked)
            {
                mucExportOptions.uchkUseFullPath.Checked = false;
                mucExportOptions.uchkUseFullPath.Enabled = false;
            }
            else
            {
                mucExportOptions.uchkUseFullPath.Enabled = true;
            }
        }

        /// <summary>
        /// The profile keeps the box's value, except while mbInternalChange is set.
        /// </summary>
        private void uchkUseFullPath_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                UltraCheckEditor oUchkTransferSearchResults = (UltraCheckEditor)sender;
                moExportProfile.UseFullFilePath = oUchkTransferSearchResults.Checked;
            }
        }

        private void uchkExportColumnNames_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor oUchkTransferSearchResults = (UltraCheckEditor)sender;
            moExportProfile.ExportColumnNames = oUchkTransferSearchResults.Checked;
        }

        /// <summary>
        /// Maps the option index back to the scope. Any other index leaves the profile's scope as
        /// it was.
        /// </summary>
        private void uosScope_ValueChanged(object sender, EventArgs e)
        {
            UltraOptionSet oUosScope = (UltraOptionSet)sender;
            switch (oUosScope.CheckedIndex)
            {
                case 0:
                    moExportProfile.Scope = ExportScope.CurrentPage;
                    break;
                case 1:
                    moExportProfile.Scope = ExportScope.AllPages;
                    break;
                case 2:
                    moExportProfile.Scope = ExportScope.Selection;
                    break;
            }
        }

        /// <summary>
        /// Finds the theme by its shown name. A name not in the list gives -1, which clears the
        /// selection.
        /// </summary>
        private void moThemeEditor_SelectedThemeChanged(object sender, ThemesEventArgs e)
        {
            int liIndex = mucExportOptions.ucmbThemes.FindString(e.ThemeName);
            mucExportOptions.ucmbThemes.SelectedIndex = liIndex;
        }

        /// <summary>
        /// Inserting at Count appends the new theme, with its ID as the data value.
        /// </summary>
        private void moThemeEditor_ThemeAdded(object sender, ThemesEventArgs e)
        {
            mucExportOptions.ucmbThemes.Items.Insert(mucExportOptions.ucmbThemes.Items.Count, e.ThemeID, e.ThemeName);
        }

        /// <summary>
        /// The deleted theme is found by name and then removed from the list.
        /// </summary>
        private void moThemeEditor_ThemeDeleted(object sender, ThemesEventArgs e)
        {
            int liIndex = mucExportOptions.ucmbThemes.FindString(e.ThemeName);
            mucExportOptions.ucmbThemes.SelectedIndex = liIndex;
            if (liIndex >= 0) 
            {
                mucExportOptions.ucmbThemes.Items.RemoveAt(liIndex);
            }
        }

        /// <summary>
        /// The preview shows the edited theme at once. moTheme holds the editor's theme from now
        /// on.
        /// </summary>
        private void moThemeEditor_ThemeValueChanged(object sender, ThemesEventArgs e)
        {
            moTheme = e.NewTheme;
            ApplyTheme();
        }

        /// <summary>
        /// A committed format is stored in the profile, enables the destination box and replaces
        /// moWriter with a new writer for that format. With nothing selected, only the destination
        /// box is disabled.
        /// </summary>
        private void ucmbExportFormat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor oUcmbExportreadSheetFormat = (UltraComboEditor)sender;
            if (oUcmbExportreadSheetFormat.SelectedIndex == -1)
            {
                mucDestination.utxbDestination.Enabled = false;
            }
            else
            {
                moExportProfile.OutputFormat = (ExportFormat)oUcmbExportreadSheetFormat.SelectedItem.DataValue;
                // XML has no options dialog, so the options button is disabled for it.
                if (moExportProfile.OutputFormat == ExportFormat.XML)
                {
                    oUcmbExportreadSheetFormat.ButtonsRight[0].Enabled = false;
                }
                else 
                {
                    oUcmbExportreadSheetFormat.ButtonsRight[0].Enabled = true;
                }
                mucDestination.utxbDestination.Enabled = true;
                // Each commit creates a new writer, so options set on an earlier writer are not
                // carried over.
                moWriter = WriterClassFactory.CreateWriter(moExportProfile.OutputFormat);
            }
        }

        /// <summary>
        /// Shows the writer's own options dialog, so it relies on moWriter having been created by
        /// the format handler. Only a CSV writer's separator is copied into the profile, under the
        /// key "separator"; the settings of other formats stay on the writer.
        /// </summary>
        private void ucmbExportFormat_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            moWriter.ShowOptionsForm();

            // Set the values back to the export profile for Persistance
            if (moExportProfile.OutputFormat == ExportFormat.CSV)
            {
                CSVWriter oCSVWriter = (CSVWriter)moWriter;
                moExportProfile.OutputFormatOptions.Clear();
                moExportProfile.OutputFormatOptions.Add("separator", oCSVWriter.Separator);
            }
        }

        private void utxbDestination_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor oUtxbDestination = (UltraTextEditor)sender;
            // The filter comes from the format name and the writer's file extension. For example,
            // CSV with a FileExt of ".csv" gives "CSV (*.csv)|*.csv".
            SaveFileDialog oSaveFileDialog = new SaveFileDialog()
            {
                AddExtension = true,
                OverwritePrompt = true,
                ValidateNames = true,
                Filter = Global.R1(moExportProfile.OutputFormat.ToString() + " (*" + moWriter.FileExt + ")|*" + moWriter.FileExt)
            };
            // The text box changes only when the user confirms the dialog.
            if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                oUtxbDestination.Text = oSaveFileDialog.FileName;
            }
        }

        private void ucmbSaveProfile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            SaveProfile();
        }

        /// <summary>
        /// Checks the Destination page, shows Progress, copies the wizard's state into the profile
        /// and runs the export in this handler, then shows PostExport. The UI thread is busy until
        /// ExportData returns.
        /// </summary>
        private void ubtnExport_Click(object sender, EventArgs e)
        {
            if (!ValidatePage())
            {
                return;
            }

            ShowPage(WizardPage.Progress);
            // DoEvents paints the progress page before the export blocks the UI thread.
            Application.DoEvents();

            moExportProfile.ItemTypeID = moItemTypeMetaData.ID;
            moExportProfile.EntitySchemaName = moItemTypeMetaData.SchemaName;
            moExportProfile.ExportTheme = moTheme;
            moExportProfile.Filter = moUIFilter;
            moExportProfile.SelectedColumns = moSelectedColumns;
            moExportProfile.RelatedItemTypeID = msRelatedItemTypeID;
            moExportProfile.RelatedItemID = miRelatedItemID;

            // For a Selection scope, each selected preview row adds its ID to SelectedRows. For
            // example, selecting rows with IDs 12 and 40 gives [12, 40].
            if (moExportProfile.Scope == ExportScope.Selection)
            {
                // Selected rows are identified by the first primary key column. If the item
                // type has no such column, SelectedRows stays empty.
                string lsTypeIDColumn = string.Empty;
                // Takes the first column marked IsPKColumn in the order that Columns.Values yields
                // them.
                foreach (ColumnMetaData columnMetaData in moItemTypeMetaData.Columns.Values)
                {
                    if (columnMetaData.IsPKColumn)
                    {
                        lsTypeIDColumn = columnMetaData.ID;
                        break;
                    }
                }

                moExportProfile.SelectedRows.Clear();
                if (!string.IsNullOrEmpty(lsTypeIDColumn))
                {
                    foreach (UltraGridRow row in mucExportOptions.ugDataPreview.Selected.Rows)
                    {
                        // The key column's cell values are converted to Int32 with
                        // Convert.ToInt32.
                        moExportProfile.SelectedRows.Add(Convert.ToInt32(row.Cells[lsTypeIDColumn].Value));
                    }
                }
            }

            // A new Export object is made for each click, with this form's progress handler
            // attached to that object.
            moExport = new Export(moMetaDataMgr, moSDKWrapper);
            moExport.ExportProgress += new EventHandler<ExportProgressEventArgs>(moExport_ExportProgress);
            moExport.Writer = moWriter;
            moExport.ExportData(moExportProfile, mucDestination.utxbDestination.Text);

            ShowPage(WizardPage.PostExport);
        }

        /// <summary>
        /// Moves the progress bar to the percentage reported by the export. DoEvents lets it
        /// repaint while the export runs inside the click handler.
        /// </summary>
        private void moExport_ExportProgress(object sender, ExportProgressEventArgs e)
        {
            mucExportProgress.upbExportProgress.Value = e.PercentCompleted;
            Application.DoEvents();
        }

        /// <summary>
        /// Steps back one page. Nothing happens on the first page, and Progress and PostExport have
        /// no earlier page, so they stay put.
        /// </summary>
        private void ubtnPrevious_Click(object sender, EventArgs e)
        {
            if (meCurrentPage == meFirstPage)
            {
                return;
            }

            WizardPage eNewPage = meCurrentPage;
            switch (meCurrentPage)
            {
                case WizardPage.ProfileDB:
                    eNewPage = WizardPage.Login;
                    break;
                case WizardPage.ExportOptions:
                    eNewPage = WizardPage.ProfileDB;
                    break;
                case WizardPage.Destination:
                    eNewPage = WizardPage.ExportOptions;
                    break;
            }

            if (eNewPage != meCurrentPage)
            {
                ShowPage(eNewPage);
            }
        }

        /// <summary>
        /// Validates the page being left, then steps forward. PostExport has no next page.
        /// </summary>
        private void ubtnNext_Click(object sender, EventArgs e)
        {
            if (!ValidatePage())
            {
                return;
            }

            WizardPage eNewPage = meCurrentPage;
            switch (meCurrentPage)
            {
                case WizardPage.Login:
                    eNewPage = WizardPage.ProfileDB;
                    break;
                case WizardPage.ProfileDB:
                    eNewPage = WizardPage.ExportOptions;
                    break;
                case WizardPage.ExportOptions:
                    eNewPage = WizardPage.Destination;
                    break;
                case WizardPage.Destination:
                    eNewPage = WizardPage.Progress;
                    break;
                case WizardPage.Progress:
                    eNewPage = WizardPage.PostExport;
                    break;
            }

            if (eNewPage != meCurrentPage)
            {
                ShowPage(eNewPage);
            }
        }

        /// <summary>
        /// Opens the folder part of the destination path, for example the folder containing the
        /// exported file.
        /// </summary>
        private void ubtnOpenFolder_Click(object sender, EventArgs e)
        {
            string lsDirectory = Path.GetDirectoryName(mucDestination.utxbDestination.Text);
            Global.ShellOpenFile(lsDirectory);
        }

        /// <summary>
        /// Clears only the format and the file name, so the other settings and the loaded profile
        /// carry over into the next export. The ProfileDB setup does not run again, because
        /// mbProfileDBPageLoaded stays set.
        /// </summary>
        private void ubtnExportMore_Click(object sender, EventArgs e)
        {
            mucDestination.ucmbExportFormat.SelectedIndex = -1;
            mucDestination.utxbDestination.Text = string.Empty;
            ShowPage(meFirstPage);
        }

        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            // Opens the index of the application's help file.
            Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }
        #endregion


    }
}
