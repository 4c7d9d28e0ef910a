/*
 * Extracts searchable text for each selected document and stores it through the SDK, using OCR for
 * image-type files. The constructor picks the OCR engine from the logged-in user's options and
 * routes its progress events to the progress window. Execute loops over the selection until it is
 * cancelled. For an image file it runs GetOCRText and saves the text on the current version,
 * falling back to the SDK's own extraction when OCR yields nothing. Other files go straight to
 * that extraction. The OCR engine is disposed when Execute ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using idms20;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.OCRFramework;
using RENRATO.DMS.PDFHelper;
using System.IO;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionExtractAndIndexDocument : IAction
    {
        #region Private Members
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        /// <summary>
        /// Fetches version files to a local path so the OCR engine can read them.
        /// </summary>
        private FileFetcher moFileFetcher;
        private frmProgress mfrmProgress;
        private bool mbCancelOperation;
        private bool mbActionInProgress;
        /// <summary>
        /// OCRNet for the built-in engine setting, OfficeOCR for any other value.
        /// </summary>
        private IOCR moOCR;
        #endregion

        #region Constructor(s)
        public ActionExtractAndIndexDocument(MetaDataManager poMetaDataMgr,
                                            SDKWrapper poSDKWrapper,
                                            SelectedItems poSelectedItems)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
            moFileFetcher = new FileFetcher(moSDKWrapper);
            mfrmProgress = new frmProgress();
            mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
            mfrmProgress.ProgressClosing += new EventHandler<CancelEventArgs>(mfrmProgress_ProgressClosing);
            if (moMetaDataMgr.LoggedInUserSystemOptions.OCREngineToUse == OCREngine.BuiltIn)
            {
                moOCR = new OCRNet();

            }
            else
            {
                moOCR = new OfficeOCR();
            }
            // OCR progress drives the window's bar, so Max and Value follow the current
            // recognition rather than the number of items.
            moOCR.Progress += new EventHandler<ProgressEventArgs>(moOCR_Progress);
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            try
            {
                mbActionInProgress = true;
                mfrmProgress.Text = "Extracting text...";
                mfrmProgress.ShowCancelButton = true;
                // Unlike check-in, Max is not set from the selection count; only OCR progress
                // events update the bar.
                mfrmProgress.Show(Desktop.MainForm);
                Application.DoEvents();

                foreach (UIEntityItem loItem in moSelectedItems)
                {
                    //Check if operation is cancelled by the user.
                    if (mbCancelOperation == true)
                    {
                        break;
                    }

                    IDocument loDoc = moSDKWrapper.GetDocument(loItem.EntityItemID);
                    // The extension of the current version's file name decides between the OCR
                    // path and plain extraction.
                    string lsExtension = Path.GetExtension(loDoc.CurrentVersion.File.FileName);
                    if (moMetaDataMgr.FileViewerCollection.IsImageType(lsExtension) == true)
                    {
                        string lsText = GetOCRText(loDoc.CurrentVersion.OID);
                        // An empty OCR result falls back to server-side extraction instead of
                        // storing empty text.
                        if (string.IsNullOrEmpty(lsText) == false)
                        {
                            moSDKWrapper.SetOCRText(loDoc.CurrentVersion.OID, lsText);
                        }
                        else
                        {
                            moSDKWrapper.ExtractDocumentTextAndIndex(loItem.EntityItemID);
                        }
                    }
                    else
                    {
                        moSDKWrapper.ExtractDocumentTextAndIndex(loItem.EntityItemID);
                    }
                }
            }
            finally
            {//Perform operations to free resources used by the current action.
                // The flag must be cleared before Close, because while it is true the closing
                // handler cancels the close.
                mbActionInProgress = false;
                mfrmProgress.Close();
                moOCR.Dispose();
            }

            loRetVal = Result.Success;
            return loRetVal;
        }

        /// <summary>
        /// Fetches the version file locally and returns its recognized text. A PDF is rendered one
        /// page at a time to a single temporary PNG that each page overwrites, and the page texts
        /// are joined in page order with no separator. Example: a 3-page PDF returns the page 1, 2
        /// and 3 texts run together.
        /// </summary>
        private string GetOCRText(int piDocVersionID)
        {
            string lsText = string.Empty;
            OCRData loOCRData;
            string lsLocalFile = moFileFetcher.FetchVersionFile(piDocVersionID, false, string.Empty, string.Empty);

            // The PDF test is on the local path's suffix and ignores case.
            if (lsLocalFile.EndsWith(".pdf", StringComparison.CurrentCultureIgnoreCase) == true)
            {
                QuickPDFWrapper loQuickPDF = new QuickPDFWrapper();
                loQuickPDF.LoadFile(lsLocalFile);

                string lsOutFile = Global.LocalTempFolder + @"\tmp_pdf_page.png";
                // Pages are numbered from 1 through PageCount inclusive.
                for (int lnPageNo = 1; lnPageNo <= loQuickPDF.PageCount; lnPageNo++)
                {
                    loQuickPDF.SelectPage(lnPageNo);
                    loQuickPDF.SavePageToImageFile(lsOutFile);
                    loOCRData = moOCR.Recognize(lsOutFile);
                    lsText += loOCRData.Text;
                }

                // The temporary image is deleted once, after all pages; a PDF with zero pages
                // never creates it.
                if (File.Exists(lsOutFile) == true)
                {
                    File.Delete(lsOutFile);
                }
            }
            else
            {
                // Files other than PDF are passed to the engine directly.
                loOCRData = moOCR.Recognize(lsLocalFile);
                lsText = loOCRData.Text;
            }

            return lsText;
        }

        #endregion

        #region Event Handlers
        void mfrmProgress_ProgressClosing(object sender, CancelEventArgs e)
        {
            //Do not let the user close the progress window during execution of this action.
            e.Cancel = mbActionInProgress;
        }

        void mfrmProgress_CancelClicked(object sender, EventArgs e)
        {
            // Only records the request; the loop checks it before the next document, not during
            // OCR of the current one.
            mbCancelOperation = true;
            Application.DoEvents();
        }

        void moOCR_Progress(object sender, ProgressEventArgs e)
        {
            // Both values come from the engine, so the bar restarts for each recognized file or
            // PDF page.
            mfrmProgress.Max = e.Max;
            mfrmProgress.Value = e.Value;
            Application.DoEvents();
        }
        #endregion
    }
}
