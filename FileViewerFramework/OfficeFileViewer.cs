using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Windows.Forms.Design;

using Leadtools.WinForms;
using Leadtools;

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
    /// Office file viewer
    /// </summary>
    public class OfficeFileViewer : IFileViewer, IDisposable
    {
        // ID of the viewer
        private string msID;
        // whether the viewer is being displayed as docked to the container control
        private bool mbDocked;
        // The actual viewer form containing the viewer and other controls
        private frmOfficeFileViewer mfrmOffiveFileViewer;
        // Parent control, may be a form or control
        private Control moParentControl;
        // MetaData manager
        private MetaDataManager moMetaDataMgr;
        // SDK Wrapper instance
        private SDK.SDKWrapper moSDKWrapper;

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
        public OfficeFileViewer()
        {
            // Fixed identifier returned by ID. Each viewer class uses its own value.
            msID = "fvOfficeFileViewer";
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
          

            mfrmOffiveFileViewer = new frmOfficeFileViewer();
            // Hooking FormClosed makes IsDisposed turn true however the form gets closed, whether
            // by the user or by Unload.
            mfrmOffiveFileViewer.FormClosed += new FormClosedEventHandler(mfrmOffiveFileViewer_FormClosed);

            if (mbDocked)
            {
                mfrmOffiveFileViewer.FormBorderStyle = FormBorderStyle.None;
                // TopLevel must be false before Parent is assigned, because Windows Forms refuses
                // to add a top-level form to a parent control.
                mfrmOffiveFileViewer.TopLevel = false;
                mfrmOffiveFileViewer.Parent = moParentControl;
                mfrmOffiveFileViewer.Dock = DockStyle.Fill;


                // Docked mode only: the framer's file commands, menu, title bar and toolbars are
                // switched off so the embedded document cannot be created, opened, printed or
                // saved from inside the host. A separate window keeps the framer's defaults.
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFileNew, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFileClose, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFileOpen, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFilePageSetup, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFilePrint, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFilePrintPreview, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFileProperties, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFileSave, false);
                mfrmOffiveFileViewer.axFramer.set_EnableFileCommand(DSOFramer.dsoFileCommandType.dsoFileSaveAs, false);
                mfrmOffiveFileViewer.axFramer.Menubar = false;
                mfrmOffiveFileViewer.axFramer.Titlebar = false;
                mfrmOffiveFileViewer.axFramer.Toolbars = false;              
                mfrmOffiveFileViewer.axFramer.FrameHookPolicy = DSOFramer.dsoFrameHookPolicy.dsoFrameHookAll;
                mfrmOffiveFileViewer.axFramer.ActivationPolicy = DSOFramer.dsoActivationPolicy.dsoActivateAlways;
            }

            // The link is wired in both modes, so the associated-application action is available
            // whether the viewer is docked or separate.
            mfrmOffiveFileViewer.lnklblApp.Click += new EventHandler(lnklblApp_Click);

        }


        void mfrmOffiveFileViewer_FormClosed(object sender, FormClosedEventArgs e)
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
            // Tracks only whether the framer opened the file. Fetching happens outside the try, so
            // fetch errors and a non-numeric ID (FormatException) reach the caller instead of
            // showing the no-preview panel.
            bool status = true;

           // do the actual fetching
            string lsFileToLoad = string.Empty;

            // In Document mode the link fetches the document by its ID; in other modes it opens
            // the file shown.
            if (peViewerMode == Globals.ViewerMode.Document)
            {
                // fetch the file
                miDocumentID = Convert.ToInt32(psDocIDFileName);
                msFileName = string.Empty;
                FileFetcher loFileFetcher = new FileFetcher(moSDKWrapper);
                lsFileToLoad = loFileFetcher.FetchFile(Convert.ToInt32(psDocIDFileName), false, string.Empty, string.Empty);
            }
            else
            {
                lsFileToLoad = psDocIDFileName;
                msFileName = psDocIDFileName;
            }            

            // Load the file
            try
            {
                // The true argument opens the document read-only. An exception from Open or
                // Activate counts as a load failure.
                mfrmOffiveFileViewer.axFramer.Open(lsFileToLoad, true, null, null, null);
                mfrmOffiveFileViewer.axFramer.Activate();
            }
            catch (Exception)
            {
                status = false;
            }

            // finally, show the form
            if (!status)
            {
                // The framer failed to load the file. Show a control with the associated app button.
                mfrmOffiveFileViewer.pnlNoPreview.Visible = true;
                // Hiding the framer leaves the no-preview panel, with its associated-application
                // link, as the visible content.
                mfrmOffiveFileViewer.axFramer.Visible = false;
            }
            else
            {
                // A file that opens after an earlier failure is shown in place of the panel.
                mfrmOffiveFileViewer.pnlNoPreview.Visible = false;
                mfrmOffiveFileViewer.axFramer.Visible = true;
            }

            mfrmOffiveFileViewer.Show();
            // Always returns true. A failed open is reported only through the no-preview panel.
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
            // Close is skipped once the framer control has been disposed, for example after its
            // form has closed.
            if (!mfrmOffiveFileViewer.axFramer.IsDisposed)
            {
                mfrmOffiveFileViewer.axFramer.Close();
            }
        }

        /// <summary>
        /// Hide the file viewer
        /// </summary>
        public void Hide()
        {
            mfrmOffiveFileViewer.Hide();
        }

        /// <summary>
        /// Display the file viewer
        /// </summary>
        public void Show()
        {
            mfrmOffiveFileViewer.Show();
        }

        /// <summary>
        /// Unload the file viewer
        /// </summary>
        public void Unload()
        {
            if (!mfrmOffiveFileViewer.IsDisposed)
            {
                // The document is closed in the framer before the form closes. Closing the form
                // raises FormClosed, which marks this viewer disposed.
                mfrmOffiveFileViewer.axFramer.Close();
                mfrmOffiveFileViewer.Close();
            }
        }
        #region Event handlers

        private void lnklblApp_Click(object sender, EventArgs e)
        {
            // A document is fetched again on every click rather than reusing the loaded path; a
            // file shown outside Document mode is opened as it is. Any failure is shown as an
            // Information-level error and not rethrown.
            try
            {
                FileFetcher loFileFetcher = new FileFetcher(moSDKWrapper);
                string fileToLoad = String.IsNullOrEmpty(msFileName) ? loFileFetcher.FetchFile(miDocumentID, false, string.Empty, string.Empty) : msFileName;
                Globals.WinAPI.OpenFileInAssociatedApplication(fileToLoad);
            }
            catch (Exception loEx)
            {
                Globals.lanromexException loLANROMEXEx = new lanromexException(loEx.Message, loEx.Source, loEx, 0, false,Globals.ErrorLevel.Information);
                ErrorDisplay.ShowError(loLANROMEXEx);
            }

        }

         

        #endregion

        public void Dispose()
        {
            // Only sets the flag. The form and framer are left as they are.
            mbIsDisposed = true;
        }

        #endregion

     
    }
}
