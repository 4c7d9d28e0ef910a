namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Single item view controller interface
    /// </summary>
    public interface ISingleItemViewController : IController
    {
        /// <summary>
        /// Controller ID
        /// </summary>
        string ID
        {
            // Redeclares IController.ID.
            get;
        }

        /// <summary>
        /// Rule ID List with paging context
        /// </summary>
        List<int> ItemIDList
        {
            // Write-only, as on ISingleItemView; the controller passes the list on to its view.
            set;
        }

        int ParentEntityID
        {
            set;
        }

        /// <summary>
        /// Single Item View State
        /// </summary>
        ViewStates ViewState
        {
            // Window state of the view, one of the values in ViewStates.
            get;
            set;
        }

        /// <summary>
        /// Load Docked Single Item View
        /// </summary>
        bool LoadDockedSIView
        {            
            // Chooses between the docked and undocked loading paths.
            get;
            set;
        }

        /// <summary>
        /// Initializes the single item view controller
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        void Initialize(MetaDataFramework.MetaDataManager poMetaDataMgr, SDK.SDKWrapper poSDKWrapper, object poParentControl);

        /// <summary>
        /// Loads the Docked SIView.
        /// </summary>
        /// <param name="psSIViewID"></param>
        /// <param name="palItemIDs"></param>
        void LoadDocked(string psSIViewID, List<int> palItemIDs, int piParentEntityID);

        /// <summary>
        /// Loads the Undocked SIView.
        /// </summary>
        /// <param name="psSIViewID"></param>
        /// <param name="palItemIDs"></param>
        /// <param name="piSelectedItemIndex"></param>
        void LoadUndocked(string psSIViewID, List<int> palItemIDs, int piParentEntityID, int piSelectedItemIndex); 

        /// <summary>
        /// Paints the active Docked SIView.
        /// </summary>
        /// <param name="piSelectedItemIndex"></param>
        void PaintDocked(int piSelectedItemIndex, int piPageNumber);

        /// <summary>
        /// Saves the Docked SIView.
        /// </summary>
        /// <returns></returns>
        bool SaveDockedSIView();

        /// <summary>
        /// Moves to the previous item.
        /// </summary>
        void MovePreviousItem();

        /// <summary>
        /// Moves to the next item.
        /// </summary>
        void MoveNextItem();

        /// <summary>
        /// Unloads the active Docked SIView.
        /// </summary>
        void Unload();

        /// <summary>
        /// Hides the SIView.
        /// </summary>
        /// <param name="pbClearContent"></param>
        void Hide(bool pbClearContent);

        /// <summary>
        /// Shows the SIView.
        /// </summary>
        void Show();

        /// <summary>
        /// Event fired when move previous button is clicked.
        /// </summary>
        event EventHandler MovePrevious; 

        /// <summary>
        /// Event fired when move next button is clicked.
        /// </summary>
        event EventHandler MoveNext; 

        /// <summary>
        /// Event fired when an item is added.
        /// </summary>
        event EventHandler<ItemRefreshEventArgs> ItemAdded;

        /// <summary>
        /// Event fired when an item is modified.
        /// </summary>
        event EventHandler<ItemRefreshEventArgs> ItemModified;

        /// <summary>
        /// Event fired when an item is deleted.
        /// </summary>
        event EventHandler<ItemRefreshEventArgs> ItemDeleted;
    }

    /// <summary>
    /// SIVIew state
    /// </summary>
    public enum ViewStates
    {
        /// <summary>
        /// Minimized
        /// </summary>
        Minimized,

        /// <summary>
        /// Restored
        /// </summary>
        Restored,

        /// <summary>
        /// Maximized
        /// </summary>
        Maximized,
      
    }
}
