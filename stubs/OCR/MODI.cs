// Stands in for Microsoft Office Document Imaging (MODI), the OCR engine behind OCRFramework's OfficeOCR.
// An OCR engine: a plain stand-in. A document opens an image file and holds one Image per page
// (frame); recognition finds no text, so each page's layout text is empty.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace MODI
{
    public enum MiLANGUAGES
    {
        miLANG_ENGLISH = 9
    }

    public class Layout
    {
        public string Text { get; internal set; } = "";
    }

    public class Image
    {
        public Layout Layout { get; } = new Layout();

        public void OCR(MiLANGUAGES LangId, bool OCROrientImage, bool OCRStraightenImage) { Layout.Text = ""; }
    }

    public class Images
    {
        internal readonly List<Image> Items = new List<Image>();
        public int Count { get { return Items.Count; } }
        public object this[int Index] { get { return Items[Index]; } }
    }

    public class Document
    {
        public Images Images { get; } = new Images();

        /// <summary>Opens the image file: one Image per page.</summary>
        public void Create(string FileOpen)
        {
            Images.Items.Clear();
            using (System.Drawing.Image oImage = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(FileOpen))))
            {
                int iPages = Array.IndexOf(oImage.FrameDimensionsList, FrameDimension.Page.Guid) >= 0 ? oImage.GetFrameCount(FrameDimension.Page) : 1;
                for (int i = 0; i < iPages; i++) Images.Items.Add(new Image());
            }
        }

        public void Close(bool SaveCall) { Images.Items.Clear(); }
    }
}
