/*
 * Checks the imaging helpers against small images built on the fly:
 * ThumbnailHelper.CreateThumbnail on a two-page TIFF and on a palette PNG, ImageHelper.Rotate on
 * one page of a stored TIFF, and ScanFileTypes reading its XML. The image tests write into a fresh
 * temporary folder and delete it at their end. Every use of RasterCodecs sits between
 * RasterCodecs.Startup and RasterCodecs.Shutdown. NewPage supplies the raster pages. The expected
 * sizes come from fitting each page into the small box of 91 x 128 while keeping its aspect ratio.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Leadtools;
using Leadtools.Codecs;
using RENRATO.DMS.DMSCache;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class ImagingTests
    {
        [Fact]
        public void ThumbnailsOfATwoPageTiffKeepPageCountAndFitTheSmallBox()
        {
            // A random name under the temp path keeps runs apart; the folder is deleted only when
            // the test gets that far.
            string lsFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(lsFolder);
            string lsFile = Path.Combine(lsFolder, "two.tif");
            RasterCodecs.Startup();
            RasterCodecs loCodecs = new RasterCodecs();
            // Page 1: 800 x 600 colour; page 2: 300 x 1200 black and white.
            RasterImage loImage = NewPage(800, 600, 24);
            loImage.AddPage(NewPage(300, 1200, 1));
            // A bit depth of 0 asks the codec to keep each page's own depth, so the file holds a
            // 24-bit page 1 and a 1-bit page 2.
            loCodecs.Save(loImage, lsFile, RasterImageFormat.TifLzw, 0);
            loCodecs.Dispose();
            RasterCodecs.Shutdown();

            int liTotalPages;
            // With pages 1 to -1 the test expects every page back, one stream per page. The
            // single-page call below sets liTotalPages again, so the count checked next is the one
            // from the page-2 call.
            Stream[] laThumbs = ThumbnailHelper.CreateThumbnail(lsFile, 1, -1, ThumbnailSizeEum.Small, out liTotalPages);
            Stream loPage2 = ThumbnailHelper.CreateThumbnail(lsFile, 2, ThumbnailSizeEum.Small, out liTotalPages);

            Assert.Equal(2, liTotalPages);
            Assert.Equal(2, laThumbs.Length);
            RasterCodecs.Startup();
            loCodecs = new RasterCodecs();
            // The small box is 91 x 128: 800 x 600 fits as 91 x 68, 300 x 1200 as 32 x 128.
            CodecsImageInfo loInfo1 = loCodecs.GetInformation(laThumbs[0], true);
            // Page 2 traced: 128 / 1200 = 0.1067 is the smaller scale (91 / 300 is 0.303), and 300
            // x 0.1067 = 32 gives the width.
            CodecsImageInfo loInfo2 = loCodecs.GetInformation(laThumbs[1], true);
            CodecsImageInfo loSingle = loCodecs.GetInformation(loPage2, true);
            loCodecs.Dispose();
            RasterCodecs.Shutdown();
            // Codecs are released and the folder removed before the size and depth checks, so a
            // mismatch there leaves no folder behind.
            Directory.Delete(lsFolder, true);

            // Page 1 traced: 91 / 800 = 0.11375 is the smaller scale (128 / 600 is 0.213), and 600
            // x 0.11375 = 68.25 gives the height of 68; the depth stays 24.
            Assert.Equal(new[] { 91, 68, 24 }, new[] { loInfo1.Width, loInfo1.Height, loInfo1.BitsPerPixel });
            // A page under 8 bits is made 8-bit gray before it is shrunk.
            Assert.Equal(new[] { 32, 128, 8 }, new[] { loInfo2.Width, loInfo2.Height, loInfo2.BitsPerPixel });
            // The thumbnail keeps the file's own format, LZW TIFF.
            Assert.Equal(RasterImageFormat.TifLzw, loInfo2.Format);
            // The one-page call takes the depth of the file's first page (24), so page 2 stays 24-bit.
            Assert.Equal(new[] { 32, 128, 24 }, new[] { loSingle.Width, loSingle.Height, loSingle.BitsPerPixel });
        }

        [Fact]
        public void TheSmallThumbnailOfAPalettePngKeepsItsColour()
        {
            string lsFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(lsFolder);
            string lsFile = Path.Combine(lsFolder, "blue.png");
            // An 8-bit indexed bitmap whose palette entry 0 is blue; reading blue at the
            // thumbnail's centre relies on every pixel of the new bitmap holding index 0.
            using (Bitmap loPng = new Bitmap(300, 200, System.Drawing.Imaging.PixelFormat.Format8bppIndexed))
            {
                // Palette hands back a copy, so the changed copy must be assigned back before
                // saving, or the PNG keeps the default entry 0.
                System.Drawing.Imaging.ColorPalette loPalette = loPng.Palette;
                loPalette.Entries[0] = Color.Blue;
                loPng.Palette = loPalette;
                loPng.Save(lsFile, System.Drawing.Imaging.ImageFormat.Png);
            }

            // Shrunk, the page's edge is half transparent, which each lock of the bitmap (Mono) shifts a shade.
            int liTotalPages;
            // 300 x 200 in the box: 91 / 300 = 0.303 is the smaller scale and 200 x 0.303 = 60.7,
            // which the expected height of 61 rounds to, just as 68.25 gave 68 above.
            Stream loThumb = ThumbnailHelper.CreateThumbnail(lsFile, 1, ThumbnailSizeEum.Small, out liTotalPages);

            using (Bitmap loRead = new Bitmap(loThumb))
            {
                Assert.Equal(new[] { 91, 61 }, new[] { loRead.Width, loRead.Height });
                // Pixel (45, 30) is the centre of the 91 x 61 thumbnail, away from the
                // half-transparent edge.
                Assert.Equal(Color.Blue.ToArgb(), loRead.GetPixel(45, 30).ToArgb());
            }
            Directory.Delete(lsFolder, true);
        }

        /// <summary>
        /// Builds one page in conventional memory with top-left origin and no palette, painted
        /// white with its top-left quarter black so each page holds both colours; for 300 x 1200
        /// the black part is 150 x 600. AddPage on the first page then gives the multi-page image
        /// that Save writes.
        /// </summary>
        private static RasterImage NewPage(int piWidth, int piHeight, int piBitsPerPixel)
        {
            RasterImage loPage = new RasterImage(RasterMemoryFlags.Conventional, piWidth, piHeight, piBitsPerPixel,
                RasterByteOrder.Bgr, RasterViewPerspective.TopLeft, null, IntPtr.Zero, 0);
            using (Graphics loGraphics = loPage.CreateGdiPlusGraphics().Graphics)
            {
                loGraphics.Clear(Color.White);
                loGraphics.FillRectangle(Brushes.Black, 0, 0, piWidth / 2, piHeight / 2);
            }
            return loPage;
        }

        [Fact]
        public void RotatingAStoredPageTurnsAndShrinksOnlyThatPage()
        {
            string lsFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(lsFolder);
            string lsFile = Path.Combine(lsFolder, "two.tif");
            RasterCodecs.Startup();
            RasterCodecs loCodecs = new RasterCodecs();
            RasterImage loImage = NewPage(800, 600, 24);
            loImage.AddPage(NewPage(300, 1200, 24));
            // The codecs stay started while Rotate runs and are used afterwards to read its result
            // back.
            loCodecs.Save(loImage, lsFile, RasterImageFormat.TifLzw, 0);

            // A file that does not exist gives false, not an exception.
            Assert.False(ImageHelper.Rotate(Path.Combine(lsFolder, "none.tif"), 1, 9000, ThumbnailSizeEum.Small));
            // Page 2 is turned and written back into the same file; page 1 must come back at its
            // full 800 x 600, not shrunk.
            Assert.True(ImageHelper.Rotate(lsFile, 2, 9000, ThumbnailSizeEum.Small));

            // Page 2 turned to 1200 x 300 and then fitted into the small box (91 x 128): 91 x 23.
            CodecsImageInfo loInfo = loCodecs.GetInformation(lsFile, true);
            // Loads only page 1, then only page 2, each with bit depth 0 so the stored depth is
            // kept.
            RasterImage loPage1 = loCodecs.Load(lsFile, 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
            RasterImage loPage2 = loCodecs.Load(lsFile, 0, CodecsLoadByteOrder.BgrOrGray, 2, 2);
            Assert.Equal(2, loInfo.TotalPages);
            Assert.Equal(RasterImageFormat.TifLzw, loInfo.Format);
            Assert.Equal(new[] { 800, 600 }, new[] { loPage1.Width, loPage1.Height });
            // Traced: 91 / 1200 = 0.0758 is the smaller scale (128 / 300 is 0.427), and 300 x
            // 0.0758 = 22.75 gives the height of 23.
            Assert.Equal(new[] { 91, 23 }, new[] { loPage2.Width, loPage2.Height });
            loCodecs.Dispose();
            RasterCodecs.Shutdown();
            Directory.Delete(lsFolder, true);
        }

        [Fact]
        public void ScanFileTypesReadLeadFormatsAndDepthsPerColour()
        {
            // One file type with three subtypes; Load fills FileTypes keyed by the Extension
            // attribute.
            ScanFileTypes loTypes = new ScanFileTypes();
            loTypes.Load("<ScanFileTypes><FileType Extension=\"tif\" Caption=\"TIFF\" SupportedScanColor=\"BlackandWhite,Color\" SupportsMultiPage=\"1\">" +
                         "<SubType ID=\"G4\" LeadID=\"CcittGroup4\" BPP=\"1\"/><SubType ID=\"LZW\" LeadID=\"TifLzw\" BPP=\"8,24\"/>" +
                         "<SubType ID=\"Odd\" LeadID=\"NoSuchFormat\" BPP=\"24\"/></FileType></ScanFileTypes>");

            ScanFileType loTif = loTypes.FileTypes["tif"];
            // The comma list of colours becomes one combined flag value.
            Assert.Equal(ScanColor.BlackandWhite | ScanColor.Color, loTif.SupportedScanColor);
            // The attribute value "1" reads as true.
            Assert.True(loTif.SupportsMultiPage);
            Assert.Equal(RasterImageFormat.CcittGroup4, loTif.SubFileTypes[0].ImageFormat);
            // A BPP of 1 gives the list {1} for black and white.
            Assert.Equal(new List<int> { 1 }, loTif.SubFileTypes[0].SupportedBits(ScanColor.BlackandWhite));
            // BPP "8,24" answers for grayscale but not for black and white: the test expects 8 to
            // go with grayscale and 1 with black and white.
            Assert.True(loTif.SubFileTypes[1].SupportsScanColor(ScanColor.Grayscale));
            Assert.False(loTif.SubFileTypes[1].SupportsScanColor(ScanColor.BlackandWhite));
            // An unknown LeadID falls back to plain TIFF.
            Assert.Equal(RasterImageFormat.Tif, loTif.SubFileTypes[2].ImageFormat);
        }
    }
}
