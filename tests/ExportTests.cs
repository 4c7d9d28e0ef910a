/*
 * Drives the export path end to end in a throwaway folder under the temp directory, where each
 * test builds its own SDK session and seeds a database, documents or notes. The tests then call
 * Export and the writers directly, or work the wizard form through its named controls and, by
 * reflection, its private handlers. LogInToANewDatabase is the shared setup and runs before any
 * profile or wizard is built, because it fills the item-type metadata and user settings they read.
 * Results are checked by reading the written files back as text, with NPOI, or with XmlDocument.
 * Each test deletes its folder in finally and ignores IOException, so a file still locked does not
 * fail the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using idms20;
using RENRATO.DMS.ConnectionManager;
using RENRATO.DMS.ExportFramework;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.WriterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The export (ExportFramework) as the wizard runs it, on the stand-in engine in a temporary folder: a
    /// profile's rows fetched, written by the writer of its format and the documents copied;
    /// profiles kept in the system cache.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// The metadata as the programs read it, a login, and a new data database "Sales" opened;
        /// answers the database's ID.
        /// </summary>
        private static int LogInToANewDatabase(SDKWrapper poSDK, string psDir, out MetaDataManager poMetaData)
        {
            // The collections are filled by the ConnectionManager program's private static
            // CreateMetaDataCollections, whose bool result is asserted true. Because it is reached
            // by reflection, a rename or a signature change shows up as a failure at run time, not
            // at compile time.
            poMetaData = new MetaDataManager(poSDK);
            Assert.True((bool)typeof(frmConnectionManager).Assembly.GetType("RENRATO.DMS.ConnectionManager.Program")
                .GetMethod("CreateMetaDataCollections", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { poMetaData, poSDK }));
            // Login has to come before LoadUserSystemSettings, which reads LoggedInUser.UserID.
            poSDK.Login("superadmin", "superadmin", false);
            poMetaData.LoadUserSystemSettings(poSDK.LoggedInUser.UserID);
            // The template connector points at datadb.dqt in the test folder, and the migration
            // below copies it into Sales.gxdb under Data.
            CDBConnector loTemplate = new CDBConnector();
            loTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            loTemplate.DBLocation = psDir;
            loTemplate.DBName = "datadb.dqt";
            CDBConnector loNew = new CDBConnector();
            loNew.DBType = DBTypeEnum.dqtMSAccessDB;
            loNew.DBLocation = Path.Combine(psDir, "Data");
            loNew.DBName = "Sales.gxdb";
            loNew.DisplayName = "Sales";
            // Both connection strings come from GenerateConnectionString, and the migration is
            // asserted to succeed before the connector is saved.
            Assert.True(poSDK.MigrationWrapper.MigrateDB(poSDK.GenerateConnectionString(loTemplate), poSDK.GenerateConnectionString(loNew), true));
            // SaveDB answers the new connector's ID. OpenDB then makes that database the open one
            // for the rest of the test, and the ID is returned for tests that key profiles by it.
            int liDB = poSDK.SaveDB(loNew);
            poSDK.OpenDB(liDB);
            return liDB;
        }

        [Fact]
        public void ExportWritesTheDocumentsOfAFolderToEachFormat()
        {
            // The GUID's "N" form is 32 hex digits with no hyphens, so each run gets its own
            // folder and runs cannot collide.
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            SDKWrapper loSDK = new SDKWrapper(lsDir, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            try
            {
                // The metadata as the programs read it, then a user's session on a new database.
                MetaDataManager loMetaData;
                LogInToANewDatabase(loSDK, lsDir, out loMetaData);
                // The store is marked default and saved before any document is added.
                CFileStore loStore = loSDK.CreateNewFileStore(Path.Combine(lsDir, "Store"));
                loStore.FileStoreName = "Default File Store";
                loStore.IsDefaultFileStore = true;
                loSDK.SaveFileStore(loStore);
                int liFolder = loSDK.AddVirtualFolder(0, "Contracts");
                // The first name holds a comma and quotes so that CSV quoting is exercised.
                // elsewhere.txt is never moved into the folder, so the exports below must list
                // exactly two documents.
                foreach (string ls in new[] { "Budget, \"final\".txt", "letter.txt", "elsewhere.txt" })
                {
                    File.WriteAllText(Path.Combine(lsDir, ls), "text of " + ls);
                    int liDocument = loSDK.AddDocument(Path.Combine(lsDir, ls), (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
                    // MoveDocumentToFolder is asserted to answer more than zero, and only for the
                    // two documents meant to be in Contracts.
                    if (ls != "elsewhere.txt") Assert.True(loSDK.MoveDocumentToFolder(liDocument, liFolder) > 0);
                }

                // The folder's documents, as the wizard started from the folder exports them.
                ExportProfile loProfile = new ExportProfile(string.Empty);
                // RelatedItemTypeID and RelatedItemID limit the rows to documents related to the
                // Contracts folder.
                loProfile.ItemTypeID = "itDocument";
                loProfile.EntitySchemaName = loMetaData.ItemTypeCollection["itDocument"].SchemaName;
                loProfile.RelatedItemTypeID = "itFolder";
                loProfile.RelatedItemID = liFolder;
                // AllPages asks for every matching row.
                loProfile.Scope = ExportScope.AllPages;
                // The order given here is the column order the outputs are checked against below,
                // title first and ID second.
                loProfile.SelectedColumns.AddRange(new[] { "DocumentTitle", "DocumentID" });
                // With ExportDocuments set, each output gains a document-list column, and the
                // files are copied into a "<format>-Documents" folder beside the output.
                loProfile.ExportDocuments = true;

                // The test never creates Out itself.
                string lsOut = Path.Combine(lsDir, "Out");
                Dictionary<ExportFormat, string> loFiles = new Dictionary<ExportFormat, string>();
                foreach (ExportFormat leFormat in new[] { ExportFormat.CSV, ExportFormat.EXCEL, ExportFormat.XML, ExportFormat.HTML })
                {
                    loProfile.OutputFormat = leFormat;
                    // The output name is the format's enum name followed by the extension its
                    // writer reports, so each format writes its own file in Out.
                    loFiles[leFormat] = Path.Combine(lsOut, leFormat + WriterClassFactory.CreateWriter(leFormat).FileExt);
                    // The same profile is reused and only OutputFormat changes, with a new Export
                    // for each format.
                    new Export(loMetaData, loSDK).ExportData(loProfile, loFiles[leFormat]);
                }
                // After four exports the profile still holds just the two chosen columns, so the
                // document-list column never lands in SelectedColumns.
                Assert.Equal(2, loProfile.SelectedColumns.Count);

                // CSV: the chosen columns in their order, an embedded quote doubled, the copied
                // documents listed relative to the file.
                Assert.Equal(new[] { "Document Title,Document ID,**Document List**",
                    "\"Budget, \"\"final\"\".txt\",\"1\",\"CSV-Documents\\Budget, \"\"final\"\".txt\"",
                    "\"letter.txt\",\"2\",\"CSV-Documents\\letter.txt\"" }, File.ReadAllLines(loFiles[ExportFormat.CSV]));
                // The copied file keeps the text written for it, which shows it is a real copy of
                // the source.
                Assert.Equal("text of letter.txt", File.ReadAllText(Path.Combine(lsOut, "CSV-Documents", "letter.txt")));

                // Excel: read back with NPOI, the package the workbook stand-in writes with.
                using (FileStream loStream = File.OpenRead(loFiles[ExportFormat.EXCEL]))
                {
                    // HSSFWorkbook reads the binary .xls format, and only the first sheet is
                    // checked.
                    ISheet loSheet = new HSSFWorkbook(loStream).GetSheetAt(0);
                    // Row 0 holds the captions and rows 1 and 2 hold the documents in the order
                    // they were added, so letter.txt is in row 2 with its document path in column
                    // 2.
                    Assert.Equal("Document ID", loSheet.GetRow(0).GetCell(1).StringCellValue);
                    Assert.Equal("letter.txt", loSheet.GetRow(2).GetCell(0).StringCellValue);
                    Assert.Equal("EXCEL-Documents\\letter.txt", loSheet.GetRow(2).GetCell(2).StringCellValue);
                    // There are three physical rows, the header plus the two folder documents, so
                    // elsewhere.txt was left out.
                    Assert.Equal(3, loSheet.PhysicalNumberOfRows);
                }

                // XML: the item type's caption is the root, one Row per document.
                XmlDocument loXml = new XmlDocument();
                loXml.Load(loFiles[ExportFormat.XML]);
                // The root element is named after the item type's caption, and each row's child
                // elements are named by column key, for example DocumentTitle.
                XmlNodeList loRows = loXml.SelectNodes("/Document/Row");
                Assert.Equal(2, loRows.Count);
                Assert.Equal("Budget, \"final\".txt", loRows[0]["DocumentTitle"].InnerText);
                Assert.Equal("2", loRows[1]["DocumentID"].InnerText);
                // Asterisks are not legal in XML names, so the element name is escaped and
                // DecodeName turns it back. Unlike the CSV caption, this decoded name has no
                // space.
                Assert.Equal("**DocumentList**", XmlConvert.DecodeName(loRows[1].LastChild.Name));

                // HTML: the caption titles the page, then a header row and a row per document.
                XmlDocument loHtml = new XmlDocument();
                loHtml.Load(loFiles[ExportFormat.HTML]);
                // The first table holds only the caption cell, and the second holds the data.
                Assert.Equal("Document", loHtml.SelectSingleNode("/HTML/BODY/TABLE[1]/TR/TD").InnerText);
                XmlNode loData = loHtml.SelectSingleNode("/HTML/BODY/TABLE[2]");
                // Rows are told apart by their id attribute: one header row, then data rows marked
                // oddrow or evenrow.
                Assert.Equal("Document Title", loData.SelectSingleNode("TR[@id='maintablecolumnheader']/TD[1]").InnerText);
                XmlNodeList loHtmlRows = loData.SelectNodes("TR[@id='oddrow' or @id='evenrow']");
                Assert.Equal(2, loHtmlRows.Count);
                // The second data row's first cell is letter.txt, the document added second.
                Assert.Equal("letter.txt", loHtmlRows[1].ChildNodes[0].InnerText);
            }
            finally
            {
                // The SDK is disposed before the folder is deleted.
                loSDK.Dispose();
                try { Directory.Delete(lsDir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void SavedProfileChosenInTheWizardShowsItsColumnsFormatAndExportDocuments()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            SDKWrapper loSDK = new SDKWrapper(lsDir, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            // The form starts as null so that finally disposes it only if it was built.
            frmExportWizard loForm = null;
            try
            {
                MetaDataManager loMetaData;
                int liDB = LogInToANewDatabase(loSDK, lsDir, out loMetaData);

                // A profile saved for the open database, as the wizard's Save list saves one.
                ExportProfile loProfile = new ExportProfile(string.Empty);
                // The profile carries the open database's ID, and it is cached under the same ID
                // as a string, which is what ties it to that database.
                loProfile.DBID = liDB;
                loProfile.ItemTypeID = "itDocument";
                loProfile.SelectedColumns.AddRange(new[] { "DocumentTitle", "DocumentID" });
                loProfile.OutputFormat = ExportFormat.XML;
                loProfile.ExportDocuments = true;
                // It is cached under the key "Weekly" in the ExportProfile category, as the XML
                // that WriteProfileToXML produces. ProfileName itself is not set.
                loSDK.SetSystemCacheValue("Weekly", liDB.ToString(), "ExportProfile", loProfile.WriteProfileToXML());

                // The wizard as the Desktop starts it: the profile chosen, then Export Saved Profile.
                loForm = new frmExportWizard(AddOnInitiator.MainApplication, loMetaData, loSDK, "itDocument", string.Empty, null, string.Empty, 0, 1);
                loForm.Show();
                // DoEvents lets the shown form process its pending messages before its controls
                // are read.
                System.Windows.Forms.Application.DoEvents();
                Infragistics.Win.UltraWinEditors.UltraComboEditor loSaved = (Infragistics.Win.UltraWinEditors.UltraComboEditor)loForm.Controls.Find("ucmbSavedProfiles", true)[0];
                // Setting SelectedIndex in code is not a user's commit, so the private
                // SelectionChangeCommitted handler is invoked directly to load the chosen profile.
                loSaved.SelectedIndex = 0;
                typeof(frmExportWizard).GetMethod("ucmbSavedProfiles_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(loForm, new object[] { loSaved, EventArgs.Empty });
                ((System.Windows.Forms.Button)loForm.Controls.Find("ubtnExportSaveProfile", true)[0]).PerformClick();
                // After Export Saved Profile, the format combo shows the profile's XML format.
                Assert.Equal("XML", loForm.Controls.Find("ucmbExportFormat", true)[0].Text);

                // The export options as Next would show them: the profile's columns in its order and its Export Documents box.
                List<string> loChecked = new List<string>();
                // Checked items are collected in list order, so the assert checks both which
                // columns are chosen and their order.
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem loItem in ((Infragistics.Win.UltraWinListView.UltraListView)loForm.Controls.Find("ulsvColumns", true)[0]).Items)
                {
                    if (loItem.CheckState == System.Windows.Forms.CheckState.Checked) loChecked.Add(loItem.Key);
                }
                Assert.Equal(new[] { "DocumentTitle", "DocumentID" }, loChecked.ToArray());
                Assert.True(((Infragistics.Win.UltraWinEditors.UltraCheckEditor)loForm.Controls.Find("uchkExportDocuments", true)[0]).Checked);

                // Only the file is left to name before the export.
                loForm.Controls.Find("utxbDestination", true)[0].Text = Path.Combine(lsDir, "weekly.xml");
                ((System.Windows.Forms.Button)loForm.Controls.Find("ubtnExport", true)[0]).PerformClick();
                // Only the file's existence is checked here; its contents are covered by the first
                // test.
                Assert.True(File.Exists(Path.Combine(lsDir, "weekly.xml")));
            }
            finally
            {
                // The form is disposed before Logout, and the folder is removed after both.
                if (loForm != null) loForm.Dispose();
                loSDK.Logout();
                try { Directory.Delete(lsDir, true); } catch (IOException) { }
            }
        }

        /// <summary>A document's notes through the wizard as Notes starts it: the selected note to CSV.</summary>
        [Fact]
        public void WizardFromADocumentsNotesExportsTheSelectedNoteToCSV()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            SDKWrapper loSDK = new SDKWrapper(lsDir, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            frmExportWizard loForm = null;
            try
            {
                MetaDataManager loMetaData;
                LogInToANewDatabase(loSDK, lsDir, out loMetaData);
                // Two notes go on document 7 and one on document 8. The filter below keeps only
                // EntityObjectID 7, so "Elsewhere" must never show up.
                foreach (string ls in new[] { "Check figures", "Signed" }) loSDK.AddComment(ls, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, 7);
                loSDK.AddComment("Elsewhere", (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, 8);
                UIFilter loFilter = new UIFilter();
                loFilter.ConditionExpression.Conditions.Add(new UIFilterCondition("EntityObjectID", UIFieldTypes.Integer, UIConditionOperator.EqualTo));
                loFilter.ConditionExpression.Conditions[0].AddNumericValue(7);

                // The wizard opens on itNotes with that filter passed in.
                loForm = new frmExportWizard(AddOnInitiator.MainApplication, loMetaData, loSDK, "itNotes", string.Empty, loFilter, string.Empty, 0, 1);
                loForm.Show();
                System.Windows.Forms.Application.DoEvents();
                // The item-type combo shows the caption, not the ID itNotes.
                Assert.Equal("Notes", loForm.Controls.Find("ucmbItemType", true)[0].Text);
                System.Windows.Forms.Button loNext = (System.Windows.Forms.Button)loForm.Controls.Find("ubtnNext", true)[0];
                // The first Next moves to the preview page.
                loNext.PerformClick();
                // The preview shows the note's Created Date as a date and time.
                Infragistics.Win.UltraWinGrid.UltraGridCell loCell = ((Infragistics.Win.UltraWinGrid.UltraGrid)loForm.Controls.Find("ugDataPreview", true)[0]).Rows[0].Cells["CreatedDate"];
                // The cell's text must equal its DateTime value in the "g" format, the current
                // culture's short date followed by its short time.
                Assert.Equal(((DateTime)loCell.Value).ToString("g"), loCell.Text);
                // Export Selected, with the first note selected as the page loads.
                ((Infragistics.Win.UltraWinEditors.UltraOptionSet)loForm.Controls.Find("uosScope", true)[0]).CheckedIndex = 2;
                loNext.PerformClick();
                Infragistics.Win.UltraWinEditors.UltraComboEditor loFormat = (Infragistics.Win.UltraWinEditors.UltraComboEditor)loForm.Controls.Find("ucmbExportFormat", true)[0];
                // The item is found by its ExportFormat value rather than its text, and the commit
                // handler is then invoked by hand as before.
                loFormat.SelectedItem = loFormat.Items.ValueList.FindByDataValue(ExportFormat.CSV);
                typeof(frmExportWizard).GetMethod("ucmbExportFormat_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loForm, new object[] { loFormat, EventArgs.Empty });
                loForm.Controls.Find("utxbDestination", true)[0].Text = Path.Combine(lsDir, "notes.csv");
                ((System.Windows.Forms.Button)loForm.Controls.Find("ubtnExport", true)[0]).PerformClick();
                string[] lsLines = File.ReadAllLines(Path.Combine(lsDir, "notes.csv"));
                // The header gives the Notes columns' captions in their list order.
                Assert.Equal("Created Date,Comment By,Comment", lsLines[0]);
                // EndsWith skips the date column, whose text depends on when the note was created
                // and on the culture.
                Assert.EndsWith("\"superadmin\",\"Check figures\"", lsLines[1]);
                // Two lines means the header plus the one selected note; "Signed" was not
                // exported, even though it also belongs to document 7.
                Assert.Equal(2, lsLines.Length);
            }
            finally
            {
                if (loForm != null) loForm.Dispose();
                loSDK.Logout();
                try { Directory.Delete(lsDir, true); } catch (IOException) { }
            }
        }

        /// <summary>The wizard from the start page: the item type picked on the profile page is the one whose columns the options page lists.</summary>
        [Fact]
        public void WizardFromTheStartPageListsTheColumnsOfTheItemTypePicked()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            SDKWrapper loSDK = new SDKWrapper(lsDir, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            frmExportWizard loForm = null;
            try
            {
                MetaDataManager loMetaData;
                LogInToANewDatabase(loSDK, lsDir, out loMetaData);
                // StandAlone is opened with no item type or filter, so the wizard starts on its
                // login page.
                loForm = new frmExportWizard(AddOnInitiator.StandAlone, loMetaData, loSDK);
                loForm.Show();
                System.Windows.Forms.Application.DoEvents();
                // Only the user name field is filled before Login is clicked.
                loForm.Controls.Find("utxbUserName", true)[0].Text = "superadmin";
                ((System.Windows.Forms.Button)loForm.Controls.Find("ubtnLogin", true)[0]).PerformClick();

                // The open database and Notes picked on the profile page, then Next.
                ((Infragistics.Win.UltraWinEditors.UltraComboEditor)loForm.Controls.Find("ucmbDB", true)[0]).SelectedIndex = 0;
                Infragistics.Win.UltraWinEditors.UltraComboEditor loType = (Infragistics.Win.UltraWinEditors.UltraComboEditor)loForm.Controls.Find("ucmbItemType", true)[0];
                // The test adds Notes to the item-type combo itself under the key itNotes.
                loType.Items.Add("itNotes", "Notes");
                loType.SelectedIndex = 0;
                // As with the other combos, the commit handler is invoked by reflection so that
                // the options page follows the pick.
                typeof(frmExportWizard).GetMethod("ucmbItemType_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(loForm, new object[] { loType, EventArgs.Empty });
                ((System.Windows.Forms.Button)loForm.Controls.Find("ubtnNext", true)[0]).PerformClick();

                List<string> loChecked = new List<string>();
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem loItem in ((Infragistics.Win.UltraWinListView.UltraListView)loForm.Controls.Find("ulsvColumns", true)[0]).Items)
                {
                    if (loItem.CheckState == System.Windows.Forms.CheckState.Checked) loChecked.Add(loItem.Key);
                }
                // All three Notes columns come checked, in this order.
                Assert.Equal(new[] { "CreatedDate", "CommentBy", "Comment" }, loChecked.ToArray());
            }
            finally
            {
                if (loForm != null) loForm.Dispose();
                loSDK.Logout();
                try { Directory.Delete(lsDir, true); } catch (IOException) { }
            }
        }

        /// <summary>HTML over several pages with an index: each page file written is closed, so it opens alone.</summary>
        [Fact]
        public void HTMLWriterClosesItsIndexAndDataPages()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            // With no SDK involved, the test creates the folder itself.
            Directory.CreateDirectory(lsDir);
            try
            {
                // The table has one column and two rows.
                System.Data.DataTable loTable = new System.Data.DataTable();
                loTable.Columns.Add("DocumentTitle");
                loTable.Rows.Add("letter.txt");
                loTable.Rows.Add("budget.txt");
                IWriter loWriter = WriterClassFactory.CreateWriter(ExportFormat.HTML);
                // One item per page plus an index page gives two data pages and an index, the
                // three .htm files counted below.
                loWriter.Options.GenerateMultiplePages = true;
                loWriter.Options.ItemsPerPage = 1;
                loWriter.Options.GenerateIndexPage = true;
                loWriter.Write(loTable, true, "Document", Path.Combine(lsDir, "HTML.htm"));

                string[] lsPages = Directory.GetFiles(lsDir, "*.htm");
                Assert.Equal(3, lsPages.Length);
                foreach (string ls in lsPages)
                {
                    // Opening with FileShare.None throws IOException while any other handle is
                    // still open, so this fails on any page the writer did not close.
                    new FileStream(ls, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
                }
            }
            finally
            {
                try { Directory.Delete(lsDir, true); } catch (IOException) { }
            }
        }

        /// <summary>HTML options closed with OK: an emptied items-per-page field keeps the count, and an unchecked header's markup is dropped.</summary>
        [Fact]
        public void HTMLOptionsOKKeepsAClearedItemsCountAndDropsUncheckedMarkup()
        {
            // Only the writer and its options form are exercised; no SDK or database is needed.
            IWriter loWriter = WriterClassFactory.CreateWriter(ExportFormat.HTML);
            loWriter.Options.GenerateMultiplePages = true;
            loWriter.Options.DataPageHeaderHTML = "<b>Sales</b>";
            loWriter.Options.DataPageFooterHTML = "<i>Page</i>";
            // The using block disposes the form after OK.
            using (frmHTMLOptions loForm = new frmHTMLOptions((HTMLWriter)loWriter))
            {
                loForm.Show();
                // The items-per-page field is emptied before OK.
                loForm.Controls.Find("uneNoOfItems", true)[0].Text = string.Empty;
                ((Infragistics.Win.UltraWinEditors.UltraCheckEditor)loForm.Controls.Find("uchkCustomDataPageHeaderHTML", true)[0]).Checked = false;
                ((System.Windows.Forms.Button)loForm.Controls.Find("ubtnOK", true)[0]).PerformClick();
            }
            // ItemsPerPage was never set here, so 10 is the value the writer already held, and the
            // emptied field leaves it unchanged.
            Assert.Equal(10, loWriter.Options.ItemsPerPage);
            // Unchecking the header box clears its markup, while the footer keeps its own.
            Assert.Equal(string.Empty, loWriter.Options.DataPageHeaderHTML);
            Assert.Equal("<i>Page</i>", loWriter.Options.DataPageFooterHTML);
            // The header and footer mode stays UserProvided after the header is dropped.
            Assert.Equal(HTMLHeaderFooterOptions.UserProvided, loWriter.Options.DataPageHeaderFooterOptions);
        }

        [Fact]
        public void ProfileSavedToTheSystemCacheReadsBackWhole()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            try
            {
                // The SDK is built inside try here and no database is opened; a login is all the
                // system cache is used with.
                SDKWrapper loSDK = new SDKWrapper(lsDir, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
                loSDK.Login("superadmin", "superadmin", false);

                ExportProfile loProfile = new ExportProfile(string.Empty);
                loProfile.ProfileName = "Weekly";
                loProfile.DBID = 3;
                loProfile.ItemTypeID = "itDocument";
                loProfile.EntitySchemaName = "Document";
                loProfile.Scope = ExportScope.Selection;
                loProfile.ExportDocuments = true;
                loProfile.UseFullFilePath = true;
                loProfile.SelectedColumns.AddRange(new[] { "DocumentTitle", "DocumentID" });
                loProfile.OutputFormat = ExportFormat.HTML;
                // A tab separator is stored to check that a whitespace-only option value survives
                // the XML round trip.
                loProfile.OutputFormatOptions["separator"] = "\t";

                // Saved as the wizard saves a new profile, under the database's connector ID,
                // and found again as the wizard lists the profiles of the open database.
                Assert.True(loSDK.SetSystemCacheValue("Weekly", "3", "ExportProfile", loProfile.WriteProfileToXML()) > 0);
                // The profiles are looked up by the same category and the same "3" string they
                // were saved under, and exactly one is expected.
                CCacheItems loItems = loSDK.GetSystemCacheItems("ExportProfile", "3");
                Assert.Equal(1, loItems.Count);
                Assert.Equal("Weekly", loItems.Item(0).ItemKey);

                // The cache item's OID fetches the stored XML, which the string constructor reads
                // back; the other tests pass string.Empty for a new profile.
                ExportProfile loBack = new ExportProfile(loSDK.GetSystemCacheValue(loItems.Item(0).OID));
                Assert.Equal("Weekly", loBack.ProfileName);
                Assert.Equal(3, loBack.DBID);
                Assert.Equal("Document", loBack.EntitySchemaName);
                Assert.Equal(ExportScope.Selection, loBack.Scope);
                Assert.Equal(ExportFormat.HTML, loBack.OutputFormat);
                Assert.True(loBack.ExportDocuments && loBack.UseFullFilePath);
                // The columns come back in the order they were saved, not just as the same set.
                Assert.Equal(new[] { "DocumentTitle", "DocumentID" }, loBack.SelectedColumns.ToArray());
                Assert.Equal("\t", loBack.OutputFormatOptions["separator"]);
                // Logout runs inside try here, so a failed assert above skips it and only the
                // folder cleanup still runs.
                loSDK.Logout();
            }
            finally
            {
                try { Directory.Delete(lsDir, true); } catch (IOException) { }
            }
        }
    }
}
