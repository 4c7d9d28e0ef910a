namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.UIFilterFramework;

    #endregion

    /// <summary>
    /// Interface implemented by utility assemblies.
    /// </summary>
    public interface IDataFetcher
    {
        /// <summary>
        /// Current page number.
        /// </summary>
        int CurrentPageNumber
        {
            // Paging state belongs to the fetcher; read these after FetchData returns, since they
            // reflect the last call.
            get;
        }

        /// <summary>
        /// Entity item ID list.
        /// </summary>
        List<int> ItemIDList
        {
            get;
        }

        /// <summary>
        /// Next page exists flag.
        /// </summary>
        bool NextPageExists
        {
            // Lets callers stop paging without a further fetch that would come back empty.
            get;
        }

        /// <summary>
        /// Number of records returned.
        /// </summary>
        int NumberofRecordsReturned
        {
            get;
        }

        /// <summary>
        /// Fetch data for specified page number.
        /// </summary>
        /// <param name="psPrimaryItemTypeID"></param>
        /// <param name="psGridColumnsID"></param>
        /// <param name="psRelatedItemTypeID"></param>
        /// <param name="piRelatedItemID"></param>
        /// <param name="poUIMainFilter"></param>
        /// <param name="piPageNumber"></param>
        /// <param name="piRecordsPerPage"></param>
        /// <param name="peLoadMode"></param>
        /// <returns></returns>
        DataTable FetchData(
            string psPrimaryItemTypeID,
            string psGridColumnsID,
            string psRelatedItemTypeID,
            int piRelatedItemID,
            UIFilter poUIMainFilter,
            int piPageNumber,
            int piRecordsPerPage,
            LoadMode peLoadMode);

        /// <summary>
        /// Add specified item to user temp list.
        /// </summary>
        /// <param name="piEntityTypeCode"></param>
        /// <param name="piEntityItemID"></param>
        /// <returns></returns>
        bool AddItem(int piEntityTypeCode, int piEntityItemID);

        /// <summary>
        /// Event fired when grids columns are loaded.
        /// </summary>
        event EventHandler<DataFetcherEventArgs> ColumnsLoaded; 
    }
}
