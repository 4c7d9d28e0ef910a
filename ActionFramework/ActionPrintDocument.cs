/*
 * Prints the image files of the selected documents page by page. Execute checks the print
 * privilege, starts the imaging codecs and lets the print dialog choose printer, pages and
 * annotation options. For each item it fetches a temporary copy of the file, reads its page info
 * and calls Print, then deletes the copy. Print raises the PrintPage handler once per page. The
 * handler and its helpers share the current file, document ID, image info and page index fields.
 * Each page is loaded, can have annotations drawn onto it, and is scaled to fit and drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using Leadtools;
using Leadtools.Codecs;
using RENRATO.DMS.Globals;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Annotations;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionPrintDocument : IAction
    {
        private FileFetcher moFileFetcher;
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;

        private PrinterSettings moSelectedPrinterSettings;
        private PrintDocument moPrintDocument;

        private string msFileToPrint;
        private int miDocumentID;
        private RasterCodecs moCodecs;
        private CodecsImageInfo moImageInfo;

        /// <summary>
        /// Explicit page numbers to print; an empty list means every page of each document.
        /// </summary>
        private List<int> moPagesToPrint;
        /// <summary>
        /// Position in the print run: with no explicit pages it is the last page number loaded
        /// (starting at 0), otherwise an index into moPagesToPrint (starting at -1).
        /// </summary>
        private int miPageIndex;
        private bool mbBurnUserInfo;
        private bool mbPrintAnnotations;
        /// <summary>
        /// User IDs whose annotations are fetched when annotations are burned in; set from the
        /// dialog.
        /// </summary>
        private List<int> moAnnotationUsers;

        #region Constructor
        public ActionPrintDocument(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            Constructor(poMetaDataMgr, poSDKWrapper, poSelectedItems);
        }

        //Overloaded constructor
        public ActionPrintDocument(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, SelectedItems poSelectedItems,
                                    int piPageNumber, bool pbPrintAnnotation)
        {
            Constructor(poMetaDataMgr, poSDKWrapper, poSelectedItems);
            // This page is handed to the dialog as its preselected page; on OK the dialog's own
            // page list replaces it.
            this.moPagesToPrint.Add(piPageNumber);
            this.mbPrintAnnotations = pbPrintAnnotation;
        }

        private void Constructor(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            this.moMetaDataMgr = poMetaDataMgr;
            this.moSDKWrapper = poSDKWrapper;
            this.moSelectedItems = poSelectedItems;

            this.moFileFetcher = new FileFetcher(poSDKWrapper);

            this.moPagesToPrint = new List<int>();

            string sPrinterToUse = string.Empty;

            // A new PrinterSettings starts on the system default printer, whose name is offered to
            // the print dialog.
            this.moSelectedPrinterSettings = new PrinterSettings();
            if (string.IsNullOrEmpty(sPrinterToUse) == false)
            {
                this.moSelectedPrinterSettings.PrinterName = sPrinterToUse;
            }

            this.moPrintDocument = new PrintDocument();
            this.moPrintDocument.PrintPage += new PrintPageEventHandler(moPrintDocument_PrintPage);
        }
        #endregion

        //---------------------------------------
        // Main entry point
        //---------------------------------------
        public Result Execute()
        {
            Result oResult = Result.Failure;
            // A user whose print privilege level is none gets a message and Failure before any
            // codec or dialog work.
            if (this.moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)idms20.PrivilegeGroupEnum.pPrint).AccessLevel == idms20.PrivilegeLevelEnum.plNone)
            {
                MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + System.Environment.NewLine +
                    "Reason: You do not have the privilege to print documents.",
                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return oResult;
            }

            if (this.moSelectedItems.Count > 0)
            {
                // Startup and the codecs instance are released by Dispose and Shutdown after the
                // document loop, also when the dialog is cancelled.
                Leadtools.Codecs.RasterCodecs.Startup();
                this.moCodecs = new RasterCodecs();

                frmPrintDocument oPrintDlg = null;
                if (this.moPagesToPrint.Count == 0)
                {
                    oPrintDlg = new frmPrintDocument(moSDKWrapper, this.moSelectedPrinterSettings.PrinterName, this.moSelectedItems);
                }
                else
                {
                    oPrintDlg = new frmPrintDocument(moSDKWrapper, this.moSelectedPrinterSettings.PrinterName, 
                        this.moSelectedItems, this.moPagesToPrint[0], this.mbPrintAnnotations);
                }

                if (oPrintDlg.ShowDialog() == DialogResult.OK)
                {
                    this.moSelectedPrinterSettings = oPrintDlg.SelectedPrinterSettings;
                    this.moPrintDocument.PrinterSettings = this.moSelectedPrinterSettings;

                    this.mbPrintAnnotations = oPrintDlg.PrintAnnotations;
                    this.mbBurnUserInfo = oPrintDlg.IncludeUserInfo;
                    this.moPagesToPrint = oPrintDlg.PagesToPrint;
                    this.moAnnotationUsers = oPrintDlg.AnnotationUsers;

                    if (this.moPagesToPrint.Count == 0)
                    {
                        this.miPageIndex = 0;
                    }
                    else
                    {
                        // Sorting makes pages print in ascending order however they were picked,
                        // e.g. a choice of 5 and 2 prints 2, then 5.
                        this.moPagesToPrint.Sort();
                        this.miPageIndex = -1;
                    }

                    List<string> oImageFilesTypes = moMetaDataMgr.FileViewerCollection.ImageFileTypes;

                    foreach (UIEntityItem oItem in this.moSelectedItems)
                    {
                        this.miDocumentID = oItem.EntityItemID;
                        // Reset per document because the previous document's print run left the
                        // index at its end.
                        this.miPageIndex = (this.moPagesToPrint.Count == 0) ? 0 : -1;
                        if (moSelectedItems.ContentEntityTypeCode == (int)EntitySchemaType.DocumentVersion)
                        {
                            this.msFileToPrint = this.moFileFetcher.FetchVersionFile(oItem.EntityItemID, true, "PRINT",
                                StringRes.PrintDocument);
                        }
                        else
                        {
                            this.msFileToPrint = this.moFileFetcher.FetchFile(oItem.EntityItemID, true, "PRINT",
                                StringRes.PrintDocument);
                        }
                        // An empty path means nothing was fetched, and the item is skipped without
                        // a message.
                        if (string.IsNullOrEmpty(this.msFileToPrint) == false)
                        {
                			// The extension is compared without its dot and in upper case, so
                			// "scan.tif" matches an entry "TIF"; files of other types are silently
                			// skipped.
                			if (oImageFilesTypes.Contains(Path.GetExtension(this.msFileToPrint).Substring(1).ToUpper()))
                			{
                                // The page count read here is what GetPageToPrint and HasMorePages
                                // use when no explicit pages were chosen.
                                this.moImageInfo = moCodecs.GetInformation(this.msFileToPrint, true);

                                // Print runs the PrintPage handler for each page before returning,
                                // so the temporary file can be deleted right after.
                                this.moPrintDocument.Print();

                                if (File.Exists(this.msFileToPrint))
                                    File.Delete(this.msFileToPrint);  
                            }
                        }
                    }
                }

                this.moCodecs.Dispose();
                Leadtools.Codecs.RasterCodecs.Shutdown();
            }
            // The result stays Failure even after a successful print.
            return oResult;
        }

        private void moPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Image oImageToPrint = GetImageToPrint(this.msFileToPrint);
            
            // Pixels times 100 divided by resolution gives hundredths of an inch, the unit of page
            // bounds; e.g. 2550 pixels at 300 dpi is 850, i.e. 8.5 inches.
            float fWidth = oImageToPrint.Width * 100 / oImageToPrint.HorizontalResolution;
            float fHeight = oImageToPrint.Height * 100 / oImageToPrint.VerticalResolution;

            float fX = fWidth, fY = fHeight;
            // The page's bounds: Mono leaves PageSettings.PrintableArea empty, which scaled every
            // image to nothing.
            float fLeft = e.PageSettings.Bounds.Left;
            float fTop = e.PageSettings.Bounds.Top;
            float fPrintableWidth = e.PageSettings.Bounds.Width;
            float fPrintableHeight = e.PageSettings.Bounds.Height;

            // For landscape the printable size comes from the paper size with its sides swapped,
            // e.g. an 850 x 1100 sheet gives 1100 wide and 850 high.
            if (e.PageSettings.Landscape == true)
            {
                fPrintableWidth = e.PageSettings.PaperSize.Height;
                fPrintableHeight = e.PageSettings.PaperSize.Width;
            }

            //Check If its bigger than the paper size
            if (fX > fPrintableWidth || fY > fPrintableHeight)
            {
                // Reached only when a side overflows; an image that fits skips this and is drawn
                // at natural size, never enlarged.
                float fRatio = 1;

                // Scaling keeps the aspect ratio by fitting the side that overflows the page the
                // most, so the other side fits too.
                if (fX / fPrintableWidth >= fY / fPrintableHeight)
                {
                    // Example: 1700 x 2200 on a printable 850 x 1100 overflows both sides by 2.0,
                    // so this branch fits the width: ratio 2200 / 1700 ≈ 1.294, fX = 850, fY ≈
                    // 1100.
                    fRatio = (float)fY / (float)fX;
                    fX = fPrintableWidth;
                    fY = fX * fRatio;
                }
                else
                {
                    // Example: 800 x 2200 on 850 x 1100 overflows the height far more (2.0 against
                    // 0.94), so fY = 1100 and fX = 1100 × 800 / 2200 = 400.
                    fRatio = (float)fX / (float)fY;
                    fY = fPrintableHeight;
                    fX = fY * fRatio;
                }
            }

            RectangleF dstRect = new RectangleF(fLeft, fTop, fX, fY);
            e.Graphics.DrawImage(oImageToPrint, dstRect);
            oImageToPrint.Dispose();

            // When this is true, PrintDocument raises PrintPage again for the next page.
            e.HasMorePages = HasMorePages();
        }

        private Image GetImageToPrint(string psFileName)
        {
            // This advances the page position, so each PrintPage call must make exactly one such
            // call.
            int iPageToPrint = GetPageToPrint();
            // The same number is given as first and last page, so only that one page is loaded.
            RasterImage oImage = this.moCodecs.Load(this.msFileToPrint, 0,
                Leadtools.Codecs.CodecsLoadByteOrder.BgrOrGray, iPageToPrint, iPageToPrint);

            if (this.mbPrintAnnotations)
                oImage = BurnAnnotationOnImage(oImage, iPageToPrint);

            Image oGDIImage = oImage.ConvertToGdiPlusImage();
            oImage.Dispose();
            return oGDIImage;
        }

        private RasterImage BurnAnnotationOnImage(RasterImage poRasterImage, int piPageNumber)
        {
            // Annotations for this document and page, limited to the users chosen in the print
            // dialog, are converted and drawn onto the raster image by type; types without a case
            // below are not drawn.
            idms20.CAnnotations oSDKAnnotations = this.moSDKWrapper.GetAnnotations(this.miDocumentID, piPageNumber, this.moAnnotationUsers);
            Dictionary<int, IAnnotation> oAnnotationDictionary = 
                AnnotationManager.ConvertSDKAnnotationToUIAnnotation(oSDKAnnotations, this.moSDKWrapper, null);

            foreach (IAnnotation oUIAnnotation in oAnnotationDictionary.Values)
            {
                System.Drawing.Graphics oGraphics = poRasterImage.CreateGdiPlusGraphics().Graphics;
                switch (oUIAnnotation.Type)
                {
                    case UIAnnotationType.Line:
                        AnnotationHelper.BurnLine(oGraphics, 96f, oUIAnnotation, this.mbBurnUserInfo);
                        break;
                    case UIAnnotationType.Rectangle:
                        AnnotationHelper.BurnRectangle(oGraphics, 96f, oUIAnnotation, this.mbBurnUserInfo);
                        break;
                    case UIAnnotationType.Ellipse:
                        AnnotationHelper.BurnEllipse(oGraphics, 96f, oUIAnnotation, this.mbBurnUserInfo);
                        break;
                    case UIAnnotationType.Highlight:
                        AnnotationHelper.BurnHilite(oGraphics, 96f, oUIAnnotation, this.mbBurnUserInfo);
                        break;
                    case UIAnnotationType.Redact:
                        AnnotationHelper.BurnRedact(oGraphics, 96f, oUIAnnotation, this.mbBurnUserInfo);
                        break;
                    case UIAnnotationType.Note:
                        AnnotationHelper.BurnNote(oGraphics, 96f, oUIAnnotation, this.mbBurnUserInfo);
                        break;
                    case UIAnnotationType.Bookmark:
                        AnnotationHelper.BurnBookmark(oGraphics, 96f, oUIAnnotation, this.mbBurnUserInfo);
                        break;
                    case UIAnnotationType.Stamp:
                        // A stamp's image is fetched from the server; a stamp with no stream is
                        // skipped.
                        ComStream oComStream = this.moFileFetcher.FetchStampStream(oUIAnnotation.ID);
                        if (oComStream != null)
                        {
                            AnnotationHelper.BurnStamp(oGraphics, 96f, oUIAnnotation, oComStream, this.mbBurnUserInfo);
                            oComStream.Close();
                        }
                        break;
                }
            }
            return poRasterImage;
        }

        /// <summary>
        /// Returns the next page number to load. With no list it counts 1, 2, … up to TotalPages,
        /// and returns 0 once the run is at its end. With a list it steps to the next entry, e.g.
        /// for [2, 5] the index goes -1 → 0 giving page 2, then 1 giving page 5.
        /// </summary>
        private int GetPageToPrint()
        {
            int iPageNo = 0;
            if (this.moPagesToPrint.Count == 0)
            {
                if (this.miPageIndex < moImageInfo.TotalPages)
                {
                    iPageNo = ++this.miPageIndex;
                }
            }
            else
            {
                if (this.miPageIndex < (this.moPagesToPrint.Count))
                {
                    this.miPageIndex++;
                    iPageNo = this.moPagesToPrint[this.miPageIndex];
                }
            }
            return iPageNo;
        }

        /// <summary>
        /// Checked after a page is taken. For a 3-page file, after page 3 the index is 3 and this
        /// returns false. For the list [2, 5] it is true at index 0 and false at index 1.
        /// </summary>
        private bool HasMorePages()
        {
            bool bHasMorePages = false;
            if (this.moPagesToPrint.Count == 0)
            {
                if (this.miPageIndex < moImageInfo.TotalPages)
                    bHasMorePages = true;
            }
            else if ((this.miPageIndex + 1) < (this.moPagesToPrint.Count))
                bHasMorePages = true;

            return bHasMorePages;
        }
    }
}
