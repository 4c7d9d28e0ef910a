/*
 * Wraps one QuickPDF library instance so callers can load a PDF from a path or a stream, unlock it
 * with a password, pick a page, and then draw that page, export it as an image or swap its image.
 * The load methods fill cached state (file name, encryption flag, page count, selected page,
 * creator flag), UnLoadFile resets it, and the later calls read it. Rendering, export and image
 * replacement all act on mlSelectedPage, so SelectPage or a load must come first. When the creator
 * string matches Global.AppName, export takes the page's embedded image instead of rendering the
 * page. The three exception types report password, permission and page-range failures.
 */
using System;

using System.Drawing;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;

using RENRATO.DMS.Globals;

using iSED;

namespace RENRATO.DMS.PDFHelper
{
    /// <summary>
    /// Raised by VerifyPassword and DecryptFile when SetPassword returns 0, 3 or 4. The protected
    /// constructor lets a [Serializable] exception be rebuilt from serialized data.
    /// </summary>
    [Serializable]
    public class DecryptFileException : Exception
    {
        public DecryptFileException() { }
        public DecryptFileException(string message) : base(message) { }
        public DecryptFileException(string message, Exception inner) : base(message, inner) { }
        protected DecryptFileException(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised by VerifyPassword when the password is accepted but the SecurityInfo(5) check fails.
    /// </summary>
    [Serializable]
    public class NotEnoughPermissionException : Exception
    {
        public NotEnoughPermissionException() { }
        public NotEnoughPermissionException(string message) : base(message) { }
        public NotEnoughPermissionException(string message, Exception inner) : base(message, inner) { }
        protected NotEnoughPermissionException(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Raised by SelectPage, and so also by ReplaceImageOnPage, for a page number outside
    /// 1..PageCount.
    /// </summary>
    [Serializable]
    public class PageOutOfRangeException : Exception
    {
        public PageOutOfRangeException(string message) : base(message) { }
    }

    public class QuickPDFWrapper : IDisposable
    {
        IQuickPDF moQP;
        string msFileName;
        string msPassword;
        /// <summary>
        /// -1 means no document is loaded; LoadFile sets it and UnLoadFile restores it.
        /// </summary>
        int mlPageCount;
        /// <summary>
        /// Stays 0 after loading an encrypted file until DecryptFile reads the library's selected
        /// page.
        /// </summary>
        int mlSelectedPage;
        bool mbIsEncrypted;
        /// <summary>
        /// Set when the creator string equals Global.AppName, ignoring case. It switches
        /// GetPageStream and SavePageToImageFile to the embedded-image path.
        /// </summary>
        bool mbIsGlobodoxFile;
        bool disposed;

        public QuickPDFWrapper()
        {
            moQP = new QuickPDFClass();
            moQP.UnlockKey("YOUR-QUICKPDF-LICENSE-KEY");
            msFileName                      = "";
            msPassword                      = "";
            mlPageCount                     = -1;
            mlSelectedPage                  = 0;
            mbIsEncrypted                   = false;
            mbIsGlobodoxFile                = false;
            moQP.SetMeasurementUnits(0);
        }

        public double PageHeight
        {
            get { return moQP.PageHeight(); }
        }

        public double PageWidth
        {
            get { return moQP.PageWidth(); }
        }

        public bool IsEncrypted
        {
            get { return mbIsEncrypted; }
        }

        public int PageCount
        {
            get { return mlPageCount; }
        }

        public string FileName
        {
            get { return msFileName; }
        }

        public int SelectedPage
        {
            get { return mlSelectedPage; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is ignored: unloading happens once, and then moQP is dropped, so any
        /// later call that uses moQP fails.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                UnLoadFile();
                moQP = null;
            }
            disposed = true;
        }

        public bool IsPDFCreatedByGlobodox()
        {
            return IsPDFCreatedByGlobodox(msFileName);
        }

        /// <summary>
        /// Returns false when the analysis fails or throws. The finally block frees the analysis
        /// even after the return statements, but only when an ID above 0 was issued.
        /// </summary>
        public bool IsPDFCreatedByGlobodox(string psFileName)
        {
            bool bRetVal                = false;
            int lAnalysisID             = 0;

            try
            {
                lAnalysisID = moQP.AnalyseFile(psFileName, string.Empty);

                if (lAnalysisID > 0)
                {
                    string sCreator     = moQP.GetAnalysisInfo(lAnalysisID, 6);
                    if (string.Compare(sCreator, Global.AppName, true) == 0) { bRetVal = true; }              
                }

                return bRetVal;
            }
            catch(Exception)
            {
                return bRetVal;
            }
            finally
            {
                if (lAnalysisID > 0) { moQP.DeleteAnalysis(lAnalysisID); }
            }
        }

        public bool IsPDFPasswordProtected()
        {
            return IsPDFPasswordProtected(msFileName);
        }

        /// <summary>
        /// Reports true only when AnalyseFile gives no ID and the last error code is 404. Any other
        /// outcome, including an exception, gives false.
        /// </summary>
        public bool IsPDFPasswordProtected(string psFileName)
        {
            bool bRetVal                = false;
            int lAnalysisID             = 0;

            try
            {              
                lAnalysisID = moQP.AnalyseFile(psFileName, string.Empty);
                if (lAnalysisID == 0 && moQP.LastErrorCode() == 404) { bRetVal = true; }

                return bRetVal;
            }
            catch (Exception)
            {
                return bRetVal;
            }
            finally
            {
                if (lAnalysisID > 0) { moQP.DeleteAnalysis(lAnalysisID); }
            }
        }

        /// <summary>
        /// Checks a password against the loaded document without decrypting it. SetPassword results
        /// 0, 3 and 4 throw DecryptFileException. Any other result also requires SecurityInfo(5) to
        /// be 3, or NotEnoughPermissionException is thrown. So the method never returns false.
        /// </summary>
        public bool VerifyPassword(string psPassword)
        {
            bool bRetVal                = false;
            int lPasswordType           = moQP.SetPassword(psPassword);            
            int lSecurityLevelContent;

            switch (lPasswordType)
            {
                case 0:
                    throw new DecryptFileException("Password supplied is incorrect");
                case 3:
                    throw new DecryptFileException("The document is not encrypted");
                case 4:
                    throw new DecryptFileException("The document is encrypted with an unknown encryption");
                default:
                    lSecurityLevelContent = moQP.SecurityInfo(5);
                    if (lSecurityLevelContent != 3)
                    {
                        throw new NotEnoughPermissionException("The content extraction permission on this PDF file is not available");
                    }
                    bRetVal = true;
                    return bRetVal;
            }
        }
     
        /// <summary>
        /// Removes the library's documents by position and then resets every cached field to its
        /// constructor value, so CurrentPage sees an empty file name and draws nothing.
        /// </summary>
        public bool UnLoadFile()
        {
            if (moQP.DocumentCount() > 0)
            {
                for (int i = 1; i <= moQP.DocumentCount(); i++)
                {
                    int docId = moQP.DocumentID(i);
                    moQP.RemoveDocument(docId);
                }
            }

            mlPageCount         = -1;
            mlSelectedPage      = 0;
            msFileName          = "";
            msPassword          = "";
            mbIsEncrypted       = false;
            mbIsGlobodoxFile    = false;

            return true;
        }

        /// <summary>
        /// A selected document is unloaded first. If LoadFromFile does not return 1, the result is
        /// false and the cached fields keep whatever values they had before the load.
        /// </summary>
        public bool LoadFile(string psFileName)
        {
            if(moQP.SelectedDocument() != 0) { UnLoadFile(); }
            
            if (moQP.LoadFromFile(psFileName) != 1) { return false; }
            msFileName                  = psFileName;
          
            if (moQP.Encrypted() == 1) { mbIsEncrypted = true; } else { mbIsEncrypted = false; }
            mlPageCount                 = moQP.PageCount();
            // An encrypted document's selected page is left at 0; DecryptFile fills it after
            // unlocking.
            if (!mbIsEncrypted) { mlSelectedPage = moQP.SelectedPage(); }

            string sCreator             = moQP.GetInformation(5);
            if (string.Compare(sCreator, Global.AppName, true) == 0) { mbIsGlobodoxFile = true; }

            // FindImages runs after every load and again after decryption, before the ImageID
            // lookups in the export and replace methods.
            moQP.FindImages();
            return true;
        }

        /// <summary>
        /// Rewinds the stream and copies Length bytes into a buffer before handing it to the
        /// library, so the stream must be seekable. The result of LoadFromVariant is not checked,
        /// and the method returns true.
        /// </summary>
        public bool LoadFile(System.IO.Stream poFileStream)
        {
            if (moQP.SelectedDocument() != 0) { UnLoadFile(); }

            poFileStream.Seek(0, System.IO.SeekOrigin.Begin);
            byte[] oFile = new byte[poFileStream.Length];
            poFileStream.Read(oFile, 0, oFile.Length);

            moQP.LoadFromVariant(oFile);
            // A non-empty name is needed so that CurrentPage will render. SaveFile also writes to
            // this name.
            msFileName = "Stream";

            if (moQP.Encrypted() == 1) { mbIsEncrypted = true; } else { mbIsEncrypted = false; }
            mlPageCount = moQP.PageCount();
            if (!mbIsEncrypted) { mlSelectedPage = moQP.SelectedPage(); }

            string sCreator = moQP.GetInformation(5);
            if (string.Compare(sCreator, Global.AppName, true) == 0) { mbIsGlobodoxFile = true; }

            moQP.FindImages();
            return true;
        }

        public bool SaveFile()
        {
            if (moQP.SaveToFile(msFileName) == 1) { return true; }
            return false;
        }

        /// <summary>
        /// Does nothing and returns true when the document is not marked encrypted. Otherwise the
        /// same SetPassword results as VerifyPassword throw, and the document is unencrypted, its
        /// selected page and images re-read, and the password kept.
        /// </summary>
        public bool DecryptFile(string psPassword)
        {
            int lPasswordType           = 0;

            if (mbIsEncrypted)
            {
                lPasswordType           = moQP.SetPassword(psPassword);
                switch (lPasswordType)
                {
                    case 0:
                        throw new DecryptFileException("Password supplied is incorrect");
                    case 3:
                        throw new DecryptFileException("The document is not encrypted");
                    case 4:
                        throw new DecryptFileException("The document is encrypted with an unknown encryption");
                }

                moQP.Unencrypt();
                mlSelectedPage              = moQP.SelectedPage();
                moQP.FindImages();
                msPassword                  = psPassword;
                mbIsEncrypted               = false;
            }
            return true;
        }

        /// <summary>
        /// The field is assigned before the range check, so a rejected page number still stays in
        /// SelectedPage. Example: with 5 pages, SelectPage(6) stores 6 and then throws.
        /// </summary>
        public int SelectPage(int PageNumber)
        {
            mlSelectedPage                  = PageNumber;

            if (PageNumber < 1 || PageNumber > mlPageCount)
            {
                throw new PageOutOfRangeException("Page out of range.");
            }            
            moQP.SelectPage(mlSelectedPage);
            return mlSelectedPage;
        }

        public void CurrentPage(Graphics g, int PageQuality)
        {
            CurrentPage(g, PageQuality, 1.0d);
        }

        public void CurrentPage(Graphics g, int PageQuality, double ScaleFactor)
        {
            CurrentPage(g, 0, 0, PageQuality, ScaleFactor, 0);
        }

        /// <summary>
        /// Returns without drawing when no file name is set. Layers are merged before rendering.
        /// </summary>
        public void CurrentPage(Graphics g, int OffsetX, int OffSetY, int PageQuality, double ScaleFactor, int Rotate)
        {
            if (msFileName.Length == 0) { return; }            

            g.PageUnit                      = GraphicsUnit.Point;
            g.SmoothingMode                 = SmoothingMode.AntiAlias;
            g.CompositingQuality            = CompositingQuality.HighQuality;

            if (moQP.LayerCount() > 0) { moQP.CombineLayers(); }
            // The device context from GetHdc must be released by ReleaseHdc before the Graphics
            // object is used again. This is why the release directly follows the render.
            moQP.RenderPage(PageQuality, mlSelectedPage, g.GetHdc().ToInt32(), ScaleFactor, Rotate);
            g.ReleaseHdc();
        }

        public System.IO.Stream GetPageStream()
        {
            System.IO.MemoryStream oPageImageStream = null;

            if (mbIsGlobodoxFile)
            {
                // The temporary PNG name includes the page number. The file is saved by the
                // library, read back into memory and deleted.
                string sFileName = Global.LocalTempFolder + "\\" + "tmp_pdf_page" + mlSelectedPage.ToString() + ".png";

                // ImageID is called with the page number, so page N is taken to hold the
                // document's Nth image.
                moQP.SelectImage(moQP.ImageID(mlSelectedPage));
                moQP.SaveImageToFile(sFileName);
                oPageImageStream = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(sFileName));
                System.IO.File.Delete(sFileName);
            }
            else
            {
                moQP.CombineLayers();
                // The other path merges layers and renders the selected page straight into a byte
                // array; the same arguments are used in SavePageToImageFile.
                byte[] oPageImage = (byte[])moQP.RenderPageToVariant(110, mlSelectedPage, 1);
                oPageImageStream = new System.IO.MemoryStream(oPageImage);
            }
            return oPageImageStream;
        }

        /// <summary>
        /// Works like GetPageStream but writes to the caller's path, and it returns true on both
        /// paths.
        /// </summary>
        public bool SavePageToImageFile(string psImageFile)
        {
            bool bRetVal = false;

            if (mbIsGlobodoxFile)
            {
                moQP.SelectImage(moQP.ImageID(mlSelectedPage));
                moQP.SaveImageToFile(psImageFile);
                bRetVal = true;
            }
            else
            {
                moQP.CombineLayers();
                byte[] oPageImage = (byte[])moQP.RenderPageToVariant(110, mlSelectedPage, 1);
                System.IO.File.WriteAllBytes(psImageFile, oPageImage);
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Scales the rectangle by 96/110 and the colour channels from 0..255 to 0..100 before
        /// drawing with origin mode 1. The arithmetic is done on ints before the result is stored
        /// in a double, so results are truncated. For example, Left 100 gives 9600/110 = 87, and R
        /// 128 gives 12800/255 = 50.
        /// </summary>
        public void DrawRectangle(Rectangle poRect, System.Drawing.Color poLineColor)
        {
            double dLeft        = poRect.Left * 96 / 110;
            double dTop         = poRect.Top * 96 / 110;
            double dWidth       = poRect.Width * 96 / 110;
            double dHeight      = poRect.Height * 96 / 110;
            double dLineColorR  = poLineColor.R * 100 / 255;
            double dLineColorG  = poLineColor.G * 100 / 255;
            double dLineColorB  = poLineColor.B * 100 / 255;

            moQP.SetOrigin(1);
            moQP.SetLineColor(dLineColorR, dLineColorG, dLineColorB);
            moQP.DrawBox(dLeft, dTop, dWidth, dHeight, 0);
        }

        /// <summary>
        /// Returns the library's ID for the added image; ReplaceImageOnPage treats an ID above 0 as
        /// success.
        /// </summary>
        public int AddImage(string psImageFile)
        {
            int lImageId        = 0;
            lImageId            = moQP.AddImageFromFile(psImageFile, 0);
            return lImageId;
        }

        public int AddImage(byte[] paImageBytes)
        {
            int lImageId        = 0;
            lImageId            = moQP.AddImageFromVariant(paImageBytes, 0);
            return lImageId;
        }

        /// <summary>
        /// SelectPage throws for an invalid page before any image is added. The result is true only
        /// when the new image gets an ID and ReplaceImage reports a value above 0.
        /// </summary>
        public bool ReplaceImageOnPage(string psImageFileName, int piPageNumber)
        {
            bool bRetVal        = false;
            SelectPage(piPageNumber);
            int lImageId        = moQP.ImageID(mlSelectedPage);
            int lNewImageId     = AddImage(psImageFileName);

            if (lNewImageId > 0)
            {
                int lReplaced   = moQP.ReplaceImage(lImageId, lNewImageId);
                if (lReplaced > 0) { bRetVal = true; }
            }
            return bRetVal;
        }

        /// <summary>
        /// Same steps as the file overload, but the new image comes from a byte array.
        /// </summary>
        public bool ReplaceImageOnPage(byte[] paImageBytes, int piPageNumber)
        {
            bool bRetVal        = false;
            SelectPage(piPageNumber);
            int lImageId        = moQP.ImageID(mlSelectedPage);
            int lNewImageId     = AddImage(paImageBytes);

            if (lNewImageId > 0)
            {
                int lReplaced   = moQP.ReplaceImage(lImageId, lNewImageId);
                if (lReplaced > 0) { bRetVal = true; }
            }
            return bRetVal;
        }
    }
}
