namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Windows.Forms;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;

    #endregion

    /// <summary>
    /// Interface for implementing all the views which displays the information 
    /// in various formats. e.g. BrowserView, PropertiesView, ImageView,DocumentView
    /// etc.
    /// </summary>
    public interface IFileViewer
    {
        /// <summary>
        /// Returns ID
        /// </summary>
        string ID
        {
            // Viewers can be disposed independently of their controller, so callers test
            // IsDisposed before calling other members.
            get;
        }

        // Returns Is view disposed
        bool IsDisposed
        {
            get;
        }
        
        /// <summary>
        /// Initializes the Viewer
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl, bool pbDocked, bool pbShowNavigator);

        /// <summary>
        /// Loads the specified file
        /// </summary>
        bool Load(string psDocIDFileName, ViewerMode peViewerMode);

        /// <summary>
        /// Shows the Specified page
        /// </summary>
        /// <param name="piPageNumber"></param>
        void ShowPage(int piPageNumber);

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
        /// Hide keeps the loaded file, whereas Clear drops displayed content and Unload releases
        /// the loaded file.
        /// </summary>
        void Hide();

        void Show();

        void Clear();

        /// <summary>
        /// After Unload, Load has to be called again before pages can be shown.
        /// </summary>
        void Unload();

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
