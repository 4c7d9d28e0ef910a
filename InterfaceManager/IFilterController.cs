namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Windows.Forms;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;
    using RENRATO.DMS.UIFilterFramework;

    #endregion

    /// <summary>
    /// QuickSearch Controller
    /// </summary>
    public interface IFilterController : IController
    {
        /// <summary>
        /// Id of the controller
        /// </summary>
        string ID
        {
            // Redeclares IController.ID.
            get;
        }

        /// <summary>
        /// Item Type ID        
        /// </summary>
        string ItemTypeID
        {
            // Write-only, so the controller is told the item type but callers cannot read it back.
            set;
        }

        /// <summary>
        /// Applied filter.
        /// </summary>
        UIFilter AppliedUIFilter
        {
            // Settable so a stored filter can be restored before Show.
            get;
            set;
        }

        /// <summary>
        /// Initializes the quick search controller
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poToolStrip, object poAdvFilterPanel);

        /// <summary>
        /// Paint the search toolbar
        /// </summary>
        void Paint();

        /// <summary>
        /// Shows the quick search.
        /// </summary>
        void Show();

        /// <summary>
        /// Hides the quick search.
        /// </summary>
        void Hide(bool pbResetFilter);

        /// <summary>
        /// Event to execute quick search
        /// </summary>
        event EventHandler<ExecuteSearchEventArgs> ExecuteQuickSearch;

        /// <summary>
        /// Event to execute advanced search
        /// </summary>
        event EventHandler<ExecuteSearchEventArgs> ExecuteAdvancedSearch;

        /// <summary>
        /// Event to execute saved search
        /// </summary>
        event EventHandler<ExecuteSavedSearchEventArgs> ExecuteSavedSearch;

        /// <summary>
        /// Event to saved query
        /// </summary>
        event EventHandler<QuerySavedEventArgs> QuerySaved;

        /// <summary>
        /// Event to clear queried results
        /// </summary>
        event EventHandler ClearQueriedResults;
        /// <summary>
        /// Lets the search UI change how results are displayed, not only what they contain.
        /// </summary>
        event EventHandler<MIViewDisplayStyleEventArgs> DisplayStyleChanged;    
    }                                                                                                      
}
