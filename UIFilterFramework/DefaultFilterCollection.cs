/*
 * Builds a table of named UIFilter objects from an XML string. Load finds every Query element and
 * uses its ID attribute as the key. It hands the element's ConditionExpression child to
 * DeserializeConditionExpression, which calls AddConditions for leaf conditions and calls itself
 * for each nested expression. An optional SortColumns child goes to DeserializeSortColumns.
 * Enum-typed attributes are matched by exact name, and unknown names fall back to defaults instead
 * of failing; the table lives in one field that Load only appends to, so repeated loads
 * accumulate.
 */
using System;
using System.Collections.Generic;
using RENRATO.DMS.Globals;
using System.Resources;
using System.Reflection;
using System.Xml;

namespace RENRATO.DMS.UIFilterFramework
{
    public class DefaultFilterCollection
    {
        /// <summary>
        /// Keyed by each Query element's ID attribute; setting DefaultFilters swaps in another
        /// dictionary, and later Load calls add to that one.
        /// </summary>
        private Dictionary<string, UIFilter> moDefaultFilters;

        public DefaultFilterCollection()
        {
            moDefaultFilters = new Dictionary<string, UIFilter>();
        }

        public Dictionary<string, UIFilter> DefaultFilters
        {
            get
            {
                return moDefaultFilters;
            }
            set
            {
                moDefaultFilters = value ;
            }
        }

        public void Load(string psXMLData)
        {
            UIFilter moUIFilter = null;
            UIConditionExpression moUIConditionExpression = null;

            XmlDocument poXmlDoc = new XmlDocument();
            // A null resolver stops XmlDocument from fetching any external DTD or entity the input
            // refers to.
            poXmlDoc.XmlResolver = null;

            poXmlDoc.LoadXml(psXMLData);

            // GetElementsByTagName matches Query elements at any depth, in document order, not
            // only children of the root.
            XmlNodeList moXmlNodeList = poXmlDoc.GetElementsByTagName("Query");

            foreach (XmlNode poXmlNode in moXmlNodeList)
            {
                moUIFilter = new UIFilter();
                
                //Deserialize ConditionExpressions
                XmlNode moConditionExpressionXmoNode = poXmlNode.SelectSingleNode("./ConditionExpression");
                // Each Query needs a ConditionExpression child, because the node is passed on
                // without a null check and its attributes are read at once.
                moUIConditionExpression = this.DeserializeConditionExpression(moConditionExpressionXmoNode);
                moUIFilter.ConditionExpression = moUIConditionExpression;

                //Deserialize SortColumns
                XmlNode moSortColumnsXmoNode = poXmlNode.SelectSingleNode("./SortColumns");
                // Without a SortColumns child the filter keeps the empty list its constructor
                // made.
                if (moSortColumnsXmoNode != null)
                {
                    moUIFilter.SortColumns = DeserializeSortColumns(moSortColumnsXmoNode);
                }

                // Dictionary.Add throws ArgumentException on a duplicate ID, including one added
                // by an earlier Load, so filters before it stay in the table and the remaining
                // ones are not added.
                moDefaultFilters.Add(poXmlNode.Attributes["ID"].Value, moUIFilter);
            }
        }

        private UIConditionExpression DeserializeConditionExpression(XmlNode poXmlNodeExpression)
        {
            UIConditionExpression poUIConditionExpression = new UIConditionExpression();
            poUIConditionExpression.Conditions = new List<UIFilterCondition>();
            poUIConditionExpression.ConditionExpressions = new List<UIConditionExpression>();

            UILogicalOperator miUILogicalOperator = UILogicalOperator.ftAnd;
            string msUILogicalOperator = poXmlNodeExpression.Attributes["LogicalOperator"].Value;
            // Enum.IsDefined on a string is an exact, case-sensitive name match, so the ignoreCase
            // flag below never widens it: "ftOr" gives ftOr, while "FtOr" or "2" leave ftAnd.
            if (Enum.IsDefined(typeof(UILogicalOperator), msUILogicalOperator))
            {
                miUILogicalOperator = (UILogicalOperator)Enum.Parse(typeof(UILogicalOperator), msUILogicalOperator, true);
            }
            poUIConditionExpression.LogicalOperator = miUILogicalOperator;

            XmlNode moConditionsXmoNode = poXmlNodeExpression.SelectSingleNode("./Conditions");
            if (moConditionsXmoNode != null)
            {
                AddConditions(poUIConditionExpression, moConditionsXmoNode);
            }

            XmlNode moConditionExpressionsXmoNode = poXmlNodeExpression.SelectSingleNode("./ConditionExpressions");
            if (moConditionExpressionsXmoNode != null)
            {
                if (moConditionExpressionsXmoNode.ChildNodes.Count > 0)
                {
                    // Each child element is deserialized recursively as a full expression, so
                    // groups can nest to any depth.
                    foreach (XmlNode childExpression in moConditionExpressionsXmoNode.ChildNodes)
                    {
                        UIConditionExpression childConditionExpression = DeserializeConditionExpression(childExpression);

                        miUILogicalOperator = UILogicalOperator.ftAnd;
                        msUILogicalOperator = childExpression.Attributes["LogicalOperator"].Value;
                        if (Enum.IsDefined(typeof(UILogicalOperator), msUILogicalOperator))
                        {
                            miUILogicalOperator = (UILogicalOperator)Enum.Parse(typeof(UILogicalOperator), msUILogicalOperator, true);
                        }
                        childConditionExpression.LogicalOperator = miUILogicalOperator;

                        poUIConditionExpression.ConditionExpressions.Add(childConditionExpression);
                    }
                }
            }

            return poUIConditionExpression;
        }

        private void AddConditions(UIConditionExpression poUIConditionExpression, XmlNode poXmlNodeConditions) 
        {
            UIFilterCondition poUIFilterCondition = null;
            UIConditionOperator miUIConditionOperator = UIConditionOperator.EqualTo;
            UIFieldTypes miUIFieldType = UIFieldTypes.Text;

            // The type and operator variables are declared outside the loop, so a condition whose
            // ColumnType or Operator is not a defined name reuses the previous condition's value,
            // or Text and EqualTo for the first condition.
            foreach (XmlNode poXmlNode in poXmlNodeConditions.ChildNodes)
            {
                // ColumnID, ColumnType, Operator and Value must all be present, since each is read
                // through .Value directly.
                string msColumnName = poXmlNode.Attributes["ColumnID"].Value;
                string msColumnType = poXmlNode.Attributes["ColumnType"].Value;
                if (Enum.IsDefined(typeof(UIFieldTypes), msColumnType))
                {
                    miUIFieldType = (UIFieldTypes)Enum.Parse(typeof(UIFieldTypes), msColumnType, true);
                }
                string msOperator = poXmlNode.Attributes["Operator"].Value;
                if (Enum.IsDefined(typeof(UIConditionOperator), msOperator))
                {
                    miUIConditionOperator = (UIConditionOperator)Enum.Parse(typeof(UIConditionOperator), msOperator, true);
                }
                string msValue = poXmlNode.Attributes["Value"].Value;

                poUIFilterCondition = new UIFilterCondition(msColumnName, miUIFieldType, miUIConditionOperator);
                // An empty Value attribute yields a condition with no value added.
                if (!string.IsNullOrEmpty(msValue))
                    poUIFilterCondition.AddValue(msValue);

                poUIConditionExpression.Conditions.Add(poUIFilterCondition);
            }
        }

        private List<UISortColumn> DeserializeSortColumns(XmlNode poSortColumnsXmoNode)
        {
            List<UISortColumn> poSortColumns = new List<UISortColumn>();
            // A SortColumns element with no children gives an empty list, not null.
            if (poSortColumnsXmoNode.ChildNodes.Count > 0)
            {
                UISortColumn moUISortColumn = null;

                foreach (XmlNode childSortColumn in poSortColumnsXmoNode.ChildNodes)
                {
                    moUISortColumn = new UISortColumn();
                    moUISortColumn.ColumnName = childSortColumn.Attributes["ColumnID"].Value;

                    string sortOrderString = childSortColumn.Attributes["SortOrder"].Value;
                    // An unknown SortOrder name leaves whatever SortOrder the new UISortColumn
                    // already holds.
                    if (Enum.IsDefined(typeof(UIColumnSortOrder), sortOrderString))
                    {
                        moUISortColumn.SortOrder = ((UIColumnSortOrder)Enum.Parse(typeof(UIColumnSortOrder), sortOrderString, true));
                    }

                    poSortColumns.Add(moUISortColumn);
                }
            }
            return poSortColumns;
        }
    }
}
