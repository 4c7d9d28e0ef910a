/*
 * Carries a UIConditionExpression; IFilterController uses this one type for both
 * ExecuteQuickSearch and ExecuteAdvancedSearch, so the arguments alone do not tell a handler which
 * search fired.
 */
namespace RENRATO.DMS.InterfaceManager
{
    using System;
    
    using RENRATO.DMS.UIFilterFramework;
    
    public class ExecuteSearchEventArgs : EventArgs
    {
        private UIConditionExpression moUIConditionExpression;

        public ExecuteSearchEventArgs(UIConditionExpression poUIConditionExpression)
        {
            this.moUIConditionExpression = poUIConditionExpression;
        }

        public UIConditionExpression ConditionExpression
        {
            get
            {
                return this.moUIConditionExpression;
            }
        }
    }
}
