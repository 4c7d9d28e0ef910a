/*
 * Holds one named filter: a root UIConditionExpression, an ordered list of UISortColumn entries,
 * and an entity type code exposed as EnityTypeCode. The constructor gives an empty expression, an
 * empty sort list and code 0, so a filter works without further setup.
 * DefaultFilterCollection.Load replaces the expression, and replaces the list only when the XML
 * has SortColumns.
 */
using System.Collections;
using System.Collections.Generic;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.UIFilterFramework
{
    public class UIFilter
    {
        private UIConditionExpression moConditionExpression;
        private ArrayList moFilterConditions;
        private int miEntityTypeCode;
        private List<UISortColumn> moSortColumns;
        private List<UIFilterCondition> moJoinConditions; 

        public UIFilter()
        {
            moFilterConditions = new ArrayList();
            moConditionExpression = new UIConditionExpression();
            moSortColumns = new List<UISortColumn>();
            moJoinConditions = new List<UIFilterCondition>();
            miEntityTypeCode = 0;
        }
        public UIConditionExpression ConditionExpression
        {
            get
            {
                return moConditionExpression;
            }
            set
            {
                moConditionExpression = value;
            }
        }
        public List<UISortColumn> SortColumns
        {
            get
            {
                return moSortColumns;
            }
            set
            {
                moSortColumns = value;
            }
        }
        /// <summary>
        /// Load never sets this, so filters built from XML keep code 0.
        /// </summary>
        public int EnityTypeCode
        {
            get
            {
                return miEntityTypeCode;
            }
            set
            {
                miEntityTypeCode = value;
            }
        }
    }
}
