/*
 * Runs a four-page print wizard (Login, ProfileDB, ColumnOptions, PrinterSettings) inside one form
 * by stacking docked user controls in a panel and showing one at a time. Navigation goes through
 * the Next, Previous, Login and Print buttons. These call ValidatePage for the current page and
 * then ShowPage, whose SetPageControls fills each page's lists the first time they are needed. The
 * pages share one PrintProfile, the ordered list of checked column IDs, the current Theme and the
 * preview grid's DataTable. The flags mbProfileDBPageChanged and mbInternalChange decide when the
 * column page is rebuilt and when combo handlers stay quiet. Printing runs through the preview
 * grid itself, whose print events apply the profile's printer settings, header and footer text and
 * per-page numbering. Saved profiles and themes are read from, and profiles written to, the SDK's
 * system cache as XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.DataFramework;
using RENRATO.DMS.ThemesFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.ExportFramework;



namespace RENRATO.DMS.PrintFramework
{
    /// <summary>
    /// The form displays the Print Wizard
    /// </summary>
    public class frmPrintWizard : RENRATO.DMS.Globals.frmBase
    {
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        /// <summary>
        /// Set once by the constructor. StandAlone opens on Login and lists every saved profile.
        /// MainApplication reads only the profiles stored under the open database, and its database
        /// and item-type combos are locked to the caller's choice.
        /// </summary>
        private AddOnInitiator meAddOnInitiator;

        /// <summary>
        /// The page now showing. ShowPage sets it only after that page's SetPageControls has run,
        /// so SetPageControls still sees the previous page here.
        /// </summary>
        private WizardPage meCurrentPage;
        /// <summary>
        /// The page where Previous stops and where the Previous button is hidden. Initialize sets
        /// it only to Login or ProfileDB.
        /// </summary>
        private WizardPage meFirstPage;
        /// <summary>
        /// Maps each WizardPage to its docked control. ShowPage hides every value and then shows
        /// the one for the requested key.
        /// </summary>
        private Dictionary<WizardPage, UserControl> moPageList;

        private ucLogin mucLogin;
        private ucProfileDB mucProfileDB;
        private ucExportOptions mucColumnOptions;
        private ucPrinterSettings mucPrinterSettings;

        /// <summary>
        /// The profile being built, saved and printed. Loading a saved profile replaces the whole
        /// object, so handlers must always read the field rather than keep a reference to it.
        /// </summary>
        private PrintProfile moPrintProfile;
        /// <summary>
        /// The theme applied to the preview grid. It stays null until the theme combo has a
        /// selection and ApplyTheme has run. ApplyTheme reads it without a null check.
        /// </summary>
        private Theme moTheme;
        /// <summary>
        /// Raised around code-driven combo selections so that the database, item-type and printer
        /// handlers do not act on them.
        /// </summary>
        private bool mbInternalChange;
        /// <summary>
        /// Set after ProfileDB's one-time setup (lists filled, combos locked for MainApplication),
        /// so a later visit to that page only moves the focus.
        /// </summary>
        private bool mbProfileDBPageLoaded;
        /// <summary>
        /// Tells the ColumnOptions page to rebuild its column list and fetch its data again the
        /// next time it is shown. That page clears the flag afterwards.
        /// </summary>
        private bool mbProfileDBPageChanged;

        /// <summary>
        /// Item type, grid-column set and filter, passed unchanged to every DataFetcher.FetchData
        /// call. An empty item type means no metadata is loaded until one is chosen.
        /// </summary>
        private string msItemTypeID;
        private string msGridColumnsID;
        private UIFilter moUIFilter;

        /// <summary>
        /// The related item context, also passed to FetchData. The short constructor leaves these
        /// at their defaults of null and 0.
        /// </summary>
        private string msRelatedItemTypeID;
        private int miRelatedItemID;

        /// <summary>
        /// The 1-based data page shown in the preview. FetchPageData takes it from the fetcher's
        /// CurrentPageNumber, so it may differ from the page that was asked for.
        /// </summary>
        private int miDataPageNumber;
        private ItemTypeMetadata moItemTypeMetaData;
        private GridColumns moGridColumnsMetaData;
        private DataFetcher moDataFetcher;
        private DataTable mdtDataTable;
        /// <summary>
        /// Ordered IDs of the checked columns. It decides the list check marks, which grid columns
        /// show and their order, and the columns written into a saved or printed profile.
        /// </summary>
        private List<string> moSelectedColumns;

        private ThemeEditor moThemeEditor;
        private PrinterSettings moPrinterSettings;
        /// <summary>
        /// Counters reset before each preview or print and increased once per logical page, where
        /// they replace &amp;[Page] in the header and footer.
        /// </summary>
        private int miTotalPages;
        private int miPageNumber;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlPages;
        private System.Windows.Forms.Panel pnlNavigation;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnHelp;
        private Infragistics.Win.Misc.UltraButton ubtnPrevious;
        private Infragistics.Win.Misc.UltraButton ubtnNext;
        private Infragistics.Win.Misc.UltraButton ubtnPrint;

        private enum MovePosition
        {
            Top = 1,
            Up = 2,
            Down = 3,
            Bottom = 4
        }

        /// <summary>
        /// The wizard's pages. Next and Previous spell out each step in switch statements and do
        /// not add to or subtract from these numbers.
        /// </summary>
        private enum WizardPage
        {
            Login = 1,
            ProfileDB = 2,
            ColumnOptions = 3,
            PrinterSettings = 4
        }

        #region Constructors

        /// <summary>
        /// Starts the wizard with no item type. No metadata is loaded until the user picks one on
        /// ProfileDB, and data starts at page 1.
        /// </summary>
        public frmPrintWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr,
                              SDKWrapper poSDKWrapper)
        {
            this.InitializeComponent();
            base.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            this.meAddOnInitiator = peAddOnInitiator;

            this.moMetaDataMgr = poMetaDataMgr;
            this.moSDKWrapper = poSDKWrapper;

            this.msItemTypeID = string.Empty;
            this.msGridColumnsID = string.Empty;
            this.moUIFilter = null;
            this.miDataPageNumber = 1;

            // Initialize has to come after the field assignments above, because it reads
            // meAddOnInitiator and msItemTypeID.
            this.Initialize();
        }

        /// <summary>
        /// Starts the wizard from a caller that already shows a list. The item type, grid columns,
        /// filter, related item and data page carry over into the preview fetch.
        /// </summary>
        public frmPrintWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper,
                              string psItemTypeID, string psGridColumnsID, UIFilter poUIFilter,
                              string psRelatedItemTypeID, int piRelatedItemID, int piPageNumber)
        {
            this.InitializeComponent();
            base.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            this.meAddOnInitiator = peAddOnInitiator;

            this.moMetaDataMgr = poMetaDataMgr;
            this.moSDKWrapper = poSDKWrapper;

            this.msItemTypeID = psItemTypeID;
            this.msGridColumnsID = psGridColumnsID;
            this.moUIFilter = poUIFilter;

            this.msRelatedItemTypeID = psRelatedItemTypeID;
            this.miRelatedItemID = piRelatedItemID;

            // The first fetch on the ColumnOptions page asks for this page. The fetcher's reply
            // may change it.
            this.miDataPageNumber = piPageNumber;

            this.Initialize();
        }


        #endregion Constructors


        #region Helper Methods

        /// <summary>
        /// Builds the page controls before anything touches them. Metadata is loaded only when an
        /// item type is already known. The profile, theme editor, data fetcher and printer settings
        /// are created before HookEvents subscribes to them, because subscribing to a null object
        /// would throw.
        /// </summary>
        private void Initialize()
        {
            this.moPageList = new Dictionary<WizardPage, UserControl>();
            this.FillPageList();

            // A stand-alone start begins at Login. Any other start already has a session, so it
            // skips Login and opens on ProfileDB, where the saved profiles are chosen.
            if (this.meAddOnInitiator == AddOnInitiator.StandAlone)
            {
                this.meFirstPage = WizardPage.Login;
            }
            else
            {
                this.meFirstPage = WizardPage.ProfileDB;
            }

            // With an empty item type, moSelectedColumns stays null and the metadata fields stay
            // unset until an item type or a saved profile is chosen.
            if (!string.IsNullOrEmpty(this.msItemTypeID))
            {
                this.RefreshItemTypeInfo();
            }

            // An empty-string profile is a blank profile. The same constructor is given cache XML
            // when a saved profile is loaded.
            this.moPrintProfile = new PrintProfile(string.Empty);
            this.moThemeEditor = new ThemeEditor(this.moSDKWrapper);
            this.moDataFetcher = new DataFetcher(this.moMetaDataMgr, this.moSDKWrapper);
            this.moPrinterSettings = new PrinterSettings();
            this.InitControls();
            this.HookEvents();

            this.mbInternalChange = false;
            this.mbProfileDBPageChanged = false;
        }

        /// <summary>
        /// Puts icons on page-control buttons by index. Each index must match a button defined on
        /// that control; a missing one would throw while the form is being built.
        /// </summary>
        private void InitControls()
        {
            mucProfileDB.ucmbSavedProfiles.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icDelete.png"];

            // ButtonsLeft hold first and previous, ButtonsRight hold next and last.
            // SetDataPageNavigationButtons enables them in those same pairs.
            mucColumnOptions.unePageNavigation.ButtonsLeft[0].Appearance.Image = Desktop.Images16.Images["icIVFirst.png"];
            mucColumnOptions.unePageNavigation.ButtonsLeft[1].Appearance.Image = Desktop.Images16.Images["icIVPrevious.png"];
            mucColumnOptions.unePageNavigation.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icIVNext.png"];
            mucColumnOptions.unePageNavigation.ButtonsRight[1].Appearance.Image = Desktop.Images16.Images["icIVLast.png"];

            mucColumnOptions.ubtnFirst.Appearance.Image = Desktop.Images16.Images["icTop.png"];
            mucColumnOptions.ubtnUp.Appearance.Image = Desktop.Images16.Images["icUp.png"];
            mucColumnOptions.ubtnDown.Appearance.Image = Desktop.Images16.Images["icDown.png"];
            mucColumnOptions.ubtnLast.Appearance.Image = Desktop.Images16.Images["icBottom.png"];

            mucPrinterSettings.ucmbSaveProfile.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSave.png"];
        }

        /// <summary>
        /// Subscribes the form to page-control, fetcher and theme-editor events. It runs once from
        /// Initialize; running it again would attach every handler twice.
        /// </summary>
        private void HookEvents()
        {
            // The fetcher reports loaded columns through this event, and the handler rebinds the
            // preview grid to the new table.
            moDataFetcher.ColumnsLoaded += new EventHandler<DataFetcherEventArgs>(this.moDataFetcher_ColumnsLoaded);

            this.mucLogin.ubtnLogin.Click += new EventHandler(ubtnLogin_Click);

            this.mucProfileDB.ucmbSavedProfiles.SelectionChangeCommitted +=
                new EventHandler(this.ucmbSavedProfiles_SelectionChangeCommitted);
            this.mucProfileDB.ucmbDB.SelectionChangeCommitted += new EventHandler(this.ucmbDB_SelectionChangeCommitted);
            this.mucProfileDB.ucmbItemType.SelectionChangeCommitted +=
                new EventHandler(this.ucmbItemType_SelectionChangeCommitted);
            this.mucProfileDB.ubtnExportSaveProfile.Click += new EventHandler(this.ubtnExportSaveProfile_Click);

            this.mucColumnOptions.ucmbThemes.SelectionChangeCommitted +=
                new EventHandler(this.ucmbThemes_SelectionChangeCommitted);
            this.mucColumnOptions.ucmbThemes.EditorButtonClick +=
                new EditorButtonEventHandler(this.ucmbThemes_EditorButtonClick);
            this.mucColumnOptions.ugDataPreview.InitializeLayout +=
                new InitializeLayoutEventHandler(this.ugDataPreview_InitializeLayout);
            this.mucColumnOptions.ugDataPreview.AfterSelectChange +=
                new AfterSelectChangeEventHandler(this.ugDataPreview_AfterSelectChange);
            this.mucColumnOptions.unePageNavigation.EditorButtonClick +=
                new EditorButtonEventHandler(this.unePageNavigation_EditorButtonClick);
            this.mucColumnOptions.unePageNavigation.KeyDown += new KeyEventHandler(this.unePageNavigation_KeyDown);
            this.mucColumnOptions.ubtnFirst.Click += new EventHandler(this.ubtnFirst_Click);
            this.mucColumnOptions.ubtnUp.Click += new EventHandler(this.ubtnUp_Click);
            this.mucColumnOptions.ubtnDown.Click += new EventHandler(this.ubtnDown_Click);
            this.mucColumnOptions.ubtnLast.Click += new EventHandler(this.ubtnLast_Click);
            this.mucColumnOptions.ulsvColumns.ItemCheckStateChanged +=
                new ItemCheckStateChangedEventHandler(this.ulsvColumns_ItemCheckStateChanged);
            this.mucColumnOptions.ulsvColumns.ItemSelectionChanged +=
                new ItemSelectionChangedEventHandler(this.ulsvColumns_ItemSelectionChanged);
            // The column-names check box on the options page writes straight into the profile's
            // PrintColumnNames.
            this.mucColumnOptions.uchkExportColumnNames.CheckedChanged +=
                new EventHandler(this.uchkPrintColumnNames_CheckedChanged);
            this.mucColumnOptions.uosScope.ValueChanged += new EventHandler(this.uosScope_ValueChanged);

            // The grid's print events are hooked so that both print preview and real printing take
            // the profile's printer settings and header and footer layout.
            this.mucColumnOptions.ugDataPreview.InitializePrintPreview +=
                new InitializePrintPreviewEventHandler(this.ugDataPreview_InitializePrintPreview);
            this.mucColumnOptions.ugDataPreview.InitializePrint += new InitializePrintEventHandler(this.ugDataPreview_InitializePrint);
            this.mucColumnOptions.ugDataPreview.InitializeLogicalPrintPage +=
                new InitializeLogicalPrintPageEventHandler(this.ugDataPreview_InitializeLogicalPrintPage);

            this.mucPrinterSettings.ucmbPrinterList.SelectionChangeCommitted +=
                new EventHandler(this.ucmbPrinterList_SelectionChangeCommitted);
            this.mucPrinterSettings.ucmbPrinterList.EditorButtonClick +=
                new EditorButtonEventHandler(this.ucmbPrinterList_EditorButtonClick);
            this.mucPrinterSettings.ubtnPrintPreview.Click += new EventHandler(this.ubtnPrintPreview_Click);
            this.mucPrinterSettings.ucmbLineSpacing.SelectionChangeCommitted += new EventHandler(this.ucmbLineSpacing_SelectionChangeCommitted);
            this.mucPrinterSettings.utxbHeader.EditorButtonClick += new EditorButtonEventHandler(this.utxbHeader_EditorButtonClick);
            this.mucPrinterSettings.utxbFooter.EditorButtonClick += new EditorButtonEventHandler(this.utxbFooter_EditorButtonClick);
            this.mucPrinterSettings.ucmbSaveProfile.EditorButtonClick += new EditorButtonEventHandler(this.ucmbSaveProfile_EditorButtonClick);

            // Theme editor events keep the theme combo in step with themes that are added, deleted
            // or selected, and push value edits onto the preview grid at once.
            this.moThemeEditor.SelectedThemeChanged += new EventHandler<ThemesEventArgs>(this.moThemeEditor_SelectedThemeChanged);
            this.moThemeEditor.ThemeAdded += new EventHandler<ThemesEventArgs>(this.moThemeEditor_ThemeAdded);
            this.moThemeEditor.ThemeDeleted += new EventHandler<ThemesEventArgs>(this.moThemeEditor_ThemeDeleted);
            this.moThemeEditor.ThemeValueChanged += new EventHandler<ThemesEventArgs>(this.moThemeEditor_ThemeValueChanged);
        }

        /// <summary>
        /// Resets the page counters here because the preview's InitializePrintPreview handler does
        /// not. Each logical page then counts up from 1.
        /// </summary>
        private void ubtnPrintPreview_Click(object sender, EventArgs e)
        {
            this.miPageNumber = 0;
            this.miTotalPages = 0;
            this.mucColumnOptions.ugDataPreview.PrintPreview();
        }

        /// <summary>
        /// Creates each page control, docks it to fill pnlPages so all pages overlap, and registers
        /// it under its WizardPage key. Dictionary.Add would throw on a second call for the same
        /// key.
        /// </summary>
        private void FillPageList()
        {
            this.mucLogin = new ucLogin();
            this.mucLogin.Dock = DockStyle.Fill;
            this.pnlPages.Controls.Add(this.mucLogin);
            this.moPageList.Add(WizardPage.Login, this.mucLogin);

            this.mucProfileDB = new ucProfileDB();
            this.mucProfileDB.Dock = DockStyle.Fill;
            this.pnlPages.Controls.Add(this.mucProfileDB);
            this.moPageList.Add(WizardPage.ProfileDB, this.mucProfileDB);

            this.mucColumnOptions = new ucExportOptions();
            this.mucColumnOptions.Dock = DockStyle.Fill;
            this.pnlPages.Controls.Add(this.mucColumnOptions);
            this.moPageList.Add(WizardPage.ColumnOptions, this.mucColumnOptions);

            this.mucPrinterSettings = new ucPrinterSettings();
            this.mucPrinterSettings.Dock = DockStyle.Fill;
            this.pnlPages.Controls.Add(this.mucPrinterSettings);
            this.moPageList.Add(WizardPage.PrinterSettings, this.mucPrinterSettings);
        }

        /// <summary>The connector of the open database; the master database's while none is open.</summary>
        private CDBConnector OpenDBConnector
        {
            get { return (this.moSDKWrapper.DB != null) ? this.moSDKWrapper.DB.DBConnector : this.moSDKWrapper.SessionContext.MasterDB.DBConnector; }
        }

        /// <summary>
        /// Fills the load combo on ProfileDB and the save combo on PrinterSettings from the same
        /// cache list, in the same order. This lets ucmbSavedProfiles_SelectionChangeCommitted copy
        /// a selected index from one combo to the other.
        /// </summary>
        private void FillPrintProfileList()
        {
            UltraComboEditor lucmbSavedProfiles = this.mucProfileDB.ucmbSavedProfiles;

            this.mucProfileDB.ucmbSavedProfiles.Items.Clear();
            this.mucPrinterSettings.ucmbSaveProfile.Items.Clear();

            CCacheItems loCacheItems = null;
            // MainApplication reads only the PrintProfile items stored under the open database's
            // OID. Other initiators read every PrintProfile item in the cache.
            if (this.meAddOnInitiator == AddOnInitiator.MainApplication)
            {
                loCacheItems = this.moSDKWrapper.GetSystemCacheItems("PrintProfile", this.OpenDBConnector.OID.ToString());
            }
            else
            {
                loCacheItems = this.moSDKWrapper.GetSystemCacheItems("PrintProfile");
            }

            if (loCacheItems != null && loCacheItems.Count > 0)
            {
                for (int i = 0; i < loCacheItems.Count; i++)
                {
                    CCacheItem loCacheItem = loCacheItems.Item(i);
                    bool lbAddItem = false;

                    // StandAlone keeps every profile. Other initiators parse each profile's XML
                    // and keep only those whose ItemTypeID equals msItemTypeID, so an empty
                    // msItemTypeID keeps only profiles without an item type.
                    if (this.meAddOnInitiator == AddOnInitiator.StandAlone)
                    {
                        lbAddItem = true;
                    }
                    else
                    {
                        PrintProfile loPrintProfile = new PrintProfile(loCacheItem.ItemValue);
                        if (loPrintProfile.ItemTypeID == this.msItemTypeID)
                        {
                            lbAddItem = true;
                        }
                    }

                    if (lbAddItem)
                    {
                        // The cache OID is the item value that later reads and overwrites use.
                        // ItemKey is the text shown, which is the name SaveProfile stores a new
                        // profile under.
                        this.mucProfileDB.ucmbSavedProfiles.Items.Add(loCacheItem.OID, loCacheItem.ItemKey);
                        this.mucPrinterSettings.ucmbSaveProfile.Items.Add(loCacheItem.OID, loCacheItem.ItemKey);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the databases from GetDBList with each connector's OID as its value. These are the
        /// IDs that OpenDB, the profile's DBID and VerifyPrintProfile compare against.
        /// </summary>
        private void FillDBList()
        {
            this.mucProfileDB.ucmbDB.Items.Clear();

            CDBConnectors loCCDBConnectors = this.moSDKWrapper.GetDBList(null);

            foreach (CDBConnector loCDBConnector in loCCDBConnectors)
            {
                this.mucProfileDB.ucmbDB.Items.Add(loCDBConnector.OID, loCDBConnector.DBName);
            }
        }

        /// <summary>
        /// Offers only item types flagged IsExportable, keyed by item-type ID and shown by their
        /// plural caption, in the order the metadata collection enumerates them.
        /// </summary>
        private void FillItemTypes()
        {
            this.mucProfileDB.ucmbItemType.Items.Clear();
            foreach (ItemTypeMetadata loItemType in moMetaDataMgr.ItemTypeCollection.ItemTypes.Values)
            {
                if (loItemType.IsExportable)
                {
                    this.mucProfileDB.ucmbItemType.Items.Add(loItemType.ID, loItemType.CaptionPlural);
                }
            }
        }

        /// <summary>
        /// Entry 0, with value 0, is the standard theme. Every handler turns ID 0 into a Theme
        /// built from an empty string instead of a cache read. Cached themes follow with their
        /// OIDs.
        /// </summary>
        private void FillThemesList()
        {
            this.mucColumnOptions.ucmbThemes.Items.Clear();
            this.mucColumnOptions.ucmbThemes.Items.Add(0, StringRes.StandardTheme);

            CCacheItems loCacheItems = this.moSDKWrapper.GetSystemCacheItems("Theme");

            if (loCacheItems != null && loCacheItems.Count > 0)
            {
                for (int i = 0; i < loCacheItems.Count; i++)
                {
                    CCacheItem loCacheItem = loCacheItems.Item(i);
                    this.mucColumnOptions.ucmbThemes.Items.Add(loCacheItem.OID, loCacheItem.ItemKey);
                }
            }
        }

        /// <summary>
        /// Loads the metadata for msItemTypeID and its grid-column set. The set is found through
        /// the item type's own GridColumnsID. moSelectedColumns is then reset to the visible grid
        /// columns, in metadata order, which drops any earlier ordering.
        /// </summary>
        private void RefreshItemTypeInfo()
        {
            // Created on the first call and reused after that, so later calls clear and refill the
            // same list object.
            if (this.moSelectedColumns == null)
            {
                this.moSelectedColumns = new List<string>();
            }
            this.moSelectedColumns.Clear();

            this.moItemTypeMetaData = this.moMetaDataMgr.ItemTypeCollection[this.msItemTypeID];
            this.moGridColumnsMetaData = this.moMetaDataMgr.GridColumnsManager.GridColumnsCollection[this.moItemTypeMetaData.GridColumnsID];

            for (int i = 0; i < this.moGridColumnsMetaData.Columns.Count; i++)
            {
                GridColumnMetaData loGridColumnMetaData = (GridColumnMetaData)this.moGridColumnsMetaData.Columns[i];
                if (loGridColumnMetaData.IsVisible)
                {
                    this.moSelectedColumns.Add(loGridColumnMetaData.ID);
                }
            }
        }

        /// <summary>
        /// Rebuilds the column list with one item per metadata grid column. The key is the column
        /// ID, the text is the item type's caption, and the item is checked when the ID is in
        /// moSelectedColumns.
        /// </summary>
        private void FillColumnsList()
        {
            // Filled again when a loaded profile changes the selection.
            this.mucColumnOptions.ulsvColumns.Items.Clear();
            List<UltraListViewItem> loItems = new List<UltraListViewItem>();
            for (int i = 0; i < this.moGridColumnsMetaData.Columns.Count; i++)
            {
                GridColumnMetaData loGridColumnMetaData = (GridColumnMetaData)this.moGridColumnsMetaData.Columns[i];
                UltraListViewItem loListViewItem = new UltraListViewItem(loGridColumnMetaData.ID);
                
                loListViewItem.CheckState = this.moSelectedColumns.Contains(loGridColumnMetaData.ID) ? CheckState.Checked : CheckState.Unchecked;
                loListViewItem.Value = this.moItemTypeMetaData.Columns[loGridColumnMetaData.ID].Caption;

                loItems.Add(loListViewItem);
            }

            // The checked columns take their places in the order of moSelectedColumns, which a loaded
            // profile keeps; the unchecked ones stay where the metadata puts them.
            List<UltraListViewItem> loChecked = loItems.FindAll(lo => lo.CheckState == CheckState.Checked);
            loChecked.Sort((a, b) => this.moSelectedColumns.IndexOf(a.Key).CompareTo(this.moSelectedColumns.IndexOf(b.Key)));
            // Worked example: metadata order A, B, C, D with moSelectedColumns [C, A]. The checked
            // items sort to C, A. The checked slots (first and third) take them in turn, giving C,
            // B, A, D.
            int liChecked = 0;
            foreach (UltraListViewItem loListViewItem in loItems)
            {
                this.mucColumnOptions.ulsvColumns.Items.Add(loListViewItem.CheckState == CheckState.Checked ? loChecked[liChecked++] : loListViewItem);
            }
        }

        /// <summary>
        /// Lists every installed printer by name. The text shown is also what the printer handler
        /// copies into the profile's PrinterName.
        /// </summary>
        private void FillPrinterList()
        {
            this.mucPrinterSettings.ucmbPrinterList.Items.Clear();

            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                this.mucPrinterSettings.ucmbPrinterList.Items.Add(printer);
            }
        }

        private void SelectDefaultPrinter()
        {
            // Set the Printer combobox value to the default Printer
            PrintDocument pd = new PrintDocument();
            // A fresh PrintDocument reports the system default printer. If no exact match is
            // found, nothing is selected, and ValidatePage then refuses to print until the user
            // picks one.
            int defaultPrinter = this.mucPrinterSettings.ucmbPrinterList.FindStringExact(pd.PrinterSettings.PrinterName);

            if (defaultPrinter >= 0)
            {
                this.mucPrinterSettings.ucmbPrinterList.SelectedIndex = defaultPrinter;
            }

            pd.Dispose();
        }

        /// <summary>
        /// Appends three choices whose indexes the line-spacing handler reads: 0 keeps the default
        /// cell padding, 1 triples it, 2 quadruples it. SetPageControls calls this only while the
        /// combo is empty, so entries are never doubled.
        /// </summary>
        private void FillLineSpacing()
        {
            this.mucPrinterSettings.ucmbLineSpacing.Items.Add("Single Line");
            this.mucPrinterSettings.ucmbLineSpacing.Items.Add("1.5 Lines");
            this.mucPrinterSettings.ucmbLineSpacing.Items.Add("2 Lines");
        }

        /// <summary>
        /// Fetches one page of ItemsPerPage rows (from the logged-in user's options) and binds it
        /// to the preview. The editor value, the profile's PageNumber and the navigation buttons
        /// all follow the page number the fetcher reports, not the one requested. LastPage passes 0
        /// here, and the real last page comes back through CurrentPageNumber.
        /// </summary>
        private void FetchPageData(int piPageNumber, LoadMode peLoadMode)
        {
            this.mdtDataTable = this.moDataFetcher.FetchData(this.msItemTypeID, this.msGridColumnsID, this.msRelatedItemTypeID, this.miRelatedItemID, this.moUIFilter, piPageNumber, this.moMetaDataMgr.LoggedInUserSystemOptions.ItemsPerPage, peLoadMode);
            // Rebinding lets the grid run its InitializeLayout handler, which hides, orders and
            // formats the columns and applies the selected theme again.
            this.mucColumnOptions.ugDataPreview.DataSource = this.mdtDataTable;

            // A reported page of 0 becomes page 1, so the First and Previous buttons are disabled
            // and the editor never shows 0.
            if (this.moDataFetcher.CurrentPageNumber == 0)
            {
                this.miDataPageNumber = 1;
            }
            else
            {
                this.miDataPageNumber = this.moDataFetcher.CurrentPageNumber;
            }

            this.mucColumnOptions.unePageNavigation.Value = this.miDataPageNumber;
            this.moPrintProfile.PageNumber = this.miDataPageNumber;

            // Selecting the first row gives the Selection scope a default row, and the status
            // label reads 1 of n. An empty page selects nothing.
            if (this.mucColumnOptions.ugDataPreview.Rows.Count > 0)
            {
                this.mucColumnOptions.ugDataPreview.Rows[0].Selected = true;
            }

            this.SetDataPageNavigationButtons();
            this.UpdateSelectionStatus();
        }

        /// <summary>
        /// First and Previous are off only on page 1. Next and Last follow the fetcher's
        /// NextPageExists flag from the latest fetch, so this must run after FetchPageData has
        /// fetched.
        /// </summary>
        private void SetDataPageNavigationButtons()
        {
            if (this.miDataPageNumber == 1)
            {
                this.mucColumnOptions.unePageNavigation.ButtonsLeft[0].Enabled = false;
                this.mucColumnOptions.unePageNavigation.ButtonsLeft[1].Enabled = false;
            }
            else
            {
                this.mucColumnOptions.unePageNavigation.ButtonsLeft[0].Enabled = true;
                this.mucColumnOptions.unePageNavigation.ButtonsLeft[1].Enabled = true;
            }

            if (this.moDataFetcher.NextPageExists)
            {
                this.mucColumnOptions.unePageNavigation.ButtonsRight[0].Enabled = true;
                this.mucColumnOptions.unePageNavigation.ButtonsRight[1].Enabled = true;

            }
            else
            {
                this.mucColumnOptions.unePageNavigation.ButtonsRight[0].Enabled = false;
                this.mucColumnOptions.unePageNavigation.ButtonsRight[1].Enabled = false;
            }
        }

        /// <summary>
        /// The label text is built from StringRes.Selected2 with the number of selected rows and
        /// the number of rows on the current data page.
        /// </summary>
        private void UpdateSelectionStatus()
        {
            this.mucColumnOptions.ulblSelection.Text = Global.R1(StringRes.Selected2, this.mucColumnOptions.ugDataPreview.Selected.Rows.Count, this.mucColumnOptions.ugDataPreview.Rows.Count);
        }

        /// <summary>
        /// Shapes the first band from metadata. Columns outside moSelectedColumns are hidden.
        /// Widths come from the grid-column metadata, Date columns use the short-date format "d"
        /// and DateTime columns the general short-time format "g". The shown columns are then put
        /// in selection order, and sort arrows are set from the metadata.
        /// </summary>
        private void FormatGridColumns()
        {
            UltraGridBand loBand = this.mucColumnOptions.ugDataPreview.DisplayLayout.Bands[0];

            for (int i = 0; i < this.moGridColumnsMetaData.Columns.Count; i++)
            {
                GridColumnMetaData loGridColumnMetaData = (GridColumnMetaData)this.moGridColumnsMetaData.Columns[i];
                ColumnMetaData loColumnMetaData = this.moItemTypeMetaData.Columns[loGridColumnMetaData.ID];
                UltraGridColumn loColumn = loBand.Columns[loGridColumnMetaData.ID];

                loColumn.Hidden = !this.moSelectedColumns.Contains(loColumn.Key);
                loColumn.Width = loGridColumnMetaData.Width;

                if (loColumnMetaData.ColumnType == UIFieldTypes.Date)
                {
                    loColumn.Format = "d";
                }
                else if (loColumnMetaData.ColumnType == UIFieldTypes.DateTime)
                {
                    loColumn.Format = "g";
                }
            }

            // The shown columns stand in the order of moSelectedColumns, as the list does.
            for (int i = 0; i < this.moSelectedColumns.Count; i++)
            {
                // Example: with moSelectedColumns [C, A], C is given visible position 0 and A
                // position 1. Hidden columns are left where they were.
                loBand.Columns[this.moSelectedColumns[i]].Header.SetVisiblePosition(i, false);
            }

            if (this.moGridColumnsMetaData.SortedColumns.Count > 0)
            {
                foreach (KeyValuePair<string, UIColumnSortOrder> kvp in this.moGridColumnsMetaData.SortedColumns)
                {
                    // Only Ascending gives an up arrow. Every other sort-order value is shown as
                    // Descending.
                    if (kvp.Value == UIColumnSortOrder.Ascending)
                    {
                        loBand.Columns[kvp.Key].SortIndicator = SortIndicator.Ascending;
                    }
                    else
                    {
                        loBand.Columns[kvp.Key].SortIndicator = SortIndicator.Descending;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds moSelectedColumns from the list's checked items in list order, then unhides the
        /// column and moves its header to its place among them. Example: list C, B, A, D with C and
        /// A checked; checking B gives [C, B, A], and B goes to visible position 1.
        /// </summary>
        private void ShowGridColumn(string psColumnSchemaName, int piOrdinal)
        {
            this.moSelectedColumns.Clear();
            foreach (UltraListViewItem loListViewItem in this.mucColumnOptions.ulsvColumns.Items)
            {
                if (loListViewItem.CheckState == CheckState.Checked)
                {
                    this.moSelectedColumns.Add(loListViewItem.Key);
                }
            }

            this.mucColumnOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnSchemaName].Hidden = false;
            int liIndex = this.moSelectedColumns.IndexOf(psColumnSchemaName);

            if (liIndex >= 0)
            {
                this.mucColumnOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnSchemaName].Header.SetVisiblePosition(liIndex, false);
            }
        }

        /// <summary>
        /// Rebuilds moSelectedColumns from the list's checked items in the same way and then hides
        /// the column. The other columns keep their visible positions.
        /// </summary>
        private void HideGridColumn(string psColumnSchemaName)
        {
            this.moSelectedColumns.Clear();
            foreach (UltraListViewItem loListViewItem in this.mucColumnOptions.ulsvColumns.Items)
            {
                if (loListViewItem.CheckState == CheckState.Checked)
                {
                    this.moSelectedColumns.Add(loListViewItem.Key);
                }
            }

            this.mucColumnOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnSchemaName].Hidden = true;
        }

        /// <summary>
        /// Moves a list item by removing it and adding it again at the target. It keeps the check
        /// state and selection, rebuilds moSelectedColumns in the new list order, moves the data
        /// table column at the same index, and moves the grid header when the column is checked.
        /// </summary>
        private void MoveGridColumn(string psColumnName, int piCurrentPosition, int piNewPosition)
        {
            UltraListViewItem loListViewItem = this.mucColumnOptions.ulsvColumns.Items[piCurrentPosition];
            CheckState loCheckState = loListViewItem.CheckState;

            this.mucColumnOptions.ulsvColumns.Items.RemoveAt(piCurrentPosition);
            // The count here is taken after the removal, so a target equal to the old last index
            // becomes an append. Example: 5 items, moving index 1 to 4: after RemoveAt there are 4
            // items, 4 >= 4, so Add is used.
            if (piNewPosition >= this.mucColumnOptions.ulsvColumns.Items.Count)
            {
                this.mucColumnOptions.ulsvColumns.Items.Add(loListViewItem);
            }
            else
            {
                this.mucColumnOptions.ulsvColumns.Items.Insert(piNewPosition, loListViewItem);
            }

            // The check state read before removal is set again if the item comes back with a
            // different one, so moving a column never shows or hides it.
            if (loListViewItem.CheckState != loCheckState)
            {
                loListViewItem.CheckState = loCheckState;
            }

            // The moved item is made the only selected item, so the move buttons work on it again
            // and SetColumnMoveButtons reads its new index.
            this.mucColumnOptions.ulsvColumns.SelectedItems.Clear();
            loListViewItem.Activate();
            this.mucColumnOptions.ulsvColumns.SelectedItems.Add(loListViewItem);

            this.moSelectedColumns.Clear();
            foreach (UltraListViewItem loItem in this.mucColumnOptions.ulsvColumns.Items)
            {
                if (loItem.CheckState == CheckState.Checked)
                {
                    this.moSelectedColumns.Add(loItem.Key);
                }
            }

            int liIndex = this.moSelectedColumns.IndexOf(psColumnName);
            this.mdtDataTable.Columns[piCurrentPosition].SetOrdinal(piNewPosition);
            // An unchecked column is hidden in the grid, so only a checked one has its header
            // repositioned.
            if (liIndex >= 0)
            {
                this.mucColumnOptions.ugDataPreview.DisplayLayout.Bands[0].Columns[psColumnName].Header.SetVisiblePosition(liIndex, false);
            }
        }

        /// <summary>
        /// Enables the four move buttons from the first selected item's index. With no items or no
        /// selection all four are off. Index 0 is tested before the last index, so at the top First
        /// and Up are off, and at the bottom Down and Last are off.
        /// </summary>
        private void SetColumnMoveButtons()
        {
            if (this.mucColumnOptions.ulsvColumns.Items.Count == 0)
            {
                this.mucColumnOptions.ubtnFirst.Enabled = false;
                this.mucColumnOptions.ubtnUp.Enabled = false;
                this.mucColumnOptions.ubtnDown.Enabled = false;
                this.mucColumnOptions.ubtnLast.Enabled = false;
            }
            else if (this.mucColumnOptions.ulsvColumns.SelectedItems.Count == 0)
            {
                this.mucColumnOptions.ubtnFirst.Enabled = false;
                this.mucColumnOptions.ubtnUp.Enabled = false;
                this.mucColumnOptions.ubtnDown.Enabled = false;
                this.mucColumnOptions.ubtnLast.Enabled = false;
            }
            else
            {
                int liIndex = this.mucColumnOptions.ulsvColumns.SelectedItems[0].Index;

                if (liIndex == 0)
                {
                    this.mucColumnOptions.ubtnFirst.Enabled = false;
                    this.mucColumnOptions.ubtnUp.Enabled = false;
                    this.mucColumnOptions.ubtnDown.Enabled = true;
                    this.mucColumnOptions.ubtnLast.Enabled = true;
                }
                else if (liIndex == this.mucColumnOptions.ulsvColumns.Items.Count - 1)
                {
                    this.mucColumnOptions.ubtnFirst.Enabled = true;
                    this.mucColumnOptions.ubtnUp.Enabled = true;
                    this.mucColumnOptions.ubtnDown.Enabled = false;
                    this.mucColumnOptions.ubtnLast.Enabled = false;
                }
                else
                {
                    this.mucColumnOptions.ubtnFirst.Enabled = true;
                    this.mucColumnOptions.ubtnUp.Enabled = true;
                    this.mucColumnOptions.ubtnDown.Enabled = true;
                    this.mucColumnOptions.ubtnLast.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns the theme XML stored in the system cache under the given cache ID.
        /// </summary>
        private string GetThemeXMLFromDB(int piThemeID)
        {
            string lsThemeXML = this.moSDKWrapper.GetSystemCacheValue(piThemeID);
            return lsThemeXML;
        }

        /// <summary>
        /// Copies moTheme onto the preview grid's layout. It sets row and alternate row colors,
        /// data and header fonts with their bold and italic flags, header colors, the cell border
        /// color, and row and column lines. moTheme must be set before this runs.
        /// </summary>
        private void ApplyTheme()
        {
            UltraGridLayout loLayout = this.mucColumnOptions.ugDataPreview.DisplayLayout;

            // These defaults are overwritten below by ShowRowLines and ShowColumnLines, so the
            // final border styles depend only on the theme.
            loLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
            loLayout.Override.BorderStyleRow = UIElementBorderStyle.None;

            loLayout.Override.RowAppearance.BackColor = this.moTheme.DataRowColor1;
            // SingleColor gives alternate rows the first color too. AlternateColor uses the second
            // color. Any other style leaves the alternate appearance as it was.
            if (this.moTheme.RowColorStyle == DataRowColorStyle.SingleColor)
            {
                loLayout.Override.RowAlternateAppearance.BackColor = this.moTheme.DataRowColor1;
            }
            else if (this.moTheme.RowColorStyle == DataRowColorStyle.AlternateColor)
            {
                loLayout.Override.RowAlternateAppearance.BackColor = this.moTheme.DataRowColor2;
            }

            loLayout.Override.RowAppearance.FontData.Name = this.moTheme.DataRowFont.Name;
            loLayout.Override.RowAppearance.FontData.SizeInPoints = this.moTheme.DataRowFont.SizeInPoints;
            // The font style is a flag set. Example: Bold | Italic makes both True, and Regular
            // (no flags) makes both False.
            if ((this.moTheme.DataRowFont.Style & FontStyle.Bold) > 0)
            {
                loLayout.Override.RowAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                loLayout.Override.RowAppearance.FontData.Bold = DefaultableBoolean.False;
            }
            if ((this.moTheme.DataRowFont.Style & FontStyle.Italic) > 0)
            {
                loLayout.Override.RowAppearance.FontData.Italic = DefaultableBoolean.True;
            }
            else
            {
                loLayout.Override.RowAppearance.FontData.Italic = DefaultableBoolean.False;
            }
            loLayout.Override.RowAppearance.ForeColor = this.moTheme.DataRowFontColor;

            loLayout.Override.HeaderAppearance.BackColor = this.moTheme.HeaderBackColor;
            // BackColor2 is given the same color as BackColor, so a header gradient, if one is
            // drawn, shows as one flat color.
            loLayout.Override.HeaderAppearance.BackColor2 = this.moTheme.HeaderBackColor;
            loLayout.Override.HeaderAppearance.FontData.Name = this.moTheme.HeaderFont.Name;
            loLayout.Override.HeaderAppearance.FontData.SizeInPoints = this.moTheme.HeaderFont.SizeInPoints;
            loLayout.Override.HeaderAppearance.ForeColor = this.moTheme.HeaderFontColor;
            if ((this.moTheme.HeaderFont.Style & FontStyle.Bold) > 0)
            {
                loLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                loLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;
            }
            if ((this.moTheme.HeaderFont.Style & FontStyle.Italic) > 0)
            {
                loLayout.Override.HeaderAppearance.FontData.Italic = DefaultableBoolean.True;
            }
            else
            {
                loLayout.Override.HeaderAppearance.FontData.Italic = DefaultableBoolean.False;
            }

            loLayout.Override.CellAppearance.BorderColor = this.moTheme.LineColor;
            if (this.moTheme.ShowRowLines)
            {
                loLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            }
            else
            {
                loLayout.Override.BorderStyleRow = UIElementBorderStyle.None;
            }

            if (this.moTheme.ShowColumnLines)
            {
                loLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
            }
            else
            {
                loLayout.Override.BorderStyleCell = UIElementBorderStyle.None;
            }
        }

        /// <summary>
        /// Shows the buttons that fit the current page. Login hides Previous and Next because its
        /// own Login button moves on. Previous appears on ProfileDB only when the wizard began at
        /// Login. Print and Next share one position in the designer, and only PrinterSettings shows
        /// Print.
        /// </summary>
        private void SetNavigationButtons()
        {
            switch (this.meCurrentPage)
            {
                case WizardPage.Login:
                    {
                        this.ubtnPrevious.Visible = false;
                        this.ubtnNext.Visible = false;
                        break;
                    }
                case WizardPage.ProfileDB:
                    {
                        if (this.meFirstPage == WizardPage.ProfileDB)
                        {
                            this.ubtnPrevious.Visible = false;
                        }
                        else
                        {
                            this.ubtnPrevious.Visible = true;
                        }
                        this.ubtnNext.Visible = true;

                        break;
                    }
                case WizardPage.ColumnOptions:
                    {
                        // meFirstPage is only ever Login or ProfileDB, so in practice this branch
                        // always shows Previous.
                        if (this.meFirstPage == WizardPage.ColumnOptions)
                        {
                            this.ubtnPrevious.Visible = false;
                        }
                        else
                        {
                            this.ubtnPrevious.Visible = true;
                        }
                        this.ubtnNext.Visible = true;
                        this.ubtnPrint.Visible = false;
                        break;
                    }
                case WizardPage.PrinterSettings:
                    {
                        this.ubtnPrevious.Visible = true;
                        this.ubtnPrint.Visible = true;
                        this.ubtnNext.Visible = false;

                        break;
                    }
            }
        }

        /// <summary>
        /// Checks only the page being left. Login needs a user name. ProfileDB needs a database and
        /// an item type selected. PrinterSettings needs a printer. ColumnOptions has no checks. A
        /// failure shows an information box and returns false, and callers then stay on the page.
        /// </summary>
        private bool ValidatePage()
        {
            switch (this.meCurrentPage)
            {
                case WizardPage.Login:
                    {
                        if (string.IsNullOrEmpty(this.mucLogin.utxbUserName.Text))
                        {
                            MessageBox.Show(this, StringRes.MustEnterUserName, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.mucLogin.utxbUserName.Focus();
                            return false;
                        }

                        break;
                    }
                case WizardPage.ProfileDB:
                    {
                        if (this.mbProfileDBPageChanged)
                        {
                            if (this.mucProfileDB.ucmbSavedProfiles.SelectedIndex >= 0)
                            {
                                string lsProfileXmlData = string.Empty;
                                lsProfileXmlData = this.moSDKWrapper.GetSystemCacheValue(this.mucProfileDB.ucmbSavedProfiles.Text, this.moPrintProfile.DBID.ToString(), "PrintProfile");
                            }
                        }

                        if (this.mucProfileDB.ucmbDB.SelectedIndex == -1)
                        {
                            MessageBox.Show(this, StringRes.MustSpecifyDBToExportfrom, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.mucLogin.utxbUserName.Focus();
                            return false;
                        }

                        if (this.mucProfileDB.ucmbItemType.SelectedIndex == -1)
                        {
                            MessageBox.Show(this, StringRes.MustSpecifyItemTypeToExport, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.mucLogin.utxbUserName.Focus();
                            return false;
                        }

                        break;
                    }
                case WizardPage.PrinterSettings:
                    {
                        if (this.mucPrinterSettings.ucmbPrinterList.SelectedIndex == -1)
                        {
                            MessageBox.Show(this, StringRes.MustSelectPrinterToPrintTo, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.mucPrinterSettings.ucmbPrinterList.Focus();
                            return false;
                        }

                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// Prepares a page when it is shown. Each list is filled only while it is empty, and
        /// ProfileDB's setup runs once, so choices the user has made survive going back and forth.
        /// </summary>
        private void SetPageControls(WizardPage peWizardPage)
        {
            switch (peWizardPage)
            {
                case WizardPage.Login:
                    {
                        this.mucLogin.utxbUserName.Focus();
                        break;
                    }
                case WizardPage.ProfileDB:
                    {
                        // For MainApplication the open database and the caller's item type are
                        // selected and both combos disabled. The database choice is made under
                        // mbInternalChange, and the profile's DBID is set directly because its
                        // handler must not reopen the database.
                        if (!this.mbProfileDBPageLoaded)
                        {
                            if (this.mucProfileDB.ucmbSavedProfiles.Items.Count == 0)
                            {
                                this.FillPrintProfileList();
                            }

                            if (this.mucProfileDB.ucmbDB.Items.Count == 0)
                            {
                                this.FillDBList();
                            }

                            if (this.meAddOnInitiator == AddOnInitiator.MainApplication)
                            {
                                // if triggered from menubar, select the db we are running the add-on from and disable combobox
                                ValueListItem loItem = this.mucProfileDB.ucmbDB.Items.ValueList.FindByDataValue(this.OpenDBConnector.OID);
                                if (loItem != null)
                                {
                                    this.mbInternalChange = true;
                                    this.mucProfileDB.ucmbDB.SelectedItem = loItem;
                                    this.mbProfileDBPageChanged = true;
                                    this.mbInternalChange = false;
                                }
                                this.moPrintProfile.DBID = this.OpenDBConnector.OID;
                                this.mucProfileDB.ucmbDB.Enabled = false;

                                if (this.mucProfileDB.ucmbItemType.Items.Count == 0)
                                {
                                    this.FillItemTypes();
                                }

                                // if triggered from menubar, select the given item type and disable combobox
                                ValueListItem loItemType = this.mucProfileDB.ucmbItemType.Items.ValueList.FindByDataValue(this.msItemTypeID);
                                // The page is marked changed for the item type only when the
                                // selection actually moves, so a repeated pass does not force a
                                // rebuild by itself.
                                if (loItemType != null && this.mucProfileDB.ucmbItemType.SelectedItem != loItemType)
                                {
                                    this.mucProfileDB.ucmbItemType.SelectedItem = loItemType;
                                    this.mbProfileDBPageChanged = true;
                                }

                                this.mucProfileDB.ucmbItemType.Enabled = false;
                            }

                            this.mbProfileDBPageLoaded = true;
                        }
                        this.mucProfileDB.ucmbSavedProfiles.Focus();
                        break;
                    }
                // Fills the themes once and falls back to the standard theme when nothing is
                // selected. After a profile, database or item-type change, it rebuilds the column
                // list, selects its first item, and fetches data and columns for the stored data
                // page.
                case WizardPage.ColumnOptions:
                    {
                        if (this.mucColumnOptions.ucmbThemes.Items.Count == 0)
                        {
                            this.FillThemesList();
                        }

                        if (this.mucColumnOptions.ucmbThemes.SelectedIndex < 0)
                        {
                            // The theme is not applied here. The InitializeLayout handler reads
                            // this selection when the fetch below rebinds the grid.
                            this.mucColumnOptions.ucmbThemes.SelectedIndex = 0;
                        }

                        if (this.mbProfileDBPageChanged)
                        {
                            this.FillColumnsList();
                            if (this.mucColumnOptions.ulsvColumns.Items.Count > 0)
                            {
                                this.mucColumnOptions.ulsvColumns.SelectedItems.Clear();
                                this.mucColumnOptions.ulsvColumns.SelectedItems.Add(this.mucColumnOptions.ulsvColumns.Items[0]);
                            }
                            this.SetColumnMoveButtons();
                            // ColumnAndData is used because the item type may have changed. Page
                            // navigation afterwards fetches DataOnly.
                            this.FetchPageData(this.miDataPageNumber, LoadMode.ColumnAndData);
                            this.SetDataPageNavigationButtons();
                            this.UpdateSelectionStatus();

                            // Clearing the flag means a later return to this page keeps the user's
                            // column order and the current data page.
                            this.mbProfileDBPageChanged = false;
                        }
                        break;
                    }
                case WizardPage.PrinterSettings:
                    {
                        // Printers and the default printer are looked up once. Line spacing is
                        // filled once and starts at index 0, single line.
                        if (this.mucPrinterSettings.ucmbPrinterList.Items.Count == 0)
                        {
                            this.FillPrinterList();
                            this.SelectDefaultPrinter();
                        }

                        if (this.mucPrinterSettings.ucmbLineSpacing.Items.Count == 0)
                        {
                            this.FillLineSpacing();
                            this.mucPrinterSettings.ucmbLineSpacing.SelectedIndex = 0;
                        }
                        break;
                    }
            }
        }


        /// <summary>
        /// Swaps page visibility with layout suspended, then prepares the page and only after that
        /// records it as current. SetNavigationButtons reads meCurrentPage, so it has to run last.
        /// </summary>
        private void ShowPage(WizardPage peWizardPage)
        {
            this.SuspendLayout();

            // hide all pages
            foreach (UserControl page in this.moPageList.Values)
            {
                page.Visible = false;
            }

            // show requested page
            this.moPageList[peWizardPage].Visible = true;
            this.ResumeLayout();

            this.SetPageControls(peWizardPage);
            this.meCurrentPage = peWizardPage;

            this.SetNavigationButtons();
        }

        /// <summary>
        /// Saves the wizard's state under the name typed or chosen in the save combo. A listed
        /// profile is overwritten after a Yes/No confirmation; any other name becomes a new cache
        /// item stored under the open database. New entries are added only to this combo, not to
        /// the ProfileDB load list.
        /// </summary>
        private void SaveProfile()
        {
            UltraComboEditor lucmbSaveProfile = this.mucPrinterSettings.ucmbSaveProfile;

            if (string.IsNullOrEmpty(lucmbSaveProfile.Text))
            {
                MessageBox.Show(StringRes.MustSpecifyPrintProfileName, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                lucmbSaveProfile.Focus();
                return;
            }

            string lsProfileName = lucmbSaveProfile.Text;
            // -1 marks a new profile. Choosing a listed entry gives its cache OID, for example 17,
            // which sends the save down the overwrite path.
            int liCacheValueID = -1;
            if (lucmbSaveProfile.SelectedIndex >= 0)
            {
                liCacheValueID = Convert.ToInt32(lucmbSaveProfile.SelectedItem.DataValue);
            }

            if (liCacheValueID > 0)
            {
                DialogResult leDialogResult = MessageBox.Show(Global.R1(StringRes.ConfirmPrintProfileOverwrite1, lsProfileName), Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (leDialogResult == DialogResult.No)
                {
                    lucmbSaveProfile.Focus();
                    return;
                }
            }


            // The same fields as in ubtnPrint_Click are copied in, so a saved profile matches what
            // would be printed: item type, schema name, theme, filter and column order.
            this.moPrintProfile.ItemTypeID = this.moItemTypeMetaData.ID;
            this.moPrintProfile.EntitySchemaName = this.moItemTypeMetaData.SchemaName;
            this.moPrintProfile.PrintTheme = this.moTheme;
            this.moPrintProfile.Filter = this.moUIFilter;
            this.moPrintProfile.SelectedColumns = this.moSelectedColumns;

            string lsProfileXmlData = this.moPrintProfile.WriteProfileToXML();

            int liNewCacheValueID = 0;
            if (liCacheValueID > 0)
            {
                liNewCacheValueID = this.moSDKWrapper.SetSystemCacheValue(liCacheValueID, lsProfileXmlData);
            }
            else
            {
                // New profiles are stored in the system cache against the currently open database,
                // where FillPrintProfileList and the saved-profile combo read them.
                liNewCacheValueID = this.moSDKWrapper.SetSystemCacheValue(lsProfileName, this.OpenDBConnector.OID.ToString(), "PrintProfile", lsProfileXmlData);
            }

            // Only a save that created a new cache item (ID above 0 from a name that was not
            // selected) appends it to the save combo.
            if (liNewCacheValueID > 0 && liCacheValueID == -1)
            {
                lucmbSaveProfile.Items.Add(liNewCacheValueID, lsProfileName);
            }
        }

        /// <summary>
        /// Shows a progress label and bar while it parses the profile XML. For StandAlone the
        /// profile's DBID must be one of the database combo's OIDs, so FillDBList has to have run.
        /// Other initiators only parse. The finally block hides the progress UI on every exit,
        /// including a parse exception, which still reaches the caller.
        /// </summary>
        private bool VerifyPrintProfile(string psProfileXmlData)
        {
            this.mucProfileDB.ulblVerifyProfile.Visible = true;
            this.mucProfileDB.upbVerifyProfile.Value = 0;
            this.mucProfileDB.upbVerifyProfile.Visible = true;
            // DoEvents lets the label and bar paint before the parse blocks the UI thread.
            Application.DoEvents();

            try
            {
                PrintProfile loPrintProfile = new PrintProfile(psProfileXmlData);

                if (this.meAddOnInitiator == AddOnInitiator.StandAlone)
                {
                    bool lbPrintProfileRelatedtoThisDB = false;
                    foreach (ValueListItem loItem in this.mucProfileDB.ucmbDB.Items)
                    {
                        int liDBID = Convert.ToInt32(loItem.DataValue);
                        if (loPrintProfile.DBID == liDBID)
                        {
                            lbPrintProfileRelatedtoThisDB = true;
                            break;
                        }
                    }

                    if (!lbPrintProfileRelatedtoThisDB)
                    {
                        MessageBox.Show(this, StringRes.PrintProfileDBNotFound, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                this.mucProfileDB.upbVerifyProfile.Value = 10;
                Application.DoEvents();

                return true;
            }
            finally
            {
                this.mucProfileDB.ulblVerifyProfile.Visible = false;
                this.mucProfileDB.upbVerifyProfile.Value = 0;
                this.mucProfileDB.upbVerifyProfile.Visible = false;
            }
        }

        /// <summary>
        /// Wrap text turns on multi-line cells with freely auto-sized rows so that long values grow
        /// downward. Otherwise rows keep a fixed height and text stays on one line.
        /// </summary>
        private void SetPrintLayout(UltraGridLayout poLayout)
        {
            if (this.mucPrinterSettings.uchkWrapText.Checked)
            {
                poLayout.Override.CellMultiLine = DefaultableBoolean.True;
                poLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;
                poLayout.Override.RowSizing = RowSizing.AutoFree;
            }
            else
            {
                poLayout.Override.CellMultiLine = DefaultableBoolean.False;
                poLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;
                poLayout.Override.RowSizing = RowSizing.Fixed;
            }
        }

        /// <summary>
        /// Expands the header and footer tokens &amp;[TAB], &amp;[Date] and &amp;[Time] once per
        /// print job. &amp;[Page] is left for the per-page handler. The profile's font is applied
        /// only when one is set. Example: "Orders&amp;[TAB]&amp;[Date]" becomes "Orders", a tab,
        /// and today's short date.
        /// </summary>
        private void SetPageLayout(LogicalPageLayoutInfo poLogicalPageLayoutInfo)
        {
            if (!string.IsNullOrEmpty(this.moPrintProfile.HeaderText))
            {
                string lsHeaderText = this.moPrintProfile.HeaderText;
                lsHeaderText = lsHeaderText.Replace("&[TAB]", "\t");
                // The date comes from the current culture's short date format.
                lsHeaderText = lsHeaderText.Replace("&[Date]", System.DateTime.Now.Date.ToShortDateString());
                // The current culture's short time format, as for the date.
                lsHeaderText = lsHeaderText.Replace("&[Time]", System.DateTime.Now.ToShortTimeString());

                poLogicalPageLayoutInfo.PageHeader = lsHeaderText;

                if (this.moPrintProfile.HeaderFont != null)
                {
                    poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Name = this.moPrintProfile.HeaderFont.Name;
                    poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.SizeInPoints = this.moPrintProfile.HeaderFont.SizeInPoints;
                    if (this.moPrintProfile.HeaderFont.Bold)
                    {
                        poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    else
                    {
                        poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Bold = DefaultableBoolean.False;
                    }
                    if (this.moPrintProfile.HeaderFont.Italic)
                    {
                        poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Italic = DefaultableBoolean.True;
                    }
                    else
                    {
                        poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Italic = DefaultableBoolean.False;
                    }
                    if (this.moPrintProfile.HeaderFont.Underline)
                    {
                        poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Underline = DefaultableBoolean.True;
                    }
                    else
                    {
                        poLogicalPageLayoutInfo.PageHeaderAppearance.FontData.Underline = DefaultableBoolean.False;
                    }
                }
            }

            if (!string.IsNullOrEmpty(this.moPrintProfile.FooterText))
            {
                string lsFooterText = this.moPrintProfile.FooterText;
                lsFooterText = lsFooterText.Replace("&[TAB]", "\t");
                lsFooterText = lsFooterText.Replace("&[Date]", System.DateTime.Now.Date.ToShortDateString());
                lsFooterText = lsFooterText.Replace("&[Time]", System.DateTime.Now.ToShortTimeString());

                poLogicalPageLayoutInfo.PageFooter = lsFooterText;

                if (this.moPrintProfile.FooterFont != null)
                {
                    poLogicalPageLayoutInfo.PageFooterAppearance.FontData.Name = this.moPrintProfile.FooterFont.Name;
                    poLogicalPageLayoutInfo.PageFooterAppearance.FontData.SizeInPoints = this.moPrintProfile.FooterFont.SizeInPoints;
                    if (this.moPrintProfile.FooterFont.Bold)
                    {
                        poLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.True;
                    }
                    else
                    {
                        poLogicalPageLayoutInfo.PageFooterAppearance.FontData.Bold = DefaultableBoolean.False;
                    }
                    if (this.moPrintProfile.FooterFont.Italic)
                    {
                        poLogicalPageLayoutInfo.PageFooterAppearance.FontData.Italic = DefaultableBoolean.True;
                    }
                    else
                    {
                        poLogicalPageLayoutInfo.PageFooterAppearance.FontData.Italic = DefaultableBoolean.False;
                    }
                    if (this.moPrintProfile.FooterFont.Underline)
                    {
                        poLogicalPageLayoutInfo.PageFooterAppearance.FontData.Underline = DefaultableBoolean.True;
                    }
                    else
                    {
                        poLogicalPageLayoutInfo.PageFooterAppearance.FontData.Underline = DefaultableBoolean.False;
                    }
                }

            }

            // With auto-fit on, the column-span editor sets how many pages wide the output may be.
            // Otherwise -1 is passed.
            if (this.mucPrinterSettings.uchkAutoFit.Checked)
            {
                poLogicalPageLayoutInfo.FitWidthToPages = Convert.ToInt32(this.mucPrinterSettings.uneColumnSpan.Value);
            }
            else
            {
                poLogicalPageLayoutInfo.FitWidthToPages = -1;
            }
        }

        #endregion Helper Methods


        #region Event Handlers

        /// <summary>
        /// Runs ProfileDB's one-time setup before the first page appears, so its lists and locked
        /// combos are ready whichever page opens. The later ShowPage of ProfileDB then only moves
        /// the focus.
        /// </summary>
        private void frmPrintWizard_Load(object sender, EventArgs e)
        {
            this.meCurrentPage = this.meFirstPage;
            this.mbProfileDBPageLoaded = false;
            this.SetPageControls(WizardPage.ProfileDB);
            this.ShowPage(this.meCurrentPage);
        }

        /// <summary>
        /// The Login page's own button checks the user name and moves on to ProfileDB.
        /// </summary>
        private void ubtnLogin_Click(object sender, EventArgs e)
        {
            if (this.ValidatePage())
            {
                this.ShowPage(WizardPage.ProfileDB);
            }
        }

        /// <summary>
        /// Loads the chosen saved profile. A profile that fails to verify disables the direct-print
        /// button and leaves the current profile as it was. Otherwise it replaces the profile and
        /// mirrors the index into the save combo, which is filled in the same order. For StandAlone
        /// it also selects the profile's database and item type and reloads that item type's
        /// metadata.
        /// </summary>
        private void ucmbSavedProfiles_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor lucombo = (UltraComboEditor)sender;
            int liCacheValueID = Convert.ToInt32(lucombo.SelectedItem.DataValue);

            string lsProfileXmlData = this.moSDKWrapper.GetSystemCacheValue(liCacheValueID);
            if (!this.VerifyPrintProfile(lsProfileXmlData))
            {
                this.mucProfileDB.ubtnExportSaveProfile.Enabled = false;
                return;
            }

            this.moPrintProfile = new PrintProfile(lsProfileXmlData);
            this.mucPrinterSettings.ucmbSaveProfile.SelectedIndex = lucombo.SelectedIndex;
            this.mucProfileDB.ubtnExportSaveProfile.Enabled = true;

            if (this.meAddOnInitiator == AddOnInitiator.StandAlone)
            {
                ValueListItem loItem = this.mucProfileDB.ucmbDB.Items.ValueList.FindByDataValue(this.moPrintProfile.DBID);
                if (loItem != null)
                {
                    this.mucProfileDB.ucmbDB.SelectedItem = loItem;
                }

                ValueListItem loItemType = this.mucProfileDB.ucmbItemType.Items.ValueList.FindByDataValue(this.moPrintProfile.ItemTypeID);
                if (loItemType != null)
                {
                    this.mucProfileDB.ucmbItemType.SelectedItem = loItemType;
                }
                // msItemTypeID must be set before RefreshItemTypeInfo, which reads it to load
                // metadata and reset the columns that the profile's list then replaces.
                this.msItemTypeID = this.moPrintProfile.ItemTypeID;
                this.RefreshItemTypeInfo();

                this.mbProfileDBPageChanged = true;
            }

            // The loaded profile's columns in its order (the ColumnOptions page fills its list
            // again) and its scope; the options follow PrintScope's order after None.
            this.moSelectedColumns.Clear();
            // The profile's column order replaces the defaults. FillColumnsList later places the
            // checked items in this order.
            this.moSelectedColumns.AddRange(this.moPrintProfile.SelectedColumns);
            this.mbProfileDBPageChanged = true;
            this.mucColumnOptions.uosScope.CheckedIndex = (int)this.moPrintProfile.Scope - 1;
        }

        /// <summary>
        /// Goes straight to the printer page with the loaded profile; a profile that fails to verify
        /// disables it. The ColumnOptions page is prepared on the way (its columns and data page),
        /// as Next would show it.
        /// </summary>
        private void ubtnExportSaveProfile_Click(object sender, EventArgs e)
        {
            if (this.ValidatePage())
            {
                // SetPageControls is used here instead of ShowPage, so the column list and data
                // are built while the ColumnOptions control stays hidden.
                this.SetPageControls(WizardPage.ColumnOptions);
                this.ShowPage(WizardPage.PrinterSettings);
            }
        }

        /// <summary>
        /// On a user's choice, opens that database through the SDK and records its OID on the
        /// profile. Code-driven selections made under mbInternalChange are skipped.
        /// </summary>
        private void ucmbDB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!this.mbInternalChange)
            {
                UltraComboEditor lucombo = (UltraComboEditor)sender;
                int liDBID = Convert.ToInt32(lucombo.SelectedItem.DataValue);
                this.moSDKWrapper.OpenDB(liDBID);
                this.moPrintProfile.DBID = liDBID;
            }
        }

        /// <summary>
        /// On a user's choice, stores the item type on the profile, reloads its metadata and resets
        /// the selected columns to that type's visible defaults.
        /// </summary>
        private void ucmbItemType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!this.mbInternalChange)
            {
                UltraComboEditor lucombo = (UltraComboEditor)sender;
                this.moPrintProfile.ItemTypeID = Convert.ToString(lucombo.SelectedItem.DataValue);
                this.msItemTypeID = this.moPrintProfile.ItemTypeID;
                this.RefreshItemTypeInfo();
                this.moPrintProfile.EntitySchemaName = this.moItemTypeMetaData.SchemaName;
                // The ColumnOptions page rebuilds its columns and data for the new item type.
                this.mbProfileDBPageChanged = true;
            }
        }

        /// <summary>
        /// Takes the table the fetcher delivers with its columns and binds it to the preview grid.
        /// DoEvents lets the grid repaint before control returns to the fetcher.
        /// </summary>
        private void moDataFetcher_ColumnsLoaded(object sender, DataFetcherEventArgs e)
        {
            this.mdtDataTable = e.Data;

            this.mucColumnOptions.ugDataPreview.DataSource = this.mdtDataTable;
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the theme editor on the selected theme's cache ID. Its events update the combo and
        /// the preview.
        /// </summary>
        private void ucmbThemes_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraComboEditor lucombo = (UltraComboEditor)sender;
            // After a theme is deleted nothing is selected, and the editor opens on the standard theme (ID 0).
            int liThemeID = lucombo.SelectedItem == null ? 0 : Convert.ToInt32(lucombo.SelectedItem.DataValue);

            this.moThemeEditor.Load(liThemeID);
        }

        /// <summary>
        /// ID 0 builds the standard theme from an empty string; any other ID reads the theme XML
        /// from the cache. The result is applied to the preview at once.
        /// </summary>
        private void ucmbThemes_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor lucombo = (UltraComboEditor)sender;
            int liThemeID = Convert.ToInt32(lucombo.SelectedItem.DataValue);

            if (liThemeID == 0)
            {
                this.moTheme = new Theme(string.Empty);
            }
            else
            {
                string lsThemeXML = this.GetThemeXMLFromDB(liThemeID);
                this.moTheme = new Theme(lsThemeXML);
            }
            this.ApplyTheme();
        }

        /// <summary>
        /// Runs when the grid is bound to data. It lays out the columns, then builds the theme
        /// again from the combo selection and applies it, because a new binding brings a fresh
        /// layout.
        /// </summary>
        private void ugDataPreview_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            this.FormatGridColumns();
            if (this.mucColumnOptions.ucmbThemes.SelectedIndex >= 0)
            {
                int liThemeID = Convert.ToInt32(this.mucColumnOptions.ucmbThemes.SelectedItem.DataValue);
                if (liThemeID == 0)
                {
                    this.moTheme = new Theme(string.Empty);
                }
                else
                {
                    string lsThemeXML = this.GetThemeXMLFromDB(liThemeID);
                    this.moTheme = new Theme(lsThemeXML);
                }
                this.ApplyTheme();
            }
        }

        /// <summary>
        /// Keeps the "selected of total" label in step with the grid's row selection.
        /// </summary>
        private void ugDataPreview_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.UpdateSelectionStatus();
        }

        /// <summary>
        /// Maps each navigation button key to a page number. First is 1, Previous is one below,
        /// Next is one above, and Last is 0, which the fetcher resolves. Unknown keys stay at -1
        /// and fetch nothing. Example: on page 3, Previous fetches page 2.
        /// </summary>
        private void unePageNavigation_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            int liDataPageNumber = -1;

            switch (e.Button.Key)
            {
                case "FirstPage":
                    {
                        liDataPageNumber = 1;
                        break;
                    }
                case "PreviousPage":
                    {
                        liDataPageNumber = this.miDataPageNumber - 1;
                        break;
                    }
                case "NextPage":
                    {
                        liDataPageNumber = this.miDataPageNumber + 1;
                        break;
                    }
                case "LastPage":
                    {
                        liDataPageNumber = 0;
                        break;
                    }
            }

            if (liDataPageNumber >= 0)
            {
                this.FetchPageData(liDataPageNumber, LoadMode.DataOnly);
            }
        }

        /// <summary>
        /// Enter fetches the typed page when it is above 0 and differs from the current one. A page
        /// past the end shows whatever page number the fetcher reports.
        /// </summary>
        private void unePageNavigation_KeyDown(object sender, KeyEventArgs e)
        {
            UltraNumericEditor luneditor = (UltraNumericEditor)sender;

            if (e.KeyCode == Keys.Return && luneditor.Value != null)
            {
                int liDataPageNumber = Convert.ToInt32(luneditor.Value);
                if (liDataPageNumber > 0 && liDataPageNumber != this.miDataPageNumber)
                {
                    this.FetchPageData(liDataPageNumber, LoadMode.DataOnly);
                }
            }
        }

        /// <summary>
        /// The move buttons are enabled only while an item is selected, so SelectedItems[0] exists.
        /// The item's current index is the source position.
        /// </summary>
        private void ubtnFirst_Click(object sender, EventArgs e)
        {
            UltraListViewItem loItem = this.mucColumnOptions.ulsvColumns.SelectedItems[0];
            this.MoveGridColumn(loItem.Key, loItem.Index, 0);
            this.SetColumnMoveButtons();
        }

        private void ubtnUp_Click(object sender, EventArgs e)
        {
            UltraListViewItem loItem = this.mucColumnOptions.ulsvColumns.SelectedItems[0];
            int liCurrentIndex = loItem.Index;

            this.MoveGridColumn(loItem.Key, liCurrentIndex, liCurrentIndex - 1);
            this.SetColumnMoveButtons();
        }

        private void ubtnDown_Click(object sender, EventArgs e)
        {
            UltraListViewItem loItem = this.mucColumnOptions.ulsvColumns.SelectedItems[0];
            int liCurrentIndex = loItem.Index;

            this.MoveGridColumn(loItem.Key, liCurrentIndex, liCurrentIndex + 1);
            this.SetColumnMoveButtons();
        }

        private void ubtnLast_Click(object sender, EventArgs e)
        {
            UltraListViewItem loItem = this.mucColumnOptions.ulsvColumns.SelectedItems[0];

            // The last index is counted before the removal, which makes MoveGridColumn append the
            // item.
            this.MoveGridColumn(loItem.Key, loItem.Index, this.mucColumnOptions.ulsvColumns.Items.Count - 1);
            this.SetColumnMoveButtons();
        }

        private void ulsvColumns_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            this.SetColumnMoveButtons();
        }

        /// <summary>
        /// Clicking anywhere in the list toggles a check, so the toggled item is selected first
        /// when it is not already the selected one. Its grid column is then shown or hidden to
        /// match.
        /// </summary>
        private void ulsvColumns_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            UltraListView lolistview = (UltraListView)sender;

            // ItemCheckStateChanged when you click anywhere in the listview.
            // Below statement highlights the correct item!
            bool mbSelectItem = false;
            if (lolistview.SelectedItems.Count == 0)
            {
                mbSelectItem = true;
            }
            else
            {
                if (lolistview.SelectedItems[0].Index != e.Item.Index)
                {
                    mbSelectItem = true;
                }
            }

            if (mbSelectItem)
            {
                lolistview.SelectedItems.Clear();
                lolistview.SelectedItems.Add(e.Item);
                e.Item.Activate();
            }

            if (e.Item.CheckState == CheckState.Checked)
            {
                // ShowGridColumn places the column by its rank among the checked items in list
                // order.
                this.ShowGridColumn(e.Item.Key, e.Item.Index);
            }
            else
            {
                this.HideGridColumn(e.Item.Key);
            }

        }

        /// <summary>
        /// Stores the column-names choice on the profile for saving and printing.
        /// </summary>
        private void uchkPrintColumnNames_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor lucheditor = (UltraCheckEditor)sender;
            this.moPrintProfile.PrintColumnNames = lucheditor.Checked;
        }

        private void uosScope_ValueChanged(object sender, EventArgs e)
        {
            UltraOptionSet luosscope = (UltraOptionSet)sender;
            switch (luosscope.CheckedIndex)
            {
                // Option indexes 0 to 2 map to the scopes in option-set order (current page, all
                // pages, selected); any other index leaves the scope unchanged.
                case 0:
                    {
                        this.moPrintProfile.Scope = PrintScope.CurrentPage;
                        break;
                    }
                case 1:
                    {
                        this.moPrintProfile.Scope = PrintScope.AllPages;
                        break;
                    }
                case 2:
                    {
                        this.moPrintProfile.Scope = PrintScope.Selection;
                        break;
                    }
            }
        }

        /// <summary>
        /// Selects the combo entry found by the theme's name. A name that is not found gives -1,
        /// which clears the selection.
        /// </summary>
        void moThemeEditor_SelectedThemeChanged(object sender, ThemesEventArgs e)
        {
            int liIndex = this.mucColumnOptions.ucmbThemes.FindString(e.ThemeName);
            this.mucColumnOptions.ucmbThemes.SelectedIndex = liIndex;
        }

        /// <summary>
        /// New themes are appended at the end with their cache ID as value, after the standard
        /// entry and the cached themes.
        /// </summary>
        void moThemeEditor_ThemeAdded(object sender, ThemesEventArgs e)
        {
            this.mucColumnOptions.ucmbThemes.Items.Insert(this.mucColumnOptions.ucmbThemes.Items.Count, e.ThemeID, e.ThemeName);
        }

        /// <summary>
        /// The entry is selected before it is removed, so afterwards the combo has no selection.
        /// </summary>
        void moThemeEditor_ThemeDeleted(object sender, ThemesEventArgs e)
        {
            int liIndex = this.mucColumnOptions.ucmbThemes.FindString(e.ThemeName);
            this.mucColumnOptions.ucmbThemes.SelectedIndex = liIndex;

            if (liIndex >= 0)
            {
                this.mucColumnOptions.ucmbThemes.Items.RemoveAt(liIndex);
            }
        }

        /// <summary>
        /// Applies an edited theme straight from the editor, without reading the cache, so the
        /// preview follows each change.
        /// </summary>
        void moThemeEditor_ThemeValueChanged(object sender, ThemesEventArgs e)
        {
            this.moTheme = e.NewTheme;
            this.ApplyTheme();
        }

        /// <summary>
        /// Resets the cell padding to its default before scaling it, so repeated choices do not
        /// multiply. Index 1 triples the reset padding, index 2 quadruples it, and index 0 keeps
        /// it.
        /// </summary>
        private void ucmbLineSpacing_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor lucmbLineSpacing = (UltraComboEditor)sender;

            this.mucColumnOptions.ugDataPreview.DisplayLayout.Override.ResetCellPadding();
            if (lucmbLineSpacing.SelectedIndex == 1)
            {
                this.mucColumnOptions.ugDataPreview.DisplayLayout.Override.CellPadding *= 3;
            }
            else if (lucmbLineSpacing.SelectedIndex == 2)
            {
                this.mucColumnOptions.ugDataPreview.DisplayLayout.Override.CellPadding *= 4;
            }
        }

        /// <summary>
        /// Edits the header text and font in a dialog that starts with the profile's current
        /// values. Only OK writes them back; any other result leaves the profile unchanged.
        /// </summary>
        private void utxbHeader_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor lutxb = (UltraTextEditor)sender;
            frmTextOptions lfrmTextOptions = new frmTextOptions(this.moPrintProfile.HeaderText, this.moPrintProfile.HeaderFont);
            lfrmTextOptions.Text = "Header";

            if (lfrmTextOptions.ShowDialog() == DialogResult.OK)
            {
                this.moPrintProfile.HeaderText = lfrmTextOptions.FormattingText;
                this.moPrintProfile.HeaderFont = lfrmTextOptions.SelectedFont;
            }
        }

        /// <summary>
        /// The footer counterpart of the header editor. OK stores the footer text and font on the
        /// profile.
        /// </summary>
        private void utxbFooter_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor lutxb = (UltraTextEditor)sender;
            frmTextOptions lfrmTextOptions = new frmTextOptions(this.moPrintProfile.FooterText, this.moPrintProfile.FooterFont);
            lfrmTextOptions.Text = "Footer";

            if (lfrmTextOptions.ShowDialog() == DialogResult.OK)
            {
                this.moPrintProfile.FooterText = lfrmTextOptions.FormattingText;
                this.moPrintProfile.FooterFont = lfrmTextOptions.SelectedFont;
            }
        }

        private void ucmbSaveProfile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            this.SaveProfile();
        }

        /// <summary>
        /// Sizes the preview dialog to the working area of the screen showing the form (left, width
        /// and height), then applies the profile's printer settings and the row and page layout.
        /// The page counters were already reset by the preview button.
        /// </summary>
        private void ugDataPreview_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
        {
            System.Drawing.Rectangle loScreenRectangle = Screen.FromHandle(this.Handle).WorkingArea;
            e.PrintPreviewSettings.DialogLeft = loScreenRectangle.Left;
            e.PrintPreviewSettings.DialogWidth = loScreenRectangle.Width;
            e.PrintPreviewSettings.DialogHeight = loScreenRectangle.Height;

            e.PrintDocument.PrinterSettings = this.moPrintProfile.PrinterSettings;
            e.PrintDocument.OriginAtMargins = false;

            this.SetPrintLayout(e.PrintLayout);
            this.SetPageLayout(e.DefaultLogicalPageLayoutInfo);
        }

        /// <summary>
        /// Runs once per logical page. The counters go up first, so the first page is 1. Example:
        /// on the third page, "Page &amp;[Page]" in the header becomes "Page 3".
        /// </summary>
        private void ugDataPreview_InitializeLogicalPrintPage(object sender, CancelableLogicalPrintPageEventArgs e)
        {
            this.miPageNumber++;
            this.miTotalPages++;

            string lsTempPageHeader = e.LogicalPageLayoutInfo.PageHeader;
            if (!string.IsNullOrEmpty(lsTempPageHeader))
            {
                lsTempPageHeader = lsTempPageHeader.Replace("&[Page]", this.miPageNumber.ToString());
                e.LogicalPageLayoutInfo.PageHeader = lsTempPageHeader;
            }

            string lsTempPageFooter = e.LogicalPageLayoutInfo.PageFooter;
            if (!string.IsNullOrEmpty(lsTempPageFooter))
            {
                lsTempPageFooter = lsTempPageFooter.Replace("&[Page]", this.miPageNumber.ToString());
                e.LogicalPageLayoutInfo.PageFooter = lsTempPageFooter;
            }
        }

        /// <summary>
        /// The real print applies the same settings as the preview and resets the counters itself,
        /// because Print is not reached through the preview button.
        /// </summary>
        private void ugDataPreview_InitializePrint(object sender, CancelablePrintEventArgs e)
        {
            e.PrintDocument.PrinterSettings = this.moPrintProfile.PrinterSettings;
            e.PrintDocument.OriginAtMargins = false;

            this.SetPrintLayout(e.PrintLayout);
            this.SetPageLayout(e.DefaultLogicalPageLayoutInfo);

            this.miPageNumber = 0;
            this.miTotalPages = 0;
        }

        /// <summary>
        /// A user's printer choice sets the printer name on the profile's PrinterSettings, which
        /// the print handlers hand to the PrintDocument. An empty selection is ignored.
        /// </summary>
        private void ucmbPrinterList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor lucomb = (UltraComboEditor)sender;

            if(lucomb.SelectedIndex == -1)
            {
                return;
            }

            if (!this.mbInternalChange)
            {
                this.moPrintProfile.PrinterSettings.PrinterName = lucomb.Text;
            }
        }

        /// <summary>
        /// Opens the standard print dialog on the profile's PrinterSettings, with selection and
        /// page ranges allowed, and stores its settings back on the profile when it closes.
        /// </summary>
        private void ucmbPrinterList_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            PrintDialog loPrintDialog = new PrintDialog();
            loPrintDialog.AllowSelection = true;
            loPrintDialog.AllowSomePages = true;
            loPrintDialog.PrinterSettings = this.moPrintProfile.PrinterSettings;

            loPrintDialog.ShowDialog();
            this.moPrintProfile.PrinterSettings = loPrintDialog.PrinterSettings;
        }

        /// <summary>
        /// Checks the printer page, copies the wizard's state into the profile and reshapes the
        /// preview grid for the chosen scope. It then prints the grid, and for the Selection and
        /// AllPages scopes refetches the current data page afterwards.
        /// </summary>
        private void ubtnPrint_Click(object sender, EventArgs e)
        {
            if (!this.ValidatePage())
            {
                return;
            }

            Application.DoEvents();

            this.moPrintProfile.ItemTypeID = this.moItemTypeMetaData.ID;
            this.moPrintProfile.EntitySchemaName = this.moItemTypeMetaData.SchemaName;
            this.moPrintProfile.PrintTheme = this.moTheme;
            this.moPrintProfile.Filter = this.moUIFilter;
            this.moPrintProfile.SelectedColumns = this.moSelectedColumns;

            // For Selection, the first Identity column in the metadata supplies each selected
            // row's ID for the profile. Without such a column the list stays empty, but the
            // unselected rows are still removed.
            if (this.moPrintProfile.Scope == PrintScope.Selection)
            {
                string lsIdColumnName = string.Empty;
                foreach (ColumnMetaData loColumn in this.moItemTypeMetaData.Columns.Values)
                {
                    if (loColumn.ColumnType == UIFieldTypes.Identity)
                    {
                        lsIdColumnName = loColumn.ID;
                        break;
                    }
                }

                this.moPrintProfile.SelectedRows.Clear();

                if (!string.IsNullOrEmpty(lsIdColumnName))
                {
                    foreach (UltraGridRow row in this.mucColumnOptions.ugDataPreview.Selected.Rows)
                    {
                        this.moPrintProfile.SelectedRows.Add(Convert.ToInt32(row.Cells[lsIdColumnName].Value));
                    }
                }

                // The rows not selected leave the preview's table, as Export drops them. They are
                // found before any is deleted, as a delete drops the other rows' selection.
                List<int> loUnselected = new List<int>();
                // Indexes are gathered from the highest down, so each Delete leaves the lower
                // indexes still to be visited in place. Example: 5 rows with 1 and 3 selected
                // gives [4, 2, 0].
                for (int i = this.mucColumnOptions.ugDataPreview.Rows.Count - 1; i >= 0; i--)
                {
                    if (!this.mucColumnOptions.ugDataPreview.Rows[i].Selected)
                    {
                        loUnselected.Add(i);
                    }
                }
                foreach (int i in loUnselected)
                {
                    // Delete(false) removes the row without asking the user for confirmation.
                    this.mucColumnOptions.ugDataPreview.Rows[i].Delete(false);
                }
            }
            else if (this.moPrintProfile.Scope == PrintScope.AllPages)
            {
                // The fetcher refills the preview's table with every row (page size -1).
                this.moDataFetcher.FetchData(this.msItemTypeID, this.msGridColumnsID, this.msRelatedItemTypeID, this.miRelatedItemID, this.moUIFilter, 1, -1, LoadMode.DataOnly);
            }

            // Printing raises InitializePrint and then InitializeLogicalPrintPage for each page.
            this.mucColumnOptions.ugDataPreview.Print();

            // The preview shows its page again.
            if (this.moPrintProfile.Scope != PrintScope.CurrentPage)
            {
                // Selection removed rows and AllPages loaded every row, so the preview is refilled
                // with its data page. CurrentPage printed what was shown and needs no refetch.
                this.FetchPageData(this.miDataPageNumber, LoadMode.DataOnly);
            }
        }

        private void ubtnPrevious_Click(object sender, EventArgs e)
        {
            // Previous does nothing on the first page, which is Login or ProfileDB depending
            // on how the wizard started.
            if (this.meCurrentPage == this.meFirstPage)
            {
                return;
            }

            // Each page steps back to its fixed predecessor. A page with none keeps loPage
            // unchanged, and nothing is shown.
            WizardPage loPage = this.meCurrentPage;

            switch (this.meCurrentPage)
            {
                case WizardPage.ProfileDB:
                    {
                        loPage = WizardPage.Login;
                        break;
                    }
                case WizardPage.ColumnOptions:
                    {
                        loPage = WizardPage.ProfileDB;
                        break;
                    }
                case WizardPage.PrinterSettings:
                    {
                        loPage = WizardPage.ColumnOptions;
                        break;
                    }
            }

            if (loPage != this.meCurrentPage)
            {
                this.ShowPage(loPage);
            }
        }

        /// <summary>
        /// Validates the current page, then steps to its fixed successor. PrinterSettings has no
        /// successor, so Next does nothing there. Going forward from ProfileDB rebuilds
        /// ColumnOptions only when mbProfileDBPageChanged is set.
        /// </summary>
        private void ubtnNext_Click(object sender, EventArgs e)
        {
            if (!this.ValidatePage())
            {
                return;
            }

            WizardPage loPage = this.meCurrentPage;

            switch (this.meCurrentPage)
            {
                case WizardPage.Login:
                    {
                        loPage = WizardPage.ProfileDB;
                        break;
                    }
                case WizardPage.ProfileDB:
                    {
                        loPage = WizardPage.ColumnOptions;
                        break;
                    }
                case WizardPage.ColumnOptions:
                    {
                        loPage = WizardPage.PrinterSettings;
                        break;
                    }
            }

            if (loPage != this.meCurrentPage)
            {
                this.ShowPage(loPage);
            }
        }

        /// <summary>
        /// Opens the application help file at its index.
        /// </summary>
        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }

        #endregion Event Handlers


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: pages fill the form above a bottom navigation panel. Print starts
        /// hidden at the same point as Next. Cancel closes the dialog with DialogResult.Cancel and
        /// is the CancelButton, so Esc triggers it. Next is the AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPages = new System.Windows.Forms.Panel();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.ubtnPrevious = new Infragistics.Win.Misc.UltraButton();
            this.ubtnNext = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnPrint = new Infragistics.Win.Misc.UltraButton();
            this.pnlNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPages
            // 
            this.pnlPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPages.Location = new System.Drawing.Point(0, 0);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new System.Drawing.Size(475, 459);
            this.pnlPages.TabIndex = 0;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Controls.Add(this.ubtnHelp);
            this.pnlNavigation.Controls.Add(this.ubtnPrevious);
            this.pnlNavigation.Controls.Add(this.ubtnNext);
            this.pnlNavigation.Controls.Add(this.ubtnCancel);
            this.pnlNavigation.Controls.Add(this.ubtnPrint);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNavigation.Location = new System.Drawing.Point(0, 459);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(475, 46);
            this.pnlNavigation.TabIndex = 1;
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Location = new System.Drawing.Point(12, 12);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 3;
            this.ubtnHelp.Text = "Help";
            this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
            // 
            // ubtnPrevious
            // 
            this.ubtnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnPrevious.Location = new System.Drawing.Point(221, 12);
            this.ubtnPrevious.Name = "ubtnPrevious";
            this.ubtnPrevious.Size = new System.Drawing.Size(75, 23);
            this.ubtnPrevious.TabIndex = 2;
            this.ubtnPrevious.Text = "&Previous";
            this.ubtnPrevious.Click += new System.EventHandler(this.ubtnPrevious_Click);
            // 
            // ubtnNext
            // 
            this.ubtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnNext.Location = new System.Drawing.Point(302, 12);
            this.ubtnNext.Name = "ubtnNext";
            this.ubtnNext.Size = new System.Drawing.Size(75, 23);
            this.ubtnNext.TabIndex = 1;
            this.ubtnNext.Text = "&Next";
            this.ubtnNext.Click += new System.EventHandler(this.ubtnNext_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(383, 12);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 0;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnPrint
            // 
            this.ubtnPrint.Location = new System.Drawing.Point(302, 12);
            this.ubtnPrint.Name = "ubtnPrint";
            this.ubtnPrint.Size = new System.Drawing.Size(75, 23);
            this.ubtnPrint.TabIndex = 4;
            this.ubtnPrint.Text = "&Print";
            this.ubtnPrint.Visible = false;
            this.ubtnPrint.Click += new System.EventHandler(this.ubtnPrint_Click);
            // 
            // frmPrintWizard
            // 
            this.AcceptButton = this.ubtnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(475, 505);
            this.Controls.Add(this.pnlPages);
            this.Controls.Add(this.pnlNavigation);
            this.MinimumSize = new System.Drawing.Size(483, 539);
            this.Name = "frmPrintWizard";
            this.Text = "Print Wizard";
            this.Load += new System.EventHandler(this.frmPrintWizard_Load);
            this.pnlNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
