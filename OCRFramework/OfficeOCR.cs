using System;
using RENRATO.DMS.InterfaceManager;
using MODI;
using RENRATO.DMS.Globals;
using System.Drawing;

namespace RENRATO.DMS.OCRFramework
{
    /// <summary>
    /// OCR implementation using Microsoft Office Document Imaging.
    /// </summary>
    public class OfficeOCR : IOCR, IDisposable
    {
        #region Private Member Variabled
        private Document moMODIDoc;

        #endregion

        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeOCR"/> class.
        /// </summary>
        public OfficeOCR()
        {
            moMODIDoc = new Document();
        }
        #endregion

        #region IOCR Members

        #region Public Events

        /// <summary>
        /// Occurs when a page has been recognized.
        /// </summary>
        public event EventHandler<ProgressEventArgs> Progress;
        #endregion  

        #region Public Functions

        /// <summary>
        /// OCR framework method for Office OCR. Recoginzes the input file.
        /// </summary>
        /// <param name="psFilePath">The ps file path.</param>
        /// <returns>
        /// Status of the OCR execution.
        /// </returns>
        public OCRData Recognize(string psFilePath)
        {
            OCRData stOCRData=new OCRData();
            try
            {
                moMODIDoc.Create(psFilePath);
                // One args object is reused for every page, so listeners see Value climb from 0 to
                // the page count and must not keep it between calls.
                ProgressEventArgs poProgressArgs = new ProgressEventArgs(0, moMODIDoc.Images.Count);
                // Copying the event to a local keeps the null check and the call on the same
                // delegate, even if a listener unsubscribes between them.
                EventHandler<ProgressEventArgs> lsProgress = Progress;                
                for (Int32 liItr = 0; liItr < moMODIDoc.Images.Count; liItr++)
                {
                    MODI.Image poImage = ((MODI.Image)(moMODIDoc.Images[liItr]));
                    poImage.OCR(MiLANGUAGES.miLANG_ENGLISH, false, false);
                    // Page texts are appended with no separator, so the last word of one page runs
                    // into the first word of the next.
                    stOCRData.Text += poImage.Layout.Text;
                    poProgressArgs.Value += 1;
                    if (lsProgress!=null)
                        lsProgress(this, poProgressArgs);
                    
                }

                return stOCRData;
                
            }
            catch (Exception)
            {
                
                // On any failure the text recognised so far is returned, which is empty if Create
                // failed.
                return stOCRData;
            }
            finally
            {
                // Runs on both paths; false closes the document without saving the recognition
                // results back into the file.
                moMODIDoc.Close(false);
            }
        }

        /// <summary>
        /// OCR framework method for Office OCR.
        /// </summary>
        /// <param name="psFilePath">The ps file path.</param>
        /// <param name="poZone"></param>
        /// <returns>
        /// Status of the OCR execution.
        /// </returns>
        public OCRData Recognize(string psFilePath, Rectangle poZone)
        {
            // Reading only a part of a page is not supported.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            moMODIDoc = null;
        }

        #endregion
    }
}
