/*
 * These tests run content actions of ActionFramework end to end against a real data database.
 * LogInWithADatabase logs in, fills the MetaDataManager from system cache values, migrates
 * template databases into a new data database and its thumbnail cache, opens it and adds a default
 * file store. Each action then runs through RunAnswering, whose timer answers the modal forms the
 * action opens in a set order and keeps message box texts in moMessages for the test to check.
 * Some tests reach private members of an action or of FindAndAdd by reflection, to run one step
 * without its dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.PickListFramework;
using RENRATO.DMS.RolesFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.SIViewControllerFramework;
using RENRATO.DMS.UIFilterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The content actions of ActionFramework (adding, checking out and in, burning, deleting) run as
    /// the Observer runs them, on a data database of the stand-in engine, with their dialogs and
    /// message boxes answered from a timer.
    /// </summary>
    public class ActionsContentTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder; the "N"
        /// format gives the Guid as 32 hex digits without hyphens.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "ActionsContentTests_" + Guid.NewGuid().ToString("N"));
        private SDKWrapper moSDK;
        private MetaDataManager moMgr;
        /// <summary>
        /// Holds the text of each message box seen, and a description of each form no step
        /// expected; tests assert on it, and RunAnswering uses it as its failure message.
        /// </summary>
        private readonly List<string> moMessages = new List<string>();

        public void Dispose()
        {
            // The SDK is disposed before the folder that holds its databases and file store is
            // removed.
            if (moSDK != null) moSDK.Dispose();
            // DirectoryNotFoundException derives from IOException, so a folder that was never made
            // or is still held open leaves the test's result alone.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>Logs in with the user's settings (role 1) and opens a new data database with a file store.</summary>
        private void LogInWithADatabase()
        {
            // Set before the SDK is built, to the "_img" folder beside the test binaries.
            Global.AppImagesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_img");
            moSDK = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            // The collections below come from the system cache, so they can only be loaded after
            // login.
            moSDK.Login("superadmin", "superadmin", false);
            moMgr = new MetaDataManager(moSDK);
            NavigationItemMetaDataCollection loNavItems = new NavigationItemMetaDataCollection();
            // Each collection is read from a named system cache value with key "0"; metadata comes
            // from MetaData and roles, role map and filters from UserUISettings.
            loNavItems.Load(moSDK.GetSystemCacheValue("NavigationItemMetaData", "0", CacheItemTypeConstants.MetaData));
            moMgr.NavigationItemMetaDataCollection = loNavItems;
            ActionMetaDataCollection loActions = new ActionMetaDataCollection();
            loActions.Load(moSDK.GetSystemCacheValue("ActionMetaData", "0", CacheItemTypeConstants.MetaData));
            moMgr.ActionMetaDataCollection = loActions;
            ItemTypeMetaDataCollection loItemTypes = new ItemTypeMetaDataCollection();
            loItemTypes.Load(moSDK.GetSystemCacheValue("ItemTypes", "0", CacheItemTypeConstants.MetaData));
            moMgr.ItemTypeCollection = loItemTypes;
            Roles loRoles = new Roles();
            loRoles.Load(moSDK.GetSystemCacheValue("UIRoles", "0", CacheItemTypeConstants.UserUISettings));
            moMgr.Roles = loRoles;
            RoleUserMap loRoleUserMap = new RoleUserMap();
            loRoleUserMap.Load(moSDK.GetSystemCacheValue("UserUIRoles", "0", CacheItemTypeConstants.UserUISettings));
            moMgr.RoleUserMap = loRoleUserMap;
            DefaultFilterCollection loFilters = new DefaultFilterCollection();
            loFilters.Load(moSDK.GetSystemCacheValue("DefaultFilters", "0", CacheItemTypeConstants.UserUISettings));
            moMgr.DefaultFilterCollection = loFilters;
            moMgr.PickListCollection = new PickListCollection(moSDK);
            moMgr.NavigationManager = new NavigationManager();
            moMgr.ActionListManager = new ActionListManager();
            moMgr.GridColumnsManager = new GridColumnsManager();
            moMgr.QuickFilterColumnCollection = new QuickFilterColumnCollection();
            // Runs after every collection is assigned to the manager, and before any database is
            // open.
            moMgr.LoadUserSystemSettings(moSDK.LoggedInUser.UserID);

            // The template connector points at datadb.dqt in msFolder, and MigrateDB copies it
            // into Data/Sales.gxdb.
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
            // and its thumbnail cache beside it, as frmNewDB makes it
            oTemplate.DBName = "datadb_cache.dqt";
            CDBConnector oCache = new CDBConnector();
            oCache.DBType = DBTypeEnum.dqtMSAccessDB;
            oCache.DBLocation = oNew.DBLocation;
            oCache.DBName = "Sales_cache";
            Assert.True(moSDK.MigrationWrapper.MigrateDB(moSDK.GenerateConnectionString(oTemplate), moSDK.GenerateConnectionString(oCache), true));
            // SaveDB's result is what OpenDB takes, so the new database is saved before it is
            // opened; the file store is made only once a database is open.
            moSDK.OpenDB(moSDK.SaveDB(oNew));
            CFileStore oStore = moSDK.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            oStore.FileStoreName = "Store";
            // Marked as the default store, so documents added later have a store without one being
            // named.
            oStore.IsDefaultFileStore = true;
            moSDK.SaveFileStore(oStore);
            // User settings for the database are loaded last, keyed by the user ID as a string.
            moMgr.LoadUserDBSettings(moSDK.LoggedInUser.UserID.ToString());
        }

        private string NewFile(string psName, string psText)
        {
            // Files go straight into msFolder; a second call with the same name overwrites the
            // first file.
            string sPath = Path.Combine(msFolder, psName);
            File.WriteAllText(sPath, psText);
            return sPath;
        }

        private int AddDocument(string psName, string psText)
        {
            // Returns the new document's ID, which the tests pass on to Documents and to the SDK's
            // getters.
            return moSDK.AddDocument(NewFile(psName, psText), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "disk");
        }

        private static SelectedItems Documents(params int[] paIDs)
        {
            SelectedItems loItems = new SelectedItems();
            // Every ID is added with the document entity type; no IDs give an empty selection.
            foreach (int i in paIDs) loItems.Add((int)EntityTypeCodeEnum.DOCUMENTENTITY, i);
            return loItems;
        }

        /// <summary>The titles of the documents in a folder, as the folder's list asks for them.</summary>
        private List<string> TitlesInFolder(int piFolderID)
        {
            CQuery oQuery = new CQuery();
            oQuery.EntityName = moSDK.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
            // MaxRows is -1 here and in the event log query below.
            oQuery.MaxRows = -1;
            CJoinExpression oJoin = new CJoinExpression();
            // Documents are joined to folders, and only those whose FolderID equals the given one
            // are kept.
            oJoin.PrimaryEntityName = "Document";
            oJoin.RelatedEntityName = "Folder";
            oJoin.Criteria = new ConditionExpression();
            Condition oCondition = new Condition();
            oCondition.AttributeName = "FolderID";
            oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
            oCondition.Value = piFolderID;
            oJoin.Criteria.Conditions.Add(oCondition);
            oQuery.Join.Add(oJoin);
            CDocumentList oList = moSDK.GetDocuments(oQuery);
            List<string> oTitles = new List<string>();
            for (int i = 0; i < oList.Count; i++) oTitles.Add(oList.Item(i).DocumentTitle);
            // Sorted so that assertions compare titles whatever order the query returns them in.
            oTitles.Sort();
            return oTitles;
        }

        private static IEnumerable<Control> All(Control poParent)
        {
            // Depth first: each control is yielded before its own children, down to any depth, and
            // lazily, so First can stop early.
            foreach (Control lo in poParent.Controls)
            {
                yield return lo;
                foreach (Control loChild in All(lo)) yield return loChild;
            }
        }

        private static void Click(Form poForm, string psText)
        {
            // Mnemonic ampersands are stripped, so "&OK" matches "OK"; only visible buttons count,
            // and First throws where none matches.
            All(poForm).OfType<Button>().First(b => b.Text.Replace("&", "") == psText && b.Visible).PerformClick();
        }

        /// <summary>
        /// Runs the action with a timer that hands each modal form it opens (dialogs and message
        /// boxes) to the steps in turn; a message box's text is kept in moMessages.
        /// </summary>
        private Result RunAnswering(Func<Result> poRun, params Func<Form, bool>[] paSteps)
        {
            // liStep is the index of the next step, or, past the end, a count of forms no step
            // expected.
            int liStep = 0;
            // The last form handled, so that a form still closing on a later tick is not handled
            // again.
            Form loLast = null;
            // A Windows Forms timer ticks on this thread through the message loop that each modal
            // form runs, so it can act while poRun is blocked in ShowDialog.
            Timer loTimer = new Timer();
            loTimer.Interval = 150;
            loTimer.Tick += delegate
            {
                // The topmost form is the last visible one that is modal or is Mono's message box,
                // matched by its type name.
                Form loTop = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || f.GetType().Name == "MessageBoxForm"));
                // a form is answered once its Load has run (Mono's is_loaded): a Load that lets events through, as the Options' does, is not done
                if (loTop == null || !(bool)typeof(Form).GetField("is_loaded", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(loTop)) return;
                // The text is recorded once per box, whether or not a step expected it.
                if (loTop.GetType().Name == "MessageBoxForm" && loTop != loLast)
                {
                    // Mono's message box draws its text, kept in a field of its own
                    moMessages.Add(Convert.ToString(loTop.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(loTop)));
                }
                // a form no step expects is closed, and the count of steps taken tells of it
                if (liStep >= paSteps.Length && loTop != loLast)
                {
                    // The form's type and all its controls' texts are recorded, so the failed
                    // assertion shows what opened.
                    moMessages.Add(loTop.GetType().Name + ": " + string.Join("|", All(loTop).Select(c => c.Text)));
                    loLast = loTop;
                    // Counting it pushes liStep past the steps' length, so the assertion after the
                    // run fails.
                    liStep++;
                    // Closed with the first button that has a DialogResult, so the action goes on
                    // and returns.
                    All(loTop).OfType<Button>().First(b => b.DialogResult != DialogResult.None).PerformClick();
                    return;
                }
                // A step returns false when the top form is not yet the one it expects; it is then
                // tried again on the next tick.
                if (liStep < paSteps.Length && paSteps[liStep](loTop)) { liStep++; loLast = loTop; }
            };
            loTimer.Start();
            // The action runs on this thread, so every dialog it opens is answered while this call
            // is in progress.
            Result leResult = poRun();
            loTimer.Stop();
            loTimer.Dispose();
            // Passes only when each step ran and no unexpected form came: with two steps and one
            // stray box, liStep ends at 3, not 2.
            Assert.True(paSteps.Length == liStep, string.Join(" / ", moMessages));
            return leResult;
        }

        /// <summary>
        /// Runs the Desktop's edition under a new application name, so that the user's default
        /// check-out folder (the Personal folder's "&lt;AppName&gt; documents") is a new one; removes it after.
        /// </summary>
        private void WithANewDefaultCheckoutFolder(Action<string> poTest)
        {
            string sOldName = Global.AppName;
            Editions eOldEdition = Global.AppEdition;
            // A unique application name gives a default check-out folder that no earlier run has
            // made.
            Global.AppName = "ActionsContentTests " + Guid.NewGuid().ToString("N");
            // The edition is set to EnterpriseSuite and restored after the test, with the
            // application name, as the summary says.
            Global.AppEdition = Editions.EnterpriseSuite;
            // Built the same way the tests expect the user's default check-out folder to be.
            string sDefault = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Global.AppName + " documents");
            try
            {
                poTest(sDefault);
            }
            finally
            {
                // Restored in finally, so a failed assertion does not leave the changed name and
                // edition for later tests.
                Global.AppName = sOldName;
                Global.AppEdition = eOldEdition;
                if (Directory.Exists(sDefault)) Directory.Delete(sDefault, true);
            }
        }

        [Fact]
        public void OptionsAcceptTheDefaultCheckoutFolderOfANewInstall()
        {
            WithANewDefaultCheckoutFolder(sDefault =>
            {
                LogInWithADatabase();
                // A new install's options point at the default folder, and logging in has already
                // made it.
                Assert.Equal(sDefault, moMgr.LoggedInUserSystemOptions.CheckoutFolder);
                Assert.True(Directory.Exists(sDefault));
                // Only OK is pressed; an empty moMessages then shows that the Options dialog
                // raised no message box about the folder.
                RunAnswering(new ActionOptions(moMgr, moSDK).Execute, f => { Click(f, "OK"); return true; });
                Assert.Empty(moMessages);
            });
        }

        [Fact]
        public void OptionsWithAnUnknownStoredPDFOptionAreSavedWithTheLastOne()
        {
            LogInWithADatabase();
            // The value 2 is cast straight into the enum, so the stored option is not a named one.
            moMgr.LoggedInUserSystemOptions.PDFViewingOption = (PDFViewingOptions)2;
            RunAnswering(new ActionOptions(moMgr, moSDK).Execute, f => { Click(f, "OK"); return true; });
            Assert.Empty(moMessages);
            // After OK, the option saved is ShowAllPDFInViewer.
            Assert.Equal(PDFViewingOptions.ShowAllPDFInViewer, moMgr.LoggedInUserSystemOptions.PDFViewingOption);
        }

        [Fact]
        public void AFileTemplateMadeInItsViewGivesANewDocumentWithTheFilesContent()
        {
            WithANewDefaultCheckoutFolder(sDefault =>
            {
                LogInWithADatabase();
                using (Form loHost = new Form())
                {
                    // The host form is shown before the controller docks its view into it.
                    loHost.Show();
                    SingleItemViewController loController = new SingleItemViewController();
                    loController.Initialize(moMgr, moSDK, loHost);
                    // The file template view is loaded with -1 as its only item ID, then painted
                    // into the host.
                    loController.LoadDocked("sivFileTemplate", new List<int> { -1 }, 0);
                    loController.PaintDocked(0, 1);
                    // the view's boxes: name, file, file type, modified
                    Control[] laBoxes = All(loHost).OfType<Infragistics.Win.UltraWinEditors.UltraTextEditor>().ToArray();
                    laBoxes[0].Text = "Letter";
                    laBoxes[1].Text = NewFile("letter.txt", "Dear customer");
                    ((Button)loHost.Controls.Find("ubtnSave", true)[0]).PerformClick();
                    loController.Unload();
                }
                // Exactly one file template exists after the save.
                Assert.Equal(1, moSDK.GetFileTemplates(null).Count);

                // the template picked in the list; no program here opens the new document (README)
                RunAnswering(() =>
                {
                    // The Win32Exception from opening the new document is turned into Failure, so
                    // the checks below still run on what the action did before it.
                    try { return new ActionNewDocumentUsingTemplate(moMgr, moSDK).Execute(); }
                    catch (System.ComponentModel.Win32Exception) { return Result.Failure; }
                }, f => { All(f).OfType<ListBox>().Single().SelectedIndex = 0; Click(f, "OK"); return true; });
                // The new document is the only one checked out, so Single finds its ID.
                int iDocID = moMgr.UserCheckedoutFileList.Keys.Single();
                Assert.Equal(sDefault, Path.GetDirectoryName(moMgr.UserCheckedoutFileList[iDocID]));
                // The stored file holds the template file's text.
                Assert.Equal("Dear customer", File.ReadAllText(moSDK.GetFileInFileStore(iDocID)));
            });
        }

        [Fact]
        public void TwoFilesPickedFromDiskGoIntoTheFolderWithTheirTagAndOneIsDeleted()
        {
            LogInWithADatabase();
            // The folder is added under parent 0.
            int iFolderID = moSDK.AddVirtualFolder(0, "Contracts");
            string sOffer = NewFile("offer.txt", "an offer");
            string sInvoice = NewFile("invoice.txt", "an invoice");

            // the file dialog: both files typed in its name box, then Open. Mono's dialog opens in the folder it last
            // showed (kept in its settings file), and hangs where that folder is gone or large: it is set to the home folder.
            Type.GetType("System.Windows.Forms.MWFConfig, " + typeof(Form).Assembly.FullName).GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Environment.GetFolderPath(Environment.SpecialFolder.Personal) });
            RunAnswering(() => new ActionAddFilesFromDisk(moSDK, iFolderID, "sales").Execute(), f =>
            {
                // The file name box is the visible combo box with the DropDown style.
                ComboBox loName = All(f).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
                // Both paths, each in quotes and separated by a space, pick the two files at once.
                loName.Text = "\"" + sOffer + "\" \"" + sInvoice + "\"";
                Click(f, "Open");
                return true;
            });
            Assert.Equal(new[] { "invoice.txt", "offer.txt" }, TitlesInFolder(iFolderID));
            // The tag "sales" given to the action is stored once for both files.
            Assert.Equal(1, moSDK.GetTags().Count);

            CDocumentList oInFolder = moSDK.GetDocuments(null);
            // The offer's ID is found among all documents by its title.
            int iOfferID = Enumerable.Range(0, oInFolder.Count).Select(i => oInFolder.Item(i)).First(d => d.DocumentTitle == "offer.txt").OID;
            Result eDeleted = RunAnswering(() => new ActionDeleteDocument(moSDK, Documents(iOfferID), DeleteDocumentAction.DeletePermanantly, null).Execute(),
                f => { Click(f, "Yes"); return true; });
            Assert.Equal(Result.Success, eDeleted);
            // Only the invoice is still listed in the folder.
            Assert.Equal(new[] { "invoice.txt" }, TitlesInFolder(iFolderID));
        }

        [Fact]
        public void ADocumentIsCheckedOutToTheFolderPromptedForAndItsCheckOutCancelledWithANote()
        {
            LogInWithADatabase();
            int iDocID = AddDocument("draft.txt", "first draft");
            // the configured check-out folder is missing, so frmCheckoutPrompt asks for one
            moMgr.LoggedInUserSystemOptions.CheckoutFolder = Path.Combine(msFolder, "missing");
            string sCheckoutFolder = Path.Combine(msFolder, "Checked out");

            Result eOut = RunAnswering(() => new ActionCheckoutDocument(moMgr, moSDK, Documents(iDocID), false, false).Execute(), f =>
            {
                Assert.IsType<frmCheckoutPrompt>(f);
                // The prompt's only text box gets the folder to check out to.
                All(f).OfType<TextBox>().Single().Text = sCheckoutFolder;
                Click(f, "OK");
                return true;
            });
            Assert.Equal(Result.Success, eOut);
            string sLocal = moMgr.UserCheckedoutFileList[iDocID];
            // The checked-out copy is written into the folder typed in the prompt, under the
            // document's name.
            Assert.Equal(sCheckoutFolder, Path.GetDirectoryName(sLocal));
            Assert.Equal("first draft", File.ReadAllText(sLocal));
            // The document's state is checked out, compared as its integer value.
            Assert.Equal((int)DocState.DocImageCheckedOut, moSDK.GetDocument(iDocID).DocumentState.Value);

            // Cancel on the prompt keeps the check-out
            Assert.Equal(Result.Failure, RunAnswering(() => new ActionCancelCheckout(moMgr, moSDK, Documents(iDocID)).Execute(), f => { Click(f, "Cancel"); return true; }));
            // The document's state is still checked out after Cancel.
            Assert.Equal((int)DocState.DocImageCheckedOut, moSDK.GetDocument(iDocID).DocumentState.Value);

            Result eCancelled = RunAnswering(() => new ActionCancelCheckout(moMgr, moSDK, Documents(iDocID)).Execute(), f =>
            {
                // A note is typed before OK; the next test reads such a note from the event log.
                All(f).OfType<TextBox>().Single().Text = "not needed";
                Click(f, "OK");
                return true;
            });
            Assert.Equal(Result.Success, eCancelled);
            Assert.Equal((int)DocState.DocImageStored, moSDK.GetDocument(iDocID).DocumentState.Value);
            // Cancelling the check-out also drops the document from the user's checked-out list.
            Assert.False(moMgr.UserCheckedoutFileList.ContainsKey(iDocID));

            // checking in a document that is not checked out is the mistake the action checks for
            RunAnswering(() => new ActionCheckInDocument(moMgr, moSDK, Documents(iDocID), false).Execute(), f => { Click(f, "OK"); return true; });
            // One message box appears, and its text holds the already checked in message; the
            // version count stays at 1.
            Assert.Contains(StringRes.SelectedDocumentAlreadyCheckedIn, moMessages.Single());
            Assert.Equal(1, moSDK.GetDocument(iDocID).Versions.Count);

            // checked out again and changed, it is checked in as a second version (the thumbnail cache opens)
            RunAnswering(() => new ActionCheckoutDocument(moMgr, moSDK, Documents(iDocID), false, false).Execute(), f =>
            {
                // The configured folder is still missing, so the prompt comes again and is
                // answered the same way.
                All(f).OfType<TextBox>().Single().Text = sCheckoutFolder;
                Click(f, "OK");
                return true;
            });
            // The local copy is changed so that checking it in has new content.
            File.WriteAllText(moMgr.UserCheckedoutFileList[iDocID], "second draft");
            // No steps are given: any form opening during check-in makes the run fail.
            RunAnswering(() => new ActionCheckInDocument(moMgr, moSDK, Documents(iDocID), false).Execute());
            Assert.Equal(2, moSDK.GetDocument(iDocID).Versions.Count);
        }

        [Fact]
        public void TheNotesOfACancelledCheckOutAndADeletedVersionAreInTheEventLog()
        {
            LogInWithADatabase();
            int iDocID = AddDocument("draft.txt", "first draft");
            // The SDK checks the document out directly, so no check-out prompt is involved.
            Assert.True(moSDK.CheckoutDocument(iDocID));
            // Builds a step that types the given note in the form's only text box and presses OK;
            // it is used for both actions.
            Func<string, Func<Form, bool>> oNote = s => f => { All(f).OfType<TextBox>().Single().Text = s; Click(f, "OK"); return true; };
            Assert.Equal(Result.Success, RunAnswering(() => new ActionCancelCheckout(moMgr, moSDK, Documents(iDocID)).Execute(), oNote("not needed")));
            Assert.True(moSDK.AddNewVersion(iDocID, NewFile("draft2.txt", "second draft"), "second"));
            SelectedItems oVersions = new SelectedItems();
            // The version at index 0 of the document's versions is the one selected for deletion.
            oVersions.Add((int)EntityTypeCodeEnum.dmDocVersionEntityTypeCode, moSDK.GetDocument(iDocID).Versions.Item(0).OID);
            Assert.Equal(Result.Success, RunAnswering(() => new ActionDeleteVersion(moSDK, oVersions).Execute(), oNote("superseded")));

            // the event log, newest first: the version deleted, the version added, the check-out cancelled
            CQuery oAll = new CQuery();
            oAll.MaxRows = -1;
            CAuditTrail oLog = moSDK.GetDBEventLog(oAll);
            // Item 0 is the newest entry: the deleted version, with its note.
            Assert.Equal((int)AuditEventEnum.document_deleteversion, oLog.Item(0).EventCode.Value);
            Assert.Equal("superseded", oLog.Item(0).Comment);
            // Item 2 is the cancelled check-out, two entries older, with its own note.
            Assert.Equal((int)AuditEventEnum.document_canclecheckout, oLog.Item(2).EventCode.Value);
            Assert.Equal("not needed", oLog.Item(2).Comment);
        }

        [Fact]
        public void AddingFoldersFromDiskWithNoFolderTickedGivesTheFormsOwnMessage()
        {
            LogInWithADatabase();
            // The three steps must match in order: the form, then its message box, then the form
            // again; a step returns false until its form is on top.
            RunAnswering(() => new ActionAddFoldersFromDisk(moMgr, moSDK, 0, string.Empty).Execute(),
                f => { if (!(f is frmAddFoldersFromDisk)) return false; f.BeginInvoke(new MethodInvoker(((frmAddFoldersFromDisk)f).ubtnAdd.PerformClick)); return true; },
                f => { if (f.GetType().Name != "MessageBoxForm") return false; Click(f, "OK"); return true; },
                f => { if (!(f is frmAddFoldersFromDisk)) return false; f.BeginInvoke(new MethodInvoker(((frmAddFoldersFromDisk)f).ubtnClose.PerformClick)); return true; });
            // The only message seen is the form's own text for no folders selected.
            Assert.Equal(StringRes.NoFoldersSelectedToImport, moMessages.Single());
            // No virtual folders exist under parent 0.
            Assert.Equal(0, moSDK.GetVirtualFolders(0).Count);
        }

        [Fact]
        public void EverySelectedFolderIsDeleted()
        {
            LogInWithADatabase();
            SelectedItems oFolders = new SelectedItems();
            oFolders.Add((int)EntityTypeCodeEnum.FolderTypeCode, moSDK.AddVirtualFolder(0, "Contracts"));
            oFolders.Add((int)EntityTypeCodeEnum.FolderTypeCode, moSDK.AddVirtualFolder(0, "Letters"));
            // One Yes answers the single confirmation for both folders.
            Result eDeleted = RunAnswering(() => new ActionDeleteFolder(moSDK, oFolders).Execute(), f => { Click(f, "Yes"); return true; });
            Assert.Equal(Result.Success, eDeleted);
            // No virtual folders remain under parent 0.
            Assert.Equal(0, moSDK.GetVirtualFolders(0).Count);
        }

        [Fact]
        public void TwoDocumentsAreBurnedToADisc()
        {
            LogInWithADatabase();
            int iFirst = AddDocument("offer.txt", "an offer");
            int iSecond = AddDocument("invoice.txt", "an invoice");
            // The burn writes a new subfolder of this temp folder for each disc.
            string sDiscs = Path.Combine(Path.GetTempPath(), "CDDVDBurner");
            // Folders already there before the run are noted, so the new one can be told apart.
            HashSet<string> oBefore = new HashSet<string>(Directory.Exists(sDiscs) ? Directory.GetDirectories(sDiscs) : new string[0]);

            Result eBurned = RunAnswering(() => new ActionExportToCDDVD(moSDK, Documents(iFirst, iSecond)).Execute(),
                f => { Click(f, "Burn"); return true; });
            Assert.Equal(Result.Success, eBurned);
            // Single fails if the burn made no new folder or more than one.
            string sDisc = Directory.GetDirectories(sDiscs).Single(d => !oBefore.Contains(d));
            // The disc holds the two documents' files under their titles.
            Assert.Equal(new[] { "invoice.txt", "offer.txt" }, Directory.GetFiles(sDisc).Select(Path.GetFileName).OrderBy(s => s).ToArray());
            // The disc folder is removed, since it lies outside msFolder.
            Directory.Delete(sDisc, true);
        }

        [Fact]
        public void OpenInAssociatedAppFetchesADocumentOfTheDefaultType()
        {
            LogInWithADatabase();
            // A unique name, so the search of the temp folder below finds only this run's file.
            string lsName = "letter " + Guid.NewGuid().ToString("N") + ".txt";
            int liDocID = AddDocument(lsName, "dear sir");

            // no shell host opens the fetched file here: the shell's error ends the action
            try
            {
                // Fetching the file comes before the shell call whose Win32Exception is swallowed
                // below.
                new ActionOpenDocumentInAssociatedApp(moSDK, Documents(liDocID), false).Execute();
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
            // The fetched copy is found anywhere under LocalTempFolder and holds the document's
            // text.
            Assert.Equal("dear sir", File.ReadAllText(Directory.GetFiles(Global.LocalTempFolder, lsName, SearchOption.AllDirectories).Single()));
        }

        [Fact]
        public void PrintingTwoVersionsWithAnnotationsListsTheirAuthor()
        {
            LogInWithADatabase();
            SelectedItems oVersions = new SelectedItems();
            foreach (int iDocID in new[] { AddDocument("offer.txt", "an offer"), AddDocument("invoice.txt", "an invoice") })
            {
                // Annotations are saved on each document's current version.
                int iVersionID = moSDK.GetDocument(iDocID).CurrentVersion.OID;
                CAnnotation oAnnotation = new CAnnotation();
                // A rectangle annotation on page 1; values are set as strings at index 0.
                oAnnotation.Properties.SetValue("AnnotationType", ((int)AnnotationTypeEnum.atRectangle).ToString(), 0);
                oAnnotation.Properties.SetValue("PageNumber", "1", 0);
                // SaveAnnotation is expected to return a positive value.
                Assert.True(moSDK.SaveAnnotation(iVersionID, oAnnotation) > 0);
                oVersions.Add((int)EntityTypeCodeEnum.dmDocVersionEntityTypeCode, iVersionID);
            }

            // printing with annotations lists "All users" and each author of the versions' annotations
            using (frmPrintDocument loForm = new frmPrintDocument(moSDK, string.Empty, oVersions, 0, true))
            {
                Infragistics.Win.UltraWinListView.UltraListView loUsers = All(loForm).OfType<Infragistics.Win.UltraWinListView.UltraListView>().Single();
                // The list holds "All users" first, then "superadmin", the logged-in user who
                // saved both annotations.
                Assert.Equal(new[] { "All users", "superadmin" }, loUsers.Items.Select(i => i.Text).ToArray());
            }
        }

        [Fact]
        public void PrintingAnImageLargerThanThePageScalesItOntoThePage()
        {
            // The folder is made here because this test does not log in, which is what would
            // otherwise create it.
            Directory.CreateDirectory(msFolder);
            System.Reflection.BindingFlags eFlags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The default page settings give the page bounds; System.Drawing measures them in
            // hundredths of an inch.
            System.Drawing.Printing.PageSettings oPage = new System.Drawing.Printing.PageSettings();
            System.Drawing.Rectangle oBounds = oPage.Bounds;
            // a square page scan, and a tall one that fitted to the page's height is still wider than the page
            foreach (System.Drawing.Size oSize in new[] { new System.Drawing.Size(2000, 2000), new System.Drawing.Size(1800, 2000) })
            {
                string sScan = Path.Combine(msFolder, "scan.png");
                using (System.Drawing.Bitmap oScan = new System.Drawing.Bitmap(oSize.Width, oSize.Height))
                {
                    // At 100 dpi the image is 20 by 20 inches or 18 by 20 inches.
                    oScan.SetResolution(100, 100);
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(oScan)) g.Clear(System.Drawing.Color.Black);
                    oScan.Save(sScan, System.Drawing.Imaging.ImageFormat.Png);
                }
                // the action as Execute leaves it before printing the scan's first page
                Leadtools.Codecs.RasterCodecs.Startup();
                // No manager, SDK or selection is needed, since only the page handler is run.
                ActionPrintDocument oAction = new ActionPrintDocument(null, null, new SelectedItems());
                Leadtools.Codecs.RasterCodecs oCodecs = new Leadtools.Codecs.RasterCodecs();
                typeof(ActionPrintDocument).GetField("moCodecs", eFlags).SetValue(oAction, oCodecs);
                typeof(ActionPrintDocument).GetField("msFileToPrint", eFlags).SetValue(oAction, sScan);
                // The image information is read from the scan and set on the action.
                typeof(ActionPrintDocument).GetField("moImageInfo", eFlags).SetValue(oAction, oCodecs.GetInformation(sScan, true));
                // the page drawn onto a white sheet twice its size, so what spills over the page is seen
                using (System.Drawing.Bitmap oSheet = new System.Drawing.Bitmap(oBounds.Right * 2, oBounds.Bottom * 2))
                {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(oSheet))
                    {
                        g.Clear(System.Drawing.Color.White);
                        // The page handler is called with a null sender; the page bounds are given
                        // as both margin and page bounds.
                        typeof(ActionPrintDocument).GetMethod("moPrintDocument_PrintPage", eFlags).Invoke(oAction,
                            new object[] { null, new System.Drawing.Printing.PrintPageEventArgs(g, oBounds, oBounds, oPage) });
                    }
                    Leadtools.Codecs.RasterCodecs.Shutdown();
                    // Just inside the page's top left the pixel is black, so the image is drawn
                    // from the page's corner.
                    Assert.Equal(System.Drawing.Color.Black.ToArgb(), oSheet.GetPixel(oBounds.Left + 5, oBounds.Top + 5).ToArgb());
                    // Just past the right edge and below the bottom edge the sheet stays white, so
                    // the image is scaled within both sides.
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), oSheet.GetPixel(oBounds.Right + 5, oBounds.Top + 5).ToArgb());
                    Assert.Equal(System.Drawing.Color.White.ToArgb(), oSheet.GetPixel(oBounds.Left + 5, oBounds.Bottom + 5).ToArgb());
                }
            }
        }

        [Fact]
        public void ACheckOutWhoseFileCannotBeWrittenLeavesNoTransactionOpen()
        {
            LogInWithADatabase();
            int iFirst = AddDocument("draft.txt", "first draft");
            int iSecond = AddDocument("notes.txt", "some notes");
            // a folder of the file's name stands where the checked-out file is to be written
            string sCheckoutFolder = Path.Combine(msFolder, "Checked out");
            // A folder named draft.txt in the check-out folder blocks writing the first document's
            // file there.
            Directory.CreateDirectory(Path.Combine(sCheckoutFolder, "draft.txt"));
            // This folder exists, so no prompt for a folder comes.
            moMgr.LoggedInUserSystemOptions.CheckoutFolder = sCheckoutFolder;

            // The failure is shown in a box that OK dismisses, and the action returns Failure.
            Assert.Equal(Result.Failure, RunAnswering(() => new ActionCheckoutDocument(moMgr, moSDK, Documents(iFirst), false, false).Execute(),
                f => { Click(f, "OK"); return true; }));
            // the next check-out starts a transaction of its own
            Assert.Equal(Result.Success, RunAnswering(() => new ActionCheckoutDocument(moMgr, moSDK, Documents(iSecond), false, false).Execute()));
            Assert.Equal("some notes", File.ReadAllText(moMgr.UserCheckedoutFileList[iSecond]));
        }

        [Fact]
        public void AFindAndAddBatchRolledBackByAFailedLinkPutsItsFilesBackInTheList()
        {
            LogInWithADatabase();
            int iOffer = AddDocument("offer.txt", "an offer");
            FindAndAdd loFindAndAdd = new FindAndAdd();
            loFindAndAdd.Initialize(moMgr, moSDK);
            System.Reflection.BindingFlags eFlags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The form FindAndAdd builds in Initialize is read from its private field.
            frmFindAndAdd loForm = (frmFindAndAdd)typeof(FindAndAdd).GetField("mfrmFindAndAdd", eFlags).GetValue(loFindAndAdd);
            foreach (string sFile in new[] { NewFile("a.txt", "a"), NewFile("b.txt", "b") })
                typeof(FindAndAdd).GetMethod("AddFileToList", eFlags).Invoke(loFindAndAdd, new object[] { sFile });
            // the new files are to be linked to the document the second of them becomes, which cannot be linked to itself
            UIEntityItem oLink = new UIEntityItem();
            oLink.EntityTypeCode = (int)EntityTypeCodeEnum.DOCUMENTENTITY;
            // If new IDs follow on from the offer's ID n, a.txt gets n+1 and b.txt n+2, the one
            // the link names.
            oLink.EntityItemID = iOffer + 2;
            ((RENRATO.DMS.FileTarget.FileTargetPanel)typeof(FindAndAdd).GetField("moFileTargetPanel", eFlags).GetValue(loFindAndAdd)).LinkedDocuments.Add(oLink);

            bool bAdded = true;
            // The lambda's Failure only satisfies RunAnswering; the method's own result is kept in
            // bAdded.
            RunAnswering(() => { bAdded = (bool)typeof(FindAndAdd).GetMethod("AddFilesToDB", eFlags).Invoke(loFindAndAdd, null); return Result.Failure; },
                f => { Click(f, "OK"); return true; });
            Assert.False(bAdded);
            // Both files are checked in the list again after the rollback.
            Assert.Equal(new[] { "a.txt", "b.txt" }, loForm.ulsvFiles.CheckedItems.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray());
            // Only the offer remains in the database.
            Assert.Equal(1, moSDK.GetDocuments(null).Count);
            loForm.Dispose();
        }

        /// <summary>
        /// libc's mkdir and rmdir are called directly, so a backslash in the name is passed to the
        /// system as it is.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int mkdir(string psPath, uint piMode);
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int rmdir(string psPath);

        /// <summary>
        /// A search with subfolders goes on past a subfolder that cannot be read (under the file
        /// name mapping the tests run with, one whose name holds a backslash, made by the system).
        /// </summary>
        [Fact]
        public void AFindAndAddSearchSkipsASubfolderThatCannotBeRead()
        {
            LogInWithADatabase();
            string sRoot = Path.Combine(msFolder, "Search");
            foreach (string sFolder in new[] { "a", "d", "e", "f", "g" })
            {
                Directory.CreateDirectory(Path.Combine(sRoot, sFolder));
                File.WriteAllText(Path.Combine(Path.Combine(sRoot, sFolder), sFolder + ".txt"), sFolder);
            }
            // The mode is given as "755" read in base 8; mkdir returns 0 on success.
            Assert.Equal(0, mkdir(sRoot + "/b\\c", Convert.ToUInt32("755", 8)));
            FindAndAdd loFindAndAdd = new FindAndAdd();
            loFindAndAdd.Initialize(moMgr, moSDK);
            System.Reflection.BindingFlags eFlags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            frmFindAndAdd loForm = (frmFindAndAdd)typeof(FindAndAdd).GetField("mfrmFindAndAdd", eFlags).GetValue(loFindAndAdd);
            // FindFilesInFolder searches the root with pattern "*", and true includes subfolders.
            typeof(FindAndAdd).GetMethod("FindFilesInFolder", eFlags).Invoke(loFindAndAdd, new object[] { new DirectoryInfo(sRoot), "*", true });
            // The five readable folders' files are listed, and nothing from the folder with the
            // backslash.
            Assert.Equal(new[] { "a.txt", "d.txt", "e.txt", "f.txt", "g.txt" },
                loForm.ulsvFiles.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray());
            // rmdir removes that folder again, since Directory.Delete may not reach it under the
            // name mapping.
            rmdir(sRoot + "/b\\c");
            loForm.Dispose();
        }
    }
}
