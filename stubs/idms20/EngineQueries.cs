// Stand-in engine (idms20): saved queries (tblQueries: a name and the query as XML) and the query
// manager that saves, lists, reads and deletes them, and runs a query on any entity.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>Look-ups of the data database that several managers share.</summary>
    internal static class EngineQueries
    {
        /// <summary>The number of documents of a document type.</summary>
        internal static int DocumentsOfType(EngineDatabase poDB, int piEntityTypeCode)
        {
            return Convert.ToInt32(poDB.Scalar("SELECT COUNT(*) FROM tblDocument WHERE DocTypeCode = @p0", piEntityTypeCode));
        }
    }

    #region Saved queries

    public partial class CQueryManagerClass : CQueryManager
    {
        /// <summary>The data database whose saved queries are read and written.</summary>
        public object DB { get; set; }

        private CDBClass Open
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No database is open.");
                EngineSchema.Ensure(o.Database);
                return o;
            }
        }

        /// <summary>Saves a new query or the query and name of a read one; gives its ID.</summary>
        public int SaveQuery(CQueryListItem poQueryList)
        {
            EngineDatabase oDB = Open.Database;
            CQueryListItemClass o = poQueryList as CQueryListItemClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a saved query of this engine.");
            if (String.IsNullOrEmpty(o.QueryName) || o.QueryName.Trim().Length == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The query has no name.");
            CQueryClass oQuery = o.Query as CQueryClass;
            if (oQuery == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The saved query has no query.");
            // The query must run: an attribute its entity does not have is refused here.
            string sTable = TableOf(oDB, oQuery.EntityName);
            EngineQuery.Where(oDB, sTable, oQuery, new List<object>());

            DateTime dNow = DateTime.Now;
            int iUserID = Open.UserID;
            object oType = oDB.Scalar("SELECT EntityTypeCode FROM tblEntity WHERE EntitySchemaName = @p0", oQuery.EntityName ?? string.Empty);
            if (o.OID == 0)
                o.Stored(oDB.Insert("INSERT INTO tblQueries (QueryName, EntityName, EntityTypeCode, QueryXML, OwnerID, CreatorID, ModifiedByUserID, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p4, @p5, @p5)", o.QueryName, oQuery.EntityName, oType, oQuery.Serialize(), iUserID, dNow), dNow);
            else
                oDB.Exec("UPDATE tblQueries SET QueryName = @p0, EntityName = @p1, EntityTypeCode = @p2, QueryXML = @p3, ModifiedByUserID = @p4, ModifiedDate = @p5 WHERE QueryID = @p6", o.QueryName, oQuery.EntityName, oType, oQuery.Serialize(), iUserID, dNow, o.OID);
            return o.OID;
        }

        /// <summary>The table a query's entity name stands for: a custom entity's the document table's for a document type.</summary>
        private static string TableOf(EngineDatabase poDB, string psEntityName)
        {
            DataRow r = EngineSchema.CustomEntity(poDB, psEntityName);
            if (r != null && EngineDatabase.Int(r, "EntityType") == (int)EntityTypeEnum.esdkDocTypeID) return "tblDocument";
            if (r != null) return EngineDatabase.Str(r, "EntitySchemaName");
            if (poDB.Scalar("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0", psEntityName ?? string.Empty) == null)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Unknown entity '" + psEntityName + "'.");
            return psEntityName;
        }

        public bool DeleteQuery(_IEntity poQueryList, string psReason)
        {
            return Open.Database.Exec("DELETE FROM tblQueries WHERE QueryID = @p0", poQueryList.EntityID) > 0;
        }

        /// <summary>The saved queries that match the query, by name.</summary>
        public CQueryList BulkRetriveQueries(dmsHelper.IQuery poQuery)
        {
            EngineDatabase oDB = Open.Database;
            List<object> oArgs = new List<object>();
            string sSql = "SELECT * FROM tblQueries" + EngineQuery.Where(oDB, "tblQueries", poQuery, oArgs) + EngineQuery.OrderBy(oDB, "tblQueries", poQuery, "QueryName") + EngineQuery.Limit(poQuery);
            CQueryListClass oList = new CQueryListClass();
            foreach (DataRow r in oDB.Query(sSql, oArgs.ToArray()).Rows) oList.Add(new CQueryListItemClass(Open, r));
            return oList;
        }

        /// <summary>The saved query of an ID, null when there is none.</summary>
        public CQueryListItem RetriveQuery(int plQueryID)
        {
            DataTable t = Open.Database.Query("SELECT * FROM tblQueries WHERE QueryID = @p0", plQueryID);
            return (t.Rows.Count == 0) ? null : new CQueryListItemClass(Open, t.Rows[0]);
        }

        /// <summary>
        /// The items of the query's entity that match it, as entities (ID and name) to walk with
        /// the entity iterator: a stack type's items, a document type's documents, the rows of a
        /// table of the database.
        /// </summary>
        public object ExecuteQuery(CQuery poQuery)
        {
            CDBClass oDB = Open;
            EngineDatabase d = oDB.Database;
            string sTable = TableOf(d, poQuery.EntityName);
            DataRow rEntity = EngineSchema.CustomEntity(d, poQuery.EntityName);
            CEntityItemListClass oList = new CEntityItemListClass();
            List<object> oArgs = new List<object>();
            string sKey = EngineSchema.KeyColumn(d, sTable);
            dmsHelper.IQuery oQuery = poQuery as dmsHelper.IQuery;
            string sSql = "SELECT * FROM " + sTable + EngineQuery.Where(d, sTable, oQuery, oArgs) + EngineQuery.OrderBy(d, sTable, oQuery, sKey) + EngineQuery.Limit(oQuery);
            DataTable t = d.Query(sSql, oArgs.ToArray());

            if (rEntity != null && EngineDatabase.Int(rEntity, "EntityType") != (int)EntityTypeEnum.esdkDocTypeID)
            {
                CEntityClass oEntity = new CEntityClass(d, rEntity);
                foreach (DataRow r in t.Rows) oList.Add(new CDataListItemClass(oDB, oEntity, r));
                return oList;
            }
            if (sTable == "tblDocument")
            {
                foreach (DataRow r in t.Rows) oList.Add(CDocTypeClass.Of(oDB, r));
                return oList;
            }

            // Any other table: the key and the first column that names the row.
            object oType = d.Scalar("SELECT EntityTypeCode FROM tblEntity WHERE EntitySchemaName = @p0", sTable);
            string sName = sKey;
            foreach (DataColumn c in t.Columns)
            {
                if (c.ColumnName.EndsWith("Name", StringComparison.OrdinalIgnoreCase) || c.ColumnName.EndsWith("Title", StringComparison.OrdinalIgnoreCase)) { sName = c.ColumnName; break; }
            }
            foreach (DataRow r in t.Rows)
            {
                CEntityProxyClass o = new CEntityProxyClass();
                o.EntityTypeCode = (oType == null) ? 0 : Convert.ToInt32(oType);
                o.EntityID = EngineDatabase.Int(r, sKey);
                o.EntityIDName = EngineDatabase.Str(r, sName);
                oList.Add(o);
            }
            return oList;
        }
        public string ExecuteScalarQuery(CQuery poQuery) { throw new NotSupportedException(); }
    }

    public partial class CQueryListClass : EngineList<CQueryListItem>, CQueryList
    {
        protected override int IndexOfKey(string psKey)
        {
            return moItems.FindIndex(o => o.OID.ToString() == psKey);
        }
    }

    public partial class CQueryListItemClass : CQueryListItem, dmsHelper.IPersist, IEntity
    {
        private CDBClass moDB;
        private int miOID;
        private int miEntityTypeCode;
        private int miOwnerID;
        private int miCreatorID;
        private int miModifiedByID;
        private DateTime mdCreated;
        private DateTime mdModified;

        public CQueryListItemClass()
        {
        }

        internal CQueryListItemClass(CDBClass poDB, DataRow r)
        {
            moDB = poDB;
            miOID = EngineDatabase.Int(r, "QueryID");
            miEntityTypeCode = EngineDatabase.Int(r, "EntityTypeCode");
            miOwnerID = EngineDatabase.Int(r, "OwnerID");
            miCreatorID = EngineDatabase.Int(r, "CreatorID");
            miModifiedByID = EngineDatabase.Int(r, "ModifiedByUserID");
            QueryName = EngineDatabase.Str(r, "QueryName");
            mdCreated = EngineDatabase.Date(r, "CreatedDate");
            mdModified = EngineDatabase.Date(r, "ModifiedDate");
            CQueryClass oQuery = new CQueryClass();
            oQuery.Deserialize(EngineDatabase.Str(r, "QueryXML"));
            Query = oQuery;
        }

        internal void Stored(int piOID, DateTime pdNow)
        {
            miOID = piOID;
            mdCreated = pdNow;
            mdModified = pdNow;
        }

        public DateTime CreatedDate { get { return mdCreated; } }
        public DateTime ModifiedDate { get { return mdModified; } }
        public int OID { get { return miOID; } }
        public CQuery Query { get; set; }
        public string QueryName { get; set; }
        /// <summary>Type code of the entity the query is on.</summary>
        public int EntityTypeCode { get { return miEntityTypeCode; } }

        public _ISecurityPrincipal Creator { get { return User(miCreatorID); } }
        public _ISecurityPrincipal ModifiedBy { get { return User(miModifiedByID); } }
        public _ISecurityPrincipal Owner { get { return User(miOwnerID); } }

        private _ISecurityPrincipal User(int piUserID)
        {
            return (moDB == null) ? null : EngineDocuments.User(moDB, piUserID) as _ISecurityPrincipal;
        }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return QueryName; } }
        int _IEntity.EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.QueryDefinition; } }
        public string EntityTypeName { get { return "Query"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    #endregion

    /// <summary>Entities of any kind, the result of a generic query.</summary>
    public partial class CEntityItemListClass : EngineList<_IEntity>, CEntityItemList
    {
    }
}
