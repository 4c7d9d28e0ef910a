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
    /// Viewer for unsupported file types
    /// </summary>
    public class UnSupportedFileViewer : IFileViewer, IDisposable
    {
        // ID of the viewer
        private string msID;
        // whether the viewer is being displayed as docked to the container control
        private bool mbDocked;
        private SDK.SDKWrapper moSDKWrapper;
        // The actual viewer form containing the viewer and other controls
        private frmUnSupportedFileViewer  mfrmUnSupportedFileViewer;
        // Parent control, may be a form or control
        private Control moParentControl;
        // current file ID
        private int miDocumentID;
        // file shown outside Document mode, which the link opens; empty in Document mode
        private string msFileName;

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
        public UnSupportedFileViewer()
        {
            // Fixed identifier returned by ID. Each viewer class uses its own value.
            msID = "fvUnsupported";
            mbDocked = true;
            moSDKWrapper = null;
            moParentControl = null;
            // Stays 0 until Load runs, so a link click before any Load fetches with ID 0.
            miDocumentID = 0;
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
            moSDKWrapper = poSDKWrapper;
            // The cast throws InvalidCastException if the parent is not a Control. A null parent
            // passes through the cast as null.
            moParentControl = (Control)poParentControl;
            mbDocked = pbDocked;

            mfrmUnSupportedFileViewer = new frmUnSupportedFileViewer();
            // Hooking FormClosed makes IsDisposed turn true however the form gets closed.
            mfrmUnSupportedFileViewer.FormClosed += new FormClosedEventHandler(mfrmUnSupportedFileViewer_FormClosed);

            if (mbDocked)
            {
                mfrmUnSupportedFileViewer.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before Parent is assigned, because Windows Forms refuses
                // to add a top-level form to a parent control.
                mfrmUnSupportedFileViewer.TopLevel = false;
                mfrmUnSupportedFileViewer.Parent = moParentControl;
                mfrmUnSupportedFileViewer.Dock = DockStyle.Fill;

 
            }

            // The link is wired in both modes. It is where the document gets fetched and opened in
            // its associated desktop application.
            mfrmUnSupportedFileViewer.lnklblApp.Click += new EventHandler(lnklblApp_Click);
        }

        void mfrmUnSupportedFileViewer_FormClosed(object sender, FormClosedEventArgs e)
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
             // The argument is a document ID in Document mode and a path in other modes, as in
             // the other viewers. No file is fetched here; fetching waits for the link click.
             if (peViewerMode == Globals.ViewerMode.Document)
             {
                 miDocumentID = Convert.ToInt32(psDocIDFileName);
                 msFileName = string.Empty;
             }
             else
             {
                 msFileName = psDocIDFileName;
             }
            mfrmUnSupportedFileViewer.Show();
            // Always returns true.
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
        }

        /// <summary>
        /// Hide the file viewer
        /// </summary>
        public void Hide()
        {
            mfrmUnSupportedFileViewer.Hide();
        }

        /// <summary>
        /// Display the file viewer
        /// </summary>
        public void Show()
        {
            mfrmUnSupportedFileViewer.Show();
        }

        /// <summary>
        /// Unload the file viewer
        /// </summary>
        public void Unload()
        {

            // Closing the form raises FormClosed, which marks this viewer disposed.
            mfrmUnSupportedFileViewer.Close();
        }
        #region Event handlers

        private void lnklblApp_Click(object sender, EventArgs e)
        {
            try
            {
                FileFetcher loFileFetcher = new FileFetcher(moSDKWrapper);
                // Fetches the document of the last Load, or opens the file it was given outside
                // Document mode. Any failure is shown as an Information-level error and not rethrown.
                string fileToLoad = String.IsNullOrEmpty(msFileName) ? loFileFetcher.FetchFile(miDocumentID, false, string.Empty, string.Empty) : msFileName;
                Globals.WinAPI.OpenFileInAssociatedApplication(fileToLoad);
            }
            catch (Exception loEx)
            {
                Globals.lanromexException loLANROMEXEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false, Globals.ErrorLevel.Information);
                ErrorDisplay.ShowError(loLANROMEXEx);
            }

        }

         

        #endregion

        public void Dispose()
        {
            // Only sets the flag. The form is left as it is.
            mbIsDisposed = true;
        }

        #endregion
         
    }
}
