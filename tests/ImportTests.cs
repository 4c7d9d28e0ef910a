/*
 * Runs the import framework end to end against a freshly built data database.
 * OpenDatabaseWithLetterType creates the database and the Letter type, and WriteSourceFile lays
 * down a CSV and the files it lists. Profile and FieldColumn assemble the import profile, and
 * Letters reads the imported documents back as strings for the asserts. Each test then runs
 * Import.ImportData or the wizard form and checks which rows landed and which were skipped. The
 * helpers share moWrapper and miType, so OpenDatabaseWithLetterType must run before any helper
 * that uses them; the two TextFileParser tests need only the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using dmsHelper;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.ImportFramework;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The import framework on the stand-in engine: a delimited file imported by Import into a
    /// document type with a text and a date field, each row a new document of the type.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance. xUnit builds a new class instance for each test, so every test
        /// gets its own folder for the configuration, database, file store and source files.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "ImportTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by OpenDatabaseWithLetterType and still null in the two parser tests; Dispose checks
        /// for that.
        /// </summary>
        private SDKWrapper moWrapper;
        /// <summary>
        /// The type code SaveEntity returned for Letter. FieldColumn, Profile and Letters all reach
        /// the type through it.
        /// </summary>
        private int miType;

        public void Dispose()
        {
            if (moWrapper != null) moWrapper.Dispose();
            // Only an IOException is swallowed, so a folder still in use is left behind rather
            // than failing the test.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Logs in, opens a new data database with a file store and adds the type "Letter" with
        /// the fields Subject (text) and Sent (date).
        /// </summary>
        private void OpenDatabaseWithLetterType()
        {
            // The wrapper keeps its configuration in msFolder. The superadmin login comes before
            // every database call below.
            moWrapper = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrapper.Login("superadmin", "superadmin", false);
            // The template connector names datadb.dqt in msFolder. MigrateDB builds the new
            // Letters database under Data from it, and the assert stops the test at once if that
            // returns false.
            CDBConnector oTemplate = new CDBConnector();
            oTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            oTemplate.DBLocation = msFolder;
            oTemplate.DBName = "datadb.dqt";
            CDBConnector oNew = new CDBConnector();
            oNew.DBType = DBTypeEnum.dqtMSAccessDB;
            oNew.DBLocation = Path.Combine(msFolder, "Data");
            oNew.DBName = "Letters.gxdb";
            oNew.DisplayName = "Letters";
            Assert.True(moWrapper.MigrationWrapper.MigrateDB(moWrapper.GenerateConnectionString(oTemplate), moWrapper.GenerateConnectionString(oNew), true));
            // The result of SaveDB is what OpenDB opens. A default file store is then saved for
            // the documents that the imports create.
            moWrapper.OpenDB(moWrapper.SaveDB(oNew));
            CFileStore oStore = moWrapper.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            oStore.FileStoreName = "Store";
            oStore.IsDefaultFileStore = true;
            moWrapper.SaveFileStore(oStore);

            // The type is saved with no associated entity links. Subject and Sent are added
            // afterwards, so both exist before FieldColumn looks up their positions.
            miType = moWrapper.SaveEntity(-1, EntityTypeEnum.esdkDocTypeID, "Letter", "Letters", "Letter", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);
            UIFieldInfo oSubject = new UIFieldInfo("Subject");
            oSubject.FieldType = UIFieldTypes.Text;
            moWrapper.AddField(oSubject, miType);
            UIFieldInfo oSent = new UIFieldInfo("Sent");
            oSent.FieldType = UIFieldTypes.Date;
            moWrapper.AddField(oSent, miType);
        }

        /// <summary>The CSV (header, three good rows, the second data row with 31 February) and the files it lists.</summary>
        private string WriteSourceFile()
        {
            // Each listed file holds its own name as text. The CSV sits in the same folder, which
            // Profile passes on as the folder where the File column's names are found.
            string sFiles = Path.Combine(msFolder, "Files");
            Directory.CreateDirectory(sFiles);
            foreach (string s in new[] { "offer.txt", "reply.txt", "order.txt", "invoice.txt" })
                File.WriteAllText(Path.Combine(sFiles, s), s);
            string sFile = Path.Combine(sFiles, "letters.csv");
            // Five lines: a header, then Offer, Reply, Order and Invoice. Read as DMY, 05/03/2021
            // is 5 March 2021, while 31/02/2021 names a day February lacks, so Reply is the one
            // row whose Sent is invalid. The quoted "Order, rush" checks that a comma inside the
            // qualifier stays in the Subject field.
            File.WriteAllText(sFile, "Subject,Sent,File\r\n"
                + "Offer,05/03/2021,offer.txt\r\n"
                + "Reply,31/02/2021,reply.txt\r\n"
                + "\"Order, rush\",17/11/2020,order.txt\r\n"
                + "Invoice,01/12/2020,invoice.txt\r\n");
            return sFile;
        }

        /// <summary>A mapping of a column to a field of the type, found as the wizard finds it (by schema name).</summary>
        private ImportColumnMappingInfo FieldColumn(string psColumn, string psSchemaName, UIFieldTypes peType, string psFolder)
        {
            // The display name is set to the schema name, since both are the same for these
            // fields.
            DestinationFieldInfo oDestination = new DestinationFieldInfo();
            oDestination.DBFieldSchemaName = psSchemaName;
            oDestination.DBFieldDisplayName = psSchemaName;
            oDestination.DBFieldType = peType;
            CEntity oEntity = moWrapper.GetEntityByTypeCode(miType);
            // DBFieldDefinitionIndex is the field's position among the type's attributes, and
            // DBFieldValueIndex is its position in a new item's value list; each is searched in
            // its own list. Neither loop stops at a match, so the last field with the name wins,
            // and a name that is not found leaves the index at its default.
            for (int i = 0; i < oEntity.Attributes.Count; i++)
                if (((IField)oEntity.Attributes.Item(i)).SchemaName == psSchemaName) oDestination.DBFieldDefinitionIndex = i;
            CFieldValueList oValues = moWrapper.CreateNewDocTypeItem(miType).Columns;
            for (int i = 0; i < oValues.Count; i++)
                if (((IFieldValue)oValues[i]).SchemaName == psSchemaName) oDestination.DBFieldValueIndex = i;
            ImportColumnMappingInfo o = new ImportColumnMappingInfo();
            o.ColumnName = psColumn;
            o.DestinationFieldInfo = oDestination;
            // Each column's options carry the source folder, which is the same for every column of
            // a profile.
            o.ColumnOptions = new ImportColumnOptions(psColumn, psFolder);
            return o;
        }

        /// <summary>
        /// Builds one error-handling entry: the action taken on a value of the named column.
        /// Profile keys these entries by column position.
        /// </summary>
        private static ImportColumnErrorHandlingInfo Handling(string psColumn, ImportErrorHandlingAction peAction)
        {
            ImportColumnErrorHandlingInfo o = new ImportColumnErrorHandlingInfo();
            o.ColumnName = psColumn;
            o.Action = peAction;
            return o;
        }

        /// <summary>
        /// The profile as the wizard leaves it: documents with document type info, the header row
        /// skipped, Subject and Sent (day/month/year) to the fields, File as the document list;
        /// an invalid date handled as given.
        /// </summary>
        private ImportProfile Profile(string psSourceFile, ImportErrorHandlingAction peInvalidDate)
        {
            string sFolder = Path.GetDirectoryName(psSourceFile);
            // The empty string gives a new profile, not one parsed from XML as in the first test.
            ImportProfile oProfile = new ImportProfile(string.Empty);
            // The profile is tied to the open database by its connector OID and to the Letter type
            // by its code.
            oProfile.DBID = moWrapper.DB.DBConnector.OID;
            oProfile.DataContent = DataSourceContent.DocumentAndDocTypeInfo;
            oProfile.DataSourceEntityTypeCode = miType;
            // FormatInfo is read, changed and set back as a whole, so the header setting sticks
            // whether the property hands out its own object or a copy.
            DataFormatInfo oFormat = oProfile.FormatInfo;
            oFormat.FirstRowContainsColumnNames = true;
            oProfile.FormatInfo = oFormat;

            // Sent gets the DMY format, so 17/11/2020 reads as 17 November 2020 and 31/02/2021
            // fails as a date.
            ImportColumnMappingInfo oSent = FieldColumn("Sent", "Sent", UIFieldTypes.Date, sFolder);
            oSent.ColumnOptions.DateFormat = "DMY";
            // File maps to no field. It is a DocumentList column whose value names the file,
            // looked up in sFolder, that each row's document is made from.
            ImportColumnMappingInfo oFiles = new ImportColumnMappingInfo();
            oFiles.ColumnName = "File";
            oFiles.DestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.DocumentList);
            oFiles.ColumnOptions = new ImportColumnOptions("File", sFolder);
            // The order of the Add calls sets each column's position (Subject 0, Sent 1, File 2),
            // and the handling entries below are keyed by those positions.
            oProfile.ColumnMappingInfo.Add(FieldColumn("Subject", "Subject", UIFieldTypes.Text, sFolder));
            oProfile.ColumnMappingInfo.Add(oSent);
            oProfile.ColumnMappingInfo.Add(oFiles);

            // An empty or invalid Subject is imported as empty, and an empty or invalid File drops
            // the record. Only the invalid-date action differs between callers.
            oProfile.EmptyValueErrorHandlingInfo.Add(0, Handling("Subject", ImportErrorHandlingAction.ImportAsEmptyValue));
            oProfile.EmptyValueErrorHandlingInfo.Add(1, Handling("Sent", ImportErrorHandlingAction.ImportAsEmptyValue));
            oProfile.EmptyValueErrorHandlingInfo.Add(2, Handling("File", ImportErrorHandlingAction.IgnoreRecord));
            oProfile.InvalidValueErrorHandlingInfo.Add(0, Handling("Subject", ImportErrorHandlingAction.ImportAsEmptyValue));
            oProfile.InvalidValueErrorHandlingInfo.Add(1, Handling("Sent", peInvalidDate));
            oProfile.InvalidValueErrorHandlingInfo.Add(2, Handling("File", ImportErrorHandlingAction.IgnoreRecord));
            return oProfile;
        }

        /// <summary>The documents of the type: subject and date (null when empty), in the order added.</summary>
        private List<string> Letters()
        {
            // The query names the Letter type's schema entity, so only documents of that type are
            // listed.
            CQuery oQuery = new CQueryClass();
            oQuery.EntityName = moWrapper.GetEntitySchemaName(miType);
            oQuery.MaxRows = -1;
            CDocumentList oList = moWrapper.GetDocuments(oQuery);
            List<string> oLetters = new List<string>();
            for (int i = 0; i < oList.Count; i++)
            {
                // Each listed document is loaded again, by OID, as a Letter item to reach its
                // field values.
                CDocType oDoc = moWrapper.GetDocumentTypeItem(miType, oList.Item(i).OID);
                string sSubject = null, sSent = null;
                foreach (IFieldValue o in oDoc.Columns)
                {
                    if (o.SchemaName == "Subject") sSubject = ((CStringValue)o).Value;
                    // A null Sent prints as "-", so a date imported as empty still gives a string
                    // the asserts can compare.
                    if (o.SchemaName == "Sent") sSent = o.IsNullValue ? "-" : ((CDateValue)o).Value.ToString("yyyy-MM-dd");
                }
                // Each entry is title, subject and date separated by single spaces, e.g.
                // "offer.txt Offer 2021-03-05". The title comes from the name of the imported
                // file.
                oLetters.Add(((IDocument)oDoc).DocumentTitle + " " + sSubject + " " + sSent);
            }
            return oLetters;
        }

        [Fact]
        public void RowsBecomeDocumentsOfTheTypeAndTheRowWithABadDateIsSkipped()
        {
            OpenDatabaseWithLetterType();
            string sFile = WriteSourceFile();
            // The profile goes through its XML, as a saved profile does.
            ImportProfile oProfile = new ImportProfile(Profile(sFile, ImportErrorHandlingAction.IgnoreRecord).SaveProfile());
            // Three mappings after parsing show that the saved XML carries the whole mapping list.
            Assert.Equal(3, oProfile.ColumnMappingInfo.Count);

            Import oImport = new Import(moWrapper);
            ImportProgressEventArgs oLast = null;
            // Each progress event replaces the last one, so after ImportData it holds the final
            // totals.
            oImport.Progess += delegate(object sender, ImportProgressEventArgs e) { oLast = e; };
            oImport.ImportData(sFile, oProfile);

            // Reply's 31/02/2021 is invalid and IgnoreRecord drops that row. Three of the four
            // data rows become letters, in file order.
            Assert.Equal(new List<string> { "offer.txt Offer 2021-03-05", "order.txt Order, rush 2020-11-17", "invoice.txt Invoice 2020-12-01" }, Letters());
            Assert.Equal(3, oLast.TotalRecordsImported);
            Assert.Equal(1, oLast.TotalRecordsSkipped);
            // Every byte of the file counts as processed, the header line included.
            Assert.Equal(new FileInfo(sFile).Length, oLast.BytesProcessed);
            SkippedRow oSkipped = Assert.Single(oImport.SkippedRows);
            // RowNumber counts data rows without the header: Offer is 1 and Reply is 2. The reason
            // text begins with a space, exactly as the import builds it.
            Assert.Equal(2, oSkipped.RowNumber);
            Assert.Equal(" Specified value \"31/02/2021\" for column \"Sent\" is invalid", oSkipped.Reason);
        }

        [Fact]
        public void ABadDateImportedAsEmptyKeepsTheRow()
        {
            OpenDatabaseWithLetterType();
            string sFile = WriteSourceFile();
            Import oImport = new Import(moWrapper);
            // ImportAsEmptyValue keeps Reply with a null Sent, shown as "-", so all four rows land
            // and none is skipped.
            oImport.ImportData(sFile, Profile(sFile, ImportErrorHandlingAction.ImportAsEmptyValue));

            Assert.Equal(new List<string> { "offer.txt Offer 2021-03-05", "reply.txt Reply -", "order.txt Order, rush 2020-11-17", "invoice.txt Invoice 2020-12-01" }, Letters());
            Assert.Empty(oImport.SkippedRows);
        }

        /// <summary>
        /// A date-time column: a value that is no date skips its row as the profile says, and the
        /// other rows are imported.
        /// </summary>
        [Fact]
        public void ABadDateTimeSkipsItsRowAndTheImportGoesOn()
        {
            OpenDatabaseWithLetterType();
            // Received is a date-time field added after the type exists; FieldColumn finds it by
            // schema name like the others.
            UIFieldInfo oReceived = new UIFieldInfo("Received");
            oReceived.FieldType = UIFieldTypes.DateTime;
            moWrapper.AddField(oReceived, miType);
            string sFolder = Path.GetDirectoryName(WriteSourceFile());
            string sFile = Path.Combine(sFolder, "received.csv");
            // "soon" is no date-time, while the other two Received values are.
            File.WriteAllText(sFile, "Subject,Received,File\r\nOffer,2021-03-05 10:30,offer.txt\r\nReply,soon,reply.txt\r\nOrder,2020-11-17 08:00,order.txt\r\n");
            ImportProfile oProfile = Profile(sFile, ImportErrorHandlingAction.IgnoreRecord);
            // This replaces the Sent mapping at position 1, so Sent is not imported and each kept
            // letter shows "-" for it. The handling entry at position 1, IgnoreRecord here, now
            // governs Received.
            oProfile.ColumnMappingInfo[1] = FieldColumn("Received", "Received", UIFieldTypes.DateTime, sFolder);

            Import oImport = new Import(moWrapper);
            oImport.ImportData(sFile, oProfile);

            Assert.Equal(new List<string> { "offer.txt Offer -", "order.txt Order -" }, Letters());
            SkippedRow oSkipped = Assert.Single(oImport.SkippedRows);
            Assert.Equal(2, oSkipped.RowNumber);
            Assert.Equal(" Specified value \"soon\" for column \"Received\" is invalid", oSkipped.Reason);
        }

        /// <summary>
        /// A row with one field more than the mapping (a comma left at its end) ends the import
        /// with an error: its rows are rolled back and the next import goes ahead.
        /// </summary>
        [Fact]
        public void ARowThatEndsTheImportRollsItBackAndTheNextImportGoesOn()
        {
            OpenDatabaseWithLetterType();
            string sGood = WriteSourceFile();
            string sFile = Path.Combine(Path.GetDirectoryName(sGood), "trailing.csv");
            // The Order line ends in a comma, giving four fields against three mappings. The Offer
            // line before it is valid.
            File.WriteAllText(sFile, "Subject,Sent,File\r\nOffer,05/03/2021,offer.txt\r\nOrder,17/11/2020,order.txt,\r\n");
            // The exception ends the import. Letters being empty then shows that Offer, read
            // before the bad line, was rolled back as well.
            Assert.ThrowsAny<Exception>(() => new Import(moWrapper).ImportData(sFile, Profile(sFile, ImportErrorHandlingAction.IgnoreRecord)));
            Assert.Empty(Letters());

            // A fresh Import on the same wrapper runs the good file. Three letters (Reply's bad
            // date skipped) show that nothing from the failed run stands in its way.
            new Import(moWrapper).ImportData(sGood, Profile(sGood, ImportErrorHandlingAction.IgnoreRecord));
            Assert.Equal(3, Letters().Count);
        }

        /// <summary>
        /// A tab-delimited file with no text qualifier, whose last row (no final newline) starts
        /// with an empty field.
        /// </summary>
        [Fact]
        public void ATabFileWithoutQualifierKeepsTheEmptyFirstFieldOfTheLastRow()
        {
            // Only the folder is needed, since the parser reads the file without any database.
            Directory.CreateDirectory(msFolder);
            string sFile = Path.Combine(msFolder, "letters.txt");
            File.WriteAllText(sFile, "Offer\t05/03/2021\r\n\t01/12/2020");
            List<string> oRows = new List<string>();
            // The last argument is -1 here; the cap test below passes 3 in the same place.
            using (TextFileParser oParser = new TextFileParser(sFile, "\t", false, string.Empty, 1, -1))
            {
                // FetchDataArray hands back rows in chunks, and an empty chunk ends the loop.
                // Fields are joined with "|", so an empty field shows up as a bare bar.
                for (List<List<string>> oChunk = oParser.FetchDataArray(); oChunk.Count > 0; oChunk = oParser.FetchDataArray())
                    foreach (List<string> oRow in oChunk) oRows.Add(string.Join("|", oRow));
            }
            // The last row has no closing newline and starts with a tab, so its first field is
            // empty and it reads "|01/12/2020".
            Assert.Equal(new List<string> { "Offer|05/03/2021", "|01/12/2020" }, oRows);
        }

        /// <summary>
        /// A row cap smaller than the lines of one chunk: the rows past the cap come in the next fetch.
        /// </summary>
        [Fact]
        public void RowsPastTheCapComeInTheNextFetch()
        {
            Directory.CreateDirectory(msFolder);
            string sFile = Path.Combine(msFolder, "numbers.txt");
            File.WriteAllText(sFile, "1\r\n2\r\n3\r\n4\r\n5\r\n");
            List<string> oRows = new List<string>();
            // With 3 as the last argument, the five lines take more than one fetch, and the loop
            // gathers them all.
            using (TextFileParser oParser = new TextFileParser(sFile, "\t", false, string.Empty, 1, 3))
            {
                for (List<List<string>> oChunk = oParser.FetchDataArray(); oChunk.Count > 0; oChunk = oParser.FetchDataArray())
                    foreach (List<string> oRow in oChunk) oRows.Add(string.Join("|", oRow));
            }
            // All five rows arrive in order, none lost or repeated at the cap.
            Assert.Equal(new List<string> { "1", "2", "3", "4", "5" }, oRows);
        }

        /// <summary>
        /// Plain documents: a row's file list (separated by "|") adds a document per file, each
        /// linked to every tag of the row's tag column (separated by ",").
        /// </summary>
        [Fact]
        public void FilesOfARowBecomeDocumentsWithTheRowsTags()
        {
            OpenDatabaseWithLetterType();
            string sFolder = Path.GetDirectoryName(WriteSourceFile());
            string sFile = Path.Combine(sFolder, "tagged.csv");
            // There is no header, so the first line is data. Row one lists two files split by "|"
            // and a quoted tag list; row two has one file and an empty tag field.
            File.WriteAllText(sFile, "offer.txt|reply.txt,\"sales, 2021\"\r\norder.txt,\r\n");
            // This profile sets no type, database id or field mappings, only the two columns.
            ImportProfile oProfile = new ImportProfile(string.Empty);
            oProfile.DataContent = DataSourceContent.Documents;
            ImportColumnMappingInfo oFiles = new ImportColumnMappingInfo();
            oFiles.ColumnName = "Files";
            oFiles.DestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.DocumentList);
            oFiles.ColumnOptions = new ImportColumnOptions("Files", sFolder);
            // FileSeparator splits the Files value, so one row can bring several documents.
            oFiles.ColumnOptions.FileSeparator = "|";
            ImportColumnMappingInfo oTags = new ImportColumnMappingInfo();
            oTags.ColumnName = "Tags";
            oTags.DestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Tags);
            oTags.ColumnOptions = new ImportColumnOptions("Tags", sFolder);
            oProfile.ColumnMappingInfo.Add(oFiles);
            oProfile.ColumnMappingInfo.Add(oTags);
            // An empty tag field is imported as empty, which keeps order.txt as a document with no
            // tags.
            oProfile.EmptyValueErrorHandlingInfo.Add(0, Handling("Files", ImportErrorHandlingAction.IgnoreRecord));
            oProfile.EmptyValueErrorHandlingInfo.Add(1, Handling("Tags", ImportErrorHandlingAction.ImportAsEmptyValue));
            oProfile.InvalidValueErrorHandlingInfo.Add(0, Handling("Files", ImportErrorHandlingAction.IgnoreRecord));
            oProfile.InvalidValueErrorHandlingInfo.Add(1, Handling("Tags", ImportErrorHandlingAction.ImportAsEmptyValue));

            new Import(moWrapper).ImportData(sFile, oProfile);

            CQuery oQuery = new CQueryClass();
            // Every document of the generic document entity is listed; the only documents here are
            // those this import made.
            oQuery.EntityName = moWrapper.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
            oQuery.MaxRows = -1;
            CDocumentList oList = moWrapper.GetDocuments(oQuery);
            List<string> oDocuments = new List<string>();
            for (int i = 0; i < oList.Count; i++)
            {
                IDocument oDocument = moWrapper.GetDocument(oList.Item(i).OID);
                List<string> oNames = new List<string>();
                foreach (CTag oTag in oDocument.Tags) oNames.Add(oTag.TagName);
                // Tags are sorted ordinally so the string does not depend on link order; "2021"
                // sorts before "sales".
                oNames.Sort(StringComparer.Ordinal);
                oDocuments.Add(oDocument.DocumentTitle + ":" + string.Join("+", oNames));
            }
            // "sales, 2021" splits on the comma into the tags sales and 2021, the space gone. Both
            // files of row one carry both tags, and order.txt carries none.
            Assert.Equal(new List<string> { "offer.txt:2021+sales", "reply.txt:2021+sales", "order.txt:" }, oDocuments);
        }

        private static T Control<T>(object poForm, string psPage, string psControl)
        {
            // Reads a page control from a field of the form, then a control from a field of that
            // page, public or not. GetField returns null for a wrong name, so a renamed field ends
            // in a NullReferenceException.
            const System.Reflection.BindingFlags F = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            object oPage = poForm.GetType().GetField(psPage, F).GetValue(poForm);
            return (T)oPage.GetType().GetField(psControl, F).GetValue(oPage);
        }

        /// <summary>
        /// The wizard as the import action opens it: source file, the document type, a header row,
        /// the three columns mapped to Subject, Sent (day/month/year) and the document list, an
        /// invalid date skipping its record, then Start on the import page.
        /// </summary>
        [Fact]
        public void TheWizardImportsTheFileThroughItsPages()
        {
            OpenDatabaseWithLetterType();
            string sFile = WriteSourceFile();
            // The ribbon's import action opens the wizard (modal) on the database that is open; it
            // is driven once it shows, then closed.
            frmImportWizard oWizard = null;
            // A failure inside the handler is stored here and rethrown after Execute returns. The
            // handler's finally closes the wizard, which ends its modal loop so Execute returns
            // even when an assert failed.
            Exception oError = null;
            EventHandler oDrive = null;
            // Runs on each Idle of the UI loop until the wizard is open, then unhooks itself so it
            // drives the wizard only once.
            oDrive = delegate
            {
            foreach (System.Windows.Forms.Form o in System.Windows.Forms.Application.OpenForms)
                if (o is frmImportWizard) oWizard = (frmImportWizard)o;
            // Idle can fire before the modal wizard shows; in that case the handler waits for a
            // later Idle.
            if (oWizard == null) return;
            System.Windows.Forms.Application.Idle -= oDrive;
            try
            {
                Infragistics.Win.Misc.UltraButton oNext = (Infragistics.Win.Misc.UltraButton)oWizard.Controls.Find("ubtnNext", true)[0];
                // Each page's controls are set and then Next moves on: source file, then content
                // and type, then data format.
                Control<Infragistics.Win.UltraWinEditors.UltraTextEditor>(oWizard, "mucSourceProfile", "utxtSourceDataFile").Text = sFile;
                oNext.PerformClick();
                Control<Infragistics.Win.UltraWinEditors.UltraOptionSet>(oWizard, "mucDBContent", "uosDataContent").CheckedIndex = 0;
                Infragistics.Win.UltraWinEditors.UltraComboEditor oType = Control<Infragistics.Win.UltraWinEditors.UltraComboEditor>(oWizard, "mucDBContent", "ucmbExistingDoctype");
                oType.Text = "Letter";
                // The user's choice in the list (the event a selection made in code does not raise).
                oWizard.GetType().GetMethod("ucmbExistingDoctype_SelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(oWizard, new object[] { oType, EventArgs.Empty });
                oNext.PerformClick();
                Control<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(oWizard, "mucDataFormat", "uchkFirstRowFieldNames").Checked = true;
                oNext.PerformClick();

                Infragistics.Win.UltraWinGrid.UltraGrid oColumns = Control<Infragistics.Win.UltraWinGrid.UltraGrid>(oWizard, "mucColumnMapping", "ugSourceData");
                Infragistics.Win.UltraWinListView.UltraListView oDestinations = Control<Infragistics.Win.UltraWinListView.UltraListView>(oWizard, "mucColumnMapping", "ulsvDestinationColumns");
                string[] aDestinations = { "Subject", "Sent", "DocumentList" };
                // For each source column i, activating its cell in the preview grid and selecting
                // a destination item maps that column: 0 to Subject, 1 to Sent, 2 to the document
                // list.
                for (int i = 0; i < aDestinations.Length; i++)
                {
                    oColumns.Rows[0].Cells[i].Activate();
                    oDestinations.SelectedItems.Clear();
                    oDestinations.SelectedItems.Add(oDestinations.Items[aDestinations[i]]);
                }
                // Sent's cell is made active again so that the format combo applies DMY to it, not
                // to the last column mapped.
                oColumns.Rows[0].Cells[1].Activate();
                Control<Infragistics.Win.UltraWinEditors.UltraComboEditor>(oWizard, "mucColumnMapping", "ucmbFormat").Text = "DMY";
                oNext.PerformClick();

                Infragistics.Win.UltraWinListView.UltraListView oHandled = Control<Infragistics.Win.UltraWinListView.UltraListView>(oWizard, "mucErrorCorrection", "ulsvSelectedImportColumns");
                // The error page lists one entry for each mapped column.
                Assert.Equal(3, oHandled.Items.Count);
                oHandled.SelectedItems.Clear();
                // Item 1 is Sent. Option 2 of the invalid-value set is the one the asserts below
                // rely on to skip the Reply record.
                oHandled.SelectedItems.Add(oHandled.Items[1]);
                Control<Infragistics.Win.UltraWinEditors.UltraOptionSet>(oWizard, "mucErrorCorrection", "uosInvalidValue").CheckedIndex = 2;
                oNext.PerformClick();
                // Start runs the import in place, and the totals then show on the page's labels as
                // text.
                Control<Infragistics.Win.Misc.UltraButton>(oWizard, "mucImport", "ubtnStartImport").PerformClick();

                Assert.Equal(new List<string> { "offer.txt Offer 2021-03-05", "order.txt Order, rush 2020-11-17", "invoice.txt Invoice 2020-12-01" }, Letters());
                Assert.Equal("1", Control<Infragistics.Win.Misc.UltraLabel>(oWizard, "mucImport", "ulblTotalRecordsSkipped").Text);
                Assert.Equal("3", Control<Infragistics.Win.Misc.UltraLabel>(oWizard, "mucImport", "ulblTotalRecordsImported").Text);
            }
            catch (Exception ex) { oError = ex; }
            finally { oWizard.Close(); }
            };
            // Hooked before Execute, because Execute blocks until the modal wizard closes.
            System.Windows.Forms.Application.Idle += oDrive;
            // Null is passed as the action's first argument. Execute must report Success once the
            // wizard is closed.
            Assert.Equal(Result.Success, new RENRATO.DMS.ActionFramework.ActionImportWizard(null, moWrapper).Execute());
            if (oError != null) throw oError;
        }

        /// <summary>
        /// A profile saved in the system cache is offered on the source page; chosen, it is checked
        /// against the file and the type, and the import runs from it.
        /// </summary>
        [Fact]
        public void ASavedProfileChosenOnTheSourcePageImportsTheFile()
        {
            OpenDatabaseWithLetterType();
            string sFile = WriteSourceFile();
            // The profile XML is stored under the name Letters, with the open database's OID as
            // key and ImportProfile as the item type; a positive ID means it was saved.
            Assert.True(moWrapper.SetSystemCacheValue("Letters", moWrapper.DB.DBConnector.OID.ToString(), "ImportProfile",
                Profile(sFile, ImportErrorHandlingAction.IgnoreRecord).SaveProfile()) > 0);
            using (frmImportWizard oWizard = new frmImportWizard(moWrapper, AddOnInitiator.MainApplication))
            {
                // Shown modeless, so the test drives it directly instead of through Idle as in the
                // modal test above.
                oWizard.Show();
                Control<Infragistics.Win.UltraWinEditors.UltraTextEditor>(oWizard, "mucSourceProfile", "utxtSourceDataFile").Text = sFile;
                Infragistics.Win.UltraWinEditors.UltraComboEditor oProfiles = Control<Infragistics.Win.UltraWinEditors.UltraComboEditor>(oWizard, "mucSourceProfile", "ucmbSavedProfile");
                // The saved profile's name is the first choice offered.
                Assert.Equal("Letters", oProfiles.Items[0].DisplayText);
                oProfiles.SelectedIndex = 0;
                // Invoked by hand, as with the type combo, since setting SelectedIndex in code
                // does not raise the committed-selection event the wizard handles.
                oWizard.GetType().GetMethod("ucmbSavedProfile_SelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(oWizard, new object[] { oProfiles, EventArgs.Empty });
                Infragistics.Win.Misc.UltraButton oToImport = Control<Infragistics.Win.Misc.UltraButton>(oWizard, "mucSourceProfile", "ubtnExportSaveProfile");
                // The button is enabled once the chosen profile has been checked. Clicking it
                // leads straight to the import page, whose Start is clicked next.
                Assert.True(oToImport.Enabled);
                oToImport.PerformClick();
                Control<Infragistics.Win.Misc.UltraButton>(oWizard, "mucImport", "ubtnStartImport").PerformClick();
            }
            // The same three letters appear as with a profile built in code, so the saved profile
            // carried both the mapping and the skip of the bad date.
            Assert.Equal(new List<string> { "offer.txt Offer 2021-03-05", "order.txt Order, rush 2020-11-17", "invoice.txt Invoice 2020-12-01" }, Letters());
        }
    }
}
