/*
 * Drives the print wizard form through its pages in xUnit tests, clicking its buttons by control
 * name and pumping the message loop with Application.DoEvents so each page's handlers run before
 * the next step. Most tests first log in through LogInToSalesDB, which builds a data database from
 * the template inside this instance's temporary folder. They then hook the preview grid's print
 * events to swap in a PreviewPrintController and record headers, rows or columns while pages
 * render in memory. Private members of the wizard are reached by reflection where no control
 * exposes them. The last two tests check the header text dialog and the PrintProfile XML round
 * trip without any login, and Dispose removes the temporary folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.PickListFramework;
using RENRATO.DMS.PrintFramework;
using RENRATO.DMS.RolesFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// xUnit creates a new instance of this class for each test and calls Dispose after it, so
    /// every test works in its own folder and never sees another test's databases or saved
    /// profiles.
    /// </summary>
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes. The SDK root, the template and the
        /// Data subfolder with the new database all live under this path.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "PrintTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The delete is recursive. A folder that was never created raises
            // DirectoryNotFoundException, a subclass of IOException, so that case is swallowed
            // too; exceptions that are not IOExceptions still propagate.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Controls.Find with true searches every nested child container, and the first match is
        /// taken. A missing name throws IndexOutOfRangeException, and a control of another type
        /// throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Control poParent, string psName) where T : Control
        {
            return (T)poParent.Controls.Find(psName, true)[0];
        }

        /// <summary>
        /// superadmin logged in with a data database made from the template and opened, as the New DB
        /// form makes one and as the Desktop has one open when it starts the wizard.
        /// </summary>
        /// <summary>The print wizard shown on to its column options, its preview given the documents 1 to piRows.</summary>
        private static UltraGrid ShowTheColumnsPage(frmPrintWizard poForm, int piRows)
        {
            // The form must be shown and its messages pumped so its load handlers fill the first
            // page before Next is clicked.
            poForm.Show();
            Application.DoEvents();
            Find<Button>(poForm, "ubtnNext").PerformClick();
            Application.DoEvents();
            UltraGrid loGrid = Find<UltraGrid>(poForm, "ugDataPreview");
            // The cast requires the wizard to have bound a DataTable on this page. Rows added to
            // that table appear in the bound grid without rebinding.
            DataTable loTable = (DataTable)loGrid.DataSource;
            // Rows get DocumentID 1 to piRows and DBNull in every other column; with piRows 0 the
            // grid keeps only the rows the wizard fetched itself. The table must have a DocumentID
            // column, or the indexer throws.
            for (int i = 1; i <= piRows; i++)
            {
                DataRow loRow = loTable.NewRow();
                loRow["DocumentID"] = i;
                loTable.Rows.Add(loRow);
            }
            return loGrid;
        }

        /// <summary>
        /// poSDK is assigned before anything can fail, so callers can log it out in their finally
        /// blocks.
        /// </summary>
        private MetaDataManager LogInToSalesDB(out SDKWrapper poSDK)
        {
            poSDK = new SDKWrapper(msFolder, Global.AppNameVersion, idms20.AppTypeEnum.dtATREGAPP);
            // The metadata is built before the user login, because BuildMetaData opens and closes
            // its own service session.
            MetaDataManager loMgr = BuildMetaData(poSDK);
            poSDK.Login("superadmin", "superadmin", false);
            loMgr.LoadUserSystemSettings(poSDK.LoggedInUser.UserID);
            // The template connector points at datadb.dqt directly in msFolder, and the new
            // database is Sales.gxdb in its Data subfolder.
            idms20.CDBConnector loTemplate = new idms20.CDBConnector();
            loTemplate.DBType = idms20.DBTypeEnum.dqtMSAccessDB;
            loTemplate.DBLocation = msFolder;
            loTemplate.DBName = "datadb.dqt";
            idms20.CDBConnector loNew = new idms20.CDBConnector();
            loNew.DBType = idms20.DBTypeEnum.dqtMSAccessDB;
            loNew.DBLocation = Path.Combine(msFolder, "Data");
            loNew.DBName = "Sales.gxdb";
            loNew.DisplayName = "Sales";
            // Asserting the migration result stops the test here when the copy from the template
            // fails, instead of at some later wizard step.
            Assert.True(poSDK.MigrationWrapper.MigrateDB(poSDK.GenerateConnectionString(loTemplate), poSDK.GenerateConnectionString(loNew), true));
            // SaveDB's result is handed straight to OpenDB, so the new database is open when this
            // method returns.
            poSDK.OpenDB(poSDK.SaveDB(loNew));
            return loMgr;
        }

        /// <summary>The collections read as ConnectionManager's Program.CreateMetaDataCollections reads them.</summary>
        private static MetaDataManager BuildMetaData(SDKWrapper poSDKWrapper)
        {
            // Every collection is read from a system cache value under key "0", from the MetaData
            // or UserUISettings category, while the service session is open.
            MetaDataManager loMgr = new MetaDataManager(poSDKWrapper);
            poSDKWrapper.ServiceLogin();
            ActionMetaDataCollection loActions = new ActionMetaDataCollection();
            loActions.Load(poSDKWrapper.GetSystemCacheValue("ActionMetaData", "0", CacheItemTypeConstants.MetaData));
            loMgr.ActionMetaDataCollection = loActions;
            ItemTypeMetaDataCollection loItemTypes = new ItemTypeMetaDataCollection();
            loItemTypes.Load(poSDKWrapper.GetSystemCacheValue("ItemTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ItemTypeCollection = loItemTypes;
            Roles loRoles = new Roles();
            loRoles.Load(poSDKWrapper.GetSystemCacheValue("UIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.Roles = loRoles;
            RoleUserMap loRoleUserMap = new RoleUserMap();
            loRoleUserMap.Load(poSDKWrapper.GetSystemCacheValue("UserUIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.RoleUserMap = loRoleUserMap;
            DefaultFilterCollection loFilters = new DefaultFilterCollection();
            loFilters.Load(poSDKWrapper.GetSystemCacheValue("DefaultFilters", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.DefaultFilterCollection = loFilters;
            ScanFileTypes loScanFileTypes = new ScanFileTypes();
            loScanFileTypes.Load(poSDKWrapper.GetSystemCacheValue("ScanFileTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ScanFileTypes = loScanFileTypes;
            loMgr.PickListCollection = new PickListCollection(poSDKWrapper);
            // The last four managers are created after Logout, and no cache value is read for them
            // here.
            poSDKWrapper.Logout();
            loMgr.NavigationManager = new NavigationManager();
            loMgr.ActionListManager = new ActionListManager();
            loMgr.GridColumnsManager = new GridColumnsManager();
            loMgr.QuickFilterColumnCollection = new QuickFilterColumnCollection();
            return loMgr;
        }

        [Fact]
        public void WizardPrintsTwoRowsOnOnePageWithTheHeaderAndFooterTokensFilledIn()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);

            // The wizard starts as started from the main application, for the Document item type;
            // the same arguments are used by every test that starts it this way.
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, loMgr, loSDK, ItemTypeConstants.Document,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                loForm.Show();
                Application.DoEvents();
                // From the saved profiles and database page on to the column options.
                Find<Button>(loForm, "ubtnNext").PerformClick();
                Application.DoEvents();

                // Two rows of the item type's grid columns, bound to the preview grid as FetchPageData
                // binds a fetched page.
                ItemTypeMetadata loType = loMgr.ItemTypeCollection[ItemTypeConstants.Document];
                // One string column is added for each grid column ID of the Document item type, so
                // the DocumentID column set below must be among those IDs.
                DataTable loTable = new DataTable();
                foreach (GridColumnMetaData loColumn in loMgr.GridColumnsManager.GridColumnsCollection[loType.GridColumnsID].Columns.Values)
                {
                    loTable.Columns.Add(loColumn.ID, typeof(string));
                }
                foreach (int liID in new[] { 1, 2 })
                {
                    DataRow loRow = loTable.NewRow();
                    loRow["DocumentID"] = liID;
                    loTable.Rows.Add(loRow);
                }
                UltraGrid loGrid = Find<UltraGrid>(loForm, "ugDataPreview");
                loGrid.DataSource = loTable;

                Find<Button>(loForm, "ubtnNext").PerformClick();
                Application.DoEvents();
                // The printer list's text is the printer the wizard chose, so this test needs at
                // least one printer name in that list.
                string lsPrinter = Find<Control>(loForm, "ucmbPrinterList").Text;
                Assert.False(string.IsNullOrEmpty(lsPrinter));

                // The header and footer as the header/footer dialog saves them into the profile.
                PrintProfile loProfile = (PrintProfile)typeof(frmPrintWizard)
                    .GetField("moPrintProfile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loForm);
                loProfile.HeaderText = "Documents&[TAB]" + PrintGlobals.C_DATE + "&[TAB]Page " + PrintGlobals.C_PAGE;
                loProfile.FooterText = PrintGlobals.C_TIME;

                // The pages go to a print preview, not to the printer's paper.
                PreviewPrintController loController = new PreviewPrintController();
                string lsDocumentPrinter = null;
                List<string> loHeaders = new List<string>();
                List<string> loFooters = new List<string>();
                loGrid.InitializePrint += delegate(object sender, CancelablePrintEventArgs e)
                {
                    // The printer name is captured as printing starts, to check that the wizard
                    // hands the chosen printer to the print document.
                    lsDocumentPrinter = e.PrintDocument.PrinterSettings.PrinterName;
                    e.PrintDocument.PrintController = loController;
                };
                loGrid.InitializeLogicalPrintPage += delegate(object sender, CancelableLogicalPrintPageEventArgs e)
                {
                    // The headers and footers are read from each logical page after the grid has
                    // replaced the tokens.
                    loHeaders.Add(e.LogicalPageLayoutInfo.PageHeader);
                    loFooters.Add(e.LogicalPageLayoutInfo.PageFooter);
                };
                Find<Button>(loForm, "ubtnPrint").PerformClick();

                Assert.Equal(1, loController.GetPreviewPageInfo().Length);
                Assert.Equal(lsPrinter, lsDocumentPrinter);
                // With rows 1 and 2 on a single page, the header becomes "Documents", a tab,
                // today's short date, a tab and "Page 1"; each &[TAB] becomes a tab character.
                Assert.Equal("Documents\t" + DateTime.Now.ToShortDateString() + "\tPage 1", loHeaders[0]);
                // The footer held only the time token, so the test checks just that no token text
                // is left, without comparing the time itself.
                Assert.DoesNotContain("&[", loFooters[0]);
            }
            finally
            {
                // The form is disposed and the user logged out even when an assertion above fails.
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        [Fact]
        public void WizardWithSelectionChosenPrintsTheTwoSelectedRowsOfFive()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, loMgr, loSDK, ItemTypeConstants.Document,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                // The page the column options fetch, with five rows added, the second and fourth selected
                // as a click and a Ctrl+click select them (the fourth active).
                UltraGrid loGrid = ShowTheColumnsPage(loForm, 5);
                // Row indexes are zero based, so rows 1 and 3 hold DocumentID 2 and 4.
                loGrid.Rows[3].Activate();
                loGrid.Rows[1].Selected = true;
                loGrid.Rows[3].Selected = true;
                // Index 2 of the scope option set chooses the selection; other tests in this class
                // use index 1 for All Pages.
                Find<UltraOptionSet>(loForm, "uosScope").CheckedIndex = 2;
                Find<Button>(loForm, "ubtnNext").PerformClick();
                Application.DoEvents();

                string lsPrinted = null;
                loGrid.InitializePrint += (s, e) => e.PrintDocument.PrintController = new PreviewPrintController();
                // This reads the on-screen grid's rows while a page is set up, so "2,4" shows the
                // grid holds only the selected rows during printing. The last logical page's value
                // overwrites any earlier one.
                loGrid.InitializeLogicalPrintPage += (s, e) => lsPrinted = string.Join(",", loGrid.Rows.Select(lo => Convert.ToString(lo.Cells["DocumentID"].Value)));
                Find<Button>(loForm, "ubtnPrint").PerformClick();

                Assert.Equal("2,4", lsPrinted);
            }
            finally
            {
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        [Fact]
        public void WizardPrintsOnlyThePagesOfThePrinterSettingsRange()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, loMgr, loSDK, ItemTypeConstants.Document,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                // Eighty rows fill more than one page, so a page range can leave pages out.
                UltraGrid loGrid = ShowTheColumnsPage(loForm, 80);
                Find<Button>(loForm, "ubtnNext").PerformClick();
                Application.DoEvents();

                // pages 2 to 2, as the printer dialog of the printer list hands them to the profile
                PrintProfile loProfile = (PrintProfile)typeof(frmPrintWizard)
                    .GetField("moPrintProfile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loForm);
                loProfile.HeaderText = "Page " + PrintGlobals.C_PAGE;
                List<string> loHeaders = new List<string>();
                PreviewPrintController loController = new PreviewPrintController();
                loGrid.InitializePrint += (s, e) => e.PrintDocument.PrintController = loController;
                loGrid.InitializeLogicalPrintPage += (s, e) => loHeaders.Add(e.LogicalPageLayoutInfo.PageHeader);
                Find<Button>(loForm, "ubtnPrint").PerformClick();
                // More than one header collected means the full print spans several pages.
                Assert.True(loHeaders.Count > 1);

                loHeaders.Clear();
                loProfile.PrinterSettings.PrintRange = PrintRange.SomePages;
                // From and To both set to 2 ask for the second page only.
                loProfile.PrinterSettings.FromPage = loProfile.PrinterSettings.ToPage = 2;
                Find<Button>(loForm, "ubtnPrint").PerformClick();
                // The reused controller reports only the latest print run, so one entry means one
                // page was rendered.
                Assert.Equal(1, loController.GetPreviewPageInfo().Length);
                // Headers are still collected starting from page 1, so index 1 holds the header of
                // the second page, which is the only page rendered.
                Assert.Equal("Page 2", loHeaders[1]);
            }
            finally
            {
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        [Fact]
        public void ColumnMovedToTheTopInTheWizardKeepsEachCellUnderItsHeader()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, loMgr, loSDK, ItemTypeConstants.Document,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                // No rows are generated; one row is added with both its ID and title set, so a
                // misplaced column would show one of them under the wrong header.
                UltraGrid loGrid = ShowTheColumnsPage(loForm, 0);
                DataTable loTable = (DataTable)loGrid.DataSource;
                DataRow loRow = loTable.NewRow();
                loRow["DocumentID"] = 7;
                loRow["DocumentTitle"] = "Minutes";
                loTable.Rows.Add(loRow);

                // The list's last column moved to the top by its Top button (the bound table's columns move too).
                Infragistics.Win.UltraWinListView.UltraListView loColumns = Find<Infragistics.Win.UltraWinListView.UltraListView>(loForm, "ulsvColumns");
                loColumns.SelectedItems.Clear();
                loColumns.SelectedItems.Add(loColumns.Items[loColumns.Items.Count - 1]);
                // ubtnFirst moves the selected list item, which is the last column, to the top of
                // the list.
                Find<Button>(loForm, "ubtnFirst").PerformClick();

                // The bound table's first column is the list's first key, so the table's column
                // order follows the list.
                Assert.Equal(0, loTable.Columns.IndexOf(loColumns.Items[0].Key));
                Assert.Equal("7", Convert.ToString(loGrid.Rows[0].Cells["DocumentID"].Value));
                Assert.Equal("Minutes", loGrid.Rows[0].Cells["DocumentTitle"].Value);

                // With a column unchecked, the top column moved on to the bottom by its Last button is the last one shown.
                loColumns.Items[1].CheckState = CheckState.Unchecked;
                string lsKey = loColumns.Items[0].Key;
                loColumns.SelectedItems.Clear();
                loColumns.SelectedItems.Add(loColumns.Items[0]);
                Find<Button>(loForm, "ubtnLast").PerformClick();
                // Only visible columns are ordered by VisiblePosition; the moved column must come
                // last among them.
                Assert.Equal(lsKey, loGrid.DisplayLayout.Bands[0].Columns.Where(lo => !lo.Hidden).OrderBy(lo => lo.Header.VisiblePosition).Last().Key);
            }
            finally
            {
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        [Fact]
        public void ColumnMovedToTheTopInTheWizardKeepsItsOwnWidthWhenThePreviewIsFetchedAgain()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, loMgr, loSDK, ItemTypeConstants.Document,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                // The list's last column moved to the top, then All Pages printed, after which the preview fetches its page again.
                UltraGrid loGrid = ShowTheColumnsPage(loForm, 0);
                Infragistics.Win.UltraWinListView.UltraListView loColumns = Find<Infragistics.Win.UltraWinListView.UltraListView>(loForm, "ulsvColumns");
                loColumns.SelectedItems.Clear();
                loColumns.SelectedItems.Add(loColumns.Items[loColumns.Items.Count - 1]);
                Find<Button>(loForm, "ubtnFirst").PerformClick();
                // Index 1 chooses All Pages, after which the preview fetches its page again.
                Find<UltraOptionSet>(loForm, "uosScope").CheckedIndex = 1;
                Find<Button>(loForm, "ubtnNext").PerformClick();
                loGrid.InitializePrint += (s, e) => e.PrintDocument.PrintController = new PreviewPrintController();
                Find<Button>(loForm, "ubtnPrint").PerformClick();

                ItemTypeMetadata loType = loMgr.ItemTypeCollection[ItemTypeConstants.Document];
                foreach (GridColumnMetaData loColumn in loMgr.GridColumnsManager.GridColumnsCollection[loType.GridColumnsID].Columns.Values)
                {
                    // Each grid column, found by ID, must keep the width its metadata gives, so
                    // widths stay with their columns, not with positions. A column ID missing from
                    // the grid makes the indexer throw.
                    Assert.Equal(loColumn.Width, loGrid.DisplayLayout.Bands[0].Columns[loColumn.ID].Width);
                }
            }
            finally
            {
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        /// <summary>
        /// A profile saved under psName on the wizard's last page, the wizard started as the Desktop starts it;
        /// gives the saved profiles a wizard started again lists, and piPreviewRows the rows the first one previewed.
        /// </summary>
        private static string[] SaveProfileAndListAgain(MetaDataManager poMgr, SDKWrapper poSDK, string psItemType, string psName, out int piPreviewRows)
        {
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, poMgr, poSDK, psItemType,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                // No rows are added, so the count is the number of rows the wizard fetched for the
                // item type.
                piPreviewRows = ShowTheColumnsPage(loForm, 0).Rows.Count;
                Find<Button>(loForm, "ubtnNext").PerformClick();
                Application.DoEvents();
                Control loSaveProfile = Find<Control>(loForm, "ucmbSaveProfile");
                loSaveProfile.Text = psName;
                // The save is triggered by the first Button inside the save profile combo.
                loSaveProfile.Controls.OfType<Button>().First().PerformClick();
            }
            finally
            {
                // The first wizard is disposed before the second starts, so the list is read from
                // what was saved, not from the first form's state.
                loForm.Dispose();
            }

            loForm = new frmPrintWizard(AddOnInitiator.MainApplication, poMgr, poSDK, psItemType,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                loForm.Show();
                Application.DoEvents();
                // The display texts of the saved profiles combo are returned; the finally block
                // still disposes this form after the return.
                return Find<UltraComboEditor>(loForm, "ucmbSavedProfiles").Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
            }
            finally
            {
                loForm.Dispose();
            }
        }

        [Fact]
        public void PrintProfileSavedInTheWizardIsListedAgainForItsDatabase()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            int liRows;
            try
            {
                // The wizard as the Desktop starts it lists the profiles of the open database.
                Assert.Equal(new[] { "Monthly documents" }, SaveProfileAndListAgain(loMgr, loSDK, ItemTypeConstants.Document, "Monthly documents", out liRows));
            }
            finally
            {
                loSDK.Logout();
            }
        }

        [Fact]
        public void PrintProfileSavedInTheWizardWithNoDatabaseOpenIsListedAgain()
        {
            // superadmin logged in with no database open, as after Close DB, printing the System Event Log.
            SDKWrapper loSDK = new SDKWrapper(msFolder, Global.AppNameVersion, idms20.AppTypeEnum.dtATREGAPP);
            MetaDataManager loMgr = BuildMetaData(loSDK);
            loSDK.Login("superadmin", "superadmin", false);
            loMgr.LoadUserSystemSettings(loSDK.LoggedInUser.UserID);
            int liRows;
            try
            {
                Assert.Equal("Event log", SaveProfileAndListAgain(loMgr, loSDK, ItemTypeConstants.SystemEventLog, "Event log", out liRows)[0]);
                // The event log preview must have fetched at least one row.
                Assert.True(liRows > 0);
            }
            finally
            {
                loSDK.Logout();
            }
        }

        [Fact]
        public void SavedProfileChosenInTheWizardPrintsItsColumnsInItsOrderWithItsScope()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            // A profile saved for the open database, as the wizard's Save Settings To saves one.
            PrintProfile loProfile = new PrintProfile(string.Empty);
            loProfile.DBID = loSDK.DB.DBConnector.OID;
            loProfile.ItemTypeID = ItemTypeConstants.Document;
            loProfile.Scope = PrintScope.AllPages;
            loProfile.SelectedColumns = new List<string> { "FileName", "DocState", "DocumentID" };
            // The profile is stored under its name, with the database ID as the second key and
            // "PrintProfile" as the category.
            loSDK.SetSystemCacheValue("Three columns", loProfile.DBID.ToString(), "PrintProfile", loProfile.WriteProfileToXML());

            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, loMgr, loSDK, ItemTypeConstants.Document,
                string.Empty, null, string.Empty, 0, 1);
            try
            {
                loForm.Show();
                Application.DoEvents();
                // The profile chosen, then Export Saved Profile, which goes on to the printer page.
                UltraComboEditor loSaved = Find<UltraComboEditor>(loForm, "ucmbSavedProfiles");
                loSaved.SelectedIndex = 0;
                // Setting SelectedIndex in code is not a committed user choice, so the combo's
                // handler is called directly by reflection.
                typeof(frmPrintWizard).GetMethod("ucmbSavedProfiles_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(loForm, new object[] { loSaved, EventArgs.Empty });
                Find<Button>(loForm, "ubtnExportSaveProfile").PerformClick();
                Assert.True(Find<Control>(loForm, "ucmbPrinterList").Visible);
                // Index 1 is the All Pages scope that the profile was saved with.
                Assert.Equal(1, Find<UltraOptionSet>(loForm, "uosScope").CheckedIndex);

                UltraGrid loGrid = Find<UltraGrid>(loForm, "ugDataPreview");
                List<string> loPrinted = null;
                loGrid.InitializePrint += (s, e) => e.PrintDocument.PrintController = new PreviewPrintController();
                // The visible columns are recorded in their display order at the moment a page is
                // set up.
                loGrid.InitializeLogicalPrintPage += (s, e) => loPrinted = loGrid.DisplayLayout.Bands[0].Columns
                    .Where(lo => !lo.Hidden).OrderBy(lo => lo.Header.VisiblePosition).Select(lo => lo.Key).ToList();
                Find<Button>(loForm, "ubtnPrint").PerformClick();

                // Only the profile's three columns are shown, and in the order its SelectedColumns
                // list gives them, not in the grid's default order.
                Assert.Equal(new[] { "FileName", "DocState", "DocumentID" }, loPrinted);
            }
            finally
            {
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        [Fact]
        public void WizardFromTheStartPageListsTheColumnsOfTheItemTypePicked()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            // The three-argument constructor starts the wizard standalone, on its login page with
            // no item type given.
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.StandAlone, loMgr, loSDK);
            try
            {
                loForm.Show();
                Application.DoEvents();
                Find<Control>(loForm, "utxbUserName").Text = "superadmin";
                Find<Button>(loForm, "ubtnLogin").PerformClick();

                // The open database and Notes picked on the profile page, then Next.
                Find<UltraComboEditor>(loForm, "ucmbDB").SelectedIndex = 0;
                UltraComboEditor loType = Find<UltraComboEditor>(loForm, "ucmbItemType");
                loType.Items.Add(ItemTypeConstants.Notes, "Notes");
                loType.SelectedIndex = 0;
                typeof(frmPrintWizard).GetMethod("ucmbItemType_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(loForm, new object[] { loType, EventArgs.Empty });
                Find<Button>(loForm, "ubtnNext").PerformClick();

                // The checked columns are expected to be the Notes columns, in this order.
                Assert.Equal(new[] { "CreatedDate", "CommentBy", "Comment" }, Find<Infragistics.Win.UltraWinListView.UltraListView>(loForm, "ulsvColumns").Items
                    .Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Where(lo => lo.CheckState == CheckState.Checked).Select(lo => lo.Key).ToArray());
            }
            finally
            {
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        [Fact]
        public void WizardShowsADateOnlyColumnAsADateAndNoPrintButtonOnItsFirstPage()
        {
            SDKWrapper loSDK;
            MetaDataManager loMgr = LogInToSalesDB(out loSDK);
            // A comment on document 7 gives the Notes preview at least one row, which the cell
            // lookup below needs.
            loSDK.AddComment("Check figures", (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, 7);
            // The notes' Created Date as a date-only column, as a document type's Date field is one.
            loMgr.ItemTypeCollection[ItemTypeConstants.Notes].Columns["CreatedDate"] =
                new ColumnMetaData(UIFieldTypes.Date, "CreatedDate", "Created Date", ColumnDisplayStyle.Default, string.Empty, false, false);
            frmPrintWizard loForm = new frmPrintWizard(AddOnInitiator.MainApplication, loMgr, loSDK, ItemTypeConstants.Notes,
                string.Empty, null, string.Empty, 0, 1);
            frmPrintWizard loStandAlone = new frmPrintWizard(AddOnInitiator.StandAlone, loMgr, loSDK);
            try
            {
                // Print shows on the printer page only, not on the first page of either start.
                loStandAlone.Show();
                loForm.Show();
                Application.DoEvents();
                // Both the standalone and the main-application start are checked before either
                // moves past its first page.
                Assert.False(Find<Button>(loStandAlone, "ubtnPrint").Visible);
                Assert.False(Find<Button>(loForm, "ubtnPrint").Visible);

                Find<Button>(loForm, "ubtnNext").PerformClick();
                UltraGridCell loCell = Find<UltraGrid>(loForm, "ugDataPreview").Rows[0].Cells["CreatedDate"];
                // The cast requires the cell to hold a DateTime; its text must equal the short
                // date pattern "d", so no time part is shown.
                Assert.Equal(((DateTime)loCell.Value).ToString("d"), loCell.Text);
            }
            finally
            {
                loStandAlone.Dispose();
                loForm.Dispose();
                loSDK.Logout();
            }
        }

        [Fact]
        public void HeaderDialogPutsThePageTokenInTheFocusedSectionAndKeepsAnAsterisk()
        {
            // Header text as the dialog saves it: left, centre and right joined by &[TAB].
            frmTextOptions loForm = new frmTextOptions("Total 5*3&[TAB]&[TAB]Printed", new Font("Arial", 10f));
            try
            {
                loForm.Show();
                Application.DoEvents();

                // An asterisk typed in a section stays in that section when the dialog reopens.
                Assert.Equal("Total 5*3", Find<Control>(loForm, "utxbCustomisedTextLeft").Text);
                Assert.Equal("Printed", Find<Control>(loForm, "utxbCustomisedTextRight").Text);

                Find<Control>(loForm, "utxbCustomisedTextCenter").Focus();
                Application.DoEvents();
                // The Page button inserts the page token into the section that has focus, here the
                // centre.
                Find<Button>(loForm, "ubtnPage").PerformClick();
                Find<Button>(loForm, "ubtnOK").PerformClick();

                Assert.Equal(DialogResult.OK, loForm.DialogResult);
                // FormattingText joins the left, centre and right sections with &[TAB], keeping
                // the asterisk and the right section as they were.
                Assert.Equal("Total 5*3&[TAB]" + PrintGlobals.C_PAGE + "&[TAB]Printed", loForm.FormattingText);
            }
            finally
            {
                loForm.Dispose();
            }
        }

        [Fact]
        public void PrintProfileReadsBackTheColumnsAndACombinedHeaderFontStyle()
        {
            // Every field set here is read back from the XML, including a font with two combined
            // style flags.
            PrintProfile loProfile = new PrintProfile(string.Empty);
            loProfile.ProfileName = "Documents";
            loProfile.DBID = 3;
            loProfile.ItemTypeID = "itDocument";
            loProfile.Scope = PrintScope.Selection;
            loProfile.PrintColumnNames = false;
            loProfile.SelectedColumns = new List<string> { "FileName", "DocumentName" };
            loProfile.HeaderText = "Documents&[TAB]" + PrintGlobals.C_DATE + "&[TAB]Page " + PrintGlobals.C_PAGE;
            loProfile.HeaderFont = new Font("Arial", 12f, FontStyle.Bold | FontStyle.Italic);

            // A second profile is built from the first one's XML, so each assertion below checks
            // one field of the round trip.
            PrintProfile loSaved = new PrintProfile(loProfile.WriteProfileToXML());

            Assert.Equal(new[] { "FileName", "DocumentName" }, loSaved.SelectedColumns);
            // Both Bold and Italic must survive, not just one of the flags.
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, loSaved.HeaderFont.Style);
            Assert.Equal(loProfile.HeaderText, loSaved.HeaderText);
            Assert.Equal(PrintScope.Selection, loSaved.Scope);
            Assert.False(loSaved.PrintColumnNames);
            Assert.Equal(3, loSaved.DBID);
        }
    }
}
