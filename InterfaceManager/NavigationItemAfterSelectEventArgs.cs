namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using RENRATO.DMS.Globals;

    #endregion

    /// <summary>
    /// Custom navigation item after select event argument
    /// </summary>
    public class NavigationItemAfterSelectEventArgs : EventArgs
    {
        /// <summary>
        /// Raised after selection, so there is no Cancel; both values are read-only snapshots
        /// passed at construction.
        /// </summary>
        private NavigationNode moNavigationNode;
        private string msSelectedNavGroupID;

        /// <summary>
        /// Custom navigation item after select constructor
        /// </summary>
        /// <param name="poNavigationNode"></param>
        /// <param name="psSelectedNavGroupID"></param>
        public NavigationItemAfterSelectEventArgs(NavigationNode poNavigationNode, string psSelectedNavGroupID)
        {
            // Initialize tree node
            this.moNavigationNode = poNavigationNode;

            // Initialize selected nav group ID
            this.msSelectedNavGroupID = psSelectedNavGroupID;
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
        /// Nav group ID
        /// </summary>
        public string SelectedNavGroupID
        {
            get
            {
                // The group ID is stored exactly as given, so null or empty reaches handlers
                // unchanged.
                return this.msSelectedNavGroupID;
            }
        }
    }    
}
