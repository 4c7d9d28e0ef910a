// Stand-in engine (idms20): the data databases. A data database is one SQLite file, found by its
// connector's location and name with the mrg stand-in's rule (mrg.DbFiles.PathOf), whatever type
// the connector names (Access, SQL Server, MySQL). New databases are copies of the template
// databases (datadb.dqt, datadb_cache.dqt) that the engine makes in its configuration folder on
// first start, with the tables of SDK's DataDBTables. Also the database object (CDB) with its
// schema and transactions, the upgrade manager, entity proxies and enumerated values.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using Mono.Data.Sqlite;

    internal sealed partial class EngineDatabase
    {
        /// <summary>File names of the template data database and its cache database.</summary>
        internal const string DATA_TEMPLATE_NAME = "datadb.dqt";
        internal const string DATA_CACHE_TEMPLATE_NAME = "datadb_cache.dqt";

        // The connection of the open transaction; null outside one.
        private SqliteConnection moTransaction;

        /// <summary>A connection for one statement: the transaction's, or a new one closed after it.</summary>
        private sealed class Lease : IDisposable
        {
            internal SqliteConnection Connection;
            internal bool Owned;

            public void Dispose()
            {
                if (Owned) Connection.Dispose();
            }
        }

        private Lease Use()
        {
            Lease l = new Lease();
            l.Connection = moTransaction ?? Connect();
            l.Owned = (moTransaction == null);
            return l;
        }

        internal bool InTransaction { get { return moTransaction != null; } }

        internal void BeginTransaction()
        {
            if (moTransaction != null) throw Error(E_INVALID, "A transaction is already open on the database.");
            moTransaction = Connect();
            using (SqliteCommand cmd = new SqliteCommand("BEGIN IMMEDIATE", moTransaction)) cmd.ExecuteNonQuery();
        }

        internal void EndTransaction(bool pbCommit)
        {
            if (moTransaction == null) return;
            try
            {
                using (SqliteCommand cmd = new SqliteCommand(pbCommit ? "COMMIT" : "ROLLBACK", moTransaction)) cmd.ExecuteNonQuery();
            }
            finally
            {
                moTransaction.Dispose();
                moTransaction = null;
            }
        }

        /// <summary>The data database of a file; an error when there is no such file.</summary>
        internal static EngineDatabase OpenData(string psFile)
        {
            if (!File.Exists(psFile)) throw Error(E_NOT_FOUND, "The database '" + psFile + "' does not exist.");
            return new EngineDatabase(psFile);
        }

        /// <summary>
        /// Makes the template data databases in the configuration folder when they are not there:
        /// the New Database form copies them into each new database.
        /// </summary>
        internal static void CreateDataTemplates(string psFolder)
        {
            string sFolder = String.IsNullOrEmpty(psFolder) ? AppDomain.CurrentDomain.BaseDirectory : psFolder;
            CreateDataFile(Path.Combine(sFolder, DATA_TEMPLATE_NAME), EngineDataSchema.TABLES);
            CreateDataFile(Path.Combine(sFolder, DATA_CACHE_TEMPLATE_NAME), EngineDataSchema.CACHE_TABLES);
        }

        /// <summary>
        /// The data database of a new installation: after login the Desktop opens the default
        /// database of user "0" (else ID 1, the master's own entry), so a new master database gets
        /// one data database, "Documents", copied from the templates as the New Database form
        /// copies them, with a default file store beside it.
        /// </summary>
        internal static void CreateDefaultDataDB(EngineDatabase poMaster, string psFolder)
        {
            if (Convert.ToInt32(poMaster.Scalar("SELECT COUNT(*) FROM tblDBList")) != 1) return;
            string sFolder = Path.GetFullPath(String.IsNullOrEmpty(psFolder) ? AppDomain.CurrentDomain.BaseDirectory : psFolder);
            string sFile = Path.Combine(sFolder, "Documents.gxdb");
            if (!File.Exists(sFile)) File.Copy(Path.Combine(sFolder, DATA_TEMPLATE_NAME), sFile);
            string sCache = Path.Combine(sFolder, "Documents_cache");
            if (!File.Exists(sCache)) File.Copy(Path.Combine(sFolder, DATA_CACHE_TEMPLATE_NAME), sCache);
            string sStore = Path.Combine(sFolder, "FileStore");
            Directory.CreateDirectory(sStore);
            DateTime dNow = DateTime.Now;
            new EngineDatabase(sFile).Exec("INSERT INTO tblFileStore (FileStoreName, FileStorePath, IsDefaultFileStore, CreatedDate, ModifiedDate) VALUES (@p0, @p1, 1, @p2, @p2)", "Default", sStore, dNow);
            int iDBID = poMaster.Insert("INSERT INTO tblDBList (DisplayName, DBName, DBLocation, DBType, DBGuid, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p5)",
                "Documents", "Documents.gxdb", sFolder, (int)DBTypeEnum.dqtMSAccessDB, Guid.NewGuid().ToString("B").ToUpperInvariant(), dNow);
            poMaster.Exec("INSERT INTO tblClientCache (ItemType, ItemID, ItemKey, ItemValue, CreatedDate, ModifiedDate) VALUES ('', '0', 'DefaultDB', @p0, @p1, @p1)", iDBID.ToString(), dNow);
        }

        private static void CreateDataFile(string psFile, string[] paTables)
        {
            if (File.Exists(psFile)) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(psFile)));
            string sTemp = psFile + "." + Guid.NewGuid().ToString("N") + ".tmp";
            EngineDatabase oTemp = new EngineDatabase(sTemp);
            using (SqliteConnection c = oTemp.Connect())
            using (SqliteTransaction tx = c.BeginTransaction())
            {
                foreach (string sSql in paTables) Run(c, sSql);
                if (paTables == EngineDataSchema.TABLES) EngineDataSchema.Seed(c);
                tx.Commit();
            }
            SqliteConnection.ClearAllPools();
            try
            {
                File.Move(sTemp, psFile);
            }
            catch (IOException)
            {
                File.Delete(sTemp);
            }
        }

        internal static void RunSeed(SqliteConnection c, string psSql, params object[] paArgs)
        {
            Run(c, psSql, paArgs);
        }
    }

    /// <summary>The tables and entities of a data database.</summary>
    internal static class EngineDataSchema
    {
        internal static readonly string[] TABLES = new string[]
        {
            "CREATE TABLE tblDocument (DocumentID INTEGER PRIMARY KEY AUTOINCREMENT, DocumentTitle TEXT, DocTypeCode INTEGER DEFAULT 2, DocState INTEGER DEFAULT 1, CurrentVersionID INTEGER, MajorVersion INTEGER DEFAULT 1, MinorVersion INTEGER DEFAULT 0, FileName TEXT, VersionComment TEXT, ListOrder INTEGER DEFAULT 0, IsInWorkflow INTEGER DEFAULT 0, OwnerID INTEGER, CreatorID INTEGER, ModifiedByUserID INTEGER, CheckedOutBy INTEGER, CheckedOutDate TEXT, DataEntityTypeCode INTEGER, DataEntityID INTEGER, DataEntityIDName TEXT, SecurityLabelID INTEGER, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblDocVersions (DocVersionID INTEGER PRIMARY KEY AUTOINCREMENT, DocumentID INTEGER NOT NULL, FileMajorVersion INTEGER, FileMinorVersion INTEGER, FileStoreID INTEGER, FilePath TEXT, FileName TEXT, OriginalFileName TEXT, FileSize INTEGER, VersionComment TEXT, Source TEXT, VersionCreatorID INTEGER, EncryptionID INTEGER, CreatedDate TEXT)",
            "CREATE TABLE tblFileStore (FileStoreID INTEGER PRIMARY KEY AUTOINCREMENT, FileStoreName TEXT NOT NULL, FileStorePath TEXT NOT NULL, IsActive INTEGER DEFAULT 1, IsReadOnly INTEGER DEFAULT 0, IsAssociated INTEGER DEFAULT 0, IsDefaultFileStore INTEGER DEFAULT 0, AutoCreateSubDirectories INTEGER DEFAULT 0, AutoCreateDirectoryTypeMask INTEGER DEFAULT 0, AutoCreateDirectoryThreshold INTEGER DEFAULT 0, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblFolder (FolderID INTEGER PRIMARY KEY AUTOINCREMENT, FolderName TEXT NOT NULL, FolderParentID INTEGER, DisplayMask INTEGER DEFAULT 0, FolderAttribute INTEGER DEFAULT 0, OwnerID INTEGER, ModifiedByUserID INTEGER, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblFolderDocLink (FolderDocLinkID INTEGER PRIMARY KEY AUTOINCREMENT, FolderID INTEGER NOT NULL, DocumentID INTEGER NOT NULL, CreatedDate TEXT, UNIQUE (FolderID, DocumentID))",
            "CREATE TABLE tblTag (TagID INTEGER PRIMARY KEY AUTOINCREMENT, TagName TEXT NOT NULL UNIQUE COLLATE NOCASE, CreatedDate TEXT)",
            "CREATE TABLE tblEntityTagLink (EntityTagLinkID INTEGER PRIMARY KEY AUTOINCREMENT, TagID INTEGER NOT NULL, BaseEntityTypeCode INTEGER NOT NULL, EntityObjectID INTEGER NOT NULL, UNIQUE (TagID, BaseEntityTypeCode, EntityObjectID))",
            "CREATE TABLE tblEntityLink (EntityLinkID INTEGER PRIMARY KEY AUTOINCREMENT, FromEntityTypeCode INTEGER, FromEntityID INTEGER, ToEntityTypeCode INTEGER, ToEntityID INTEGER, CreatedDate TEXT)",
            "CREATE TABLE tblRegistry (RegistryKey INTEGER PRIMARY KEY, RegistryValue TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblClientCache (CacheItemID INTEGER PRIMARY KEY AUTOINCREMENT, ItemType TEXT, ItemID TEXT, ItemKey TEXT, ItemValue TEXT, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblKeyGen (KeyGenID INTEGER PRIMARY KEY AUTOINCREMENT, EntityTypeCode INTEGER NOT NULL UNIQUE, LastAllocatedKey INTEGER NOT NULL DEFAULT 0)",
            "CREATE TABLE tblSystemDirectory (SystemDirectoryID INTEGER PRIMARY KEY AUTOINCREMENT, FileStoreID INTEGER, Path TEXT)",
            "CREATE TABLE tblAnnotation (AnnotationID INTEGER PRIMARY KEY AUTOINCREMENT, DocVersionID INTEGER NOT NULL, PageNumber INTEGER DEFAULT 0, AnnotationType INTEGER DEFAULT 0, AnnotationText TEXT, Zorder INTEGER DEFAULT 0, Properties TEXT, Image BLOB, ImageFileName TEXT, CreatorID INTEGER, OwnerID INTEGER, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblAuditEvent (AuditEventID INTEGER PRIMARY KEY AUTOINCREMENT, EventCode INTEGER NOT NULL, DisplayName TEXT, EventGroup INTEGER, IsAudited INTEGER DEFAULT 1, DBMask INTEGER DEFAULT 0)",
            "CREATE TABLE tblAuditTrail (AuditTrailID INTEGER PRIMARY KEY AUTOINCREMENT, EventCodeMask INTEGER, EventGroup INTEGER, EventResult INTEGER, EventDate TEXT, UserAuditID INTEGER, EntityTypeCode INTEGER, EntityObjectID INTEGER, AppType INTEGER, Comment TEXT, DBMask INTEGER DEFAULT 0)",
            "CREATE TABLE tblComment (CommentID INTEGER PRIMARY KEY AUTOINCREMENT, EntityTypeCode INTEGER NOT NULL, EntityObjectID INTEGER NOT NULL, Comment TEXT, CommentBy INTEGER, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE tblDirectory (DirectoryID INTEGER PRIMARY KEY AUTOINCREMENT)",
            "CREATE TABLE tblEncryption (EncryptionID INTEGER PRIMARY KEY AUTOINCREMENT, EncryptionName TEXT, EncryptionTypeName TEXT, EncryptionKeyPhrase TEXT, IsDefault INTEGER DEFAULT 0, CreatedDate TEXT)",
            "CREATE TABLE tblEntityAccessAce (EntityAccessAceID INTEGER PRIMARY KEY AUTOINCREMENT, EntityTypeCode INTEGER NOT NULL, EntityObjectID INTEGER NOT NULL, AceType INTEGER NOT NULL, PrincipalID INTEGER NOT NULL, PrincipalType INTEGER NOT NULL, PermissionMask INTEGER NOT NULL, CreatedBy INTEGER, CreatedDate TEXT)",
            "CREATE TABLE tblEntitySecurityLabel (EntitySecurityLabelID INTEGER PRIMARY KEY AUTOINCREMENT, EntityTypeCode INTEGER NOT NULL, EntityObjectID INTEGER NOT NULL, SecurityLabelID INTEGER NOT NULL, IsContentLabel INTEGER DEFAULT 0, UNIQUE (EntityTypeCode, EntityObjectID, IsContentLabel))",
            "CREATE TABLE tblEntityIndex (EntityIndexID INTEGER PRIMARY KEY AUTOINCREMENT, DocVersionID INTEGER NOT NULL UNIQUE, IndexText TEXT)",
            "CREATE TABLE tblEntityProcessLink (EntityProcessLinkID INTEGER PRIMARY KEY AUTOINCREMENT)",
            "CREATE TABLE tblEntityReminderLink (EntityReminderLinkID INTEGER PRIMARY KEY AUTOINCREMENT)",
            "CREATE TABLE tblExtLabelAce (ExtLabelAceID INTEGER PRIMARY KEY AUTOINCREMENT)",
            "CREATE TABLE tblExtraJoinCondition (ExtraJoinConditionID INTEGER PRIMARY KEY AUTOINCREMENT)",
            "CREATE TABLE tblFolderMap (FolderMapID INTEGER PRIMARY KEY AUTOINCREMENT)",
            "CREATE TABLE tblReplicationLog (ReplicationLogID INTEGER PRIMARY KEY AUTOINCREMENT)",
            "CREATE TABLE tblStamp (StampID INTEGER PRIMARY KEY AUTOINCREMENT, StampLabel TEXT, StampTypeMask INTEGER DEFAULT 0, IsSystemDefined INTEGER DEFAULT 0, Image BLOB, ImageFileName TEXT, OwnerID INTEGER, CreatorID INTEGER, ModifiedByUserID INTEGER, CreatedDate TEXT, ModifiedDate TEXT)",
        };

        /// <summary>The cache (thumbnails) database: its one table.</summary>
        internal static readonly string[] CACHE_TABLES = new string[]
        {
            "CREATE TABLE tblLargeThumbs (DocumentID INTEGER, TotalPages INTEGER, Page1 BLOB)",
        };

        /// <summary>The schema's tables and built-in entities (EngineSchema).</summary>
        internal static void Seed(SqliteConnection c)
        {
            EngineSchema.Seed(c);
        }

        /// <summary>The ORDER BY clause of a query: its order expressions over columns of the table, then the key.</summary>
        internal static string OrderBy(EngineDatabase poDB, string psTable, dmsHelper.IQuery poQuery, string psDefault)
        {
            string sOrder = EngineQuery.OrderBy(poDB, psTable, poQuery, null);
            return (sOrder.Length == 0) ? " ORDER BY " + psDefault : sOrder + ", " + psDefault;
        }

        /// <summary>SELECT of the rows of a table that match the query, sorted and limited as it says.</summary>
        internal static DataTable Select(EngineDatabase poDB, string psTable, dmsHelper.IQuery poQuery, string psKey)
        {
            return Select(poDB, psTable, poQuery, psKey, null);
        }

        /// <summary>
        /// The same, with the query's joins to entities of the schema: a row is kept when it is
        /// linked to a row of the related entity that matches the join's criteria (documents to
        /// folders through tblFolderDocLink and back, to tags through tblEntityTagLink).
        /// </summary>
        internal static DataTable Select(EngineDatabase poDB, string psTable, dmsHelper.IQuery poQuery, string psKey, CDBSchemaManager poSchema)
        {
            List<object> oArgs = new List<object>();
            string sWhere = EngineQuery.Where(poDB, psTable, poQuery, oArgs);
            CQuery oQuery = poQuery as CQuery;
            if (oQuery != null && oQuery.Join != null && poSchema != null)
            {
                foreach (CJoinExpression oJoin in oQuery.Join)
                {
                    if (oJoin == null) continue;
                    string sJoin = Join(poDB, psTable, oJoin, poSchema, oArgs);
                    sWhere += ((sWhere.Length == 0) ? " WHERE " : " AND ") + sJoin;
                }
            }
            string sSql = "SELECT * FROM " + psTable + sWhere + OrderBy(poDB, psTable, poQuery, psKey) + EngineQuery.Limit(poQuery);
            return poDB.Query(sSql, oArgs.ToArray());
        }

        private static string Join(EngineDatabase poDB, string psTable, CJoinExpression poJoin, CDBSchemaManager poSchema, List<object> poArgs)
        {
            CEntity oRelated = poSchema.Entities.GetEntityByName(poJoin.RelatedEntityName) ?? poSchema.Entities.GetEntityBySchemaName(poJoin.RelatedEntityName);
            string sRelated = (oRelated == null) ? poJoin.RelatedEntityName : oRelated.SchemaName;
            CQueryClass oCriteria = new CQueryClass();
            if (poJoin.Criteria != null) oCriteria.Criteria = poJoin.Criteria;
            string sWhere = EngineQuery.Where(poDB, sRelated, oCriteria, poArgs);

            if (psTable == "tblDocument" && String.Compare(sRelated, "tblFolder", true) == 0)
                return "DocumentID IN (SELECT DocumentID FROM tblFolderDocLink WHERE FolderID IN (SELECT FolderID FROM tblFolder" + sWhere + "))";
            if (psTable == "tblFolder" && String.Compare(sRelated, "tblDocument", true) == 0)
                return "FolderID IN (SELECT FolderID FROM tblFolderDocLink WHERE DocumentID IN (SELECT DocumentID FROM tblDocument" + sWhere + "))";
            if (psTable == "tblDocument" && String.Compare(sRelated, "tblTag", true) == 0)
                return "DocumentID IN (SELECT EntityObjectID FROM tblEntityTagLink WHERE BaseEntityTypeCode = " + (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY + " AND TagID IN (SELECT TagID FROM tblTag" + sWhere + "))";
            throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No link between " + psTable + " and " + sRelated + ".");
        }
    }

    #region Database

    public partial class CJoinExpressionClass : CJoinExpression
    {
        public ConditionExpression Criteria { get; set; }
        public string PrimaryAttributeName { get; set; }
        public string PrimaryEntityName { get; set; }
        public string RelatedAttributeName { get; set; }
        public string RelatedEntityName { get; set; }
    }

    public partial class CJoinExpressionsClass : EngineCollection<CJoinExpression>, CJoinExpressions
    {
    }

    public partial class CDBClass : CDB, dmsHelper.IPersistContext, IEngineDatabase
    {
        private EngineDatabase moDatabase;
        private CDBConnector moConnector;
        private CSessionContextClass moSession;
        private CDBSchemaManagerClass moSchema;

        public CDBClass()
        {
        }

        internal EngineDatabase Database
        {
            get
            {
                if (moDatabase == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The database is not mounted.");
                moSession.Check();
                return moDatabase;
            }
        }

        EngineDatabase IEngineDatabase.Database { get { return Database; } }

        /// <summary>The master database of the session that mounted this one (users' names).</summary>
        internal EngineDatabase MasterDatabase { get { return moSession.Database; } }

        /// <summary>The logged-in user of the session that mounted the database.</summary>
        internal int UserID { get { return moSession.WhoAmI.UserID; } }

        /// <summary>Opens the database file of the connector for the session.</summary>
        public void Mount(_IDBConnector poConnector, CSessionContext poSessionCtx)
        {
            CDBConnector oConnector = poConnector as CDBConnector;
            CSessionContextClass oSession = poSessionCtx as CSessionContextClass;
            if (oConnector == null || oSession == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A connector and a session are needed to mount a database.");
            // A server (SQL Server, MySQL) takes only the login its database was made with, as its list entry keeps it.
            if ((oConnector.DBType == DBTypeEnum.dqtMSSQLServerDB || oConnector.DBType == DBTypeEnum.dqtMySQLDB)
                && Convert.ToInt32(oSession.Database.Scalar("SELECT COUNT(*) FROM tblDBList WHERE DBListID = @p0 AND IFNULL(DBUserName, '') = @p1 AND IFNULL(DBPassword, '') = @p2", oConnector.OID, oConnector.UserName ?? "", oConnector.Password ?? "")) == 0)
                throw EngineDatabase.Error(EngineDatabase.E_LOGIN_FAILED, "Login to the database server failed. The user name or password is incorrect.");

            moDatabase = EngineDatabase.OpenData(mrg.DbFiles.PathOf(oConnector.DBLocation, oConnector.DBName));
            moConnector = oConnector;
            moSession = oSession;
            moSchema = new CDBSchemaManagerClass(moDatabase);
        }

        public void Unmount()
        {
            if (moDatabase != null) moDatabase.EndTransaction(false);
            moDatabase = null;
        }

        public CDBConnector DBConnector { get { return moConnector; } }
        public string GUID { get { return moConnector.DBGUID; } }
        public bool IsReadonly { get { return (File.GetAttributes(Database.FilePath) & FileAttributes.ReadOnly) != 0; } }
        public CDBSchemaManager Schema { get { return moSchema; } }
        public DBStateEnum State { get { return (moDatabase == null) ? default(DBStateEnum) : DBStateEnum.Connected; } }

        /// <summary>The stand-in's databases are always of the current version: no upgrade is due.</summary>
        public string CheckDBVersion() { return string.Empty; }

        /// <summary>Rebuilds the database file.</summary>
        public void Compact() { Database.Exec("VACUUM"); }

        public bool IsFeatureEnabled(FeatureTypeEnum peFeature) { return false; }
        public int IsEventAudited(string psEventCode) { return 0; }

        public void BeginTrans() { Database.BeginTransaction(); }

        public void EndTrans(dmsHelper.TransactionEnum peTransState)
        {
            Database.EndTransaction(peTransState == dmsHelper.TransactionEnum.CommitTransaction);
        }

        public void Open() { }
        public void Close() { Unmount(); }
    }

    public partial class CDBUpgradeManagerClass : CDBUpgradeManager
    {
        /// <summary>The stand-in's data databases need no upgrade: nothing to report.</summary>
        public string UpgradeDataDB(CDBConnector poDataDBConnector, CSessionContext poSessionCtx) { return string.Empty; }

        public string UpgradeMasterDB(CDBConnector poMasterDBConnector) { return string.Empty; }
    }

    #endregion

    #region Entity proxies and values

    public partial class CEntityProxyClass : CEntityProxy, IEntity, dmsHelper.ISerializable
    {
        public int EntityID { get; set; }
        public string EntityIDName { get; set; }
        public int EntityTypeCode { get; set; }
        public string EntityTypeCodeName { get; set; }
        public string EntityTypeName { get { return EntityTypeCodeName; } }

        /// <summary>Loads the entity of the proxy; a proxy without a name takes the entity's (the lookup shows it).</summary>
        public _IEntity GetEntity(_IDB poDB)
        {
            _IEntity o = LoadEntity(poDB);
            if (o != null && string.IsNullOrEmpty(EntityIDName)) EntityIDName = ((IEntity)o).EntityIDName;
            return o;
        }

        /// <summary>Loads the entity of the proxy from the database its type lives in.</summary>
        private _IEntity LoadEntity(_IDB poDB)
        {
            CMasterDBClass oMasterDB = poDB as CMasterDBClass;
            if (oMasterDB != null && EntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode)
                return (_IEntity)EngineUsers.Load(oMasterDB.Database, EntityID);
            if (oMasterDB != null && (EntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode || EntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode))
            {
                bool bGroup = EntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode;
                DataTable t = oMasterDB.Database.Query(bGroup ? "SELECT * FROM tblGroups WHERE GroupID = @p0" : "SELECT * FROM tblRoles WHERE RoleID = @p0", EntityID);
                if (t.Rows.Count == 0) return null;
                return bGroup ? (_IEntity)new CGroupClass(t.Rows[0]) : (_IEntity)new CRoleClass(t.Rows[0]);
            }

            CDBClass oDB = poDB as CDBClass;
            if (oDB == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The entity's database is not open.");
            switch ((dmsHelper.EntityTypeCodeEnum)EntityTypeCode)
            {
                case dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY: return (_IEntity)EngineDocuments.Load(oDB, EntityID);
                case dmsHelper.EntityTypeCodeEnum.FolderTypeCode: return (_IEntity)EngineFolders.Load(oDB, EntityID);
                case dmsHelper.EntityTypeCodeEnum.TAGENTITY: return EngineFolders.LoadTag(oDB, EntityID);
                case dmsHelper.EntityTypeCodeEnum.FILESTOREENTITY: return EngineFileStores.Load(oDB, EntityID);
                case dmsHelper.EntityTypeCodeEnum.dmDocVersionEntityTypeCode: return EngineDocuments.LoadVersion(oDB, EntityID);
                default: return EngineValues.LoadItem(oDB, EntityTypeCode, EntityID);
            }
        }

        public string Serialize() { throw new NotSupportedException(); }
        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    public partial class CEnumValueClass : CEnumValue
    {
        private int miValue;
        private string msLabel;

        public CEnumValueClass()
        {
        }

        internal CEnumValueClass(int piValue, string psLabel)
        {
            miValue = piValue;
            msLabel = psLabel;
        }

        public string Label { get { return msLabel; } }
        public int Value { get { return miValue; } }
    }

    #endregion
}
