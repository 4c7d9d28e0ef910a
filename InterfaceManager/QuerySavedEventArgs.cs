/*
 * Reports a saved query to handlers of IFilterController.QuerySaved by packing its ID, name and
 * target entity type code into a new UIEntityItem.
 */
namespace RENRATO.DMS.InterfaceManager
{
    using System;
    
    using RENRATO.DMS.Globals;
    
    public class QuerySavedEventArgs : EventArgs
    {
        private UIEntityItem moUIEntityItem;

        public QuerySavedEventArgs(int piQueryID, string psQueryName, int piTargetEntityTypeCode)
        {
            // The name goes into EntityItemIDName and the target type into EntityTypeCode, so
            // handlers read them off SavedQueryItem like any entity item.
            this.moUIEntityItem = new UIEntityItem();
            this.moUIEntityItem.EntityItemID = piQueryID;
            this.moUIEntityItem.EntityItemIDName = psQueryName;
            this.moUIEntityItem.EntityTypeCode = piTargetEntityTypeCode;
        }

        public UIEntityItem SavedQueryItem
        {
            get
            {
                return this.moUIEntityItem;
            }
        }
    }
}
