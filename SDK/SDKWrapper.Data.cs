namespace RENRATO.DMS.SDK
{
    using dmsHelper;
    using idms20;
    using RENRATO.DMS.Globals;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The databases of the SDK wrapper: the list of databases, opening and closing one (the
    /// current database that the database level managers work on), its transactions, its feature
    /// switches, and the migration wrapper that copies databases.
    /// </summary>
    public partial class SDKWrapper
    {
        #region Private Members

        private SDKMigrationWrapper moMigrationWrapper;

        #endregion

        #region Properties

        /// <summary>
        /// The wrapper that copies a database into a new one (new databases are copies of the
        /// template database)
        /// </summary>
        public SDKMigrationWrapper MigrationWrapper
        {
            get
            {
                if (this.moMigrationWrapper == null)
                {
                    this.moMigrationWrapper = new SDKMigrationWrapper();
                }
                return this.moMigrationWrapper;
            }
        }

        /// <summary>
        /// Check-in and check-out of documents is on in the current database
        /// </summary>
        public bool CheckInCheckOutEnabled
        {
            get { return this.mbCheckInCheckOutEnabled; }
        }

        /// <summary>
        /// Documents of the current database keep versions
        /// </summary>
        public bool DocumentVersioning
        {
            get { return this.mbDocumentVersioning; }
            set
            {
                this.mbDocumentVersioning = value;
                this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_VERSIONING, value ? "1" : "0");
            }
        }

        /// <summary>
        /// A check-in adds a version. The registry key holds "0" when off, the versions limit
        /// otherwise (SetFeatureFlags reads both from it).
        /// </summary>
        public bool AutoVersionOnCheckIn
        {
            get { return this.mbAutoVersionOnCheckIn; }
            set
            {
                this.mbAutoVersionOnCheckIn = value;
                this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTOVERSION, value ? this.AutoVersionValue() : "0");
            }
        }

        /// <summary>
        /// Most versions a document keeps; -1 for no limit, 0 when versioning is off
        /// </summary>
        public int VersionsLimit
        {
            get { return this.miVersionsLimit; }
            set
            {
                this.miVersionsLimit = value;
                if (this.mbAutoVersionOnCheckIn)
                {
                    this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTOVERSION, this.AutoVersionValue());
                }
            }
        }

        /// <summary>
        /// Documents of the current database can be encrypted
        /// </summary>
        public bool DocumentEncryption
        {
            get { return this.mbDocumentEncryption; }
            set
            {
                this.mbDocumentEncryption = value;
                this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_DOCUMENTENCRYPTION, value ? "1" : "0");
            }
        }

        /// <summary>
        /// A check-in encrypts the document
        /// </summary>
        public bool AutoEncryptOnCheckIn
        {
            get { return this.mbAutoEncryptOnCheckIn; }
            set
            {
                this.mbAutoEncryptOnCheckIn = value;
                this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTOENCRYPT, value ? "1" : "0");
            }
        }

        /// <summary>
        /// Documents of the current database can be searched by their text
        /// </summary>
        public bool DocumentFullTextSearch
        {
            get { return this.mbDocumentFullTextSearch; }
            set
            {
                this.mbDocumentFullTextSearch = value;
                this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_FULLTEXT_SEARCH, value ? "1" : "0");
            }
        }

        /// <summary>
        /// A check-in extracts the document's text for the full text index
        /// </summary>
        public bool AutoExtractTextOnCheckIn
        {
            get { return this.mbAutoExtractTextOnCheckIn; }
            set
            {
                this.mbAutoExtractTextOnCheckIn = value;
                this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTO_FULLTEXT_INDEX, value ? "1" : "0");
            }
        }

        /// <summary>
        /// Events of the current database are audited
        /// </summary>
        public bool EventAuditing
        {
            get { return this.mbEventAuditing; }
            set
            {
                this.mbEventAuditing = value;
                this.SetDBRegistryValue(DBRegKeysEnum.enum_REG_EVENTAUDITING, value ? "1" : "0");
            }
        }

        #endregion

        #region Databases

        /// <summary>
        /// The databases of the list (master database included) that match the query; all of
        /// them for none
        /// </summary>
        /// <param name="poQuery">Query on the database list, or null</param>
        public CDBConnectors GetDBList(CQuery poQuery)
        {
            try
            {
                return this.moDBMgr.BulkRetriveDBConnector((IQuery)poQuery);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// The connector of a database of the list
        /// </summary>
        /// <param name="piDBID">ID of the database in the list</param>
        public CDBConnector GetDBConnector(int piDBID)
        {
            try
            {
                return this.moDBMgr.Retrive(piDBID);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Adds the database to the list, or saves its entry; gives its ID (0 on error)
        /// </summary>
        /// <param name="poDBConnector">Connector of the database</param>
        public int SaveDB(CDBConnector poDBConnector)
        {
            try
            {
                return this.moDBMgr.SaveConnector(poDBConnector);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return 0;
            }
        }

        /// <summary>
        /// Removes a database from the list (its files stay)
        /// </summary>
        /// <param name="piDBID">ID of the database in the list</param>
        /// <param name="psReason">Reason, for the audit</param>
        public bool DeleteDBConnector(int piDBID, string psReason)
        {
            try
            {
                CEntityProxy oProxy = this.GetEntityProxy((int)EntityTypeCodeEnum.DatabaseEntity, piDBID);
                return this.moDBMgr.DeleteConnector((IEntity)oProxy, psReason);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Opens a database of the list with the credentials of its connector and makes it the
        /// current database
        /// </summary>
        /// <param name="piDBID">ID of the database in the list</param>
        public CDB OpenDB(int piDBID)
        {
            return this.OpenDB(piDBID, string.Empty, string.Empty);
        }

        /// <summary>
        /// Opens a database of the list and makes it the current database: the database level
        /// managers are pointed at it. A database of an older version is upgraded first.
        /// </summary>
        /// <param name="piDBID">ID of the database in the list</param>
        /// <param name="psUserName">User name of the database server (interactive login), or empty</param>
        /// <param name="psPassword">Password of the database server (interactive login), or empty</param>
        public CDB OpenDB(int piDBID, string psUserName, string psPassword)
        {
            try
            {
                CDBConnector oConnector = this.moDBMgr.Retrive(piDBID);

                // Credentials typed at an interactive login are used for this opening only.
                if (!string.IsNullOrEmpty(psUserName) || !string.IsNullOrEmpty(psPassword))
                {
                    oConnector.UserName = psUserName;
                    oConnector.Password = psPassword;
                }

                CDB oDB = new CDB();
                oDB.Mount((_IDBConnector)oConnector, this.moSessionContext);
                if (!string.IsNullOrEmpty(oDB.CheckDBVersion()))
                {
                    CDBUpgradeManager oUpgradeManager = new CDBUpgradeManager();
                    oUpgradeManager.UpgradeDataDB(oConnector, this.moSessionContext);
                }

                this.DB = oDB;
                return oDB;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Closes a database; when it is the current one, no database is current afterwards
        /// </summary>
        /// <param name="poDB">The database</param>
        public void CloseDB(CDB poDB)
        {
            if (poDB == null)
            {
                return;
            }

            try
            {
                if (poDB == this.moDB)
                {
                    this.DB = null;
                }
                poDB.Unmount();
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
            }
        }

        /// <summary>
        /// Makes a database the current one: the database level managers are pointed at it, its
        /// entity names are loaded and its feature switches read.
        /// </summary>
        private void SetCurrentDB(CDB poDB)
        {
            if (this.moDB != null && this.moDB != poDB)
            {
                this.UnLoadDBEntitySchemaNameList(this.moDB.Schema);
            }

            this.moDB = poDB;
            if (poDB == null)
            {
                this.ResetFeatureFlags();
                this.LoadDBSchemaLists();
                return;
            }

            if (this.moDBRegistry == null)
            {
                this.moDBRegistry = new CDBRegistry();
                this.moVirtualFolderManager = new CVirtualFolderManager();
                this.moTagManager = new CTagManager();
                this.moDocumentMgr = new CDocumentManager();
                this.moDataManager = new CDataManager();
                this.moAnnotationMgr = new CAnnotationManager();
                this.moQueryManager = new CQueryManager();
            }
            this.AssignDBToDBLevelManagers(poDB);
            this.LoadDBEntitySchemaNameList(poDB.Schema.Entities);
            this.LoadDBSchemaLists();
            this.SetFeatureFlags();
        }

        #endregion

        #region Transactions

        /// <summary>
        /// Begins a transaction on the current database
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                if (this.moDB != null)
                {
                    ((CDBClass)this.moDB).BeginTrans();
                }
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
            }
        }

        /// <summary>
        /// Ends the transaction of the current database: commits or rolls back its changes
        /// </summary>
        /// <param name="peTransState">Commit or roll back</param>
        public void EndTransaction(TransactionEnum peTransState)
        {
            try
            {
                if (this.moDB != null)
                {
                    ((CDBClass)this.moDB).EndTrans(peTransState);
                }
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
            }
        }

        #endregion

        #region File stores

        /// <summary>
        /// A new file store of the current database, kept in the folder given (made when it is not
        /// there). It is not saved until SaveFileStore.
        /// </summary>
        /// <param name="psLocation">Folder of the file store</param>
        public CFileStore CreateNewFileStore(string psLocation)
        {
            try
            {
                CFileStore oFileStore = new CFileStore();
                // With no parent directory, the store's own folder is made.
                oFileStore.CreateDirectory(null, psLocation);
                return oFileStore;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Writes a value of the current database's registry
        /// </summary>
        private void SetDBRegistryValue(DBRegKeysEnum peRegKey, string psValue)
        {
            if (this.moDBRegistry == null || this.moDB == null)
            {
                return;
            }

            try
            {
                this.moDBRegistry.SetDBRegistryKey(peRegKey, psValue);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
            }
        }

        /// <summary>
        /// Value of the auto-version key when auto-versioning is on: the versions limit, -1 for none
        /// </summary>
        private string AutoVersionValue()
        {
            return (this.miVersionsLimit == 0) ? "-1" : this.miVersionsLimit.ToString();
        }

        #endregion
    }
}
