using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

using RENRATO.DMS.FileManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;

using idms20;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// Shared helpers of the annotations: the mapping between unscaled page coordinates and the
    /// zoomed, scrolled screen, the resize handles, the drag frames drawn on a device context, the
    /// burning of an annotation into the image, and the save of an annotation through the SDK.
    /// </summary>
    public static class AnnotationHelper
    {
        #region Handles

        /// <summary>Width and height of a resize handle, in screen pixels.</summary>
        public const int HandleSize = 6;

        // Handle IDs in the order AnnBounded.PaintHandles paints them; 0 means no handle (a move).
        public const int TopLeft = 1;
        public const int TopRight = 2;
        public const int BottomRight = 3;
        public const int BottomLeft = 4;
        public const int TopCenter = 5;
        public const int RightCenter = 6;
        public const int BottomCenter = 7;
        public const int LeftCenter = 8;

        #endregion

        #region Scale and offset

        public static Rectangle GetScaledRect(Rectangle poRect, double pdbZoomX, double pdbZoomY)
        {
            return GetScaledRect(poRect, pdbZoomX, pdbZoomY, false);
        }

        /// <summary>
        /// Page rectangle to zoomed rectangle; pbRound rounds to the nearest pixel instead of
        /// truncating.
        /// </summary>
        public static Rectangle GetScaledRect(Rectangle poRect, double pdbZoomX, double pdbZoomY, bool pbRound)
        {
            return Rectangle.FromLTRB(Scale(poRect.Left, pdbZoomX, pbRound), Scale(poRect.Top, pdbZoomY, pbRound),
                Scale(poRect.Right, pdbZoomX, pbRound), Scale(poRect.Bottom, pdbZoomY, pbRound));
        }

        public static Rectangle GetUnScaledRect(Rectangle poRect, double pdbZoomX, double pdbZoomY)
        {
            return GetScaledRect(poRect, 1 / pdbZoomX, 1 / pdbZoomY, true);
        }

        public static Point GetScaledPoint(Point poPoint, double pdbZoomX, double pdbZoomY)
        {
            return new Point(Scale(poPoint.X, pdbZoomX, false), Scale(poPoint.Y, pdbZoomY, false));
        }

        public static Point GetUnScaledPoint(Point poPoint, double pdbZoomX, double pdbZoomY)
        {
            return new Point(Scale(poPoint.X, 1 / pdbZoomX, true), Scale(poPoint.Y, 1 / pdbZoomY, true));
        }

        public static Rectangle OffSetRect(Rectangle poRect, int piOffsetX, int piOffsetY)
        {
            poRect.Offset(piOffsetX, piOffsetY);
            return poRect;
        }

        public static Rectangle UnOffSetRect(Rectangle poRect, int piOffsetX, int piOffsetY)
        {
            poRect.Offset(-piOffsetX, -piOffsetY);
            return poRect;
        }

        public static Point OffSetPoint(Point poPoint, int piOffsetX, int piOffsetY)
        {
            poPoint.Offset(piOffsetX, piOffsetY);
            return poPoint;
        }

        public static Point UnOffSetPoint(Point poPoint, int piOffsetX, int piOffsetY)
        {
            poPoint.Offset(-piOffsetX, -piOffsetY);
            return poPoint;
        }

        private static int Scale(int piValue, double pdbZoom, bool pbRound)
        {
            double ldbValue = piValue * pdbZoom;
            return pbRound ? (int)Math.Round(ldbValue) : (int)ldbValue;
        }

        #endregion

        #region Resize

        /// <summary>
        /// Handle 0 moves the whole rectangle by the size; a handle moves its edges. The result is
        /// normalised, so dragging an edge past the opposite one flips the rectangle.
        /// </summary>
        public static Rectangle ResizeRect(int piHandleID, Rectangle poRect, Size poChangedSize)
        {
            int liLeft = poRect.Left, liTop = poRect.Top, liRight = poRect.Right, liBottom = poRect.Bottom;
            int liDX = poChangedSize.Width, liDY = poChangedSize.Height;

            switch (piHandleID)
            {
                case 0: liLeft += liDX; liRight += liDX; liTop += liDY; liBottom += liDY; break;
                case TopLeft: liLeft += liDX; liTop += liDY; break;
                case TopRight: liRight += liDX; liTop += liDY; break;
                case BottomRight: liRight += liDX; liBottom += liDY; break;
                case BottomLeft: liLeft += liDX; liBottom += liDY; break;
                case TopCenter: liTop += liDY; break;
                case RightCenter: liRight += liDX; break;
                case BottomCenter: liBottom += liDY; break;
                case LeftCenter: liLeft += liDX; break;
            }

            return Rectangle.FromLTRB(Math.Min(liLeft, liRight), Math.Min(liTop, liBottom),
                Math.Max(liLeft, liRight), Math.Max(liTop, liBottom));
        }

        /// <summary>
        /// Handle 0 moves the whole path; handle 1 moves its first point and handle 2 its last.
        /// </summary>
        public static GraphicsPath ResizePath(int piHandleID, GraphicsPath poPath, Size poChangedSize)
        {
            PointF[] loPoints = poPath.PathPoints;
            for (int i = 0; i < loPoints.Length; i++)
            {
                if (piHandleID == 0 || (piHandleID == 1 && i == 0) || (piHandleID == 2 && i == loPoints.Length - 1))
                {
                    loPoints[i].X += poChangedSize.Width;
                    loPoints[i].Y += poChangedSize.Height;
                }
            }
            return new GraphicsPath(loPoints, poPath.PathTypes);
        }

        #endregion

        #region Drag frames on a device context

        private static readonly Dictionary<IntPtr, string> moLastFrames = new Dictionary<IntPtr, string>();

        public static void DrawRectangle(IntPtr piDC, Rectangle poRect, IntPtr piPen)
        {
            DrawRectangle(piDC, poRect, piPen, IntPtr.Zero, DrawAPI.R2_NOTXORPEN);
        }

        /// <summary>
        /// Draws the frame with a pen of DrawAPI; a brush of zero leaves the inside unfilled.
        /// GDI+ has no raster operations, so piRop is not applied: the frame last drawn on the
        /// device context, drawn again to erase it, is not drawn, and the viewer paints its picture
        /// again under the frames while the mouse drags and when it is released.
        /// </summary>
        public static void DrawRectangle(IntPtr piDC, Rectangle poRect, IntPtr piPen, IntPtr piBrush, int piRop)
        {
            if (IsErase(piDC, "R" + poRect))
                return;
            using (Graphics loGraphics = Graphics.FromHdc(piDC))
            {
                loGraphics.DrawRectangle(DrawAPI.GetPen(piPen), poRect);
            }
        }

        public static void DrawEllipse(IntPtr piDC, Rectangle poRect, IntPtr piPen)
        {
            if (IsErase(piDC, "E" + poRect))
                return;
            using (Graphics loGraphics = Graphics.FromHdc(piDC))
            {
                loGraphics.DrawEllipse(DrawAPI.GetPen(piPen), poRect);
            }
        }

        public static void DrawPath(IntPtr piDC, GraphicsPath poPath, IntPtr piPen)
        {
            if (IsErase(piDC, "P" + string.Join(";", poPath.PathPoints)))
                return;
            using (Graphics loGraphics = Graphics.FromHdc(piDC))
            {
                loGraphics.DrawPath(DrawAPI.GetPen(piPen), poPath);
            }
        }

        /// <summary>
        /// True when the frame is the one last drawn on the device context, which drawing it again
        /// erases; it is then forgotten. Otherwise the frame becomes the one last drawn.
        /// </summary>
        private static bool IsErase(IntPtr piDC, string psFrame)
        {
            lock (moLastFrames)
            {
                string ls;
                if (moLastFrames.TryGetValue(piDC, out ls) && ls == psFrame)
                {
                    moLastFrames.Remove(piDC);
                    return true;
                }
                moLastFrames[piDC] = psFrame;
                return false;
            }
        }

        #endregion

        #region Burn into the image

        // Annotations are kept in image pixels, so they are drawn unscaled; only the fonts, given
        // in points on the screen, are turned into pixels at the screen's DPI.

        public static void BurnLine(Graphics poGraphics, float pfDpi, IAnnotation poAnn, bool pbUserInfo)
        {
            AnnUnBounded loAnn = (AnnUnBounded)poAnn;
            using (Pen loPen = new Pen(loAnn.Color, loAnn.BorderWidth))
            {
                poGraphics.DrawPath(loPen, loAnn.AnnPath);
            }
            Rectangle loBounds = Rectangle.Round(loAnn.AnnPath.GetBounds());
            BurnUserInfo(poGraphics, pfDpi, poAnn, loBounds, pbUserInfo);
        }

        public static void BurnRectangle(Graphics poGraphics, float pfDpi, IAnnotation poAnn, bool pbUserInfo)
        {
            AnnBounded loAnn = (AnnBounded)poAnn;
            using (Pen loPen = new Pen(loAnn.Color, loAnn.BorderWidth))
            {
                poGraphics.DrawRectangle(loPen, loAnn.AnnRect);
            }
            BurnUserInfo(poGraphics, pfDpi, poAnn, loAnn.AnnRect, pbUserInfo);
        }

        public static void BurnEllipse(Graphics poGraphics, float pfDpi, IAnnotation poAnn, bool pbUserInfo)
        {
            AnnBounded loAnn = (AnnBounded)poAnn;
            using (Pen loPen = new Pen(loAnn.Color, loAnn.BorderWidth))
            {
                poGraphics.DrawEllipse(loPen, loAnn.AnnRect);
            }
            BurnUserInfo(poGraphics, pfDpi, poAnn, loAnn.AnnRect, pbUserInfo);
        }

        public static void BurnHilite(Graphics poGraphics, float pfDpi, IAnnotation poAnn, bool pbUserInfo)
        {
            AnnBounded loAnn = (AnnBounded)poAnn;
            using (SolidBrush loBrush = new SolidBrush(Color.FromArgb(128, loAnn.Color)))
            {
                poGraphics.FillRectangle(loBrush, loAnn.AnnRect);
            }
            BurnUserInfo(poGraphics, pfDpi, poAnn, loAnn.AnnRect, pbUserInfo);
        }

        /// <summary>A burnt redaction is always opaque: the content under it is gone.</summary>
        public static void BurnRedact(Graphics poGraphics, float pfDpi, IAnnotation poAnn, bool pbUserInfo)
        {
            AnnBounded loAnn = (AnnBounded)poAnn;
            using (SolidBrush loBrush = new SolidBrush(Color.FromArgb(255, loAnn.Color)))
            {
                poGraphics.FillRectangle(loBrush, loAnn.AnnRect);
            }
            BurnUserInfo(poGraphics, pfDpi, poAnn, loAnn.AnnRect, pbUserInfo);
        }

        public static void BurnNote(Graphics poGraphics, float pfDpi, IAnnotation poAnn, bool pbUserInfo)
        {
            AnnNote loAnn = (AnnNote)poAnn;
            Rectangle loRect = loAnn.AnnRect;
            using (SolidBrush loBrush = new SolidBrush(Color.FromArgb(190, SystemColors.Info)))
            {
                poGraphics.FillRectangle(loBrush, loRect);
            }
            Image loIcon = Desktop.Images16.Images["icAnnNote.png"];
            if (loIcon != null)
                poGraphics.DrawImage(loIcon, new Rectangle(loRect.Left, loRect.Top, 16, 16));
            Font loFont = loAnn.AnnFont ?? new Font("Arial", 8);
            using (Font loPixelFont = PixelFont(loFont.Name, loFont.Size, loFont.Style, pfDpi))
            {
                poGraphics.DrawString(loAnn.Text, loPixelFont, Brushes.Black,
                    Rectangle.FromLTRB(loRect.Left + 18, loRect.Top, loRect.Right, loRect.Bottom));
            }
            BurnUserInfo(poGraphics, pfDpi, poAnn, loRect, pbUserInfo);
        }

        public static void BurnBookmark(Graphics poGraphics, float pfDpi, IAnnotation poAnn, bool pbUserInfo)
        {
            AnnBounded loAnn = (AnnBounded)poAnn;
            Rectangle loRect = loAnn.AnnRect;
            Image loIcon = Desktop.Images16.Images["icAnnBookmark.png"];
            if (loIcon != null)
                poGraphics.DrawImage(loIcon, new Rectangle(loRect.Location, new Size(16, 16)));
            Rectangle loTextRect = Rectangle.FromLTRB(loRect.X + 16, loRect.Y, loRect.Right, loRect.Bottom);
            using (Pen loPen = new Pen(Color.Red, 1))
            {
                poGraphics.DrawRectangle(loPen, loTextRect);
            }
            using (Font loFont = PixelFont("Arial", 8f, FontStyle.Regular, pfDpi))
            {
                poGraphics.DrawString(loAnn.Text, loFont, Brushes.Black, loTextRect);
            }
            BurnUserInfo(poGraphics, pfDpi, poAnn, loRect, pbUserInfo);
        }

        /// <summary>Draws the stamp's image, read from the stream, into its rectangle.</summary>
        public static void BurnStamp(Graphics poGraphics, float pfDpi, IAnnotation poAnn, ComStream poImageStream, bool pbUserInfo)
        {
            AnnBounded loAnn = (AnnBounded)poAnn;
            using (Image loImage = Image.FromStream(poImageStream, true))
            {
                poGraphics.DrawImage(loImage, loAnn.AnnRect);
            }
            BurnUserInfo(poGraphics, pfDpi, poAnn, loAnn.AnnRect, pbUserInfo);
        }

        private static void BurnUserInfo(Graphics poGraphics, float pfDpi, IAnnotation poAnn, Rectangle poBounds, bool pbUserInfo)
        {
            if (!pbUserInfo)
                return;

            StringBuilder loInfo = new StringBuilder();
            loInfo.Append("By: ");
            loInfo.AppendLine(poAnn.Creator);
            loInfo.Append("On: ");
            loInfo.AppendLine(poAnn.CreatedDate.ToString());
            using (Font loFont = PixelFont("Arial", 8f, FontStyle.Regular, pfDpi))
            {
                poGraphics.DrawString(loInfo.ToString(), loFont, Brushes.Black, new Point(poBounds.Left, poBounds.Bottom + 10),
                    new StringFormat(StringFormatFlags.NoClip));
            }
        }

        private static Font PixelFont(string psName, float pfPoints, FontStyle peStyle, float pfDpi)
        {
            return new Font(psName, pfPoints * pfDpi / 72f, peStyle, GraphicsUnit.Pixel);
        }

        #endregion

        #region Stamps and the database

        /// <summary>
        /// The image of a stamp annotation: its own image when it has one, otherwise that of the
        /// stamp template whose ID is its text. Null when neither gives a stream.
        /// </summary>
        public static ComStream FetchStampImage(SDKWrapper poSDKWrapper, int piAnnID)
        {
            CAnnotation loAnn = poSDKWrapper.GetAnnotation(piAnnID);
            if (loAnn == null)
                return null;

            if (loAnn.Image != null)
            {
                object loStream = loAnn.Image.ToStream();
                return loStream == null ? null : new ComStream((System.Runtime.InteropServices.ComTypes.IStream)loStream);
            }

            return FetchStampTemplateImage(poSDKWrapper, Convert.ToInt32(loAnn.Text));
        }

        /// <summary>The image of a stamp template; null when the template or its image is missing.</summary>
        public static ComStream FetchStampTemplateImage(SDKWrapper poSDKWrapper, int piStampID)
        {
            return new FileFetcher(poSDKWrapper).FetchStampStream(piStampID);
        }

        /// <summary>
        /// Creates (ID of zero or less) or updates the annotation in the database and returns its
        /// ID, or 0 when the SDK did not save it; a created annotation takes its new ID, so that a
        /// second save updates it. The geometry, colour, width, font and stamp type
        /// go into the property bag under the names that AnnotationManager reads back; the kind,
        /// page and text, which the engine's annotation has no setters for, go there too.
        /// </summary>
        public static int SaveAnnotationToDB(SDKWrapper poSDKWrapper, IAnnotation poAnn)
        {
            CAnnotation loAnn = poAnn.ID > 0 ? poSDKWrapper.GetAnnotation(poAnn.ID) : new CAnnotation();
            CPropertyBag loProps = loAnn.Properties;

            loProps.SetValue("AnnotationType", ((int)GetSDKAnnotationType(poAnn.Type)).ToString(), 0);
            loProps.SetValue("PageNumber", poAnn.PageNumber.ToString(), 0);
            loProps.SetValue("Text", poAnn.Text ?? string.Empty, 0);
            loAnn.Zorder = poAnn.ZOrder;

            Rectangle loRect;
            if (poAnn is AnnUnBounded)
            {
                AnnUnBounded loLine = (AnnUnBounded)poAnn;
                PointF[] loPoints = loLine.AnnPath.PathPoints;
                Point loStart = Point.Round(loPoints[0]);
                Point loEnd = Point.Round(loPoints[loPoints.Length - 1]);
                loRect = Rectangle.FromLTRB(loStart.X, loStart.Y, loEnd.X, loEnd.Y);
                loProps.SetValue("Color", loLine.Color.ToArgb().ToString(), 0);
                loProps.SetValue("BorderWidth", loLine.BorderWidth.ToString(), 0);
            }
            else
            {
                AnnBounded loBounded = (AnnBounded)poAnn;
                loRect = loBounded.AnnRect;
                loProps.SetValue("Color", loBounded.Color.ToArgb().ToString(), 0);
                loProps.SetValue("BorderWidth", loBounded.BorderWidth.ToString(), 0);
            }
            loProps.SetValue("Left", loRect.Left.ToString(), 0);
            loProps.SetValue("Top", loRect.Top.ToString(), 0);
            loProps.SetValue("Right", loRect.Right.ToString(), 0);
            loProps.SetValue("Bottom", loRect.Bottom.ToString(), 0);

            AnnNote loNote = poAnn as AnnNote;
            if (loNote != null && loNote.AnnFont != null)
            {
                Font loFont = loNote.AnnFont;
                loProps.SetValue("FontName", loFont.Name, 0);
                loProps.SetValue("FontSize", loFont.Size.ToString(System.Globalization.CultureInfo.InvariantCulture), 0);
                loProps.SetValue("FontBold", loFont.Bold ? "1" : "0", 0);
                loProps.SetValue("FontItalic", loFont.Italic ? "1" : "0", 0);
                loProps.SetValue("FontUnderline", loFont.Underline ? "1" : "0", 0);
                loProps.SetValue("FontStrikeout", loFont.Strikeout ? "1" : "0", 0);
            }

            AnnStamp loStamp = poAnn as AnnStamp;
            if (loStamp != null)
                loProps.SetValue("StampType", loStamp.StampType.ToString(), 0);

            int liID = poSDKWrapper.SaveAnnotation(poAnn.DocVersionID, loAnn);
            if (liID > 0)
                poAnn.ID = liID;
            return liID;
        }

        /// <summary>The engine's kind of a UI annotation; a signature is stored as a stamp.</summary>
        private static AnnotationTypeEnum GetSDKAnnotationType(UIAnnotationType peType)
        {
            switch (peType)
            {
                case UIAnnotationType.Line: return CoreConstants.AnnotationType.Line;
                case UIAnnotationType.Rectangle: return CoreConstants.AnnotationType.Rectangle;
                case UIAnnotationType.Ellipse: return CoreConstants.AnnotationType.Ellipse;
                case UIAnnotationType.Highlight: return CoreConstants.AnnotationType.Hilite;
                case UIAnnotationType.Redact: return CoreConstants.AnnotationType.Redact;
                case UIAnnotationType.Note: return CoreConstants.AnnotationType.Note;
                case UIAnnotationType.Bookmark: return CoreConstants.AnnotationType.Bookmark;
                case UIAnnotationType.Stamp:
                case UIAnnotationType.Signature: return CoreConstants.AnnotationType.Stamp;
                default: return AnnotationTypeEnum.atNotset;
            }
        }

        #endregion
    }
}
