// Stand-in for the LEADTOOLS imaging library, namespaces Leadtools.ImageProcessing and its .Core,
// .Color and .Effects: the image commands the program runs, each doing its work with GDI+ or on
// the pixels of the image's current page. Written from the program's callers only.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Leadtools.ImageProcessing
{
    /// <summary>Shared by the commands: draws a page anew at another size or through a transform.</summary>
    internal static class Redraw
    {
        internal static void Resample(RasterImage poImage, int piWidth, int piHeight)
        {
            if (piWidth < 1 || piHeight < 1) { throw new ArgumentException("The new size must be at least 1 x 1."); }
            Bitmap loNew = new Bitmap(piWidth, piHeight, PixelFormat.Format32bppArgb);
            using (Graphics loGraphics = Graphics.FromImage(loNew))
            {
                loGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                loGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                using (ImageAttributes loAttributes = new ImageAttributes())
                {
                    loAttributes.SetWrapMode(WrapMode.TileFlipXY);
                    loGraphics.DrawImage(poImage.Bitmap, new Rectangle(0, 0, piWidth, piHeight), 0, 0, poImage.Width, poImage.Height, GraphicsUnit.Pixel, loAttributes);
                }
            }
            poImage.ReplaceCurrent(loNew, 0);
            poImage.OnChanged();
        }
    }

    public class FlipCommand
    {
        /// <summary>True mirrors left to right; false turns the page upside down.</summary>
        public bool Horizontal { get; set; }

        public void Run(RasterImage poImage)
        {
            // Mirrored pixel by pixel: this libgdiplus's flip-only RotateFlip leaves a page drawn on through a Graphics as it was.
            poImage.Filter((paSource, paTarget, piStride, piWidth, piHeight) =>
            {
                for (int y = 0; y < piHeight; y++)
                {
                    for (int x = 0; x < piWidth; x++)
                    {
                        int liFrom = (Horizontal ? y : piHeight - 1 - y) * piStride + (Horizontal ? piWidth - 1 - x : x) * 4;
                        Array.Copy(paSource, liFrom, paTarget, y * piStride + x * 4, 4);
                    }
                }
            });
        }
    }

    [Flags]
    public enum RotateCommandFlags { None = 0, Resize = 1 }

    /// <summary>Turns the page clockwise by an angle in hundredths of a degree (9000 = a quarter turn).
    /// With Resize the page grows to hold the turned corners; uncovered parts get the fill colour.</summary>
    public class RotateCommand
    {
        private readonly int miAngle;
        private readonly RotateCommandFlags meFlags;
        private readonly RasterColor moFill;

        public RotateCommand(int piAngle, RotateCommandFlags peFlags, RasterColor poFill)
        {
            miAngle = piAngle;
            meFlags = peFlags;
            moFill = poFill;
        }

        public void Run(RasterImage poImage)
        {
            int liAngle = ((miAngle % 36000) + 36000) % 36000;
            if (liAngle % 9000 == 0 && (meFlags & RotateCommandFlags.Resize) != 0)
            {
                RotateFlipType[] laTurns = { RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone };
                poImage.Bitmap.RotateFlip(laTurns[liAngle / 9000]);
                poImage.OnChanged();
                return;
            }
            double ldRadians = liAngle / 100.0 * Math.PI / 180.0;
            int liWidth = poImage.Width, liHeight = poImage.Height;
            if ((meFlags & RotateCommandFlags.Resize) != 0)
            {
                double ldCos = Math.Abs(Math.Cos(ldRadians)), ldSin = Math.Abs(Math.Sin(ldRadians));
                liWidth = (int)Math.Ceiling(poImage.Width * ldCos + poImage.Height * ldSin);
                liHeight = (int)Math.Ceiling(poImage.Width * ldSin + poImage.Height * ldCos);
            }
            Bitmap loNew = new Bitmap(liWidth, liHeight, PixelFormat.Format32bppArgb);
            using (Graphics loGraphics = Graphics.FromImage(loNew))
            {
                loGraphics.Clear(moFill.ToColor());
                loGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                loGraphics.TranslateTransform(liWidth / 2f, liHeight / 2f);
                loGraphics.RotateTransform(liAngle / 100f);
                loGraphics.DrawImage(poImage.Bitmap, -poImage.Width / 2f, -poImage.Height / 2f, poImage.Width, poImage.Height);
            }
            poImage.ReplaceCurrent(loNew, 0);
            poImage.OnChanged();
        }
    }

    /// <summary>Resizes the page to Width x Height.</summary>
    public class SizeCommand
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public RasterSizeFlags Flags { get; set; }

        public void Run(RasterImage poImage) { Redraw.Resample(poImage, Width, Height); }
    }

    /// <summary>Cuts the page down to a rectangle (in image pixels).</summary>
    public class CropCommand
    {
        private readonly Rectangle moRect;

        public CropCommand(Rectangle poRect) { moRect = poRect; }

        public void Run(RasterImage poImage)
        {
            Rectangle loRect = Rectangle.Intersect(moRect, new Rectangle(0, 0, poImage.Width, poImage.Height));
            if (loRect.Width < 1 || loRect.Height < 1) { throw new ArgumentException("The crop rectangle is outside the image."); }
            poImage.ReplaceCurrent(poImage.Bitmap.Clone(loRect, PixelFormat.Format32bppArgb), 0);
            poImage.OnChanged();
        }
    }

    /// <summary>Copies the current page into a new one-page image.</summary>
    public class CloneCommand
    {
        public RasterImage DestinationImage { get; private set; }

        public void Run(RasterImage poImage)
        {
            RasterImage loClone = new RasterImage();
            loClone.AddPage(RasterImage.CopyBitmap(poImage.Bitmap), poImage.BitsPerPixel);
            DestinationImage = loClone;
        }
    }

    /// <summary>Makes the page gray (luminance 0.299 R + 0.587 G + 0.114 B) at the given depth.</summary>
    public class GrayscaleCommand
    {
        private readonly int miBitsPerPixel;

        public GrayscaleCommand(int piBitsPerPixel) { miBitsPerPixel = piBitsPerPixel; }

        public void Run(RasterImage poImage)
        {
            poImage.ForEachPixel((b, i, x, y) =>
            {
                byte liGray = (byte)((b[i + 2] * 299 + b[i + 1] * 587 + b[i] * 114) / 1000);
                b[i] = b[i + 1] = b[i + 2] = liGray;
            });
            poImage.ReplaceCurrent(poImage.Bitmap, miBitsPerPixel);
        }
    }
}

namespace Leadtools.ImageProcessing.Core
{
    public enum ResizeInterpolateCommandType { Normal = 0, DownSampling = 1 }

    /// <summary>Resizes the page to Width x Height with high-quality interpolation.</summary>
    public class ResizeInterpolateCommand
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public ResizeInterpolateCommandType ResizeType { get; set; }

        public void Run(RasterImage poImage) { Leadtools.ImageProcessing.Redraw.Resample(poImage, Width, Height); }
    }
}

namespace Leadtools.ImageProcessing.Color
{
    /// <summary>Per-channel work shared by the colour commands.</summary>
    internal static class Channels
    {
        internal static byte Clamp(double pdValue) { return (byte)(pdValue < 0 ? 0 : pdValue > 255 ? 255 : pdValue + 0.5); }

        /// <summary>Applies a 3 x 3 matrix to the colour (R, G, B) of every pixel.</summary>
        internal static void Matrix(RasterImage poImage, double[] paM)
        {
            poImage.ForEachPixel((b, i, x, y) =>
            {
                double r = b[i + 2], g = b[i + 1], bl = b[i];
                b[i + 2] = Clamp(paM[0] * r + paM[1] * g + paM[2] * bl);
                b[i + 1] = Clamp(paM[3] * r + paM[4] * g + paM[5] * bl);
                b[i] = Clamp(paM[6] * r + paM[7] * g + paM[8] * bl);
            });
        }

        internal static void Table(RasterImage poImage, Func<int, double> poMap)
        {
            byte[] laTable = new byte[256];
            for (int v = 0; v < 256; v++) { laTable[v] = Clamp(poMap(v)); }
            poImage.ForEachPixel((b, i, x, y) => { b[i] = laTable[b[i]]; b[i + 1] = laTable[b[i + 1]]; b[i + 2] = laTable[b[i + 2]]; });
        }

        /// <summary>Saturation matrix: 0 gives gray, 1 leaves the colour, 2 doubles the saturation.</summary>
        internal static double[] Saturation(double s)
        {
            double lr = 0.299 * (1 - s), lg = 0.587 * (1 - s), lb = 0.114 * (1 - s);
            return new double[] { lr + s, lg, lb, lr, lg + s, lb, lr, lg, lb + s };
        }
    }

    /// <summary>Brightness from -1000 (black) to 1000 (white); 0 leaves the page as is.</summary>
    public class ChangeIntensityCommand
    {
        private readonly int miBrightness;
        public ChangeIntensityCommand(int piBrightness) { miBrightness = piBrightness; }
        public void Run(RasterImage poImage) { Channels.Table(poImage, v => v + miBrightness * 255.0 / 1000.0); }
    }

    /// <summary>Contrast from -1000 (flat gray) to 1000 (twice the spread around mid-gray).</summary>
    public class ChangeContrastCommand
    {
        private readonly int miContrast;
        public ChangeContrastCommand(int piContrast) { miContrast = piContrast; }
        public void Run(RasterImage poImage) { Channels.Table(poImage, v => 128 + (v - 128) * (1 + miContrast / 1000.0)); }
    }

    /// <summary>Turns every hue by an angle in degrees, keeping luminance.</summary>
    public class ChangeHueCommand
    {
        private readonly int miAngle;
        public ChangeHueCommand(int piAngle) { miAngle = piAngle; }

        public void Run(RasterImage poImage)
        {
            double c = Math.Cos(miAngle * Math.PI / 180), s = Math.Sin(miAngle * Math.PI / 180);
            Channels.Matrix(poImage, new double[] {
                0.299 + 0.701 * c + 0.168 * s, 0.587 - 0.587 * c + 0.330 * s, 0.114 - 0.114 * c - 0.497 * s,
                0.299 - 0.299 * c - 0.328 * s, 0.587 + 0.413 * c + 0.035 * s, 0.114 - 0.114 * c + 0.292 * s,
                0.299 - 0.300 * c + 1.250 * s, 0.587 - 0.588 * c - 1.050 * s, 0.114 + 0.886 * c - 0.203 * s });
        }
    }

    /// <summary>Saturation from -1000 (gray) to 1000 (twice as saturated).</summary>
    public class ChangeSaturationCommand
    {
        private readonly int miChange;
        public ChangeSaturationCommand(int piChange) { miChange = piChange; }
        public void Run(RasterImage poImage) { Channels.Matrix(poImage, Channels.Saturation(1 + miChange / 1000.0)); }
    }

    /// <summary>Gamma in hundredths (100 = none, 150 = 1.5 brightens mid-tones).</summary>
    public class GammaCorrectCommand
    {
        private readonly int miGamma;
        public GammaCorrectCommand(int piGamma) { miGamma = piGamma; }

        public void Run(RasterImage poImage)
        {
            if (miGamma <= 0) { throw new ArgumentOutOfRangeException("piGamma"); }
            double ldExponent = 100.0 / miGamma;
            Channels.Table(poImage, v => 255 * Math.Pow(v / 255.0, ldExponent));
        }
    }

    public enum HalfToneCommandType { Print = 0, View = 1, Rectangular = 2, Circular = 3, Elliptical = 4, Random = 5, Linear = 6 }

    /// <summary>Makes the page black and white (1 bit) with a screen. Print and View use an ordered
    /// 4 x 4 dither; the other types a dot screen of the given cell size turned by the angle (in
    /// hundredths of a degree) whose dots have the named shape.</summary>
    public class HalfToneCommand
    {
        private static readonly int[] maBayer = { 0, 8, 2, 10, 12, 4, 14, 6, 3, 11, 1, 9, 15, 7, 13, 5 };
        private readonly HalfToneCommandType meType;
        private readonly int miAngle;
        private readonly int miDimension;

        public HalfToneCommand(HalfToneCommandType peType, int piAngle, int piDimension, object poUserBitmaps)
        {
            meType = peType;
            miAngle = piAngle;
            miDimension = Math.Max(1, piDimension);
        }

        public void Run(RasterImage poImage)
        {
            double ldRadians = miAngle / 100.0 * Math.PI / 180, c = Math.Cos(ldRadians), s = Math.Sin(ldRadians);
            Random loRandom = new Random(miDimension);
            poImage.ForEachPixel((b, i, x, y) =>
            {
                double ldGray = (b[i + 2] * 299 + b[i + 1] * 587 + b[i] * 114) / 1000.0 / 255.0;
                double ldThreshold;
                if (meType == HalfToneCommandType.Print || meType == HalfToneCommandType.View)
                {
                    ldThreshold = (maBayer[(y % 4) * 4 + x % 4] + 0.5) / 16;
                }
                else if (meType == HalfToneCommandType.Random)
                {
                    ldThreshold = loRandom.NextDouble();
                }
                else
                {
                    // Position inside the turned cell, -1..1 on both axes.
                    double u = x * c + y * s, v = -x * s + y * c;
                    u = 2 * ((u / miDimension) - Math.Floor(u / miDimension)) - 1;
                    v = 2 * ((v / miDimension) - Math.Floor(v / miDimension)) - 1;
                    double ldSpot = meType == HalfToneCommandType.Rectangular ? Math.Max(Math.Abs(u), Math.Abs(v))
                        : meType == HalfToneCommandType.Circular ? Math.Sqrt(u * u + v * v) / Math.Sqrt(2)
                        : meType == HalfToneCommandType.Elliptical ? Math.Min(1, Math.Sqrt(u * u + 2.25 * v * v) / 1.8)
                        : Math.Abs(v);
                    // Dark dots grow from the cell's centre as the gray gets darker.
                    ldThreshold = Math.Min(0.999, Math.Max(0.001, 1 - ldSpot));
                }
                byte liOut = ldGray >= ldThreshold ? (byte)255 : (byte)0;
                b[i] = b[i + 1] = b[i + 2] = liOut;
            });
            poImage.ReplaceCurrent(poImage.Bitmap, 1);
        }
    }
}

namespace Leadtools.ImageProcessing.Effects
{
    /// <summary>Sharpness from -1000 (blurs) to 1000 (strongest sharpening): the page is pushed away
    /// from (or towards) its 3 x 3 box blur.</summary>
    public class SharpenCommand
    {
        private readonly int miSharpness;
        public SharpenCommand(int piSharpness) { miSharpness = piSharpness; }

        public void Run(RasterImage poImage)
        {
            double ldAmount = miSharpness / 1000.0 * 2;
            poImage.Filter((paSource, paTarget, piStride, piWidth, piHeight) =>
            {
                for (int y = 0; y < piHeight; y++)
                {
                    for (int x = 0; x < piWidth; x++)
                    {
                        for (int ch = 0; ch < 3; ch++)
                        {
                            int liSum = 0;
                            for (int dy = -1; dy <= 1; dy++)
                            {
                                int yy = Math.Min(piHeight - 1, Math.Max(0, y + dy));
                                for (int dx = -1; dx <= 1; dx++)
                                {
                                    liSum += paSource[yy * piStride + Math.Min(piWidth - 1, Math.Max(0, x + dx)) * 4 + ch];
                                }
                            }
                            int i = y * piStride + x * 4 + ch;
                            paTarget[i] = Leadtools.ImageProcessing.Color.Channels.Clamp(paSource[i] + ldAmount * (paSource[i] - liSum / 9.0));
                        }
                    }
                }
            });
        }
    }
}
