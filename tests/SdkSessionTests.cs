/*
 * Checks the SDK wrapper's sessions, databases, audit log, registration and system cache against a
 * master database in a temporary folder that each test instance makes and Dispose deletes. Every
 * wrapper from NewWrapper points at that same folder, so the wrappers in one test share one
 * configuration and master database. A log-in through one shows in the connected users another
 * reads, and a disconnect through one ends the other's session. TicketOf and IsConnected link a
 * wrapper's session ticket to its entry in the connected-user list.
 */
using System;
using System.IO;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The SDK wrapper as the Connection Manager builds it, on the stand-in engine's master
    /// database in a temporary configuration folder.
    /// </summary>
    public class SdkSessionTests : IDisposable
    {
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "SdkSessionTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // An IOException from files still held open is swallowed so cleanup does not fail a
            // passed test.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        private SDKWrapper NewWrapper()
        {
            return new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
        }

        private static string TicketOf(SDKWrapper poWrapper)
        {
            // A connected-user entry's OID is this ticket ID, which is how IsConnected finds a
            // session.
            return poWrapper.SessionContext.Ticket.TicketID;
        }

        private static bool IsConnected(CConnectedUsers poUsers, string psTicketID)
        {
            // A linear search through the zero-based Item list; an empty list gives false.
            for (int i = 0; i < poUsers.Count; i++)
            {
                if (poUsers.Item(i).OID == psTicketID) return true;
            }
            return false;
        }

        [Fact]
        public void EachLoginIsAConnectedUserUntilDisconnected()
        {
            SDKWrapper oFirst = NewWrapper();
            oFirst.Login("superadmin", "superadmin", false);
            Assert.Equal("superadmin", oFirst.LoggedInUser.UserName);
            Assert.True(IsConnected(oFirst.GetConnectedUsers(), TicketOf(oFirst)));

            SDKWrapper oSecond = NewWrapper();
            oSecond.Login("superadmin", "superadmin", false);
            // Read through the first wrapper, the list must hold both log-ins and no others, since
            // the folder is new.
            CConnectedUsers oUsers = oFirst.GetConnectedUsers();
            Assert.Equal(2, oUsers.Count);
            Assert.True(IsConnected(oUsers, TicketOf(oFirst)));
            Assert.True(IsConnected(oUsers, TicketOf(oSecond)));
            // Entry 1 is the second log-in, made with the same account.
            Assert.Equal("superadmin", oUsers.Item(1).LogonUser.Name);

            // The first wrapper ends the second's session by its ticket, leaving one entry.
            Assert.True(oFirst.DisconnectUser(TicketOf(oSecond)));
            oUsers = oFirst.GetConnectedUsers();
            Assert.Equal(1, oUsers.Count);
            Assert.False(IsConnected(oUsers, TicketOf(oSecond)));

            oFirst.Logout();
            Assert.Null(oFirst.LoggedInUser);
            // The second wrapper's session was ended, so a service log-in gives it a new one. A
            // count of 0 shows that the service session is not listed and that Logout removed the
            // first entry.
            oSecond.ServiceLogin();
            Assert.Equal(0, oSecond.GetConnectedUsers().Count);
            oSecond.Logout();
        }

        [Fact]
        public void ADisconnectedSessionsNextCallFailsWithTheEngineError()
        {
            SDKWrapper oAdmin = NewWrapper();
            oAdmin.Login("superadmin", "superadmin", false);
            SDKWrapper oOther = NewWrapper();
            oOther.Login("superadmin", "superadmin", false);
            // the default database of a new master database
            oOther.OpenDB(2);
            CQuery oAll = new CQuery();
            oAll.EntityName = oOther.GetEntitySchemaName(dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY);
            // The new database holds no documents yet.
            Assert.Equal(0, oOther.GetDocuments(oAll).Count);

            Assert.True(oAdmin.DisconnectUser(TicketOf(oOther)));
            // After the disconnect, the other wrapper's next call throws the engine error with
            // this code, and so does listing users; the admin's own entry remains.
            lanromexException oError = Assert.Throws<lanromexException>(() => oOther.GetDocuments(oAll));
            Assert.Equal(unchecked((int)0x80040404), oError.ErrorCode);
            Assert.Throws<lanromexException>(() => oOther.GetConnectedUsers());
            Assert.Equal(1, oAdmin.GetConnectedUsers().Count);
            // Logout is still called on the disconnected wrapper, and it doesn't throw.
            oOther.Logout();
            oAdmin.Logout();
        }

        [Fact]
        public void TheMasterDatabasesEntryOpensAtItsFolder()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);
            // Entry 1 is the master database, the master.db3 file in the configuration folder.
            CDBConnector oMaster = oWrapper.GetDBConnector(1);
            Assert.Equal(Path.Combine(msFolder, "master.db3"), Path.Combine(oMaster.DBLocation, oMaster.DBName));
            // of the engine's own kind, whose folder the multi-user configuration lists
            Assert.Equal(DBTypeEnum.FileStd, oMaster.DBType);

            // as its multi-user configuration opens it and lists its file stores
            oWrapper.OpenDB(1);
            // A new master database has no file stores.
            Assert.Equal(0, oWrapper.GetFileStores().Count);
            oWrapper.Logout();
        }

        /// <summary>
        /// A server's (SQL Server, MySQL) databases lie in its folder beside the master database,
        /// and a server answers the test when its name resolves on this machine.
        /// </summary>
        [Fact]
        public void ServerDatabasesLieBesideTheMasterAndAServerThatResolvesAnswersTheTest()
        {
            // The wrapper is made only for what its construction sets up for the folder. PathOf
            // then places a server's database at folder, server and name, here localhost/SqlDB1.
            NewWrapper();
            Assert.Equal(Path.Combine(msFolder, "localhost", "SqlDB1"), mrg.DbFiles.PathOf("localhost", "SqlDB1"));

            CDBConnector oServer = new CDBConnector();
            oServer.DBType = DBTypeEnum.dqtMSSQLServerDB;
            oServer.DBLocation = "localhost";
            oServer.DBName = "tempdb";
            // TestConnection is reached through the IDBConnector interface.
            Assert.True(((IDBConnector)oServer).TestConnection());
        }

        /// <summary>
        /// The system events are written on the master database under the interop's codes, with
        /// their user and result, while their event is audited.
        /// </summary>
        [Fact]
        public void SystemEventsAreLoggedOnTheMasterWhileAudited()
        {
            SDKWrapper oAdmin = NewWrapper();
            // The wrong password comes first, so this failed log-in is the oldest entry.
            Assert.Throws<lanromexException>(() => oAdmin.Login("superadmin", "wrong", false));
            oAdmin.Login("superadmin", "superadmin", false);
            CUser oUser = new CUser();
            oUser.Name = "clerk";
            int iUserID = oAdmin.SaveUser(oUser);
            Assert.True(oAdmin.LockUser(iUserID));
            Assert.True(oAdmin.UnlockUser(iUserID));
            SDKWrapper oOther = NewWrapper();
            oOther.Login("superadmin", "superadmin", false);
            Assert.True(oAdmin.DisconnectUser(TicketOf(oOther)));

            CQuery oAll = new CQuery();
            oAll.MaxRows = -1;
            CAuditTrail oLog = oAdmin.GetSystemEventLog(oAll);
            AuditEventEnum[] aEvents = new AuditEventEnum[oLog.Count];
            for (int i = 0; i < oLog.Count; i++) aEvents[i] = (AuditEventEnum)oLog.Item(i).EventCode.Value;
            // The log lists newest first. Entry 0 is the disconnect, then the other wrapper's
            // log-in, then unlock and lock as two users_modify, then the clerk's add, then the
            // admin's log-in, and at 6 the failed log-in.
            Assert.Equal(new[] { AuditEventEnum.sys_disconnectuser, AuditEventEnum.sys_login, AuditEventEnum.users_modify, AuditEventEnum.users_modify, AuditEventEnum.users_add, AuditEventEnum.sys_login, AuditEventEnum.sys_login }, aEvents);
            Assert.Equal("superadmin", oLog.Item(0).AuditUser.Name);
            // Entry 6 is the wrong-password attempt, so its result is failed.
            Assert.Equal((int)EventResultEnum.erFailed, oLog.Item(6).EventResult.Value);

            // a log-in no longer audited is not written
            Assert.True(oAdmin.EnableDisableSystemAuditEvent(oAdmin.GetSystemAuditEventList().GetEventByCode((int)AuditEventEnum.sys_login).OID, false) > 0);
            NewWrapper().Login("superadmin", "superadmin", false);
            // The new log-in adds nothing, so a default query still reads the 7 earlier entries.
            Assert.Equal(7, oAdmin.GetSystemEventLog(new CQuery()).Count);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            SDKWrapper oWrapper = NewWrapper();

            lanromexException oError = Assert.Throws<lanromexException>(() => oWrapper.Login("superadmin", "not the password", false));
            // The exact message is part of what is checked, and a refused log-in leaves no user
            // set.
            Assert.Equal("Login failed. The user name or password is incorrect.", oError.Message);
            Assert.Null(oWrapper.LoggedInUser);
        }

        [Fact]
        public void AServerDatabaseOpensOnlyWithTheLoginItWasMadeWith()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);
            Directory.CreateDirectory(Path.Combine(msFolder, "localhost"));
            // Server databases are files at folder, server and name, so copying the template to
            // localhost/Sales gives the MySQL entry a database to open.
            File.Copy(Path.Combine(msFolder, "datadb.dqt"), Path.Combine(msFolder, "localhost", "Sales"));
            CDBConnector oServer = new CDBConnector();
            oServer.DBType = DBTypeEnum.dqtMySQLDB;
            oServer.DBLocation = "localhost";
            oServer.DBName = "Sales";
            oServer.UserName = "dbuser";
            oServer.Password = "dbpass";
            // The entry is saved with its user name and password.
            int iDBID = oWrapper.SaveDB(oServer);

            // A wrong password throws with this code and leaves no database open.
            lanromexException oError = Assert.Throws<lanromexException>(() => oWrapper.OpenDB(iDBID, "dbuser", "wrongpw"));
            Assert.Equal(unchecked((int)0x80040401), oError.ErrorCode);
            Assert.Null(oWrapper.DB);
            // The matching password opens the saved entry, whose connector OID is the ID SaveDB
            // returned.
            Assert.Equal(iDBID, oWrapper.OpenDB(iDBID, "dbuser", "dbpass").DBConnector.OID);
            oWrapper.Logout();
        }

        [Fact]
        public void UnregisteredCopyHasNoViewOnlyLoginAndNoKeyedFeature()
        {
            SDKWrapper oWrapper = NewWrapper();

            Assert.False(oWrapper.RegInfo.IsRegisteredCopy());
            Assert.False(oWrapper.IsFeatureAvailableInKey("workflow"));
            Assert.False(oWrapper.IsFeatureAvailableInKey("livedisc"));
            Assert.Equal(-1, oWrapper.RegInfo.ViewOnlyUserCount);
            // Without registration, a log-in with the last argument true is refused.
            Assert.Throws<lanromexException>(() => oWrapper.Login("superadmin", "superadmin", true));
        }

        [Fact]
        public void SystemCacheValueIsReadByKeyItemAndType()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.ServiceLogin();

            // A missing entry reads as an empty string.
            Assert.Equal(string.Empty, oWrapper.GetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.MetaData));
            oWrapper.SetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.MetaData, "<ScanFileTypes />");
            // Item "1" is a separate entry, so it must not overwrite item "0".
            oWrapper.SetSystemCacheValue("FileTypeList", "1", CacheItemTypeConstants.MetaData, "<other />");

            Assert.Equal("<ScanFileTypes />", oWrapper.GetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.MetaData));
            // The same key and item under another cache type is a different entry and reads empty.
            Assert.Equal(string.Empty, oWrapper.GetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.UserUISettings));
            oWrapper.Logout();
        }

        [Fact]
        public void SystemDefinedUserIsNeverLocked()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);
            int iUserID = oWrapper.LoggedInUser.UserID;

            // Locking the logged-in account throws, and the account can still log in afterwards
            // under the same ID.
            Assert.Throws<lanromexException>(() => oWrapper.LockUser(iUserID));
            oWrapper.Logout();

            oWrapper.Login("superadmin", "superadmin", false);
            Assert.Equal(iUserID, oWrapper.LoggedInUser.UserID);
            oWrapper.Logout();
        }

        [Fact]
        public void RoleAndSpecialGroupEntitiesAreNamedFromTheMasterSchema()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);

            Assert.Equal("Role", oWrapper.GetEntityName((int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode));
            Assert.Equal("tblSpecialGroups", oWrapper.GetEntitySchemaName((int)dmsHelper.EntityTypeCodeEnum.SpecialGroupsEntityTypeCode));
            oWrapper.Logout();
        }

        [Fact]
        public void SuperadminHoldsTheSystemPrivileges()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);

            Assert.NotEqual(PrivilegeLevelEnum.plNone, oWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pDisconnectUser).AccessLevel);
            // Privilege group 0 grants no access, unlike the disconnect group above.
            Assert.Equal(PrivilegeLevelEnum.plNone, oWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup(0).AccessLevel);
            oWrapper.Logout();
        }
    }
}
