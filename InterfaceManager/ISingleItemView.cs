namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Single item view interface
    /// </summary>
    public interface ISingleItemView
    {
        /// <summary>
        /// View ID
        /// </summary>
        string ID
        {
            // Used by the controller to choose which view to load.
            get;
        }

        /// <summary>
        /// Rule ID List with paging context
        /// </summary>
        List<int> ItemIDList
        {
            // Write-only; the controller pushes the paging list in and the view never hands it
            // back.
            set;
        }


        /// <summary>
        /// Write-only, like ItemIDList.
        /// </summary>
        int ParentEntityID
        {
            set;
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="poParentSIViewController"></param>
        /// <param name="poMetaDataMgr"></param>
        /// <param name="poSDKWrapper"></param>
        /// <param name="poParentControl"></param>
        void Initialize(ISingleItemViewController poParentSIViewController, MetaDataFramework.MetaDataManager poMetaDataMgr, SDK.SDKWrapper poSDKWrapper, object poParentControl);

        /// <summary>
        /// Load necessary data corresponding to the item IDs
        /// </summary>
        /// <param name="piParentEntityID"></param>
        /// <param name="palIDList"></param>
        void Load(int piParentEntityID, List<int> palIDList);

        /// <summary>
        /// Validate single item view saved status.
        /// </summary>
        /// <returns></returns>
        bool ValidateSavedStatus(bool pbAllowCancel);

        /// <summary>
        /// Paint the single item view
        /// </summary>
        void Paint(int piWorkingItemIndex);

        /// <summary>
        /// Paint specified item ID.
        /// </summary>
        /// <param name="piWorkingItemID"></param>
        void PaintItem(int piWorkingItemID);
        
        /// <summary>
        /// Clear the display.
        /// </summary>
        void ClearDisplay();
        
        /// <summary>
        /// Bring view to front.
        /// </summary>
        void BringToFront();

        /// <summary>
        /// Unload the view.
        /// </summary>
        void Unload();

        /// <summary>
        /// Event is fired when an item is added
        /// </summary>
        event EventHandler<ItemRefreshEventArgs> ItemAdded;

        /// <summary>
        /// Event is fired when an item is modified
        /// </summary>
        event EventHandler<ItemRefreshEventArgs> ItemModified;


        /// <summary>
        /// Event is fired when an item is deleted
        /// </summary>
        event EventHandler<ItemRefreshEventArgs> ItemDeleted;
        
    }
}
