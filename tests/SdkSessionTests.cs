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
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        private SDKWrapper NewWrapper()
        {
            return new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
        }

        private static string TicketOf(SDKWrapper poWrapper)
        {
            return ((CTicket)poWrapper.SessionContext.Ticket).TicketID;
        }

        private static bool IsConnected(CConnectedUsers poUsers, string psTicketID)
        {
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
            CConnectedUsers oUsers = oFirst.GetConnectedUsers();
            Assert.Equal(2, oUsers.Count);
            Assert.True(IsConnected(oUsers, TicketOf(oFirst)));
            Assert.True(IsConnected(oUsers, TicketOf(oSecond)));
            Assert.Equal("superadmin", oUsers.Item(1).LogonUser.Name);

            Assert.True(oFirst.DisconnectUser(TicketOf(oSecond)));
            oUsers = oFirst.GetConnectedUsers();
            Assert.Equal(1, oUsers.Count);
            Assert.False(IsConnected(oUsers, TicketOf(oSecond)));

            oFirst.Logout();
            Assert.Null(oFirst.LoggedInUser);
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
            Assert.Equal(0, oOther.GetDocuments(oAll).Count);

            Assert.True(oAdmin.DisconnectUser(TicketOf(oOther)));
            lanromexException oError = Assert.Throws<lanromexException>(() => oOther.GetDocuments(oAll));
            Assert.Equal(unchecked((int)0x80040404), oError.ErrorCode);
            Assert.Throws<lanromexException>(() => oOther.GetConnectedUsers());
            Assert.Equal(1, oAdmin.GetConnectedUsers().Count);
            oOther.Logout();
            oAdmin.Logout();
        }

        [Fact]
        public void TheMasterDatabasesEntryOpensAtItsFolder()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);
            CDBConnector oMaster = oWrapper.GetDBConnector(1);
            Assert.Equal(Path.Combine(msFolder, "master.db3"), Path.Combine(oMaster.DBLocation, oMaster.DBName));

            // as its multi-user configuration opens it and lists its file stores
            oWrapper.OpenDB(1);
            Assert.Equal(0, oWrapper.GetFileStores().Count);
            oWrapper.Logout();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            SDKWrapper oWrapper = NewWrapper();

            lanromexException oError = Assert.Throws<lanromexException>(() => oWrapper.Login("superadmin", "not the password", false));
            Assert.Equal("Login failed. The user name or password is incorrect.", oError.Message);
            Assert.Null(oWrapper.LoggedInUser);
        }

        [Fact]
        public void UnregisteredCopyHasNoViewOnlyLoginAndNoKeyedFeature()
        {
            SDKWrapper oWrapper = NewWrapper();

            Assert.False(oWrapper.RegInfo.IsRegisteredCopy());
            Assert.False(oWrapper.IsFeatureAvailableInKey("workflow"));
            Assert.False(oWrapper.IsFeatureAvailableInKey("livedisc"));
            Assert.Equal(-1, oWrapper.RegInfo.ViewOnlyUserCount);
            Assert.Throws<lanromexException>(() => oWrapper.Login("superadmin", "superadmin", true));
        }

        [Fact]
        public void SystemCacheValueIsReadByKeyItemAndType()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.ServiceLogin();

            Assert.Equal(string.Empty, oWrapper.GetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.MetaData));
            oWrapper.SetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.MetaData, "<ScanFileTypes />");
            oWrapper.SetSystemCacheValue("FileTypeList", "1", CacheItemTypeConstants.MetaData, "<other />");

            Assert.Equal("<ScanFileTypes />", oWrapper.GetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.MetaData));
            Assert.Equal(string.Empty, oWrapper.GetSystemCacheValue("FileTypeList", "0", CacheItemTypeConstants.UserUISettings));
            oWrapper.Logout();
        }

        [Fact]
        public void SystemDefinedUserIsNeverLocked()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);
            int iUserID = oWrapper.LoggedInUser.UserID;

            Assert.Throws<lanromexException>(() => oWrapper.LockUser(iUserID));
            oWrapper.Logout();

            oWrapper.Login("superadmin", "superadmin", false);
            Assert.Equal(iUserID, oWrapper.LoggedInUser.UserID);
            oWrapper.Logout();
        }

        [Fact]
        public void SuperadminHoldsTheSystemPrivileges()
        {
            SDKWrapper oWrapper = NewWrapper();
            oWrapper.Login("superadmin", "superadmin", false);

            Assert.NotEqual(PrivilegeLevelEnum.plNone, oWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pDisconnectUser).AccessLevel);
            Assert.Equal(PrivilegeLevelEnum.plNone, oWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup(0).AccessLevel);
            oWrapper.Logout();
        }
    }
}
