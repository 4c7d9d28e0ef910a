// Stand-in for the LEADTOOLS imaging library, namespace Leadtools: the raster image (over
// System.Drawing bitmaps, one per page), its formats, colours and paint settings. Written from the
// program's callers only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Leadtools
{
    /// <summary>File formats the program names. Tif*, Ccitt*, Png, Jpeg, Bmp and Gif are read and written;
    /// the RasPdf* values are only recognised (a PDF page is loaded after the PDF wrapper has
    /// cut it out as an image).</summary>
    public enum RasterImageFormat
    {
        Unknown = 0,
        Tif = 1,
        TifLzw = 2,
        CcittGroup4 = 3,
        Png = 4,
        Jpeg = 5,
        Bmp = 6,
        Gif = 7,
        RasPdf = 100,
        RasPdfG31Dim = 101,
        RasPdfG32Dim = 102,
        RasPdfG4 = 103,
        RasPdfJpeg = 104,
        RasPdfJpeg422 = 105,
        RasPdfJpeg411 = 106,
        RasPdfLzw = 107,
        RasPdfJbig2 = 108,
        RasPdfJpx = 109,
        RasPdfCmyk = 110,
        RasPdfLzwCmyk = 111
    }

    public enum RasterMemoryFlags { Conventional = 0 }

    public enum RasterByteOrder { Bgr = 0 }

    /// <summary>Pages are always held top-left first, the only perspective the program asks for.</summary>
    public enum RasterViewPerspective { TopLeft = 0 }

    [Flags]
    public enum RasterSizeFlags { None = 0, Resample = 1 }

    /// <summary>How a viewer sizes the image. None and Normal show it at ScaleFactor; Fit shrinks a
    /// larger image into the window; FitAlways also enlarges a smaller one; FitWidth fits the
    /// width; Stretch fills the window. The effect dialog's previews ask for (RasterPaintSizeMode)3,
    /// which is Fit.</summary>
    public enum RasterPaintSizeMode { None = 0, Normal = 1, Stretch = 2, Fit = 3, FitAlways = 4, FitWidth = 5 }

    public enum RasterPaintAlignMode { Near = 0, Center = 1, Far = 2 }

    /// <summary>Quality hints; the stand-in always paints with high-quality resampling.</summary>
    [Flags]
    public enum RasterPaintDisplayModeFlags { None = 0, ScaleToGray = 1, Resample = 2 }

    public enum RasterPaintEngine { GdiPlus = 0 }

    /// <summary>Paint settings of a viewer or image list (hints only).</summary>
    public struct RasterPaintProperties
    {
        public RasterPaintDisplayModeFlags PaintDisplayMode { get; set; }
        public RasterPaintEngine PaintEngine { get; set; }
        public bool UsePaintPalette { get; set; }

        public static RasterPaintProperties Default
        {
            get { return new RasterPaintProperties { PaintDisplayMode = RasterPaintDisplayModeFlags.None, PaintEngine = RasterPaintEngine.GdiPlus, UsePaintPalette = true }; }
        }
    }

    /// <summary>A colour given as a Win32 COLORREF (0x00BBGGRR).</summary>
    public struct RasterColor
    {
        private readonly int miRgb;
        private RasterColor(int piRgb) { miRgb = piRgb; }

        public static RasterColor FromRgb(int piRgb) { return new RasterColor(piRgb); }

        internal Color ToColor() { return ColorTranslator.FromWin32(miRgb); }
    }

    /// <summary>Holds a Graphics drawing straight onto the image's current page.</summary>
    public class RasterImageGdiPlusGraphicsContainer : IDisposable
    {
        public RasterImageGdiPlusGraphicsContainer(Graphics poGraphics) { Graphics = poGraphics; }
        public Graphics Graphics { get; private set; }
        public void Dispose() { Graphics.Dispose(); }
    }

    /// <summary>
    /// An image of one or more pages, each a 32 bpp Bitmap; BitsPerPixel keeps the depth the page
    /// has in its file (or was converted to), which is the depth it is saved with by default.
    /// Page is 1-based. A region (set by the viewer's region mode) is a rectangle in image pixels.
    /// </summary>
    public class RasterImage : IDisposable
    {
        private readonly List<Bitmap> moPages = new List<Bitmap>();
        private readonly List<int> moBits = new List<int>();
        private int miPage = 1;
        private Rectangle moRegion = Rectangle.Empty;

        /// <summary>A new blank (black) image of one page.</summary>
        public RasterImage(RasterMemoryFlags peFlags, int piWidth, int piHeight, int piBitsPerPixel, RasterByteOrder peOrder,
            RasterViewPerspective pePerspective, RasterColor[] paPalette, IntPtr piUserData, long plUserDataLength)
        {
            Bitmap loBitmap = new Bitmap(piWidth, piHeight, PixelFormat.Format32bppArgb);
            using (Graphics loGraphics = Graphics.FromImage(loBitmap)) { loGraphics.Clear(Color.Black); }
            AddPage(loBitmap, piBitsPerPixel);
        }

        /// <summary>A copy of every page of poSource.</summary>
        public RasterImage(RasterImage poSource)
        {
            for (int i = 0; i < poSource.moPages.Count; i++) { AddPage(CopyBitmap(poSource.moPages[i]), poSource.moBits[i]); }
            miPage = poSource.miPage;
        }

        internal RasterImage() { }

        internal void AddPage(Bitmap poBitmap, int piBitsPerPixel)
        {
            moPages.Add(poBitmap);
            moBits.Add(piBitsPerPixel <= 0 ? 24 : piBitsPerPixel);
        }

        internal static Bitmap CopyBitmap(Image poImage)
        {
            Bitmap loCopy = new Bitmap(poImage.Width, poImage.Height, PixelFormat.Format32bppArgb);
            // The copy keeps the image's resolution (libgdiplus gives a new bitmap none; 96 dpi then).
            loCopy.SetResolution(poImage.HorizontalResolution > 0 ? poImage.HorizontalResolution : 96, poImage.VerticalResolution > 0 ? poImage.VerticalResolution : 96);
            using (Graphics loGraphics = Graphics.FromImage(loCopy))
            {
                loGraphics.DrawImage(poImage, new Rectangle(0, 0, poImage.Width, poImage.Height));
            }
            return loCopy;
        }

        internal Bitmap Bitmap { get { return moPages[miPage - 1]; } }

        internal int PageBits(int piPage) { return moBits[piPage - 1]; }

        internal Bitmap PageBitmap(int piPage) { return moPages[piPage - 1]; }

        /// <summary>Puts a new bitmap (and depth) in place of the current page.</summary>
        internal void ReplaceCurrent(Bitmap poBitmap, int piBitsPerPixel)
        {
            Bitmap loOld = moPages[miPage - 1];
            moPages[miPage - 1] = poBitmap;
            if (piBitsPerPixel > 0) { moBits[miPage - 1] = piBitsPerPixel; }
            if (!ReferenceEquals(loOld, poBitmap)) { loOld.Dispose(); }
        }

        internal event EventHandler Changed;

        internal void OnChanged() { if (Changed != null) { Changed(this, EventArgs.Empty); } }

        public int Width { get { return Bitmap.Width; } }
        public int Height { get { return Bitmap.Height; } }
        public int BitsPerPixel { get { return moBits[miPage - 1]; } }
        public int PageCount { get { return moPages.Count; } }

        /// <summary>Bytes of the current page's pixel data at its depth, rows padded to 4 bytes.</summary>
        public int DataSize { get { return ((Width * BitsPerPixel + 31) / 32) * 4 * Height; } }

        public int Page
        {
            get { return miPage; }
            set
            {
                if (value < 1 || value > moPages.Count) { throw new ArgumentOutOfRangeException("Page"); }
                miPage = value;
                OnChanged();
            }
        }

        /// <summary>Appends every page of poImage (which it then owns).</summary>
        public void AddPage(RasterImage poImage)
        {
            for (int i = 0; i < poImage.moPages.Count; i++) { AddPage(poImage.moPages[i], poImage.moBits[i]); }
            poImage.moPages.Clear();
            poImage.moBits.Clear();
        }

        public Image ConvertToGdiPlusImage() { return CopyBitmap(Bitmap); }

        public IntPtr ToHBitmap() { return Bitmap.GetHbitmap(); }

        public RasterImageGdiPlusGraphicsContainer CreateGdiPlusGraphics()
        {
            return new RasterImageGdiPlusGraphicsContainer(Graphics.FromImage(Bitmap));
        }

        public void ChangeViewPerspective(RasterViewPerspective pePerspective)
        {
            // Pages are always held top-left first: nothing to turn.
        }

        public bool HasRegion { get { return !moRegion.IsEmpty; } }

        /// <summary>The region's bounds in image pixels, or mapped through poTransform when one is given.</summary>
        public Rectangle GetRegionBounds(Matrix poTransform)
        {
            if (poTransform == null || moRegion.IsEmpty) { return moRegion; }
            Point[] laPoints = { moRegion.Location, new Point(moRegion.Right, moRegion.Bottom) };
            poTransform.TransformPoints(laPoints);
            return Rectangle.FromLTRB(laPoints[0].X, laPoints[0].Y, laPoints[1].X, laPoints[1].Y);
        }

        internal void SetRegion(Rectangle poRegion)
        {
            moRegion = Rectangle.Intersect(poRegion, new Rectangle(0, 0, Width, Height));
            OnChanged();
        }

        public void MakeRegionEmpty()
        {
            moRegion = Rectangle.Empty;
            OnChanged();
        }

        public void Dispose()
        {
            foreach (Bitmap loBitmap in moPages) { loBitmap.Dispose(); }
            moPages.Clear();
            moBits.Clear();
        }

        /// <summary>Runs poPixel over every pixel of the current page (B, G, R, A order in the array).</summary>
        internal void ForEachPixel(PixelAction poPixel)
        {
            Filter((paSource, paTarget, piStride, piWidth, piHeight) =>
            {
                for (int y = 0; y < piHeight; y++)
                {
                    for (int x = 0; x < piWidth; x++) { poPixel(paTarget, y * piStride + x * 4, x, y); }
                }
            });
        }

        /// <summary>Hands a copy of the current page's 32 bpp pixels and the array to write into.</summary>
        internal void Filter(FilterAction poFilter)
        {
            Bitmap loBitmap = Bitmap;
            Rectangle loRect = new Rectangle(0, 0, loBitmap.Width, loBitmap.Height);
            BitmapData loData = loBitmap.LockBits(loRect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                byte[] laBytes = new byte[loData.Stride * loData.Height];
                Marshal.Copy(loData.Scan0, laBytes, 0, laBytes.Length);
                poFilter((byte[])laBytes.Clone(), laBytes, loData.Stride, loData.Width, loData.Height);
                Marshal.Copy(laBytes, 0, loData.Scan0, laBytes.Length);
            }
            finally
            {
                loBitmap.UnlockBits(loData);
            }
            OnChanged();
        }

        internal delegate void FilterAction(byte[] paSource, byte[] paTarget, int piStride, int piWidth, int piHeight);

        internal delegate void PixelAction(byte[] paBytes, int piOffset, int piX, int piY);
    }
}
