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
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "SdkDataTests_" + Guid.NewGuid().ToString("N"));
        private SDKWrapper moWrapper;

        public void Dispose()
        {
            if (moWrapper != null) moWrapper.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>
        /// Logs in, copies the template database into a new Access-type database (frmNewDB's
        /// CreateDB), adds it to the list, opens it and gives it its default file store.
        /// </summary>
        private string NewDatabaseWithFileStore()
        {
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
            Assert.True(moWrapper.MigrationWrapper.MigrateDB(moWrapper.GenerateConnectionString(oTemplate), moWrapper.GenerateConnectionString(oNew), true));

            int iDBID = moWrapper.SaveDB(oNew);
            CDB oDB = moWrapper.OpenDB(iDBID);
            Assert.Same(oDB, moWrapper.DB);
            Assert.Equal("Sales.gxdb", moWrapper.DB.DBConnector.DBName);

            string sStore = Path.Combine(msFolder, "Sales", "Default File Store");
            CFileStore oStore = moWrapper.CreateNewFileStore(sStore);
            oStore.FileStoreName = "Default File Store";
            oStore.IsDefaultFileStore = true;
            Assert.True(moWrapper.SaveFileStore(oStore) > 0);
            return sStore;
        }

        private string NewFile(string psName, string psText)
        {
            string sPath = Path.Combine(msFolder, psName);
            File.WriteAllText(sPath, psText);
            return sPath;
        }

        private static List<string> Titles(CDocumentList poDocuments)
        {
            List<string> oTitles = new List<string>();
            for (int i = 0; i < poDocuments.Count; i++) oTitles.Add(poDocuments.Item(i).DocumentTitle);
            return oTitles;
        }

        [Fact]
        public void DocumentsInAFolderAreListedCheckedInAsNewVersionAndDeleted()
        {
            string sStore = NewDatabaseWithFileStore();
            int iFolderID = moWrapper.AddVirtualFolder(0, "Contracts");
            int iFirst = moWrapper.AddDocument(NewFile("offer.txt", "first offer"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            int iSecond = moWrapper.AddDocument(NewFile("letter.txt", "a letter"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            Assert.True(moWrapper.MoveDocumentToFolder(iFirst, iFolderID) > 0);
            Assert.True(moWrapper.MoveDocumentToFolder(iSecond, iFolderID) > 0);

            Assert.Equal(new[] { "letter.txt", "offer.txt" }, Titles(moWrapper.GetFolder(iFolderID).LinkedDocuments));
            CQuery oQuery = new CQuery();
            oQuery.EntityName = moWrapper.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
            oQuery.MaxRows = -1;
            COrderExpression oOrder = new COrderExpression();
            oOrder.AttributeName = "DocumentTitle";
            oOrder.SortOrder = SortOrderEnum.dsDescending;
            oQuery.OrderBy.Add(oOrder);
            Assert.Equal(new[] { "offer.txt", "letter.txt" }, Titles(moWrapper.GetDocuments(oQuery)));

            Assert.True(moWrapper.CheckoutDocument(iFirst));
            Assert.Equal((int)DocState.DocImageCheckedOut, moWrapper.GetDocument(iFirst).DocumentState.Value);
            Assert.True(moWrapper.CheckInDocument(iFirst, NewFile("offer2.txt", "second offer")));
            IDocument oFirst = moWrapper.GetDocument(iFirst);
            Assert.Equal((int)DocState.DocImageStored, oFirst.DocumentState.Value);
            Assert.Equal(2, oFirst.MajorVersion);
            Assert.Equal("second offer", File.ReadAllText(moWrapper.GetFileInFileStore(iFirst)));

            Assert.True(moWrapper.DeleteDocument(iSecond, string.Empty));
            Assert.Equal(new[] { "offer.txt" }, Titles(moWrapper.GetFolder(iFolderID).LinkedDocuments));
            Assert.Throws<lanromexException>(() => moWrapper.GetDocument(iSecond));
            Assert.Equal(2, Directory.GetFiles(sStore).Length);
        }

        [Fact]
        public void AddingAFileThatDoesNotExistFails()
        {
            NewDatabaseWithFileStore();
            string sMissing = Path.Combine(msFolder, "missing.txt");

            lanromexException oError = Assert.Throws<lanromexException>(() => moWrapper.AddDocument(sMissing, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk"));
            Assert.Contains("missing.txt", oError.Message);
        }

        [Fact]
        public void RolledBackTransactionLeavesNoFolder()
        {
            NewDatabaseWithFileStore();

            moWrapper.BeginTransaction();
            int iFolderID = moWrapper.AddVirtualFolder(0, "Drafts");
            Assert.Equal("Drafts", moWrapper.GetFolderName(iFolderID));
            moWrapper.EndTransaction(TransactionEnum.RollbackTransaction);

            Assert.Equal(0, moWrapper.GetVirtualFolders(0).Count);
            Assert.Equal("Drafts", moWrapper.GetFolder(moWrapper.AddVirtualFolder(0, "Drafts")).Name);
        }

        [Fact]
        public void FileStoreHoldingDocumentsIsNotDeleted()
        {
            NewDatabaseWithFileStore();
            moWrapper.AddDocument(NewFile("note.txt", "note"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            CFileStore oStore = moWrapper.GetFileStores(null).Item(0);

            Assert.Throws<lanromexException>(() => moWrapper.DeleteFileStore(oStore.OID, string.Empty));
            Assert.Equal(1, moWrapper.GetFileStores(null).Count);
        }
    }
}
