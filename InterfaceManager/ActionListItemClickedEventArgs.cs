namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using RENRATO.DMS.Globals;

    #endregion

    /// <summary>
    /// Item clicked event arguments
    /// </summary>
    public class ActionListItemClickedEventArgs : EventArgs
    {

        /// <summary>
        /// Four identifiers arrive in one constructor, all strings, with the item ID placed before
        /// the action ID; swapping these two arguments compiles but routes the click to the wrong
        /// action.
        /// </summary>
        private string msActionListID;
        private string msActionID;
        private string msActionListItemID;
        /// <summary>
        /// The selection object is held by reference, not copied, so later changes to it by the
        /// caller are visible to handlers.
        /// </summary>
        private SelectedItems moSelectedItems;

        /// <summary>
        /// Item click event argument constructor
        /// </summary>
        /// <param name="psActionListID"></param>
        /// <param name="psActionListItemID"></param>
        /// <param name="psActionID"></param>
        /// <param name="poSelectedItems"></param>
        public ActionListItemClickedEventArgs(string psActionListID, string psActionListItemID, string psActionID, SelectedItems poSelectedItems)
        {
            // Initialize action list ID
            this.msActionListID = psActionListID;

            // Initialize action list item ID
            this.msActionListItemID = psActionListItemID;

            // Initialize action ID
            this.msActionID = psActionID;

            // Initialize selected items
            this.moSelectedItems = poSelectedItems;
        }

        /// <summary>
        /// Action list ID
        /// </summary>
        public string ActionListID
        {
            get
            {
                // Returned as stored; no value of any ID is checked here.
                return msActionListID;
            }
        }

        /// <summary>
        /// Action list item ID
        /// </summary>
        public string ActionListItemID
        {
            get
            {
                return msActionListItemID;
            }
        }

        /// <summary>
        /// Action ID
        /// </summary>
        public string ActionID
        {
            get
            {
                return msActionID;
            }
        }

        /// <summary>
        /// Selected items
        /// </summary>
        public SelectedItems SelectedItems
        {
            get
            {
                return this.moSelectedItems;
            }
        }
    }
}
