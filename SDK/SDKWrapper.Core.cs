namespace RENRATO.DMS.SDK
{
    using dmsHelper;
    using idms20;
    using RENRATO.DMS.Globals;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The core of the SDK wrapper: its construction, the engine's managers it holds, the login and
    /// logout of a session and the licence information of the engine.
    /// </summary>
    public partial class SDKWrapper : IDisposable
    {
        #region Constants

        /// <summary>
        /// Key phrase given to an encryption setting that uses the default phrase.
        /// </summary>
        private const string DEFAULT_ENCRYPTION_KEY_PHRASE = "DEFAULT_ENCRYPTION_KEY_PHRASE_PLACEHOLDER";

        #endregion

        #region Private Members

        private string msConfigFolderPath;
        private string msAppNameVersion;
        private AppTypeEnum meAppType;

        /// <summary>
        /// Error level of the lanromexException that HandleSDKError raises.
        /// </summary>
        private ErrorLevel meErrContext = ErrorLevel.Critical;

        private bool mbPromptForLogin = true;
        private bool mbDisposed;

        // The credentials of the last login, used again by the silent login.
        private string msLoginUserName;
        private string msLoginPassword;

        private CRegInfo moRegInfo;
        private CAuthenticationManager moAuthenticationMgr;
        private CSessionContext moSessionContext;

        // The current (user) database.
        private CDB moDB;

        // System level managers: they work on the master database.
        private CDBManager moDBMgr;
        private CSecurityManager moSecurityMgr;
        private CUserManager moUserMgr;
        private CConnectionManager moConnectionManager;
        private CClientCacheManager moCacheManager;

        // Database level managers: they work on the current database and are made when one is
        // opened.
        private CDBRegistry moDBRegistry;
        private CVirtualFolderManager moVirtualFolderManager;
        private CTagManager moTagManager;
        private CDocumentManager moDocumentMgr;
        private CDataManager moDataManager;
        private CAnnotationManager moAnnotationMgr;
        private CQueryManager moQueryManager;
        private CAuditManager moAuditManager;

        // Name lists, keyed by entity type code, user or group ID.
        private Dictionary<int, string> moEntitySchemaNameList = new Dictionary<int, string>();
        private Dictionary<int, string> moEntityDisplayNameList = new Dictionary<int, string>();
        private Dictionary<int, string> moUserNameList = new Dictionary<int, string>();
        private Dictionary<string, int> moUserIDList = new Dictionary<string, int>();
        private Dictionary<int, string> moGroupNameList = new Dictionary<int, string>();
        private Dictionary<int, string> moDocTypeEntityList = new Dictionary<int, string>();
        private Dictionary<int, string> moStackEntityList = new Dictionary<int, string>();
        private List<int> moEntitiesWithRequiredFields = new List<int>();
        private Dictionary<PermissionEnum, string> moDocumentPermissionList;
        private Dictionary<PermissionEnum, string> moNonDocumentPermissionList;

        // Feature switches of the current database (SetFeatureFlags).
        private bool mbCheckInCheckOutEnabled;
        private bool mbDocumentVersioning;
        private bool mbAutoVersionOnCheckIn;
        private bool mbDocumentEncryption;
        private bool mbAutoEncryptOnCheckIn;
        private bool mbDocumentFullTextSearch;
        private bool mbAutoExtractTextOnCheckIn;
        private bool mbEventAuditing;
        private int miVersionsLimit;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the wrapper and the engine's system level managers. No session exists until
        /// ServiceLogin or Login.
        /// </summary>
        /// <param name="psConfigFolderPath">Folder of the engine's configuration (the program's folder)</param>
        /// <param name="psAppNameVersion">Name and version of the calling program</param>
        /// <param name="peAppType">Kind of the calling program</param>
        public SDKWrapper(string psConfigFolderPath, string psAppNameVersion, AppTypeEnum peAppType)
        {
            try
            {
                this.msConfigFolderPath = psConfigFolderPath;
                this.msAppNameVersion = psAppNameVersion;
                this.meAppType = peAppType;

                // The registration info reads the configuration folder first; the engine finds
                // its master database there.
                this.moRegInfo = new CRegInfo();
                this.moRegInfo.Read(psConfigFolderPath);

                this.moAuthenticationMgr = new CAuthenticationManager();
                this.moDBMgr = new CDBManager();
                this.moSecurityMgr = new CSecurityManager();
                this.moUserMgr = new CUserManager();
                this.moConnectionManager = new CConnectionManager();
                this.moCacheManager = new CClientCacheManager();
                this.moAuditManager = new CAuditManager();

                this.FillPermissionLists();
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Version of the engine
        /// </summary>
        public string Version
        {
            get { return typeof(CRegInfo).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>
        /// Registration (licence) information of the engine
        /// </summary>
        public CRegInfo RegInfo
        {
            get { return this.moRegInfo; }
        }

        /// <summary>
        /// Context of the current session, null when logged out
        /// </summary>
        public CSessionContext SessionContext
        {
            get { return this.moSessionContext; }
            set
            {
                this.moSessionContext = value;
                if (value != null)
                {
                    this.AssignDBToSystemLevelManagers(value.MasterDB);
                    this.LoadDBEntitySchemaNameList(value.MasterDB.Schema.Entities);

                    // The user and group names that security principals are made with.
                    this.FillUserList();
                    this.FillGroupList();
                }
            }
        }

        /// <summary>
        /// Account of the user of the current session
        /// </summary>
        public CUserAccount LoggedInUser
        {
            get { return (this.moSessionContext == null) ? null : this.moSessionContext.WhoAmI; }
        }

        /// <summary>
        /// false when the credentials of the last login can be used again without the login form
        /// </summary>
        public bool PromptForLogin
        {
            get { return this.mbPromptForLogin || this.msLoginUserName == null; }
            set { this.mbPromptForLogin = value; }
        }

        #endregion

        #region Login / Logout

        /// <summary>
        /// Opens a session of the engine's own service account, for reading the system settings
        /// before a user logs in. It ends any session open before.
        /// </summary>
        public void ServiceLogin()
        {
            this.OpenSession(null, AccessTypeEnum.atDefault);
        }

        /// <summary>
        /// Logs the user in. A failure raises a lanromexException with the engine's message.
        /// </summary>
        /// <param name="psUserName">User name</param>
        /// <param name="psPassword">Password</param>
        /// <param name="pbViewOnly">true to take a view only licence</param>
        public void Login(string psUserName, string psPassword, bool pbViewOnly)
        {
            SDKCredentials oCredentials = new SDKCredentials(psUserName, psPassword, this.meAppType, this.msAppNameVersion);
            this.OpenSession(oCredentials, pbViewOnly ? AccessTypeEnum.atViewOnly : AccessTypeEnum.atFullAccess);

            this.msLoginUserName = psUserName;
            this.msLoginPassword = psPassword;
        }

        /// <summary>
        /// Logs in again with the credentials of the last login, without the login form.
        /// </summary>
        /// <param name="pbViewOnly">true to take a view only licence</param>
        public void Login(bool pbViewOnly)
        {
            this.Login(this.msLoginUserName, this.msLoginPassword, pbViewOnly);
        }

        /// <summary>
        /// Switches the current (service) session to the given user. Returns false when the
        /// credentials are refused.
        /// </summary>
        public bool ImpersonateUser(string psUserName, string psPassword)
        {
            try
            {
                SDKCredentials oCredentials = new SDKCredentials(psUserName, psPassword, this.meAppType, this.msAppNameVersion);
                return this.moAuthenticationMgr.ImpersonateUser(this.moSessionContext, oCredentials);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Ends the current session, if any. The database level managers are let go.
        /// </summary>
        public void Logout()
        {
            try
            {
                if (this.moSessionContext != null)
                {
                    CSessionContext oSessionContext = this.moSessionContext;
                    this.moSessionContext = null;
                    this.moAuthenticationMgr.Logout(oSessionContext);
                }
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
            }
            finally
            {
                this.moDB = null;
                this.ResetFeatureFlags();
                this.moEntitySchemaNameList.Clear();
                this.moEntityDisplayNameList.Clear();
                this.moUserNameList.Clear();
                this.moUserIDList.Clear();
                this.moGroupNameList.Clear();
                this.moDocTypeEntityList.Clear();
                this.moStackEntityList.Clear();
                this.moEntitiesWithRequiredFields.Clear();
            }
        }

        /// <summary>
        /// Ends any open session, opens a new one with the credentials (null for the service
        /// account) and points the system level managers at its master database.
        /// </summary>
        private void OpenSession(_ICredentials poCredentials, AccessTypeEnum peAccessType)
        {
            this.Logout();

            try
            {
                this.SessionContext = this.moAuthenticationMgr.Login(poCredentials, peAccessType);
            }
            catch (COMException oExp)
            {
                this.moSessionContext = null;
                this.HandleSDKError(oExp, this.meErrContext);
            }
        }

        #endregion

        #region Licence

        /// <summary>
        /// Tells whether the licence key enables a feature (add-on) such as "livedisc" or
        /// "workflow".
        /// </summary>
        /// <param name="psFeature">Feature name as the key lists it</param>
        public bool IsFeatureAvailableInKey(string psFeature)
        {
            // The features are part of the registration key; an unregistered copy has none.
            if (!this.moRegInfo.IsRegisteredCopy())
            {
                return false;
            }

            string sValue = this.moRegInfo.ExtendedInfo(psFeature);
            return (sValue == "1" || String.Compare(sValue, "true", true) == 0);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Fills the entity name lists from the entities of a database's schema
        /// </summary>
        /// <param name="poEntities">Entities of the database</param>
        private void LoadDBEntitySchemaNameList(CDBEntityList poEntities)
        {
            CEntity oEntity;

            for (int iEntityIndex = 0; iEntityIndex < poEntities.Count; iEntityIndex++)
            {
                oEntity = poEntities.Item(iEntityIndex);

                this.moEntitySchemaNameList[oEntity.EntityTypeCode] = oEntity.SchemaName;
                this.moEntityDisplayNameList[oEntity.EntityTypeCode] = oEntity.Name;
            }
        }

        /// <summary>
        /// Reads a value of the current database's registry. Empty when no database is open.
        /// </summary>
        private string GetDBRegistryValue(DBRegKeysEnum peRegKey)
        {
            if (this.moDBRegistry == null)
            {
                return string.Empty;
            }

            try
            {
                return this.moDBRegistry.GetDBRegistryKey(peRegKey);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return string.Empty;
            }
        }

        /// <summary>
        /// Turns an error of the engine into the program's exception, which the callers show.
        /// </summary>
        /// <param name="poException">The engine's error</param>
        /// <param name="peErrContext">Error level to report it with</param>
        private void HandleSDKError(Exception poException, ErrorLevel peErrContext)
        {
            int iErrorCode = 0;
            COMException oComException = poException as COMException;
            if (oComException != null)
            {
                iErrorCode = oComException.ErrorCode;
            }

            throw new lanromexException(poException.Message, poException.Source, poException, iErrorCode, false, peErrContext);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Logs out and lets the engine's objects go
        /// </summary>
        public void Dispose()
        {
            if (this.mbDisposed)
            {
                return;
            }

            try
            {
                this.Logout();
            }
            finally
            {
                this.mbDisposed = true;
                this.moAuthenticationMgr = null;
                this.moDBMgr = null;
                this.moSecurityMgr = null;
                this.moUserMgr = null;
                this.moConnectionManager = null;
                this.moCacheManager = null;
                GC.SuppressFinalize(this);
            }
        }

        #endregion

        #region SDKCredentials

        /// <summary>
        /// Credentials handed to the engine's authentication manager
        /// </summary>
        [ComVisible(true)]
        private class SDKCredentials : _ICredentials
        {
            private string msUserName;
            private string msPassword;
            private AppTypeEnum meAppType;
            private string msAppName;

            public SDKCredentials(string psUserName, string psPassword, AppTypeEnum peAppType, string psAppName)
            {
                this.msUserName = psUserName;
                this.msPassword = psPassword;
                this.meAppType = peAppType;
                this.msAppName = psAppName;
            }

            public string UserName { get { return this.msUserName; } }

            public string Password { get { return this.msPassword; } }

            public AppTypeEnum AppType { get { return this.meAppType; } }

            public string AppName { get { return this.msAppName; } }

            public string MachineName { get { return Environment.MachineName; } }
        }

        #endregion
    }
}
