/*
 * Drives the scan window, its actions and the OCR engines end to end against a data database and
 * default file store that the constructor builds in a fresh temporary folder for each test
 * instance, then checks the documents and files that come out. WhileShown is the hub of the UI
 * tests. Each test passes it the call that shows a modal window and a list of steps, which a timer
 * runs against the topmost modal form, one step a tick. Click, Pick and ClickEditorButton act on
 * named controls as a user would, some through private members by reflection. The asserts read
 * what was added from Desktop.RecentlyAddedDocuments and ScanWindow.RecentlyScannedFiles, and
 * PageCount or the PDF wrapper counts the pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using Leadtools.Codecs;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.FileTarget;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.OCRFramework;
using RENRATO.DMS.PickListFramework;
using RENRATO.DMS.RolesFramework;
using RENRATO.DMS.ScanFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// Scanning through the scan window on the TWAIN stand-in (a blank page a scan) into a data
    /// database made from the template, and the OCR engines on the files it makes. The window is
    /// modal: a timer works its buttons, as a user would, while it is shown.
    /// </summary>
    public class ScanTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, databases
        /// and file store, and nothing one test writes is seen by another.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "ScanTests_" + Guid.NewGuid().ToString("N"));
        private SDKWrapper moWrapper;
        private MetaDataManager moMetaDataMgr;
        /// <summary>
        /// Field initialisers run before the constructor body, so this keeps the global value from
        /// before the constructor points it at the test folder; Dispose puts it back.
        /// </summary>
        private readonly string msOldDataFolder = Global.DataFolderPath;

        public ScanTests()
        {
            Directory.CreateDirectory(msFolder);
            // The global data folder is set before the wrapper and metadata are built, so what
            // they write under it, such as the ScanProfiles folder the profile test checks, lands
            // in the test folder.
            Global.DataFolderPath = msFolder;
            moWrapper = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            // Built before the user logs in, because BuildMetaDataManager does its own service
            // log-in and log-out around its cache reads.
            moMetaDataMgr = BuildMetaDataManager(moWrapper);
            moWrapper.Login("superadmin", "superadmin", false);
            CDBConnector oTemplate = new CDBConnector();
            oTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            oTemplate.DBLocation = msFolder;
            oTemplate.DBName = "datadb.dqt";
            CDBConnector oNew = new CDBConnector();
            oNew.DBType = DBTypeEnum.dqtMSAccessDB;
            oNew.DBLocation = Path.Combine(msFolder, "Data");
            oNew.DBName = "Scans.gxdb";
            oNew.DisplayName = "Scans";
            // Copies the template datadb.dqt in the test folder into a new database under Data;
            // asserting the result stops the test at setup if the copy fails.
            Assert.True(moWrapper.MigrationWrapper.MigrateDB(moWrapper.GenerateConnectionString(oTemplate), moWrapper.GenerateConnectionString(oNew), true));
            // SaveDB registers the connector and returns its ID, which OpenDB takes to make the
            // new database the one scans are added to.
            moWrapper.OpenDB(moWrapper.SaveDB(oNew));
            // Scanned documents are stored in the default file store, and the tests read stored
            // files back through GetFileInFileStore; a saved store's ID must be positive.
            CFileStore oStore = moWrapper.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            oStore.FileStoreName = "Default File Store";
            oStore.IsDefaultFileStore = true;
            Assert.True(moWrapper.SaveFileStore(oStore) > 0);

            // The list is reached through the Desktop type, not an instance, so it outlives each
            // test instance; clearing it lets Single and Count see only this test's documents.
            Desktop.RecentlyAddedDocuments.Clear();
        }

        /// <summary>The metadata collections read as the programs read them at start.</summary>
        private static MetaDataManager BuildMetaDataManager(SDKWrapper poSDKWrapper)
        {
            MetaDataManager loMgr = new MetaDataManager(poSDKWrapper);
            // Reading the system cache needs a session, so a service log-in wraps the loads and is
            // ended before the manager is returned.
            poSDKWrapper.ServiceLogin();
            ScanFileTypes loScanFileTypes = new ScanFileTypes();
            // Each collection is loaded from the cache entry under its own key, with item "0" and
            // the matching cache type, metadata or user UI settings.
            loScanFileTypes.Load(poSDKWrapper.GetSystemCacheValue("ScanFileTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ScanFileTypes = loScanFileTypes;
            Roles loRoles = new Roles();
            loRoles.Load(poSDKWrapper.GetSystemCacheValue("UIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.Roles = loRoles;
            ItemTypeMetaDataCollection loItemTypes = new ItemTypeMetaDataCollection();
            loItemTypes.Load(poSDKWrapper.GetSystemCacheValue("ItemTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ItemTypeCollection = loItemTypes;
            NavigationItemMetaDataCollection loNavItems = new NavigationItemMetaDataCollection();
            loNavItems.Load(poSDKWrapper.GetSystemCacheValue("NavigationItemMetaData", "0", CacheItemTypeConstants.MetaData));
            loMgr.NavigationItemMetaDataCollection = loNavItems;
            ActionMetaDataCollection loActions = new ActionMetaDataCollection();
            loActions.Load(poSDKWrapper.GetSystemCacheValue("ActionMetaData", "0", CacheItemTypeConstants.MetaData));
            loMgr.ActionMetaDataCollection = loActions;
            RoleUserMap loRoleUserMap = new RoleUserMap();
            loRoleUserMap.Load(poSDKWrapper.GetSystemCacheValue("UserUIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.RoleUserMap = loRoleUserMap;
            DefaultFilterCollection loFilters = new DefaultFilterCollection();
            loFilters.Load(poSDKWrapper.GetSystemCacheValue("DefaultFilters", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.DefaultFilterCollection = loFilters;
            loMgr.PickListCollection = new PickListCollection(poSDKWrapper);
            poSDKWrapper.Logout();
            // These four managers are made without any SDK data, after the log-out.
            loMgr.NavigationManager = new NavigationManager();
            loMgr.ActionListManager = new ActionListManager();
            loMgr.GridColumnsManager = new GridColumnsManager();
            loMgr.QuickFilterColumnCollection = new QuickFilterColumnCollection();
            return loMgr;
        }

        public void Dispose()
        {
            Global.DataFolderPath = msOldDataFolder;
            // The wrapper is disposed before the folder is deleted, so the databases it holds are
            // closed first; an IOException from files still in use is swallowed so cleanup does
            // not fail the test.
            moWrapper.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Runs the steps, one a timer tick, on whatever modal form is showing, until none is left;
        /// then starts the shown action.
        /// </summary>
        private static void WhileShown(Action poShow, params Action<Form>[] paSteps)
        {
            // A queue keeps the steps in the order given and hands out one per tick.
            Queue<Action<Form>> loSteps = new Queue<Action<Form>>(paSteps);
            Exception loError = null;
            using (Timer loTimer = new Timer())
            {
                loTimer.Interval = 50;
                loTimer.Tick += delegate
                {
                    // The last open modal form is the one shown most recently, so a dialog opened
                    // by a step becomes the target of the next step instead of the window under
                    // it. Before the window is up, or between dialogs, no modal form is open and
                    // the tick does nothing, leaving the step queued.
                    Form loForm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (loForm == null) return;
                    // Once the steps are used up, each tick closes the topmost modal form, dialogs
                    // first, until poShow returns; a test whose last step is Add is closed this
                    // way.
                    Action<Form> loStep = loSteps.Count > 0 ? loSteps.Dequeue() : f => f.Close();
                    // Run from the message loop, not the tick, so that a step may open another dialog.
                    loForm.BeginInvoke((MethodInvoker)delegate
                    {
                        // Only the first failure is kept, and the form is closed so the modal call
                        // returns instead of waiting on steps that no longer fit.
                        try { loStep(loForm); }
                        catch (Exception e) { loError = loError ?? e; loForm.Close(); }
                    });
                };
                // Started before poShow because poShow blocks in the modal loop until the window
                // closes; a WinForms timer ticks on that loop's thread.
                loTimer.Start();
                poShow();
            }
            // Rethrown after the timer is disposed, so a failed Assert inside a step fails the
            // test.
            if (loError != null) throw loError;
        }

        private static void Click(Form poForm, string psButton)
        {
            // Checks that the step acts on the scan window, not an unexpected dialog; Find
            // searches nested controls, and a missing name throws, which WhileShown reports.
            Assert.IsType<frmScanWindow>(poForm);
            ((Button)poForm.Controls.Find(psButton, true)[0]).PerformClick();
        }

        /// <summary>A click on the editor button with the key, as the user gives it.</summary>
        private static void ClickEditorButton(Infragistics.Win.UltraWinEditors.UltraComboEditor poCombo, string psKey)
        {
            // The editor button has no public click, so the private button behind the keyed
            // right-hand button is read by reflection and clicked; on the profile combo the Save
            // key opens the name dialog.
            object oButton = typeof(Infragistics.Win.UltraWinEditors.EditorButtonBase).GetField("moButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poCombo.ButtonsRight[psKey]);
            ((Button)oButton).PerformClick();
        }

        /// <summary>The user picks the item at the index from the list.</summary>
        private static void Pick(Infragistics.Win.UltraWinEditors.UltraComboEditor poCombo, int piIndex)
        {
            // Single throws unless the editor hosts exactly one inner ComboBox.
            ComboBox oCombo = poCombo.Controls.OfType<ComboBox>().Single();
            oCombo.SelectedIndex = piIndex;
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, which
            // WinForms raises only for user changes, so the protected raiser is invoked to make
            // the form react as it does to a pick.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oCombo, new object[] { EventArgs.Empty });
        }

        private static int PageCount(string psFile)
        {
            // The codec library is started before a RasterCodecs is made; the codecs object is
            // disposed once the count is read.
            RasterCodecs.Startup();
            using (RasterCodecs oCodecs = new RasterCodecs())
            {
                return oCodecs.GetInformation(psFile, true).TotalPages;
            }
        }

        [Fact]
        public void TwoPagesScannedAsOneDocumentAddATwoPageTiffDocument()
        {
            ActionScanWindow oAction = new ActionScanWindow(moMetaDataMgr, moWrapper, new DestinationProfile(moWrapper, string.Empty), true, ScanMode.Single);
            // Preset to Failure and set inside the lambda, because Execute runs within WhileShown;
            // the assert fails if the action never ran.
            Result eResult = Result.Failure;
            // Two final scans and then Close must give one document of two pages, stored as a
            // TIFF.
            WhileShown(() => eResult = oAction.Execute(),
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnClose"));

            Assert.Equal(Result.Success, eResult);
            // Single checks that exactly one document was added and returns its ID.
            int iDocID = Assert.Single(Desktop.RecentlyAddedDocuments);
            IDocument oDoc = moWrapper.GetDocument(iDocID);
            Assert.EndsWith(".tif", oDoc.CurrentVersion.File.FileName);
            string sStored = moWrapper.GetFileInFileStore(iDocID);
            Assert.Equal(2, PageCount(sStored));
        }

        [Fact]
        public void ScanAsNewVersionAddsAVersionWithTheNote()
        {
            // With versioning on, adding the scan to the text document makes a new major version,
            // so one added version takes MajorVersion to 2.
            moWrapper.DocumentVersioning = true;
            string sFirst = Path.Combine(msFolder, "first.txt");
            File.WriteAllText(sFirst, "first");
            int iDocID = moWrapper.AddDocument(sFirst, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");

            ActionScanAndAddVersion oAction = new ActionScanAndAddVersion(moMetaDataMgr, moWrapper, iDocID);
            Result eResult = Result.Failure;
            // Add opens the version-note dialog; the third step checks that it is frmVersionNote,
            // types the note into its first text box and accepts.
            WhileShown(() => eResult = oAction.Execute(),
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnAdd"),
                f => { Assert.IsType<frmVersionNote>(f); f.Controls.OfType<TextBox>().First().Text = "rescanned"; f.AcceptButton.PerformClick(); });

            Assert.Equal(Result.Success, eResult);
            IDocument oDoc = moWrapper.GetDocument(iDocID);
            Assert.Equal(2, oDoc.MajorVersion);
            Assert.Equal("rescanned", oDoc.CurrentVersion.Comment);
            // The stored file is now the one-page scan, not the text file it replaced.
            Assert.Equal(1, PageCount(moWrapper.GetFileInFileStore(iDocID)));
        }

        [Fact]
        public void BatchScanSplitsPagesByCountAndDropsBlankSeparatorPages()
        {
            // The window is used directly rather than through an action, so RecentlyScannedFiles
            // can be read after it closes.
            ScanWindow oWindow = new ScanWindow();
            oWindow.Initialize(moMetaDataMgr, moWrapper, null);
            // The first round splits by page count, index 1, at 2 pages a document; the second
            // round switches to blank-page separation, index 2.
            WhileShown(() => oWindow.Load(new DestinationProfile(moWrapper, string.Empty), false, ScanMode.Batch),
                f => { ((frmScanWindow)f).uosPageSeparator.CheckedIndex = 1; ((frmScanWindow)f).uneNumberofPages.Value = 2; },
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnAdd"),
                // Blank-page separation: every stand-in page is blank, so each is a separator.
                f => { ((frmScanWindow)f).uosPageSeparator.CheckedIndex = 2; ((frmScanWindow)f).ucmbDocumentSeparator.SelectedIndex = 0; },
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnClose"));

            // Worked through: three scans split at 2 pages give files of 2 and 1 pages. In the
            // blank-page round both scanned pages are separators, so it adds no file and no
            // document, and the totals stay at the first round's two.
            Assert.Equal(new[] { 2, 1 }, oWindow.RecentlyScannedFiles.Select(PageCount).ToArray());
            Assert.Equal(2, Desktop.RecentlyAddedDocuments.Count);
        }

        [Fact]
        public void SavedScanProfileIsLoadedBackWithItsSettings()
        {
            ScanWindow oWindow = new ScanWindow();
            oWindow.Initialize(moMetaDataMgr, moWrapper, null);
            // Sets 300 DPI and both sides, then Save opens the name dialog; the second step names
            // the profile and accepts, and WhileShown closes the window.
            WhileShown(() => oWindow.Load(new DestinationProfile(moWrapper, string.Empty), false, ScanMode.Normal),
                f => { frmScanWindow w = (frmScanWindow)f; w.ucmbDPI.Text = "300"; w.uchkScanBothSides.Checked = true; ClickEditorButton(w.ucmbScanProfile, "Save"); },
                f => { f.Controls.Find("utxtProfileName", true)[0].Text = "Duplex300"; f.AcceptButton.PerformClick(); });
            // Profiles are files under the data folder the constructor set, so the saved one
            // appears in the test folder.
            Assert.True(File.Exists(Path.Combine(msFolder, "ScanProfiles", "Duplex300.xml")));

            // A new window starts from the defaults and takes the profile's settings when it is picked.
            WhileShown(() => oWindow.Load(new DestinationProfile(moWrapper, string.Empty), false, ScanMode.Normal),
                f => { frmScanWindow w = (frmScanWindow)f; Assert.Equal("200", w.ucmbDPI.Text); Pick(w.ucmbScanProfile, 0); },
                f => { frmScanWindow w = (frmScanWindow)f; Assert.Equal("300", w.ucmbDPI.Text); Assert.True(w.uchkScanBothSides.Checked); },
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnClose"));

            // Both sides of one sheet.
            Assert.Equal(2, PageCount(Assert.Single(oWindow.RecentlyScannedFiles)));
        }

        [Fact]
        public void OcrEnginesReadEveryPageOfAScannedFile()
        {
            ScanWindow oWindow = new ScanWindow();
            oWindow.Initialize(moMetaDataMgr, moWrapper, null);
            WhileShown(() => oWindow.Load(new DestinationProfile(moWrapper, string.Empty), false, ScanMode.Normal),
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnAdd"));
            string sFile = Assert.Single(oWindow.RecentlyScannedFiles);

            using (OCRNet oOCR = new OCRNet())
            {
                // A blank page yields empty text.
                Assert.Equal(string.Empty, oOCR.Recognize(sFile).Text);
            }

            List<int> oOffice = new List<int>();
            using (OfficeOCR oOCR = new OfficeOCR())
            {
                // Progress is raised once per page, so the two-page file gives 1 and then 2.
                oOCR.Progress += (s, e) => oOffice.Add(e.Value);
                // The null-coalescing makes a null Text compare as empty.
                Assert.Equal(string.Empty, oOCR.Recognize(sFile).Text ?? string.Empty);
            }
            Assert.Equal(new[] { 1, 2 }, oOffice.ToArray());
        }

        [Theory]
        [InlineData(OCREngine.BuiltIn)]
        [InlineData(OCREngine.OfficeOCR)]
        public void ExtractedTextIsStoredAndShownForTextAndScannedDocuments(OCREngine peEngine)
        {
            // The user's settings are loaded before the engine option is changed, so the extract
            // action runs with peEngine.
            moMetaDataMgr.LoadUserSystemSettings(moWrapper.LoggedInUser.UserID);
            moMetaDataMgr.LoggedInUserSystemOptions.OCREngineToUse = peEngine;
            string sText = Path.Combine(msFolder, "memo.txt");
            File.WriteAllText(sText, "quarterly figures");
            int iTextID = moWrapper.AddDocument(sText, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            WhileShown(() => new ActionScanWindow(moMetaDataMgr, moWrapper, new DestinationProfile(moWrapper, string.Empty), true, ScanMode.Single).Execute(),
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnClose"));
            // Single passes only if AddDocument left the recently-added list alone, so the list
            // holds just the scanned document.
            int iScanID = Desktop.RecentlyAddedDocuments.Single();

            SelectedItems oItems = new SelectedItems();
            oItems.Add((int)EntityTypeCodeEnum.DOCUMENTENTITY, iTextID);
            oItems.Add((int)EntityTypeCodeEnum.DOCUMENTENTITY, iScanID);
            // One run extracts text from both selected documents.
            Assert.Equal(Result.Success, new ActionExtractAndIndexDocument(moMetaDataMgr, moWrapper, oItems).Execute());

            // The scanned page goes through the OCR engine, which finds no text on a blank page.
            string sShown = null;
            // With both documents selected, the window's text must equal the memo's contents.
            WhileShown(() => new ActionShowOCRText(moWrapper, oItems).Execute(), f => sShown = ((frmOCRText)f).OCRText);
            Assert.Equal("quarterly figures", sShown);
            // Index 0 is the memo, added first, so the scanned document is left as the only
            // selection.
            oItems.RemoveAt(0);
            WhileShown(() => new ActionShowOCRText(moWrapper, oItems).Execute(), f => sShown = ((frmOCRText)f).OCRText);
            Assert.Equal(string.Empty, sShown);
        }

        [Fact]
        public void PagesScannedToPdfAreThePagesOfOnePdf()
        {
            ScanWindow oWindow = new ScanWindow();
            oWindow.Initialize(moMetaDataMgr, moWrapper, null);
            WhileShown(() => oWindow.Load(new DestinationProfile(moWrapper, string.Empty), false, ScanMode.Normal),
                f => Pick(((frmScanWindow)f).ucmbFileType, ((frmScanWindow)f).ucmbFileType.FindStringExact("PDF")),
                f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnFinalScan"), f => Click(f, "ubtnAdd"));

            string sFile = Assert.Single(oWindow.RecentlyScannedFiles);
            Assert.EndsWith(".pdf", sFile);
            using (RENRATO.DMS.PDFHelper.QuickPDFWrapper oPdf = new RENRATO.DMS.PDFHelper.QuickPDFWrapper())
            {
                Assert.True(oPdf.LoadFile(sFile));
                // Both scans go into a single PDF file of two pages.
                Assert.Equal(2, oPdf.PageCount);
            }
        }

        [Fact]
        public void FileTypeDialogGivenTheSubTypeOfAnotherTypeShowsTheTypesFirstCompression()
        {
            // PDF is given with a TIFF subtype that PDF does not use, and the dialog must select
            // the PDF type's RasPdf instead of keeping the subtype.
            using (frmScanFileType oForm = new frmScanFileType(moMetaDataMgr.ScanFileTypes, ScanColor.Color, "PDF", Leadtools.RasterImageFormat.Tif, 24))
            {
                Assert.Equal("PDF", oForm.SelectedFileType);
                Assert.Equal(Leadtools.RasterImageFormat.RasPdf, oForm.SelectedSubType);
            }
        }

        /// <summary>The destination panel's form, whose controls the user works.</summary>
        private static frmTargetPanel TargetForm(FileTargetPanel poPanel)
        {
            // The panel keeps its form in a private field, and reflection reads it so the tests
            // can work its controls.
            return (frmTargetPanel)typeof(FileTargetPanel).GetField("mfrmTargetPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(poPanel);
        }

        [Fact]
        public void APickedDestinationProfileWithMultipleNewStacksKeepsItsStackOptions()
        {
            DestinationProfile oSaved = new DestinationProfile(moWrapper, string.Empty);
            oSaved.CreateMultipleNewStacks = true;
            oSaved.StackTypeCodeForNewStacks = 7;
            oSaved.SeparateStacksBy = StackSeparationMode.NumberOfDocuments;
            oSaved.NumberofDocumentsPerStack = 3;
            // The profile is saved as XML in the database cache under its name, with the open
            // database's OID and the type DestinationProfile; the returned ID must be positive.
            Assert.True(moWrapper.SetDBCacheValue("Boxes of three", moWrapper.DB.DBConnector.OID.ToString(), "DestinationProfile", oSaved.WriteProfileToXml()) > 0);

            using (Form oHost = new Form())
            {
                FileTargetPanel oPanel = new FileTargetPanel();
                oPanel.Initialize(moMetaDataMgr, moWrapper, oHost, true);
                oPanel.Load(new DestinationProfile(moWrapper, string.Empty));
                // Picking entry 0, the saved profile, must copy its stack options into the panel:
                // the multiple-stacks flag, stack type 7 and 3 documents a stack.
                Pick(TargetForm(oPanel).ucmbDestinationProfile, 0);

                Assert.True(oPanel.CreateMultipleNewStacks);
                Assert.Equal(7, oPanel.NewStackTypeCode);
                Assert.Equal(3, oPanel.NumberofDocumentsPerStack);
            }
        }

        [Fact]
        public void ADestinationProfileWithoutMultipleStacksAfterOneWithThemUnchecksTheBox()
        {
            DestinationProfile oMultiple = new DestinationProfile(moWrapper, string.Empty);
            oMultiple.CreateMultipleNewStacks = true;
            using (Form oHost = new Form())
            {
                FileTargetPanel oPanel = new FileTargetPanel();
                oPanel.Initialize(moMetaDataMgr, moWrapper, oHost, true);
                oPanel.Load(oMultiple);
                // A second Load, with a profile that leaves the flag off, must uncheck the box,
                // leave the stack field enabled and clear the panel's flag.
                oPanel.Load(new DestinationProfile(moWrapper, string.Empty));

                Assert.False(TargetForm(oPanel).uchkCreateMultipleStacks.Checked);
                Assert.True(TargetForm(oPanel).utxtStack.Enabled);
                Assert.False(oPanel.CreateMultipleNewStacks);
            }
        }
    }
}
