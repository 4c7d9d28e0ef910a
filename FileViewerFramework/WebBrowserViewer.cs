using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Windows.Forms.Design;


using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using RENRATO.DMS.Globals;
using RENRATO.DMS.FileManager;
using SDK = RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.FileViewerFramework
{
    /// <summary>
    /// Web browser based file viewer
    /// </summary>
    public class WebBrowserViewer : IFileViewer, IDisposable
    {
        // ID of the viewer
        private string msID;
        // whether the viewer is being displayed as docked to the container control
        private bool mbDocked;
        // The actual viewer form containing the viewer and other controls
        private frmWebBrowserViewer mfrmWebView;
        // Parent control, may be a form or control
        private Control moParentControl;
        // MetaData manager
        private MetaDataManager moMetaDataMgr;
        // SDK Wrapper instance
        private SDK.SDKWrapper moSDKWrapper;

        private bool mbIsDisposed;
        #region Events

        // for page changes
        public event EventHandler<PageChangedEventArgs> PageChanged;
        public event EventHandler ScanAndAddFile;
        public event EventHandler AddExistingFile;
        public event EventHandler PasteFileFromClipboard;
        public event EventHandler AnnotationAdded;
        public event EventHandler AnnotationModified;
        public event EventHandler AnnotationDeleted;
        public event EventHandler FileCheckedIn;
        #endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        public WebBrowserViewer()
        {
            // Fixed identifier returned by ID. Each viewer class uses its own value.
            msID = "fvWebViewer";
            mbDocked = true;
            moParentControl = null;
            moMetaDataMgr = null;
            moSDKWrapper = null;

            mbIsDisposed = false;
        }

        #region IFileViewer Members

        /// <summary>
        /// Property getter to expose the private variable
        /// </summary>
        public string ID
        {
            get { return msID; }
        }

        /// <summary>
        /// Property to indicate if the file viewer is disposed or not.
        /// </summary>
        public bool IsDisposed
        {
            get { return mbIsDisposed; }
        }

        /// <summary>
        /// Initialize the file viewer - create a form, embed the control in it.
        /// </summary>
        /// <param name="poMetaDataMgr"></param>
        /// <param name="poSDKWrapper"></param>
        /// <param name="poParentControl"></param>
        /// <param name="pbDocked"></param>
        public void Initialize(MetaDataManager poMetaDataMgr, SDK.SDKWrapper poSDKWrapper, object poParentControl, bool pbDocked, bool pbShowNavigator)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            // The cast throws InvalidCastException if the parent is not a Control. A null parent
            // passes through the cast as null.
            moParentControl = (Control)poParentControl;
            mbDocked = pbDocked;


            mfrmWebView = new frmWebBrowserViewer();
            // Hooking FormClosed makes IsDisposed turn true however the form gets closed.
            mfrmWebView.FormClosed += new FormClosedEventHandler(mfrmWebView_FormClosed);

            if (mbDocked)
            {
                mfrmWebView.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before Parent is assigned, because Windows Forms refuses
                // to add a top-level form to a parent control.
                mfrmWebView.TopLevel = false;
                mfrmWebView.Parent = moParentControl;
                mfrmWebView.Dock = DockStyle.Fill;



            }

        }


        void mfrmWebView_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Load the given file
        /// </summary>
        /// <param name="psDocIDFileName"></param>
        /// <param name="peViewerMode"></param>
        /// <returns></returns>
        public bool Load(string psDocIDFileName, Globals.ViewerMode peViewerMode)
        {
            // do the actual fetching
            string lsFileToLoad = string.Empty;

            // In Production mode the argument is a numeric document ID and the fetched local file
            // is shown. Otherwise the argument itself is navigated to. Fetch errors and
            // FormatException reach the caller.
            if (peViewerMode == Globals.ViewerMode.Document)
            {
                // fetch the file
                FileFetcher loFileFetcher = new FileFetcher(moSDKWrapper);
                lsFileToLoad = loFileFetcher.FetchFile(Convert.ToInt32(psDocIDFileName), false, string.Empty, string.Empty);
            }
            else
            {
                lsFileToLoad = psDocIDFileName;
            }

            // An empty path skips navigation and leaves the previous page in place, yet the form
            // is still shown.
            if (!string.IsNullOrEmpty(lsFileToLoad))
            {
                // A blank page is requested first so the previous document is dropped before the
                // new one is navigated to.
                mfrmWebView.webViewer.Navigate("about:blank");
                mfrmWebView.webViewer.Navigate(lsFileToLoad);
            }

            // finally, show the form
            mfrmWebView.Show();
            // Always returns true, even when nothing was navigated to.
            return true;
        }

        /// <summary>
        /// Show the first page
        /// </summary>
        /// <param name="piPageNumber"></param>
        public void ShowPage(int piPageNumber)
        {
        }

        /// <summary>
        /// Delete the given page
        /// </summary>
        /// <param name="piPageNum"></param>
        /// <returns></returns>
        public bool DeletePage(int piPageNum)
        {
            return true;
        }

        /// <summary>
        /// Select active annotation
        /// </summary>
        /// <param name="piAnnID"></param>
        public void SelectAnnotation(int piAnnID)
        {

        }

        /// <summary>
        /// Delete the given annotation
        /// </summary>
        /// <param name="piAnnID"></param>
        public bool DeleteAnnotation(int piAnnID)
        {
            return true;
        }

        /// <summary>
        /// Change the given annotation to have the given text
        /// </summary>
        /// <param name="piAnnID"></param>
        /// <param name="psAnnText"></param>
        public void ChangeAnnotationText(int piAnnID, string psAnnText)
        {

        }

         

        /// <summary>
        /// Clear: clears a file if any loaded
        /// </summary>
        public void Clear()
        {
            if (!mfrmWebView.webViewer.IsDisposed)
            {
                // Clearing means showing a blank page. This is skipped once the browser control
                // has been disposed.
                mfrmWebView.webViewer.Navigate("about:blank");
            }
        }

        /// <summary>
        /// Hide the file viewer
        /// </summary>
        public void Hide()
        {
            mfrmWebView.Hide();
        }

        /// <summary>
        /// Display the file viewer
        /// </summary>
        public void Show()
        {
            mfrmWebView.Show();
        }

        /// <summary>
        /// Unload the file viewer
        /// </summary>
        public void Unload()
        {
            // Closing the form raises FormClosed, which marks this viewer disposed.
            mfrmWebView.Close();
        }

        public void Dispose()
        {

            // Only sets the flag. The form and browser are left as they are.
            mbIsDisposed = true;
        }
       
        #endregion

    }
}
