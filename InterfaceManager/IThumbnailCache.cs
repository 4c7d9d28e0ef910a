namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.IO;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;

    #endregion

    /// <summary>
    /// Document thumbnail provider interface.
    /// </summary>
    public interface IThumbnailCache : IDisposable
    {
        /// <summary>
        /// Initialize meta data manager
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper);

        /// <summary>
        /// Returns the thumbnail of the first page in the specified file.
        /// </summary>
        /// <param name="piDocumentID"></param>
        /// <returns></returns>
        Stream GetThumbnail(
            int piDocumentID, 
            ThumbnailSizeEum peThumbSize, 
            out int piTotalPages);

        /// <summary>
        /// Returns the thumbnail of the specified page number in the specified file.
        /// </summary>
        /// <param name="piDocumentID"></param>
        /// <param name="piPageNumber"></param>
        /// <param name="piTotalPages"></param>
        /// <returns></returns>
        Stream GetThumbnail(
            int piDocumentID, 
            int piPageNumber, 
            ThumbnailSizeEum peThumbSize, 
            out int piTotalPages);

        /// <summary>
        /// Returns the thumbnail of the specified page numbers of the first file in the specified document.
        /// </summary>
        /// <param name="piDocumentID"></param>
        /// <param name="piStartPage"></param>
        /// <param name="piEndPage"></param>
        /// <param name="piTotalPages"></param>
        /// <returns></returns>
        Stream[] GetThumbnail(
            int piDocumentID,
            int piStartPage,
            int piEndPage,
            ThumbnailSizeEum peThumbSize, 
            out int piTotalPages);

        /// <summary>
        /// Returns the thumbnail of the specified page numbers of the specified file.
        /// </summary>
        /// <param name="psSourceFile"></param>
        /// <param name="piStartPage"></param>
        /// <param name="piEndPage"></param>
        /// <param name="piTotalPages"></param>
        /// <returns></returns>
        Stream[] GetThumbnail(
            String psSourceFile, 
            int piStartPage, 
            int piEndPage,
            ThumbnailSizeEum peThumbSize,
            out int piTotalPages);

        /// <summary>
        /// Deletes the thumbnail for the specified document
        /// </summary>
        /// <param name="piDocumentID"></param>
        /// <returns></returns>
        bool DeleteThumbnail(int piDocumentID);

        /// <summary>
        /// Refreshes the thumbnail for the specified document
        /// </summary>
        /// <param name="piDocumentID"></param>
        /// <param name="pdDocCreatedDate"></param>
        /// <param name="psFileExt"></param>
        /// <param name="peThumbSize"></param>
        /// <returns></returns>
        string RefreshThumbnail(
            int piDocumentID,
            DateTime pdDocCreatedDate,
            String psFileExt,
            ThumbnailSizeEum peThumbSize);
    }
}
