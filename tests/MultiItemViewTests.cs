/*
 * Builds a fresh metadata and data database in a per-instance temporary folder, puts three text
 * documents into one virtual folder and leaves a fourth outside it, then hosts a multi-item view
 * controller in a panel of a shown form. Most tests paint that folder, or an admin item type,
 * through the controller and compare the IDs it reports with the grid's rows, its selection, its
 * sort order and its paging. Three tests call the data fetcher directly to check notes paging and
 * nested filters. xUnit creates a new instance for each fact, so the constructor's setup and
 * Dispose's cleanup wrap every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using Infragistics.Win.UltraWinGrid;
using RENRATO.DMS.ConnectionManager;
using RENRATO.DMS.DMSCache;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.MIViewControllerFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The multi-item views as the main window's multi-item view controller hosts them: a folder
    /// of a new data database, in a temporary folder, painted into the grid view and the document
    /// view, as the navigation's folder node asks for its documents.
    /// </summary>
    public class MultiItemViewTests : IDisposable
    {
        /// <summary>
        /// A GUID suffix gives every test instance its own folder, so the databases and files of
        /// one test never meet another's; Dispose deletes it with its contents.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "MultiItemViewTests_" + Guid.NewGuid().ToString("N"));
        private SDKWrapper moSDK;
        private MetaDataManager moMgr;
        private Form moForm;
        private Panel mpnlHost;
        private MultiItemViewController moController;
        /// <summary>
        /// ID of the Contracts virtual folder that PaintFolder asks the controller to list; set
        /// once in the constructor.
        /// </summary>
        private int miFolderID;
        // The folder's documents by title.
        private readonly Dictionary<string, int> moDocs = new Dictionary<string, int>();
        /// <summary>
        /// A document added to the database but not moved into the folder, so the tests can show
        /// that the folder lists only its own documents; one test moves it in to check AddItem.
        /// </summary>
        private int miOutside;

        /// <summary>
        /// The order of the steps matters: the images folder is set before the SDK is built, the
        /// metadata collections come before login, login comes before loading the user's settings,
        /// and the data database is opened before any file store or document is added.
        /// </summary>
        public MultiItemViewTests()
        {
            // The views read their images from an _img folder beside the test assembly.
            Global.AppImagesFolder = Path.Combine(Path.GetDirectoryName(typeof(MultiItemViewTests).Assembly.Location), "_img");
            moSDK = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moMgr = new MetaDataManager(moSDK);
            // The metadata collections are built by a non-public static method of the connection
            // manager's Program class, reached by reflection; a false result stops the test at
            // once.
            MethodInfo loMethod = typeof(frmConnectionManager).Assembly.GetType("RENRATO.DMS.ConnectionManager.Program")
                .GetMethod("CreateMetaDataCollections", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)loMethod.Invoke(null, new object[] { moMgr, moSDK }));
            moSDK.Login("superadmin", "superadmin", false);
            // Settings are loaded for the logged-in user's ID, so this has to follow Login; the
            // paging test later changes ItemsPerPage on these options.
            moMgr.LoadUserSystemSettings(moSDK.LoggedInUser.UserID);

            // a data database with a file store, as the New Database form makes it
            CDBConnector loTemplate = new CDBConnector();
            // The template connector points at datadb.dqt in the temporary folder; MigrateDB
            // copies it into Data\Sales.gxdb, and the connector that SaveDB registers is the one
            // OpenDB then opens.
            loTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            loTemplate.DBLocation = msFolder;
            loTemplate.DBName = "datadb.dqt";
            CDBConnector loNew = new CDBConnector();
            loNew.DBType = DBTypeEnum.dqtMSAccessDB;
            loNew.DBLocation = Path.Combine(msFolder, "Data");
            loNew.DBName = "Sales.gxdb";
            loNew.DisplayName = "Sales";
            Assert.True(moSDK.MigrationWrapper.MigrateDB(moSDK.GenerateConnectionString(loTemplate), moSDK.GenerateConnectionString(loNew), true));
            moSDK.OpenDB(moSDK.SaveDB(loNew));
            // The default file store is saved before any AddDocument call; a saved store must
            // return an ID above zero.
            CFileStore loStore = moSDK.CreateNewFileStore(Path.Combine(msFolder, "Sales", "Default File Store"));
            loStore.FileStoreName = "Default File Store";
            loStore.IsDefaultFileStore = true;
            Assert.True(moSDK.SaveFileStore(loStore) > 0);

            miFolderID = moSDK.AddVirtualFolder(0, "Contracts");
            // The names are added out of alphabetical order, so the sort test can tell a sorted
            // list from insertion order; each file's content is its own name.
            foreach (string lsName in new[] { "beta.txt", "gamma.txt", "alpha.txt" })
            {
                int liID = moSDK.AddDocument(NewFile(lsName), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
                Assert.True(moSDK.MoveDocumentToFolder(liID, miFolderID) > 0);
                moDocs.Add(lsName, liID);
            }
            miOutside = moSDK.AddDocument(NewFile("outside.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");

            // The panel sits in a form that is shown, because a WinForms control reports Visible
            // as true only when its parents are visible too, and ActivePanel depends on that.
            moForm = new Form();
            moForm.Size = new System.Drawing.Size(800, 600);
            mpnlHost = new Panel();
            mpnlHost.Dock = DockStyle.Fill;
            moForm.Controls.Add(mpnlHost);
            moForm.Show();

            moController = new MultiItemViewController();
            // Initialize ties the controller to the metadata manager, the SDK and the host panel;
            // every Paint call below draws into that panel.
            moController.Initialize(moMgr, moSDK, mpnlHost, null);
        }

        /// <summary>
        /// The form and the SDK are disposed before the folder is deleted; an IOException while
        /// deleting is ignored, so a locked file leaves the folder behind instead of failing the
        /// test.
        /// </summary>
        public void Dispose()
        {
            moForm.Dispose();
            moSDK.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Writes a file named psName into the temporary folder, with its own name as content, and
        /// returns the full path for AddDocument.
        /// </summary>
        private string NewFile(string psName)
        {
            string lsPath = Path.Combine(msFolder, psName);
            File.WriteAllText(lsPath, psName);
            return lsPath;
        }

        /// <summary>The folder's documents, as its navigation node paints them.</summary>
        private void PaintFolder()
        {
            // Lists item type itDocument with no filter, under parent type itFolder with the
            // folder's ID, loading both columns and data.
            moController.Paint("itDocument", null, "itFolder", miFolderID, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// The host may hold several view panels; Single expects exactly one of them visible and
        /// throws when none or more than one is.
        /// </summary>
        private Control ActivePanel()
        {
            return mpnlHost.Controls.Cast<Control>().Single(c => c.Visible);
        }

        private UltraGrid ActiveGrid()
        {
            // The active panel must hold exactly one UltraGrid; the document view has one too,
            // since the sort test clicks headers while it is active.
            return ActivePanel().Controls.OfType<UltraGrid>().Single();
        }

        /// <summary>A left click on the column's header.</summary>
        private void ClickHeader(string psColumnKey)
        {
            UltraGrid loGrid = ActiveGrid();
            int liColumn = loGrid.DisplayLayout.Bands[0].Columns[psColumnKey].Index;
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(loGrid, new object[] { new DataGridViewCellMouseEventArgs(liColumn, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
        }

        private void ClickPager(string psText)
        {
            // Finds the pager button by its text in the active panel's only ToolStrip; the assert
            // makes a click on a disabled or hidden button fail the test instead of passing
            // unnoticed.
            ToolStripItem loItem = ActivePanel().Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == psText);
            Assert.True(loItem.Enabled && loItem.Visible);
            loItem.PerformClick();
        }

        private int[] IDs(params string[] paNames)
        {
            // Maps titles to IDs in the order given, e.g. IDs("alpha.txt", "beta.txt") yields
            // alpha's ID and then beta's, for comparing against the current page's ordered
            // ItemIDList.
            return paNames.Select(n => moDocs[n]).ToArray();
        }

        [Fact]
        public void EachViewListsTheFoldersDocumentsAndGivesTheSelectedOnesID()
        {
            // a document's default view is the document view; the grid is the other one
            PaintFolder();
            // Paint alone picks the document view; ChangeView then switches to the grid, and the
            // same three IDs must come back, compared without regard to order.
            Assert.Equal("mivDocument", moController.ActiveMIView);
            moController.ChangeView("mivGrid");
            Assert.Equal(moDocs.Values.OrderBy(i => i), moController.ItemIDList.OrderBy(i => i));
            Assert.DoesNotContain(miOutside, moController.ItemIDList);
            Assert.Equal(3, ActiveGrid().Rows.Count);

            int liSelected = -1;
            // The handler stays subscribed for the rest of the test, so it also records the
            // selection made after switching back to the document view.
            moController.SelectedIndexChanged += (s, e) => liSelected = e.ItemIndex;
            moController.SelectItem(1);
            Assert.Equal(1, liSelected);
            SelectedItems loSelected = moController.GetSelectedItems();
            // SelectItem takes a position in ItemIDList, so the selected item's ID is the ID held
            // at that position in the current order.
            Assert.Equal(moController.ItemIDList[1], loSelected.Single().EntityItemID);
            Assert.Equal((int)EntityTypeCodeEnum.DOCUMENTENTITY, loSelected.Single().EntityTypeCode);

            moController.ChangeView("mivDocument");
            Assert.Equal("mivDocument", moController.ActiveMIView);
            Assert.Equal(moDocs.Values.OrderBy(i => i), moController.ItemIDList.OrderBy(i => i));
            moController.SelectItem(2);
            Assert.Equal(2, liSelected);
            Assert.Equal(moController.ItemIDList[2], moController.GetSelectedItems().Single().EntityItemID);
        }

        [Fact]
        public void APressOnASelectedRowKeepsTheGridsSelectionForADragUntilLetGo()
        {
            // Rows 0 and 2 are selected, then a left press lands in the middle of row 2's title
            // cell.
            PaintFolder();
            moController.ChangeView("mivGrid");
            UltraGrid loGrid = ActiveGrid();
            loGrid.Rows[0].Selected = true;
            loGrid.Rows[2].Selected = true;
            System.Drawing.Rectangle loCell = loGrid.GetCellDisplayRectangle(loGrid.DisplayLayout.Bands[0].Columns["DocumentTitle"].Index, 2, false);
            MouseEventArgs loPress = new MouseEventArgs(MouseButtons.Left, 1, loCell.X + loCell.Width / 2, loCell.Y + loCell.Height / 2, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loGrid, new object[] { loPress });
            // While the button is down both IDs stay selected, so a drag could carry both; only
            // the release below narrows the selection to the pressed row.
            Assert.Equal(new[] { moController.ItemIDList[0], moController.ItemIDList[2] }.OrderBy(i => i), moController.GetSelectedItems().Select(i => i.EntityItemID).OrderBy(i => i));
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loGrid, new object[] { loPress });
            Assert.Equal(moController.ItemIDList[2], moController.GetSelectedItems().Single().EntityItemID);
        }

        [Fact]
        public void AThumbnailTheDocumentViewDrewIsReadBackFromTheCache()
        {
            // the data database's thumbnail cache, as the New Database form makes it
            CDBConnector loTemplate = new CDBConnector();
            loTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            loTemplate.DBLocation = msFolder;
            loTemplate.DBName = "datadb_cache.dqt";
            CDBConnector loNew = new CDBConnector();
            loNew.DBType = DBTypeEnum.dqtMSAccessDB;
            loNew.DBLocation = Path.Combine(msFolder, "Data");
            loNew.DBName = "Sales_cache";
            // The cache database is made from its own template file into the same Data folder, and
            // the test stops if that copy fails.
            Assert.True(moSDK.MigrationWrapper.MigrateDB(moSDK.GenerateConnectionString(loTemplate), moSDK.GenerateConnectionString(loNew), false));

            PaintFolder();
            // Large thumbnails make the document view draw and store a thumbnail for each listed
            // document.
            moController.ChangeDisplayStyle(MIViewDisplayStyle.LargeThumbnail);
            // a second cache finds the row that the view's cache stored in tblLargeThumbs
            ThumbnailCache loCache = new ThumbnailCache();
            loCache.Initialize(moMgr, moSDK);
            int liPages;
            // GetThumbnail also reports a page count through liPages, which this test does not
            // check; an image that decodes with a nonzero width shows the stored bytes are a real
            // picture.
            using (Stream loThumb = loCache.GetThumbnail(moDocs["alpha.txt"], ThumbnailSizeEum.FullSize, out liPages))
            using (System.Drawing.Image loImage = System.Drawing.Image.FromStream(loThumb))
            {
                Assert.True(loImage.Width > 0);
            }
            // The cache is disposed only after the image and its stream are closed.
            loCache.Dispose();
        }

        [Fact]
        public void AnAddedOrDeletedDocumentKeepsTheRowsAndIDsInStep()
        {
            PaintFolder();
            moController.ChangeView("mivGrid");
            // The document is first moved into the folder in the database; AddItem then tells the
            // controller, and the document becomes the fourth row, at index 3.
            Assert.True(moSDK.MoveDocumentToFolder(miOutside, miFolderID) > 0);
            moController.AddItem((int)EntityTypeCodeEnum.DOCUMENTENTITY, miOutside);
            Assert.Equal(4, ActiveGrid().Rows.Count);
            moController.SelectItem(3);
            Assert.Equal(miOutside, moController.GetSelectedItems().Single().EntityItemID);

            int liFirst = moController.ItemIDList[0];
            int liSecond = moController.ItemIDList[1];
            // Deleting the ID at index 0 shifts the later ones down by one: the old second ID
            // becomes index 0 and the added document moves from 3 to 2, so rows and IDs still line
            // up.
            moController.DeleteItem((int)EntityTypeCodeEnum.DOCUMENTENTITY, liFirst);
            Assert.Equal(3, moController.ItemIDList.Count);
            moController.SelectItem(0);
            Assert.Equal(liSecond, moController.GetSelectedItems().Single().EntityItemID);
            moController.SelectItem(2);
            Assert.Equal(miOutside, moController.GetSelectedItems().Single().EntityItemID);
        }

        [Fact]
        public void AUserAddedWhileDocumentsAreListedStaysOutOfTheList()
        {
            PaintFolder();
            // A user's entity type does not belong to the listed itDocument items, so both the
            // grid and the ID list stay at three.
            moController.AddItem((int)EntityTypeCodeEnum.UserEntityTypeCode, moSDK.LoggedInUser.UserID);
            Assert.Equal(3, ActiveGrid().Rows.Count);
            Assert.Equal(3, moController.ItemIDList.Count);
        }

        [Fact]
        public void TheUsersGroupsAndRolesAdminItemsListTheirRows()
        {
            // Admin item types are painted with no filter, an empty parent type and parent ID 0,
            // and open in the grid; the user list must hold only the logged-in user's ID.
            moController.Paint("itUser", null, string.Empty, 0, LoadMode.ColumnAndData);
            Assert.Equal("mivGrid", moController.ActiveMIView);
            Assert.Contains("superadmin", ActiveGrid().Rows.Select(r => Convert.ToString(r.Cells["UserName"].Value)));
            Assert.Equal(moSDK.LoggedInUser.UserID, moController.ItemIDList.Single());

            moController.Paint("itGroup", null, string.Empty, 0, LoadMode.ColumnAndData);
            // For groups and roles the test does not know the row counts, only that rows and IDs
            // have to match and cannot be empty.
            Assert.Equal(ActiveGrid().Rows.Count, moController.ItemIDList.Count);
            Assert.NotEmpty(moController.ItemIDList);
            moController.Paint("itRole", null, string.Empty, 0, LoadMode.ColumnAndData);
            Assert.Equal(ActiveGrid().Rows.Count, moController.ItemIDList.Count);
            Assert.NotEmpty(moController.ItemIDList);
            // Selecting the last index checks that the final row maps to the final ID;
            // ParentEntityTypeCode then reports the role entity type for the itRole list.
            moController.SelectItem(moController.ItemIDList.Count - 1);
            Assert.Equal(moController.ItemIDList.Last(), moController.GetSelectedItems().Single().EntityItemID);
            Assert.Equal((int)EntityTypeCodeEnum.RoleEntityTypeCode, moController.ParentEntityTypeCode);
        }

        [Fact]
        public void TheDocumentTypesAndStackTypesListsListTheirOwnTypes()
        {
            // Each SaveEntity call returns the ID that the matching list must show afterwards.
            int liDocType = moSDK.SaveEntity(-1, EntityTypeEnum.esdkDocTypeID, "Invoice", "Invoices", "Invoice", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);
            int liStackType = moSDK.SaveEntity(-1, EntityTypeEnum.edocStackTypeID, "Box", "Boxes", "Box", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);

            // the nodes' default filters, as the observer gives them
            moController.Paint("itDocumentType", moMgr.DefaultFilterCollection.DefaultFilters["CustomDocumentTypes"], string.Empty, 0, LoadMode.ColumnAndData);
            // Single requires the CustomDocumentTypes filter to leave only the type just saved,
            // with its name in the EntityName cell.
            Assert.Equal(liDocType, moController.ItemIDList.Single());
            Assert.Equal("Invoice", ActiveGrid().Rows.Single().Cells["EntityName"].Value);
            moController.Paint("itStackType", moMgr.DefaultFilterCollection.DefaultFilters["CustomStacks"], string.Empty, 0, LoadMode.ColumnAndData);
            Assert.Equal(liStackType, moController.ItemIDList.Single());
        }

        [Fact]
        public void EachViewSortsByTitleBothWaysAndPagesByTwo()
        {
            // With two items per page over three documents, page 1 holds two IDs and page 2 holds
            // one.
            moMgr.LoggedInUserSystemOptions.ItemsPerPage = 2;
            // The same steps run against both views; the folder is repainted on each pass, and
            // both passes must start on page 1.
            foreach (string lsView in new[] { "mivGrid", "mivDocument" })
            {
                PaintFolder();
                moController.ChangeView(lsView);
                Assert.Equal(2, moController.ItemIDList.Count);
                Assert.Equal(1, moController.CurrentPage);

                int liSorts = 0;
                EventHandler loSorted = (s, e) => liSorts++;
                moController.SortChanged += loSorted;
                // The first header click sorts by title ascending, so the pages become alpha, beta
                // and then gamma.
                ClickHeader("DocumentTitle");
                Assert.Equal(IDs("alpha.txt", "beta.txt"), moController.ItemIDList);

                List<int> loPages = new List<int>();
                EventHandler<MIViewPageChangedEventArgs> loPaged = (s, e) => loPages.Add(e.CurrentPage);
                moController.PageChanged += loPaged;
                ClickPager("Next");
                Assert.Equal(IDs("gamma.txt"), moController.ItemIDList);
                Assert.Equal(2, moController.CurrentPage);
                ClickPager("First");
                Assert.Equal(IDs("alpha.txt", "beta.txt"), moController.ItemIDList);

                // A second click on the same header reverses the order while page 1 stays current:
                // gamma, beta and then alpha.
                ClickHeader("DocumentTitle");
                Assert.Equal(IDs("gamma.txt", "beta.txt"), moController.ItemIDList);
                ClickPager("Last");
                Assert.Equal(IDs("alpha.txt"), moController.ItemIDList);
                // PageChanged fired for Next, First and Last, giving pages 2, 1 and 2; the second
                // sort click added no page event, and SortChanged counted both clicks.
                Assert.Equal(new[] { 2, 1, 2 }, loPages);
                Assert.Equal(2, liSorts);

                // the row shown second is the second ID, whichever order
                moController.SelectItem(0);
                // After Last in descending order, page 2 holds only alpha, so index 0 selects
                // alpha's ID.
                Assert.Equal(moDocs["alpha.txt"], moController.GetSelectedItems().Single().EntityItemID);
                // Removing the handlers keeps each pass's events with that pass's own handlers and
                // counters.
                moController.SortChanged -= loSorted;
                moController.PageChanged -= loPaged;
            }
        }

        [Fact]
        public void TheLastPageOfNotesThatFitOnOnePageIsPageOneWithItsNotes()
        {
            // Both notes belong to alpha, and two notes fit well within one 20-item page.
            moSDK.AddComment("Check figures", (int)EntityTypeCodeEnum.DOCUMENTENTITY, moDocs["alpha.txt"]);
            moSDK.AddComment("Signed", (int)EntityTypeCodeEnum.DOCUMENTENTITY, moDocs["alpha.txt"]);

            // page 0 asks for the last page, as the pager's Last button does
            RENRATO.DMS.DataFramework.DataFetcher loFetcher = new RENRATO.DMS.DataFramework.DataFetcher(moMgr, moSDK);
            // Even with page 0 and 20 items per page, the result holds both notes, and
            // CurrentPageNumber resolves the last page to 1, not 0.
            Assert.Equal(2, loFetcher.FetchData("itNotes", "", "", 0, null, 0, 20, LoadMode.ColumnAndData).Rows.Count);
            Assert.Equal(1, loFetcher.CurrentPageNumber);
        }

        [Fact]
        public void AnOrFilterWithANestedGroupAndAnEmptyGroupListsEitherMatch()
        {
            // title begins with alpha, or (title begins with beta), or an empty group
            UIFilter loFilter = new UIFilter();
            // The top expression is an Or over one condition and two groups; the result must be
            // alpha and beta only, so the empty group neither blocks the Or nor widens it to every
            // document.
            loFilter.ConditionExpression.LogicalOperator = UILogicalOperator.ftOr;
            loFilter.ConditionExpression.Conditions.Add(new UIFilterCondition("DocumentTitle", UIFieldTypes.Text, UIConditionOperator.BeginsWith));
            loFilter.ConditionExpression.Conditions[0].AddTextValue("alpha");
            UIConditionExpression loGroup = new UIConditionExpression();
            loGroup.Conditions.Add(new UIFilterCondition("DocumentTitle", UIFieldTypes.Text, UIConditionOperator.BeginsWith));
            loGroup.Conditions[0].AddTextValue("beta");
            loFilter.ConditionExpression.ConditionExpressions.Add(loGroup);
            loFilter.ConditionExpression.ConditionExpressions.Add(new UIConditionExpression());

            RENRATO.DMS.DataFramework.DataFetcher loFetcher = new RENRATO.DMS.DataFramework.DataFetcher(moMgr, moSDK);
            // Page 1 with 20 items per page covers all the documents, so paging cannot cut the
            // result.
            loFetcher.FetchData("itDocument", "", "", 0, loFilter, 1, 20, LoadMode.ColumnAndData);
            Assert.Equal(IDs("alpha.txt", "beta.txt").OrderBy(i => i), loFetcher.ItemIDList.OrderBy(i => i));
        }

        [Fact]
        public void AFilterWhoseTagConditionIsInANestedGroupListsTheTaggedDocumentsOnly()
        {
            // Only alpha gets the tax tag; beta and gamma stay untagged.
            Assert.True(moSDK.UpdateDocumentTags(moDocs["alpha.txt"], "tax"));
            // no condition at the top, and (tag name is tax) in a group, as a search nested in a node's filter
            UIFilter loFilter = new UIFilter();
            UIConditionExpression loGroup = new UIConditionExpression();
            loGroup.Conditions.Add(new UIFilterCondition("TagName", UIFieldTypes.Text, UIConditionOperator.EqualTo));
            loGroup.Conditions[0].AddTextValue("tax");
            loFilter.ConditionExpression.ConditionExpressions.Add(loGroup);

            RENRATO.DMS.DataFramework.DataFetcher loFetcher = new RENRATO.DMS.DataFramework.DataFetcher(moMgr, moSDK);
            loFetcher.FetchData("itDocument", "", "", 0, loFilter, 1, 20, LoadMode.ColumnAndData);
            // The top expression has no conditions of its own, so the group's tag condition alone
            // decides the result, and alpha must appear once.
            Assert.Equal(IDs("alpha.txt"), loFetcher.ItemIDList);
        }
    }
}
