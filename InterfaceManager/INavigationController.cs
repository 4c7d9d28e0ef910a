namespace RENRATO.DMS.InterfaceManager
{
    using System;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;

    /// <summary>
    /// Tree Controller interface
    /// </summary>
    public interface INavigationController : IController
    {

        /// <summary>
        /// ID of the Tree controller
        /// </summary>
        string ID
        {
            // Redeclares IController.ID.
            get;
        }

        /// <summary>
        /// Selected node
        /// </summary>
        NavigationNode SelectedNavigationNode
        {
            // The selected node and the values below all describe the current selection and change
            // with it.
            get;
        }

        /// <summary>
        /// Selected related entity item type ID, if any
        /// </summary>
        string SelectedRelatedItemTypeID
        {
            // Null or empty when the node has no related item, and then the related ID below is
            // not meaningful.
            get;
        }

        /// <summary>
        /// Selected related entity item ID, if any
        /// </summary>
        int SelectedRelatedItemID
        {
            get;
        }

        /// <summary>
        /// Selected node ID
        /// </summary>
        int SelectedNavigationNodeID
        {
            get;
        }

        /// <summary>
        /// Selected node path
        /// </summary>
        string SelectedNodePath
        {
            get;
        }

        /// <summary>
        /// Initialize the tree controller
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poToolbarManager, object poParentControl);

        /// <summary>
        /// Load navigation view
        /// </summary>
        /// <param name="psNavContainerID"></param>
        void Load(string psNavContainerID);

        /// <summary>
        /// Paint controller
        /// </summary>
        void Paint();

        /// <summary>
        /// Unload Controller
        /// </summary>
        void UnLoad();

        /// <summary>
        /// Reselect Item
        /// </summary>
        void ReSelectItem();

        /// <summary>
        /// Delete the selected node
        /// </summary>
        void DeleteSelectedNode();

        /// <summary>
        /// Reload the selected node's children
        /// </summary>
        void RefreshSelectedNode();

        /// <summary>
        /// Starts the edit of the selected node's name, as the tree's Rename Folder does
        /// </summary>
        void RenameSelectedNode();

        /// <summary>
        /// Add a query result node to the My Searches list
        /// </summary>
        /// <param name="piQueryID"></param>
        /// <param name="psQueryName"></param>
        /// <param name="piEntityTypeCode"></param>
        void AddQueryNode(int piQueryID, string psQueryName, int piEntityTypeCode);

        /// <summary>
        /// Refreshes the custom search node.
        /// </summary>
        void RefreshCustomSearchNode();

        /// <summary>
        /// Reloads the document types' and stack types' nodes, with the types made since
        /// </summary>
        void RefreshEntityNodes();

        /// <summary>
        /// Selects the specified saved search.
        /// </summary>
        /// <param name="piSavedSearchID"></param>
        void SelectSavedSearchNode(int piSavedSearchID);

        /// <summary>
        /// Indicates whether a multi-item view has been specified for the currently selected navigation node.
        /// </summary>
        bool HasMultiView();

        /// <summary>
        /// Indicates whether a single-item view has been specified for the currently selected navigation node.
        /// </summary>
        bool HasSIView();

        /// <summary>
        /// Event fires before navigation node expand
        /// </summary>
        event EventHandler<NavigationItemBeforeExpandEventArgs> ItemExpanding; 

        /// <summary>
        /// Event fires before navigation item select
        /// </summary>
        event EventHandler<NavigationItemBeforeSelectEventArgs> ItemSelectionChanging; 

        /// <summary>
        /// Event fires after an item is selected
        /// </summary>
        event EventHandler<NavigationItemAfterSelectEventArgs> ItemSelectionChanged;
    }   
}
