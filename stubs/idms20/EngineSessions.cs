// Stand-in engine (idms20): registration info (an unregistered, evaluation copy: no key is read or
// made), authentication, tickets and session contexts, the logged-in user's account and
// privileges, and the connection manager. Each login is a row of tblLogonSession in the master
// database, which every process on that database sees, until logout or disconnect.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    #region Registration

    public partial class CRegInfoClass : CRegInfo
    {
        /// <summary>Days of the evaluation, counted from the creation of the master database.</summary>
        private const int EVALUATION_DAYS = 30;

        private DateTime mdEvaluationStart = DateTime.Today;

        /// <summary>
        /// Reads the registration of the configuration folder. The folder is also where the
        /// engine keeps its master database and the template data databases. No key is read: the
        /// copy is an unregistered one.
        /// </summary>
        public void Read(string psConfigFolderPath)
        {
            EngineDatabase.ConfigFolder = psConfigFolderPath;
            mrg.DbFiles.ServerFolder = psConfigFolderPath;
            // The ODBC drivers' stand-in (stubs/odbc) finds a server's databases (its thumbnail cache) there too.
            Environment.SetEnvironmentVariable("IDMS20_SERVER_FOLDER", psConfigFolderPath);
            EngineDatabase oDB = EngineDatabase.OpenMaster();
            EngineDatabase.CreateDataTemplates(psConfigFolderPath);
            EngineDatabase.CreateDefaultDataDB(oDB, psConfigFolderPath);
            object o = oDB.Scalar("SELECT Value FROM tblFileHeader WHERE Name = @p0", "EvaluationStart");
            DateTime d;
            if (o != null && DateTime.TryParse(Convert.ToString(o), out d)) mdEvaluationStart = d.Date;
        }

        public bool IsRegisteredCopy() { return false; }

        public int SubscriptionPeriod() { return EVALUATION_DAYS; }

        public DateTime SubscriptionEndDate { get { return mdEvaluationStart.AddDays(EVALUATION_DAYS); } }

        public int SubscriptionDaysLeft() { return Math.Max(0, (SubscriptionEndDate - DateTime.Today).Days); }

        public bool SubscriptionExpired() { return DateTime.Today > SubscriptionEndDate; }

        public string EditionTitle { get { return "Evaluation"; } }

        public string LicenceTo { get { return string.Empty; } }

        /// <summary>0: no limit of full access users; -1: no view only licences.</summary>
        public int FullAccessUserCount { get { return 0; } }

        public int ViewOnlyUserCount { get { return -1; } }

        /// <summary>An unregistered copy carries no extended information (features and the like).</summary>
        public string ExtendedInfo(string psName) { return string.Empty; }
    }

    #endregion

    #region Authentication

    public partial class CAuthenticationManagerClass : CAuthenticationManager
    {
        /// <summary>
        /// Opens a session. Null credentials open a session of the engine's service account
        /// (no licence is taken and no connected-user row is written).
        /// </summary>
        public CSessionContext Login(_ICredentials loCredentials, AccessTypeEnum peRequestedAccess)
        {
            EngineDatabase oDB = EngineDatabase.OpenMaster();
            if (loCredentials == null)
            {
                return new CSessionContextClass(oDB, EngineAccounts.Load(oDB, EngineDatabase.SERVICE_USER_ID), null);
            }

            if (peRequestedAccess == AccessTypeEnum.atViewOnly)
            {
                CRegInfoClass oRegInfo = new CRegInfoClass();
                if (oRegInfo.ViewOnlyUserCount == -1)
                    throw EngineDatabase.Error(EngineDatabase.E_LOGIN_FAILED, "View Only users cannot login as maximum allowed View Only users are already logged in.");
            }

            CUserAccountClass oAccount;
            try
            {
                oAccount = EngineAccounts.Authenticate(oDB, loCredentials.UserName, loCredentials.Password);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                EngineAudit.LogIn(oDB, loCredentials.UserName, EventResultEnum.erFailed);
                throw;
            }
            EngineAudit.LogIn(oDB, loCredentials.UserName, EventResultEnum.erSuccess);
            string sTicket = EngineAccounts.OpenLogonSession(oDB, oAccount.UserID, loCredentials, peRequestedAccess);
            return new CSessionContextClass(oDB, oAccount, sTicket);
        }

        public bool Logout(CSessionContext poSession)
        {
            CSessionContextClass oSession = poSession as CSessionContextClass;
            if (oSession == null) return false;
            if (oSession.Ticket.TicketID != null && oSession.Database.Scalar("SELECT 1 FROM tblLogonSession WHERE TicketID = @p0", oSession.Ticket.TicketID) != null) EngineAudit.Write(oSession.Database, oSession.WhoAmI.UserID, AuditEventEnum.sys_logout, EventResultEnum.erSuccess, (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, oSession.WhoAmI.UserID, null);
            oSession.Close();
            return true;
        }

        public bool RevertToself(CSessionContext poSessionCtx) { throw new NotSupportedException(); }

        /// <summary>Turns a (service) session into a session of the user; false when refused.</summary>
        public bool ImpersonateUser(CSessionContext poSessionCtx, _ICredentials loCredentials)
        {
            CSessionContextClass oSession = poSessionCtx as CSessionContextClass;
            if (oSession == null || loCredentials == null) return false;

            CUserAccountClass oAccount;
            try
            {
                oAccount = EngineAccounts.Authenticate(oSession.Database, loCredentials.UserName, loCredentials.Password);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                EngineAudit.LogIn(oSession.Database, loCredentials.UserName, EventResultEnum.erFailed);
                return false;
            }
            EngineAudit.LogIn(oSession.Database, loCredentials.UserName, EventResultEnum.erSuccess);
            oSession.Close();
            oSession.Open(oAccount, EngineAccounts.OpenLogonSession(oSession.Database, oAccount.UserID, loCredentials, AccessTypeEnum.atFullAccess));
            return true;
        }
    }

    /// <summary>Users' accounts: authentication, logon rows and privileges.</summary>
    internal static class EngineAccounts
    {
        internal static CUserAccountClass Load(EngineDatabase poDB, int piUserID)
        {
            DataTable t = poDB.Query("SELECT * FROM tblUsers WHERE UserID = @p0", piUserID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The user does not exist.");
            return new CUserAccountClass(poDB, t.Rows[0]);
        }

        /// <summary>
        /// Checks a user's name and password. A wrong password counts against the account's
        /// lockout threshold (policy AccountLockoutThreshold, the logon attempts allowed before
        /// locking, 0 for none): the one past it locks the account, unless a system-defined one.
        /// </summary>
        internal static CUserAccountClass Authenticate(EngineDatabase poDB, string psUserName, string psPassword)
        {
            DataTable t = poDB.Query("SELECT * FROM tblUsers WHERE UserName = @p0 AND UserType = @p1", psUserName ?? string.Empty, (int)UserTypeEnum.utUser);
            if (t.Rows.Count == 0)
                throw EngineDatabase.Error(EngineDatabase.E_LOGIN_FAILED, "Login failed. The user name or password is incorrect.");

            DataRow r = t.Rows[0];
            int iUserID = EngineDatabase.Int(r, "UserID");
            if (EngineDatabase.Bool(r, "Deactivated"))
                throw EngineDatabase.Error(EngineDatabase.E_ACCOUNT_DEACTIVATED, "Login failed. The user account is deactivated.");
            if (EngineDatabase.Bool(r, "Locked"))
                throw EngineDatabase.Error(EngineDatabase.E_ACCOUNT_LOCKED, "Login failed. The user account is locked.");

            if (EngineDatabase.Str(r, "Password") != EngineDatabase.HashPassword(EngineDatabase.Str(r, "UserName"), psPassword))
            {
                int iThreshold = PolicyValue(poDB, "AccountLockoutThreshold");
                int iFailed = EngineDatabase.Int(r, "FailedLogonCount") + 1;
                bool bLock = iThreshold > 0 && iFailed > iThreshold && !EngineDatabase.Bool(r, "IsSystemDefined");
                poDB.Exec("UPDATE tblUsers SET FailedLogonCount = @p0, Locked = CASE WHEN @p1 THEN 1 ELSE Locked END WHERE UserID = @p2", iFailed, bLock, iUserID);
                throw EngineDatabase.Error(EngineDatabase.E_LOGIN_FAILED, "Login failed. The user name or password is incorrect.");
            }

            poDB.Exec("UPDATE tblUsers SET FailedLogonCount = 0 WHERE UserID = @p0", iUserID);
            return new CUserAccountClass(poDB, r);
        }

        internal static int PolicyValue(EngineDatabase poDB, string psPolicyName)
        {
            object o = poDB.Scalar("SELECT PolicyValue FROM tblPolicy WHERE PolicyName = @p0", psPolicyName);
            int i;
            return (o != null && int.TryParse(Convert.ToString(o), out i)) ? i : 0;
        }

        /// <summary>Writes the connected-user row of a login and gives its ticket.</summary>
        internal static string OpenLogonSession(EngineDatabase poDB, int piUserID, _ICredentials poCredentials, AccessTypeEnum peAccess)
        {
            string sTicket = Guid.NewGuid().ToString("B").ToUpperInvariant();
            LicenseTypeEnum eLicense = (peAccess == AccessTypeEnum.atViewOnly) ? LicenseTypeEnum.ltViewOnly : LicenseTypeEnum.ltFullaccess;
            DateTime dNow = DateTime.Now;
            poDB.Exec("INSERT INTO tblLogonSession (TicketID, UserID, MachineName, AppType, AppName, LicenseType, SessionStartedOn, LastAccessedOn) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p6)",
                sTicket, piUserID, poCredentials.MachineName, (int)poCredentials.AppType, poCredentials.AppName, (int)eLicense, dNow);
            return sTicket;
        }

        /// <summary>
        /// The privileges of a user: for each privilege group, the highest level of the user's
        /// roles.
        /// </summary>
        internal static CUserPrivilegesClass Privileges(EngineDatabase poDB, int piUserID)
        {
            CUserPrivilegesClass oPrivileges = new CUserPrivilegesClass();
            DataTable t = poDB.Query("SELECT rp.PrivilegeGroupID, MAX(rp.PrivilegeLevel) AS PrivilegeLevel FROM tblRolePrivilegeLink rp JOIN tblUserRoleLink ur ON ur.RoleID = rp.RoleID WHERE ur.UserID = @p0 GROUP BY rp.PrivilegeGroupID", piUserID);
            foreach (DataRow r in t.Rows)
                oPrivileges.Set(EngineDatabase.Int(r, "PrivilegeGroupID"), (PrivilegeLevelEnum)EngineDatabase.Int(r, "PrivilegeLevel"));
            return oPrivileges;
        }
    }

    #endregion

    #region Session context

    public partial class CSessionContextClass : CSessionContext, dmsHelper.ISerializable, dmsHelper.ICache
    {
        private EngineDatabase moDatabase;
        private CMasterDBClass moMasterDB;
        private CUserAccountClass moWhoAmI;
        private CTicketClass moTicket;
        private readonly Dictionary<string, dmsHelper.ICacheItem> moCache = new Dictionary<string, dmsHelper.ICacheItem>();

        public CSessionContextClass()
        {
        }

        internal CSessionContextClass(EngineDatabase poDB, CUserAccountClass poWhoAmI, string psTicketID)
        {
            moDatabase = poDB;
            moMasterDB = new CMasterDBClass(poDB, this);
            Open(poWhoAmI, psTicketID);
        }

        internal EngineDatabase Database { get { return moDatabase; } }

        internal void Open(CUserAccountClass poWhoAmI, string psTicketID)
        {
            moWhoAmI = poWhoAmI;
            moTicket = new CTicketClass(moDatabase, psTicketID);
        }

        /// <summary>Renews the session's ticket before a call; the engine's error once the session has been disconnected.</summary>
        internal void Check()
        {
            if (moTicket != null && !moTicket.RenewTicket()) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "The session has been disconnected.");
        }

        /// <summary>Ends the session: its connected-user row goes.</summary>
        internal void Close()
        {
            if (moTicket != null && moTicket.TicketID != null)
                moDatabase.Exec("DELETE FROM tblLogonSession WHERE TicketID = @p0", moTicket.TicketID);
            moCache.Clear();
        }

        public CMasterDB MasterDB { get { return moMasterDB; } }

        public CUserAccount WhoAmI { get { return moWhoAmI; } }

        public CTicket Ticket { get { return moTicket; } }

        public int Add(dmsHelper.ICacheItem poCacheItem)
        {
            throw new NotSupportedException();
        }

        public void Remove(string psKey) { moCache.Remove(psKey ?? string.Empty); }

        public void Reset() { moCache.Clear(); }

        public bool Exist(string psKey) { return moCache.ContainsKey(psKey ?? string.Empty); }

        public dmsHelper.ICacheItem GetCacheItem(string psKey)
        {
            dmsHelper.ICacheItem o;
            return moCache.TryGetValue(psKey ?? string.Empty, out o) ? o : null;
        }

        public string Serialize() { throw new NotSupportedException(); }

        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    public partial class CTicketClass : CTicket, dmsHelper.ISerializable
    {
        private EngineDatabase moDatabase;
        private string msTicketID;

        public CTicketClass()
        {
        }

        internal CTicketClass(EngineDatabase poDB, string psTicketID)
        {
            moDatabase = poDB;
            msTicketID = psTicketID;
        }

        /// <summary>The ticket; null for a service session.</summary>
        public string TicketID { get { return msTicketID; } }

        /// <summary>The access the session was given: view-only when its licence is; full for a service session.</summary>
        public AccessTypeEnum AccessType
        {
            get
            {
                if (msTicketID == null) return AccessTypeEnum.atFullAccess;
                object o = moDatabase.Scalar("SELECT LicenseType FROM tblLogonSession WHERE TicketID = @p0", msTicketID);
                return (o != null && Convert.ToInt32(o) == (int)LicenseTypeEnum.ltViewOnly) ? AccessTypeEnum.atViewOnly : AccessTypeEnum.atFullAccess;
            }
        }

        /// <summary>Marks the session as used now; false when it has been disconnected.</summary>
        public bool RenewTicket()
        {
            if (msTicketID == null) return true;
            return moDatabase.Exec("UPDATE tblLogonSession SET LastAccessedOn = @p0 WHERE TicketID = @p1", DateTime.Now, msTicketID) > 0;
        }

        public string Serialize() { throw new NotSupportedException(); }

        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    public partial class CUserAccountClass : CUserAccount, dmsHelper.ISerializable
    {
        private EngineDatabase moDatabase;
        private int miUserID;
        private string msUserName;
        private string msUserFullName;
        private bool mbChangePasswordForNextLogin;
        private CUserPrivilegesClass moSystemPrivileges;

        public CUserAccountClass()
        {
        }

        internal CUserAccountClass(EngineDatabase poDB, DataRow poRow)
        {
            moDatabase = poDB;
            miUserID = EngineDatabase.Int(poRow, "UserID");
            msUserName = EngineDatabase.Str(poRow, "UserName");
            msUserFullName = EngineDatabase.Str(poRow, "FullName");
            mbChangePasswordForNextLogin = EngineDatabase.Bool(poRow, "ChangePasswordForNextLogin");
        }

        public int UserID { get { return miUserID; } }

        public string UserName { get { return msUserName; } }

        public string UserFullName { get { return msUserFullName; } }

        public bool ChangePasswordForNextLogin { get { return mbChangePasswordForNextLogin; } }

        public CUserPrivileges SystemPrivileges
        {
            get
            {
                if (moSystemPrivileges == null) moSystemPrivileges = EngineAccounts.Privileges(moDatabase, miUserID);
                return moSystemPrivileges;
            }
        }

        public bool VerifyPassword(string psPassword)
        {
            object o = moDatabase.Scalar("SELECT Password FROM tblUsers WHERE UserID = @p0", miUserID);
            return o != null && Convert.ToString(o) == EngineDatabase.HashPassword(msUserName, psPassword);
        }

        public bool ChangePassword(CMasterDB poMasterDB, string psOldPassword, string psNewPassword)
        {
            if (!VerifyPassword(psOldPassword)) return false;
            EngineUsers.SetPassword(moDatabase, miUserID, msUserName, psNewPassword);
            mbChangePasswordForNextLogin = false;
            return true;
        }

        public string Serialize() { throw new NotSupportedException(); }

        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    public partial class CUserPrivilegesClass : CUserPrivileges
    {
        private readonly Dictionary<int, PrivilegeLevelEnum> moLevels = new Dictionary<int, PrivilegeLevelEnum>();

        internal void Set(int piPrivilegeGroup, PrivilegeLevelEnum peLevel)
        {
            moLevels[piPrivilegeGroup] = peLevel;
        }

        /// <summary>The user's privilege of a group; plNone when no role of the user holds it.</summary>
        public CUserPrivilege GetPrivilegeByGroup(int plValue)
        {
            PrivilegeLevelEnum e;
            return new CUserPrivilegeClass(moLevels.TryGetValue(plValue, out e) ? e : PrivilegeLevelEnum.plNone);
        }
    }

    public partial class CUserPrivilegeClass : CUserPrivilege, dmsHelper.ISerializable
    {
        private PrivilegeLevelEnum meAccessLevel;

        public CUserPrivilegeClass()
        {
        }

        internal CUserPrivilegeClass(PrivilegeLevelEnum peAccessLevel)
        {
            meAccessLevel = peAccessLevel;
        }

        public PrivilegeLevelEnum AccessLevel { get { return meAccessLevel; } }

        public string Serialize() { throw new NotSupportedException(); }

        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    #endregion

    #region Connection manager

    public partial class CConnectionManagerClass : CConnectionManager
    {
        public CMasterDB MasterDB { get; set; }

        private EngineDatabase Database
        {
            get
            {
                CMasterDBClass oMasterDB = MasterDB as CMasterDBClass;
                if (oMasterDB == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No master database is open.");
                return oMasterDB.Database;
            }
        }

        /// <summary>The sessions open on the master database, oldest first.</summary>
        public CConnectedUsers ConnectedUsers
        {
            get
            {
                CConnectedUsersClass oUsers = new CConnectedUsersClass();
                DataTable t = Database.Query("SELECT s.*, u.UserName FROM tblLogonSession s JOIN tblUsers u ON u.UserID = s.UserID ORDER BY s.LogonSessionID");
                foreach (DataRow r in t.Rows) oUsers.Add(new CConnectedUserClass(Database, r));
                return oUsers;
            }
        }

        /// <summary>Ends the session of the ticket; false when there is no such session.</summary>
        public bool DisconnectUser(string psTicketID, string psReason)
        {
            DataTable t = Database.Query("SELECT s.UserID, u.UserName FROM tblLogonSession s JOIN tblUsers u ON u.UserID = s.UserID WHERE s.TicketID = @p0", psTicketID ?? string.Empty);
            if (Database.Exec("DELETE FROM tblLogonSession WHERE TicketID = @p0", psTicketID ?? string.Empty) == 0) return false;
            EngineAudit.Write(MasterDB, AuditEventEnum.sys_disconnectuser, (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, EngineDatabase.Int(t.Rows[0], "UserID"), EngineDatabase.Str(t.Rows[0], "UserName"));
            return true;
        }
    }

    public partial class CConnectedUsersClass : EngineCollection<CConnectedUser>, CConnectedUsers
    {
    }

    public partial class CConnectedUserClass : CConnectedUser
    {
        private string msOID;
        private LicenseTypeEnum meLicenseType;
        private AppTypeEnum meAppType;
        private CUser moLogonUser;
        private string msMachineName;
        private DateTime mdSessionStartedOn;

        public CConnectedUserClass()
        {
        }

        internal CConnectedUserClass(EngineDatabase poDB, DataRow poRow)
        {
            msOID = EngineDatabase.Str(poRow, "TicketID");
            meLicenseType = (LicenseTypeEnum)EngineDatabase.Int(poRow, "LicenseType");
            meAppType = (AppTypeEnum)EngineDatabase.Int(poRow, "AppType");
            moLogonUser = EngineUsers.Load(poDB, EngineDatabase.Int(poRow, "UserID"));
            msMachineName = EngineDatabase.Str(poRow, "MachineName");
            mdSessionStartedOn = EngineDatabase.Date(poRow, "SessionStartedOn");
        }

        /// <summary>The session's ticket.</summary>
        public string OID { get { return msOID; } }

        public LicenseTypeEnum AllotedLicenseType { get { return meLicenseType; } }

        public AppTypeEnum AppType { get { return meAppType; } }

        public CUser LogonUser { get { return moLogonUser; } }

        public string MachineName { get { return msMachineName; } }

        public DateTime SessionStartedOn { get { return mdSessionStartedOn; } }
    }

    #endregion
}
