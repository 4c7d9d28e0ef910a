using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// Pens for the drag frames, handed out as handles in the manner of GDI's CreatePen (style,
    /// width, COLORREF) and drawn by AnnotationHelper on a device context.
    /// </summary>
    public static class DrawAPI
    {
        /// <summary>The raster operation that the frames are drawn with.</summary>
        public const int R2_NOTXORPEN = 10;

        private static readonly Dictionary<IntPtr, Pen> moPens = new Dictionary<IntPtr, Pen>();

        /// <summary>Style 0 solid, 1 dash, 2 dot, 3 dash-dot, 4 dash-dot-dot.</summary>
        public static IntPtr CreatePen(int piStyle, int piWidth, int piColor)
        {
            Pen loPen = new Pen(Color.FromArgb(piColor & 0xFF, (piColor >> 8) & 0xFF, (piColor >> 16) & 0xFF), piWidth);
            if (piStyle >= 1 && piStyle <= 4)
                loPen.DashStyle = (DashStyle)piStyle;
            lock (moPens)
            {
                IntPtr liHandle = new IntPtr(moPens.Count + 1);
                moPens.Add(liHandle, loPen);
                return liHandle;
            }
        }

        internal static Pen GetPen(IntPtr piPen)
        {
            lock (moPens)
            {
                return moPens[piPen];
            }
        }
    }
}
