using System;
using System.IO;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.DMSCache
{
    /// <summary>
    /// Class to manipulate the image using leadtools.
    /// </summary>
    public sealed class ImageHelper
    {
        /// <remarks>
        /// rasterCodecs instance for focus image.
        /// </remarks>
        private static Leadtools.Codecs.RasterCodecs moCodecs;

        /// <summary>
        /// rotate the image using leadtools
        /// </summary>
        /// 
        /// <param name="psFile">path of the file that is to be rotated</param>
        /// <param name="piPageNumber">page Number of the file that is to be rotated</param>
        /// <param name="piAngle">angle in which to rotate the file</param>
        /// <param name="peThumbSize">size of the thumbnail to which the rotated image has to be resized</param>
        /// 
        /// return true if image successfully rotated and false otherwise
        /// <returns></returns>
        public static bool Rotate(string psFile, int piPageNumber, int piAngle,
            ThumbnailSizeEum peThumbSize)
        {
            // A missing file returns false before the codecs are started, so no Startup is left
            // without its Shutdown.
            if(File.Exists(psFile) == false)
            {
                return false;
            }
            Profiler.StartLog("FullRotateAction");
                        
            //load codec dll
            Leadtools.Codecs.RasterCodecs.Startup();
            moCodecs = new Leadtools.Codecs.RasterCodecs();
            
            Profiler.StartLog("OnlyRotateAction");

            // The format and bit depth are read before loading so the page can be saved back in
            // its original format.
            Leadtools.Codecs.CodecsImageInfo loInfo = moCodecs.GetInformation(psFile, true);
            // Only the requested page is loaded, because the first and last page arguments are
            // both piPageNumber.
            Leadtools.RasterImage loTiff = moCodecs.Load(psFile, 0, 
                Leadtools.Codecs.CodecsLoadByteOrder.BgrOrGray, piPageNumber, piPageNumber);
            // With the Resize flag the canvas grows to hold the rotated corners, and the uncovered
            // area is filled with the given colour.
            Leadtools.ImageProcessing.RotateCommand loCommand =
                new Leadtools.ImageProcessing.RotateCommand(piAngle,
                Leadtools.ImageProcessing.RotateCommandFlags.Resize,
                Leadtools.RasterColor.FromRgb(255));
            loCommand.Run(loTiff);

            //resize image to the required size
            Leadtools.ImageProcessing.SizeCommand loSizeCommand = new Leadtools.ImageProcessing.SizeCommand();
            // Width and height are read after the rotation, so a 90 degree turn swaps them before
            // the thumbnail size is worked out.
            System.Drawing.Size loSize = ThumbnailHelper.CalculateThumbImageSize(peThumbSize,
                 loTiff.Width, loTiff.Height);
            loSizeCommand.Width = loSize.Width;
            loSizeCommand.Height = loSize.Height;
            loSizeCommand.Flags = Leadtools.RasterSizeFlags.Resample;
            loSizeCommand.Run(loTiff);

            //save to the file
            moCodecs.Save(loTiff, psFile, loInfo.Format, loInfo.BitsPerPixel, 1, 1,
                piPageNumber, Leadtools.Codecs.CodecsSavePageMode.Replace);
            loTiff.Dispose();
            loInfo.Dispose();

            Profiler.StopLog("OnlyRotateAction");

            // The codecs instance is disposed before Shutdown, in the reverse order of their
            // creation.
            moCodecs.Dispose();
            Leadtools.Codecs.RasterCodecs.Shutdown();

            Profiler.StopLog("FullRotateAction");
            return true;
        }

        /// <summary>
        /// flip the image using leadtools
        /// </summary>
        /// 
        /// <param name="psFile">path of the file that is to be flipped</param>
        /// <param name="piPageNumber">page number of the file that is to be flipped</param>
        /// <param name="pbHorizontal">flip can be horizonatl or vertical</param>
        /// <returns></returns>
        public static bool Flip(string psFile, int piPageNumber, bool pbHorizontal)
        {
            if(File.Exists(psFile) == false)
            {
                return false;
            }

            Profiler.StartLog("FullFlipAction");

            //load codec dll
            Leadtools.Codecs.RasterCodecs.Startup();
            moCodecs = new Leadtools.Codecs.RasterCodecs();

            Profiler.StartLog("OnlyFlipAction");

            // As in Rotate, the format and bit depth are taken from the file so the save keeps
            // them.
            Leadtools.Codecs.CodecsImageInfo loInfo = moCodecs.GetInformation(psFile, true);
            Leadtools.RasterImage loTiff = moCodecs.Load(psFile, 0,
                Leadtools.Codecs.CodecsLoadByteOrder.BgrOrGray, piPageNumber, piPageNumber);
            Leadtools.ImageProcessing.FlipCommand loCommand = new Leadtools.ImageProcessing.FlipCommand();
            loCommand.Horizontal = pbHorizontal;
            loCommand.Run(loTiff);

            // Unlike Rotate, no resize is done here, so the flipped page keeps its loaded size.
            moCodecs.Save(loTiff, psFile, loInfo.Format, loInfo.BitsPerPixel, 1, 1,
                piPageNumber, Leadtools.Codecs.CodecsSavePageMode.Replace);
            loTiff.Dispose();
            loInfo.Dispose();

            Profiler.StopLog("OnlyFlipAction");

            moCodecs.Dispose();
            Leadtools.Codecs.RasterCodecs.Shutdown();

            Profiler.StopLog("FullFlipAction");

            return true;
        }
    }
}
