/*
 * Checks the helper wrappers around outside libraries, each test working in its own temporary
 * folder: encrypted configuration and key files, OCR progress reporting, PDF page counts and
 * passwords, database migration helpers and zip extraction. Encrypted files are checked by
 * stripping their eight-byte header with Body and decrypting the rest with Decrypt, which must
 * give back the original bytes. Database tests build small tables with Sql, run one migration call
 * and read the tables back, with KeyGen flattening tblKeyGen into code:key pairs. The constructor
 * creates the folder and Dispose deletes it with everything the test wrote.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using mrg;
using PdfSharp.Pdf;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.OCRFramework;
using RENRATO.DMS.PDFHelper;
using RENRATO.DMS.SDK;
using WODCRYPTCOMLib;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class OtherLibsTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder for each instance, so tests never share files.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "otherlibs-" + Guid.NewGuid().ToString("N"));

        public OtherLibsTests() { Directory.CreateDirectory(msFolder); }

        public void Dispose() { Directory.Delete(msFolder, true); }

        /// <summary>
        /// Runs the cipher in CBC mode with a fixed initialisation vector, the given algorithm and
        /// the given key, passing the ciphertext through two in-memory blobs; the bytes come back
        /// right only if mode, vector and key all match what the wrapper used to encrypt.
        /// </summary>
        private static byte[] Decrypt(byte[] paCipher, CryptoTypes peType, string psKey)
        {
            wodCryptCom loCrypt = new wodCryptCom { Mode = CryptoModes.modeCBC, InitVector = "ivseed01", Type = peType, SecretKey = psKey };
            MemBlob loIn = new MemBlob();
            MemBlob loOut = new MemBlob();
            loIn.Write(paCipher);
            loCrypt.Decrypt(loIn, loOut);
            return (byte[])loOut.ToArray();
        }

        /// <summary>
        /// Encrypted files start with a four-character ASCII signature and a 32-bit version read
        /// with BitConverter, followed by the body; e.g. a 24-byte file gives a 16-byte body copied
        /// from offset 8. A wrong signature or version fails the test before any decryption.
        /// </summary>
        private static byte[] Body(byte[] paFile, string psSignature, int piVersion)
        {
            Assert.Equal(psSignature, Encoding.ASCII.GetString(paFile, 0, 4));
            Assert.Equal(piVersion, BitConverter.ToInt32(paFile, 4));
            byte[] laBody = new byte[paFile.Length - 8];
            Array.Copy(paFile, 8, laBody, 0, laBody.Length);
            return laBody;
        }

        [Fact]
        public void MultiUserConfigFileDecryptsBackToTheSameBytes()
        {
            string lsFile = Path.Combine(msFolder, "multi-user.gdx");
            string lsData = "dbtype=1\r\ndblocation=" + msFolder + "\r\ndbname=data.db\r\n";

            new WodcryptWrapper().EncryptMultiUserConfig(lsFile, lsData);

            byte[] laBody = Body(File.ReadAllBytes(lsFile), "SL%%", 101);
            // The body must differ from the plain UTF-8 bytes, showing it was encrypted, and
            // Blowfish with the first 16 characters of the key phrase must restore them exactly.
            Assert.NotEqual(Encoding.UTF8.GetBytes(lsData), laBody);
            Assert.Equal(Encoding.UTF8.GetBytes(lsData), Decrypt(laBody, CryptoTypes.symetricBlowfish, "DEFAULT_KEY_PHRASE_PLACEHOLDER_0000000000".Substring(0, 16)));
        }

        [Fact]
        public void EvalKeyFileIsCast256UnderItsOwnHeader()
        {
            string lsFile = Path.Combine(msFolder, "eval.key");

            new WodcryptWrapper().SaveKeyTextToEvalFile(lsFile, "key text");

            byte[] laBody = Body(File.ReadAllBytes(lsFile), "TV%%", 101);
            // The text "key text" is 8 bytes and fills one 16-byte CAST-256 block; decrypting with
            // the first 32 characters of the phrase must drop the padding and return the text.
            Assert.Equal(16, laBody.Length);
            Assert.Equal("key text", Encoding.UTF8.GetString(Decrypt(laBody, CryptoTypes.symetricCast256, "EVAL_KEY_PHRASE_PLACEHOLDER_000000000000".Substring(0, 32))));
        }

        [Fact]
        public void EncryptIntoAMissingFolderThrowsTheSdkException()
        {
            string lsFile = Path.Combine(msFolder, "no-such-folder", "multi-user.gdx");

            // Writing into a folder that does not exist fails, and the wrapper throws its own SDK
            // exception, keeping the DirectoryNotFoundException as InnerException.
            lanromexException loErr = Assert.Throws<lanromexException>(() => new WodcryptWrapper().EncryptMultiUserConfig(lsFile, "x"));
            Assert.IsType<DirectoryNotFoundException>(loErr.InnerException);
        }

        [Fact]
        public void OfficeOcrReportsEachPageAndSurvivesAMissingFile()
        {
            string lsImage = Path.Combine(msFolder, "page.png");
            // A blank 40 by 20 bitmap saved as PNG is a one-page image with nothing to read.
            using (System.Drawing.Bitmap loBitmap = new System.Drawing.Bitmap(40, 20))
                loBitmap.Save(lsImage, System.Drawing.Imaging.ImageFormat.Png);
            OfficeOCR loOCR = new OfficeOCR();
            int liCalls = 0, liLastValue = 0, liMax = 0;
            loOCR.Progress += (o, e) => { liCalls++; liLastValue = e.Value; liMax = e.Max; };

            // Recognizing the blank page gives empty text and raises Progress once, with value 1
            // of a maximum of 1.
            Assert.Equal("", loOCR.Recognize(lsImage).Text);
            Assert.Equal(1, liCalls);
            Assert.Equal(1, liLastValue);
            Assert.Equal(1, liMax);

            // A missing file gives null text instead of an exception and raises no more Progress,
            // so the count stays at 1.
            Assert.Null(loOCR.Recognize(Path.Combine(msFolder, "missing.tif")).Text);
            Assert.Equal(1, liCalls);
        }

        [Fact]
        public void QuickPdfWrapperReadsThePageCountOfAPdfMadeInTheTest()
        {
            string lsFile = Path.Combine(msFolder, "three.pdf");
            // PdfSharp writes a three-page PDF, so the wrapper reads a file whose page count is
            // known.
            PdfDocument loDoc = new PdfDocument();
            for (int i = 0; i < 3; i++) loDoc.AddPage();
            loDoc.Save(lsFile);

            using (QuickPDFWrapper loPdf = new QuickPDFWrapper())
            {
                // PageCount is -1 while no file is loaded, and is -1 again after UnLoadFile.
                Assert.Equal(-1, loPdf.PageCount);
                loPdf.LoadFile(lsFile);
                Assert.Equal(3, loPdf.PageCount);
                Assert.False(loPdf.IsEncrypted);
                Assert.False(loPdf.IsPDFCreatedByGlobodox());
                // Pages count from 1 here: page 3 of 3 is returned, and page 4 throws
                // PageOutOfRangeException.
                Assert.Equal(3, loPdf.SelectPage(3));
                Assert.Throws<PageOutOfRangeException>(() => loPdf.SelectPage(4));
                loPdf.UnLoadFile();
                Assert.Equal(-1, loPdf.PageCount);
            }
        }

        [Fact]
        public void QuickPdfWrapperOpensAPasswordProtectedPdfOnlyWithItsPassword()
        {
            string lsFile = Path.Combine(msFolder, "locked.pdf");
            PdfDocument loDoc = new PdfDocument();
            loDoc.AddPage();
            loDoc.AddPage();
            // Setting both a user and an owner password makes PdfSharp save the file encrypted.
            loDoc.SecuritySettings.UserPassword = "user";
            loDoc.SecuritySettings.OwnerPassword = "owner";
            loDoc.Save(lsFile);

            using (QuickPDFWrapper loPdf = new QuickPDFWrapper())
            {
                Assert.True(loPdf.IsPDFPasswordProtected(lsFile));
                loPdf.LoadFile(lsFile);
                Assert.True(loPdf.IsEncrypted);
                // A wrong password throws and leaves the document encrypted; the owner password
                // then decrypts it and returns true, after which page 2 can be selected.
                Assert.Throws<DecryptFileException>(() => loPdf.DecryptFile("wrong"));
                Assert.True(loPdf.IsEncrypted);
                Assert.True(loPdf.DecryptFile("owner"));
                Assert.False(loPdf.IsEncrypted);
                Assert.Equal(2, loPdf.SelectPage(2));
            }
        }

        /// <summary>
        /// Builds the wrapper's semicolon-separated connection string for a named database file in
        /// the test folder, with an empty password.
        /// </summary>
        private string Db(string psName)
        {
            return "dbtype=msaccess;dblocation=" + msFolder + ";dbname=" + psName + ";password=;";
        }

        /// <summary>
        /// Runs the given SQL, several semicolon-separated statements at a time, through a fresh
        /// catalog; the tests use it to create and fill tables before each migration call.
        /// </summary>
        private static void Sql(string psConnString, string psSql)
        {
            DbCatalog loCatalog = new DbCatalogClass();
            loCatalog.Init(psConnString);
            loCatalog.PassThroughQuery(psSql);
        }

        /// <summary>
        /// Reads tblKeyGen in export order and joins each row as code:key with single spaces, e.g.
        /// rows (2, 620) and (5, 40) give "2:620 5:40".
        /// </summary>
        private static string KeyGen(string psConnString)
        {
            DbCatalog loCatalog = new DbCatalogClass();
            loCatalog.Init(psConnString);
            StringBuilder loText = new StringBuilder();
            foreach (DbDataRow loRow in loCatalog.ExportData("tblKeyGen").Rows)
                loText.Append(loRow["EntityTypeCode"] + ":" + loRow["LastAllocatedKey"] + " ");
            return loText.ToString().Trim();
        }

        [Fact]
        public void MigrateDbCopiesEveryTableAndItsRowsWithProgress()
        {
            // The source has two tables; the doubled quote inserts a tag name that contains an
            // apostrophe.
            Sql(Db("src.db"), "CREATE TABLE tblKeyGen (KeyGenID INTEGER PRIMARY KEY, EntityTypeCode INTEGER, LastAllocatedKey INTEGER);" +
                              "CREATE TABLE tblTag (TagID INTEGER PRIMARY KEY, TagName TEXT);" +
                              "INSERT INTO tblKeyGen VALUES (1, 2, 620), (2, 5, 40); INSERT INTO tblTag VALUES (1, 'O''Brien');");
            SDKMigrationWrapper loMigration = new SDKMigrationWrapper();
            System.Collections.Generic.List<int> loProgress = new System.Collections.Generic.List<int>();
            loMigration.Progress += (o, e) => loProgress.Add(e.PercentComplete);

            Assert.True(loMigration.MigrateDB(Db("src.db"), Db("dst.db"), false));

            // Progress is reported once for each table, so two tables give 50 and then 100.
            Assert.Equal(new[] { 50, 100 }, loProgress);
            Assert.Equal("2:620 5:40", KeyGen(Db("dst.db")));
            // A second migration into the destination, which now exists, returns false.
            Assert.False(loMigration.MigrateDB(Db("src.db"), Db("dst.db"), false));
        }

        [Fact]
        public void UpdateKeyGenTableOnlyRaisesTheLiveCounters()
        {
            string lsCreate = "CREATE TABLE tblKeyGen (KeyGenID INTEGER PRIMARY KEY, EntityTypeCode INTEGER, LastAllocatedKey INTEGER);";
            Sql(Db("master.db"), lsCreate + "INSERT INTO tblKeyGen VALUES (1, 2, 900), (2, 5, 700), (3, 6, 500), (4, 1001, 90);");
            Sql(Db("live.db"), lsCreate + "INSERT INTO tblKeyGen VALUES (7, 2, 1), (8, 5, 620), (9, 6, 620), (10, 1001, 10);");

            // Live starts as 2:1, 5:620, 6:620 and 1001:10; only 5 and 1001 change, taking the
            // master's higher values 700 and 90.
            new SDKMigrationWrapper().UpdateKeyGenTable(Db("master.db"), Db("live.db"));

            // Code 2 is left out of the master set (it is not 1000 or more), 5 is raised, 6 stays higher.
            Assert.Equal("2:1 5:700 6:620 1001:90", KeyGen(Db("live.db")));
        }

        [Fact]
        public void ImportDocumentRelatedTablesCopiesOnlyTheChosenDocumentsTagLinks()
        {
            string lsCreate = "CREATE TABLE tblDocument (DocumentID INTEGER PRIMARY KEY);" +
                              "CREATE TABLE tblDocVersions (DocVersionID INTEGER PRIMARY KEY, DocumentID INTEGER);" +
                              "CREATE TABLE tblEntityTagLink (EntityTagLinkID INTEGER PRIMARY KEY, TagID INTEGER, BaseEntityTypeCode INTEGER, EntityObjectID INTEGER);";
            Sql(Db("src.db"), lsCreate + "INSERT INTO tblDocument VALUES (1), (2); INSERT INTO tblEntityTagLink VALUES (1, 5, 2, 1), (2, 5, 2, 2);");
            Sql(Db("dst.db"), lsCreate);

            // Both source documents have a tag link, but only document 1 is chosen, so exactly one
            // link must reach the empty destination.
            new SDKMigrationWrapper().ImportDocumentRelatedTables(Db("src.db"), Db("dst.db"), new[] { "1" });

            DbCatalog loCatalog = new DbCatalogClass();
            loCatalog.Init(Db("dst.db"));
            Assert.Equal(1, loCatalog.ExportData("tblEntityTagLink").Rows.Count);
        }

        [Fact]
        public void ChangeSecureEntityTableGUIDByGUIDReplacesTheRowsOfTheOldGUID()
        {
            Sql(Db("data.db"), "CREATE TABLE tblSecureEntity (SecureEntityID INTEGER PRIMARY KEY, EntityTypeCode INTEGER, DBGUID TEXT);" +
                               "INSERT INTO tblSecureEntity VALUES (1, 2, '{0A1B}'), (2, 5, '{0A1B}'), (3, 2, '{7C7C}');");

            // Rows 1 and 2 carry the old GUID and row 3 another one; the call returns true, and
            // only the old GUID's rows take the new value, read back in table order.
            Assert.True(new SDKMigrationWrapper().ChangeSecureEntityTableGUIDByGUID(Db("data.db"), "{0A1B}", "{9F9F}"));

            DbCatalog loCatalog = new DbCatalogClass();
            loCatalog.Init(Db("data.db"));
            StringBuilder loGUIDs = new StringBuilder();
            foreach (DbDataRow loRow in loCatalog.ExportData("tblSecureEntity").Rows) loGUIDs.Append(loRow["DBGUID"] + " ");
            Assert.Equal("{9F9F} {9F9F} {7C7C}", loGUIDs.ToString().Trim());
        }

        [Fact]
        public void GetClientCacheValueReadsTheRowOfTheGivenTypeIdAndKey()
        {
            // ItemValue is stored as a BLOB cast from text; the wrapper returns it as the same
            // string when ItemType, ItemID and ItemKey all match the row.
            Sql(Db("cache.db"), "CREATE TABLE tblClientCache (CacheItemID INTEGER PRIMARY KEY, ItemType TEXT, ItemID TEXT, ItemKey TEXT, ItemValue BLOB);" +
                                "INSERT INTO tblClientCache VALUES (1, 'MetaData', '0', 'DBItemTypes', CAST('<ItemTypes/>' AS BLOB));");

            Assert.Equal("<ItemTypes/>", new SDKMigrationWrapper().GetClientCacheValue(Db("cache.db"), "MetaData", "0", "DBItemTypes"));
        }

        [Fact]
        public void UnzipExtractsOnlyTheEntriesMatchingTheFilter()
        {
            string lsZip = Path.Combine(msFolder, "in.zip");
            // Builds a two-entry archive in which each entry holds "content of " followed by its
            // name.
            using (ZipOutputStream loZip = new ZipOutputStream(File.Create(lsZip)))
            {
                foreach (string lsName in new[] { "a.txt", "b.xml" })
                {
                    loZip.PutNextEntry(new ZipEntry(lsName));
                    byte[] laData = Encoding.ASCII.GetBytes("content of " + lsName);
                    loZip.Write(laData, 0, laData.Length);
                }
            }
            string lsOut = Path.Combine(msFolder, "out");

            // The filter b.xml picks one entry, and the output folder, which did not exist before,
            // receives b.xml but not a.txt.
            Assert.True(new ZipUnzipWrapper().UnzipFile(lsZip, "b.xml", lsOut));

            Assert.Equal("content of b.xml", File.ReadAllText(Path.Combine(lsOut, "b.xml")));
            Assert.False(File.Exists(Path.Combine(lsOut, "a.txt")));
        }

        [Fact]
        public void UnzipOfABrokenArchiveThrowsAPlainExceptionAroundTheZipError()
        {
            string lsZip = Path.Combine(msFolder, "broken.zip");
            // The bytes open with the zip local-header signature but contain no valid archive.
            File.WriteAllBytes(lsZip, Encoding.ASCII.GetBytes("PK\u0003\u0004 not really a zip"));

            Exception loErr = Assert.ThrowsAny<Exception>(() => new ZipUnzipWrapper().UnzipFile(lsZip, "", Path.Combine(msFolder, "out")));
            // The thrown exception must be exactly System.Exception, not a subclass, with the
            // library's ZipException kept as its inner exception.
            Assert.Equal(typeof(Exception), loErr.GetType());
            Assert.IsAssignableFrom<ZipException>(loErr.InnerException);
        }
    }
}
