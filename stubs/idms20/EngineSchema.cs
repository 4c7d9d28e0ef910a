// Stand-in engine (idms20): the schema of a database. The entities (tblEntity): the built-in ones
// of the data database and the custom ones the program adds (document types and stack types), each
// custom entity with its own table; their fields (tblFieldList), a column of that table each;
// relationships between entities (tblRelationship). The master database's entities are fixed
// (EngineMasterSchema). Every value goes in as a parameter; table and column names are made by the
// engine from letters, digits and '_' only.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    /// <summary>The tables of the data database's schema, made on first use of a database.</summary>
    internal static class EngineSchema
    {
        /// <summary>Type code of the first custom entity (the migration hides entities from this code on).</summary>
        internal const int FIRST_CUSTOM_TYPE_CODE = 1000;

        /// <summary>Type code of the first custom document type: the program reads 1000 to 1999 as stack and record types.</summary>
        internal const int FIRST_DOCUMENT_TYPE_CODE = 2000;

        /// <summary>Key column of a document type's table: the ID of the document whose values it holds.</summary>
        internal const string DOCUMENT_KEY = "DocumentID";

        /// <summary>Key column of any other custom entity's table.</summary>
        internal const string ITEM_KEY = "ItemID";

        private static readonly string[] TABLES = new string[]
        {
            "CREATE TABLE IF NOT EXISTS tblEntity (EntityTypeCode INTEGER PRIMARY KEY, EntitySchemaName TEXT NOT NULL UNIQUE COLLATE NOCASE, EntityName TEXT NOT NULL, CollectionName TEXT, Alias TEXT, Description TEXT, EntityType INTEGER DEFAULT 0, IsCustomEntity INTEGER DEFAULT 0, IsHidden INTEGER DEFAULT 0, IsSecured INTEGER DEFAULT 0, AssociatedEntityLinkMask INTEGER DEFAULT 0, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE IF NOT EXISTS tblFieldList (FieldID INTEGER PRIMARY KEY AUTOINCREMENT, EntityID INTEGER NOT NULL, SchemaName TEXT NOT NULL COLLATE NOCASE, FieldName TEXT NOT NULL, Description TEXT, FieldType INTEGER NOT NULL, DisplayMask INTEGER DEFAULT 0, FieldPosition INTEGER DEFAULT 0, IsRequired INTEGER DEFAULT 0, IsRecommended INTEGER DEFAULT 0, IsUnique INTEGER DEFAULT 0, IsSearchable INTEGER DEFAULT 0, IsPrimaryNameKey INTEGER DEFAULT 0, Properties TEXT, CreatedDate TEXT, ModifiedDate TEXT, UNIQUE (EntityID, SchemaName))",
            "CREATE TABLE IF NOT EXISTS tblFieldGroup (FieldGroupID INTEGER PRIMARY KEY AUTOINCREMENT, EntityID INTEGER, GroupName TEXT)",
            "CREATE TABLE IF NOT EXISTS tblFieldGroupLink (FieldGroupLinkID INTEGER PRIMARY KEY AUTOINCREMENT, FieldGroupID INTEGER, FieldID INTEGER)",
            "CREATE TABLE IF NOT EXISTS tblListData (ListDataID INTEGER PRIMARY KEY AUTOINCREMENT, FieldID INTEGER NOT NULL, ListValue INTEGER NOT NULL, ListLabel TEXT NOT NULL, UNIQUE (FieldID, ListValue))",
            "CREATE TABLE IF NOT EXISTS tblStringData (StringDataID INTEGER PRIMARY KEY AUTOINCREMENT, FieldID INTEGER NOT NULL, ItemID INTEGER NOT NULL, ListValue INTEGER NOT NULL)",
            "CREATE TABLE IF NOT EXISTS tblRelationship (RelationshipID INTEGER PRIMARY KEY AUTOINCREMENT, PrimaryEntityTypeCode INTEGER NOT NULL, PrimaryAttributeName TEXT, RelatedEntityTypeCode INTEGER NOT NULL, RelatedAttributeName TEXT)",
            "CREATE TABLE IF NOT EXISTS tblQueries (QueryID INTEGER PRIMARY KEY AUTOINCREMENT, QueryName TEXT NOT NULL, EntityName TEXT, EntityTypeCode INTEGER, QueryXML TEXT, OwnerID INTEGER, CreatorID INTEGER, ModifiedByUserID INTEGER, CreatedDate TEXT, ModifiedDate TEXT)",
            "CREATE TABLE IF NOT EXISTS tblEntityLink (EntityLinkID INTEGER PRIMARY KEY AUTOINCREMENT, FromEntityTypeCode INTEGER, FromEntityID INTEGER, ToEntityTypeCode INTEGER, ToEntityID INTEGER, CreatedDate TEXT)",
            "CREATE TABLE IF NOT EXISTS tblEntityMap (EntityMapID INTEGER PRIMARY KEY AUTOINCREMENT, ParentDataEntityTypeCode INTEGER NOT NULL, ParentDataEntityObjectID INTEGER NOT NULL, DocumentEntityTypeCode INTEGER, DocumentID INTEGER NOT NULL, CreatedDate TEXT)",
        };

        // The built-in entities of a data database: type code, table, name, plural name; the document entity is a document type.
        private static readonly object[][] BUILT_IN = new object[][]
        {
            // tblEntity itself: the document type and stack type lists (item types itDocumentType, itStackType) query it.
            new object[] { dmsHelper.EntityTypeCodeEnum.edocDocumentTypeID, "tblEntity", "Entity", "Entities" },
            new object[] { dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, "tblDocument", "Document", "Documents" },
            new object[] { dmsHelper.EntityTypeCodeEnum.FolderTypeCode, "tblFolder", "Folder", "Folders" },
            new object[] { dmsHelper.EntityTypeCodeEnum.TAGENTITY, "tblTag", "Tag", "Tags" },
            new object[] { dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation, "tblAnnotation", "Annotation", "Annotations" },
            new object[] { dmsHelper.EntityTypeCodeEnum.edocNoteTypeID, "tblComment", "Note", "Notes" },
            new object[] { dmsHelper.EntityTypeCodeEnum.DataListItemLink, "tblEntityMap", "Related Document", "Related Documents" },
            new object[] { dmsHelper.EntityTypeCodeEnum.StampDefinition, "tblStamp", "Stamp", "Stamps" },
            new object[] { dmsHelper.EntityTypeCodeEnum.QueryDefinition, "tblQueries", "Query", "Queries" },
            new object[] { dmsHelper.EntityTypeCodeEnum.dmDocVersionEntityTypeCode, "tblDocVersions", "Document Version", "Document Versions" },
            new object[] { dmsHelper.EntityTypeCodeEnum.ENTITYLINKENTITY, "tblEntityLink", "Link", "Links" },
            new object[] { dmsHelper.EntityTypeCodeEnum.FILESTOREENTITY, "tblFileStore", "File Store", "File Stores" },
            new object[] { dmsHelper.EntityTypeCodeEnum.WordListTypeCode, "tblFieldList", "Field", "Fields" },
            new object[] { dmsHelper.EntityTypeCodeEnum.etcCache, "tblClientCache", "Cache", "Cache" },
            new object[] { dmsHelper.EntityTypeCodeEnum.etcEncryptionSetting, "tblEncryption", "Encryption Setting", "Encryption Settings" },
            new object[] { (dmsHelper.EntityTypeCodeEnum)EngineAudit.AUDIT_EVENT_ENTITY, "tblAuditEvent", "Audit Event", "Audit Events" },
            // The audit trail: the system and database event logs (item types itSystemEventLog, itDBEventLog) query it.
            new object[] { (dmsHelper.EntityTypeCodeEnum)(EngineAudit.AUDIT_EVENT_ENTITY + 1), "tblAuditTrail", "Event Log", "Event Logs" },
        };

        private static readonly HashSet<string> moReady = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private const string BUILT_IN_SQL = "INSERT OR IGNORE INTO tblEntity (EntityTypeCode, EntitySchemaName, EntityName, CollectionName, Alias, Description, CreatedDate, ModifiedDate, EntityType) VALUES (@p0, @p1, @p2, @p3, @p2, @p2, @p4, @p4, CASE @p1 WHEN 'tblDocument' THEN @p5 ELSE 0 END)";

        /// <summary>Makes the schema tables and the built-in entities in a new data database.</summary>
        internal static void Seed(Mono.Data.Sqlite.SqliteConnection c)
        {
            foreach (string sSql in TABLES) EngineDatabase.RunSeed(c, sSql);
            DateTime dNow = DateTime.Now;
            foreach (object[] a in BUILT_IN) EngineDatabase.RunSeed(c, BUILT_IN_SQL, (int)(dmsHelper.EntityTypeCodeEnum)a[0], a[1], a[2], a[3], dNow, (int)EntityTypeEnum.esdkDocTypeID);
        }

        /// <summary>Makes the schema tables of a data database and its built-in entities when missing, once a file.</summary>
        internal static void Ensure(EngineDatabase poDB)
        {
            lock (moReady)
            {
                if (moReady.Contains(poDB.FilePath)) return;
                foreach (string sSql in TABLES) poDB.Exec(sSql);
                DateTime dNow = DateTime.Now;
                foreach (object[] a in BUILT_IN) poDB.Exec(BUILT_IN_SQL, (int)(dmsHelper.EntityTypeCodeEnum)a[0], a[1], a[2], a[3], dNow, (int)EntityTypeEnum.esdkDocTypeID);
                moReady.Add(poDB.FilePath);
            }
        }

        /// <summary>true when the database has the schema tables (a data database).</summary>
        internal static bool IsDataDatabase(EngineDatabase poDB)
        {
            return IsTable(poDB, "tblEntity");
        }

        internal static bool IsTable(EngineDatabase poDB, string psTable)
        {
            return poDB.Scalar("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0", psTable) != null;
        }

        /// <summary>A name for a table or column, made of letters, digits and '_' from a display name.</summary>
        internal static string MakeName(string psName, string psPrefix)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in psName ?? string.Empty)
            {
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '_') sb.Append(c);
            }
            if (sb.Length == 0 || Char.IsDigit(sb[0])) sb.Insert(0, psPrefix);
            return sb.ToString();
        }

        /// <summary>The SQL type of the column of a field type.</summary>
        internal static string SqlType(DBFieldTypeEnum peType)
        {
            switch (peType)
            {
                case DBFieldTypeEnum.igftInteger:
                case DBFieldTypeEnum.igftYesNo:
                case DBFieldTypeEnum.igftLookup:
                    return "INTEGER";
                case DBFieldTypeEnum.igftDouble:
                case DBFieldTypeEnum.igftCurrency:
                    return "REAL";
                default:
                    return "TEXT";
            }
        }

        /// <summary>The primary key column of a table ("" when it has none).</summary>
        internal static string KeyColumn(EngineDatabase poDB, string psTable)
        {
            foreach (DataRow r in poDB.Query("PRAGMA table_info(" + psTable + ")").Rows)
            {
                if (Convert.ToInt32(r["pk"]) == 1) return Convert.ToString(r["name"]);
            }
            return string.Empty;
        }

        /// <summary>The custom entity of a schema name, or null for a built-in or unknown one.</summary>
        internal static DataRow CustomEntity(EngineDatabase poDB, string psSchemaName)
        {
            if (String.IsNullOrEmpty(psSchemaName) || !IsDataDatabase(poDB)) return null;
            DataTable t = poDB.Query("SELECT * FROM tblEntity WHERE EntitySchemaName = @p0 AND IsCustomEntity <> 0", psSchemaName);
            return (t.Rows.Count == 0) ? null : t.Rows[0];
        }

        /// <summary>The custom entity of a type code, or null.</summary>
        internal static DataRow CustomEntity(EngineDatabase poDB, int piEntityTypeCode)
        {
            if (!IsDataDatabase(poDB)) return null;
            DataTable t = poDB.Query("SELECT * FROM tblEntity WHERE EntityTypeCode = @p0 AND IsCustomEntity <> 0", piEntityTypeCode);
            return (t.Rows.Count == 0) ? null : t.Rows[0];
        }

        /// <summary>The key column of a custom entity's table.</summary>
        internal static string CustomKey(DataRow poEntity)
        {
            return (EngineDatabase.Int(poEntity, "EntityType") == (int)EntityTypeEnum.esdkDocTypeID) ? DOCUMENT_KEY : ITEM_KEY;
        }

        /// <summary>Makes the table of a new custom entity.</summary>
        internal static void CreateEntityTable(EngineDatabase poDB, string psTable, EntityTypeEnum peType)
        {
            if (peType == EntityTypeEnum.esdkDocTypeID)
                poDB.Exec("CREATE TABLE " + psTable + " (" + DOCUMENT_KEY + " INTEGER PRIMARY KEY)");
            else
                poDB.Exec("CREATE TABLE " + psTable + " (" + ITEM_KEY + " INTEGER PRIMARY KEY AUTOINCREMENT, OwnerID INTEGER, CreatorID INTEGER, RecModifiedByUserID INTEGER, CreatedDate TEXT, ModifiedDate TEXT)");
        }
    }

    #region Schema manager

    public partial class CDBSchemaManagerClass : CDBSchemaManager
    {
        private readonly CDBEntityListClass moEntities = new CDBEntityListClass();
        private EngineDatabase moDatabase;
        private bool mbDataDatabase;

        public CDBSchemaManagerClass()
        {
        }

        /// <summary>The fixed schema of the master database.</summary>
        internal CDBSchemaManagerClass(EngineDatabase poDB, IEnumerable<CEntityClass> poEntities)
        {
            moDatabase = poDB;
            foreach (CEntityClass o in poEntities)
            {
                o.Database = poDB;
                moEntities.Add(o);
            }
        }

        /// <summary>The schema of a data database: its entities are read from tblEntity.</summary>
        internal CDBSchemaManagerClass(EngineDatabase poDB)
        {
            moDatabase = poDB;
            mbDataDatabase = true;
            EngineSchema.Ensure(poDB);
            Reload();
        }

        private EngineDatabase DataDatabase
        {
            get
            {
                if (!mbDataDatabase) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The entities of the master database are fixed.");
                return moDatabase;
            }
        }

        private void Reload()
        {
            moEntities.moItems.Clear();
            foreach (DataRow r in moDatabase.Query("SELECT * FROM tblEntity ORDER BY EntityTypeCode").Rows)
                moEntities.Add(new CEntityClass(moDatabase, r));
        }

        public CDBEntityList Entities { get { return moEntities; } }

        public CEntity RetriveEntity(int plEntityID) { return moEntities.GetEntityByTypeCode(plEntityID); }

        /// <summary>
        /// Adds a new entity (a document type, a stack type ...) with its own table, or saves the
        /// names and flags of an entity; gives its type code.
        /// </summary>
        public int SaveEntity(CEntity poEntity)
        {
            EngineDatabase oDB = DataDatabase;
            CEntityClass o = poEntity as CEntityClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not an entity of this engine.");
            if (String.IsNullOrEmpty(o.Name) || o.Name.Trim().Length == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The entity has no name.");
            if (oDB.Scalar("SELECT EntityTypeCode FROM tblEntity WHERE EntityName = @p0 COLLATE NOCASE AND EntityTypeCode <> @p1", o.Name, o.EntityTypeCode) != null)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "An entity named '" + o.Name + "' already exists.");

            DateTime dNow = DateTime.Now;
            if (o.EntityTypeCode == 0)
            {
                bool bDocumentType = o.EntityType == EntityTypeEnum.esdkDocTypeID;
                int iFirst = bDocumentType ? EngineSchema.FIRST_DOCUMENT_TYPE_CODE : EngineSchema.FIRST_CUSTOM_TYPE_CODE;
                object oMax = oDB.Scalar("SELECT MAX(EntityTypeCode) FROM tblEntity WHERE EntityTypeCode < @p0", bDocumentType ? int.MaxValue : EngineSchema.FIRST_DOCUMENT_TYPE_CODE);
                int iCode = Math.Max(iFirst, (oMax == null ? 0 : Convert.ToInt32(oMax)) + 1);
                string sTable = "tblCustom" + iCode.ToString();
                EngineSchema.CreateEntityTable(oDB, sTable, o.EntityType);
                oDB.Exec("INSERT INTO tblEntity (EntityTypeCode, EntitySchemaName, EntityName, CollectionName, Alias, Description, EntityType, IsCustomEntity, IsSecured, AssociatedEntityLinkMask, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 1, @p7, @p8, @p9, @p9)",
                    iCode, sTable, o.Name, o.CollectionName, o.Alias, o.Description, (int)o.EntityType, o.IsSecured, (int)o.SetAssociatedEntityLinkBit, dNow);
                o.Stored(oDB, iCode, sTable);
            }
            else
            {
                oDB.Exec("UPDATE tblEntity SET EntityName = @p0, CollectionName = @p1, Alias = @p2, Description = @p3, IsSecured = @p4, AssociatedEntityLinkMask = @p5, ModifiedDate = @p6 WHERE EntityTypeCode = @p7",
                    o.Name, o.CollectionName, o.Alias, o.Description, o.IsSecured, (int)o.SetAssociatedEntityLinkBit, dNow, o.EntityTypeCode);
            }
            Reload();
            return o.EntityTypeCode;
        }

        /// <summary>Deletes a custom entity with its table, fields, options and relationships.</summary>
        public bool DeleteEntity(CEntity poEntity, string psReason)
        {
            EngineDatabase oDB = DataDatabase;
            DataRow r = EngineSchema.CustomEntity(oDB, poEntity.EntityTypeCode);
            if (r == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Only a custom entity can be deleted.");
            int iCode = poEntity.EntityTypeCode;
            if (EngineDatabase.Int(r, "EntityType") == (int)EntityTypeEnum.esdkDocTypeID && EngineQueries.DocumentsOfType(oDB, iCode) > 0)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The document type '" + poEntity.Name + "' still has documents.");

            oDB.Exec("DELETE FROM tblListData WHERE FieldID IN (SELECT FieldID FROM tblFieldList WHERE EntityID = @p0)", iCode);
            oDB.Exec("DELETE FROM tblStringData WHERE FieldID IN (SELECT FieldID FROM tblFieldList WHERE EntityID = @p0)", iCode);
            oDB.Exec("DELETE FROM tblFieldGroupLink WHERE FieldID IN (SELECT FieldID FROM tblFieldList WHERE EntityID = @p0)", iCode);
            oDB.Exec("DELETE FROM tblFieldGroup WHERE EntityID = @p0", iCode);
            oDB.Exec("DELETE FROM tblFieldList WHERE EntityID = @p0", iCode);
            oDB.Exec("DELETE FROM tblRelationship WHERE PrimaryEntityTypeCode = @p0 OR RelatedEntityTypeCode = @p0", iCode);
            oDB.Exec("DELETE FROM tblEntityLink WHERE FromEntityTypeCode = @p0 OR ToEntityTypeCode = @p0", iCode);
            oDB.Exec("DELETE FROM tblEntityMap WHERE ParentDataEntityTypeCode = @p0", iCode);
            if (EngineSchema.IsTable(oDB, "tblDocument"))
                oDB.Exec("UPDATE tblDocument SET DataEntityTypeCode = NULL, DataEntityID = NULL, DataEntityIDName = NULL WHERE DataEntityTypeCode = @p0", iCode);

            // Lookup fields of other entities that refer to this one go with it.
            foreach (DataRow f in oDB.Query("SELECT f.FieldID, f.EntityID FROM tblFieldList f WHERE f.FieldType = @p0 AND f.EntityID <> @p1", (int)DBFieldTypeEnum.igftLookup, iCode).Rows)
            {
                CFieldLookupClass oLookup = RetriveAttribute(EngineDatabase.Int(f, "FieldID")) as CFieldLookupClass;
                if (oLookup != null && oLookup.ReferencedEntityTypeCode == iCode)
                    new CEntityClass(oDB, EngineSchema.CustomEntity(oDB, EngineDatabase.Int(f, "EntityID"))).DeleteAttribute(oLookup.FieldID, psReason);
            }
            oDB.Exec("DELETE FROM tblEntity WHERE EntityTypeCode = @p0", iCode);
            oDB.Exec("DROP TABLE IF EXISTS " + EngineDatabase.Str(r, "EntitySchemaName"));
            Reload();
            return true;
        }

        /// <summary>The entities (rows of tblEntity) that match the query.</summary>
        public CDBEntityList BulkRetriveEntity(dmsHelper.IQuery poQuery)
        {
            EngineDatabase oDB = DataDatabase;
            List<object> oArgs = new List<object>();
            string sSql = "SELECT * FROM tblEntity" + EngineQuery.Where(oDB, "tblEntity", poQuery, oArgs) + EngineQuery.OrderBy(oDB, "tblEntity", poQuery, "EntityTypeCode") + EngineQuery.Limit(poQuery);
            CDBEntityListClass oList = new CDBEntityListClass();
            foreach (DataRow r in oDB.Query(sSql, oArgs.ToArray()).Rows) oList.Add(new CEntityClass(oDB, r));
            return oList;
        }

        /// <summary>The custom field of an ID, null when there is none.</summary>
        public _IField RetriveAttribute(int plAttributeID)
        {
            DataTable t = DataDatabase.Query("SELECT * FROM tblFieldList WHERE FieldID = @p0", plAttributeID);
            if (t.Rows.Count == 0) return null;
            EngineField o = EngineField.FromRow(t.Rows[0]);
            o.Database = moDatabase;
            return o;
        }

        /// <summary>The custom fields (rows of tblFieldList) that match the query.</summary>
        public CFieldList BulkRetriveAttribute(dmsHelper.IQuery poQuery)
        {
            EngineDatabase oDB = DataDatabase;
            List<object> oArgs = new List<object>();
            string sSql = "SELECT * FROM tblFieldList" + EngineQuery.Where(oDB, "tblFieldList", poQuery, oArgs) + EngineQuery.OrderBy(oDB, "tblFieldList", poQuery, "FieldPosition, FieldID") + EngineQuery.Limit(poQuery);
            CFieldListClass oList = new CFieldListClass();
            foreach (DataRow r in oDB.Query(sSql, oArgs.ToArray()).Rows)
            {
                EngineField o = EngineField.FromRow(r);
                o.Database = oDB;
                oList.Add(o);
            }
            return oList;
        }

        /// <summary>Adds a relationship between two entities; gives its ID.</summary>
        public int SaveRelationship(CRelationship poRelationship)
        {
            CRelationshipClass o = poRelationship as CRelationshipClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a relationship of this engine.");
            return o.Save(DataDatabase);
        }

        public bool DeleteRelationship(CRelationship poRelationship)
        {
            return DataDatabase.Exec("DELETE FROM tblRelationship WHERE RelationshipID = @p0", poRelationship.OID) > 0;
        }

        /// <summary>The elements of one of the engine's enumerations, by its name; null when it has none of that name.</summary>
        public CEnum BulkRetriveEnumElements(string psEnumTypeName)
        {
            Type t = String.IsNullOrEmpty(psEnumTypeName) ? null : typeof(CDBSchemaManagerClass).Assembly.GetType("idms20." + psEnumTypeName, false, true);
            if (t == null || !t.IsEnum) return null;
            CEnumClass oEnum = new CEnumClass();
            foreach (object o in Enum.GetValues(t)) oEnum.Add(new CElementClass(o.ToString(), Convert.ToInt32(o).ToString()));
            return oEnum;
        }

        public CElement RetriveEnumElement(int plElementID) { throw new NotSupportedException(); }
        public int SaveEnumElement(CElement poElement) { throw new NotSupportedException(); }
    }

    public partial class CDBEntityListClass : EngineCollection<CEntity>, CDBEntityList
    {
        private CEntity Find(Predicate<CEntity> poMatch)
        {
            foreach (CEntity o in moItems) if (poMatch(o)) return o;
            return null;
        }

        /// <summary>The list is keyed by the entity type code as text.</summary>
        protected override int IndexOfKey(string psKey)
        {
            return moItems.FindIndex(o => o.EntityTypeCode.ToString() == psKey);
        }

        public CEntity GetEntityByTypeCode(int plEntityTypeCode) { return Find(o => o.EntityTypeCode == plEntityTypeCode); }

        public CEntity GetEntityBySchemaName(string psSchemaName) { return Find(o => String.Compare(o.SchemaName, psSchemaName, true) == 0); }

        public CEntity GetEntityByName(string psName) { return Find(o => String.Compare(o.Name, psName, true) == 0); }

        /// <summary>The entity whose property (schema name, name, type code, alias) has the value.</summary>
        public CEntity GetEntityByKey(string psKey, string psValue)
        {
            switch ((psKey ?? string.Empty).ToLowerInvariant())
            {
                case "entityschemaname":
                case "schemaname":
                    return GetEntityBySchemaName(psValue);
                case "entityname":
                case "name":
                    return GetEntityByName(psValue);
                case "entitytypecode":
                    return Find(o => o.EntityTypeCode.ToString() == psValue);
                case "alias":
                    return Find(o => String.Compare(o.Alias, psValue, true) == 0);
                default:
                    throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Unknown entity key '" + psKey + "'.");
            }
        }
    }

    #endregion

    #region Entity

    public partial class CEntityClass : CEntity, dmsHelper.IPersist, IEntity
    {
        private int miEntityTypeCode;
        private string msSchemaName;
        private bool mbIsCustomEntity;
        private bool mbIsHidden;
        private int miLinkMask;
        private CFieldListClass moAttributes;

        /// <summary>A new entity, stored by the schema manager's SaveEntity.</summary>
        public CEntityClass()
        {
        }

        /// <summary>A built-in entity of the master database.</summary>
        internal CEntityClass(int piEntityTypeCode, string psSchemaName, string psName)
        {
            miEntityTypeCode = piEntityTypeCode;
            msSchemaName = psSchemaName;
            Name = psName;
            Alias = psName;
            CollectionName = psName;
            Description = psName;
        }

        /// <summary>An entity of a data database (a row of tblEntity).</summary>
        internal CEntityClass(EngineDatabase poDB, DataRow r)
        {
            Database = poDB;
            miEntityTypeCode = EngineDatabase.Int(r, "EntityTypeCode");
            msSchemaName = EngineDatabase.Str(r, "EntitySchemaName");
            Name = EngineDatabase.Str(r, "EntityName");
            CollectionName = EngineDatabase.Str(r, "CollectionName");
            Alias = EngineDatabase.Str(r, "Alias");
            Description = EngineDatabase.Str(r, "Description");
            EntityType = (EntityTypeEnum)EngineDatabase.Int(r, "EntityType");
            mbIsCustomEntity = EngineDatabase.Bool(r, "IsCustomEntity");
            mbIsHidden = EngineDatabase.Bool(r, "IsHidden");
            IsSecured = EngineDatabase.Bool(r, "IsSecured");
            miLinkMask = EngineDatabase.Int(r, "AssociatedEntityLinkMask");
        }

        /// <summary>The database the entity belongs to.</summary>
        internal EngineDatabase Database { get; set; }

        internal void Stored(EngineDatabase poDB, int piEntityTypeCode, string psSchemaName)
        {
            Database = poDB;
            miEntityTypeCode = piEntityTypeCode;
            msSchemaName = psSchemaName;
            mbIsCustomEntity = true;
        }

        public string Alias { get; set; }
        public string CollectionName { get; set; }
        public string Description { get; set; }
        public EntityTypeEnum EntityType { get; set; }
        public int EntityTypeCode { get { return miEntityTypeCode; } }
        public bool IsCustomEntity { get { return mbIsCustomEntity; } }
        public bool IsHidden { get { return mbIsHidden; } }
        public bool IsSecured { get; set; }
        public string Name { get; set; }
        public int OID { get { return miEntityTypeCode; } }
        public string SchemaName { get { return msSchemaName; } }
        public int EntityID { get { return miEntityTypeCode; } }
        public string EntityIDName { get { return msSchemaName; } }
        public string EntityTypeName { get { return Name; } }

        /// <summary>The key column of the entity's table.</summary>
        internal string KeyColumn
        {
            get
            {
                if (mbIsCustomEntity) return (EntityType == EntityTypeEnum.esdkDocTypeID) ? EngineSchema.DOCUMENT_KEY : EngineSchema.ITEM_KEY;
                return EngineSchema.KeyColumn(Database, msSchemaName);
            }
        }

        /// <summary>
        /// The fields of the entity: the columns of its table that the engine keeps, then the
        /// custom fields in the order of their position.
        /// </summary>
        public CFieldList Attributes
        {
            get
            {
                if (moAttributes == null)
                {
                    if (Database == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The entity is not saved.");
                    moAttributes = EngineField.LoadFields(Database, this);
                }
                return moAttributes;
            }
        }

        /// <summary>The relationships the entity takes part in.</summary>
        public CEntityRelationshipList Relationship
        {
            get
            {
                CEntityRelationshipListClass oList = new CEntityRelationshipListClass();
                if (Database != null && EngineSchema.IsDataDatabase(Database))
                {
                    foreach (DataRow r in Database.Query("SELECT r.*, p.EntityName AS PrimaryEntityName, q.EntityName AS RelatedEntityName FROM tblRelationship r LEFT JOIN tblEntity p ON p.EntityTypeCode = r.PrimaryEntityTypeCode LEFT JOIN tblEntity q ON q.EntityTypeCode = r.RelatedEntityTypeCode WHERE r.PrimaryEntityTypeCode = @p0 OR r.RelatedEntityTypeCode = @p0 ORDER BY r.RelationshipID", miEntityTypeCode).Rows)
                        oList.Add(new CRelationshipClass(r));
                }
                return oList;
            }
        }

        /// <summary>Reads as the mask; setting turns the given link bits on.</summary>
        public AssociatedEntityLinkMaskEnum SetAssociatedEntityLinkBit
        {
            get { return (AssociatedEntityLinkMaskEnum)miLinkMask; }
            set { miLinkMask |= (int)value; }
        }

        public void ResetAssociatedEntityLinkMask() { miLinkMask = 0; }

        public bool IsLinked(AssociatedEntityLinkMaskEnum peAssociatedEntityLink) { return (miLinkMask & (int)peAssociatedEntityLink) != 0; }

        /// <summary>Adds a custom field (a new column of the entity's table) or saves a field's settings; gives its ID.</summary>
        public int SaveAttribute(_IField poAttribute)
        {
            EngineField o = poAttribute as EngineField;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a field of this engine.");
            if (!mbIsCustomEntity) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Fields can only be added to a custom entity.");
            int iID = o.Save(Database, this);
            moAttributes = null;
            return iID;
        }

        /// <summary>Deletes a custom field with its column and its values.</summary>
        public bool DeleteAttribute(int plAttributeID, string psReason)
        {
            DataTable t = Database.Query("SELECT SchemaName FROM tblFieldList WHERE FieldID = @p0 AND EntityID = @p1", plAttributeID, miEntityTypeCode);
            if (t.Rows.Count == 0) return false;
            string sColumn = EngineDatabase.Str(t.Rows[0], "SchemaName");
            Database.Exec("ALTER TABLE " + msSchemaName + " DROP COLUMN " + sColumn);
            Database.Exec("DELETE FROM tblListData WHERE FieldID = @p0", plAttributeID);
            Database.Exec("DELETE FROM tblStringData WHERE FieldID = @p0", plAttributeID);
            Database.Exec("DELETE FROM tblFieldGroupLink WHERE FieldID = @p0", plAttributeID);
            Database.Exec("DELETE FROM tblFieldList WHERE FieldID = @p0", plAttributeID);
            moAttributes = null;
            return true;
        }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CEntityRelationshipListClass : EngineCollection<CRelationship>, CEntityRelationshipList
    {
        /// <summary>The list is keyed by the relationship's ID as text.</summary>
        protected override int IndexOfKey(string psKey)
        {
            return moItems.FindIndex(o => o.OID.ToString() == psKey);
        }

        public CRelationship GetRelationByAttribute(string plPrimaryEntityIDName, string plPrimaryAttributeIDName, string plRelatedEntityIDName, string plRelatedAttributeIDName)
        {
            foreach (CRelationship o in moItems)
            {
                CRelationshipClass r = (CRelationshipClass)o;
                if (String.Compare(r.PrimaryEntityName, plPrimaryEntityIDName, true) == 0 && String.Compare(r.PrimaryAttributeName, plPrimaryAttributeIDName, true) == 0
                    && String.Compare(r.RelatedEntityName, plRelatedEntityIDName, true) == 0 && String.Compare(r.RelatedAttributeName, plRelatedAttributeIDName, true) == 0)
                    return o;
            }
            return null;
        }
    }

    /// <summary>A relationship of two entities: the attribute of the primary one that the related one's attribute refers to.</summary>
    public partial class CRelationshipClass : CRelationship
    {
        private int miOID;

        public CRelationshipClass()
        {
        }

        internal CRelationshipClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "RelationshipID");
            PrimaryEntityTypeCode = EngineDatabase.Int(r, "PrimaryEntityTypeCode");
            PrimaryAttributeName = EngineDatabase.Str(r, "PrimaryAttributeName");
            RelatedEntityTypeCode = EngineDatabase.Int(r, "RelatedEntityTypeCode");
            RelatedAttributeName = EngineDatabase.Str(r, "RelatedAttributeName");
            PrimaryEntityName = EngineDatabase.Str(r, "PrimaryEntityName");
            RelatedEntityName = EngineDatabase.Str(r, "RelatedEntityName");
        }

        internal int PrimaryEntityTypeCode { get; set; }
        internal string PrimaryAttributeName { get; set; }
        internal int RelatedEntityTypeCode { get; set; }
        internal string RelatedAttributeName { get; set; }

        public int OID { get { return miOID; } }
        public string PrimaryEntityName { get; private set; }
        public string RelatedEntityName { get; private set; }

        internal int Save(EngineDatabase poDB)
        {
            if (miOID == 0)
                miOID = poDB.Insert("INSERT INTO tblRelationship (PrimaryEntityTypeCode, PrimaryAttributeName, RelatedEntityTypeCode, RelatedAttributeName) VALUES (@p0, @p1, @p2, @p3)", PrimaryEntityTypeCode, PrimaryAttributeName, RelatedEntityTypeCode, RelatedAttributeName);
            else
                poDB.Exec("UPDATE tblRelationship SET PrimaryEntityTypeCode = @p0, PrimaryAttributeName = @p1, RelatedEntityTypeCode = @p2, RelatedAttributeName = @p3 WHERE RelationshipID = @p4", PrimaryEntityTypeCode, PrimaryAttributeName, RelatedEntityTypeCode, RelatedAttributeName, miOID);
            return miOID;
        }
    }

    #endregion

    #region Privileges of custom entities

    public partial class CSecurityManagerClass
    {
        /// <summary>Privilege IDs of custom entities start here, above the privilege groups.</summary>
        private const int SECURE_ENTITY_PRIVILEGE_BASE = 10000;

        /// <summary>
        /// The privilege of a custom entity of a database, which roles are given at a level: the
        /// entity is registered as a secure entity (tblSecureEntity) on first use.
        /// </summary>
        public CPrivileges SecureEntityPrivileges(string psDBGUID, int plEntityTypeCode)
        {
            object o = Database.Scalar("SELECT SecureEntityID FROM tblSecureEntity WHERE EntityTypeCode = @p0 AND DBGUID = @p1", plEntityTypeCode, psDBGUID);
            int iID = (o != null) ? Convert.ToInt32(o) : Database.Insert("INSERT INTO tblSecureEntity (EntityTypeCode, DBGUID) VALUES (@p0, @p1)", plEntityTypeCode, psDBGUID);
            CPrivilegesClass oList = new CPrivilegesClass();
            oList.Add(new CPrivilegeClass(SECURE_ENTITY_PRIVILEGE_BASE + iID));
            return oList;
        }
    }

    #endregion

    #region Enumerations

    public partial class CEnumClass : EngineCollection<CElement>, CEnum
    {
        public int GetValue(string psLabel)
        {
            CElement o = moItems.Find(x => String.Compare(x.Label, psLabel, true) == 0);
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "No element is labelled '" + psLabel + "'.");
            return Int32.Parse(o.Value);
        }

        public string GetLabel(int plValue)
        {
            CElement o = moItems.Find(x => x.Value == plValue.ToString());
            return (o == null) ? string.Empty : o.Label;
        }
    }

    public partial class CElementClass : CElement
    {
        private readonly string msLabel;
        private readonly string msValue;

        public CElementClass()
        {
        }

        internal CElementClass(string psLabel, string psValue)
        {
            msLabel = psLabel;
            msValue = psValue;
        }

        public string Label { get { return msLabel; } }
        public string Value { get { return msValue; } }
    }

    #endregion
}
