/*
 * Tests the SDK wrapper's security calls with two sessions on one fresh database: superadmin's
 * from NewDatabase and a clerk's from SecondSession. AddClerk writes the clerk row straight into
 * the master SQLite database before the database is made, and NewDatabase keeps the database ID so
 * the clerk's session can open the same one. Every wrapper is created through NewWrapper so that
 * Dispose closes them all before the folder is removed. EventLabels reads the audit trail labels,
 * newest first, as the ordered asserts show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using dmsHelper;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The SDK wrapper's security members on the stand-in engine: shares and restrictions seen
    /// from a second user's session, version encryption, notes and the
    /// audit trail, on a data database made from the template in a temporary folder.
    /// </summary>
    public class SdkSecurityTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance keeps master, data and store files apart between
        /// tests.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "SdkSecurityTests_" + Guid.NewGuid().ToString("N"));
        private readonly List<SDKWrapper> moWrappers = new List<SDKWrapper>();
        /// <summary>
        /// Set by NewDatabase; SecondSession opens this ID, so it must run after NewDatabase.
        /// </summary>
        private int miDBID;

        public void Dispose()
        {
            // Closes every session from NewWrapper, the clerk's included, before the folder is
            // deleted.
            foreach (SDKWrapper o in moWrappers) o.Dispose();
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        private SDKWrapper NewWrapper()
        {
            SDKWrapper o = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrappers.Add(o);
            return o;
        }

        /// <summary>Superadmin's session on a new database with a default file store.</summary>
        private SDKWrapper NewDatabase()
        {
            SDKWrapper oWrapper = NewWrapper();
            // Superadmin creates and owns everything the clerk is later tested against.
            oWrapper.Login("superadmin", "superadmin", false);
            CDBConnector oTemplate = new CDBConnector();
            oTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            oTemplate.DBLocation = msFolder;
            oTemplate.DBName = "datadb.dqt";
            CDBConnector oNew = new CDBConnector();
            oNew.DBType = DBTypeEnum.dqtMSAccessDB;
            oNew.DBLocation = Path.Combine(msFolder, "Data");
            oNew.DBName = "Secure.gxdb";
            oNew.DisplayName = "Secure";
            Assert.True(oWrapper.MigrationWrapper.MigrateDB(oWrapper.GenerateConnectionString(oTemplate), oWrapper.GenerateConnectionString(oNew), true));
            // The ID is kept in the field for SecondSession as well as opened here.
            miDBID = oWrapper.SaveDB(oNew);
            oWrapper.OpenDB(miDBID);
            CFileStore oStore = oWrapper.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            oStore.FileStoreName = "Store";
            oStore.IsDefaultFileStore = true;
            // SaveFileStore returns a positive ID on success.
            Assert.True(oWrapper.SaveFileStore(oStore) > 0);
            return oWrapper;
        }

        /// <summary>
        /// Writes a second user, "clerk" (password "clerk"), into the master database as the user
        /// administration would: the program itself has no form that adds users.
        /// </summary>
        private void AddClerk()
        {
            // A superadmin session is opened and closed before the direct write; the insert below
            // expects master.db3 and its tblUsers table to exist in the folder.
            SDKWrapper oFirst = NewWrapper();
            oFirst.Login("superadmin", "superadmin", false);
            oFirst.Logout();
            string sHash;
            using (SHA256 oSha = SHA256.Create())
                sHash = BitConverter.ToString(oSha.ComputeHash(Encoding.UTF8.GetBytes("clerk:clerk"))).Replace("-", "").ToLowerInvariant();
            // The SQLite provider is loaded by type name through reflection, and the true argument
            // makes a missing assembly fail at once instead of returning null.
            Type tConnection = Type.GetType("Mono.Data.Sqlite.SqliteConnection, Mono.Data.Sqlite, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756", true);
            using (IDbConnection oConnection = (IDbConnection)Activator.CreateInstance(tConnection, "Data Source=" + Path.Combine(msFolder, "master.db3")))
            {
                oConnection.Open();
                IDbCommand oCommand = oConnection.CreateCommand();
                // The hash goes in as a parameter; the other columns are fixed literals in the
                // statement.
                oCommand.CommandText = "INSERT INTO tblUsers (UserName, FullName, Password, UserType, PasswordNeverExpires) VALUES ('clerk', 'Clerk', @p0, 0, 1)";
                IDbDataParameter oParameter = oCommand.CreateParameter();
                oParameter.ParameterName = "@p0";
                oParameter.Value = sHash;
                oCommand.Parameters.Add(oParameter);
                oCommand.ExecuteNonQuery();
            }
        }

        /// <summary>The clerk's session on the same database.</summary>
        private SDKWrapper SecondSession()
        {
            SDKWrapper oWrapper = NewWrapper();
            // The clerk logs in first and then opens the database superadmin made, by the ID
            // NewDatabase kept.
            oWrapper.Login("clerk", "clerk", false);
            oWrapper.OpenDB(miDBID);
            return oWrapper;
        }

        private int AddDocument(SDKWrapper poWrapper, string psName, byte[] paBytes)
        {
            string sPath = Path.Combine(msFolder, psName);
            File.WriteAllBytes(sPath, paBytes);
            return poWrapper.AddDocument(sPath, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
        }

        private static List<string> EventLabels(SDKWrapper poWrapper)
        {
            // No entity name is set, and MaxRows -1 reads every row; labels are returned in log
            // order, newest first.
            CQuery oQuery = new CQuery();
            oQuery.MaxRows = -1;
            CAuditTrail oTrail = poWrapper.GetDBEventLog(oQuery);
            List<string> o = new List<string>();
            for (int i = 0; i < oTrail.Count; i++) o.Add(oTrail.Item(i).EventCode.Label);
            return o;
        }

        [Fact]
        public void ShareRestrictEncryptAndNoteAreAuditedInTheEventLog()
        {
            AddClerk();
            SDKWrapper oOwner = NewDatabase();
            byte[] aBytes = new byte[1000];
            new Random(7).NextBytes(aBytes);
            int iDocID = AddDocument(oOwner, "plan.bin", aBytes);
            // The owner's user ID is needed for the restrict entry below.
            int iOwnerID = oOwner.LoggedInUser.UserID;

            // The service account sees neither the document nor it in lists, until it is shared.
            SDKWrapper oOther = SecondSession();
            int iOtherID = oOther.LoggedInUser.UserID;
            Assert.NotEqual(iOwnerID, iOtherID);
            // Without a share the clerk's direct fetch throws, and the list query below returns
            // nothing.
            Assert.Throws<lanromexException>(() => oOther.GetDocument(iDocID));
            CQuery oAll = new CQuery();
            oAll.EntityName = oOther.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
            oAll.MaxRows = -1;
            Assert.Equal(0, oOther.GetDocuments(oAll).Count);

            // Sharing with view returns a positive ID; afterwards the clerk can both open and list
            // the document.
            Assert.True(oOwner.Share((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID, iOtherID, SecurityPrincipalTypeEnum.User, PermissionEnum.pView) > 0);
            Assert.Equal("plan.bin", oOther.GetDocument(iDocID).DocumentTitle);
            Assert.Equal(1, oOther.GetDocuments(oAll).Count);
            CEntityAccessAces oShares = oOwner.GetShareAces((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID);
            // The share entries are read from the owner's session and name the clerk as principal.
            Assert.Equal(iOtherID, oShares.Item(0).PrincipalAccess.SecurityPrincipal.ID);

            // Restricted to its owner, the share no longer counts.
            CAce oAce = oOwner.CreatePrincipalAccess(iOwnerID, SecurityPrincipalTypeEnum.User, PermissionEnum.pView | PermissionEnum.pModify);
            // A restrict entry for the owner alone overrides the earlier view share, so the clerk
            // loses access again.
            Assert.True(oOwner.Restrict((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID, oAce));
            Assert.Throws<lanromexException>(() => oOther.GetDocument(iDocID));
            Assert.Equal(0, oOther.GetDocuments(oAll).Count);
            Assert.Equal(1, oOwner.GetRestrictAces((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID).Count);

            // Encrypted with a new default setting, the file changes; decrypted, it is the same bytes.
            CEncryption oSetting = new CEncryption();
            oSetting.IsDefault = true;
            // The key phrase comes with the setting; IsDefault makes it the one used when 0 is
            // passed below.
            Assert.True(oOwner.SaveEncryptionSetting(oSetting, false, "a long key phrase") > 0);
            // The stored file's path is taken once; encryption and decryption rewrite the same
            // file, so its bytes can be compared before and after.
            string sFile = oOwner.GetFileInFileStore(iDocID);
            Assert.True(oOwner.EncryptDocument(iDocID, 0));
            Assert.NotEqual(aBytes, File.ReadAllBytes(sFile));
            Assert.True(oOwner.DecryptDocument(iDocID));
            // Decryption restores the exact original random bytes.
            Assert.Equal(aBytes, File.ReadAllBytes(sFile));

            int iNoteID = oOwner.AddComment("Check figures", (int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID);
            CComments oNotes = oOwner.GetComments((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID);
            Assert.Equal(1, oNotes.Count);
            Assert.Equal("Check figures", oNotes.Item(0).Comment);
            // CommentBy is the session user who added the note.
            Assert.Equal("superadmin", oNotes.Item(0).CommentBy.Name);
            Assert.Equal(iNoteID, oOwner.GetComment(iNoteID).OID);

            List<string> oEvents = EventLabels(oOwner);
            // Each operation above wrote one row, listed newest first, so the note added last
            // heads the list.
            Assert.Equal(new[] { "Add Note", "Decrypt Version", "Encrypt Version", "Restrict", "Share", "Add Document" }, oEvents.ToArray());

            // A row of the log is deleted from it.
            CAuditTrail oTrail = oOwner.GetDBEventLog(new CQuery());
            // Item(0) is the newest row, the "Add Note" event, so after deleting it that label is
            // gone.
            Assert.True(oOwner.DeleteEventLog(oTrail.Item(0).OID, EntitySchemaType.UserDefined));
            Assert.DoesNotContain("Add Note", EventLabels(oOwner));
        }

        [Fact]
        public void EncryptionSettingInUseIsKeptAndTheClerkCannotShareWhatItMayOnlyView()
        {
            AddClerk();
            SDKWrapper oOwner = NewDatabase();
            int iDocID = AddDocument(oOwner, "memo.txt", Encoding.UTF8.GetBytes("memo"));
            CEncryption oSetting = new CEncryption();
            // Saved with true and no key phrase; its ID is passed to EncryptDocument explicitly.
            int iSettingID = oOwner.SaveEncryptionSetting(oSetting, true, null);
            Assert.True(oOwner.EncryptDocument(iDocID, iSettingID));
            // A setting still used by an encrypted version cannot be deleted.
            Assert.Throws<lanromexException>(() => oOwner.DeleteEncryptionSetting(iSettingID));
            Assert.True(oOwner.DecryptDocument(iDocID));
            // A second decrypt of a version that is no longer encrypted returns false, and adds no
            // row to the log asserted next.
            Assert.False(oOwner.DecryptDocument(iDocID));
            Assert.Equal(new[] { "Decrypt Version", "Encrypt Version", "Add Document" }, EventLabels(oOwner).ToArray());

            // With the database's event auditing off, no rows are written.
            oOwner.EventAuditing = false;
            Assert.True(oOwner.EncryptDocument(iDocID, 0));
            Assert.True(oOwner.DecryptDocument(iDocID));
            Assert.Equal(3, EventLabels(oOwner).Count);
            // Once the document is decrypted the setting is no longer in use and can be deleted,
            // leaving none.
            Assert.True(oOwner.DeleteEncryptionSetting(iSettingID));
            Assert.Equal(0, oOwner.GetEncryptionSettings(null).Count);

            SDKWrapper oClerk = SecondSession();
            int iClerkID = oClerk.LoggedInUser.UserID;
            Assert.True(oOwner.Share((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID, iClerkID, SecurityPrincipalTypeEnum.User, PermissionEnum.pView) > 0);
            // The clerk has view only, so it can neither share the document with modify nor
            // encrypt it.
            Assert.Throws<lanromexException>(() => oClerk.Share((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID, iClerkID, SecurityPrincipalTypeEnum.User, PermissionEnum.pModify));
            Assert.Throws<lanromexException>(() => oClerk.EncryptDocument(iDocID, 0));

            // Assigned to the clerk, the document is the clerk's to share.
            Assert.True(oOwner.Assign((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID, iClerkID, SecurityPrincipalTypeEnum.User));
            // Assign makes the clerk the owner, as GetDocument now reports.
            Assert.Equal("clerk", oClerk.GetDocument(iDocID).Owner.Name);
            // After the assignment the former owner may no longer remove the shares; the new owner
            // may.
            Assert.Throws<lanromexException>(() => oOwner.RemoveAllShare((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID));
            Assert.True(oClerk.RemoveAllShare((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID));
        }

        [Fact]
        public void AnEncryptedVersionIsFetchedAsItsPlainContent()
        {
            SDKWrapper oOwner = NewDatabase();
            int iDocID = AddDocument(oOwner, "memo.txt", Encoding.UTF8.GetBytes("memo"));
            oOwner.SaveEncryptionSetting(new CEncryption(), true, null);
            Assert.True(oOwner.EncryptDocument(iDocID, 0));
            // The stored file no longer reads as the plain text.
            Assert.NotEqual("memo", File.ReadAllText(oOwner.GetFileInFileStore(iDocID)));

            // as the viewers, export and burn fetch it
            string sTarget = Directory.CreateDirectory(Path.Combine(msFolder, "Fetched")).FullName;
            // FileFetcher works through the owner's session and writes into the target folder; the
            // path it returns holds the decrypted text.
            using (RENRATO.DMS.FileManager.FileFetcher oFetcher = new RENRATO.DMS.FileManager.FileFetcher(oOwner))
                Assert.Equal("memo", File.ReadAllText(oFetcher.FetchFile(iDocID, sTarget, false, string.Empty, string.Empty)));
        }

        [Fact]
        public void ACheckInIsEncryptedWhileTheDatabaseAutoEncryptsCheckIns()
        {
            SDKWrapper oOwner = NewDatabase();
            int iDocID = AddDocument(oOwner, "memo.txt", Encoding.UTF8.GetBytes("memo"));
            oOwner.SaveEncryptionSetting(new CEncryption(), true, null);
            // a new database reports both switches on, as the options show them
            Assert.True(oOwner.DocumentEncryption && oOwner.AutoEncryptOnCheckIn);
            File.WriteAllText(Path.Combine(msFolder, "second.txt"), "second");
            Assert.True(oOwner.CheckoutDocument(iDocID));
            // While auto-encrypt on check-in is on, the checked-in content is stored encrypted.
            Assert.True(oOwner.CheckInDocument(iDocID, Path.Combine(msFolder, "second.txt")));
            Assert.NotEqual("second", File.ReadAllText(oOwner.GetFileInFileStore(iDocID)));

            // Switched off, the next check-in of the same file is stored as plain text.
            oOwner.AutoEncryptOnCheckIn = false;
            Assert.True(oOwner.CheckoutDocument(iDocID));
            Assert.True(oOwner.CheckInDocument(iDocID, Path.Combine(msFolder, "second.txt")));
            Assert.Equal("second", File.ReadAllText(oOwner.GetFileInFileStore(iDocID)));
        }

        [Fact]
        public void APlainShareShowsTheDocumentWhoseContentNeedsView()
        {
            AddClerk();
            SDKWrapper oOwner = NewDatabase();
            int iDocID = AddDocument(oOwner, "plan.txt", Encoding.UTF8.GetBytes("plan"));
            SDKWrapper oClerk = SecondSession();
            int iClerkID = oClerk.LoggedInUser.UserID;

            // the Share form's plain share stores peek only
            Assert.True(oOwner.Share((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID, iClerkID, SecurityPrincipalTypeEnum.User, PermissionEnum.etPeek) > 0);
            CQuery oAll = new CQuery();
            oAll.EntityName = oClerk.GetEntitySchemaName(EntityTypeCodeEnum.DOCUMENTENTITY);
            oAll.MaxRows = -1;
            Assert.Equal(1, oClerk.GetDocuments(oAll).Count);
            // MakeCopy of the current version needs view, so it throws under peek.
            Assert.Throws<lanromexException>(() => oClerk.MakeCopy(oClerk.GetDocument(iDocID).CurrentVersion, false, string.Empty, string.Empty));

            // Sharing again with view lets the copy read back as "plan".
            Assert.True(oOwner.Share((int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID, iClerkID, SecurityPrincipalTypeEnum.User, PermissionEnum.pView) > 0);
            Assert.Equal("plan", oClerk.MakeCopy(oClerk.GetDocument(iDocID).CurrentVersion, false, string.Empty, string.Empty).ToText());
        }

        [Fact]
        public void SignatureStampIsFoundForItsOwner()
        {
            SDKWrapper oOwner = NewDatabase();
            string sImage = Path.Combine(msFolder, "sign.png");
            File.WriteAllBytes(sImage, new byte[] { 1, 2, 3 });
            int iGeneral = oOwner.AddStamp("Approved", sImage, StampTypeEnum.stGeneral);
            int iSignature = oOwner.AddStamp("My signature", sImage, StampTypeEnum.stSignature);
            // Only a stamp of type stSignature counts as the user's signature; the general stamp
            // is ignored.
            Assert.Equal(iSignature, oOwner.GetUserSignatureStampID(oOwner.LoggedInUser.UserID));
            Assert.Equal(2, oOwner.GetStampTemplates(null).Count);
            // RenameStamp returns a positive number on success.
            Assert.True(oOwner.RenameStamp(iGeneral, "Checked") > 0);
            Assert.Equal("Checked", oOwner.GetStampTemplate(iGeneral).StampLabel);
            Assert.True(oOwner.DeleteStampTemplate(iSignature));
            // With the signature stamp deleted, the lookup returns 0.
            Assert.Equal(0, oOwner.GetUserSignatureStampID(oOwner.LoggedInUser.UserID));
        }

        [Fact]
        public void ARestrictedFolderIsListedOnlyForTheUsersItNames()
        {
            AddClerk();
            SDKWrapper oOwner = NewDatabase();
            // Folders are added under parent 0; the three are made in the order Mine, Theirs,
            // Open.
            int iMine = oOwner.AddVirtualFolder(0, "Mine");
            int iTheirs = oOwner.AddVirtualFolder(0, "Theirs");
            oOwner.AddVirtualFolder(0, "Open");
            SDKWrapper oClerk = SecondSession();
            // as the Restrict form stores its users: every permission
            foreach (int[] a in new[] { new[] { iMine, oOwner.LoggedInUser.UserID }, new[] { iTheirs, oClerk.LoggedInUser.UserID } })
                Assert.True(oOwner.Restrict((int)EntityTypeCodeEnum.FolderTypeCode, a[0], oOwner.CreatePrincipalAccess(a[1], SecurityPrincipalTypeEnum.User, oOwner.AllPermissionBits)));

            // The clerk sees Open, which is unrestricted, and Theirs, restricted to the clerk,
            // listed Open first rather than in creation order.
            CVirtualFolders oListed = oClerk.GetVirtualFolders(0);
            Assert.Equal(new[] { "Open", "Theirs" }, new[] { oListed.Item(0).Name, oListed.Item(1).Name });
            Assert.Equal(2, oListed.Count);
            // Mine is restricted to the owner, so the clerk cannot rename it.
            Assert.Throws<lanromexException>(() => oClerk.RenameFolder(iMine, "Taken"));
            // The owner still lists all three folders, its own restriction included.
            Assert.Equal(3, oOwner.GetVirtualFolders(0).Count);
        }

        [Fact]
        public void PublicFolderContentLabelLetsEveryoneSeeItsDocuments()
        {
            AddClerk();
            SDKWrapper oOwner = NewDatabase();
            int iDocID = AddDocument(oOwner, "price list.txt", Encoding.UTF8.GetBytes("prices"));
            int iFolderID = oOwner.AddVirtualFolder(0, "Public");
            // Moving the document into the folder returns a positive number; the folder is not yet
            // public, so the clerk still cannot open the document.
            Assert.True(oOwner.MoveDocumentToFolder(iDocID, iFolderID) > 0);
            SDKWrapper oClerk = SecondSession();
            Assert.Throws<lanromexException>(() => oClerk.GetDocument(iDocID));

            // As the folder controller marks a new public folder (label 3 on its content).
            Assert.True(oOwner.SetContentSecurityabel(SystemDefinedSecurityLabels.PublicDocuments, 3, iFolderID));
            // With the public label set on the folder's content, the clerk can open the document.
            Assert.Equal("price list.txt", oClerk.GetDocument(iDocID).DocumentTitle);
            // The label lets the clerk see the document, but deleting it still throws.
            Assert.Throws<lanromexException>(() => oClerk.DeleteDocument(iDocID, "no"));

            Assert.Equal(3, oOwner.GetSecurityLabels(null).Count);
            // Deleting label 2 drops the count from 3 to 2.
            Assert.True(oOwner.DeleteSecurityLabels(2));
            Assert.Equal(2, oOwner.GetSecurityLabels(null).Count);
            // Once label 2 is deleted it can no longer be set on a document.
            Assert.Throws<lanromexException>(() => oOwner.SetSecurityLabel(2, (int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocID));
        }
    }
}
