/*
 * Builds downsized thumbnail images from image or PDF files and streams with the LEADTOOLS codecs.
 * The path overloads read the whole file into memory and hand a MemoryStream to the stream
 * overloads. The stream overloads first read the stream's information to get the page count and
 * format. For a PDF they extract the page through QuickPDFWrapper and decode that stream as page
 * 1; otherwise they decode the page directly. Each page image is then turned to 8-bit grayscale if
 * it has fewer than 8 bits per pixel, resized with CalculateThumbImageSize, and written to a new
 * MemoryStream. Each public codec call brackets its work with RasterCodecs.Startup and Shutdown.
 */
using System;
using System.IO;
using System.Drawing;
using RENRATO.DMS.Globals;
using RENRATO.DMS.PDFHelper;
using Leadtools;
using Leadtools.Codecs;
using Leadtools.ImageProcessing.Core;
using Leadtools.ImageProcessing;

namespace RENRATO.DMS.DMSCache
{
    public sealed class ThumbnailHelper
    {
        /// <summary>
        /// Reads the file fully into a byte array, so the file is not held open while the image is
        /// decoded; the page count comes back through piTotalPages.
        /// </summary>
        public static Stream CreateThumbnail(String psImageFile, int piPageNumber, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {

            byte[] buf = System.IO.File.ReadAllBytes(psImageFile);

            Stream sReadOnlyStream = new MemoryStream(buf);

            return CreateThumbnail(sReadOnlyStream, piPageNumber, peThumbSize, out  piTotalPages);
        }

        /// <summary>
        /// Same as the single-page path-based overload but for a page range; pass -1 as piEndPage
        /// to run through the last page.
        /// </summary>
        public static Stream[] CreateThumbnail(String psImageFile, int piStartPage, int piEndPage, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {

            byte[] buf = System.IO.File.ReadAllBytes(psImageFile);

            Stream sReadOnlyStream = new MemoryStream(buf);

            return CreateThumbnail(sReadOnlyStream, piStartPage, piEndPage, peThumbSize, out piTotalPages);
        }

        /// <summary>
        /// Matches the extension exactly and case-sensitively, so ".tif", ".png" and ".bmp" give
        /// true while ".TIF" or ".tiff" give false.
        /// </summary>
        private static bool AllowGrayScale(String psFileExt, RasterImageFormat peImageFormat)
        {
            bool bAllowGrayScale = false;
            switch (psFileExt)
            {
                case ".tif":
                    bAllowGrayScale = true;
                    break;
                case ".png":
                case ".bmp":
                    bAllowGrayScale = true;
                    break;

                default: bAllowGrayScale = false;
                    break;
            }
            return bAllowGrayScale;
        }

        public static Stream CreateThumbnail(Stream poSrcFileStream, int piPageNumber, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            RasterCodecs.Startup();
            RasterCodecs oCodecs = new RasterCodecs();
            CodecsImageInfo oInfo = new CodecsImageInfo();
            // Passing true asks for the total page count, so TotalPages covers the whole document
            // rather than just the first page.
            oInfo = oCodecs.GetInformation(poSrcFileStream, true);
            piTotalPages = oInfo.TotalPages;
            bool bIsPdf = IsPDFFormat(oInfo.Format);

            RasterImage oImage = null;
            if (bIsPdf)
            {
                // The caller's stream is replaced by the extracted page stream, which is why the
                // load below always asks for page 1.
                poSrcFileStream = GetPageFromPDFStream(poSrcFileStream, piPageNumber);
                oImage = oCodecs.Load(poSrcFileStream, 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
            }
            else
            {
                // The same page number is passed as both first and last page, so exactly one page
                // is decoded.
                oImage = oCodecs.Load(poSrcFileStream, 0, CodecsLoadByteOrder.BgrOrGray, piPageNumber, piPageNumber);
            }            

            // The save depth follows the source info: a 1-bit scan, for example, becomes 8-bit
            // gray and is saved at 8 bits per pixel, while a 24-bit image keeps 24.
            int iSaveBitsPerpixel = oInfo.BitsPerPixel;
            if (oInfo.BitsPerPixel < 8)
            {
                ConvertToGrayScale(ref oImage);
                iSaveBitsPerpixel = 8;
            }
            // Grayscale conversion runs before resizing, so a low-depth page is downsampled as
            // 8-bit gray data.
            ResizeImage(ref oImage, peThumbSize);

            // DataSize only sets the starting capacity; the MemoryStream grows if the encoded TIFF
            // needs more.
            Stream oMemoryStream = new MemoryStream(oImage.DataSize);
            // Output is always LZW TIFF whatever the source format; the stream is returned with
            // its position at the start of the written data.
            oCodecs.Save(oImage, oMemoryStream, RasterImageFormat.TifLzw, iSaveBitsPerpixel);

            oImage.Dispose();
            oInfo.Dispose();

            oCodecs.Dispose();
            RasterCodecs.Shutdown();
           
            return oMemoryStream;
        }

        public static Stream[] CreateThumbnail(Stream poSrcFileStream, int piStartPage, int piEndPage, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            RasterCodecs.Startup();
            RasterCodecs oCodecs = new RasterCodecs();
            CodecsImageInfo oInfo = oCodecs.GetInformation(poSrcFileStream, true);
            piTotalPages = oInfo.TotalPages;
            int iTotalThumbs = 1;

            // Example: a 10-page file with start 1 and end -1 gives 10 streams and an end page of
            // 10; start 2 and end 4 gives 3 streams.
            if (piEndPage == -1)
            {
                iTotalThumbs = piTotalPages;
                piEndPage = iTotalThumbs;
            }
            else
            {
                iTotalThumbs = piEndPage - piStartPage + 1;
            }

            Stream[] aoStream = new Stream[iTotalThumbs];
            bool bIsPdf = IsPDFFormat(oInfo.Format);

            int iOutIndex = 0;
            // Unlike the single-page overload, the PDF is loaded into one wrapper once and reused
            // for every page in the loop.
            QuickPDFWrapper qw = null;
            if (bIsPdf)
            {
                qw = new QuickPDFWrapper();
                qw.LoadFile(poSrcFileStream);
            }

            for (int i = piStartPage; i <= piEndPage; i++)
            {
                RasterImage oImage = null;
                if (bIsPdf)
                {
                    qw.SelectPage(i);
                    poSrcFileStream = qw.GetPageStream();
                    oImage = oCodecs.Load(poSrcFileStream, 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
                }
                else
                {
                    // Non-PDF pages are each decoded straight from the same source stream by their
                    // page number.
                    oImage = oCodecs.Load(poSrcFileStream, 0, CodecsLoadByteOrder.BgrOrGray, i, i);
                }

                // Depth is read from each loaded page rather than from the file info, so pages of
                // different depths are handled one by one.
                int iSaveBitsPerpixel = oImage.BitsPerPixel;
                if (oImage.BitsPerPixel < 8)
                {
                    ConvertToGrayScale(ref oImage);
                    iSaveBitsPerpixel = 8;
                }
                ResizeImage(ref oImage, peThumbSize);

                // iOutIndex is the zero-based slot in the result, separate from the page number i;
                // with pages 2 to 4, page 2 lands in slot 0.
                aoStream[iOutIndex] = new MemoryStream(oImage.DataSize);
                oCodecs.Save(oImage, aoStream[iOutIndex], RasterImageFormat.TifLzw, iSaveBitsPerpixel);

                oImage.Dispose();
                iOutIndex++;
            }

            // The wrapper is only created for PDFs, so it is unloaded and disposed only in that
            // case.
            if (bIsPdf)
            {
                qw.UnLoadFile();
                qw.Dispose();
            }
            oInfo.Dispose();
            oCodecs.Dispose();
            RasterCodecs.Shutdown();

            return aoStream;

        }

        private static void ConvertToGrayScale(ref RasterImage poImage)
        {
            GrayscaleCommand command = new GrayscaleCommand(8);
            command.Run(poImage);
        }

        /// <summary>
        /// The commands run on the image object itself, so the caller's image is resized in place.
        /// </summary>
        private static void ResizeImage(ref RasterImage poRasterImage, ThumbnailSizeEum peThumbSize)
        {
            ResizeInterpolateCommand oCommand = new ResizeInterpolateCommand();
            oCommand.ResizeType = ResizeInterpolateCommandType.DownSampling;
            Size oThumbSize = CalculateThumbImageSize(peThumbSize, poRasterImage.Width, poRasterImage.Height);
            oCommand.Width = oThumbSize.Width;
            oCommand.Height = oThumbSize.Height;
            oCommand.Run(poRasterImage);
            
        }


        /// <summary>
        /// Fits the image inside the box for the size; aspect ratio is kept by using the smaller of
        /// the two ratios. An image smaller than the box on both sides is left as is, never
        /// enlarged. FullSize and unknown values return the source size.
        /// </summary>
        public static Size CalculateThumbImageSize(ThumbnailSizeEum peThumbSize, int piImageWidth, int piImageHeight)
        {
            int iWidth=0, iHeight=0;
            Size oOriginalSize, oThumbSize;
            float fWidthRatio = 0, fHeightRatio = 0, fRatio = 0;

            switch (peThumbSize)
            {

                case ThumbnailSizeEum.FullSize:
                    oThumbSize = new System.Drawing.Size(piImageWidth, piImageHeight);
                    return oThumbSize;
                    
                case ThumbnailSizeEum.Large:
                    oOriginalSize = Global.ThumbSizeLarge;
                    break;
                case ThumbnailSizeEum.Medium:
                    oOriginalSize = Global.ThumbSizeMedium;
                    break;
                case ThumbnailSizeEum.Small:
                    oOriginalSize = Global.ThumbSizeSmall;
                    break;
                default:
                    oOriginalSize = new System.Drawing.Size(piImageWidth, piImageHeight);
                    break;
            }
            // Both sides must be strictly smaller; an image exactly as wide as the box goes to the
            // ratio branch, where a ratio of 1 leaves it unchanged.
            if (piImageWidth < oOriginalSize.Width && piImageHeight < oOriginalSize.Height)
            {
                iWidth = piImageWidth;
                iHeight = piImageHeight;
            }
            else
            {
                // Example with a box of 100 by 150 and an image of 400 by 300: width ratio 0.25,
                // height ratio 0.5, the smaller 0.25 is used, giving 100 by 75.
                fWidthRatio = (float)oOriginalSize.Width / (float)piImageWidth;
                fHeightRatio = (float)oOriginalSize.Height / (float)piImageHeight;
                if (fHeightRatio < fWidthRatio)
                    fRatio = fHeightRatio;
                else
                    fRatio = fWidthRatio;
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // number.
                iHeight = Convert.ToInt32(piImageHeight * fRatio);
                iWidth = Convert.ToInt32(piImageWidth * fRatio);
            }
            oThumbSize = new System.Drawing.Size(iWidth, iHeight);
            return oThumbSize;
        }

        /// <summary>
        /// Unlike CreateThumbnail, the result keeps the source format and bit depth read from the
        /// stream's own information instead of being written as LZW TIFF.
        /// </summary>
        public static Stream ResizeStream(Stream poSrcStream, ThumbnailSizeEum peThumbSize)
        {
            try
            {
                RasterCodecs.Startup();
                RasterCodecs oCodecs = new RasterCodecs();


                RasterImage oImage = oCodecs.Load(poSrcStream);

                CodecsImageInfo oImageInfo = new CodecsImageInfo();

                oImageInfo = oCodecs.GetInformation(poSrcStream, true);
                
                ResizeInterpolateCommand oCommand = new ResizeInterpolateCommand();
                oCommand.ResizeType = ResizeInterpolateCommandType.DownSampling;
                // The target size comes from the stream's information, not from the loaded image.
                Size oThumbSize = CalculateThumbImageSize(peThumbSize, oImageInfo.Width, oImageInfo.Height);
                oCommand.Width = oThumbSize.Width;
                oCommand.Height = oThumbSize.Height;
                oCommand.Run(oImage);

                Stream oMemoryStream = new MemoryStream(oImage.DataSize);
                oCodecs.Save(oImage, oMemoryStream, oImageInfo.Format, oImageInfo.BitsPerPixel);

                oImage.Dispose();
                oImageInfo.Dispose();

                oCodecs.Dispose();
                RasterCodecs.Shutdown();

                return oMemoryStream;
            }
            catch (Exception poEx)
            {
                throw poEx;
            }
        }

        /// <summary>
        /// Returns true only for the eleven RasPdf formats listed; every other format, including
        /// other raster formats, gives false.
        /// </summary>
        public static bool IsPDFFormat(RasterImageFormat peImageFormat)
        {
            bool bRet = false;
            switch (peImageFormat)
            {
                case RasterImageFormat.RasPdf:         
                case RasterImageFormat.RasPdfG31Dim:     
                case RasterImageFormat.RasPdfG32Dim:        
                case RasterImageFormat.RasPdfG4:  
                case RasterImageFormat.RasPdfJpeg:     
                case RasterImageFormat.RasPdfJpeg422:   
                case RasterImageFormat.RasPdfJpeg411:      
                case RasterImageFormat.RasPdfLzw:       
                case RasterImageFormat.RasPdfJbig2:
                case RasterImageFormat.RasPdfCmyk:
                case RasterImageFormat.RasPdfLzwCmyk:
                    bRet = true;
                    break;
                default:
                    bRet = false;
                    break;
            }
            return bRet;
        }

        /// <summary>
        /// Loads the whole PDF into a QuickPDFWrapper, selects the requested page and returns that
        /// page's stream, which the caller then decodes as page 1.
        /// </summary>
        private static Stream GetPageFromPDFStream(Stream poSrcFileStream, int piPageNumber)
        {
            Stream oMemoryStream=null;
            //Extract the specific page from the pdf file
            QuickPDFWrapper qw = new QuickPDFWrapper();
            qw.LoadFile(poSrcFileStream);            
            qw.SelectPage(piPageNumber);
            oMemoryStream = qw.GetPageStream();
            qw.UnLoadFile();
            qw.Dispose();

            return oMemoryStream;
        }
    }
}
