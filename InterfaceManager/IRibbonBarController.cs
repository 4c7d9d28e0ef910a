namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Collections.Generic;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;

    #endregion

    /// <summary>
    /// Interface for ribbon controller
    /// </summary>
    public interface IRibbonBarController : IController
    {
        // Returns the ribbon control ID
        string ID
        {
            // Redeclares IController.ID.
            get;
        }

        /// <summary>
        /// Initialize the application ribbon bar controller
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poRibbonBar);
        
        /// <summary>
        /// Takes the ribbon definition as an XML string; Paint then shows the ribbon named by ID.
        /// </summary>
        void Load(string psXmlData);

        /// <summary>
        /// After Unload, Load has to be called again before Paint.
        /// </summary>
        void Unload();

        /// <summary>
        /// Paint the ribbon bar
        /// </summary>
        void Paint(string psRibbonBarID, bool pbAddNavItems);

        //Indicates that the Logged in User name change
        void RefreshLoggedInUserName(string psUserName);

        /// <summary>
        /// indicates to refresh the Repository List.
        /// </summary>        
        void PaintDBList();

        /// <summary>
        /// Clears the list of Repositories
        /// </summary>
        void ClearDBList();

        /// <summary>
        /// Indicates that the available tabs should be reset list of tab IDs.
        /// </summary>
        /// <param name="paTabIDs"></param>
        void ResetTabs(List<string> paTabIDs);

        /// <summary>
        /// Indicates to bring focus to the defined tab.
        /// </summary>
        /// <param name="psTabID"></param>
        void ActivateTab(string psTabID);

        /// <summary>
        /// Indicates that the stack combo should be repopulated.
        /// </summary>
        void RefreshStackDropDown();

        /// <summary>
        /// Show or hide the specified action item.
        /// </summary>
        /// <param name="psActionItemID"></param>
        /// <param name="pbVisible"></param>
        void ChangeVisibility(string psActionItemID, bool pbVisible);

        /// <summary>
        /// Enable or disable the specified action item.
        /// </summary>
        /// <param name="psActionItemID"></param>
        /// <param name="pbEnable"></param>
        ///         
        void ChangeEnableState(string psActionItemID, bool pbEnable);

        /// <summary>
        /// Show the specified group.
        /// </summary>
        /// <param name="psTabID"></param>
        /// <param name="psGroupID"></param>
        void ShowGroup(string psTabID, string psGroupID);

        /// <summary>
        /// Hide the specified group.
        /// </summary>
        /// <param name="psTabID"></param>
        /// <param name="psGroupID"></param>
        void HideGroup(string psTabID, string psGroupID);


        /// <summary>
        /// Event fires when Action item is clicked
        /// </summary>
        event EventHandler<ActionListItemClickedEventArgs> ItemClicked; 
    }
}
