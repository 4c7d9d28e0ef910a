using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.MIViewControllerFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.ObserverFramework;
using RENRATO.DMS.PickListFramework;
using RENRATO.DMS.RolesFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.SIViewControllerFramework;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.UtilityDialogs;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The main window's controllers made as frmMain (Desktop) makes them: the ribbon on a toolbars
    /// manager of its own, the navigation and main toolbar controllers sharing one, the filter on
    /// a third, the multi-item view controller in a panel. The tree and search tests pass the
    /// navigation and filter events on as the Observer's handlers do; the ribbon test joins the
    /// real Observer to them as frmMain does and runs the ribbon's actions through it.
    /// </summary>
    public class DesktopTests : IDisposable
    {
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "DesktopTests_" + Guid.NewGuid().ToString("N"));
        private SDKWrapper moSDK;
        private MetaDataManager moMgr;
        private Form moForm;
        private UltraToolbarsManager moRibbonBar;
        private UltraToolbarsManager moToolbars;
        private UltraToolbarsManager moFilterBar;
        private UltraExplorerBar moExplorerBar;
        private IRibbonBarController moRibbon;
        private INavigationController moNavigation;
        private IFilterController moFilter;
        private IMultiItemViewController moList;
        private Panel mpnlDetails;

        public void Dispose()
        {
            Global.AppState = AppState.None;
            Desktop.MainForm = null;
            if (moForm != null) moForm.Dispose();
            if (moSDK != null) moSDK.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>The metadata read as Program.CreateMetaDataCollections (Desktop, as ConnectionManager) reads it.</summary>
        private MetaDataManager ReadMetaData()
        {
            MetaDataManager loMgr = new MetaDataManager(moSDK);
            moSDK.ServiceLogin();
            NavigationItemMetaDataCollection loNavItems = new NavigationItemMetaDataCollection();
            loNavItems.Load(moSDK.GetSystemCacheValue("NavigationItemMetaData", "0", CacheItemTypeConstants.MetaData));
            loMgr.NavigationItemMetaDataCollection = loNavItems;
            ActionMetaDataCollection loActions = new ActionMetaDataCollection();
            loActions.Load(moSDK.GetSystemCacheValue("ActionMetaData", "0", CacheItemTypeConstants.MetaData));
            loMgr.ActionMetaDataCollection = loActions;
            ItemTypeMetaDataCollection loItemTypes = new ItemTypeMetaDataCollection();
            loItemTypes.Load(moSDK.GetSystemCacheValue("ItemTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ItemTypeCollection = loItemTypes;
            Roles loRoles = new Roles();
            loRoles.Load(moSDK.GetSystemCacheValue("UIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.Roles = loRoles;
            RoleUserMap loRoleUserMap = new RoleUserMap();
            loRoleUserMap.Load(moSDK.GetSystemCacheValue("UserUIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.RoleUserMap = loRoleUserMap;
            DefaultFilterCollection loFilters = new DefaultFilterCollection();
            loFilters.Load(moSDK.GetSystemCacheValue("DefaultFilters", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.DefaultFilterCollection = loFilters;
            ScanFileTypes loScanFileTypes = new ScanFileTypes();
            loScanFileTypes.Load(moSDK.GetSystemCacheValue("ScanFileTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ScanFileTypes = loScanFileTypes;
            loMgr.PickListCollection = new PickListCollection(moSDK);
            moSDK.Logout();
            loMgr.NavigationManager = new NavigationManager();
            loMgr.ActionListManager = new ActionListManager();
            loMgr.GridColumnsManager = new GridColumnsManager();
            loMgr.QuickFilterColumnCollection = new QuickFilterColumnCollection();
            return loMgr;
        }

        /// <summary>
        /// Logs in as superadmin, makes a data database with a file store, a folder and two
        /// documents in it, and opens it; gives the folder's ID.
        /// </summary>
        private int LogInWithADatabase()
        {
            Global.AppImagesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_img");
            moSDK = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moMgr = ReadMetaData();
            moSDK.Login("superadmin", "superadmin", false);

            CDBConnector oTemplate = new CDBConnector();
            oTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            oTemplate.DBLocation = msFolder;
            oTemplate.DBName = "datadb.dqt";
            CDBConnector oNew = new CDBConnector();
            oNew.DBType = DBTypeEnum.dqtMSAccessDB;
            oNew.DBLocation = Path.Combine(msFolder, "Data");
            oNew.DBName = "Sales.gxdb";
            oNew.DisplayName = "Sales";
            Assert.True(moSDK.MigrationWrapper.MigrateDB(moSDK.GenerateConnectionString(oTemplate), moSDK.GenerateConnectionString(oNew), true));
            moSDK.OpenDB(moSDK.SaveDB(oNew));
            CFileStore oStore = moSDK.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            oStore.FileStoreName = "Store";
            oStore.IsDefaultFileStore = true;
            moSDK.SaveFileStore(oStore);

            int iFolderID = moSDK.AddVirtualFolder(0, "Contracts");
            foreach (string sName in new string[] { "offer.txt", "invoice.txt" })
            {
                string sPath = Path.Combine(msFolder, sName);
                File.WriteAllText(sPath, sName);
                int iDocID = moSDK.AddDocument(sPath, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
                moSDK.MoveDocumentToFolder(iDocID, iFolderID);
            }
            return iFolderID;
        }

        /// <summary>
        /// The window's managers, explorer bar and panels, and its controllers on them; with an
        /// Observer, the controllers take its metadata manager and are handed to it, as in frmMain.
        /// </summary>
        private void MakeWindow(Observer poObserver = null)
        {
            if (poObserver != null) moMgr = poObserver.MetaDataMgr;
            moMgr.LoadUserSystemSettings(moSDK.LoggedInUser.UserID);
            moForm = new Form();
            moForm.Size = new System.Drawing.Size(1000, 700);
            SplitContainer lsplMain = new SplitContainer();
            lsplMain.Dock = DockStyle.Fill;
            moForm.Controls.Add(lsplMain);
            moExplorerBar = new UltraExplorerBar();
            moExplorerBar.Dock = DockStyle.Fill;
            lsplMain.Panel1.Controls.Add(moExplorerBar);
            Panel lpnlList = new Panel();
            lpnlList.Dock = DockStyle.Fill;
            lsplMain.Panel2.Controls.Add(lpnlList);
            Panel lpnlFilter = new Panel();
            lpnlFilter.Dock = DockStyle.Top;
            lsplMain.Panel2.Controls.Add(lpnlFilter);

            moRibbonBar = new UltraToolbarsManager();
            moRibbonBar.DockWithinContainer = moForm;
            moToolbars = new UltraToolbarsManager();
            moToolbars.DockWithinContainer = moForm;
            moFilterBar = new UltraToolbarsManager();
            moFilterBar.DockWithinContainer = lsplMain.Panel2;

            moRibbon = ControllerClassFactory.CreateRibbonBarController();
            moRibbon.Initialize(moMgr, moSDK, moRibbonBar);
            IMainToolbarController loMainToolbar = ToolbarControllerClassFactory.CreateMainToolbarController();
            loMainToolbar.Initialize(moMgr, moToolbars);
            moNavigation = ControllerClassFactory.CreateNavigationController();
            moNavigation.Initialize(moMgr, moSDK, moToolbars, moExplorerBar);
            moFilter = ControllerClassFactory.CreateUIFilterController();
            moFilter.Initialize(moMgr, moSDK, moFilterBar, lpnlFilter);
            moList = new MultiItemViewController();
            moList.Initialize(moMgr, moSDK, lpnlList, loMainToolbar);
            if (poObserver != null)
            {
                ISingleItemViewController loDetails = new SingleItemViewController();
                mpnlDetails = new Panel();
                loDetails.Initialize(moMgr, moSDK, mpnlDetails);
                poObserver.RibbonBarController = moRibbon;
                poObserver.MainToolbarController = loMainToolbar;
                poObserver.NavigationController = moNavigation;
                poObserver.FilterController = moFilter;
                poObserver.MultiItemController = moList;
                poObserver.SingleItemController = loDetails;
            }
            moForm.Show();
        }

        private static T Find<T>(Control poParent) where T : Control
        {
            foreach (Control lo in poParent.Controls)
            {
                T loFound = lo as T ?? Find<T>(lo);
                if (loFound != null) return loFound;
            }
            return null;
        }

        private static ToolStripItem FindItem(Control poParent, Predicate<ToolStripItem> poMatch)
        {
            foreach (Control loChild in poParent.Controls)
            {
                ToolStripItem loItem = loChild is ToolStrip ? FindItem(((ToolStrip)loChild).Items, poMatch) : FindItem(loChild, poMatch);
                if (loItem != null) return loItem;
            }
            return null;
        }

        private static ToolStripItem FindItem(ToolStripItemCollection poItems, Predicate<ToolStripItem> poMatch)
        {
            foreach (ToolStripItem loItem in poItems)
            {
                if (poMatch(loItem)) return loItem;
                ToolStripDropDownItem loDropDown = loItem as ToolStripDropDownItem;
                ToolStripItem loFound = loDropDown == null ? null : FindItem(loDropDown.DropDownItems, poMatch);
                if (loFound != null) return loFound;
            }
            return null;
        }

        private static UltraTreeNode FindNode(TreeNodesCollection poNodes, string psText)
        {
            foreach (UltraTreeNode loNode in poNodes)
            {
                if (loNode.Text == psText) return loNode;
                loNode.Expanded = true;
                UltraTreeNode loFound = FindNode(loNode.Nodes, psText);
                if (loFound != null) return loFound;
            }
            return null;
        }

        /// <summary>
        /// Paints the ribbon, the navigation tree and the filter as the Observer does on login
        /// and when the database opens, with its handlers for the navigation events: a node that
        /// changes is painted into the list with the node's related item, and the filter's quick
        /// search is painted with the search's conditions.
        /// </summary>
        private void PaintAsTheObserver()
        {
            Global.AppState = AppState.LoggedIn | AppState.DBOpened;
            moRibbon.Load(moSDK.GetSystemCacheValue("RibbonBars", "0", "UserUISettings"));
            moRibbon.Paint("ribMainForm", false);
            moRibbon.PaintDBList();
            moNavigation.ItemExpanding += delegate(object sender, NavigationItemBeforeExpandEventArgs e) { e.Cancel = false; };
            moNavigation.ItemSelectionChanged += delegate(object sender, NavigationItemAfterSelectEventArgs e)
            {
                moFilter.ItemTypeID = e.SelectedNavigationNode.ContentItemTypeID;
                moFilter.Show();
                moList.Paint(e.SelectedNavigationNode.ContentItemTypeID, null, moNavigation.SelectedRelatedItemTypeID, moNavigation.SelectedRelatedItemID, LoadMode.ColumnAndData);
            };
            moFilter.ExecuteQuickSearch += delegate(object sender, ExecuteSearchEventArgs e)
            {
                UIFilter loFilter = new UIFilter();
                loFilter.ConditionExpression = e.ConditionExpression;
                moList.Paint(moNavigation.SelectedNavigationNode.ContentItemTypeID, loFilter, moNavigation.SelectedRelatedItemTypeID, moNavigation.SelectedRelatedItemID, LoadMode.ColumnAndData);
            };
            moNavigation.Load("ngcMainForm");
            moFilter.Paint();
            moNavigation.Paint();
        }

        [Fact]
        public void NavigationTreeShowsTheDatabaseAndAFolderListsItsDocuments()
        {
            int iFolderID = LogInWithADatabase();
            MakeWindow();
            PaintAsTheObserver();

            TreeNodesCollection loNodes = Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes;
            foreach (string lsRoot in new string[] { "All Documents", "Private Folders", "Public Folders", "Tags", "Document Types", "Saved Searches" })
            {
                Assert.NotNull(FindNode(loNodes, lsRoot));
            }
            UltraTreeNode loFolder = FindNode(loNodes, "Contracts");
            loFolder.Selected = true;

            Assert.Equal("itFolder", moNavigation.SelectedRelatedItemTypeID);
            Assert.Equal(iFolderID, moNavigation.SelectedRelatedItemID);
            Assert.Equal("mivDocument", moList.ActiveMIView);
            Assert.Equal(2, moList.ItemIDList.Count);
            moList.SelectItem(0);
            Assert.Equal(1, moList.GetSelectedItems().Count);

            // the admin items, in the Settings group
            moExplorerBar.SelectedGroup = moExplorerBar.Groups[1];
            loNodes = Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes;
            foreach (string lsItem in new string[] { "DB List", "Users", "Groups", "Roles", "File Stores", "Security Labels" })
            {
                Assert.NotNull(FindNode(loNodes, lsItem));
            }
            FindNode(loNodes, "File Stores").Selected = true;
            Assert.Equal(1, moList.ItemIDList.Count);
        }

        [Fact]
        public void QuickSearchForANameFindsThatDocument()
        {
            LogInWithADatabase();
            MakeWindow();
            PaintAsTheObserver();
            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Contracts").Selected = true;
            Assert.Equal(2, moList.ItemIDList.Count);

            // typed into the quick search box and entered
            TextBox loSearch = ((ToolStripTextBox)FindItem(moForm, i => i.Name == "amiQuickSearchTextBox")).TextBox;
            loSearch.Text = "offer";
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(loSearch, new object[] { new KeyPressEventArgs('\r') });

            Assert.Equal(1, moList.ItemIDList.Count);
            Assert.Equal("offer.txt", moSDK.GetDocument(moList.ItemIDList[0]).DocumentTitle);
        }

        /// <summary>
        /// With the real Observer joined, the ribbon's database list and its Close Database run
        /// the Observer's DoOpenDB and DoCloseDB: the database opens with the window's title and
        /// the navigation tree painted for it, then closes.
        /// </summary>
        [Fact]
        public void RibbonOpensAndClosesTheDatabaseThroughTheObserver()
        {
            int liSalesID;
            JoinTheObserver(null, out liSalesID);

            ((ToolStripDropDownButton)FindItem(moForm, i => i.Name == "ApplicationMenu")).ShowDropDown();
            FindItem(moForm, i => i.Text.EndsWith("Sales.gxdb")).PerformClick();
            Assert.Equal(liSalesID, moSDK.DB.DBConnector.OID);
            Assert.EndsWith("Sales.gxdb", moForm.Text);
            Assert.NotNull(FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Contracts"));

            FindItem(moForm, i => i.Name == "amiCloseDB").PerformClick();
            Assert.Null(moSDK.DB);
            Assert.Equal(AppState.LoggedIn, Global.AppState);
            // the tree keeps no node that needs the database, and the others list without error
            Assert.Null(FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "All Documents"));
            Assert.False(FindItem(moForm, i => i.Name == "amiQuickSearchTextBox").Available);
            Assert.Equal(0, AnsweringYes(delegate
            {
                moExplorerBar.SelectedGroup = moExplorerBar.Groups[1];
                FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Users").Selected = true;
            }));
        }

        /// <summary>
        /// The Settings group opens without error when its default item is not in the tree (File
        /// Stores, with no database open): no node was there to select.
        /// </summary>
        [Fact]
        public void SettingsGroupWhoseDefaultItemIsNotShownOpensWithoutError()
        {
            int liSalesID;
            JoinTheObserver(() => moSDK.SetSystemCacheValue("rolesysxml-0", "0", "UserUISettings", moSDK.GetSystemCacheValue("rolesysxml-0", "0", "UserUISettings")
                .Replace("DefaultNavigationItem=\"niDBList\"", "DefaultNavigationItem=\"niFileStores\"")), out liSalesID);

            Assert.Null(GlobalsTests.ShowInErrorBox(() => moExplorerBar.SelectedGroup = moExplorerBar.Groups[1])[0]);
            Assert.NotNull(FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "DB List"));
        }

        /// <summary>
        /// The real Observer joined to the window as in frmMain, after login, with the data
        /// database closed (its ID given); what is to be in the database before is made first.
        /// </summary>
        private Observer JoinTheObserver(Action poBefore, out int piDatabaseID)
        {
            LogInWithADatabase();
            if (poBefore != null) poBefore();
            piDatabaseID = moSDK.DB.DBConnector.OID;
            moSDK.CloseDB(moSDK.DB);
            Observer loObserver = new Observer(moMgr, moSDK);
            MakeWindow(loObserver);
            Desktop.MainForm = moForm;
            // what DoLogin does after its login form
            typeof(Observer).GetField("mbUserLoggedIn", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(loObserver, true);
            Global.AppState = AppState.LoggedIn;
            loObserver.PaintRibbonbar();
            moRibbon.PaintDBList();
            moNavigation.Load("ngcMainForm");
            return loObserver;
        }

        /// <summary>The same, with the data database opened by the Observer's DoOpenDB.</summary>
        private void OpenThroughTheObserver(Action poBefore = null)
        {
            int liDatabaseID;
            Assert.True(JoinTheObserver(poBefore, out liDatabaseID).DoOpenDB(liDatabaseID));
        }

        /// <summary>Types into the quick search box and presses Enter.</summary>
        private static void QuickSearch(ToolStripTextBox poBox, string psText)
        {
            poBox.TextBox.Text = psText;
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(poBox.TextBox, new object[] { new KeyPressEventArgs('\r') });
        }

        /// <summary>
        /// Quick searches in a row through the Observer: each lists its result, and the search box
        /// keeps its width whatever its text (it shrank to its text's width, to nothing when empty).
        /// </summary>
        [Fact]
        public void QuickSearchCanBeMadeAgainThroughTheObserver()
        {
            OpenThroughTheObserver();
            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Contracts").Selected = true;
            ToolStripTextBox loBox = (ToolStripTextBox)FindItem(moForm, i => i.Name == "amiQuickSearchTextBox");

            QuickSearch(loBox, "offer");
            Assert.Equal(1, moList.ItemIDList.Count);
            QuickSearch(loBox, "zzz");
            Assert.Equal(0, moList.ItemIDList.Count);
            loBox.TextBox.Text = string.Empty;
            loBox.Owner.PerformLayout();
            Assert.Equal(125, loBox.TextBox.Width);
        }

        /// <summary>Presses and lets go the mouse on a tool strip item, piX from its left.</summary>
        private static void Press(ToolStripItem poItem, int piX)
        {
            MouseEventArgs loPress = new MouseEventArgs(MouseButtons.Left, 1, poItem.Bounds.X + piX, poItem.Bounds.Y + poItem.Height / 2, 0);
            foreach (string lsEvent in new string[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(lsEvent, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(poItem.Owner, new object[] { loPress });
        }

        /// <summary>
        /// The Quick Search button's face applies the typed search; a saved search picked from the
        /// menu of its arrow selects its node and lists its result (the menu kept the saved-search
        /// tools that the face's search had replaced, whose click ran nothing).
        /// </summary>
        [Fact]
        public void ASavedSearchPickedFromTheQuickSearchMenuRuns()
        {
            int liQueryID = 0;
            OpenThroughTheObserver(delegate
            {
                CQuery loQuery = new CQuery();
                loQuery.EntityName = moSDK.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
                loQuery.MaxRows = -1;
                Condition loCondition = new Condition();
                loCondition.AttributeName = "DocumentTitle";
                loCondition.Operator = ConditionOperatorEnum.coContains;
                loCondition.Value = "offer";
                loQuery.Criteria.Conditions.Add(loCondition);
                liQueryID = moSDK.SaveQuery(0, loQuery, "Offers");
            });
            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Contracts").Selected = true;
            ((ToolStripTextBox)FindItem(moForm, i => i.Name == "amiQuickSearchTextBox")).TextBox.Text = "zzz";
            ToolStripDropDownItem loButton = (ToolStripDropDownItem)FindItem(moForm, i => i.Name == "amiQuickSearch");

            Press(loButton, 3);
            Assert.Equal(0, moList.ItemIDList.Count);
            Press(loButton, loButton.Width - 3);
            loButton.DropDownItems["amiSavedQuery_Offers"].PerformClick();
            Assert.Equal(liQueryID.ToString(), moNavigation.SelectedNavigationNode.ID);
            Assert.Equal(1, moList.ItemIDList.Count);
        }

        /// <summary>
        /// The text that Extract And Index takes out of a text file and a PDF is searched by the quick
        /// search through the Observer: a word of each finds its document, a word of neither nothing.
        /// </summary>
        [Fact]
        public void QuickSearchFindsAWordOfTheExtractedText()
        {
            int liTextID = 0, liPdfID = 0;
            OpenThroughTheObserver(delegate
            {
                string lsText = Path.Combine(msFolder, "notes.txt");
                File.WriteAllText(lsText, "the quick echidna jumps");
                liTextID = moSDK.AddDocument(lsText, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
                UglyToad.PdfPig.Writer.PdfDocumentBuilder loPdf = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
                loPdf.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText("platypus report", 12, new UglyToad.PdfPig.Core.PdfPoint(50, 700), loPdf.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica));
                string lsPdf = Path.Combine(msFolder, "animals.pdf");
                File.WriteAllBytes(lsPdf, loPdf.Build());
                liPdfID = moSDK.AddDocument(lsPdf, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
                Assert.True(moSDK.ExtractDocumentTextAndIndex(liTextID));
                Assert.True(moSDK.ExtractDocumentTextAndIndex(liPdfID));
            });
            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "All Documents").Selected = true;
            ToolStripTextBox loBox = (ToolStripTextBox)FindItem(moForm, i => i.Name == "amiQuickSearchTextBox");

            QuickSearch(loBox, "echidna");
            Assert.Equal(new List<int> { liTextID }, moList.ItemIDList);
            QuickSearch(loBox, "platypus");
            Assert.Equal(new List<int> { liPdfID }, moList.ItemIDList);
            QuickSearch(loBox, "wombat");
            Assert.Equal(0, moList.ItemIDList.Count);
        }

        /// <summary>Runs a step while a timer answers Yes to each modal window it opens; gives their number.</summary>
        private static int AnsweringYes(Action poRun)
        {
            int liAnswered = 0;
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            loTimer.Tick += delegate
            {
                foreach (Form loForm in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (loForm.Modal && loForm.Visible)
                    {
                        loForm.DialogResult = DialogResult.Yes;
                        liAnswered++;
                    }
                }
            };
            loTimer.Start();
            try { poRun(); }
            finally { loTimer.Dispose(); }
            return liAnswered;
        }

        /// <summary>
        /// A stack type deleted from the Stack Types list through the Observer leaves the tree too,
        /// as a deleted folder's or tag's node does.
        /// </summary>
        [Fact]
        public void DeletedStackTypeLeavesTheTree()
        {
            OpenThroughTheObserver(() => moSDK.SaveEntity(-1, EntityTypeEnum.edocStackTypeID, "Box", "Boxes", "Box", string.Empty, AssociatedEntityLinkMaskEnum.lmAssociatedDocument));
            TreeNodesCollection loNodes = Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes;
            Assert.NotNull(FindNode(loNodes, "Boxes"));
            FindNode(loNodes, "Stack Types").Selected = true;
            moList.SelectItem(0);

            // the Delete key in the list
            Control loGrid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(moForm);
            AnsweringYes(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(loGrid, new object[] { new KeyEventArgs(Keys.Delete) }));
            Assert.Equal(0, moList.ItemIDList.Count);
            Assert.Null(FindNode(loNodes, "Boxes"));
        }

        /// <summary>
        /// Of three saved searches, one deleted from the Custom Searches list through the Observer
        /// leaves the tree and the Quick Search menu (its node stayed, as the refresh refilled only
        /// a node of at most one child).
        /// </summary>
        [Fact]
        public void OneOfThreeSavedSearchesDeletedLeavesTheTreeAndTheMenu()
        {
            OpenThroughTheObserver(delegate
            {
                foreach (string lsName in new string[] { "First", "Second", "Third" })
                {
                    CQuery loQuery = new CQuery();
                    loQuery.EntityName = moSDK.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
                    moSDK.SaveQuery(0, loQuery, lsName);
                }
            });
            UltraTreeNode loCustom = FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Custom Searches");
            loCustom.Expanded = loCustom.Selected = true;
            Assert.Equal(3, loCustom.Nodes.Count);
            moList.SelectItem(0);

            AnsweringYes(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Find<Infragistics.Win.UltraWinGrid.UltraGrid>(moForm), new object[] { new KeyEventArgs(Keys.Delete) }));
            Assert.Equal(2, loCustom.Nodes.Count);
            Assert.Null(FindNode(loCustom.Nodes, "First"));
            ToolsCollection loMenu = ((PopupMenuTool)moFilterBar.Tools["amiQuickSearch"]).Tools;
            Assert.False(loMenu.Exists("amiSavedQuery_First"));
            Assert.True(loMenu.Exists("amiSavedQuery_Third"));
        }

        /// <summary>The control with a name in the open windows but those given.</summary>
        private static Control FindOpen(string psName, ICollection<Form> poBefore)
        {
            foreach (Form loForm in Application.OpenForms)
            {
                Control[] laFound = poBefore.Contains(loForm) ? new Control[0] : loForm.Controls.Find(psName, true);
                if (laFound.Length > 0) return laFound[0];
            }
            return null;
        }

        /// <summary>Makes a stack type (with its first field, when named) through the ribbon's New Stack Type and its view's Save; gives its code.</summary>
        private int MakeStackTypeFromTheRibbon(string psName, string psField = null)
        {
            List<Form> loBefore = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
            FindItem(moForm, i => i.Name == "amiNewStackType").PerformClick();
            Control loName = FindOpen("utxtEntityName", loBefore);
            loName.Text = psName;
            if (psField != null) FindOpen("utxtFieldName", loBefore).Text = psField;
            ((Button)FindOpen("ubtnSave", loBefore)).PerformClick();
            loName.FindForm().Close();
            return System.Linq.Enumerable.First(moSDK.StackEntityList, p => p.Value == psName).Key;
        }

        /// <summary>
        /// A stack type made from the ribbon's New Stack Type is offered at once in its New Stack
        /// drop-down (the Observer refreshed it only when a database opened).
        /// </summary>
        [Fact]
        public void NewStackTypeIsOfferedInNewStack()
        {
            OpenThroughTheObserver();
            MakeStackTypeFromTheRibbon("Box");

            PopupMenuTool loNewStack = (PopupMenuTool)moRibbonBar.Tools["amiNewStack"];
            Assert.Equal(1, loNewStack.Tools.Count);
            Assert.Equal("Box", loNewStack.Tools[0].SharedProps.Caption);
        }

        /// <summary>
        /// New Stack, its menu empty when the ribbon was painted, opens on a stack type made in the
        /// session, and its item opens a new stack's view (Mono opened no drop-down without items).
        /// </summary>
        [Fact]
        public void NewStackOpensAndMakesAStack()
        {
            OpenThroughTheObserver();
            MakeStackTypeFromTheRibbon("Box");
            List<Form> loBefore = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
            ToolStripDropDownItem loNewStack = (ToolStripDropDownItem)FindItem(moForm, i => i.Name == "amiNewStack");
            loNewStack.ShowDropDown();
            Assert.True(loNewStack.DropDown.Visible);
            loNewStack.DropDownItems[0].PerformClick();
            Control loSave = FindOpen("ubtnSave", loBefore);
            Assert.NotNull(loSave);
            loSave.FindForm().Close();
        }

        /// <summary>
        /// A stack type's own field, made with it from the ribbon, is a column of its list with
        /// each stack's value (the list had only the base type's date and user columns).
        /// </summary>
        [Fact]
        public void StackTypeFieldIsAColumnOfItsList()
        {
            OpenThroughTheObserver();
            int liType = MakeStackTypeFromTheRibbon("Project", "ProjCode");
            CDataListItem loStack = moSDK.CreateNewStack(liType);
            ((CStringValue)loStack.Columns["ProjCode"]).Value = "P-100";
            moSDK.SaveStack(loStack);

            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Project").Selected = true;
            Infragistics.Win.UltraWinGrid.UltraGrid loGrid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(moForm);
            Assert.Equal("P-100", Convert.ToString(loGrid.Rows[0].Cells["ProjCode"].Value));
        }

        /// <summary>
        /// A stack type's node, the session's first stack list, shows its first stack's fields
        /// with no message, the document view docked before (the list's first page was taken
        /// for a page change, which selected the stack while the document view was docked).
        /// </summary>
        [Fact]
        public void StackTypeNodeShowsItsFirstStack()
        {
            OpenThroughTheObserver();
            CDataListItem loStack = moSDK.CreateNewStack(MakeStackTypeFromTheRibbon("Box", "Shelf"));
            ((CStringValue)loStack.Columns["Shelf"]).Value = "A1";
            moSDK.SaveStack(loStack);
            CDocumentList loDocuments = moSDK.GetDocuments(null);
            for (int i = 0; i < loDocuments.Count; i++) moSDK.DeleteDocument(loDocuments.Item(i).OID, string.Empty);
            TreeNodesCollection loNodes = Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes;
            FindNode(loNodes, "All Documents").Selected = true;

            Assert.Equal(0, AnsweringYes(() => FindNode(loNodes, "Box").Selected = true));
            Assert.Equal("A1", Find<Infragistics.Win.UltraWinEditors.UltraTextEditor>(mpnlDetails).Text);
        }

        /// <summary>
        /// A stack saved in its view while its type's list is open is refreshed in the list (the
        /// list's table had no key column, so its refresh threw MissingPrimaryKeyException).
        /// </summary>
        [Fact]
        public void StackSavedInItsViewIsRefreshedInItsList()
        {
            OpenThroughTheObserver();
            moSDK.SaveStack(moSDK.CreateNewStack(MakeStackTypeFromTheRibbon("Box", "Shelf")));
            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Box").Selected = true;

            Find<Infragistics.Win.UltraWinEditors.UltraTextEditor>(mpnlDetails).Text = "B2";
            ((Button)mpnlDetails.Controls.Find("ubtnSave", true)[0]).PerformClick();
            Assert.Equal("B2", Convert.ToString(Find<Infragistics.Win.UltraWinGrid.UltraGrid>(moForm).Rows[0].Cells["Shelf"].Value));
        }

        /// <summary>
        /// The ribbon's Delete Folder runs the folder action of the tree's context menu through the
        /// Observer: answered Yes, the selected folder leaves the database and the tree.
        /// </summary>
        [Fact]
        public void RibbonDeleteFolderDeletesTheSelectedFolder()
        {
            OpenThroughTheObserver();
            TreeNodesCollection loNodes = Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes;
            FindNode(loNodes, "Contracts").Selected = true;

            Assert.Equal(1, AnsweringYes(FindItem(moForm, i => i.Name == "amiDeleteFolder").PerformClick));
            Assert.Null(FindNode(loNodes, "Contracts"));
            Assert.Equal(0, moSDK.GetVirtualFolders(0).Count);
        }

        /// <summary>A right press on the folder, then Create Sub Folder in the tree's menu.</summary>
        private static void CreateSubFolderFromTheMenu(UltraTree poTree, UltraTreeNode poFolder)
        {
            poFolder.Selected = true;
            System.Drawing.Rectangle loBounds = poTree.SelectedNode.Bounds;
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(poTree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, loBounds.X + 2, loBounds.Y + 2, 0) });
            poTree.ContextMenuStrip.Show(poTree, loBounds.Location);
            ToolStripItem loCreate = FindItem(poTree.ContextMenuStrip.Items, i => i.Text == "Create Sub Folder");
            poTree.ContextMenuStrip.Close();
            loCreate.PerformClick();
        }

        /// <summary>
        /// A sub folder made by the tree's Create Sub Folder and its name's Enter is deleted by the
        /// ribbon's Delete Folder at once (the selection kept the new node's ID -1, so the delete
        /// found no folder and nothing was deleted).
        /// </summary>
        [Fact]
        public void RibbonDeleteFolderDeletesASubFolderJustCreated()
        {
            OpenThroughTheObserver();
            UltraTree loTree = Find<UltraTree>(moExplorerBar.SelectedGroup.Container);
            UltraTreeNode loContracts = FindNode(loTree.Nodes, "Contracts");
            CreateSubFolderFromTheMenu(loTree, loContracts);
            FindNode(loContracts.Nodes, "New Folder").EndEdit(false);
            int liContractsID = Convert.ToInt32(((NavigationNode)loContracts.Tag).ID);
            Assert.Equal(1, moSDK.GetVirtualFolders(liContractsID).Count);

            Assert.Equal(1, AnsweringYes(FindItem(moForm, i => i.Name == "amiDeleteFolder").PerformClick));
            Assert.Equal(0, moSDK.GetVirtualFolders(liContractsID).Count);
            Assert.Equal(0, loContracts.Nodes.Count);
        }

        /// <summary>
        /// Create Sub Folder on a folder never expanded loads its sub folders first: the new folder
        /// stands beside them under a name none of them has (it stood alone, named like one of them).
        /// </summary>
        [Fact]
        public void CreateSubFolderOnAFolderNeverExpandedKeepsItsSubFolders()
        {
            OpenThroughTheObserver(() => moSDK.AddVirtualFolder(moSDK.GetVirtualFolders(0).Item(0).OID, "New Folder"));
            UltraTree loTree = Find<UltraTree>(moExplorerBar.SelectedGroup.Container);
            UltraTreeNode loContracts = FindNode(loTree.Nodes, "Contracts");
            CreateSubFolderFromTheMenu(loTree, loContracts);
            loTree.SelectedNode.EndEdit(false);

            Assert.Equal(2, loContracts.Nodes.Count);
            Assert.Equal("New Folder(2)", loTree.SelectedNode.Text);
            Assert.Equal(2, moSDK.GetVirtualFolders(Convert.ToInt32(((NavigationNode)loContracts.Tag).ID)).Count);
        }

        /// <summary>Drags the data over the node and lets it go there, as the mouse does.</summary>
        private static void DropOnNode(UltraTree poTree, UltraTreeNode poTarget, DataObject poData)
        {
            System.Drawing.Rectangle loBounds = ((TreeNode)typeof(UltraTreeNode).GetProperty("Node", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(poTarget)).Bounds;
            System.Drawing.Point loAt = poTree.PointToScreen(new System.Drawing.Point(loBounds.X + 2, loBounds.Y + 2));
            DragEventArgs loArgs = new DragEventArgs(poData, 0, loAt.X, loAt.Y, DragDropEffects.All, DragDropEffects.Move);
            foreach (string lsMethod in new[] { "OnDragOver", "OnDragDrop" })
            {
                typeof(Control).GetMethod(lsMethod, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(poTree, new object[] { loArgs });
            }
        }

        /// <summary>
        /// A folder dragged onto a sub folder that holds one loaded sub folder stands beside it in
        /// the tree (it was removed, and the sub folder, counted as not loaded, was not refilled).
        /// </summary>
        [Fact]
        public void AFolderDroppedOnASubFolderWithOneSubFolderStaysInTheTree()
        {
            OpenThroughTheObserver(delegate
            {
                int liContracts = moSDK.GetVirtualFolders(0).Item(0).OID;
                moSDK.AddVirtualFolder(moSDK.AddVirtualFolder(liContracts, "Archive"), "2019");
                moSDK.AddVirtualFolder(liContracts, "Drafts");
            });
            UltraTree loTree = Find<UltraTree>(moExplorerBar.SelectedGroup.Container);
            UltraTreeNode loArchive = FindNode(loTree.Nodes, "Archive");
            loArchive.Expanded = true;
            Assert.Equal(1, loArchive.Nodes.Count);
            UltraTreeNode loDrafts = FindNode(loTree.Nodes, "Drafts");
            loDrafts.Selected = true;

            DropOnNode(loTree, loArchive, new DataObject(loDrafts));
            Assert.Equal(2, moSDK.GetVirtualFolders(Convert.ToInt32(((NavigationNode)loArchive.Tag).ID)).Count);
            Assert.NotNull(FindNode(loArchive.Nodes, "Drafts"));
        }

        /// <summary>
        /// A disk folder dropped onto a folder whose sub folder the server cannot make (the folder
        /// was deleted meanwhile) stops there: no node with ID 0 and no files filed into folder 0.
        /// </summary>
        [Fact]
        public void ADiskFolderDroppedWhereNoSubFolderCanBeMadeAddsNothing()
        {
            OpenThroughTheObserver();
            UltraTree loTree = Find<UltraTree>(moExplorerBar.SelectedGroup.Container);
            UltraTreeNode loContracts = FindNode(loTree.Nodes, "Contracts");
            string lsScans = Path.Combine(msFolder, "Scans");
            Directory.CreateDirectory(lsScans);
            File.WriteAllText(Path.Combine(lsScans, "receipt.txt"), "receipt");
            Assert.True(moSDK.DeleteFolder(Convert.ToInt32(((NavigationNode)loContracts.Tag).ID)));

            DataObject loData = new DataObject();
            loData.SetData(DataFormats.FileDrop, new string[] { lsScans });
            AnsweringYes(() => DropOnNode(loTree, loContracts, loData));
            Assert.Equal(0, loContracts.Nodes.Count);
            Assert.Equal(2, new RENRATO.DMS.DataFramework.DataFetcher(moMgr, moSDK).FetchData("itDocument", "", "", 0, null, 1, 0, LoadMode.ColumnAndData).Rows.Count);
        }

        /// <summary>
        /// A file dropped on a folder deleted meanwhile fails, and the document it added is rolled
        /// back; the next drop adds its file (the transaction stayed open, so every later drop failed).
        /// </summary>
        [Fact]
        public void AFailedFileDropLeavesNoTransactionOpen()
        {
            OpenThroughTheObserver();
            UltraTree loTree = Find<UltraTree>(moExplorerBar.SelectedGroup.Container);
            UltraTreeNode loContracts = FindNode(loTree.Nodes, "Contracts");
            string lsReceipt = Path.Combine(msFolder, "receipt.txt");
            File.WriteAllText(lsReceipt, "receipt");
            DataObject loData = new DataObject();
            loData.SetData(DataFormats.FileDrop, new string[] { lsReceipt });
            Assert.True(moSDK.DeleteFolder(Convert.ToInt32(((NavigationNode)loContracts.Tag).ID)));
            Func<int> loCount = () => new RENRATO.DMS.DataFramework.DataFetcher(moMgr, moSDK).FetchData("itDocument", "", "", 0, null, 1, 0, LoadMode.ColumnAndData).Rows.Count;

            Assert.NotNull(GlobalsTests.ShowInErrorBox(() => DropOnNode(loTree, loContracts, loData))[0]);
            Assert.Equal(2, loCount());
            DropOnNode(loTree, FindNode(loTree.Nodes, "All Documents"), loData);
            Assert.Equal(3, loCount());
        }

        /// <summary>
        /// The ribbon's Delete Tag is enabled only with a tag selected and Delete Folder only with
        /// a folder (each took the selected node's ID for its own kind): the tag's Delete Tag
        /// deletes the tag, and the folder with the same ID stays.
        /// </summary>
        [Fact]
        public void RibbonDeleteTagAndDeleteFolderAreEnabledOnTheirOwnKindOnly()
        {
            OpenThroughTheObserver(() => moSDK.AddTag("Urgent"));
            TreeNodesCollection loNodes = Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes;
            Func<string, ToolStripItem> loTool = psName => FindItem(moForm, i => i.Name == psName);
            FindNode(loNodes, "Contracts").Selected = true;
            Assert.False(loTool("amiDeleteTag").Enabled);
            Assert.True(loTool("amiDeleteFolder").Enabled);

            FindNode(loNodes, "Urgent").Selected = true;
            Assert.False(loTool("amiDeleteFolder").Enabled);
            Assert.Equal(1, AnsweringYes(loTool("amiDeleteTag").PerformClick));
            Assert.Equal(0, moSDK.GetTags().Count);
            Assert.Equal(1, moSDK.GetVirtualFolders(0).Count);
        }

        /// <summary>
        /// The Stack field's Browse (FileTargetPanel) looks up stacks: Look Up offers the stack
        /// types, finds their records and hands the chosen one back (its "Look for" list was empty).
        /// </summary>
        [Fact]
        public void LookupForStacksFindsAStack()
        {
            OpenThroughTheObserver();
            int liType = MakeStackTypeFromTheRibbon("Box");
            int liStack = moSDK.SaveStack(moSDK.CreateNewStack(liType));
            Lookup loLookup = new Lookup();
            loLookup.Initialize(moMgr, moSDK, false);
            int liStep = 0;
            string lsLookFor = null;
            List<Form> loBefore = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            loTimer.Tick += delegate
            {
                // a step that failed leaves the dialog (or an error box) open: they are cancelled
                if (liStep > 3)
                {
                    foreach (Form loForm in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                    {
                        if (loForm.Modal && loForm.Visible) loForm.DialogResult = DialogResult.Cancel;
                    }
                    return;
                }
                Control loCombo = FindOpen("ucmbDataEntity", loBefore);
                if (loCombo == null) return;
                liStep++;
                try
                {
                    if (liStep == 1) lsLookFor = loCombo.Text;
                    if (liStep == 1 && lsLookFor.Length == 0) liStep = 4;
                    if (liStep == 2) ((Button)FindOpen("ubtnFind", loBefore)).PerformClick();
                    if (liStep == 3) ((Button)FindOpen("ubtnAdd", loBefore)).PerformClick();
                    if (liStep == 4) ((Button)FindOpen("ubtnOK", loBefore)).PerformClick();
                }
                catch (Exception) { liStep = 4; }
            };
            loTimer.Start();
            DialogResult leResult;
            try { leResult = loLookup.Load(LookupLookFor.Stacks, LookupContent.Records, null); }
            finally { loTimer.Dispose(); }

            Assert.Equal("Box", lsLookFor);
            Assert.Equal(DialogResult.OK, leResult);
            Assert.Equal(liType, loLookup.SelectedItems[0].EntityTypeCode);
            Assert.Equal(liStack, loLookup.SelectedItems[0].EntityItemID);
        }

        /// <summary>
        /// Look Up's Find with one stack's Shelf value lists that stack (the conditions on the
        /// stack type's columns were joined with And, so the term had to match every column).
        /// </summary>
        [Fact]
        public void LookupFindsAStackByItsFieldValue()
        {
            OpenThroughTheObserver();
            int liType = MakeStackTypeFromTheRibbon("Box", "Shelf");
            foreach (string lsShelf in new string[] { "A1", "B2" })
            {
                CDataListItem loStack = moSDK.CreateNewStack(liType);
                ((CStringValue)loStack.Columns["Shelf"]).Value = lsShelf;
                moSDK.SaveStack(loStack);
            }
            Lookup loLookup = new Lookup();
            loLookup.Initialize(moMgr, moSDK, false);
            int liFound = -1;
            List<Form> loBefore = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            loTimer.Tick += delegate
            {
                Control loFind = FindOpen("ubtnFind", loBefore);
                if (loFind == null) return;
                loTimer.Stop();
                try
                {
                    FindOpen("utxtLookFor", loBefore).Text = "A1";
                    ((Button)loFind).PerformClick();
                    liFound = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(FindOpen("spltAvailable", loBefore)).Rows.Count;
                }
                finally { loFind.FindForm().DialogResult = DialogResult.Cancel; }
            };
            loTimer.Start();
            try { loLookup.Load(LookupLookFor.Stacks, LookupContent.Records, null); }
            finally { loTimer.Dispose(); }

            Assert.Equal(1, liFound);
        }

        /// <summary>
        /// A stack link row of the destination panel looked up again holds only the stack picked
        /// last (the one it held stayed in the profile's links, hidden).
        /// </summary>
        [Fact]
        public void ALinkRowLookedUpAgainLinksOnlyItsNewStack()
        {
            OpenThroughTheObserver();
            int liType = MakeStackTypeFromTheRibbon("Project", "ProjCode");
            List<int> loStacks = new List<int>();
            foreach (string lsCode in new string[] { "A1", "B2" })
            {
                CDataListItem loStack = moSDK.CreateNewStack(liType);
                ((CStringValue)loStack.Columns["ProjCode"]).Value = lsCode;
                loStacks.Add(moSDK.SaveStack(loStack));
            }
            RENRATO.DMS.FileTarget.FileTargetPanel loPanel = new RENRATO.DMS.FileTarget.FileTargetPanel();
            // the stack links are offered in the editions with stack types
            Editions leEdition = Global.AppEdition;
            Global.AppEdition = Editions.EnterpriseSuite;
            try { loPanel.Initialize(moMgr, moSDK, moForm, false); }
            finally { Global.AppEdition = leEdition; }
            loPanel.Load(new DestinationProfile(moSDK, string.Empty));
            System.Reflection.BindingFlags leFlags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            Control loRow = ((TableLayoutPanel)typeof(RENRATO.DMS.FileTarget.FileTargetPanel).GetField("mtblpnlDataLinks", leFlags).GetValue(loPanel)).Controls[0];
            object loButton = typeof(Infragistics.Win.UltraWinEditors.EditorButtonBase).GetField("moButton", leFlags)
                .GetValue(((Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor)loRow).ButtonsRight[0]);
            foreach (string lsCode in new string[] { "A1", "B2" })
            {
                List<Form> loBefore = new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms));
                Timer loTimer = new Timer();
                loTimer.Interval = 100;
                loTimer.Tick += delegate
                {
                    Control loFind = FindOpen("ubtnFind", loBefore);
                    if (loFind == null) return;
                    loTimer.Stop();
                    FindOpen("utxtLookFor", loBefore).Text = lsCode;
                    ((Button)loFind).PerformClick();
                    ((Button)FindOpen("ubtnAdd", loBefore)).PerformClick();
                    ((Button)FindOpen("ubtnOK", loBefore)).PerformClick();
                };
                loTimer.Start();
                try { ((Button)loButton).PerformClick(); }
                finally { loTimer.Dispose(); }
            }

            Assert.Equal(new int[] { loStacks[1] }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(loPanel.LinkedStacks, l => l.EntityItemID)));
        }

        /// <summary>
        /// The document grid's context menu reaches the Observer through the main toolbar
        /// controller: its Delete, answered Yes, deletes the selected document from the database.
        /// </summary>
        [Fact]
        public void GridContextMenuDeleteRemovesTheDocumentThroughTheObserver()
        {
            OpenThroughTheObserver();
            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "All Documents").Selected = true;
            Assert.Equal(2, moList.ItemIDList.Count);
            int liDocID = moList.ItemIDList[0];
            moList.SelectItem(0);

            Infragistics.Win.UltraWinGrid.UltraGrid loGrid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(moForm);
            loGrid.ContextMenuStrip.Show(loGrid, new System.Drawing.Point(10, 10));
            ToolStripItem loDelete = FindItem(loGrid.ContextMenuStrip.Items, i => i.Text == "Delete");
            loGrid.ContextMenuStrip.Close();
            Assert.Equal(1, AnsweringYes(loDelete.PerformClick));

            CDocumentList loLeft = moSDK.GetDocuments(null);
            Assert.Equal(1, loLeft.Count);
            Assert.NotEqual(liDocID, loLeft.Item(0).OID);
        }

        /// <summary>
        /// The advanced search's "+" adds a condition row whose operator list is filled for its
        /// field, with no error shown (the new row was read at -1 while the layout was suspended).
        /// </summary>
        [Fact]
        public void AdvancedSearchPlusAddsARowWithItsOperators()
        {
            LogInWithADatabase();
            MakeWindow();
            PaintAsTheObserver();
            FindNode(Find<UltraTree>(moExplorerBar.SelectedGroup.Container).Nodes, "Contracts").Selected = true;
            FindItem(moForm, i => i.Text == "Advanced Search").PerformClick();
            TableLayoutPanel loRows = (TableLayoutPanel)moForm.Controls.Find("FieldsDropDown", true)[0].Parent;

            Control loPlus = loRows.GetControlFromPosition(4, 0);
            Assert.Equal(0, AnsweringYes(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(loPlus, new object[] { EventArgs.Empty })));
            Assert.Equal(2, loRows.RowCount);
            Assert.NotEqual(0, ((Infragistics.Win.UltraWinEditors.UltraComboEditor)loRows.GetControlFromPosition(1, 1)).Items.Count);
        }

        /// <summary>
        /// The folder browser's search finds a public folder under the Public Folders root (the
        /// walk began under Private Folders and found no public folder).
        /// </summary>
        [Fact]
        public void BrowseForVirtualFolderSearchFindsPublicFolders()
        {
            LogInWithADatabase();
            moSDK.AddVirtualFolder(0, "Projects", 1, VirtualFolderAttributeEnum.vaNotset);
            Editions leEdition = Global.AppEdition;
            Global.AppEdition = Editions.EnterpriseSuite;
            try
            {
                BrowseForVirtualFolder loBrowser = new BrowseForVirtualFolder();
                loBrowser.Initialize(moSDK);
                loBrowser.Load();
                UltraTree loTree = (UltraTree)typeof(BrowseForVirtualFolder).GetField("mutrvFolders", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(loBrowser);
                Assert.True((bool)typeof(BrowseForVirtualFolder).GetMethod("GetSearchResults", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(loBrowser, new object[] { "Proj" }));
                Assert.True((bool)typeof(BrowseForVirtualFolder).GetMethod("FindFolderInTree", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(loBrowser, null));
                Assert.Equal("Projects", loTree.SelectedNodes[0].Text);
                Assert.Equal("-2", loTree.SelectedNodes[0].RootNode.Key);
            }
            finally
            {
                Global.AppEdition = leEdition;
            }
        }
    }
}
