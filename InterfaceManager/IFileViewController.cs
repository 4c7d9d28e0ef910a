namespace RENRATO.DMS.InterfaceManager
{
    using System;
    
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;

    /// <summary>
    /// Interface for implementing document view controller
    /// </summary>
    public interface IFileViewController : IController
    {
        /// <summary>
        /// Returns ID
        /// </summary>
        string ID
        {
            // Redeclares IController.ID; one property in the implementation satisfies both.
            get;
        }

        /// <summary>
        /// Initializes the FileViewController
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl);

        /// <summary>
        /// Paints the specified file
        /// </summary>
        void Paint(string psDocIDFileName, ViewerMode peViewerMode, bool pbDocked, bool pbShowNavigator);

        /// <summary>
        /// Paint the specified page number
        /// </summary>
        /// <param name="piPageNumber"></param>
        void PaintPage(int piPageNumber);

        /// <summary>
        /// Deletes the specified page
        /// </summary>
        /// <param name="piPageNum"></param>
        /// <returns></returns>
        bool DeletePage(int piPageNum);

        /// <summary>
        /// Select the specified Annotation
        /// </summary>
        /// <param name="piAnnID"></param>
        void SelectAnnotation(int piAnnID);

        /// <summary>
        /// Deletes specified annotation
        /// </summary>
        /// <param name="piAnnID"></param>
        /// <returns></returns>
        bool DeleteAnnotation(int piAnnID);

        /// <summary>
        /// Changes the Text of the specified annotation
        /// </summary>
        /// <param name="piAnnID"></param>
        /// <param name="psAnnText"></param>
        void ChangeAnnotationText(int piAnnID, string psAnnText);

        /// <summary>
        /// Clears the Document
        /// </summary>
        void Clear();

        /// <summary>
        /// Hides the document view
        /// </summary>
        void Hide();

        /// <summary>
        /// Shows the document view
        /// </summary>
        void Show();

        // Event fires when the page is changed
        event EventHandler<PageChangedEventArgs> PageChanged;

        // Event fires user clicks on scan and add new file button
        event EventHandler ScanAndAddFile;

        // Event fires when user wants to add existing image page
        event EventHandler AddExistingFile;

        // Event fires when user wants to paste from clipboard
        event EventHandler PasteFileFromClipboard;

        // Event fires when a new annotation is added
        event EventHandler AnnotationAdded;

        // Event fires when a  new annotation is modified
        event EventHandler AnnotationModified;

        // Event fires when a new annotation is deleted
        event EventHandler AnnotationDeleted;

        // Event fires when a new revision file is added and saved
        event EventHandler FileCheckedIn;
    }
}
