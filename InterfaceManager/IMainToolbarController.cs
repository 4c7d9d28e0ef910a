namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;

    #endregion

    /// <summary>
    /// Main toolbar controller interface
    /// </summary>
    public interface IMainToolbarController : IController
    {
        /// <summary>
        /// Toolbar ID
        /// </summary>
        string ID
        {
            // Redeclares IController.ID.
            get;
        }

        /// <summary>
        /// Initialize controller
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        /// <param name="poMainToolbar"></param>
        void Initialize(MetaDataManager poMetaDataMgr, object poMainToolbar);

        /// <summary>
        /// Paint main toolbar
        /// </summary>
        /// <param name="paActionLists"></param>
        /// <param name="psTitleCaption"></param>
        void Paint(string[] paActionLists, string psTitleCaption);

        /// <summary>
        /// Hide the toolbar
        /// </summary>
        void Hide();

        /// <summary>
        /// Show the toolbar
        /// </summary>
        void Show();

        /// <summary>
        /// Changes visibility of specified tool button
        /// </summary>
        /// <param name="psActionItemID"></param>
        /// <param name="pbVisible"></param>
        void ChangeVisibility(string psActionItemID, bool pbVisible);

        /// <summary>
        /// Changes enabled state of specified tool button
        /// </summary>
        /// <param name="psActionItemID"></param>
        /// <param name="pbEnabled"></param>
        void ChangeEnabledState(string psActionItemID, bool pbEnabled);

        /// <summary>
        /// Changes state of specified tool button
        /// </summary>
        /// <param name="psActionItemID"></param>
        /// <param name="pbPressed"></param>
        void ChangeStateButtonState(string psActionItemID, bool pbPressed);
        
        /// <summary>
        /// Checking the state of specified tool button
        /// </summary>
        /// <param name="psActionItemID"></param>
        bool IsStateButtonChecked(string psActionItemID);

        /// <summary>
        /// Sets the context menu for a component.
        /// </summary>
        /// <param name="poComponent"></param>
        /// <param name="psContextMenuKey"></param>
        void SetContextMenu(Component poComponent, string psContextMenuKey);

        /// <summary>
        /// Resets the context menu for a component.
        /// </summary>
        /// <param name="poComponent"></param>
        void ResetContextMenu(Component poComponent);

        /// <summary>
        /// Clear takes no list argument, whereas Remove targets only the given action lists.
        /// </summary>
        void Clear();

        /// <summary>
        /// Removes the controller 
        /// </summary>
        /// <param name="paActionLists"></param>
        void Remove(string[] paActionLists);

        /// <summary>
        /// Event fires when action list items is clicked
        /// </summary>
        event EventHandler<ActionListItemClickedEventArgs> ItemClicked;

        /// <summary>
        /// Event fires before showing the context-menu
        /// </summary>
        event EventHandler<ContextMenuPopupEventArgs> BeforeContextMenuPopup;

        /// <summary>
        /// Event fires after context menu is closed
        /// </summary>
        event EventHandler AfterContextMenuClose;


    }
}
