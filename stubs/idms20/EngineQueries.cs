// Stand-in engine (idms20): saved queries (tblQueries: a name and the query as XML) and the query
// manager that saves, lists, reads and deletes them.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>Look-ups of the data database that several managers share.</summary>
    internal static class EngineQueries
    {
        /// <summary>The engine database of a manager's DB property (a CDB or CMasterDB).</summary>
        internal static EngineDatabase Of(object poDB)
        {
            IEngineDatabase o = poDB as IEngineDatabase;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No database is open.");
            EngineSchema.Ensure(o.Database);
            return o.Database;
        }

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

        /// <summary>Saves a new query or the query and name of a read one; gives its ID.</summary>
        public int SaveQuery(CQueryListItem poQueryList)
        {
            EngineDatabase oDB = EngineQueries.Of(DB);
            CQueryListItemClass o = poQueryList as CQueryListItemClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a saved query of this engine.");
            if (String.IsNullOrEmpty(o.QueryName) || o.QueryName.Trim().Length == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The query has no name.");
            CQueryClass oQuery = o.Query as CQueryClass;
            if (oQuery == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The saved query has no query.");
            // The query must run: an attribute its entity does not have is refused here.
            string sTable = TableOf(oDB, oQuery.EntityName);
            EngineQuery.Where(oDB, sTable, oQuery, new List<object>());

            DateTime dNow = DateTime.Now;
            if (o.OID == 0)
                o.Stored(oDB.Insert("INSERT INTO tblQueries (QueryName, EntityName, QueryXML, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p3)", o.QueryName, oQuery.EntityName, oQuery.Serialize(), dNow), dNow);
            else
                oDB.Exec("UPDATE tblQueries SET QueryName = @p0, EntityName = @p1, QueryXML = @p2, ModifiedDate = @p3 WHERE QueryID = @p4", o.QueryName, oQuery.EntityName, oQuery.Serialize(), dNow, o.OID);
            return o.OID;
        }

        /// <summary>The table a query's entity name stands for: a custom entity's the document table's for a document type.</summary>
        private static string TableOf(EngineDatabase poDB, string psEntityName)
        {
            DataRow r = EngineSchema.CustomEntity(poDB, psEntityName);
            if (r != null && EngineDatabase.Int(r, "EntityType") == (int)EntityTypeEnum.esdkDocTypeID) return "tblDocument";
            if (r != null) return EngineDatabase.Str(r, "SchemaName");
            if (poDB.Scalar("SELECT name FROM sqlite_master WHERE type = 'table' AND name = @p0", psEntityName ?? string.Empty) == null)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Unknown entity '" + psEntityName + "'.");
            return psEntityName;
        }

        public bool DeleteQuery(_IEntity poQueryList, string psReason)
        {
            return EngineQueries.Of(DB).Exec("DELETE FROM tblQueries WHERE QueryID = @p0", poQueryList.EntityID) > 0;
        }

        /// <summary>The saved queries that match the query, by name.</summary>
        public CQueryList BulkRetriveQueries(dmsHelper.IQuery poQuery)
        {
            EngineDatabase oDB = EngineQueries.Of(DB);
            List<object> oArgs = new List<object>();
            string sSql = "SELECT * FROM tblQueries" + EngineQuery.Where(oDB, "tblQueries", poQuery, oArgs) + EngineQuery.OrderBy(oDB, "tblQueries", poQuery, "QueryName") + EngineQuery.Limit(poQuery);
            CQueryListClass oList = new CQueryListClass();
            foreach (DataRow r in oDB.Query(sSql, oArgs.ToArray()).Rows) oList.Add(new CQueryListItemClass(r));
            return oList;
        }

        /// <summary>The saved query of an ID, null when there is none.</summary>
        public CQueryListItem RetriveQuery(int plQueryID)
        {
            DataTable t = EngineQueries.Of(DB).Query("SELECT * FROM tblQueries WHERE QueryID = @p0", plQueryID);
            return (t.Rows.Count == 0) ? null : new CQueryListItemClass(t.Rows[0]);
        }

        public object ExecuteQuery(CQuery poQuery) { throw new NotSupportedException(); }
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
        private int miOID;
        private DateTime mdCreated;
        private DateTime mdModified;

        public CQueryListItemClass()
        {
        }

        internal CQueryListItemClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "QueryID");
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
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.QueryDefinition; } }

        public _ISecurityPrincipal Creator { get { throw new NotSupportedException(); } }
        public _ISecurityPrincipal ModifiedBy { get { throw new NotSupportedException(); } }
        public _ISecurityPrincipal Owner { get { throw new NotSupportedException(); } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return QueryName; } }
        public string EntityTypeName { get { return "Query"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    #endregion
}
