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
    using System.Globalization;
    using System.Text;
    using System.Xml;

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

        private int Index(object pvIndexKey)
        {
            if (pvIndexKey is int || pvIndexKey is short || pvIndexKey is long) return Convert.ToInt32(pvIndexKey);
            if (pvIndexKey is string) return IndexOfKey((string)pvIndexKey);
            throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The collection is indexed by position.");
        }

        /// <summary>Position of the item of a text key (its ID); -1 for a collection indexed by position only.</summary>
        protected virtual int IndexOfKey(string psKey)
        {
            return -1;
        }
    }

    /// <summary>
    /// Builds the WHERE and ORDER BY clauses of a query object over a table, taking the values as
    /// parameters. Attribute names must be columns of the table, or fields of the custom entity
    /// (a document type) that the query's EntityName names: those are kept in the entity's own
    /// table, keyed by the table's key, and the query then keeps to the items of that entity.
    /// </summary>
    internal static class EngineQuery
    {
        internal static string Where(EngineDatabase poDB, string psTable, dmsHelper.IQuery poQuery, List<object> poArgs)
        {
            CQuery oQuery = poQuery as CQuery;
            if (oQuery == null) return string.Empty;

            Scope oScope = new Scope(poDB, psTable, oQuery.EntityName);
            List<string> oParts = new List<string>();
            if (oScope.TypedTable != null)
                oParts.Add(oScope.Key + " IN (SELECT " + oScope.TypedKey + " FROM " + oScope.TypedTable + ")");
            if (oQuery.Criteria != null)
            {
                string sWhere = Expression(oQuery.Criteria, oScope, poArgs);
                if (sWhere.Length > 0) oParts.Add(oParts.Count == 0 ? sWhere : "(" + sWhere + ")");
            }
            return (oParts.Count == 0) ? string.Empty : " WHERE " + String.Join(" AND ", oParts.ToArray());
        }

        /// <summary>The ORDER BY clause of the query's order expressions on attributes, then of the default order.</summary>
        internal static string OrderBy(EngineDatabase poDB, string psTable, dmsHelper.IQuery poQuery, string psDefaultOrder)
        {
            CQuery oQuery = poQuery as CQuery;
            List<string> oParts = new List<string>();
            if (oQuery != null && oQuery.OrderBy != null)
            {
                Scope oScope = new Scope(poDB, psTable, oQuery.EntityName);
                foreach (COrderExpression o in oQuery.OrderBy)
                {
                    string sDirection = (o.SortOrder == SortOrderEnum.dsDescending) ? " DESC" : " ASC";
                    if (oScope.Columns.Contains(o.AttributeName ?? string.Empty))
                        oParts.Add(o.AttributeName + sDirection);
                    else if (oScope.TypedColumns != null && oScope.TypedColumns.Contains(o.AttributeName ?? string.Empty))
                        oParts.Add("(SELECT " + o.AttributeName + " FROM " + oScope.TypedTable + " WHERE " + oScope.TypedKey + " = " + psTable + "." + oScope.Key + ")" + sDirection);
                    // A grid column that is no attribute of the entity (an icon, a status) does not sort.
                }
            }
            if (!String.IsNullOrEmpty(psDefaultOrder))
            {
                oParts.Add(psDefaultOrder);
            }
            return (oParts.Count == 0) ? string.Empty : " ORDER BY " + String.Join(", ", oParts.ToArray());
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

        /// <summary>The columns a query may name: the table's, and those of the custom entity it names.</summary>
        private sealed class Scope
        {
            internal readonly HashSet<string> Columns;
            internal readonly string Key;
            internal readonly string TypedTable;
            internal readonly string TypedKey;
            internal readonly HashSet<string> TypedColumns;

            internal Scope(EngineDatabase poDB, string psTable, string psEntityName)
            {
                Columns = EngineQuery.Columns(poDB, psTable);
                if (String.IsNullOrEmpty(psEntityName) || String.Compare(psEntityName, psTable, true) == 0) return;
                DataRow r = EngineSchema.CustomEntity(poDB, psEntityName);
                if (r == null) return;
                Key = EngineSchema.KeyColumn(poDB, psTable);
                TypedTable = EngineDatabase.Str(r, "EntitySchemaName");
                TypedKey = EngineSchema.CustomKey(r);
                TypedColumns = EngineQuery.Columns(poDB, TypedTable);
            }
        }

        private static string Expression(ConditionExpression poExpression, Scope poScope, List<object> poArgs)
        {
            string sJoin = (poExpression.LogicalOperator == LogicalOperatorEnum.dloOr) ? " OR " : " AND ";
            List<string> oParts = new List<string>();

            if (poExpression.Conditions != null)
            {
                for (int i = 0; i < poExpression.Conditions.Count; i++)
                    oParts.Add(Condition(poExpression.Conditions.Item(i), poScope, poArgs));
            }
            if (poExpression.ConditionExpressions != null)
            {
                for (int i = 0; i < poExpression.ConditionExpressions.Count; i++)
                {
                    string s = Expression(poExpression.ConditionExpressions.Item(i), poScope, poArgs);
                    if (s.Length > 0) oParts.Add("(" + s + ")");
                }
            }

            string sResult = String.Join(sJoin, oParts.ToArray());
            if (poExpression.LogicalOperator == LogicalOperatorEnum.dloNot && sResult.Length > 0) sResult = "NOT (" + sResult + ")";
            return sResult;
        }

        /// <summary>A condition on a column of the table, or on a field of the custom entity's table.</summary>
        private static string Condition(Condition poCondition, Scope poScope, List<object> poArgs)
        {
            string sColumn = poCondition.AttributeName;
            // A user's full name and e-mail under the names the user list gives them (UserFullName, UserEmailID).
            if ((sColumn == "UserFullName" || sColumn == "UserEmailID") && poScope.Columns.Contains("FullName")) sColumn = sColumn.Substring(4);
            if (sColumn != null && poScope.Columns.Contains(sColumn))
                return Test(sColumn, poCondition.Operator, poCondition.Value, poArgs);
            if (sColumn != null && poScope.TypedColumns != null && poScope.TypedColumns.Contains(sColumn))
                return poScope.Key + " IN (SELECT " + poScope.TypedKey + " FROM " + poScope.TypedTable + " WHERE " + Test(sColumn, poCondition.Operator, poCondition.Value, poArgs) + ")";
            // A document's parent data entity (its stack): the one it is bound to, or one it is related to.
            if ((sColumn == "ParentDataEntityTypeCode" || sColumn == "ParentDataEntityObjectID") && poScope.Columns.Contains("DataEntityTypeCode"))
                return "(" + Test((sColumn == "ParentDataEntityTypeCode") ? "DataEntityTypeCode" : "DataEntityID", poCondition.Operator, poCondition.Value, poArgs)
                    + " OR DocumentID IN (SELECT DocumentID FROM tblEntityMap WHERE " + Test(sColumn, poCondition.Operator, poCondition.Value, poArgs) + "))";
            // A document's text: the text extracted from its current version into the full text index.
            if (sColumn == "DocumentText" && poScope.Columns.Contains("CurrentVersionID"))
                return "CurrentVersionID IN (SELECT DocVersionID FROM tblEntityIndex WHERE " + Test("IndexText", poCondition.Operator, poCondition.Value, poArgs) + ")";
            throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Unknown attribute '" + sColumn + "'.");
        }

        private static string Param(object poValue, List<object> poArgs)
        {
            poArgs.Add(poValue);
            return "@p" + (poArgs.Count - 1);
        }

        /// <summary>The values of a range or list condition: an array or list, or one value.</summary>
        private static List<object> Values(object poValue)
        {
            List<object> o = new List<object>();
            if (poValue is IEnumerable && !(poValue is string))
            {
                foreach (object x in (IEnumerable)poValue) o.Add(x);
            }
            else if (poValue != null)
            {
                o.Add(poValue);
            }
            return o;
        }

        private static string Test(string sColumn, ConditionOperatorEnum peOperator, object oValue, List<object> poArgs)
        {
            switch (peOperator)
            {
                case ConditionOperatorEnum.ConditionOperatorEqualTo:
                case ConditionOperatorEnum.coItemEqual:
                case ConditionOperatorEnum.coLiteralEquals:
                    return (oValue == null) ? sColumn + " IS NULL" : sColumn + " = " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coNotEqual:
                case ConditionOperatorEnum.coItemNotEqual:
                case ConditionOperatorEnum.coLiteralNotEquals:
                    return (oValue == null) ? sColumn + " IS NOT NULL" : "(" + sColumn + " <> " + Param(oValue, poArgs) + " OR " + sColumn + " IS NULL)";
                case ConditionOperatorEnum.coGreaterThan:
                case ConditionOperatorEnum.coLiteralGreaterThan:
                case ConditionOperatorEnum.loeIDAfterThis:
                    return sColumn + " > " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coGreaterThanOrEqual:
                case ConditionOperatorEnum.coLiteralGreaterThanOrEqual:
                    return sColumn + " >= " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coLessThan:
                case ConditionOperatorEnum.coLiteralLessThan:
                case ConditionOperatorEnum.loeIDBeforeThis:
                    return sColumn + " < " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coLessThanOrEqual:
                case ConditionOperatorEnum.coLiteralLessThanOrEqual:
                    return sColumn + " <= " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coLike:
                case ConditionOperatorEnum.coIsLike:
                case ConditionOperatorEnum.coMatches:
                case ConditionOperatorEnum.coLiteralLike:
                    // Look Up's Find gives the term the user typed: it may stand anywhere in the value.
                    return sColumn + " LIKE '%' || " + Param(oValue, poArgs) + " || '%'";
                case ConditionOperatorEnum.coNotLike:
                case ConditionOperatorEnum.coIsNotLike:
                case ConditionOperatorEnum.coNotMatches:
                case ConditionOperatorEnum.coLiteralNotLike:
                    return sColumn + " NOT LIKE " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coContains: return sColumn + " LIKE '%' || " + Param(oValue, poArgs) + " || '%'";
                case ConditionOperatorEnum.coStartsWith:
                case ConditionOperatorEnum.coLiteralStartsWith:
                    return sColumn + " LIKE " + Param(oValue, poArgs) + " || '%'";
                case ConditionOperatorEnum.coNotStartsWith:
                case ConditionOperatorEnum.coLiteralNotStartsWith:
                    return sColumn + " NOT LIKE " + Param(oValue, poArgs) + " || '%'";
                case ConditionOperatorEnum.coEnds_In:
                case ConditionOperatorEnum.coLiteralEndsIn:
                    return sColumn + " LIKE '%' || " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coNotEnds_In:
                case ConditionOperatorEnum.coLiteralNotEnds_In:
                    return sColumn + " NOT LIKE '%' || " + Param(oValue, poArgs);
                case ConditionOperatorEnum.coBetween:
                case ConditionOperatorEnum.coNotBetween:
                case ConditionOperatorEnum.coLiteralBetween:
                case ConditionOperatorEnum.coLiteralNotBetween:
                    {
                        List<object> a = Values(oValue);
                        if (a.Count != 2) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A range condition on '" + sColumn + "' takes two values.");
                        bool bNot = peOperator == ConditionOperatorEnum.coNotBetween || peOperator == ConditionOperatorEnum.coLiteralNotBetween;
                        return sColumn + (bNot ? " NOT" : "") + " BETWEEN " + Param(a[0], poArgs) + " AND " + Param(a[1], poArgs);
                    }
                case ConditionOperatorEnum.coInRange:
                case ConditionOperatorEnum.coNotInRange:
                case ConditionOperatorEnum.coLiteralInRange:
                case ConditionOperatorEnum.coLiteralNotInRange:
                    {
                        // With no value these are the filter's "is null" and "is not null".
                        bool bNot = peOperator == ConditionOperatorEnum.coNotInRange || peOperator == ConditionOperatorEnum.coLiteralNotInRange;
                        List<object> a = Values(oValue);
                        if (a.Count == 0) return sColumn + (bNot ? " IS NOT NULL" : " IS NULL");
                        List<string> p = new List<string>();
                        foreach (object x in a) p.Add(Param(x, poArgs));
                        return sColumn + (bNot ? " NOT IN (" : " IN (") + String.Join(", ", p.ToArray()) + ")";
                    }
                case ConditionOperatorEnum.coIsNull:
                case ConditionOperatorEnum.coLiteralIsNull:
                    return sColumn + " IS NULL";
                case ConditionOperatorEnum.coLiteralIsNotNull: return sColumn + " IS NOT NULL";
                case ConditionOperatorEnum.coIsBlank: return sColumn + " = ''";
                case ConditionOperatorEnum.coIsNullOrBlank: return "(" + sColumn + " IS NULL OR " + sColumn + " = '')";
                case ConditionOperatorEnum.coIsNotNullNorBlank: return "(" + sColumn + " IS NOT NULL AND " + sColumn + " <> '')";
                default:
                    return Relative(sColumn, peOperator, oValue, poArgs);
            }
        }

        /// <summary>
        /// The conditions relative to now: within the last or next N days, weeks, months, years,
        /// hours, minutes, seconds; after now plus or before now minus N of them.
        /// </summary>
        private static string Relative(string sColumn, ConditionOperatorEnum peOperator, object oValue, List<object> poArgs)
        {
            string sName = peOperator.ToString();
            if (!sName.StartsWith("loe", StringComparison.Ordinal) || oValue == null)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Condition operator " + peOperator + " is not supported.");

            int n = Convert.ToInt32(oValue);
            DateTime dNow = DateTime.Now;
            bool bDateOnly = sName.StartsWith("loeDateWithin", StringComparison.Ordinal);
            DateTime dBase = bDateOnly ? dNow.Date : dNow;
            Func<int, DateTime> fAdd;
            if (sName.EndsWith("Seconds", StringComparison.Ordinal)) fAdd = x => dBase.AddSeconds(x);
            else if (sName.EndsWith("Minutes", StringComparison.Ordinal)) fAdd = x => dBase.AddMinutes(x);
            else if (sName.EndsWith("Hours", StringComparison.Ordinal)) fAdd = x => dBase.AddHours(x);
            else if (sName.EndsWith("Days", StringComparison.Ordinal)) fAdd = x => dBase.AddDays(x);
            else if (sName.EndsWith("Weeks", StringComparison.Ordinal)) fAdd = x => dBase.AddDays(7 * x);
            else if (sName.EndsWith("Months", StringComparison.Ordinal)) fAdd = x => dBase.AddMonths(x);
            else if (sName.EndsWith("Years", StringComparison.Ordinal)) fAdd = x => dBase.AddYears(x);
            else throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Condition operator " + peOperator + " is not supported.");

            if (sName.Contains("AfterNowPlus")) return sColumn + " > " + Param(fAdd(n), poArgs);
            if (sName.Contains("BeforeNowMinus")) return sColumn + " < " + Param(fAdd(-n), poArgs);
            if (sName.Contains("WithinLast"))
            {
                DateTime dEnd = bDateOnly ? dBase.AddDays(1) : dNow;
                return "(" + sColumn + " >= " + Param(fAdd(-n), poArgs) + " AND " + sColumn + " < " + Param(dEnd.AddTicks(bDateOnly ? 0 : 1), poArgs) + ")";
            }
            if (sName.Contains("WithinNext"))
                return "(" + sColumn + " >= " + Param(bDateOnly ? dBase : dNow, poArgs) + " AND " + sColumn + " < " + Param(fAdd(n).AddDays(bDateOnly ? 1 : 0), poArgs) + ")";
            throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Condition operator " + peOperator + " is not supported.");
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

        /// <summary>The query as XML: entity, row limit, criteria with typed values, joins, order.</summary>
        public string Serialize()
        {
            XmlDocument d = new XmlDocument();
            XmlElement q = d.CreateElement("Query");
            d.AppendChild(q);
            q.SetAttribute("EntityName", EntityName ?? string.Empty);
            q.SetAttribute("MaxRows", MaxRows.ToString(CultureInfo.InvariantCulture));
            q.SetAttribute("ColumnSet", ((int)ColumnSet).ToString(CultureInfo.InvariantCulture));
            if (moCriteria != null) q.AppendChild(WriteExpression(d, moCriteria));
            for (int i = 0; i < moJoin.Count; i++)
            {
                CJoinExpression j = moJoin.Item(i);
                XmlElement x = d.CreateElement("Join");
                x.SetAttribute("PrimaryEntityName", j.PrimaryEntityName ?? string.Empty);
                x.SetAttribute("PrimaryAttributeName", j.PrimaryAttributeName ?? string.Empty);
                x.SetAttribute("RelatedEntityName", j.RelatedEntityName ?? string.Empty);
                x.SetAttribute("RelatedAttributeName", j.RelatedAttributeName ?? string.Empty);
                if (j.Criteria != null) x.AppendChild(WriteExpression(d, j.Criteria));
                q.AppendChild(x);
            }
            for (int i = 0; i < moOrderBy.Count; i++)
            {
                XmlElement o = d.CreateElement("Order");
                o.SetAttribute("Attribute", moOrderBy.Item(i).AttributeName ?? string.Empty);
                o.SetAttribute("SortOrder", ((int)moOrderBy.Item(i).SortOrder).ToString(CultureInfo.InvariantCulture));
                q.AppendChild(o);
            }
            return d.OuterXml;
        }

        /// <summary>Reads a query written by Serialize into this one.</summary>
        public void Deserialize(string psXML)
        {
            XmlDocument d = new XmlDocument();
            d.LoadXml(psXML);
            XmlElement q = d.DocumentElement;
            EntityName = q.GetAttribute("EntityName");
            MaxRows = Int32.Parse(q.GetAttribute("MaxRows"), CultureInfo.InvariantCulture);
            ColumnSet = (ColumnSetEnum)Int32.Parse(q.GetAttribute("ColumnSet"), CultureInfo.InvariantCulture);
            moCriteria = new ConditionExpressionClass();
            moOrderBy = new COrderExpressionListClass();
            moJoin = new CJoinExpressionsClass();
            foreach (XmlElement e in q.ChildNodes)
            {
                if (e.Name == "Criteria") moCriteria = ReadExpression(e);
                else if (e.Name == "Join")
                {
                    CJoinExpressionClass j = new CJoinExpressionClass();
                    j.PrimaryEntityName = e.GetAttribute("PrimaryEntityName");
                    j.PrimaryAttributeName = e.GetAttribute("PrimaryAttributeName");
                    j.RelatedEntityName = e.GetAttribute("RelatedEntityName");
                    j.RelatedAttributeName = e.GetAttribute("RelatedAttributeName");
                    if (e.FirstChild is XmlElement) j.Criteria = ReadExpression((XmlElement)e.FirstChild);
                    moJoin.Add(j);
                }
                else if (e.Name == "Order")
                {
                    COrderExpressionClass o = new COrderExpressionClass();
                    o.AttributeName = e.GetAttribute("Attribute");
                    o.SortOrder = (SortOrderEnum)Int32.Parse(e.GetAttribute("SortOrder"), CultureInfo.InvariantCulture);
                    moOrderBy.Add(o);
                }
            }
        }

        private static XmlElement WriteExpression(XmlDocument d, ConditionExpression poExpression)
        {
            XmlElement x = d.CreateElement("Criteria");
            x.SetAttribute("LogicalOperator", ((int)poExpression.LogicalOperator).ToString(CultureInfo.InvariantCulture));
            for (int i = 0; i < poExpression.Conditions.Count; i++)
            {
                Condition c = poExpression.Conditions.Item(i);
                XmlElement e = d.CreateElement("Condition");
                e.SetAttribute("Attribute", c.AttributeName ?? string.Empty);
                e.SetAttribute("Operator", ((int)c.Operator).ToString(CultureInfo.InvariantCulture));
                if (c.Value is IEnumerable && !(c.Value is string))
                {
                    foreach (object v in (IEnumerable)c.Value) e.AppendChild(WriteValue(d, v));
                    e.SetAttribute("List", "1");
                }
                else if (c.Value != null)
                {
                    e.AppendChild(WriteValue(d, c.Value));
                }
                x.AppendChild(e);
            }
            for (int i = 0; i < poExpression.ConditionExpressions.Count; i++) x.AppendChild(WriteExpression(d, poExpression.ConditionExpressions.Item(i)));
            return x;
        }

        private static XmlElement WriteValue(XmlDocument d, object poValue)
        {
            XmlElement v = d.CreateElement("Value");
            TypeCode t = Convert.GetTypeCode(poValue);
            v.SetAttribute("Type", t.ToString());
            v.InnerText = (poValue is DateTime) ? ((DateTime)poValue).ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(poValue, CultureInfo.InvariantCulture);
            return v;
        }

        private static ConditionExpression ReadExpression(XmlElement x)
        {
            ConditionExpressionClass o = new ConditionExpressionClass();
            o.LogicalOperator = (LogicalOperatorEnum)Int32.Parse(x.GetAttribute("LogicalOperator"), CultureInfo.InvariantCulture);
            foreach (XmlElement e in x.ChildNodes)
            {
                if (e.Name == "Criteria")
                {
                    o.ConditionExpressions.Add(ReadExpression(e));
                    continue;
                }
                ConditionClass c = new ConditionClass();
                c.AttributeName = e.GetAttribute("Attribute");
                c.Operator = (ConditionOperatorEnum)Int32.Parse(e.GetAttribute("Operator"), CultureInfo.InvariantCulture);
                List<object> oValues = new List<object>();
                foreach (XmlElement v in e.ChildNodes)
                {
                    TypeCode t = (TypeCode)Enum.Parse(typeof(TypeCode), v.GetAttribute("Type"));
                    oValues.Add(t == TypeCode.DateTime ? DateTime.Parse(v.InnerText, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) : Convert.ChangeType(v.InnerText, t, CultureInfo.InvariantCulture));
                }
                if (e.GetAttribute("List") == "1") c.Value = oValues.ToArray();
                else if (oValues.Count > 0) c.Value = oValues[0];
                o.Conditions.Add(c);
            }
            return o;
        }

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
