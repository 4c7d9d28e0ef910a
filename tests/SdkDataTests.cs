/*
 * Runs the SDK wrapper's document, folder, version, tag, link, text, file and transaction
 * operations against a real data database. Each test first calls NewDatabaseWithFileStore, which
 * logs in, migrates the template into a new database, opens it and adds a default file store. All
 * of this happens in a temporary folder unique to the test instance. NewFile writes the disk files
 * that are added as documents, DocumentsJoinedTo builds the join queries the document lists use,
 * and Titles reads a document list back in order. Dispose releases the wrapper and deletes the
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using dmsHelper;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The SDK wrapper's content members on the stand-in engine: a data database made from the
    /// template as the New Database form makes it, with a file store, folders and documents, in a
    /// temporary configuration folder.
    /// </summary>
    public class SdkDataTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance holds the configuration, the template, the database, the
        /// file store and the source files.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "SdkDataTests_" + Guid.NewGuid().ToString("N"));
        private SDKWrapper moWrapper;

        public void Dispose()
        {
            // Only NewDatabaseWithFileStore sets the wrapper, so it is still null if that call
            // failed before creating it.
            if (moWrapper != null) moWrapper.Dispose();
            // An IOException while deleting is swallowed, so cleanup never fails a test that has
            // already passed.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Logs in, copies the template database into a new Access-type database (frmNewDB's
        /// CreateDB), adds it to the list, opens it and gives it its default file store.
        /// </summary>
        private string NewDatabaseWithFileStore()
        {
            // The wrapper is created over the temporary folder, and the template used below is
            // datadb.dqt in that same folder.
            moWrapper = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrapper.Login("superadmin", "superadmin", false);

            CDBConnector oTemplate = new CDBConnector();
            oTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            oTemplate.DBLocation = msFolder;
            oTemplate.DBName = "datadb.dqt";
            CDBConnector oNew = new CDBConnector();
            oNew.DBType = DBTypeEnum.dqtMSAccessDB;
            oNew.DBLocation = Path.Combine(msFolder, "Data");
            oNew.DBName = "Sales.gxdb";
            oNew.DisplayName = "Sales";
            // The migration into Data/Sales.gxdb must report success before the new database is
            // registered.
            Assert.True(moWrapper.MigrationWrapper.MigrateDB(moWrapper.GenerateConnectionString(oTemplate), moWrapper.GenerateConnectionString(oNew), true));

            // SaveDB adds the connector to the database list and returns its ID. OpenDB makes that
            // database the wrapper's current DB and returns that same instance.
            int iDBID = moWrapper.SaveDB(oNew);
            CDB oDB = moWrapper.OpenDB(iDBID);
            Assert.Same(oDB, moWrapper.DB);
            Assert.Equal("Sales.gxdb", moWrapper.DB.DBConnector.DBName);

            // The store lives under msFolder/Sales. Its path is returned so a test can count the
            // files stored in it.
            string sStore = Path.Combine(msFolder, "Sales", "Default File Store");
            CFileStore oStore = moWrapper.CreateNewFileStore(sStore);
            oStore.FileStoreName = "Default File Store";
            oStore.IsDefaultFileStore = true;
            // SaveFileStore returns a positive ID on success.
            Assert.True(moWrapper.SaveFileStore(oStore) > 0);
            return sStore;
        }

        private string NewFile(string psName, string psText)
        {
            string sPath = Path.Combine(msFolder, psName);
            File.WriteAllText(sPath, psText);
            return sPath;
        }

        /// <summary>The documents of a related item, as the data fetcher's CreateJoin asks for them.</summary>
        private CQuery DocumentsJoinedTo(string psRelatedEntityName, string psAttributeName, object poValue)
        {
            // The query selects documents restricted by a join from Document to the related entity
            // on one equality. For example, Folder with FolderID equal to 5 lists the documents in
            // folder 5.
            CQuery oQuery = new CQuery();
            oQuery.EntityName = moWrapper.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
            oQuery.MaxRows = -1;
            CJoinExpression oJoin = new CJoinExpression();
            oJoin.PrimaryEntityName = "Document";
            oJoin.RelatedEntityName = psRelatedEntityName;
            oJoin.Criteria = new ConditionExpression();
            Condition oCondition = new Condition();
            oCondition.AttributeName = psAttributeName;
            oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
            oCondition.Value = poValue;
            oJoin.Criteria.Conditions.Add(oCondition);
            oQuery.Join.Add(oJoin);
            return oQuery;
        }

        private static List<string> Titles(CDocumentList poDocuments)
        {
            List<string> oTitles = new List<string>();
            // CDocumentList is read by index through Count and Item. This keeps the list's own
            // order, which the assertions compare exactly.
            for (int i = 0; i < poDocuments.Count; i++) oTitles.Add(poDocuments.Item(i).DocumentTitle);
            return oTitles;
        }

        [Fact]
        public void DocumentsInAFolderAreListedCheckedInAsNewVersionAndDeleted()
        {
            string sStore = NewDatabaseWithFileStore();
            // Parent 0 puts the folder at the top level.
            int iFolderID = moWrapper.AddVirtualFolder(0, "Contracts");
            int iFirst = moWrapper.AddDocument(NewFile("offer.txt", "first offer"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            int iSecond = moWrapper.AddDocument(NewFile("letter.txt", "a letter"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            Assert.True(moWrapper.MoveDocumentToFolder(iFirst, iFolderID) > 0);
            Assert.True(moWrapper.MoveDocumentToFolder(iSecond, iFolderID) > 0);

            // The folder lists letter before offer, although offer was added first.
            Assert.Equal(new[] { "letter.txt", "offer.txt" }, Titles(moWrapper.GetFolder(iFolderID).LinkedDocuments));
            CQuery oQuery = DocumentsJoinedTo("Folder", "FolderID", iFolderID);
            COrderExpression oOrder = new COrderExpression();
            oOrder.AttributeName = "DocumentTitle";
            oOrder.SortOrder = SortOrderEnum.dsDescending;
            oQuery.OrderBy.Add(oOrder);
            // The same documents, read through a join query sorted by title in descending order,
            // come back reversed.
            Assert.Equal(new[] { "offer.txt", "letter.txt" }, Titles(moWrapper.GetDocuments(oQuery)));

            Assert.True(moWrapper.CheckoutDocument(iFirst));
            Assert.Equal((int)DocState.DocImageCheckedOut, moWrapper.GetDocument(iFirst).DocumentState.Value);
            // Checking in with a new file returns the document to the stored state and raises its
            // major version to 2. The current version takes the new file's name and content.
            Assert.True(moWrapper.CheckInDocument(iFirst, NewFile("offer2.txt", "second offer")));
            IDocument oFirst = moWrapper.GetDocument(iFirst);
            Assert.Equal((int)DocState.DocImageStored, oFirst.DocumentState.Value);
            Assert.Equal(2, oFirst.MajorVersion);
            Assert.Equal("second offer", File.ReadAllText(moWrapper.GetFileInFileStore(iFirst)));
            Assert.Equal("offer2.txt", oFirst.CurrentVersion.File.FileName);

            // Deleting removes the document from the folder's list, and fetching it afterwards
            // throws.
            Assert.True(moWrapper.DeleteDocument(iSecond, string.Empty));
            Assert.Equal(new[] { "offer.txt" }, Titles(moWrapper.GetFolder(iFolderID).LinkedDocuments));
            Assert.Throws<lanromexException>(() => moWrapper.GetDocument(iSecond));
            // The store is searched through all its subfolders, so files are counted wherever the
            // store nests them.
            Assert.Equal(2, Directory.GetFiles(sStore, "*", SearchOption.AllDirectories).Length);

            // each audited in the database's event log under the interop's codes, the newest first
            CQuery oAll = new CQuery();
            // Five events come back, newest first: the delete, the check-in, the check-out and the
            // two adds. The moves into the folder are not among them.
            oAll.MaxRows = -1;
            CAuditTrail oLog = moWrapper.GetDBEventLog(oAll);
            List<AuditEventEnum> oEvents = new List<AuditEventEnum>();
            // Each event code is read as an integer and cast to the interop enum for the
            // comparison.
            for (int i = 0; i < oLog.Count; i++) oEvents.Add((AuditEventEnum)oLog.Item(i).EventCode.Value);
            Assert.Equal(new[] { AuditEventEnum.document_delete, AuditEventEnum.document_checkin, AuditEventEnum.document_checkout, AuditEventEnum.document_add, AuditEventEnum.document_add }, oEvents.ToArray());
        }

        [Fact]
        public void PromotedVersionBecomesCurrentAndDeletingItBringsBackThePrevious()
        {
            NewDatabaseWithFileStore();
            int iDocumentID = moWrapper.AddDocument(NewFile("plan.txt", "one"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            // AddNewVersion creates version 2 with the file "two" and stores the comment on it.
            Assert.True(moWrapper.AddNewVersion(iDocumentID, NewFile("plan2.txt", "two"), "second draft"));
            IDocument oDocument = moWrapper.GetDocument(iDocumentID);
            Assert.Equal("second draft", oDocument.CurrentVersion.Comment);
            // Versions.Item(0) is the first version, the one holding "one".
            int iFirstVersionID = oDocument.Versions.Item(0).OID;

            // Promoting the first version adds version 3 carrying its file. The versions are not
            // renumbered.
            Assert.True(moWrapper.PromoteVersion(iDocumentID, iFirstVersionID, "back to one"));
            oDocument = moWrapper.GetDocument(iDocumentID);
            Assert.Equal(3, oDocument.MajorVersion);
            Assert.Equal("one", File.ReadAllText(moWrapper.GetFileInFileStore(iDocumentID)));

            // Deleting the current version 3 makes version 2 and its file current again.
            Assert.True(moWrapper.DeleteDocVersion(oDocument.CurrentVersion.OID, string.Empty));
            oDocument = moWrapper.GetDocument(iDocumentID);
            Assert.Equal(2, oDocument.MajorVersion);
            Assert.Equal("two", File.ReadAllText(moWrapper.GetFileInFileStore(iDocumentID)));

            int iSingleID = moWrapper.AddDocument(NewFile("single.txt", "only"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            // Deleting a document's only version throws.
            Assert.Throws<lanromexException>(() => moWrapper.DeleteDocVersion(moWrapper.GetDocument(iSingleID).CurrentVersion.OID, string.Empty));
        }

        [Fact]
        public void TagsOfADocumentFollowItsTagList()
        {
            NewDatabaseWithFileStore();
            int iFirst = moWrapper.AddDocument(NewFile("invoice.txt", "1"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            int iSecond = moWrapper.AddDocument(NewFile("receipt.txt", "2"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            // The tag list is a semicolon-separated string; here it gives the tags tax and 2024.
            Assert.True(moWrapper.UpdateDocumentTags(iFirst, "tax; 2024"));
            // Linking "Tax" reaches the existing tag "tax". Both documents are then found by the
            // lowercase name, and only two tags exist at the end.
            Assert.True(moWrapper.LinkDocumentToTag(iSecond, "Tax"));

            Assert.Equal(new[] { "invoice.txt", "receipt.txt" }, Titles(moWrapper.GetDocuments(DocumentsJoinedTo("Tag", "TagName", "tax"))));
            // A new list without tax takes the first document off that tag. The tag itself remains
            // for the receipt.
            Assert.True(moWrapper.UpdateDocumentTags(iFirst, "2024"));
            Assert.Equal(new[] { "receipt.txt" }, Titles(moWrapper.GetDocuments(DocumentsJoinedTo("Tag", "TagName", "tax"))));
            Assert.Equal(2, moWrapper.GetTags().Count);
        }

        /// <summary>
        /// A document's folders and links as the tree's drop and the document view's links read
        /// them: the folders joined to it are its own, a link from it to another document is among
        /// its links to (named by the other's title) and the other's links from, and plain
        /// documents are of a document type.
        /// </summary>
        [Fact]
        public void FoldersAndLinksOfADocumentAreItsOwn()
        {
            NewDatabaseWithFileStore();
            // A second folder that holds nothing shows that the join returns only the document's
            // own folder.
            moWrapper.AddVirtualFolder(0, "Archive");
            int iFolderID = moWrapper.AddVirtualFolder(0, "Contracts");
            int iOffer = moWrapper.AddDocument(NewFile("offer.txt", "1"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            int iLetter = moWrapper.AddDocument(NewFile("letter.txt", "2"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            moWrapper.MoveDocumentToFolder(iOffer, iFolderID);

            CQuery oQuery = new CQuery();
            // The query runs over folders joined to Document on DocumentID. Unlike
            // DocumentsJoinedTo, it sets no PrimaryEntityName.
            oQuery.EntityName = moWrapper.GetEntitySchemaName(EntityTypeCodeEnum.FolderTypeCode);
            CJoinExpression oJoin = new CJoinExpression();
            oJoin.RelatedEntityName = "Document";
            oJoin.Criteria = new ConditionExpression();
            Condition oCondition = new Condition();
            oCondition.AttributeName = "DocumentID";
            oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
            oCondition.Value = iOffer;
            oJoin.Criteria.Conditions.Add(oCondition);
            oQuery.Join.Add(oJoin);
            CVirtualFolders oFolders = moWrapper.GetVirtualFolders(oQuery);
            Assert.Equal(1, oFolders.Count);
            Assert.Equal(iFolderID, oFolders.Item(0).OID);

            // LinkDocumentTo returns a positive value on success.
            Assert.True(moWrapper.LinkDocumentTo(iOffer, (int)EntityTypeCodeEnum.DOCUMENTENTITY, iLetter) > 0);
            // The link from offer appears in offer's to-links, where letter is named by ID and
            // title. It also appears in letter's from-links, where it names offer.
            IEntity oTo = moWrapper.GetToLinksForDocument(iOffer).Item(0).LinkTo;
            Assert.Equal(iLetter, oTo.EntityID);
            Assert.Equal("letter.txt", oTo.EntityIDName);
            Assert.Equal(iOffer, moWrapper.GetFromLinksForDocument(iLetter).Item(0).LinkFrom.EntityID);
            Assert.Equal(EntityTypeEnum.esdkDocTypeID, moWrapper.GetEntityByTypeCode(EntityTypeCodeEnum.DOCUMENTENTITY).EntityType);
        }

        [Fact]
        public void FolderIsNotMovedIntoItsOwnSubFolder()
        {
            NewDatabaseWithFileStore();
            int iParentID = moWrapper.AddVirtualFolder(0, "Projects");
            int iChildID = moWrapper.AddVirtualFolder(iParentID, "Alpha");
            // A second folder named Alpha under the same parent is given the name "Alpha (2)".
            Assert.Equal("Alpha (2)", moWrapper.GetFolderName(moWrapper.AddVirtualFolder(iParentID, "Alpha")));

            // Moving Projects into its own child throws. Moving Alpha to the top level with parent
            // 0 succeeds.
            Assert.Throws<lanromexException>(() => moWrapper.MoveFolder(iParentID, iChildID));
            Assert.True(moWrapper.MoveFolder(iChildID, 0));
            // The top level then holds Projects and Alpha, and Projects keeps only "Alpha (2)".
            Assert.Equal(2, moWrapper.GetVirtualFolders(0).Count);
            Assert.Equal(1, moWrapper.GetSubFolders(iParentID).Count);
        }

        [Fact]
        public void CancelledCheckOutKeepsTheVersion()
        {
            NewDatabaseWithFileStore();
            int iDocumentID = moWrapper.AddDocument(NewFile("draft.txt", "draft"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            Assert.True(moWrapper.CheckoutDocument(iDocumentID));
            // A second check-out of a document already checked out returns false and does not
            // throw.
            Assert.False(moWrapper.CheckoutDocument(iDocumentID));

            // Cancelling returns the document to the stored state and keeps version 1.
            Assert.True(moWrapper.CancelCheckout(iDocumentID, string.Empty));
            IDocument oDocument = moWrapper.GetDocument(iDocumentID);
            Assert.Equal((int)DocState.DocImageStored, oDocument.DocumentState.Value);
            Assert.Equal(1, oDocument.MajorVersion);
            // A check-in after the cancel still returns true but adds no version.
            Assert.True(moWrapper.CheckInDocument(iDocumentID, NewFile("draft2.txt", "new")));
            Assert.Equal(1, moWrapper.GetDocument(iDocumentID).MajorVersion);
        }

        [Fact]
        public void TextOfATextOrPdfFileIsIndexedAndOcrTextReplacesIt()
        {
            NewDatabaseWithFileStore();
            int iTextID = moWrapper.AddDocument(NewFile("minutes.txt", "minutes of the meeting"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            // A .tif from the Scanner source whose bytes are plain text yields no text. Extraction
            // returns false and its stored text stays empty.
            int iScanID = moWrapper.AddDocument(NewFile("scan.tif", "not text"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Scanner");
            int iTextVersionID = moWrapper.GetDocument(iTextID).CurrentVersion.OID;
            int iScanVersionID = moWrapper.GetDocument(iScanID).CurrentVersion.OID;

            Assert.True(moWrapper.ExtractDocumentTextAndIndex(iTextID));
            Assert.Equal("minutes of the meeting", moWrapper.GetDocumentText(iTextVersionID));
            Assert.False(moWrapper.ExtractDocumentTextAndIndex(iScanID));
            Assert.Equal(string.Empty, moWrapper.GetDocumentText(iScanVersionID));

            // OCR text is set by version ID. Afterwards it is what GetDocumentText returns for the
            // scan.
            Assert.True(moWrapper.SetOCRText(iScanVersionID, "recognised words"));
            Assert.Equal("recognised words", moWrapper.GetDocumentText(iScanVersionID));

            // a PDF's text, as PdfPig reads it
            UglyToad.PdfPig.Writer.PdfDocumentBuilder oPdf = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            // One A4 page holds the phrase in 12-point Helvetica, placed at (50, 700) measured
            // from the page's bottom-left corner.
            oPdf.AddPage(UglyToad.PdfPig.Content.PageSize.A4).AddText("quarterly invoice", 12, new UglyToad.PdfPig.Core.PdfPoint(50, 700), oPdf.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica));
            string sPdf = Path.Combine(msFolder, "invoice.pdf");
            File.WriteAllBytes(sPdf, oPdf.Build());
            int iPdfID = moWrapper.AddDocument(sPdf, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            Assert.True(moWrapper.ExtractDocumentTextAndIndex(iPdfID));
            // Only the presence of the word is checked, not the exact extracted text.
            Assert.Contains("invoice", moWrapper.GetDocumentText(moWrapper.GetDocument(iPdfID).CurrentVersion.OID));
        }

        [Fact]
        public void FileFetcherFetchesTheCurrentVersionAsFileAndStream()
        {
            NewDatabaseWithFileStore();
            int iDocumentID = moWrapper.AddDocument(NewFile("report.txt", "quarterly report"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            string sTarget = Path.Combine(msFolder, "Fetched");
            Directory.CreateDirectory(sTarget);

            using (RENRATO.DMS.FileManager.FileFetcher oFetcher = new RENRATO.DMS.FileManager.FileFetcher(moWrapper))
            {
                // The file is fetched into the target folder under the document's original file
                // name.
                string sFile = oFetcher.FetchFile(iDocumentID, sTarget, false, string.Empty, string.Empty);
                Assert.Equal("report.txt", Path.GetFileName(sFile));
                Assert.Equal("quarterly report", File.ReadAllText(sFile));

                ComStream oStream = oFetcher.FetchFileStream(iDocumentID, false, string.Empty);
                // 16 is the byte count of "quarterly report": nine letters, a space and six
                // letters, one byte each in the UTF-8 that WriteAllText writes by default.
                Assert.Equal(16, oStream.Length);
                Assert.Equal("quarterly report", new StreamReader(oStream).ReadToEnd());
                // The stream is closed explicitly before the fetcher is disposed.
                oStream.Close();
            }
        }

        [Fact]
        public void AddingAFileThatDoesNotExistFails()
        {
            NewDatabaseWithFileStore();
            string sMissing = Path.Combine(msFolder, "missing.txt");

            // The error is a lanromexException whose message names the missing file.
            lanromexException oError = Assert.Throws<lanromexException>(() => moWrapper.AddDocument(sMissing, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk"));
            Assert.Contains("missing.txt", oError.Message);
        }

        [Fact]
        public void RolledBackTransactionLeavesNoFolder()
        {
            NewDatabaseWithFileStore();

            // Inside the transaction the new folder can be read back by name, and the rollback
            // then removes it.
            moWrapper.BeginTransaction();
            int iFolderID = moWrapper.AddVirtualFolder(0, "Drafts");
            Assert.Equal("Drafts", moWrapper.GetFolderName(iFolderID));
            moWrapper.EndTransaction(TransactionEnum.RollbackTransaction);

            Assert.Equal(0, moWrapper.GetVirtualFolders(0).Count);
            // Adding "Drafts" again after the rollback gives the plain name, not "Drafts (2)",
            // since no folder of that name remains.
            Assert.Equal("Drafts", moWrapper.GetFolder(moWrapper.AddVirtualFolder(0, "Drafts")).Name);
        }

        [Fact]
        public void FileStoreHoldingDocumentsIsNotDeleted()
        {
            NewDatabaseWithFileStore();
            moWrapper.AddDocument(NewFile("note.txt", "note"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            // With a null query, GetFileStores lists every store; the only one is the default
            // store made by the setup.
            CFileStore oStore = moWrapper.GetFileStores(null).Item(0);

            // A store that still holds a document cannot be deleted: the call throws and the store
            // is still listed.
            Assert.Throws<lanromexException>(() => moWrapper.DeleteFileStore(oStore.OID, string.Empty));
            Assert.Equal(1, moWrapper.GetFileStores(null).Count);
        }
    }
}
