/*
 * Drives the single-item views (document, stack, user, group, file store, database and entity
 * details) through SingleItemViewController on a visible form, over a freshly migrated data
 * database that has a default file store. The constructor builds the fixture in a fixed order: the
 * SDK wrapper, the metadata manager and its collections, a superadmin log-in, the new database and
 * store, then the form and the controller. Dispose tears these down in reverse order. Each test
 * loads a view with LoadDocked, shows an item with PaintDocked, changes controls found by name,
 * clicks Save, and then checks the result through the SDK. Dialogs and message boxes block the
 * click that opens them, so the helpers start a WinForms timer before the click; its tick handler
 * finds the open form, fills or closes it, and stops the timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using RENRATO.DMS.ConnectionManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.SIViewControllerFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The single-item views as the main window's single-item view controller hosts them, over a
    /// new data database in a temporary folder.
    /// </summary>
    public class SingleItemViewTests : IDisposable
    {
        /// <summary>
        /// A unique folder for each test instance. The SDK wrapper is built on it, and every
        /// database, file store and file in the test is placed inside it.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "SingleItemViewTests_" + Guid.NewGuid().ToString("N"));
        private SDKWrapper moSDK;
        private MetaDataManager moMgr;
        private Form moForm;
        private SingleItemViewController moController;
        /// <summary>
        /// The ID of the default file store made in the constructor, used by the file store view
        /// test.
        /// </summary>
        private int miStoreID;

        public SingleItemViewTests()
        {
            // Images are read from the _img folder beside the test assembly.
            Global.AppImagesFolder = Path.Combine(Path.GetDirectoryName(typeof(SingleItemViewTests).Assembly.Location), "_img");
            moSDK = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moMgr = new MetaDataManager(moSDK);
            // CreateMetaDataCollections is a private static method of the Connection Manager's
            // Program class. It is reached by reflection so that the metadata collections are made
            // the same way the application makes them. It returns a bool, and false fails the
            // fixture.
            MethodInfo loMethod = typeof(frmConnectionManager).Assembly.GetType("RENRATO.DMS.ConnectionManager.Program")
                .GetMethod("CreateMetaDataCollections", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.True((bool)loMethod.Invoke(null, new object[] { moMgr, moSDK }));
            moSDK.Login("superadmin", "superadmin", false);
            // The user's system settings can only be loaded after the log-in has given a user ID.
            moMgr.LoadUserSystemSettings(moSDK.LoggedInUser.UserID);

            CDBConnector loTemplate = new CDBConnector();
            loTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            loTemplate.DBLocation = msFolder;
            loTemplate.DBName = "datadb.dqt";
            CDBConnector loNew = new CDBConnector();
            loNew.DBType = DBTypeEnum.dqtMSAccessDB;
            loNew.DBLocation = Path.Combine(msFolder, "Data");
            loNew.DBName = "Archive.gxdb";
            loNew.DisplayName = "Archive";
            // The Archive database is made by migrating the template datadb.dqt in the
            // configuration folder into Data/Archive.gxdb. MigrateDB takes connection strings
            // generated from the two connectors, not the connectors themselves.
            Assert.True(moSDK.MigrationWrapper.MigrateDB(moSDK.GenerateConnectionString(loTemplate), moSDK.GenerateConnectionString(loNew), true));
            // SaveDB registers the database and returns its ID, which is opened at once so that
            // every view works on it.
            moSDK.OpenDB(moSDK.SaveDB(loNew));
            CFileStore loStore = moSDK.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            loStore.FileStoreName = "Store";
            loStore.IsDefaultFileStore = true;
            // The store is named "Store" and made the default store, and its saved ID is kept for
            // the file store view test.
            miStoreID = moSDK.SaveFileStore(loStore);

            moForm = new Form();
            moForm.Size = new System.Drawing.Size(600, 500);
            // The form is sized and shown before the controller is hosted on it; views are docked
            // into this form, and Find searches its control tree.
            moForm.Show();
            moController = new SingleItemViewController();
            moController.Initialize(moMgr, moSDK, moForm);
        }

        public void Dispose()
        {
            // The controller is unloaded before its form is disposed. The SDK is disposed last,
            // just before the folder holding its databases is deleted.
            moController.Unload();
            moForm.Dispose();
            moSDK.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>An invoice document type with a required supplier, and one invoice from a new file.</summary>
        private int AddInvoice(out int piType)
        {
            // SaveEntity with -1 makes a new document type and returns its ID; lmNone is passed as
            // its link mask.
            piType = moSDK.SaveEntity(-1, EntityTypeEnum.esdkDocTypeID, "Invoice", "Invoices", "Invoice", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);
            string lsFile = Path.Combine(msFolder, "invoice.txt");
            File.WriteAllText(lsFile, "invoice");
            // The document is added from the file with "Disk" as the third argument.
            int liDoc = moSDK.AddDocument(lsFile, piType, "Disk");
            // the field comes after the document, which a required field would refuse without a value
            UIFieldInfo loSupplier = new UIFieldInfo("Supplier");
            loSupplier.FieldType = UIFieldTypes.Text;
            loSupplier.ValueRequired = true;
            moSDK.AddField(loSupplier, piType);
            // Returns the document's ID; the type's ID comes back through piType.
            return liDoc;
        }

        private void OpenDocumentView(int piDocumentID)
        {
            // Loads the document view for a one-item list, with 0 as its parent. PaintDocked(0, 1)
            // then shows the item at index 0, as every test does after LoadDocked.
            moController.LoadDocked("sivDocument", new List<int> { piDocumentID }, 0);
            moController.PaintDocked(0, 1);
        }

        private Control Find(string psName)
        {
            // Searches the whole control tree by name and fails the test when nothing matches; the
            // first match is returned.
            Control[] loFound = moForm.Controls.Find(psName, true);
            Assert.NotEmpty(loFound);
            return loFound[0];
        }

        private static IEnumerable<Infragistics.Win.UltraWinGrid.UltraGrid> Grids(Control poParent)
        {
            // UltraGrids anywhere under the parent, in the order Descendants yields them.
            return Descendants<Infragistics.Win.UltraWinGrid.UltraGrid>(poParent);
        }

        private static IEnumerable<T> Descendants<T>(Control poParent) where T : Control
        {
            // Depth-first, each control before its children, in Controls order. Tests that compare
            // lists of row counts or enabled flags rely on this order.
            foreach (Control loChild in poParent.Controls)
            {
                if (loChild is T) yield return (T)loChild;
                foreach (T loFound in Descendants<T>(loChild)) yield return loFound;
            }
        }

        private static string Value(CFieldValueList poValues, string psSchemaName)
        {
            // Returns the first value with the schema name. A null value gives null, and any other
            // value is cast to CStringValue, so this only serves text fields.
            foreach (IFieldValue o in poValues) if (o.SchemaName == psSchemaName) return o.IsNullValue ? null : ((CStringValue)o).Value;
            // A missing field throws rather than returning null, so a null result always means an
            // empty value.
            throw new KeyNotFoundException(psSchemaName);
        }

        [Fact]
        public void DocumentViewSavesAChangedFieldThatTheSdkReadsBack()
        {
            int liType;
            int liDoc = AddInvoice(out liType);
            // The comment gives the document one note and a second audited event.
            moSDK.AddComment("Check figures", (int)EntityTypeCodeEnum.DOCUMENTENTITY, liDoc);
            OpenDocumentView(liDoc);

            // its one version, its one note and the two audited events of its adding and its note's are listed; it has no links
            List<int> loRows = new List<int>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGrid loGrid in Grids(moForm)) loRows.Add(loGrid.Rows.Count);
            // In tree order the grids are versions, notes, links and events, so the counts read 1,
            // 1, 0, 2.
            Assert.Equal(new List<int> { 1, 1, 0, 2 }, loRows);

            // Text is typed into the Supplier control and Save is clicked, as a user would do.
            Find("Supplier").Text = "Acme";
            ((Button)Find("ubtnSave")).PerformClick();
            // SaveDockedSIView also returns true once the click has saved the view.
            Assert.True(moController.SaveDockedSIView());
            // The value is read back through the SDK, not the view, so it must have reached the
            // database.
            Assert.Equal("Acme", Value(moSDK.GetDocumentTypeItem(liType, liDoc).Columns, "Supplier"));
        }

        [Fact]
        public void DocumentViewRefusesAnEmptyRequiredFieldWithTheCodesMessage()
        {
            int liType;
            int liDoc = AddInvoice(out liType);
            OpenDocumentView(liDoc);

            Find("Supplier").Text = "Acme";
            // Set and then cleared, so the field is left changed but empty.
            Find("Supplier").Text = string.Empty;
            // The expected message is built from the same resource string and the field's name, so
            // it follows the resource text.
            Assert.Equal(Global.R1(StringRes.FieldCannotBeBlank1, "Supplier"), SaveAndCloseItsMessage());
            // The refusal saves nothing: the field stays null.
            Assert.Null(Value(moSDK.GetDocumentTypeItem(liType, liDoc).Columns, "Supplier"));
        }

        /// <summary>A yes/no field that is not required, left empty, lets the document's other field be saved.</summary>
        [Fact]
        public void AnEmptyYesNoFieldThatIsNotRequiredLetsTheDocumentBeSaved()
        {
            int liType;
            int liDoc = AddInvoice(out liType);
            UIFieldInfo loPaid = new UIFieldInfo("Paid");
            loPaid.FieldType = UIFieldTypes.YesNo;
            // The yes/no field is added after the document and is not required, so the document
            // has no value in it.
            moSDK.AddField(loPaid, liType);
            OpenDocumentView(liDoc);

            Find("Supplier").Text = "Acme";
            // No message box appears, so the helper returns null.
            Assert.Null(SaveAndCloseItsMessage());
            Assert.Equal("Acme", Value(moSDK.GetDocumentTypeItem(liType, liDoc).Columns, "Supplier"));
        }

        /// <summary>A multi-select picklist shows no checks of the document shown before (only "All" was unchecked, which left them).</summary>
        [Fact]
        public void AMultiSelectPickListShowsNoChecksOfThePreviousDocument()
        {
            int liType = moSDK.SaveEntity(-1, EntityTypeEnum.esdkDocTypeID, "Car", "Cars", "Car", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);
            string lsFile = Path.Combine(msFolder, "car.txt");
            File.WriteAllText(lsFile, "car");
            int liRed = moSDK.AddDocument(lsFile, liType, "Disk");
            // Both documents are made from the same file.
            int liPlain = moSDK.AddDocument(lsFile, liType, "Disk");
            UIFieldInfo loColours = new UIFieldInfo("Colours");
            loColours.FieldType = UIFieldTypes.PickListMultiple;
            loColours.PickList.Add(1, new UIFieldPickList { Label = "Red", Value = 1, PickListItemState = ItemState.New });
            loColours.PickList.Add(2, new UIFieldPickList { Label = "Blue", Value = 2, PickListItemState = ItemState.New });
            moSDK.AddPickListField(loColours, liType);
            CDocType loItem = moSDK.GetDocumentTypeItem(liType, liRed);
            // Only the first document gets Red, set through its picklist value's label.
            foreach (IFieldValue lo in loItem.Columns) if (lo.SchemaName == "Colours") ((CPickListValue)lo).Value = "Red";
            moSDK.SaveDocumentTypeItem(loItem);

            // Both documents are loaded in order; the first argument of PaintDocked picks the
            // index that is shown.
            moController.LoadDocked("sivDocument", new List<int> { liRed, liPlain }, 0);
            moController.PaintDocked(0, 1);
            Assert.Equal("Red", ((ucMultiSelectCombo)Find("Colours")).TextBox.Text);
            moController.PaintDocked(1, 1);
            // Showing the plain document after the red one must give an empty text, with nothing
            // carried over.
            Assert.Equal(string.Empty, ((ucMultiSelectCombo)Find("Colours")).TextBox.Text);
        }

        /// <summary>Clicks Save and closes the message box it shows, whose message is returned.</summary>
        private string SaveAndCloseItsMessage()
        {
            string lsMessage = null;
            // A WinForms timer ticks on the UI thread inside the message box's modal loop, so its
            // handler runs while PerformClick is still blocked.
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            loTimer.Tick += delegate
            {
                foreach (Form loForm in Application.OpenForms)
                {
                    // Message boxes are found by a class name that contains "MessageBox", not by
                    // their type.
                    if (loForm.GetType().Name.Contains("MessageBox"))
                    {
                        lsMessage = MessageText(loForm);
                        // The timer is stopped before the box is closed, so later ticks do nothing
                        // more.
                        loTimer.Stop();
                        loForm.Close();
                        return;
                    }
                }
            };
            loTimer.Start();
            ((Button)Find("ubtnSave")).PerformClick();
            // Stopped again after the click returns, in case no box appeared; the result then
            // stays null.
            loTimer.Stop();
            return lsMessage;
        }

        [Fact]
        public void NewDocumentOfTheParentsTypeIsMadeWithItsFieldsAndFileOnceItsRequiredFieldIsFilled()
        {
            int liType;
            AddInvoice(out liType);
            int liAdded = 0;
            // ItemAdded reports the new item's ID; the value stays 0 until a save adds one.
            moController.ItemAdded += delegate(object sender, RENRATO.DMS.InterfaceManager.ItemRefreshEventArgs e) { liAdded = e.ItemID; };
            // New with the Invoice node selected: the new item -1 with the type as its parent
            moController.LoadDocked("sivDocument", new List<int> { -1 }, liType);
            moController.PaintDocked(0, 1);
            string lsFile = Path.Combine(msFolder, "second.txt");
            File.WriteAllText(lsFile, "second invoice");
            // utxtFile names the file the new document is made from.
            Find("utxtFile").Text = lsFile;

            // The first Save is refused for the empty Supplier field, and no item is added.
            Assert.Equal(Global.R1(StringRes.FieldCannotBeBlank1, "Supplier"), SaveAndCloseItsMessage());
            Assert.Equal(0, liAdded);
            // Once the field is filled, the next Save adds the item and ItemAdded gives its ID.
            Find("Supplier").Text = "Acme";
            ((Button)Find("ubtnSave")).PerformClick();

            Assert.Equal("Acme", Value(moSDK.GetDocumentTypeItem(liType, liAdded).Columns, "Supplier"));
            // GetFileInFileStore gives the path of the stored copy, whose content must match the
            // source file.
            Assert.Equal("second invoice", File.ReadAllText(moSDK.GetFileInFileStore(liAdded)));
        }

        /// <summary>A new document's versions, notes and links (New Note gave "The comment is bound to no item.") wait for its Save; its events do not.</summary>
        [Fact]
        public void NewDocumentsVersionsNotesAndLinksWaitForItsSave()
        {
            // -1 with parent 0 is a new document of no particular type.
            moController.LoadDocked("sivDocument", new List<int> { -1 }, 0);
            moController.PaintDocked(0, 1);
            // The Enabled flags of every grid in tree order: versions, notes, links and events.
            Func<List<bool>> loEnabled = delegate { List<bool> lo = new List<bool>(); foreach (Control loGrid in Grids(moForm)) lo.Add(loGrid.Enabled); return lo; };
            Assert.Equal(new List<bool> { false, false, false, true }, loEnabled());

            Find("utxtFile").Text = Path.Combine(msFolder, "new.txt");
            // The path is typed before the file is written; the file only has to exist by the time
            // Save is clicked.
            File.WriteAllText(Find("utxtFile").Text, "new");
            ((Button)Find("ubtnSave")).PerformClick();
            // After the first Save all four grids are enabled.
            Assert.Equal(new List<bool> { true, true, true, true }, loEnabled());
        }

        /// <summary>Promote Version in the versions list (its note's dialog answered with OK) makes version 2.0, which the header shows.</summary>
        [Fact]
        public void PromoteInTheVersionsListShowsTheNewVersionInTheHeader()
        {
            File.WriteAllText(Path.Combine(msFolder, "one.txt"), "one");
            // An untyped document, with the DOCUMENTENTITY code passed as its type.
            OpenDocumentView(moSDK.AddDocument(Path.Combine(msFolder, "one.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk"));
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            // Answers the version note dialog, which Promote Version opens as a modal dialog, with
            // its accept button.
            loTimer.Tick += delegate
            {
                foreach (Form loForm in Application.OpenForms)
                    if (loForm is RENRATO.DMS.ActionFramework.frmVersionNote) { loTimer.Stop(); loForm.AcceptButton.PerformClick(); return; }
            };
            loTimer.Start();
            Func<Control, IEnumerable<Control>> loAll = null;
            // Flattens the control tree recursively. The delegate is declared as null first so
            // that the lambda can call itself.
            loAll = c => c.Controls.Cast<Control>().SelectMany(o => new[] { o }.Concat(loAll(o)));
            // The Promote Version item is found by its text across every tool strip in the form,
            // and clicked.
            loAll(moForm).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "Promote Version").PerformClick();
            loTimer.Stop();

            // The header label starts with the file name and shows the new version.
            Assert.Contains("v2.0", loAll(moForm).OfType<Infragistics.Win.Misc.UltraLabel>().First(l => l.Text.StartsWith("one.txt")).Text);
        }

        /// <summary>The document view's links: Link Existing Document from the links grid's menu, the rows named picked; the rows listed.</summary>
        private int LinkPicking(params string[] paNames)
        {
            ContextMenuStrip loMenu = Find("ugLinks").ContextMenuStrip;
            // The links grid's menu is shown and closed, and its first item is then clicked while
            // Picking handles the lookup it opens.
            loMenu.Show(Find("ugLinks"), System.Drawing.Point.Empty);
            ToolStripItem loLink = loMenu.Items[0];
            loMenu.Close();
            Picking(() => loLink.PerformClick(), paNames);
            // The number of rows in the links grid once the lookup has closed.
            return ((Infragistics.Win.UltraWinGrid.UltraGrid)Find("ugLinks")).Rows.Count;
        }

        [Fact]
        public void ATypedDocumentLinkedToTwoDocumentsListsBothOnceAndEachListsIt()
        {
            int liType;
            int liInvoice = AddInvoice(out liType);
            File.WriteAllText(Path.Combine(msFolder, "offer.txt"), "offer");
            File.WriteAllText(Path.Combine(msFolder, "order.txt"), "order");
            int liOffer = moSDK.AddDocument(Path.Combine(msFolder, "offer.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            moSDK.AddDocument(Path.Combine(msFolder, "order.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");

            OpenDocumentView(liInvoice);
            // Both plain documents are picked in one lookup, which gives two links.
            Assert.Equal(2, LinkPicking("offer.txt", "order.txt"));
            // the offer lists the invoice, and picking it there again links it no second time
            OpenDocumentView(liOffer);
            // Only one row: the invoice, now linked from both sides, is listed once.
            Assert.Equal(1, LinkPicking("invoice.txt"));
            OpenDocumentView(liInvoice);
            // The invoice still lists two links, not three.
            Assert.Equal(2, ((Infragistics.Win.UltraWinGrid.UltraGrid)Find("ugLinks")).Rows.Count);
        }

        /// <summary>Remove Document Link in the linked document's list removes the link from both lists and the data.</summary>
        [Fact]
        public void ALinkRemovedFromOneDocumentsListIsGoneFromBoth()
        {
            File.WriteAllText(Path.Combine(msFolder, "offer.txt"), "offer");
            File.WriteAllText(Path.Combine(msFolder, "order.txt"), "order");
            int liOffer = moSDK.AddDocument(Path.Combine(msFolder, "offer.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            int liOrder = moSDK.AddDocument(Path.Combine(msFolder, "order.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            OpenDocumentView(liOffer);
            Assert.Equal(1, LinkPicking("order.txt"));

            OpenDocumentView(liOrder);
            ContextMenuStrip loMenu = Find("ugLinks").ContextMenuStrip;
            loMenu.Show(Find("ugLinks"), System.Drawing.Point.Empty);
            // The menu item is chosen by its text rather than its position.
            ToolStripItem loRemove = loMenu.Items.Cast<ToolStripItem>().First(i => i.Text == "Remove Document Link");
            loMenu.Close();
            // Clicked on the order's list, whose only link was made from the offer.
            loRemove.PerformClick();
            Assert.Equal(0, ((Infragistics.Win.UltraWinGrid.UltraGrid)Find("ugLinks")).Rows.Count);
            OpenDocumentView(liOffer);
            Assert.Equal(0, ((Infragistics.Win.UltraWinGrid.UltraGrid)Find("ugLinks")).Rows.Count);
            // No link in either direction remains in the data for the offer.
            Assert.Empty(moSDK.GetFromLinksForDocument(liOffer).Cast<object>().Concat(moSDK.GetToLinksForDocument(liOffer).Cast<object>()));
        }

        [Fact]
        public void ALinkedTypedDocumentShowsItsTypeInTheLinksList()
        {
            int liType;
            AddInvoice(out liType);
            File.WriteAllText(Path.Combine(msFolder, "offer.txt"), "offer");
            OpenDocumentView(moSDK.AddDocument(Path.Combine(msFolder, "offer.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk"));
            Assert.Equal(1, LinkPicking("invoice.txt"));
            // The Document Type column shows the linked document's type name.
            Assert.Equal("Invoice", ((Infragistics.Win.UltraWinGrid.UltraGrid)Find("ugLinks")).Rows[0].Cells["Document Type"].Value);
        }

        [Fact]
        public void RecordViewAddsANewRecordOfTheStackType()
        {
            // A stack type made with the lmAssociatedDocument mask, as in the other stack tests.
            int liType = moSDK.SaveEntity(-1, EntityTypeEnum.edocStackTypeID, "Project", "Projects", "Project", string.Empty, AssociatedEntityLinkMaskEnum.lmAssociatedDocument);
            UIFieldInfo loName = new UIFieldInfo("Name");
            loName.FieldType = UIFieldTypes.Text;
            loName.ValueRequired = true;
            // Name is required, so a Save needs a value in it.
            moSDK.AddField(loName, liType);
            int liAdded = 0;
            moController.ItemAdded += delegate(object sender, RENRATO.DMS.InterfaceManager.ItemRefreshEventArgs e) { liAdded = e.ItemID; };

            // a new item is -1 in the list, as the observer's New adds it
            moController.LoadDocked("sivStack", new List<int> { -1 }, liType);
            moController.PaintDocked(0, 1);
            // its documents list waits for its Save
            Assert.False(FindGrid(moForm).Enabled);
            Find("Name").Text = "Harbour";
            ((Button)Find("ubtnSave")).PerformClick();

            // After the Save, the ID is known and the documents list is enabled.
            Assert.True(liAdded > 0 && FindGrid(moForm).Enabled);
            // GetStack reads the saved record back by its type and the added ID.
            Assert.Equal("Harbour", Value(moSDK.GetStack(liType, liAdded).Columns, "Name"));
        }

        /// <summary>
        /// A stack's record view lists the stack's documents (DocumentList in its document mode):
        /// those put into it as Find And Add's Stack field puts them, and no other.
        /// </summary>
        [Fact]
        public void RecordViewListsTheStacksDocuments()
        {
            int liType = moSDK.SaveEntity(-1, EntityTypeEnum.edocStackTypeID, "Project", "Projects", "Project", string.Empty, AssociatedEntityLinkMaskEnum.lmAssociatedDocument);
            // CreateNewStack makes an unsaved item of the type; SaveStack stores it and returns
            // its ID.
            int liStack = moSDK.SaveStack(moSDK.CreateNewStack(liType));
            foreach (string lsName in new string[] { "plan.txt", "budget.txt", "other.txt" })
            {
                string lsFile = Path.Combine(msFolder, lsName);
                File.WriteAllText(lsFile, lsName);
                int liDoc = moSDK.AddDocument(lsFile, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
                // Only plan.txt and budget.txt are related to the stack, through
                // SetDocumentRegarding with the type, the stack's ID and the text "Harbour".
                if (lsName != "other.txt") moSDK.SetDocumentRegarding(liDoc, liType, liStack, "Harbour");
            }

            moController.LoadDocked("sivStack", new List<int> { liStack }, liType);
            moController.PaintDocked(0, 1);

            // Two rows: other.txt is not listed.
            Assert.Equal(2, FindGrid(moForm).Rows.Count);
        }

        /// <summary>A file dropped from disk on a stack's documents list is stored as a document, related to the stack and listed.</summary>
        [Fact]
        public void AFileDroppedOnAStacksDocumentsListIsAddedToTheStack()
        {
            int liType = moSDK.SaveEntity(-1, EntityTypeEnum.edocStackTypeID, "Project", "Projects", "Project", string.Empty, AssociatedEntityLinkMaskEnum.lmAssociatedDocument);
            int liStack = moSDK.SaveStack(moSDK.CreateNewStack(liType));
            string lsFile = Path.Combine(msFolder, "plan.txt");
            File.WriteAllText(lsFile, "plan");
            moController.LoadDocked("sivStack", new List<int> { liStack }, liType);
            moController.PaintDocked(0, 1);

            DataGridView loGrid = FindGrid(moForm);
            // OnDragDrop is protected, so it is invoked by reflection. It gets a file-drop data
            // object holding the one path, with Copy as both the allowed and the chosen effect.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loGrid,
                new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { lsFile }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

            // The grid now lists the one dropped document.
            Assert.Equal(1, loGrid.Rows.Count);
        }

        private static DataGridView FindGrid(Control poParent)
        {
            // Depth-first: the first DataGridView found wins, and null means there is none
            // anywhere under the parent.
            foreach (Control lo in poParent.Controls)
            {
                // The ?? only searches inside a control that is not itself a grid.
                DataGridView loFound = lo as DataGridView ?? FindGrid(lo);
                if (loFound != null) return loFound;
            }
            return null;
        }

        [Fact]
        public void AdminViewsShowTheirItemAndTheFileStoreViewSavesItsName()
        {
            moController.LoadDocked("sivUser", new List<int> { moSDK.LoggedInUser.UserID }, 0);
            moController.PaintDocked(0, 1);
            // The logged-in user's view shows the user's name.
            Assert.Equal("superadmin", Find("utxtUserName").Text);

            moController.LoadDocked("sivFileStore", new List<int> { miStoreID }, 0);
            moController.PaintDocked(0, 1);
            Assert.Equal("Store", Find("utxtFileStoreName").Text);
            Find("utxtFileStoreName").Text = "Main Store";
            ((Button)Find("ubtnSave")).PerformClick();
            // The new name is read back from the SDK, so the view's Save must have stored it.
            Assert.Equal("Main Store", moSDK.GetFileStore(miStoreID).FileStoreName);
        }

        [Fact]
        public void DBViewOfADatabaseDeletedElsewhereShowsBlankFields()
        {
            CDBConnector loOther = new CDBConnector();
            loOther.DBType = DBTypeEnum.dqtMSAccessDB;
            loOther.DBLocation = msFolder;
            loOther.DBName = "Other.gxdb";
            loOther.DisplayName = "Other";
            // The connector is saved but not opened.
            int liOther = moSDK.SaveDB(loOther);
            moController.LoadDocked("sivDB", new List<int> { liOther }, 0);
            moController.PaintDocked(0, 1);
            // The first text editor in the view holds the display name.
            Assert.Equal("Other", Descendants<Infragistics.Win.UltraWinEditors.UltraTextEditor>(moForm).First().Text);

            // DeleteDBConnector removes the entry, while the controller still holds its ID.
            Assert.True(moSDK.DeleteDBConnector(liOther, "gone"));
            // Painting the same index again reloads from the removed entry, and the view shows
            // blank fields instead of failing.
            moController.PaintDocked(0, 1);
            Assert.Equal(string.Empty, Descendants<Infragistics.Win.UltraWinEditors.UltraTextEditor>(moForm).First().Text);
        }

        [Fact]
        public void UserViewAddsAUserWhoLogsInWithThePasswordSet()
        {
            int liAdded = 0;
            moController.ItemAdded += delegate(object sender, RENRATO.DMS.InterfaceManager.ItemRefreshEventArgs e) { liAdded = e.ItemID; };
            moController.LoadDocked("sivUser", new List<int> { -1 }, 0);
            moController.PaintDocked(0, 1);
            Find("utxtUserName").Text = "clerk";
            Find("utxtEmail").Text = "clerk@example.com";
            // The password dialog is answered before Save is clicked.
            SetPassword("secret");
            ((Button)Find("ubtnSave")).PerformClick();

            Assert.True(liAdded > 0);
            // A separate wrapper on the same folder logs in as the new user, so the password must
            // have been stored with the saved user; the using block disposes it.
            using (SDKWrapper loClerk = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP))
            {
                loClerk.Login("clerk", "secret", false);
                Assert.Equal(liAdded, loClerk.LoggedInUser.UserID);
            }
        }

        /// <summary>Set Password's dialog: the password typed in both boxes, then OK.</summary>
        private void SetPassword(string psPassword)
        {
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            // Fills every masked text editor (PasswordChar '*') among the dialog's direct
            // controls, so the password and its confirmation get the same text, then accepts.
            loTimer.Tick += delegate
            {
                foreach (Form loForm in Application.OpenForms)
                {
                    if (loForm is RENRATO.DMS.UtilityDialogs.frmSetUserPassword)
                    {
                        loTimer.Stop();
                        foreach (Control loBox in loForm.Controls)
                            if (loBox is Infragistics.Win.UltraWinEditors.UltraTextEditor && ((Infragistics.Win.UltraWinEditors.UltraTextEditor)loBox).PasswordChar == '*') loBox.Text = psPassword;
                        loForm.AcceptButton.PerformClick();
                        return;
                    }
                }
            };
            loTimer.Start();
            ((Button)Find("ubtnSetPassword")).PerformClick();
        }

        [Fact]
        public void UserViewShowsAPasswordTheEngineRefusesAndSavesNothingOfIt()
        {
            int liUser = moSDK.SaveUser(new CUser { Name = "clerk", EmailID = "old@example.com" });
            moSDK.SetUserPassword(liUser, "secret");
            moController.LoadDocked("sivUser", new List<int> { liUser }, 0);
            moController.PaintDocked(0, 1);
            Find("utxtEmail").Text = "clerk@example.com";
            // Sixteen characters, one more than the limit given in the engine's message.
            SetPassword("sixteen-letters!");

            // the engine's refusal in the error box, which is closed
            Func<string> loSaveShowing = () => GlobalsTests.ShowInErrorBox(((Button)Find("ubtnSave")).PerformClick)[0];
            // The first entry of what ShowInErrorBox returns for the Save click.
            string lsShown = loSaveShowing();

            Assert.Equal("Maximum Characters Allowed in Password is: 15", lsShown);
            // Save stays enabled, so the user can try again.
            Assert.True(Find("ubtnSave").Enabled);
            // The e-mail changed together with the refused password is not saved either.
            Assert.Equal("old@example.com", moSDK.GetUser(liUser).EmailID);
            using (SDKWrapper loClerk = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP))
            {
                // The old password still logs in.
                loClerk.Login("clerk", "secret", false);
            }

            // a new user is made before its password: the view goes on to it, and a password set again is saved
            moController.LoadDocked("sivUser", new List<int> { -1 }, 0);
            moController.PaintDocked(0, 1);
            Find("utxtUserName").Text = "typist";
            Find("utxtEmail").Text = "typist@example.com";
            SetPassword("sixteen-letters!");
            Assert.Equal("Maximum Characters Allowed in Password is: 15", loSaveShowing());
            // The name is read-only once the new user exists, even though its password was
            // refused.
            Assert.True(((Infragistics.Win.UltraWinEditors.UltraTextEditor)Find("utxtUserName")).ReadOnly);
            SetPassword("typist");
            // A valid password set again saves with no error box, so the first entry is null.
            Assert.Null(loSaveShowing());
            using (SDKWrapper loTypist = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP))
            {
                loTypist.Login("typist", "typist", false);
            }
        }

        /// <summary>Clicks the button; the lookup it opens gets the rows named picked, added and OK pressed.</summary>
        private void ClickPicking(string psButton, params string[] paNames)
        {
            // Picking handles the lookup that the named button opens.
            Picking(() => ((Button)Find(psButton)).PerformClick(), paNames);
        }

        private void Picking(Action poOpen, params string[] paNames)
        {
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            // Skips lookup forms that are not visible. In each grid of the visible lookup's
            // available list, it selects every row that has a cell equal to one of the names, then
            // clicks Add and OK.
            loTimer.Tick += delegate
            {
                foreach (Form loForm in Application.OpenForms)
                {
                    RENRATO.DMS.UtilityDialogs.frmLookup loLookup = loForm as RENRATO.DMS.UtilityDialogs.frmLookup;
                    if (loLookup == null || !loLookup.Visible) continue;
                    loTimer.Stop();
                    foreach (Infragistics.Win.UltraWinGrid.UltraGrid loGrid in Grids(loLookup.spltAvailable))
                    {
                        // The selection is cleared first, so that only the named rows are added.
                        loGrid.ClearSelection();
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow loRow in loGrid.Rows)
                            foreach (Infragistics.Win.UltraWinGrid.UltraGridCell loCell in loRow.Cells)
                                if (Array.IndexOf(paNames, Convert.ToString(loCell.Value)) >= 0) loRow.Selected = true;
                    }
                    loLookup.ubtnAdd.PerformClick();
                    loLookup.ubtnOK.PerformClick();
                    return;
                }
            };
            loTimer.Start();
            // Stopped after the click returns as well, so the timer never outlives the lookup.
            poOpen();
            loTimer.Stop();
        }

        private int Rows(string psPanel)
        {
            // The row count of the first grid under the named panel, or -1 if the panel has no
            // grid.
            foreach (Infragistics.Win.UltraWinGrid.UltraGrid loGrid in Grids(Find(psPanel))) return loGrid.Rows.Count;
            return -1;
        }

        [Fact]
        public void UserViewSavesEmailAndDetailsAndReopensWithTwoGroupsAndARole()
        {
            int liUser = moSDK.SaveUser(new CUser { Name = "clerk", EmailID = "old@example.com" });
            moController.LoadDocked("sivUser", new List<int> { liUser }, 0);
            moController.PaintDocked(0, 1);

            // the e-mail is required: emptied, nothing is saved
            Find("utxtEmail").Text = string.Empty;
            Timer loTimer = new Timer();
            loTimer.Interval = 100;
            // The refusal's message box is closed without its text being read.
            loTimer.Tick += delegate { foreach (Form f in Application.OpenForms) if (f.GetType().Name.Contains("MessageBox")) { loTimer.Stop(); f.Close(); return; } };
            loTimer.Start();
            ((Button)Find("ubtnSave")).PerformClick();
            loTimer.Stop();
            Assert.Equal("old@example.com", moSDK.GetUser(liUser).EmailID);

            Find("utxtEmail").Text = "clerk@example.com";
            Find("utxtLastName").Text = "Smith";
            Find("utxtCity").Text = "Leeds";
            ((CheckBox)Find("uchkUserChangePassword")).Checked = true;
            ((Button)Find("ubtnSave")).PerformClick();
            Infragistics.Win.UltraWinTabControl.UltraTabControl loTabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Find("utcNavigation");
            loTabs.SelectedTab = loTabs.Tabs[1];
            // Tabs 1 and 2 hold the group and role lists; each lookup's pick is saved without
            // another Save.
            ClickPicking("ubtnJoinGroup", "Administrators", "Users");
            loTabs.SelectedTab = loTabs.Tabs[2];
            ClickPicking("ubtnAssignRoles", "User");

            // Repainting reloads the user from the data, so every check below reads what was
            // saved.
            moController.PaintDocked(0, 1);
            Assert.Equal("clerk@example.com", Find("utxtEmail").Text);
            Assert.Equal("Smith", Find("utxtLastName").Text);
            Assert.Equal("Leeds", Find("utxtCity").Text);
            Assert.True(((CheckBox)Find("uchkUserChangePassword")).Checked);
            Assert.Equal(2, Rows("pnlGroupList"));
            Assert.Equal(1, Rows("pnlRoleList"));
        }

        [Fact]
        public void GroupViewListsTheMemberAddedAndRemoved()
        {
            moSDK.SaveUser(new CUser { Name = "clerk" });
            int liGroup = moSDK.SaveGroup(new CGroup { Name = "Clerks" });
            moController.LoadDocked("sivGroup", new List<int> { liGroup }, 0);
            moController.PaintDocked(0, 1);
            // A new group has no members.
            Assert.Equal(0, Rows("pnlUserList"));

            Infragistics.Win.UltraWinTabControl.UltraTabControl loTabs = (Infragistics.Win.UltraWinTabControl.UltraTabControl)Find("utcNavigation");
            loTabs.SelectedTab = loTabs.Tabs[1];
            ClickPicking("ubtnAddMember", "clerk");
            Assert.Equal(1, Rows("pnlUserList"));

            // The member's row is selected first, and Remove Member acts on that selection.
            foreach (Infragistics.Win.UltraWinGrid.UltraGrid loGrid in Grids(Find("pnlUserList"))) loGrid.Rows[0].Selected = true;
            ((Button)Find("ubtnRemoveMember")).PerformClick();
            Assert.Equal(0, Rows("pnlUserList"));
        }

        [Fact]
        public void EntityFieldManagerAddsANewDocumentTypeWithItsFirstField()
        {
            int liAdded = 0;
            moController.ItemAdded += delegate(object sender, RENRATO.DMS.InterfaceManager.ItemRefreshEventArgs e) { liAdded = e.ItemID; };

            // a new document type is the negated etDocType code, as the observer's New gives it
            moController.LoadDocked("sivEntityDetails", new List<int> { -1 * (int)EntityTypeEnum.etDocType }, 0);
            moController.PaintDocked(0, 1);
            Find("utxtEntityName").Text = "Contract";
            Find("utxtFieldName").Text = "Party";
            // its Type picked with the keys: Down, then Enter, on which Mono's editable combo forgets its index
            ComboBox loType = null;
            // The first combo editor beside the field name box is the field type; its inner
            // ComboBox is its first child control.
            foreach (Control lo in Find("utxtFieldName").Parent.Controls) if (lo is Infragistics.Win.UltraWinEditors.UltraComboEditor && loType == null) loType = (ComboBox)lo.Controls[0];
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(loType, new object[] { new KeyEventArgs(Keys.Down) });
            // The keys are sent through the protected OnKeyDown and OnKeyPress by reflection, with
            // Enter sent to the combo's private inner text box, textbox_ctrl.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loType), new object[] { new KeyPressEventArgs('\r') });
            ((Button)Find("ubtnSave")).PerformClick();

            // DocTypeEntityList maps the added type's ID to its name.
            Assert.Equal("Contract", moSDK.DocTypeEntityList[liAdded]);
            // Down picks the list's first entry, the Text type, which is stored as igftLargeText.
            Assert.Equal(DBFieldTypeEnum.igftLargeText, moSDK.GetField(liAdded, "Party").FieldType);
            // its own item type, which its navigation node lists, is kept with the DB item types
            Assert.Contains("\"itDocumentTypeItem_" + moSDK.GetEntitySchemaName(liAdded) + "\"", moSDK.GetDBCacheValue("DBItemTypes", "0", "MetaData"));
        }

        [Fact]
        public void ASavedTypeShowsItsPluralName()
        {
            int liType = moSDK.SaveEntity(-1, EntityTypeEnum.edocStackTypeID, "Client", "Clients", "Client", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);
            moController.LoadDocked("sivEntityDetails", new List<int> { liType }, 0);
            moController.PaintDocked(0, 1);
            // The view shows the plural name given to SaveEntity.
            Assert.Equal("Clients", Find("utxtPluralName").Text);
        }

        [Fact]
        public void AStackTypesTextFieldMadeItsPrimaryFieldNamesItsItems()
        {
            int liType = 0;
            moController.ItemAdded += delegate(object sender, RENRATO.DMS.InterfaceManager.ItemRefreshEventArgs e) { liType = e.ItemID; };
            // a new stack type is -2, as the observer's New gives it
            moController.LoadDocked("sivEntityDetails", new List<int> { -2 }, 0);
            moController.PaintDocked(0, 1);
            Find("utxtEntityName").Text = "Client";
            Find("utxtFieldName").Text = "Name";
            ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)Find("uchkPrimary")).Checked = true;
            ((Button)Find("ubtnSave")).PerformClick();

            CDataListItem loItem = moSDK.CreateNewStack(liType);
            // Every column of the new item is set to "Acme"; each is cast to CStringValue.
            foreach (IFieldValue lo in loItem.Columns) ((CStringValue)lo).Value = "Acme";
            // The saved item, read back, has the primary field's value as its EntityIDName.
            Assert.Equal("Acme", ((IEntity)moSDK.GetStack(liType, moSDK.SaveStack(loItem))).EntityIDName);
        }

        [Fact]
        public void ATypesIntegerAndDecimalValuesAreListedWithItsDocuments()
        {
            // the type with its Integer field, then its Decimal field, each picked from the Type list
            int liType = 0;
            moController.ItemAdded += delegate(object sender, RENRATO.DMS.InterfaceManager.ItemRefreshEventArgs e) { liType = e.ItemID; };
            // Two passes. The first loads a new document type (the negated etDocType code) and
            // adds Count; the second reloads the type saved by the first, using its ID from
            // ItemAdded, and adds Weight.
            foreach (object[] la in new[] { new object[] { -1 * (int)EntityTypeEnum.etDocType, "Count", UIFieldTypes.Integer }, new object[] { 0, "Weight", UIFieldTypes.Decimal } })
            {
                // A negative first element is used as it is; 0 means the type saved in the first
                // pass.
                moController.LoadDocked("sivEntityDetails", new List<int> { ((int)la[0] < 0) ? (int)la[0] : liType }, 0);
                moController.PaintDocked(0, 1);
                Find("utxtEntityName").Text = "Parcel";
                Find("utxtFieldName").Text = (string)la[1];
                foreach (Control lo in Find("utxtFieldName").Parent.Controls)
                    if (lo is Infragistics.Win.UltraWinEditors.UltraComboEditor) { ((Infragistics.Win.UltraWinEditors.UltraComboEditor)lo).SelectedIndex = (UIFieldTypes)la[2] - UIFieldTypes.Text; break; }
                ((Button)Find("ubtnSave")).PerformClick();
            }
            string lsFile = Path.Combine(msFolder, "parcel.txt");
            File.WriteAllText(lsFile, "parcel");
            int liDoc = moSDK.AddDocument(lsFile, liType, "Disk");
            CDocType loDoc = moSDK.GetDocumentTypeItem(liType, liDoc);
            foreach (IFieldValue lo in loDoc.Columns)
            {
                // Columns are told apart by their value class, so the Integer field gets 3 and the
                // Decimal field gets 2.5.
                if (lo is CIntegerValue) ((CIntegerValue)lo).Value = 3;
                if (lo is CDoubleValue) ((CDoubleValue)lo).Value = 2.5;
            }
            moSDK.SaveDocumentTypeItem(loDoc);

            // the type's node lists its documents as the list view fetches them
            System.Data.DataTable loRows = new RENRATO.DMS.DataFramework.DataFetcher(moMgr, moSDK)
                .FetchData("itDocumentTypeItem_" + moSDK.GetEntitySchemaName(liType), "", "", 0, null, 1, 0, LoadMode.ColumnAndData);
            Assert.Equal(1, loRows.Rows.Count);
            // Boxed values compare by type as well as value, so Count must come back as an int and
            // Weight as a decimal, 2.5m.
            Assert.Equal(new object[] { 3, 2.5m }, new[] { loRows.Rows[0]["Count"], loRows.Rows[0]["Weight"] });
        }

        /// <summary>The message of a message box window, from the string fields of its form.</summary>
        private static string MessageText(Form poForm)
        {
            // The first non-public instance string field whose name contains "text" is taken as
            // the message; the result is null if there is no such field.
            foreach (FieldInfo loField in poForm.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (loField.FieldType == typeof(string) && loField.Name.Contains("text"))
                {
                    return (string)loField.GetValue(poForm);
                }
            }
            return null;
        }
    }
}
