// Stand-in engine (idms20): the collections the engine hands out and the translation of a query
// object (CQuery: criteria of conditions and condition expressions) into a parameterized WHERE
// clause over a table of the SQLite database. Also the query objects the program builds
// (CQuery, Condition, ConditionExpression, COrderExpression and their lists).
namespace idms20
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    /// <summary>
    /// Base of the engine's collections: Item and Exist take a zero-based index.
    /// </summary>
    public abstract class EngineCollection<T> : IEnumerable
    {
        internal readonly List<T> moItems = new List<T>();

        public int Count { get { return moItems.Count; } }

        public bool Exist(object pvIndexKey)
        {
            int i = Index(pvIndexKey);
            return i >= 0 && i < moItems.Count;
        }

        public T Item(object pvIndexKey)
        {
            int i = Index(pvIndexKey);
            if (i < 0 || i >= moItems.Count)
                throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "Index " + Convert.ToString(pvIndexKey) + " is out of range.");
            return moItems[i];
        }

        public IEnumerator GetEnumerator()
        {
            return moItems.GetEnumerator();
        }

        public void Add(T poItem)
        {
            moItems.Add(poItem);
        }

        public void Remove(object pvIndexKey)
        {
            moItems.RemoveAt(Index(pvIndexKey));
        }

        private static int Index(object pvIndexKey)
        {
            if (pvIndexKey is int || pvIndexKey is short || pvIndexKey is long) return Convert.ToInt32(pvIndexKey);
            throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The collection is indexed by position.");
        }
    }

    /// <summary>
    /// Builds the WHERE clause of a query object over a table, taking the values as parameters.
    /// Attribute names must be columns of the table.
    /// </summary>
    internal static class EngineQuery
    {
        internal static string Where(EngineDatabase poDB, string psTable, dmsHelper.IQuery poQuery, List<object> poArgs)
        {
            CQuery oQuery = poQuery as CQuery;
            if (oQuery == null || oQuery.Criteria == null) return string.Empty;

            HashSet<string> oColumns = Columns(poDB, psTable);
            string sWhere = Expression(oQuery.Criteria, oColumns, poArgs);
            return (sWhere.Length == 0) ? string.Empty : " WHERE " + sWhere;
        }

        internal static string Limit(dmsHelper.IQuery poQuery)
        {
            CQuery oQuery = poQuery as CQuery;
            return (oQuery != null && oQuery.MaxRows > 0) ? " LIMIT " + oQuery.MaxRows.ToString() : string.Empty;
        }

        internal static HashSet<string> Columns(EngineDatabase poDB, string psTable)
        {
            HashSet<string> oColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in poDB.Query("PRAGMA table_info(" + psTable + ")").Rows)
                oColumns.Add(Convert.ToString(r["name"]));
            return oColumns;
        }

        private static string Expression(ConditionExpression poExpression, HashSet<string> poColumns, List<object> poArgs)
        {
            string sJoin = (poExpression.LogicalOperator == LogicalOperatorEnum.dloOr) ? " OR " : " AND ";
            List<string> oParts = new List<string>();

            if (poExpression.Conditions != null)
            {
                for (int i = 0; i < poExpression.Conditions.Count; i++)
                    oParts.Add(Condition(poExpression.Conditions.Item(i), poColumns, poArgs));
            }
            if (poExpression.ConditionExpressions != null)
            {
                for (int i = 0; i < poExpression.ConditionExpressions.Count; i++)
                {
                    string s = Expression(poExpression.ConditionExpressions.Item(i), poColumns, poArgs);
                    if (s.Length > 0) oParts.Add("(" + s + ")");
                }
            }

            string sResult = String.Join(sJoin, oParts.ToArray());
            if (poExpression.LogicalOperator == LogicalOperatorEnum.dloNot && sResult.Length > 0) sResult = "NOT (" + sResult + ")";
            return sResult;
        }

        private static string Condition(Condition poCondition, HashSet<string> poColumns, List<object> poArgs)
        {
            string sColumn = poCondition.AttributeName;
            if (sColumn == null || !poColumns.Contains(sColumn))
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Unknown attribute '" + sColumn + "'.");

            string p = "@p" + poArgs.Count;
            object oValue = poCondition.Value;
            switch (poCondition.Operator)
            {
                case ConditionOperatorEnum.ConditionOperatorEqualTo:
                case ConditionOperatorEnum.coItemEqual:
                case ConditionOperatorEnum.coLiteralEquals:
                    poArgs.Add(oValue); return sColumn + " = " + p;
                case ConditionOperatorEnum.coNotEqual:
                case ConditionOperatorEnum.coItemNotEqual:
                case ConditionOperatorEnum.coLiteralNotEquals:
                    poArgs.Add(oValue); return sColumn + " <> " + p;
                case ConditionOperatorEnum.coGreaterThan: poArgs.Add(oValue); return sColumn + " > " + p;
                case ConditionOperatorEnum.coGreaterThanOrEqual: poArgs.Add(oValue); return sColumn + " >= " + p;
                case ConditionOperatorEnum.coLessThan: poArgs.Add(oValue); return sColumn + " < " + p;
                case ConditionOperatorEnum.coLessThanOrEqual: poArgs.Add(oValue); return sColumn + " <= " + p;
                case ConditionOperatorEnum.coLike:
                case ConditionOperatorEnum.coIsLike:
                case ConditionOperatorEnum.coMatches:
                    poArgs.Add(oValue); return sColumn + " LIKE " + p;
                case ConditionOperatorEnum.coNotLike:
                case ConditionOperatorEnum.coIsNotLike:
                case ConditionOperatorEnum.coNotMatches:
                    poArgs.Add(oValue); return sColumn + " NOT LIKE " + p;
                case ConditionOperatorEnum.coContains: poArgs.Add(oValue); return sColumn + " LIKE '%' || " + p + " || '%'";
                case ConditionOperatorEnum.coStartsWith: poArgs.Add(oValue); return sColumn + " LIKE " + p + " || '%'";
                case ConditionOperatorEnum.coNotStartsWith: poArgs.Add(oValue); return sColumn + " NOT LIKE " + p + " || '%'";
                case ConditionOperatorEnum.coEnds_In: poArgs.Add(oValue); return sColumn + " LIKE '%' || " + p;
                case ConditionOperatorEnum.coNotEnds_In: poArgs.Add(oValue); return sColumn + " NOT LIKE '%' || " + p;
                case ConditionOperatorEnum.coIsNull: return sColumn + " IS NULL";
                case ConditionOperatorEnum.coIsBlank: return sColumn + " = ''";
                case ConditionOperatorEnum.coIsNullOrBlank: return "(" + sColumn + " IS NULL OR " + sColumn + " = '')";
                case ConditionOperatorEnum.coIsNotNullNorBlank: return "(" + sColumn + " IS NOT NULL AND " + sColumn + " <> '')";
                default:
                    throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Condition operator " + poCondition.Operator + " is not supported.");
            }
        }
    }

    #region Query objects

    public partial class CQueryClass : CQuery, _IXMLSerializer, dmsHelper.IQuery
    {
        private ConditionExpression moCriteria = new ConditionExpressionClass();
        private COrderExpressionListClass moOrderBy = new COrderExpressionListClass();
        private CJoinExpressionsClass moJoin = new CJoinExpressionsClass();

        public int EntityTypeCode { get { return 0; } }
        public ColumnSetEnum ColumnSet { get; set; }
        public ConditionExpression Criteria { get { return moCriteria; } set { moCriteria = value; } }
        public string EntityName { get; set; }
        public CJoinExpressions Join { get { return moJoin; } }
        public int MaxRows { get; set; }
        public COrderExpressionList OrderBy { get { return moOrderBy; } }

        public string Serialize() { throw new NotSupportedException(); }
        public void Deserialize(string psXML) { throw new NotSupportedException(); }

    }

    public partial class ConditionClass : Condition
    {
        public string AttributeName { get; set; }
        public ConditionOperatorEnum Operator { get; set; }
        public object Value { get; set; }
    }

    public partial class ConditionExpressionClass : ConditionExpression
    {
        private readonly EngineConditions moConditions = new EngineConditions();
        private readonly CConditionExpressionsClass moExpressions = new CConditionExpressionsClass();

        public _Conditions Conditions { get { return moConditions; } }
        public CConditionExpressions ConditionExpressions { get { return moExpressions; } }
        public LogicalOperatorEnum LogicalOperator { get; set; }
    }

    /// <summary>The conditions of a condition expression.</summary>
    public class EngineConditions : EngineCollection<Condition>, _Conditions
    {
    }

    public partial class CConditionExpressionsClass : EngineCollection<ConditionExpression>, CConditionExpressions
    {
    }

    public partial class COrderExpressionClass : COrderExpression
    {
        public string AttributeName { get; set; }
        public SortOrderEnum SortOrder { get; set; }
    }

    public partial class COrderExpressionListClass : EngineCollection<COrderExpression>, COrderExpressionList
    {
    }

    #endregion
}
