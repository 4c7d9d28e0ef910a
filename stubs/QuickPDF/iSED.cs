// Stands in for the QuickPDF COM library (type library "iSED": IQuickPDF / QuickPDFClass), which
// Globals' QuickPDFWrapper drives. Only the members the wrapper calls. The work is handed on to the
// NuGet package PDFsharp 6.2.4: loading (file or bytes), passwords and decryption, page count and
// size, document information (the creator), the images on the pages (find, export, replace), a
// drawn box, and saving. Page rendering is a renderer: RenderPageToVariant returns a blank white
// page of the right size as PNG bytes, and RenderPage draws nothing.
// UnlockKey accepts no key (answers 0); the stand-in has no key check of its own.
// Sizes are in points (measurement units 0), 1 = millimetres, 2 = inches. A document protected by
// a user password is opened by SetPassword (PDFsharp reads nothing before); until then its page
// count is the /Count of its page tree, read from the file's plain objects.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;

namespace iSED
{
    public interface IQuickPDF
    {
        int UnlockKey(string LicenseKey);
        int SetMeasurementUnits(int MeasurementUnits);
        double PageWidth();
        double PageHeight();
        int AnalyseFile(string InputFileName, string Password);
        string GetAnalysisInfo(int AnalysisID, int AnalysisItem);
        int DeleteAnalysis(int AnalysisID);
        int LastErrorCode();
        int SetPassword(string Password);
        int SecurityInfo(int SecurityItem);
        int DocumentCount();
        int DocumentID(int Index);
        int RemoveDocument(int DocumentID);
        int SelectedDocument();
        int LoadFromFile(string FileName);
        int LoadFromVariant(object Source);
        int Encrypted();
        int Unencrypt();
        int PageCount();
        int SelectedPage();
        int SelectPage(int PageNumber);
        string GetInformation(int Key);
        int FindImages();
        int ImageID(int Index);
        int SelectImage(int ImageID);
        int SaveImageToFile(string ImageFileName);
        int AddImageFromFile(string FileName, int Options);
        int AddImageFromVariant(object Source, int Options);
        int ReplaceImage(int OriginalImageID, int NewImageID);
        int SaveToFile(string FileName);
        int LayerCount();
        int CombineLayers();
        int RenderPage(double DPI, int Page, int DC, double ScaleFactor, int Rotate);
        object RenderPageToVariant(double DPI, int Page, int Options);
        int SetOrigin(int Origin);
        int SetLineColor(double Red, double Green, double Blue);
        int DrawBox(double Left, double Top, double Width, double Height, int DrawOptions);
    }

    /// <summary>The library's coclass: a set of loaded documents, one of them selected.</summary>
    public class QuickPDFClass : IQuickPDF
    {
        private class Doc
        {
            public byte[] Bytes;
            public PdfDocument Pdf;         // null while a password is still needed
            public bool Encrypted;
            public bool Owner;
            public string Password;
            public int PlainPageCount;      // read from the file while a password is still needed
            public int Page = 1;
            public List<PdfDictionary> Images = new List<PdfDictionary>();
        }

        private readonly Dictionary<int, Doc> moDocs = new Dictionary<int, Doc>();
        private readonly List<int> moOrder = new List<int>();
        private readonly Dictionary<int, string> moAnalyses = new Dictionary<int, string>();
        private readonly Dictionary<int, byte[]> moAddedImages = new Dictionary<int, byte[]>();
        private int miNextId = 1;
        private int miSelected;
        private int miSelectedImage;
        private int miLastError;
        private int miUnits;
        private bool mbTopLeft;
        private XColor moLineColor = XColors.Black;

        private Doc Current { get { Doc d; moDocs.TryGetValue(miSelected, out d); return d; } }

        public int UnlockKey(string LicenseKey) { return 0; }

        public int SetMeasurementUnits(int MeasurementUnits) { miUnits = MeasurementUnits; return 1; }

        private double FromPoints(double pdPoints)
        {
            if (miUnits == 1) return pdPoints * 25.4 / 72;
            if (miUnits == 2) return pdPoints / 72;
            return pdPoints;
        }

        private double ToPoints(double pdValue)
        {
            if (miUnits == 1) return pdValue * 72 / 25.4;
            if (miUnits == 2) return pdValue * 72;
            return pdValue;
        }

        private PdfPage CurrentPage()
        {
            Doc d = Current;
            if (d == null || d.Pdf == null || d.Page < 1 || d.Page > d.Pdf.PageCount) return null;
            return d.Pdf.Pages[d.Page - 1];
        }

        public double PageWidth() { PdfPage p = CurrentPage(); return p == null ? 0 : FromPoints(p.Width.Point); }

        public double PageHeight() { PdfPage p = CurrentPage(); return p == null ? 0 : FromPoints(p.Height.Point); }

        private static PdfDocument Open(byte[] paBytes, string psPassword, PdfDocumentOpenMode peMode)
        {
            MemoryStream oStream = new MemoryStream(paBytes, false);
            return psPassword == null ? PdfReader.Open(oStream, peMode) : PdfReader.Open(oStream, psPassword, peMode);
        }

        /// <summary>Reads the file apart from the loaded set. 0 and error 404 when it needs a password.</summary>
        public int AnalyseFile(string InputFileName, string Password)
        {
            try
            {
                PdfDocument oPdf = Open(File.ReadAllBytes(InputFileName), string.IsNullOrEmpty(Password) ? null : Password, PdfDocumentOpenMode.Import);
                int id = miNextId++;
                moAnalyses[id] = oPdf.Info.Creator ?? "";
                miLastError = 0;
                return id;
            }
            catch (PdfReaderException) { miLastError = 404; return 0; }
            catch (Exception) { miLastError = 1; return 0; }
        }

        /// <summary>Item 6 is the creator.</summary>
        public string GetAnalysisInfo(int AnalysisID, int AnalysisItem)
        {
            string s;
            return AnalysisItem == 6 && moAnalyses.TryGetValue(AnalysisID, out s) ? s : "";
        }

        public int DeleteAnalysis(int AnalysisID) { return moAnalyses.Remove(AnalysisID) ? 1 : 0; }

        public int LastErrorCode() { return miLastError; }

        /// <summary>0 wrong password, 1 user password, 2 owner password, 3 not encrypted.</summary>
        public int SetPassword(string Password)
        {
            Doc d = Current;
            if (d == null || !d.Encrypted) return 3;
            try
            {
                d.Pdf = Open(d.Bytes, Password, PdfDocumentOpenMode.Modify);
                d.Owner = true;
                d.Password = Password;
                return 2;
            }
            catch (Exception) { }
            try
            {
                d.Pdf = Open(d.Bytes, Password, PdfDocumentOpenMode.Import);
                d.Owner = false;
                return 1;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>Item 5 is content extraction: 3 when permitted, 0 when not.</summary>
        public int SecurityInfo(int SecurityItem)
        {
            Doc d = Current;
            if (SecurityItem != 5 || d == null || d.Pdf == null) return 0;
            return d.Owner || !d.Encrypted || d.Pdf.SecuritySettings.PermitExtractContent ? 3 : 0;
        }

        public int DocumentCount() { return moOrder.Count; }

        public int DocumentID(int Index) { return Index >= 1 && Index <= moOrder.Count ? moOrder[Index - 1] : 0; }

        public int RemoveDocument(int DocumentID)
        {
            if (!moDocs.Remove(DocumentID)) return 0;
            moOrder.Remove(DocumentID);
            if (miSelected == DocumentID) miSelected = moOrder.Count > 0 ? moOrder[moOrder.Count - 1] : 0;
            return 1;
        }

        public int SelectedDocument() { return miSelected; }

        public int LoadFromFile(string FileName) { return Load(File.ReadAllBytes(FileName)); }

        public int LoadFromVariant(object Source) { return Load((byte[])Source); }

        private int Load(byte[] paBytes)
        {
            Doc d = new Doc { Bytes = paBytes };
            try { d.Pdf = Open(paBytes, null, PdfDocumentOpenMode.Modify); }
            catch (PdfReaderException)
            {
                // Protected: readable now when only an owner password is set, otherwise after SetPassword.
                d.Encrypted = true;
                try { d.Pdf = Open(paBytes, null, PdfDocumentOpenMode.Import); }
                catch (Exception) { d.PlainPageCount = PageTreeCount(paBytes); }
            }
            int id = miNextId++;
            moDocs[id] = d;
            moOrder.Add(id);
            miSelected = id;
            return 1;
        }

        /// <summary>
        /// The largest /Count of a page tree node among the file's plain objects: encryption
        /// leaves numbers readable. 0 when the page tree sits in a compressed object stream.
        /// </summary>
        private static int PageTreeCount(byte[] paBytes)
        {
            int iCount = 0;
            string sText = Encoding.GetEncoding(28591).GetString(paBytes);
            foreach (Match m in Regex.Matches(sText, @"<<[^<>]*/Type\s*/Pages\b[^<>]*>>"))
            {
                Match c = Regex.Match(m.Value, @"/Count\s+(\d+)");
                if (c.Success) iCount = Math.Max(iCount, int.Parse(c.Groups[1].Value));
            }
            return iCount;
        }

        public int Encrypted() { Doc d = Current; return d != null && d.Encrypted ? 1 : 0; }

        /// <summary>Saving then writes the document without encryption.</summary>
        public int Unencrypt()
        {
            Doc d = Current;
            if (d == null || d.Pdf == null) return 0;
            d.Pdf.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
            d.Encrypted = false;
            d.Password = null;
            d.Owner = true;
            return 1;
        }

        public int PageCount() { Doc d = Current; return d == null ? 0 : d.Pdf == null ? d.PlainPageCount : d.Pdf.PageCount; }

        public int SelectedPage() { Doc d = Current; return d == null ? 0 : d.Page; }

        public int SelectPage(int PageNumber)
        {
            Doc d = Current;
            if (d == null || d.Pdf == null || PageNumber < 1 || PageNumber > d.Pdf.PageCount) return 0;
            d.Page = PageNumber;
            return 1;
        }

        /// <summary>Key 5 is the creator.</summary>
        public string GetInformation(int Key)
        {
            Doc d = Current;
            if (Key != 5 || d == null || d.Pdf == null) return "";
            return d.Pdf.Info.Creator ?? "";
        }

        /// <summary>Collects the image objects of every page, in page order; ImageID(n) is the n-th.</summary>
        public int FindImages()
        {
            Doc d = Current;
            if (d == null || d.Pdf == null) return 0;
            d.Images.Clear();
            foreach (PdfPage oPage in d.Pdf.Pages)
            {
                PdfDictionary oXObjects = oPage.Resources.Elements.GetDictionary("/XObject");
                if (oXObjects == null) continue;
                foreach (string sKey in oXObjects.Elements.Keys)
                {
                    PdfDictionary oImage = oXObjects.Elements.GetDictionary(sKey);
                    if (oImage != null && oImage.Elements.GetName("/Subtype") == "/Image" && !d.Images.Contains(oImage))
                        d.Images.Add(oImage);
                }
            }
            return d.Images.Count;
        }

        // Image IDs: 1000 * document ID + index for found images, plain numbers for added ones.
        public int ImageID(int Index)
        {
            Doc d = Current;
            return d != null && Index >= 1 && Index <= d.Images.Count ? miSelected * 1000 + Index : 0;
        }

        private PdfDictionary FoundImage(int piId)
        {
            Doc d;
            if (!moDocs.TryGetValue(piId / 1000, out d)) return null;
            int i = piId % 1000;
            return i >= 1 && i <= d.Images.Count ? d.Images[i - 1] : null;
        }

        public int SelectImage(int ImageID)
        {
            if (FoundImage(ImageID) == null) return 0;
            miSelectedImage = ImageID;
            return 1;
        }

        /// <summary>JPEG images are written as stored; others are decoded (8-bit grey or RGB) to PNG.</summary>
        public int SaveImageToFile(string ImageFileName)
        {
            PdfDictionary oImage = FoundImage(miSelectedImage);
            if (oImage == null || oImage.Stream == null) return 0;
            if (oImage.Elements["/Filter"] != null && oImage.Elements["/Filter"].ToString().Contains("/DCTDecode"))
            {
                File.WriteAllBytes(ImageFileName, oImage.Stream.Value);
                return 1;
            }
            int iWidth = oImage.Elements.GetInteger("/Width");
            int iHeight = oImage.Elements.GetInteger("/Height");
            byte[] aRaw = oImage.Stream.UnfilteredValue;
            int iChannels = aRaw.Length >= iWidth * iHeight * 3 ? 3 : 1;
            if (oImage.Elements.GetInteger("/BitsPerComponent") != 8 || aRaw.Length < iWidth * iHeight * iChannels) return 0;
            using (Bitmap oBitmap = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb))
            {
                BitmapData oData = oBitmap.LockBits(new Rectangle(0, 0, iWidth, iHeight), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                byte[] aRow = new byte[oData.Stride];
                for (int y = 0; y < iHeight; y++)
                {
                    for (int x = 0; x < iWidth; x++)
                    {
                        int s = (y * iWidth + x) * iChannels;
                        aRow[x * 3] = aRaw[s + iChannels - 1];
                        aRow[x * 3 + 1] = aRaw[s + (iChannels == 3 ? 1 : 0)];
                        aRow[x * 3 + 2] = aRaw[s];
                    }
                    Marshal.Copy(aRow, 0, oData.Scan0 + y * oData.Stride, aRow.Length);
                }
                oBitmap.UnlockBits(oData);
                MemoryStream oPng = new MemoryStream();
                oBitmap.Save(oPng, ImageFormat.Png);
                File.WriteAllBytes(ImageFileName, oPng.ToArray());
            }
            return 1;
        }

        public int AddImageFromFile(string FileName, int Options) { return AddImage(File.ReadAllBytes(FileName)); }

        public int AddImageFromVariant(object Source, int Options) { return AddImage((byte[])Source); }

        private int AddImage(byte[] paBytes)
        {
            try { using (Image.FromStream(new MemoryStream(paBytes))) { } }
            catch (Exception) { return 0; }
            int id = miNextId++;
            moAddedImages[id] = paBytes;
            return id;
        }

        /// <summary>Puts the added image, as JPEG, in place of the found one on every page that shows it.</summary>
        public int ReplaceImage(int OriginalImageID, int NewImageID)
        {
            PdfDictionary oImage = FoundImage(OriginalImageID);
            byte[] aNew;
            if (oImage == null || !moAddedImages.TryGetValue(NewImageID, out aNew)) return 0;
            MemoryStream oJpeg = new MemoryStream();
            int iWidth, iHeight;
            using (Image oSource = Image.FromStream(new MemoryStream(aNew)))
            using (Bitmap oRgb = new Bitmap(oSource.Width, oSource.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(oRgb)) g.DrawImage(oSource, 0, 0, oSource.Width, oSource.Height);
                oRgb.Save(oJpeg, ImageFormat.Jpeg);
                iWidth = oRgb.Width;
                iHeight = oRgb.Height;
            }
            oImage.Elements.Clear();
            oImage.Elements.SetName("/Type", "/XObject");
            oImage.Elements.SetName("/Subtype", "/Image");
            oImage.Elements.SetInteger("/Width", iWidth);
            oImage.Elements.SetInteger("/Height", iHeight);
            oImage.Elements.SetName("/ColorSpace", "/DeviceRGB");
            oImage.Elements.SetInteger("/BitsPerComponent", 8);
            oImage.Elements.SetName("/Filter", "/DCTDecode");
            if (oImage.Stream == null) oImage.CreateStream(oJpeg.ToArray()); else oImage.Stream.Value = oJpeg.ToArray();
            oImage.Elements.SetInteger("/Length", (int)oJpeg.Length);
            return 1;
        }

        public int SaveToFile(string FileName)
        {
            Doc d = Current;
            if (d == null || d.Pdf == null) return 0;
            try
            {
                // A PDFsharp document can be written once: it is read back from the bytes written.
                MemoryStream oStream = new MemoryStream();
                d.Pdf.Save(oStream, false);
                File.WriteAllBytes(FileName, oStream.ToArray());
                d.Bytes = oStream.ToArray();
                d.Pdf = Open(d.Bytes, d.Password, PdfDocumentOpenMode.Modify);
                if (d.Images.Count > 0) FindImages();
                return 1;
            }
            catch (Exception) { miLastError = 1; return 0; }
        }

        /// <summary>Optional content groups (layers) of the document.</summary>
        public int LayerCount()
        {
            Doc d = Current;
            if (d == null || d.Pdf == null) return 0;
            PdfDictionary oProps = d.Pdf.Internals.Catalog.Elements.GetDictionary("/OCProperties");
            PdfArray oGroups = oProps == null ? null : oProps.Elements.GetArray("/OCGs");
            return oGroups == null ? 0 : oGroups.Elements.Count;
        }

        /// <summary>Makes every layer part of the page: the layer list is dropped, so all content shows.</summary>
        public int CombineLayers()
        {
            Doc d = Current;
            if (d == null || d.Pdf == null) return 0;
            d.Pdf.Internals.Catalog.Elements.Remove("/OCProperties");
            return 1;
        }

        /// <summary>Renderer: draws nothing on the device context.</summary>
        public int RenderPage(double DPI, int Page, int DC, double ScaleFactor, int Rotate) { return 1; }

        /// <summary>Renderer: a blank white page of the page's size at the DPI, as PNG bytes.</summary>
        public object RenderPageToVariant(double DPI, int Page, int Options)
        {
            Doc d = Current;
            if (d == null || d.Pdf == null || Page < 1 || Page > d.Pdf.PageCount) return new byte[0];
            PdfPage oPage = d.Pdf.Pages[Page - 1];
            int iWidth = Math.Max(1, (int)(oPage.Width.Point * DPI / 72));
            int iHeight = Math.Max(1, (int)(oPage.Height.Point * DPI / 72));
            using (Bitmap oBitmap = new Bitmap(iWidth, iHeight))
            {
                using (Graphics g = Graphics.FromImage(oBitmap)) g.Clear(Color.White);
                MemoryStream oStream = new MemoryStream();
                oBitmap.Save(oStream, ImageFormat.Png);
                return oStream.ToArray();
            }
        }

        /// <summary>1 puts the origin at the top left of the page, 0 at the bottom left.</summary>
        public int SetOrigin(int Origin) { mbTopLeft = Origin == 1; return 1; }

        /// <summary>Colour channels from 0 to 100.</summary>
        public int SetLineColor(double Red, double Green, double Blue)
        {
            Func<double, int> c = v => (int)Math.Round(Math.Max(0, Math.Min(100, v)) * 255 / 100);
            moLineColor = XColor.FromArgb(c(Red), c(Green), c(Blue));
            return 1;
        }

        /// <summary>Draws the outline of a box on the selected page.</summary>
        public int DrawBox(double Left, double Top, double Width, double Height, int DrawOptions)
        {
            PdfPage oPage = CurrentPage();
            if (oPage == null) return 0;
            double dTop = ToPoints(Top);
            double dHeight = ToPoints(Height);
            if (!mbTopLeft) dTop = oPage.Height.Point - dTop;
            using (XGraphics g = XGraphics.FromPdfPage(oPage, XGraphicsPdfPageOptions.Append))
                g.DrawRectangle(new XPen(moLineColor), ToPoints(Left), dTop, ToPoints(Width), dHeight);
            return 1;
        }
    }
}
