namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using RENRATO.DMS.Globals;

    #endregion

    /// <summary>
    /// Menu popup event argument class
    /// </summary>
    public class ContextMenuPopupEventArgs : EventArgs
    {
        /// <summary>
        /// The list ID tells handlers which action list asked for the menu, so they can decide per
        /// list whether to allow it.
        /// </summary>
        private string msActionListID;
        private bool mbCancel;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="psActionListID"></param>
        public ContextMenuPopupEventArgs(string psActionListID)
        {
            // Initialize action list ID
            this.msActionListID = psActionListID;

            // Initialize cancel property
            this.mbCancel = false;
        }

        /// <summary>       
        /// Action list ID that requested the context menu
        /// </summary>
        public string ActionListID
        {
            get
            {
                return this.msActionListID;
            }
        }

        /// <summary>
        /// Gets or sets the cancel flag i.e. whether the context menu needs 
        /// to be cancelled
        /// </summary>
        public bool Cancel
        {
            get
            {
                return this.mbCancel;
            }

            // Defaults to false, so the menu is shown unless some handler opts out; the last
            // handler to write wins.
            set
            {
                this.mbCancel = value;
            }
        }
    }
}
