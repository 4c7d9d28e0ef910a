namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using RENRATO.DMS.Globals;

    #endregion

    /// <summary>
    /// Custom navigation item before select event argument
    /// </summary>
    public class NavigationItemBeforeSelectEventArgs : EventArgs
    {
        /// <summary>
        /// As with the expand arguments, node and required status are read-only and Cancel is the
        /// only value returned to the raiser.
        /// </summary>
        private NavigationNode moNavigationNode;
        private bool mbCancel;
        private AppState meRequiredStatus;

        /// <summary>
        /// Custom navigation item before select constructor
        /// </summary>
        /// <param name="poNavigationNode"></param>
        /// <param name="peRequiredStatus"></param>
        public NavigationItemBeforeSelectEventArgs(NavigationNode poNavigationNode, AppState peRequiredStatus)
        {
            // Initialize tree node
            this.moNavigationNode = poNavigationNode;

            // Initialize required status
            this.meRequiredStatus = peRequiredStatus;

            // Default status to cancel - false
            this.mbCancel = false;
        }

        /// <summary>
        /// Navgigation nodde
        /// </summary>
        public NavigationNode SelectedNavigationNode
        {
            get
            {
                return this.moNavigationNode;
            }
        }

        /// <summary>
        /// Required status
        /// </summary>
        public AppState RequiredStatus
        {
            get
            {
                return this.meRequiredStatus;
            }
        }

        /// <summary>
        /// Cancel
        /// </summary>
        public bool Cancel
        {
            get
            {
                return this.mbCancel;
            }

            // The last handler to write decides; a handler can also clear a cancel set by an
            // earlier one.
            set
            {
                this.mbCancel = value;
            }
        }
    }    
}
