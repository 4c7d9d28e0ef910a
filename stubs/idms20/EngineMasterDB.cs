// Stand-in engine (idms20): the master database object with its schema (the built-in entities of
// the master: users, groups, roles, special groups, databases, cache, security labels), the
// database manager with the list of databases (tblDBList) and its connectors, and the client cache
// (tblClientCache) by item ID, key and type.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>An engine object that stands on a SQLite database.</summary>
    internal interface IEngineDatabase
    {
        EngineDatabase Database { get; }
    }

    #region Master database

    public partial class CMasterDBClass : CMasterDB, _IDB, dmsHelper.IPersistContext, IEngineDatabase
    {
        private EngineDatabase moDatabase;
        private CDBSchemaManagerClass moSchema;

        public CMasterDBClass()
        {
        }

        internal CMasterDBClass(EngineDatabase poDB, CSessionContextClass poSession)
        {
            moDatabase = poDB;
            Session = poSession;
            moSchema = new CDBSchemaManagerClass(poDB, EngineMasterSchema.Entities());
        }

        /// <summary>The master database, for a session that has not been disconnected.</summary>
        internal EngineDatabase Database
        {
            get
            {
                Session.Check();
                return moDatabase;
            }
        }

        /// <summary>The session that opened the master database.</summary>
        internal CSessionContextClass Session { get; private set; }

        EngineDatabase IEngineDatabase.Database { get { return Database; } }

        public CDBSchemaManager Schema { get { return moSchema; } }

        public string DBGUID { get { return DBConnector.DBGUID; } }

        /// <summary>The master database's own entry of the database list.</summary>
        public CDBConnector DBConnector
        {
            get
            {
                DataTable t = moDatabase.Query("SELECT * FROM tblDBList WHERE DBListID = 1");
                if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The master database is not in the list of databases.");
                return new CDBConnectorClass(moDatabase, t.Rows[0]);
            }
        }

        /// <summary>The engine's master database is always of the current version.</summary>
        public bool CheckDBVersion() { return true; }

        public bool IsReadonly { get { return false; } }

        public void Open() { }

        public void Close() { }

        public bool IsFeatureEnabled(FeatureTypeEnum peFeature) { return false; }

        public int IsEventAudited(string psEventCode) { return 0; }

        public void Mount(_IDBConnector poConnector, CSessionContext poSessionCtx) { throw new NotSupportedException(); }
        public void Unmount() { throw new NotSupportedException(); }
        public void BeginTrans() { throw new NotSupportedException(); }
        public IDBAdaptor Adaptor() { throw new NotSupportedException(); }
        public void EndTrans(dmsHelper.TransactionEnum peTransState) { throw new NotSupportedException(); }
        public void RetriveBlob(dmsHelper.IQuery poQuery, ref object poBlob, BlobTypeEnum peBlobType) { throw new NotSupportedException(); }
        public ADODB.Recordset Execute(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public string ExecuteScalar(dmsHelper.IQuery poQuery, string psDefaultValue) { throw new NotSupportedException(); }
        public int get_PrimaryGroupID() { throw new NotSupportedException(); }
        public string get_PrimaryGroupName() { throw new NotSupportedException(); }
        public int get_PrincipalType() { throw new NotSupportedException(); }
        public int get_UserAuditID() { throw new NotSupportedException(); }
        public int get_UserID() { throw new NotSupportedException(); }
        public string get_UserName() { throw new NotSupportedException(); }
        public int ExecuteNonQuery(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public void SaveBlob(dmsHelper.IQuery poQuery, ref object poBlob, BlobTypeEnum peBlobType) { throw new NotSupportedException(); }
    }

    /// <summary>The entities of the master database: type code, table and display name.</summary>
    internal static class EngineMasterSchema
    {
        internal static List<CEntityClass> Entities()
        {
            List<CEntityClass> o = new List<CEntityClass>();
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, "tblUsers", "User"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode, "tblGroups", "Group"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode, "tblRoles", "Role"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.SpecialGroupsEntityTypeCode, "tblSpecialGroups", "Special Group"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.DatabaseEntity, "tblDBList", "Database"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.etcCache, "tblClientCache", "Cache"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode, "tblSecurityLabel", "Security Label"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.dmSecurityLabelAceEntityTypeCode, "tblSecurityLabelAce", "Security Label Access"));
            o.Add(new CEntityClass((int)dmsHelper.EntityTypeCodeEnum.etcFileTemplate, "tblFileTemplates", "File Template"));
            o.Add(new CEntityClass(EngineAudit.AUDIT_EVENT_ENTITY, "tblAuditEvent", "Audit Event"));
            o.Add(new CEntityClass(EngineAudit.AUDIT_EVENT_ENTITY + 1, "tblAuditTrail", "Event Log"));
            return o;
        }
    }

    #endregion

    #region Databases and connectors

    public partial class CDBManagerClass : CDBManager
    {
        public CMasterDB MasterDB { get; set; }

        private EngineDatabase Database
        {
            get
            {
                IEngineDatabase o = MasterDB as IEngineDatabase;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No master database is open.");
                return o.Database;
            }
        }

        /// <summary>The databases of the list that match the query (all of them for none).</summary>
        public CDBConnectors BulkRetriveDBConnector(dmsHelper.IQuery poQuery)
        {
            EngineDatabase oDB = Database;
            List<object> oArgs = new List<object>();
            string sSql = "SELECT * FROM tblDBList" + EngineQuery.Where(oDB, "tblDBList", poQuery, oArgs) + " ORDER BY DBListID" + EngineQuery.Limit(poQuery);
            CDBConnectorsClass oList = new CDBConnectorsClass();
            foreach (DataRow r in oDB.Query(sSql, oArgs.ToArray()).Rows) oList.Add(new CDBConnectorClass(oDB, r));
            return oList;
        }

        public CDBConnector Retrive(int plDBConnectorID)
        {
            DataTable t = Database.Query("SELECT * FROM tblDBList WHERE DBListID = @p0", plDBConnectorID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The database does not exist.");
            return new CDBConnectorClass(Database, t.Rows[0]);
        }

        /// <summary>Adds the connector to the list of databases or updates its entry; gives its ID.</summary>
        public int SaveConnector(CDBConnector poConnector)
        {
            CDBConnectorClass o = poConnector as CDBConnectorClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a connector of this engine.");
            AuditEventEnum e = (o.OID == 0) ? AuditEventEnum.sys_registerdbconnector : AuditEventEnum.sys_modifydbconnector;
            o.Save(Database);
            EngineAudit.Write(MasterDB, e, (int)dmsHelper.EntityTypeCodeEnum.DatabaseEntity, o.OID, o.DisplayName);
            return o.OID;
        }

        public bool DeleteConnector(_IEntity poConnector, string psReason)
        {
            if (poConnector.EntityID == 1) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The master database cannot be removed from the list.");
            CDBConnector oStored = Retrive(poConnector.EntityID);
            if (Database.Exec("DELETE FROM tblDBList WHERE DBListID = @p0", poConnector.EntityID) == 0) return false;
            EngineAudit.Write(MasterDB, AuditEventEnum.sys_unregisterdbconnector, (int)dmsHelper.EntityTypeCodeEnum.DatabaseEntity, poConnector.EntityID, oStored.DisplayName);
            return true;
        }

        /// <summary>Saves the master database's own entry (it is in the list like any other).</summary>
        public int SaveMasterDBConnector(CSessionContext poSessionCtx, CDBConnector poConnector) { return SaveConnector(poConnector); }
    }

    public partial class CDBConnectorsClass : EngineCollection<CDBConnector>, CDBConnectors
    {
    }

    public partial class CDBConnectorClass : CDBConnector, IEntity, dmsHelper.IPersist, IDBConnector
    {
        private int miOID;
        private string msDBGUID;
        private string msDBVersion;
        private int miDBAttributeMask;
        private bool mbIsAssociated;

        public CDBConnectorClass()
        {
            msDBGUID = Guid.NewGuid().ToString("B").ToUpperInvariant();
        }

        internal CDBConnectorClass(EngineDatabase poDB, DataRow r)
        {
            miOID = EngineDatabase.Int(r, "DBListID");
            DisplayName = EngineDatabase.Str(r, "DisplayName");
            DBName = EngineDatabase.Str(r, "DBName");
            UserName = EngineDatabase.Str(r, "DBUserName");
            Password = EngineDatabase.Str(r, "DBPassword");
            DBLocation = EngineDatabase.Str(r, "DBLocation");
            DBType = (DBTypeEnum)EngineDatabase.Int(r, "DBType");
            NetworkProtocol = (NetworkProtocolEnum)EngineDatabase.Int(r, "ConnectionType");
            Port = EngineDatabase.Str(r, "DBServerPort");
            InteractiveLogin = EngineDatabase.Bool(r, "PromptForPassword");
            AuthenticationMode = (DBAuthenticationModeEnum)EngineDatabase.Int(r, "AuthenticationMode");
            Description = EngineDatabase.Str(r, "Description");
            msDBGUID = EngineDatabase.Str(r, "DBGuid");
            miDBAttributeMask = EngineDatabase.Int(r, "DBAttributeMask");
            mbIsAssociated = EngineDatabase.Int(r, "IsAssociated") != 0;
            msDBVersion = EngineDatabase.Str(r, "DBVersion");
        }

        internal int Save(EngineDatabase poDB)
        {
            object[] a = new object[] { DisplayName, DBName, UserName, Password, DBLocation, (int)DBType, (int)NetworkProtocol, Port, InteractiveLogin, (int)AuthenticationMode, Description, msDBGUID, miDBAttributeMask, mbIsAssociated ? -1 : 0, msDBVersion, DateTime.Now, miOID };
            if (miOID == 0)
            {
                miOID = poDB.Insert("INSERT INTO tblDBList (DisplayName, DBName, DBUserName, DBPassword, DBLocation, DBType, ConnectionType, DBServerPort, PromptForPassword, AuthenticationMode, Description, DBGuid, DBAttributeMask, IsAssociated, DBVersion, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p15)", a);
            }
            else
            {
                poDB.Exec("UPDATE tblDBList SET DisplayName = @p0, DBName = @p1, DBUserName = @p2, DBPassword = @p3, DBLocation = @p4, DBType = @p5, ConnectionType = @p6, DBServerPort = @p7, PromptForPassword = @p8, AuthenticationMode = @p9, Description = @p10, DBGuid = @p11, DBAttributeMask = @p12, IsAssociated = @p13, DBVersion = @p14, ModifiedDate = @p15 WHERE DBListID = @p16", a);
            }
            return miOID;
        }

        public DBAuthenticationModeEnum AuthenticationMode { get; set; }
        public int DBAttributeMask { get { return miDBAttributeMask; } }
        public string DBGUID { get { return msDBGUID; } }
        public string DBLocation { get; set; }
        public string DBName { get; set; }
        public DBTypeEnum DBType { get; set; }
        public string DBVersion { get { return msDBVersion; } }
        public string Description { get; set; }
        public string DisplayName { get; set; }
        public bool InteractiveLogin { get; set; }
        public bool IsAssociated { get { return mbIsAssociated; } }
        public bool IsPasswordSet { get { return !String.IsNullOrEmpty(Password); } }
        public NetworkProtocolEnum NetworkProtocol { get; set; }
        public int OID { get { return miOID; } }
        public string Password { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }

        /// <summary>Reads as the mask; setting turns one attribute bit on.</summary>
        public DBAttributeMaskEnum SetDBAttributeBit
        {
            get { return (DBAttributeMaskEnum)miDBAttributeMask; }
            set { miDBAttributeMask |= (int)value; }
        }

        public void ResetDBAttributeMask() { miDBAttributeMask = 0; }
        public bool GetDBAttribute(DBAttributeMaskEnum peDBAttribute) { return (miDBAttributeMask & (int)peDBAttribute) != 0; }
        public void ResetPassword() { Password = string.Empty; }
        public void ResetUserName() { UserName = string.Empty; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msDBGUID; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.DatabaseEntity; } }
        public string EntityTypeName { get { return "Database"; } }

        /// <summary>
        /// The stand-in's databases are files: a file database's connection works when the file is
        /// there; a server's (SQL Server, MySQL) when its name resolves on this machine, as the
        /// stand-in serves every such server from a folder (mrg.DbFiles), and one whose name does
        /// not resolve is refused with the engine's error naming it.
        /// </summary>
        public bool TestConnection()
        {
            if (DBType != DBTypeEnum.dqtMSSQLServerDB && DBType != DBTypeEnum.dqtMySQLDB)
                return System.IO.File.Exists(System.IO.Path.Combine(DBLocation ?? string.Empty, DBName ?? string.Empty));
            try
            {
                return System.Net.Dns.GetHostAddresses(DBLocation ?? string.Empty).Length > 0;
            }
            catch (System.Net.Sockets.SocketException)
            {
                throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The server '" + DBLocation + "' does not exist or cannot be reached.");
            }
        }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    #endregion

    #region Client cache

    public partial class CClientCacheManagerClass : CClientCacheManager
    {
        /// <summary>The database (master or data) whose cache is read and written.</summary>
        public object DB { get; set; }

        private EngineDatabase Database
        {
            get
            {
                IEngineDatabase o = DB as IEngineDatabase;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "The cache manager has no database.");
                return o.Database;
            }
        }

        /// <summary>Inserts a new item or updates a read one; gives its ID.</summary>
        public int Save(CCacheItem poCacheItem)
        {
            CCacheItemClass o = poCacheItem as CCacheItemClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a cache item of this engine.");
            EngineDatabase oDB = Database;
            DateTime dNow = DateTime.Now;
            if (o.OID == 0)
            {
                o.SetOID(oDB.Insert("INSERT INTO tblClientCache (ItemType, ItemID, ItemKey, ItemValue, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)", o.ItemType, o.ItemID, o.ItemKey, o.ItemValue, dNow));
            }
            else
            {
                oDB.Exec("UPDATE tblClientCache SET ItemType = @p0, ItemID = @p1, ItemKey = @p2, ItemValue = @p3, ModifiedDate = @p4 WHERE CacheItemID = @p5", o.ItemType, o.ItemID, o.ItemKey, o.ItemValue, dNow, o.OID);
            }
            return o.OID;
        }

        public bool Delete(_IEntity poCacheItem)
        {
            return Database.Exec("DELETE FROM tblClientCache WHERE CacheItemID = @p0", poCacheItem.EntityID) > 0;
        }

        /// <summary>The item of the ID; null when there is none.</summary>
        public CCacheItem Retrive(int plCacheItemID)
        {
            DataTable t = Database.Query("SELECT * FROM tblClientCache WHERE CacheItemID = @p0", plCacheItemID);
            return (t.Rows.Count == 0) ? null : new CCacheItemClass(t.Rows[0]);
        }

        /// <summary>The items that match the query's criteria, in the order they were made.</summary>
        public CCacheItems BulkRetrive(dmsHelper.IQuery poQuery)
        {
            EngineDatabase oDB = Database;
            List<object> oArgs = new List<object>();
            string sSql = "SELECT * FROM tblClientCache" + EngineQuery.Where(oDB, "tblClientCache", poQuery, oArgs) + " ORDER BY CacheItemID" + EngineQuery.Limit(poQuery);
            CCacheItemsClass oItems = new CCacheItemsClass();
            foreach (DataRow r in oDB.Query(sSql, oArgs.ToArray()).Rows) oItems.Add(new CCacheItemClass(r));
            return oItems;
        }
    }

    public partial class CCacheItemsClass : EngineCollection<CCacheItem>, CCacheItems
    {
    }

    public partial class CCacheItemClass : CCacheItem, dmsHelper.IPersist, IEntity
    {
        private int miOID;

        public CCacheItemClass()
        {
        }

        internal CCacheItemClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "CacheItemID");
            ItemType = EngineDatabase.Str(r, "ItemType");
            ItemID = EngineDatabase.Str(r, "ItemID");
            ItemKey = EngineDatabase.Str(r, "ItemKey");
            ItemValue = EngineDatabase.Str(r, "ItemValue");
        }

        internal void SetOID(int piOID) { miOID = piOID; }

        public string ItemID { get; set; }
        public string ItemKey { get; set; }
        public string ItemType { get; set; }
        public string ItemValue { get; set; }
        public int OID { get { return miOID; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return ItemKey; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.etcCache; } }
        public string EntityTypeName { get { return "Cache"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    #endregion

    #region Registry

    /// <summary>
    /// The registry of a database (tblRegistry): the feature switches of the database, one value
    /// for each key of DBRegKeysEnum. A key never set reads as empty.
    /// </summary>
    public partial class CDBRegistryClass : CDBRegistry
    {
        private const string TABLE_SQL = "CREATE TABLE IF NOT EXISTS tblRegistry (RegistryKey INTEGER PRIMARY KEY, RegistryValue TEXT, ModifiedDate TEXT)";

        public CDB DB { get; set; }

        private EngineDatabase Database
        {
            get
            {
                IEngineDatabase o = DB as IEngineDatabase;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "The registry has no database.");
                o.Database.Exec(TABLE_SQL);
                return o.Database;
            }
        }

        public string GetDBRegistryKey(DBRegKeysEnum peRegKey)
        {
            object o = Database.Scalar("SELECT RegistryValue FROM tblRegistry WHERE RegistryKey = @p0", (int)peRegKey);
            return (o == null) ? string.Empty : Convert.ToString(o);
        }

        public bool SetDBRegistryKey(DBRegKeysEnum peRegKey, string psKeyValue)
        {
            return Database.Exec("INSERT OR REPLACE INTO tblRegistry (RegistryKey, RegistryValue, ModifiedDate) VALUES (@p0, @p1, @p2)", (int)peRegKey, psKeyValue, DateTime.Now) > 0;
        }
    }

    #endregion
}
