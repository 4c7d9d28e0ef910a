namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using RENRATO.DMS.Globals;

    #endregion

    /// <summary>
    /// Custom navigation item before expand event argument
    /// </summary>
    public class NavigationItemBeforeExpandEventArgs : EventArgs
    {
        /// <summary>
        /// The node and required status are fixed at construction; only Cancel is writable, so it
        /// is the single value a handler can hand back.
        /// </summary>
        private NavigationNode moNavigationNode;
        private bool mbCancel;
        private AppState meRequiredStatus;

        /// <summary>
        /// Custom navigation item before expand constructor
        /// </summary>
        /// <param name="poNavigationNode"></param>
        /// <param name="peRequiredStatus"></param>
        public NavigationItemBeforeExpandEventArgs(NavigationNode poNavigationNode, AppState peRequiredStatus)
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

            // Any handler may set this; with several subscribers the last one to write wins, and
            // the raiser decides what a true value stops.
            set
            {
                this.mbCancel = value;
            }
        }
    }
}
