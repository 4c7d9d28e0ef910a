// Stand-in for the LEADTOOLS imaging library, namespace Leadtools.Codecs: loading, saving and
// reading information of BMP, PNG, JPEG, GIF and (multi-page) TIFF files through System.Drawing.
// Multi-page TIFF is written with the LibTiff.NET package, because libgdiplus (Mono's GDI+) cannot
// add frames to a TIFF. The raster PDF formats (RasPdf…) are written with the PDFsharp package: one
// page a picture, sized by the picture's resolution. Written from the program's callers only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BitMiracle.LibTiff.Classic;

namespace Leadtools.Codecs
{
    public enum CodecsLoadByteOrder { BgrOrGray = 0 }

    /// <summary>Replace: the saved pages take the places of the file's pages from the given page on
    /// (pages past the end are appended).</summary>
    public enum CodecsSavePageMode { Replace = 0 }

    public class CodecsLoadImageEventArgs : EventArgs
    {
        public CodecsLoadImageEventArgs(RasterImage poImage, int piPage) { Image = poImage; Page = piPage; }
        public RasterImage Image { get; private set; }
        public int Page { get; private set; }
    }

    /// <summary>What GetInformation found in a file: format, page count and the first page's size and depth.</summary>
    public class CodecsImageInfo : IDisposable
    {
        public RasterImageFormat Format { get; internal set; }
        public int TotalPages { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public int BitsPerPixel { get; internal set; }
        public void Dispose() { }
    }

    /// <summary>
    /// Reads and writes image files. A stream is treated as a whole file: it is read or written from
    /// its start, and a read puts its position back where it was, so one stream can be asked for
    /// information and then loaded. Startup must come before the first instance.
    /// </summary>
    public class RasterCodecs : IDisposable
    {
        private static int miStarted;

        public static void Startup() { miStarted++; }

        public static void Shutdown() { if (miStarted > 0) { miStarted--; } }

        public RasterCodecs()
        {
            if (miStarted == 0) { throw new InvalidOperationException("RasterCodecs.Startup has not been called."); }
        }

        /// <summary>Raised for each page loaded.</summary>
        public event EventHandler<CodecsLoadImageEventArgs> LoadImage;

        public void Dispose() { }

        #region Information
        /// <summary>
        /// pbTotalPages is ignored in this stub, so TotalPages is always counted; LEADTOOLS reads
        /// the page count only when it is true.
        /// </summary>
        public CodecsImageInfo GetInformation(string psFile, bool pbTotalPages)
        {
            return GetInformation(File.ReadAllBytes(psFile));
        }

        public CodecsImageInfo GetInformation(Stream poStream, bool pbTotalPages)
        {
            return GetInformation(ReadAll(poStream));
        }

        private static CodecsImageInfo GetInformation(byte[] paData)
        {
            CodecsImageInfo loInfo = new CodecsImageInfo();
            loInfo.Format = Sniff(paData);
            if (IsTiff(loInfo.Format))
            {
                List<TiffPage> loPages = ReadTiffPages(paData);
                loInfo.TotalPages = loPages.Count;
                loInfo.Width = loPages[0].Width;
                loInfo.Height = loPages[0].Height;
                loInfo.BitsPerPixel = loPages[0].Bits;
                loInfo.Format = loPages[0].Format;
            }
            else if (loInfo.Format >= RasterImageFormat.RasPdf)
            {
                // Pages are counted from the page objects; PDF pages are not rendered here.
                loInfo.TotalPages = Math.Max(1, System.Text.RegularExpressions.Regex.Matches(
                    System.Text.Encoding.ASCII.GetString(paData), @"/Type\s*/Page(?!s)").Count);
                // In this stub a PDF gets a fixed depth of 24, and its Width and Height stay 0;
                // LEADTOOLS reports the first page's size.
                loInfo.BitsPerPixel = 24;
            }
            else
            {
                using (Image loImage = Image.FromStream(new MemoryStream(paData)))
                {
                    loInfo.TotalPages = 1;
                    loInfo.Width = loImage.Width;
                    loInfo.Height = loImage.Height;
                    loInfo.BitsPerPixel = Image.GetPixelFormatSize(loImage.PixelFormat);
                }
            }
            return loInfo;
        }
        #endregion

        #region Load
        public RasterImage Load(string psFile) { return Load(File.ReadAllBytes(psFile), 0, 1, -1); }

        public RasterImage Load(Stream poStream) { return Load(ReadAll(poStream), 0, 1, -1); }

        /// <summary>Loads pages piFirstPage to piLastPage (1-based; -1 = the last page). A depth of 0 keeps the file's.</summary>
        public RasterImage Load(string psFile, int piBitsPerPixel, CodecsLoadByteOrder peOrder, int piFirstPage, int piLastPage)
        {
            // peOrder is not passed on, so the pixel data keeps the layout GDI+ gives whatever
            // order is asked for; LEADTOOLS loads in the order named.
            return Load(File.ReadAllBytes(psFile), piBitsPerPixel, piFirstPage, piLastPage);
        }

        public RasterImage Load(Stream poStream, int piBitsPerPixel, CodecsLoadByteOrder peOrder, int piFirstPage, int piLastPage)
        {
            return Load(ReadAll(poStream), piBitsPerPixel, piFirstPage, piLastPage);
        }

        private RasterImage Load(byte[] paData, int piBitsPerPixel, int piFirstPage, int piLastPage)
        {
            RasterImageFormat leFormat = Sniff(paData);
            if (leFormat == RasterImageFormat.Unknown || leFormat >= RasterImageFormat.RasPdf)
            {
                // In this stub an unsniffed format or any PDF fails with NotSupportedException;
                // LEADTOOLS reports load failures as RasterException.
                throw new NotSupportedException("Invalid file format or the format is not supported: " + leFormat);
            }
            List<TiffPage> loTiffPages = IsTiff(leFormat) ? ReadTiffPages(paData) : null;
            RasterImage loImage = new RasterImage();
            using (Image loSource = Image.FromStream(new MemoryStream(paData)))
            {
                int liCount = loTiffPages != null ? loSource.GetFrameCount(FrameDimension.Page) : 1;
                int liLast = piLastPage == -1 ? liCount : piLastPage;
                if (piFirstPage < 1 || liLast < piFirstPage || liLast > liCount)
                {
                    throw new ArgumentOutOfRangeException("piFirstPage", "Page " + piFirstPage + "-" + liLast + " is not in the file's " + liCount + " page(s).");
                }
                for (int liPage = piFirstPage; liPage <= liLast; liPage++)
                {
                    if (loTiffPages != null) { loSource.SelectActiveFrame(FrameDimension.Page, liPage - 1); }
                    int liBits = loTiffPages != null ? loTiffPages[liPage - 1].Bits : Image.GetPixelFormatSize(loSource.PixelFormat);
                    loImage.AddPage(RasterImage.CopyBitmap(loSource), piBitsPerPixel > 0 ? piBitsPerPixel : liBits);
                    if (LoadImage != null) { LoadImage(this, new CodecsLoadImageEventArgs(loImage, liPage)); }
                }
            }
            return loImage;
        }
        #endregion

        #region Save
        public void Save(RasterImage poImage, string psFile, RasterImageFormat peFormat, int piBitsPerPixel)
        {
            // In this stub piBitsPerPixel only takes effect for TIFF. JPEG and BMP are always
            // written at 24 bits, and PNG and GIF keep the bitmap's own pixel format. LEADTOOLS
            // converts the output to the depth given.
            File.WriteAllBytes(psFile, Encode(PagesOf(poImage, 1, -1, piBitsPerPixel), peFormat));
        }

        public void Save(RasterImage poImage, Stream poStream, RasterImageFormat peFormat, int piBitsPerPixel)
        {
            byte[] laData = Encode(PagesOf(poImage, 1, -1, piBitsPerPixel), peFormat);
            poStream.Write(laData, 0, laData.Length);
            // The callers read the saved image from the stream at once: it goes back to its start.
            poStream.Seek(-laData.Length, SeekOrigin.Current);
        }

        /// <summary>Saves the image's pages piFirstPage..piLastPage (-1 = last) into the file from page
        /// piFirstSavePage on, keeping the file's other pages when the format holds several.</summary>
        public void Save(RasterImage poImage, string psFile, RasterImageFormat peFormat, int piBitsPerPixel,
            int piFirstPage, int piLastPage, int piFirstSavePage, CodecsSavePageMode peMode)
        {
            List<PageOut> loPages = new List<PageOut>();
            RasterImage loOld = IsTiff(peFormat) && File.Exists(psFile) ? Load(psFile) : null;
            try
            {
                if (loOld != null) { loPages.AddRange(PagesOf(loOld, 1, -1, 0)); }
                List<PageOut> loNew = PagesOf(poImage, piFirstPage, piLastPage, piBitsPerPixel);
                for (int i = 0; i < loNew.Count; i++)
                {
                    int liAt = piFirstSavePage - 1 + i;
                    if (liAt < loPages.Count) { loPages[liAt] = loNew[i]; } else { loPages.Add(loNew[i]); }
                }
                File.WriteAllBytes(psFile, Encode(loPages, peFormat));
            }
            finally
            {
                if (loOld != null) { loOld.Dispose(); }
            }
        }
        #endregion

        /// <summary>Takes page piPage (1-based) out of a multi-page file.</summary>
        public void DeletePage(string psFile, int piPage)
        {
            CodecsImageInfo loInfo = GetInformation(psFile, true);
            using (RasterImage loImage = Load(psFile))
            {
                List<PageOut> loPages = PagesOf(loImage, 1, -1, 0);
                if (piPage < 1 || piPage > loPages.Count || loPages.Count == 1)
                {
                    throw new ArgumentOutOfRangeException("piPage", "Page " + piPage + " cannot be deleted from a file of " + loPages.Count + " page(s).");
                }
                loPages.RemoveAt(piPage - 1);
                File.WriteAllBytes(psFile, Encode(loPages, loInfo.Format));
            }
        }

        #region Helpers
        private struct PageOut
        {
            public Bitmap Bitmap;
            public int Bits;
        }

        private struct TiffPage
        {
            public int Width, Height, Bits;
            public RasterImageFormat Format;
        }

        private static List<PageOut> PagesOf(RasterImage poImage, int piFirst, int piLast, int piBits)
        {
            List<PageOut> loPages = new List<PageOut>();
            int liLast = piLast == -1 ? poImage.PageCount : piLast;
            for (int i = piFirst; i <= liLast; i++)
            {
                loPages.Add(new PageOut { Bitmap = poImage.PageBitmap(i), Bits = piBits > 0 ? piBits : poImage.PageBits(i) });
            }
            return loPages;
        }

        private static byte[] ReadAll(Stream poStream)
        {
            long llPosition = poStream.CanSeek ? poStream.Position : 0;
            if (poStream.CanSeek) { poStream.Position = 0; }
            MemoryStream loCopy = new MemoryStream();
            poStream.CopyTo(loCopy);
            if (poStream.CanSeek) { poStream.Position = llPosition; }
            return loCopy.ToArray();
        }

        private static bool IsTiff(RasterImageFormat peFormat)
        {
            return peFormat == RasterImageFormat.Tif || peFormat == RasterImageFormat.TifLzw || peFormat == RasterImageFormat.CcittGroup4;
        }

        private static RasterImageFormat Sniff(byte[] paData)
        {
            if (paData.Length < 8) { return RasterImageFormat.Unknown; }
            if (paData[0] == 'B' && paData[1] == 'M') { return RasterImageFormat.Bmp; }
            if (paData[0] == 0x89 && paData[1] == 'P' && paData[2] == 'N' && paData[3] == 'G') { return RasterImageFormat.Png; }
            if (paData[0] == 0xFF && paData[1] == 0xD8) { return RasterImageFormat.Jpeg; }
            if (paData[0] == 'G' && paData[1] == 'I' && paData[2] == 'F') { return RasterImageFormat.Gif; }
            if ((paData[0] == 'I' && paData[1] == 'I' && paData[2] == 42) || (paData[0] == 'M' && paData[1] == 'M' && paData[3] == 42)) { return RasterImageFormat.Tif; }
            if (paData[0] == '%' && paData[1] == 'P' && paData[2] == 'D' && paData[3] == 'F') { return RasterImageFormat.RasPdf; }
            return RasterImageFormat.Unknown;
        }

        /// <summary>Size, depth and compression of each page (directory) of a TIFF.</summary>
        private static List<TiffPage> ReadTiffPages(byte[] paData)
        {
            List<TiffPage> loPages = new List<TiffPage>();
            using (Tiff loTiff = Tiff.ClientOpen("in", "r", new MemoryStream(paData), new TiffStream()))
            {
                if (loTiff == null) { throw new NotSupportedException("The TIFF file cannot be read."); }
                do
                {
                    TiffPage loPage = new TiffPage();
                    loPage.Width = loTiff.GetField(TiffTag.IMAGEWIDTH)[0].ToInt();
                    loPage.Height = loTiff.GetField(TiffTag.IMAGELENGTH)[0].ToInt();
                    FieldValue[] laBits = loTiff.GetFieldDefaulted(TiffTag.BITSPERSAMPLE);
                    FieldValue[] laSamples = loTiff.GetFieldDefaulted(TiffTag.SAMPLESPERPIXEL);
                    loPage.Bits = (laBits == null ? 1 : laBits[0].ToInt()) * (laSamples == null ? 1 : laSamples[0].ToInt());
                    FieldValue[] laCompression = loTiff.GetField(TiffTag.COMPRESSION);
                    Compression leCompression = laCompression == null ? Compression.NONE : (Compression)laCompression[0].ToInt();
                    loPage.Format = leCompression == Compression.LZW ? RasterImageFormat.TifLzw
                        : leCompression == Compression.CCITTFAX4 ? RasterImageFormat.CcittGroup4 : RasterImageFormat.Tif;
                    loPages.Add(loPage);
                } while (loTiff.ReadDirectory());
            }
            return loPages;
        }

        private static byte[] Encode(List<PageOut> poPages, RasterImageFormat peFormat)
        {
            if (IsTiff(peFormat)) { return EncodeTiff(poPages, peFormat); }
            if (peFormat >= RasterImageFormat.RasPdf) { return EncodePdf(poPages); }
            ImageFormat loFormat;
            switch (peFormat)
            {
                case RasterImageFormat.Png: loFormat = ImageFormat.Png; break;
                case RasterImageFormat.Jpeg: loFormat = ImageFormat.Jpeg; break;
                case RasterImageFormat.Bmp: loFormat = ImageFormat.Bmp; break;
                case RasterImageFormat.Gif: loFormat = ImageFormat.Gif; break;
                default: throw new NotSupportedException("Saving in " + peFormat + " is not supported.");
            }
            // These formats hold one page: the first of the pages given.
            MemoryStream loOut = new MemoryStream();
            if (loFormat == ImageFormat.Jpeg || loFormat == ImageFormat.Bmp)
            {
                using (Bitmap loRgb = poPages[0].Bitmap.Clone(new Rectangle(Point.Empty, poPages[0].Bitmap.Size), PixelFormat.Format24bppRgb))
                {
                    loRgb.Save(loOut, loFormat);
                }
            }
            else
            {
                poPages[0].Bitmap.Save(loOut, loFormat);
            }
            return loOut.ToArray();
        }

        /// <summary>A PDF of one page a picture, each stored as PNG, the page the picture's size.</summary>
        private static byte[] EncodePdf(List<PageOut> poPages)
        {
            using (PdfSharp.Pdf.PdfDocument loPdf = new PdfSharp.Pdf.PdfDocument())
            {
                foreach (PageOut loPageOut in poPages)
                {
                    MemoryStream loPng = new MemoryStream();
                    loPageOut.Bitmap.Save(loPng, ImageFormat.Png);
                    loPng.Position = 0;
                    using (PdfSharp.Drawing.XImage loImage = PdfSharp.Drawing.XImage.FromStream(loPng))
                    {
                        PdfSharp.Pdf.PdfPage loPage = loPdf.AddPage();
                        loPage.Width = PdfSharp.Drawing.XUnit.FromPoint(loImage.PointWidth);
                        loPage.Height = PdfSharp.Drawing.XUnit.FromPoint(loImage.PointHeight);
                        using (PdfSharp.Drawing.XGraphics loGraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(loPage))
                        {
                            loGraphics.DrawImage(loImage, 0, 0, loImage.PointWidth, loImage.PointHeight);
                        }
                    }
                }
                MemoryStream loOut = new MemoryStream();
                loPdf.Save(loOut, false);
                return loOut.ToArray();
            }
        }

        /// <summary>Writes every page as one TIFF directory: 1 bit (black and white), 8 bit or 24 bit RGB
        /// after the page's depth; LZW for TifLzw, CCITT G4 for 1-bit CcittGroup4 pages. An 8-bit page is
        /// gray when its colours are, else it has a palette of its colours (24 bit RGB past 256 colours).</summary>
        private static byte[] EncodeTiff(List<PageOut> poPages, RasterImageFormat peFormat)
        {
            MemoryStream loOut = new MemoryStream();
            using (Tiff loTiff = Tiff.ClientOpen("out", "w", loOut, new TiffStream()))
            {
                for (int liPage = 0; liPage < poPages.Count; liPage++)
                {
                    Bitmap loBitmap = poPages[liPage].Bitmap;
                    int liBits = poPages[liPage].Bits <= 1 ? 1 : poPages[liPage].Bits <= 8 ? 8 : 24;
                    int liWidth = loBitmap.Width, liHeight = loBitmap.Height;
                    // Read once for the palette and the rows: Mono's UnlockBits writes a half-transparent
                    // pixel back a shade off, so a second read could give colours the palette lacks.
                    BitmapData loData = loBitmap.LockBits(new Rectangle(0, 0, liWidth, liHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    byte[] laPixels = new byte[loData.Stride * liHeight];
                    System.Runtime.InteropServices.Marshal.Copy(loData.Scan0, laPixels, 0, laPixels.Length);
                    loBitmap.UnlockBits(loData);
                    Dictionary<int, int> loPalette = liBits == 8 ? PaletteOf(laPixels, loData.Stride, liWidth, liHeight) : null;
                    if (liBits == 8 && loPalette == null) { liBits = 24; }
                    loTiff.SetField(TiffTag.IMAGEWIDTH, liWidth);
                    loTiff.SetField(TiffTag.IMAGELENGTH, liHeight);
                    loTiff.SetField(TiffTag.SAMPLESPERPIXEL, liBits == 24 ? 3 : 1);
                    loTiff.SetField(TiffTag.BITSPERSAMPLE, liBits == 24 ? 8 : liBits);
                    loTiff.SetField(TiffTag.PHOTOMETRIC, liBits == 24 ? Photometric.RGB : loPalette != null && loPalette.Count > 0 ? Photometric.PALETTE : Photometric.MINISBLACK);
                    if (loPalette != null && loPalette.Count > 0)
                    {
                        short[] laRed = new short[256], laGreen = new short[256], laBlue = new short[256];
                        foreach (KeyValuePair<int, int> loColour in loPalette)
                        {
                            // TIFF colour maps hold 16-bit values: 0xAB becomes 0xABAB.
                            laRed[loColour.Value] = (short)(((loColour.Key >> 16) & 0xFF) * 257);
                            laGreen[loColour.Value] = (short)(((loColour.Key >> 8) & 0xFF) * 257);
                            laBlue[loColour.Value] = (short)((loColour.Key & 0xFF) * 257);
                        }
                        loTiff.SetField(TiffTag.COLORMAP, laRed, laGreen, laBlue);
                    }
                    loTiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
                    loTiff.SetField(TiffTag.ROWSPERSTRIP, liHeight);
                    loTiff.SetField(TiffTag.XRESOLUTION, (double)loBitmap.HorizontalResolution);
                    loTiff.SetField(TiffTag.YRESOLUTION, (double)loBitmap.VerticalResolution);
                    loTiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    loTiff.SetField(TiffTag.COMPRESSION, peFormat == RasterImageFormat.TifLzw ? Compression.LZW
                        : peFormat == RasterImageFormat.CcittGroup4 && liBits == 1 ? Compression.CCITTFAX4 : Compression.NONE);
                    loTiff.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                    loTiff.SetField(TiffTag.PAGENUMBER, liPage, poPages.Count);

                    byte[] laRow = new byte[liBits == 24 ? liWidth * 3 : liBits == 8 ? liWidth : (liWidth + 7) / 8];
                    for (int y = 0; y < liHeight; y++)
                    {
                        Array.Clear(laRow, 0, laRow.Length);
                        for (int x = 0; x < liWidth; x++)
                        {
                            int i = y * loData.Stride + x * 4;
                            byte b = laPixels[i], g = laPixels[i + 1], r = laPixels[i + 2];
                            if (liBits == 24) { laRow[x * 3] = r; laRow[x * 3 + 1] = g; laRow[x * 3 + 2] = b; }
                            else
                            {
                                int liGray = (r * 299 + g * 587 + b * 114) / 1000;
                                if (liBits == 8) { laRow[x] = loPalette.Count > 0 ? (byte)loPalette[(r << 16) | (g << 8) | b] : (byte)liGray; }
                                else if (liGray >= 128) { laRow[x / 8] |= (byte)(0x80 >> (x % 8)); }
                            }
                        }
                        loTiff.WriteScanline(laRow, y);
                    }
                    loTiff.WriteDirectory();
                }
            }
            return loOut.ToArray();
        }

        /// <summary>The page's colours (RGB, from its 32-bit BGRA pixels) with their palette index, empty
        /// when all are gray, or null when there are more than 256.</summary>
        private static Dictionary<int, int> PaletteOf(byte[] paPixels, int piStride, int piWidth, int piHeight)
        {
            Dictionary<int, int> loPalette = new Dictionary<int, int>();
            bool lbGray = true;
            for (int y = 0; y < piHeight; y++)
            {
                for (int x = 0; x < piWidth; x++)
                {
                    int liColour = BitConverter.ToInt32(paPixels, y * piStride + x * 4) & 0xFFFFFF;
                    if (loPalette.ContainsKey(liColour)) { continue; }
                    if (loPalette.Count == 256) { return null; }
                    loPalette.Add(liColour, loPalette.Count);
                    lbGray &= ((liColour >> 16) & 0xFF) == (liColour & 0xFF) && ((liColour >> 8) & 0xFF) == (liColour & 0xFF);
                }
            }
            if (lbGray) { loPalette.Clear(); }
            return loPalette;
        }
        #endregion
    }
}
