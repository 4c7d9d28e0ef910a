// Stands in for the "mrg" data-access COM library (DbCatalog, DbQuery, DbCondition, ...), which
// SDK's SDKMigrationWrapper uses to copy tables and rows between databases. Only the members the
// wrapper calls. The work is done on SQLite through Mono's Mono.Data.Sqlite.
// Which database: the connection string's dblocation and dbname (as SDK's
// GenerateConnectionString writes them: "dbtype=...;dblocation=...;dbname=...;") pick the SQLite
// file <dblocation>/<dbname>, whatever dbtype says (Access, SQL Server, MySQL); a dblocation that
// is no path but a server's name stands for the folder of that name under ServerFolder, which the
// stand-in engine sets beside its master database. The stand-in engine keeps every database in
// that same file. DbFiles.PathOf is that one rule.
// Tables are copied for real (their CREATE statements and indexes, then the rows); pass-through
// SQL runs as given; query conditions become parameterised SQL. Values of BLOB-like columns (and
// any byte[] value) are read as DbBlob; DbBlob.text reads them as UTF-8.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace mrg
{
    public enum DataTypeGroupEnum
    {
        DB_DATA_TYPE_GROUP_INTEGER = 1,
        DB_DATA_TYPE_GROUP_STRING = 2,
        DB_DATA_TYPE_GROUP_VARIANT = 3
    }

    /// <summary>Numbered as the engine's ConditionOperatorEnum (idms20), which SDKMigrationWrapper casts to this.</summary>
    public enum DbConditionOperatorEnum
    {
        DB_COND_OPERATOR_EQUAL_TO = 1,
        DB_COND_OPERATOR_NOT_EQUAL_TO = 2,
        DB_COND_OPERATOR_GREATER_THAN_OR_EQUAL_TO = 6,
        DB_COND_OPERATOR_IN = 22
    }

    public enum DbLogicalOperatorEnum
    {
        DB_LOGICAL_OPERATOR_AND = 0,
        DB_LOGICAL_OPERATOR_OR = 1
    }

    /// <summary>The one rule for where a database lives: the SQLite file dblocation/dbname.</summary>
    public static class DbFiles
    {
        /// <summary>The one folder that holds a folder for each server's databases (none: the working folder).</summary>
        public static string ServerFolder { get; set; }

        public static string PathOf(string psLocation, string psName)
        {
            if (string.IsNullOrEmpty(psName)) return psLocation ?? "";
            if (string.IsNullOrEmpty(psLocation)) return psName;
            if (!Path.IsPathRooted(psLocation) && ServerFolder != null) psLocation = Path.Combine(ServerFolder, psLocation);
            return Path.Combine(psLocation, psName);
        }

        /// <summary>The file named by a "key=value;..." connection string.</summary>
        public static string PathOf(string psConnectionString)
        {
            string sLocation = null, sName = null;
            foreach (string sPart in (psConnectionString ?? "").Split(';'))
            {
                int i = sPart.IndexOf('=');
                if (i < 0) continue;
                string sKey = sPart.Substring(0, i).Trim().ToLowerInvariant();
                if (sKey == "dblocation") sLocation = sPart.Substring(i + 1).Trim();
                else if (sKey == "dbname") sName = sPart.Substring(i + 1).Trim();
            }
            return PathOf(sLocation, sName);
        }
    }

    public class DbCondition
    {
        public string AttributeName { get; set; }
        public DataTypeGroupEnum AttributeDataType { get; set; }
        public DbConditionOperatorEnum Operator { get; set; }
        public object Value { get; set; }
    }

    public class DbConditionClass : DbCondition { }

    public class DbConditions : IEnumerable
    {
        private readonly ArrayList moItems = new ArrayList();
        public void Add(DbCondition Item) { moItems.Add(Item); }
        public IEnumerator GetEnumerator() { return moItems.GetEnumerator(); }
    }

    public class DbConditionExpressions : IEnumerable
    {
        private readonly ArrayList moItems = new ArrayList();
        public void Add(DbConditionExpression Item) { moItems.Add(Item); }
        public IEnumerator GetEnumerator() { return moItems.GetEnumerator(); }
    }

    /// <summary>Conditions and nested expressions joined by one logical operator (AND unless set).</summary>
    public class DbConditionExpression
    {
        public DbConditions Conditions { get; } = new DbConditions();
        public DbConditionExpressions ConditionExpressions { get; } = new DbConditionExpressions();
        public DbLogicalOperatorEnum LogicalOperator { get; set; }

        internal string ToSql(SqliteCommand poCommand)
        {
            List<string> oParts = new List<string>();
            foreach (DbCondition oCondition in Conditions) oParts.Add(ConditionSql(oCondition, poCommand));
            foreach (DbConditionExpression oChild in ConditionExpressions)
            {
                string s = oChild.ToSql(poCommand);
                if (s.Length > 0) oParts.Add("(" + s + ")");
            }
            return string.Join(LogicalOperator == DbLogicalOperatorEnum.DB_LOGICAL_OPERATOR_OR ? " OR " : " AND ", oParts);
        }

        private static string ConditionSql(DbCondition poCondition, SqliteCommand poCommand)
        {
            string sColumn = DbCatalog.Quote(poCondition.AttributeName);
            if (poCondition.Operator == DbConditionOperatorEnum.DB_COND_OPERATOR_IN)
            {
                List<string> oNames = new List<string>();
                foreach (string sValue in Convert.ToString(poCondition.Value).Split(','))
                    if (sValue.Trim().Length > 0) oNames.Add(DbCatalog.AddParameter(poCommand, Typed(poCondition.AttributeDataType, sValue.Trim())));
                return oNames.Count == 0 ? "0 = 1" : sColumn + " IN (" + string.Join(", ", oNames) + ")";
            }
            string sOperator;
            switch (poCondition.Operator)
            {
                case DbConditionOperatorEnum.DB_COND_OPERATOR_NOT_EQUAL_TO: sOperator = " <> "; break;
                case DbConditionOperatorEnum.DB_COND_OPERATOR_GREATER_THAN_OR_EQUAL_TO: sOperator = " >= "; break;
                default: sOperator = " = "; break;
            }
            return sColumn + sOperator + DbCatalog.AddParameter(poCommand, Typed(poCondition.AttributeDataType, poCondition.Value));
        }

        private static object Typed(DataTypeGroupEnum peType, object poValue)
        {
            if (poValue == null) return DBNull.Value;
            if (peType == DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER) return Convert.ToInt64(poValue);
            if (peType == DataTypeGroupEnum.DB_DATA_TYPE_GROUP_STRING) return Convert.ToString(poValue);
            return poValue;
        }
    }

    public class DbConditionExpressionClass : DbConditionExpression { }

    public class DbQuery
    {
        public string TableName { get; set; }
        /// <summary>At most this many rows; 0 or less means all.</summary>
        public int MaxRows { get; set; }
        /// <summary>Comma-separated column names; empty means every column.</summary>
        public string ColumnSet { get; set; }
        public DbConditionExpression Criteria { get; set; }
    }

    public class DbQueryClass : DbQuery { }

    public class DbBlob
    {
        internal object Data;
        public string text
        {
            get { byte[] a = Data as byte[]; return a != null ? Encoding.UTF8.GetString(a) : Convert.ToString(Data); }
        }
    }

    public class DbBlobClass : DbBlob { }

    /// <summary>One row of a DbDataSet, read and written by column name.</summary>
    public class DbDataRow
    {
        internal readonly DataRow Row;
        internal readonly DbDataSet Set;

        internal DbDataRow(DbDataSet poSet, DataRow poRow) { Set = poSet; Row = poRow; }

        public object this[string Name]
        {
            get
            {
                object o = Row[Name];
                if (o is byte[] || (Set.BlobColumns.Contains(Name) && o != DBNull.Value)) return new DbBlob { Data = o };
                return o;
            }
            set
            {
                DbBlob oBlob = value as DbBlob;
                Row[Name] = oBlob != null ? oBlob.Data : (value ?? DBNull.Value);
            }
        }
    }

    public class DbDataRows : IEnumerable
    {
        private readonly DbDataSet moSet;
        internal DbDataRows(DbDataSet poSet) { moSet = poSet; }
        public int Count { get { return moSet.Table.Rows.Count; } }
        public DbDataRow Item(int Index) { return new DbDataRow(moSet, moSet.Table.Rows[Index]); }
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return Item(i); }
    }

    /// <summary>Rows read from one table, over a DataTable.</summary>
    public class DbDataSet
    {
        internal readonly DataTable Table = new DataTable();
        internal readonly HashSet<string> BlobColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public DbDataRows Rows { get { return new DbDataRows(this); } }
    }

    public class DbTable
    {
        internal string Sql;
        internal List<string> IndexSql = new List<string>();
        public string TableName { get; internal set; }
    }

    public class DbTables : IEnumerable
    {
        private readonly List<DbTable> moTables;
        internal DbTables(List<DbTable> poTables) { moTables = poTables; }
        public int Count { get { return moTables.Count; } }
        public bool Exist(string Name) { return Find(Name) != null; }

        /// <summary>By position (from 0) or by name.</summary>
        public DbTable Item(object Index)
        {
            if (Index is string) return Find((string)Index);
            return moTables[Convert.ToInt32(Index)];
        }

        private DbTable Find(string psName)
        {
            return moTables.Find(t => string.Equals(t.TableName, psName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator() { return moTables.GetEnumerator(); }
    }

    /// <summary>One database (one SQLite file), opened per call or held open by a transaction.</summary>
    public class DbCatalog
    {
        private string msFile;
        private SqliteConnection moConnection;
        private SqliteTransaction moTransaction;

        internal static string Quote(string psName) { return "\"" + (psName ?? "").Replace("\"", "\"\"") + "\""; }

        internal static string AddParameter(SqliteCommand poCommand, object poValue)
        {
            string sName = "@p" + poCommand.Parameters.Count;
            poCommand.Parameters.Add(new SqliteParameter(sName, poValue ?? DBNull.Value));
            return sName;
        }

        public bool Init(string ConnectionString)
        {
            msFile = DbFiles.PathOf(ConnectionString);
            return msFile.Length > 0;
        }

        /// <summary>Makes the database file; false when it already holds tables.</summary>
        public bool Create()
        {
            if (File.Exists(msFile) && Tables().Count > 0) return false;
            string sFolder = Path.GetDirectoryName(Path.GetFullPath(msFile));
            Directory.CreateDirectory(sFolder);
            return Run(c => true);
        }

        public void BeginTransaction()
        {
            if (moConnection != null) return;
            moConnection = Open();
            moTransaction = moConnection.BeginTransaction();
        }

        public void EndTransaction()
        {
            if (moConnection == null) return;
            moTransaction.Commit();
            moConnection.Dispose();
            moConnection = null;
            moTransaction = null;
        }

        private SqliteConnection Open()
        {
            SqliteConnection oConnection = new SqliteConnection("Data Source=" + msFile + ";Version=3");
            oConnection.Open();
            return oConnection;
        }

        private T Run<T>(Func<SqliteConnection, T> poWork)
        {
            if (moConnection != null) return poWork(moConnection);
            using (SqliteConnection oConnection = Open()) return poWork(oConnection);
        }

        private SqliteCommand Command(SqliteConnection poConnection, string psSql)
        {
            SqliteCommand oCommand = poConnection.CreateCommand();
            oCommand.CommandText = psSql;
            if (moConnection == poConnection) oCommand.Transaction = moTransaction;
            return oCommand;
        }

        public DbTables Tables()
        {
            return Run(c =>
            {
                List<DbTable> oTables = new List<DbTable>();
                using (SqliteCommand oCommand = Command(c, "SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name"))
                using (SqliteDataReader oReader = oCommand.ExecuteReader())
                    while (oReader.Read()) oTables.Add(new DbTable { TableName = oReader.GetString(0), Sql = oReader.GetString(1) });
                using (SqliteCommand oCommand = Command(c, "SELECT tbl_name, sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL"))
                using (SqliteDataReader oReader = oCommand.ExecuteReader())
                    while (oReader.Read())
                    {
                        string sTable = oReader.GetString(0);
                        DbTable oTable = oTables.Find(t => string.Equals(t.TableName, sTable, StringComparison.OrdinalIgnoreCase));
                        if (oTable != null) oTable.IndexSql.Add(oReader.GetString(1));
                    }
                return new DbTables(oTables);
            });
        }

        /// <summary>Creates the table (and its indexes) of another catalog in this one, without rows.</summary>
        public bool ImportTable(DbTable Table)
        {
            return Run(c =>
            {
                using (SqliteCommand oCommand = Command(c, Table.Sql)) oCommand.ExecuteNonQuery();
                foreach (string sIndex in Table.IndexSql)
                    using (SqliteCommand oCommand = Command(c, sIndex)) oCommand.ExecuteNonQuery();
                return true;
            });
        }

        public int GetDataRowCount(string TableName)
        {
            return Run(c => { using (SqliteCommand oCommand = Command(c, "SELECT COUNT(*) FROM " + Quote(TableName))) return Convert.ToInt32(oCommand.ExecuteScalar()); });
        }

        public bool ClearData(string TableName)
        {
            return Run(c => { using (SqliteCommand oCommand = Command(c, "DELETE FROM " + Quote(TableName))) oCommand.ExecuteNonQuery(); return true; });
        }

        public bool PassThroughQuery(string Query)
        {
            return Run(c => { using (SqliteCommand oCommand = Command(c, Query)) oCommand.ExecuteNonQuery(); return true; });
        }

        public DbDataSet ExportData(string TableName)
        {
            return ExportDataByQuery(new DbQuery { TableName = TableName });
        }

        public DbDataSet ExportDataByQuery(DbQuery Query)
        {
            return Run(c =>
            {
                using (SqliteCommand oCommand = Command(c, ""))
                {
                    string sColumns = "*";
                    if (!string.IsNullOrEmpty(Query.ColumnSet))
                    {
                        List<string> oColumns = new List<string>();
                        foreach (string s in Query.ColumnSet.Split(',')) if (s.Trim().Length > 0) oColumns.Add(Quote(s.Trim()));
                        sColumns = string.Join(", ", oColumns);
                    }
                    string sSql = "SELECT " + sColumns + " FROM " + Quote(Query.TableName);
                    string sWhere = Query.Criteria == null ? "" : Query.Criteria.ToSql(oCommand);
                    if (sWhere.Length > 0) sSql += " WHERE " + sWhere;
                    if (Query.MaxRows > 0) sSql += " LIMIT " + Query.MaxRows;
                    oCommand.CommandText = sSql;
                    DbDataSet oSet = new DbDataSet();
                    using (SqliteDataReader oReader = oCommand.ExecuteReader())
                    {
                        for (int i = 0; i < oReader.FieldCount; i++)
                        {
                            oSet.Table.Columns.Add(oReader.GetName(i), typeof(object));
                            string sType = (oReader.GetDataTypeName(i) ?? "").ToUpperInvariant();
                            if (sType.Contains("BLOB") || sType.Contains("BINARY") || sType.Contains("IMAGE") || sType.Contains("MEMO") || sType.Contains("NTEXT") || sType.Contains("LONG"))
                                oSet.BlobColumns.Add(oReader.GetName(i));
                        }
                        object[] aValues = new object[oReader.FieldCount];
                        while (oReader.Read())
                        {
                            oReader.GetValues(aValues);
                            oSet.Table.Rows.Add(aValues);
                        }
                    }
                    return oSet;
                }
            });
        }

        /// <summary>Inserts every row of the set into the table, column by column name.</summary>
        public bool ImportData(string TableName, DbDataSet DataSet)
        {
            return Run(c =>
            {
                foreach (DataRow oRow in DataSet.Table.Rows) Insert(c, TableName, oRow);
                return true;
            });
        }

        /// <summary>Inserts one row; the set gives the table's layout.</summary>
        public bool ImportDataRow(string TableName, DbDataSet DataSet, DbDataRow DataRow)
        {
            return Run(c => { Insert(c, TableName, DataRow.Row); return true; });
        }

        private void Insert(SqliteConnection poConnection, string psTable, DataRow poRow)
        {
            using (SqliteCommand oCommand = Command(poConnection, ""))
            {
                List<string> oColumns = new List<string>(), oValues = new List<string>();
                foreach (DataColumn oColumn in poRow.Table.Columns)
                {
                    oColumns.Add(Quote(oColumn.ColumnName));
                    oValues.Add(AddParameter(oCommand, poRow[oColumn]));
                }
                oCommand.CommandText = "INSERT INTO " + Quote(psTable) + " (" + string.Join(", ", oColumns) + ") VALUES (" + string.Join(", ", oValues) + ")";
                oCommand.ExecuteNonQuery();
            }
        }

        /// <summary>Writes the row's other columns to the rows whose AttributeName column equals AttributeValue.</summary>
        public bool UpdateDataByAttribute(string TableName, DbDataSet DataSet, DbDataRow DataRow, string AttributeName, string AttributeValue)
        {
            return Run(c =>
            {
                using (SqliteCommand oCommand = Command(c, ""))
                {
                    List<string> oSets = new List<string>();
                    foreach (DataColumn oColumn in DataRow.Row.Table.Columns)
                        if (!string.Equals(oColumn.ColumnName, AttributeName, StringComparison.OrdinalIgnoreCase))
                            oSets.Add(Quote(oColumn.ColumnName) + " = " + AddParameter(oCommand, DataRow.Row[oColumn]));
                    oCommand.CommandText = "UPDATE " + Quote(TableName) + " SET " + string.Join(", ", oSets) + " WHERE " + Quote(AttributeName) + " = " + AddParameter(oCommand, AttributeValue);
                    return oCommand.ExecuteNonQuery() > 0;
                }
            });
        }
    }

    public class DbCatalogClass : DbCatalog { }
}
