namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using RENRATO.DMS.MetaDataFramework;

    #endregion

    /// <summary>
    /// Application context-menu controller interface.
    /// </summary>
    public interface IContextMenuController : IController
    {
        /// <summary>
        /// Context menu ID
        /// </summary>
        string ID
        {
            // Redeclares IController.ID with the same signature; implementations satisfy both with
            // one property.
            get;
        }

        /// <summary>
        /// Intialize the context menu controller.
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        /// <param name="poParentControl"></param>
        void Initialize(MetaDataManager poMetaDataMgr, object poParentControl);

        /// <summary>
        /// Paint the context menu
        /// </summary>
        /// <param name="psActionListID"></param>
        void Paint(string psActionListID);

        /// <summary>
        /// Event fires when action-item is clicked
        /// </summary>
        event EventHandler<ActionListItemClickedEventArgs> ItemClicked;
    }
}
