/*
 * Represents one node of a filter's condition tree: a logical operator, a list of leaf
 * UIFilterCondition objects, and a list of nested UIConditionExpression nodes, so expressions can
 * nest to any depth. A new node starts with ftAnd and two empty lists. All three properties are
 * plain get/set pairs, so setters can swap in lists shared with other nodes or null.
 */
using System.Collections.Generic;

namespace RENRATO.DMS.UIFilterFramework
{
    public class UIConditionExpression
    {
        private UILogicalOperator meLogicalOperator;
        private List<UIFilterCondition> moConditions;
        private List<UIConditionExpression> moConditionExpressions;

        public UIConditionExpression()
        {
            meLogicalOperator = UILogicalOperator.ftAnd;
            moConditions = new List<UIFilterCondition>();
            moConditionExpressions = new List<UIConditionExpression>();
        }

        public UILogicalOperator LogicalOperator
        {
            get
            {
                return meLogicalOperator;
            }
            set
            {
                meLogicalOperator = value;
            }
        }

        public List<UIFilterCondition> Conditions
        {
            get
            {
                return moConditions;
            }
            set
            {
                moConditions = value;
            }
        }

        public List<UIConditionExpression> ConditionExpressions
        {
            get
            {
                return moConditionExpressions;
            }
            set
            {
                moConditionExpressions = value;
            }
        }
    }


}
