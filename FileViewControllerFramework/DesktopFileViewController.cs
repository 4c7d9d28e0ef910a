using System;
using System.Collections.Generic;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.FileTypeFramework;
using System.Windows.Forms;
using RENRATO.DMS.ClassFactory;
using System.Runtime.CompilerServices;
using System.IO;
using RENRATO.DMS.PDFHelper;

namespace RENRATO.DMS.FileViewControllerFramework
{
    /// <summary>
    /// Holds at most one active IFileViewer in moFileViewer. Paint reuses it while the chosen
    /// viewer ID stays the same and replaces it when the ID changes. Page and annotation calls go
    /// to whichever viewer is current.
    /// </summary>
    public class DesktopFileViewController : IFileViewController
    {
        #region Instance members

        string msID;
        MetaDataManager moMetaDataMgr;
        SDKWrapper moSDKWrapper;
        FileViewerCollection moFileViewerCollection;
        Control moParentControl;

        IFileViewer moFileViewer;

        #endregion

        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public DesktopFileViewController()
        {
            // Fixed value returned by ID.
            msID = "DesktopFileViewController";
            // Everything stays null until Initialize runs. Paint before Initialize fails at the
            // first dereference, and its general catch reports that as a critical error.
            moMetaDataMgr = null;
            moSDKWrapper = null;
            moParentControl = null;
            moFileViewerCollection = null;
            moFileViewer = null;
        }

        #endregion

        #region Custom events

        /// <summary>
        /// This event is raised when the currently displayed page changes. 
        /// </summary>
        public event EventHandler<PageChangedEventArgs> PageChanged;

        /// <summary>
        /// This event is raised when the user requests to scan and add a file
        /// from the image viewer.
        /// </summary>
        public event EventHandler ScanAndAddFile;

        /// <summary>
        /// This event is raised when the user decides to add an existing file
        /// to the document being displayed in the internal file viewer.
        /// </summary>
        public event EventHandler AddExistingFile;

        /// <summary>
        /// This event is raised when the user decides to paste a file
        /// from the clipboard to the  document being displayed in the internal file viewer.
        /// </summary>
        public event EventHandler PasteFileFromClipboard;

        /// <summary>
        /// This event is raised when a new annotation has been
        /// added for the document being displayed in the Internal
        /// file viewer.
        /// </summary>
        public event EventHandler AnnotationAdded;

        /// <summary>
        /// This event is raised when the contents of an annotation has been 
        /// modified (but not deleted) for the document being displayed in 
        /// the Internal file viewer.
        /// </summary>
        public event EventHandler AnnotationModified;

        /// <summary>
        /// This event is raised when an annotation has been deleted for the document
        /// being displayed in the Internal file viewer.
        /// </summary>
        public event EventHandler AnnotationDeleted;

        /// <summary>
        /// This event is raised when the user checks in the file that
        /// is being viewed in the Internal file viewer.
        /// </summary>
        public event EventHandler FileCheckedIn;

        #endregion

        #region IFileViewController Members

        /// <summary>
        /// ID that will be used by the FileViewerController class factory
        /// to identify the different file viewer controller implementations
        /// dynamically.
        /// </summary>
        public String ID
        {
            get
            {
                return msID;
            }
        }

        /// <summary>
        /// This methods intializes the IFileViewController. It takes the
        /// metadata manager, sdkwrapper and the parent control instances
        /// and stores them for future use.
        /// 
        /// For this particular IFileViewController implementation,
        /// FileViewerCollection is retrieved from the metadata manager.
        /// 
        /// The parent control must be a windows form user
        /// control as the internal file viewing is implemented using
        /// windows forms user controls.
        /// </summary>
        /// <param name="poMetaDataMgr">MetaDataManager</param>
        /// <param name="poSDKWrapper">SDKWrapper</param>
        /// <param name="poParentControl">Parent Control</param>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl)
        {
            // poMetaDataMgr must not be null, because its FileViewerCollection is read below.
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;

            // A null parent leaves moParentControl null. Any object that is not a Control makes
            // this cast throw InvalidCastException.
            if (poParentControl != null)
            {
                moParentControl = (Control)poParentControl;
            }

            // Captured once. If the manager later replaces its FileViewerCollection, this
            // controller keeps the earlier one until Initialize runs again.
            moFileViewerCollection = poMetaDataMgr.FileViewerCollection;
        }

        /// <summary>
        /// This method determines the appropriate file viewer that needs to be invoked
        /// based on the document ID / File name and viewer mode.
        /// 
        /// The IFileViewer implementation is determined by looking up the file extension
        /// in the metadata manager's FileTypeCollection. If the file extension is not found
        /// in this collection, then the Unsupported file viewer is invoked.
        /// 
        /// </summary>
        /// <param name="psDocIDFileName">Document ID or the File name </param>
        /// <param name="peViewerMode">Viewer mode - Document or File </param>
        /// <param name="pbDocked">
        ///     Are we viewing the document/file in the internal viewer session (Docked)
        ///     or in its own window (Floating)?
        /// </param>
        /// <param name="pbShowNavigator">Show navigator in the image viewer? </param>
        public void Paint(String psDocIDFileName, ViewerMode peViewerMode, bool pbDocked, bool pbShowNavigator)
        {
            string lsFileName = string.Empty;
            string lsFileViewerID;
            string lsFileExt;
            lanromexException loEx;

            try
            {
                // First thing to do is get the file name.
                if (peViewerMode == ViewerMode.Document)
                {
                    // In Document mode the argument must parse as an Int32 document ID. Otherwise
                    // Convert throws, and the general catch below reports it.
                    lsFileName = moSDKWrapper.GetFileInFileStore(Convert.ToInt32(psDocIDFileName));
                }
                else if (peViewerMode == ViewerMode.File)
                {
                    lsFileName = psDocIDFileName;
                }
                else if (peViewerMode == ViewerMode.Special)
                {
                    // AddDocument overwrites the argument itself, so the viewer loads this
                    // placeholder image instead of the caller's value. Any other mode leaves
                    // lsFileName empty, which ends in the unsupported viewer unless the list has
                    // an entry for an empty extension.
                    psDocIDFileName = Global.AppImagesFolder + "\\_other\\adddocument.png";
                    lsFileName = psDocIDFileName;
                }

                // Once we have the file name, determine which
                // file viewer should be called, based on the
                // file extension.
                lsFileViewerID = "fvUnsupported";
                // Path.GetExtension returns an empty string when the name has no extension, and
                // that empty value is looked up unchanged.
                lsFileExt = Path.GetExtension(lsFileName);
                if (!String.IsNullOrEmpty(lsFileExt))
                {
                    // For example, "scan.Pdf" becomes ".PDF" and then "PDF". Only FileTypeList
                    // entries keyed in that form match.
                    lsFileExt = lsFileExt.ToUpper();
                    // First remove the leading dot '.'
                    lsFileExt = lsFileExt.Remove(0, 1);
                }

                // With no matching entry the ID stays "fvUnsupported".
                if (moFileViewerCollection.FileTypeList.ContainsKey(lsFileExt))
                {
                    lsFileViewerID = moFileViewerCollection.FileTypeList[lsFileExt].FileViewerID;
                }

                // If the file is a PDF, check to see if the PDF
                // viewing option has been set in the system
                // options. If so then change the lsFileViewerID
                // accordingly.
                if (String.Compare(lsFileExt, "pdf", true) == 0)
                {
                    if (moMetaDataMgr.LoggedInUserSystemOptions.PDFViewingOption 
                        == PDFViewingOptions.ShowAllPDFInViewer)
                    {
                        lsFileViewerID = "fvImageViewer";
                    }
                    else if (moMetaDataMgr.LoggedInUserSystemOptions.PDFViewingOption 
                        == PDFViewingOptions.ShowOnlyAppCreatedPDFInViewer)
                    {
                        // In this case, we need to determine whether the PDF is created
                        // by the GloboDox software or not. If it has been created by
                        // GloboDox, then we can use the PDF viewer to view it. Otherwise
                        // we must invoke the web viewer.
                        QuickPDFWrapper  loPDFWrapper = new QuickPDFWrapper();
                        using (loPDFWrapper)
                        {
                            if (loPDFWrapper.IsPDFCreatedByGlobodox(lsFileName))
                            {
                                lsFileViewerID = "fvImageViewer";
                            }
                            else
                            {
                                lsFileViewerID = "fvWebViewer";
                            }
                        }
                    }
                }

                // If the requested file viewer instance is not the
                // same as the instance currently in use, then
                // we need to unload the current viewer before
                // calling the new viewer.

                if (moFileViewer != null && moFileViewer.ID != lsFileViewerID)
                {
                    moFileViewer.Unload();
                    moFileViewer = null;
                }


                // Get the appropriate viewer instance from the collection
                switch (lsFileViewerID)
                {
                    case "fvImageViewer":
                        LoadImageViewer(psDocIDFileName, peViewerMode, pbDocked, pbShowNavigator);
                        break;
                    case "fvWebViewer":
                        LoadWebViewer(psDocIDFileName, peViewerMode, pbDocked);
                        break;
                    case "fvOfficeFileViewer":
                        LoadOfficeFileViewer(psDocIDFileName, peViewerMode, pbDocked);
                        break;
                    case "fvUnsupported":
                        LoadUnsupportedFileViewer(psDocIDFileName, peViewerMode, pbDocked);
                        break;
                }


            }
            catch (lanromexException loLanromexEx)
            {
                // lanromexException is shown unchanged. Any other exception is wrapped with
                // ErrorLevel.Critical. Either way Paint does not throw to the caller for failures
                // inside this try.
                ErrorDisplay.ShowError(loLanromexEx);
            }
            catch (Exception loEx1)
            {
                loEx = new lanromexException(loEx1.Message,
                        loEx1.Source,
                        loEx1,
                        0,
                        false,
                        ErrorLevel.Critical);

                ErrorDisplay.ShowError(loEx);
            }

        }

        /// <summary>
        /// This method causes the IFileViewer implementation to display the given
        /// page number. In certain contents (such as PDF / Office file viewer) there
        /// may be only one page to view.
        /// </summary>
        /// <param name="piPageNumber">Page number to view</param>
        public void PaintPage(int piPageNumber)
        {
            // Only the image viewer is sent page requests, and other viewers ignore them. A viewer
            // must already be loaded, because moFileViewer is not null-checked here.
            if (moFileViewer.ID == "fvImageViewer")
            {
                moFileViewer.ShowPage(piPageNumber);
            }
        }

        public bool DeletePage(int piPageNum)
        {
            // This and the annotation calls below pass straight to the current viewer with no null
            // or type check, so a viewer must have been painted first.
            return moFileViewer.DeletePage(piPageNum);
        }

        /// <summary>
        /// This method tells the IFileViewer implementation to
        /// highlight the existing annotation specified by the
        /// Annotation ID
        /// </summary>
        /// <param name="piAnnID">Annotation ID </param>
        public void SelectAnnotation(int piAnnID)
        {
            moFileViewer.SelectAnnotation(piAnnID);
        }

        /// <summary>
        /// This method tells the IFileViewer instance to delete
        /// the currently selected annotation.
        /// </summary>
        /// <param name="piAnnID">Annotation ID to delete. </param>
        /// <returns>True if the deletion was successful, False otherwise.</returns>
        public bool DeleteAnnotation(int piAnnID)
        {
            return moFileViewer.DeleteAnnotation(piAnnID);
        }

        /// <summary>
        /// This method tells the IFileViewer instance to
        /// change the annotation text or value of the 
        /// annotation specified by the Annotation ID.
        /// </summary>
        /// <param name="piAnnID">ID of the Annotation </param>
        /// <param name="psAnnText">New Annotation text </param>
        public void ChangeAnnotationText(int piAnnID, string psAnnText)
        {
            moFileViewer.ChangeAnnotationText(piAnnID, psAnnText);
        }

        /// <summary>
        /// This method clears the file viewer. All current anntoations
        /// and pages are cleared from the viewer.
        /// </summary>
        public void Clear()
        {
            // Clear, Hide and Show do nothing when no viewer has been loaded yet.
            if (moFileViewer != null)
            {
                moFileViewer.Clear();
            }
        }

        /// <summary>
        /// This method hides the current file viewer.
        /// </summary>
        public void Hide()
        {
            if (moFileViewer != null)
            {
                moFileViewer.Hide();
            }
        }

        /// <summary>
        /// This method shows the current file viewer.
        /// </summary>
        public void Show()
        {
            if (moFileViewer != null)
            {
                moFileViewer.Show();
            }
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// This methods instantiates the Internal File Viewer class that will
        /// display the image. Image in this context could mean anything from
        /// a scanned image to graph to pdf.
        /// 
        /// If the pbDocked parameter is False, a new Internal File viewer
        /// instance is always created. Basically we are just showing the image
        /// in a separate window and not in the Internal File Viewer docked area.
        /// </summary>
        /// <param name="psDocIDFileName">Document ID or the File name </param>
        /// <param name="peViewerMode">Viewer mode - Document or File </param>
        /// <param name="pbDocked">
        ///     Are we viewing the document/file in the internal viewer session (Docked)
        ///     or in its own window (Floating)?
        /// </param>
        /// 
        /// <returns>IFileViewer</returns>
        private IFileViewer LoadImageViewer(string psDocIDFileName, ViewerMode peViewerMode, bool pbDocked, bool pbShowNavigator)
        {
            // If the image viewer documd is empty, or the pbDocked flag is False,
            // or the image viewer document has been disposed, then
            // the image viewer control needs to be created.
            if (moFileViewer == null
                || pbDocked == false
                || moFileViewer.IsDisposed)
            {
                // A floating request always gets a new instance. moFileViewer then refers to it,
                // so later page and annotation calls go to the new window's viewer. A docked, live
                // viewer is reused with its existing subscriptions, which avoids duplicate
                // handlers.
                moFileViewer = FileViewerClassFactory.CreateFileViewer("fvImageViewer");
                // Initialize runs before the handlers are attached, so events raised during
                // Initialize are not forwarded.
                moFileViewer.Initialize(moMetaDataMgr, moSDKWrapper, moParentControl, pbDocked, pbShowNavigator);
                // Only the image viewer's events are forwarded. The web, Office and unsupported
                // viewers are not subscribed.
                moFileViewer.PageChanged += new EventHandler<PageChangedEventArgs>(moFileViewer_PageChanged);
                moFileViewer.ScanAndAddFile += new EventHandler(moFileViewer_ScanAndAddFile);
                moFileViewer.AddExistingFile += new EventHandler(moFileViewer_AddExistingFile);
                moFileViewer.PasteFileFromClipboard += new EventHandler(moFileViewer_PasteFileFromClipboard);
                moFileViewer.AnnotationAdded +=new EventHandler(moFileViewer_AnnotationAdded);
                moFileViewer.AnnotationModified += new EventHandler(moFileViewer_AnnotationModified);
                moFileViewer.AnnotationDeleted += new EventHandler(moFileViewer_AnnotationDeleted);
                moFileViewer.FileCheckedIn += new EventHandler(moFileViewer_FileCheckedIn);

            }

            // Returns null on a failed load, but moFileViewer keeps the instance either way.
            if (moFileViewer.Load(psDocIDFileName, peViewerMode))
            {
                return moFileViewer;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This methods instantiates the Internal File Viewer class that will
        /// be used to display the web page.
        /// </summary>
        /// <param name="psDocIDFileName">Document ID or the File name </param>
        /// <param name="peViewerMode">Viewer mode - Document or File </param>
        /// <param name="pbDocked">
        ///     Are we viewing the document/file in the internal viewer session (Docked)
        ///     or in its own window (Floating)?
        /// </param>
        /// 
        /// <returns>IFileViewer</returns>
        private IFileViewer LoadWebViewer(string psDocIDFileName, ViewerMode peViewerMode, bool pbDocked)
        {
            // If the web viewer is empty or has been disposed
            // then the web viewer control needs to be created.
            if (moFileViewer == null
                || moFileViewer.IsDisposed)
            {
                // pbDocked is applied only when a viewer is created, so a reused viewer keeps its
                // docked state. The web, Office and unsupported helpers pass false for the
                // navigator flag.
                moFileViewer = FileViewerClassFactory.CreateFileViewer("fvWebViewer");
                moFileViewer.Initialize(moMetaDataMgr, moSDKWrapper, moParentControl, pbDocked, false);
            }

            if (moFileViewer.Load(psDocIDFileName, peViewerMode))
            {
                return moFileViewer;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This methods instantiates the Internal File Viewer class that will
        /// be used to display the file that is associated with the Microsoft Office
        /// application.
        /// </summary>
        /// <param name="psDocIDFileName">Document ID or the File name </param>
        /// <param name="peViewerMode">Viewer mode - Document or File </param>
        /// <param name="pbDocked">
        ///     Are we viewing the document/file in the internal viewer session (Docked)
        ///     or in its own window (Floating)?
        /// </param>
        /// 
        /// <returns>IFileViewer</returns>
        private IFileViewer LoadOfficeFileViewer(string psDocIDFileName, ViewerMode peViewerMode, bool pbDocked)
        {
            // If the office file viewer is empty or has been disposed
            // then the office file viewer control needs to be created.
            if (moFileViewer == null
                || moFileViewer.IsDisposed)
            {
                moFileViewer = FileViewerClassFactory.CreateFileViewer("fvOfficeFileViewer");
                moFileViewer.Initialize(moMetaDataMgr, moSDKWrapper, moParentControl, pbDocked, false);
            }

            if (moFileViewer.Load(psDocIDFileName, peViewerMode))
            {
                return moFileViewer;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// This methods instantiates the Internal File Viewer class that will
        /// be used to display the file that is not supported by the Internal File
        /// Viewer.
        /// </summary>
        /// <param name="psDocIDFileName">Document ID or the File name </param>
        /// <param name="peViewerMode">Viewer mode - Document or File </param>
        /// <param name="pbDocked">
        ///     Are we viewing the document/file in the internal viewer session (Docked)
        ///     or in its own window (Floating)?
        /// </param>
        /// 
        /// <returns>IFileViewer</returns>
        private IFileViewer LoadUnsupportedFileViewer(string psDocIDFileName, ViewerMode peViewerMode, bool pbDocked)
        {
            // If the unsupported file viewer is empty or has been disposed
            // then the unsupported file viewer control needs to be created.
            if (moFileViewer == null
                || moFileViewer.IsDisposed)
            {
                moFileViewer = FileViewerClassFactory.CreateFileViewer("fvUnsupported");
                moFileViewer.Initialize(moMetaDataMgr, moSDKWrapper, moParentControl, pbDocked, false);
            }

            if (moFileViewer.Load(psDocIDFileName, peViewerMode))
            {
                return moFileViewer;
            }
            else
            {
                return null;
            }
        }

        #endregion


        #region Event handlers

        /// <summary>
        /// Copying the delegate to a local means a handler removed after the null test cannot cause
        /// a null invocation. The viewer's sender is replaced with this controller so the host sees
        /// the controller as the source. The other handlers below follow the same pattern.
        /// </summary>
        void moFileViewer_PageChanged(object sender, PageChangedEventArgs e)
        {
            EventHandler<PageChangedEventArgs> loEvent = PageChanged;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        void moFileViewer_ScanAndAddFile(object sender, EventArgs e)
        {
            EventHandler loEvent = ScanAndAddFile;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        void moFileViewer_AddExistingFile(object sender, EventArgs e)
        {
            EventHandler loEvent = AddExistingFile;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        void moFileViewer_PasteFileFromClipboard(object sender, EventArgs e)
        {
            EventHandler loEvent = PasteFileFromClipboard;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        void moFileViewer_AnnotationAdded(object sender, EventArgs e)
        {
            EventHandler loEvent = AnnotationAdded;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        void moFileViewer_AnnotationModified(object sender, EventArgs e)
        {
            EventHandler loEvent = AnnotationModified;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        void moFileViewer_AnnotationDeleted(object sender, EventArgs e)
        {
            EventHandler loEvent = AnnotationDeleted;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        void moFileViewer_FileCheckedIn(object sender, EventArgs e)
        {
            EventHandler loEvent = FileCheckedIn;
            if (loEvent != null)
            {
                loEvent(this, e);
            }
        }

        #endregion

        public void Dispose()
        {
            // After this, Paint fails on the null collection, and its general catch reports the
            // failure. A second call finds moFileViewer null and only clears the references again.
            // The manager, SDK wrapper, parent control and host event subscriptions are left as
            // they are.
            moFileViewerCollection = null;
            if (moFileViewer != null)
            {
                moFileViewer.Unload();
            }
            moFileViewer = null;
        }

    }
}
