/*
 * Draws a redaction annotation as a filled rectangle, mapping its page rectangle (AnnRect) to the
 * view by scaling with the manager's zoom factors and then shifting by its offsets. PaintFrame
 * draws the outline while the user drags a handle, and keeps the last outline in FrameRect so the
 * next call can redraw it first. PaintAnn paints the fill, then the selection handles, then the
 * creator and date text when the manager enables it. ShowRedactContent only changes the fill's
 * transparency.
 */
using System;
using System.Text;
using System.Drawing;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// Represents a redaction annotation.
    /// </summary>
    public class AnnRedact : AnnBounded
    {
        /// <summary>
        /// When true, the fill is drawn partly transparent so the content beneath stays visible.
        /// </summary>
        private bool mbShowRedactContent;
        /// <summary>
        /// Initialize new instance with the specified bounding rectangle and AnnotationManager.
        /// </summary>
        /// <param name="poInitialRect">Annotation's bounding rectangle</param>
        /// <param name="poAnnMgr">Reference of AnnotationManager</param>
        public AnnRedact(Rectangle poInitialRect, AnnotationManager poAnnMgr)
            : base(poInitialRect, poAnnMgr)
        {
            // A new redaction starts with its fill at the colour's own alpha.
            mbShowRedactContent = false;
        }

        public bool ShowRedactContent
        {
            get
            {
                return mbShowRedactContent;
            }
            set
            {
                mbShowRedactContent = value;
            }
        }

        /// <summary>
        /// Annotation type.
        /// </summary>
        public override UIAnnotationType Type
        {
            get { return UIAnnotationType.Redact; }
        }

        /// <summary>
        /// Paints the Annotation's frame(shape) in response to mouse operation.
        /// </summary>
        /// <param name="piHandleID">Handle ID.</param>
        /// <param name="poChangedSize">New size.</param>
        /// <param name="pbEraseOnly">Erase Annotation's frame?</param>
        public override void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly)
        {
            // Both return paths below release this HDC, so any new early return must release it
            // too.
            IntPtr hdc = AnnotationManager.GraphicSurface.GetHdc();

            // The outline stored by the previous call is drawn first; with pbEraseOnly the method
            // stops after this and FrameRect keeps its old value.
            if (!FrameRect.IsEmpty)
            {
                AnnotationHelper.DrawRectangle(hdc, FrameRect, FramePen, IntPtr.Zero, 10);
            }

            if (pbEraseOnly)
            {
                AnnotationManager.GraphicSurface.ReleaseHdc(hdc);
                return;
            }

            // Scaling and offsetting come before ResizeRect, so poChangedSize is applied in view
            // coordinates.
            Rectangle oFrameRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
            oFrameRect = AnnotationHelper.OffSetRect(oFrameRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
            oFrameRect = AnnotationHelper.ResizeRect(piHandleID, oFrameRect, poChangedSize);

            // Stored so the next call can redraw this outline before drawing a new one.
            FrameRect = oFrameRect;
            AnnotationHelper.DrawRectangle(hdc, oFrameRect, FramePen, IntPtr.Zero, 10);

            AnnotationManager.GraphicSurface.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Paint redaction annotation on the graphics surface.
        /// </summary>
        public override void PaintAnn()
        {
            //Scale and Offset
            Rectangle oBoundingRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
            oBoundingRect = AnnotationHelper.OffSetRect(oBoundingRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

            //Fill the Rectangle with Specified Transparency
            Color oColor = this.Color;
            // FromArgb keeps the RGB and sets alpha to 100 of 255, about 39% opacity.
            if (this.mbShowRedactContent)
                oColor = Color.FromArgb(100, oColor);
            using (Brush oBrush = new SolidBrush(oColor))
                AnnotationManager.GraphicSurface.FillRectangle(oBrush, oBoundingRect);

            //Paint Selection if Selected
            if (Selected)
            {
                // Handles are drawn after the fill so they stay on top of it.
                this.PaintHandles();
            }

            //Paint User Info if enabled
            if (this.AnnotationManager.ShowUserInfo)
                this.PaintUserInfo();
        }

        /// <summary>
        /// Paint User Information.
        /// </summary>
        private void PaintUserInfo()
        {
            // The 10-unit gap is added before scaling, so it grows with the zoom.
            Point oLocation = new Point(base.AnnRect.Left, base.AnnRect.Bottom + 10);
            oLocation = AnnotationHelper.GetScaledPoint(oLocation, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
            oLocation = AnnotationHelper.OffSetPoint(oLocation, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
            StringBuilder oInfo = new StringBuilder();
            oInfo.Append("By: ");
            oInfo.AppendLine(base.Creator);
            oInfo.Append("On: ");
            // DateTime.ToString() formats the date with the current culture.
            oInfo.AppendLine(base.CreatedDate.ToString());
            float iFontSize = 8;

            // The base size of 8 scales with horizontal zoom only, so a ZoomFactorX of 1.5 gives
            // 12.
            iFontSize = iFontSize * System.Convert.ToSingle(AnnotationManager.ZoomFactorX);

            System.Drawing.Font oFont = new Font("Arial", iFontSize);
            // NoClip lets the text draw past its layout area.
            StringFormat oFormat = new StringFormat(StringFormatFlags.NoClip);

            AnnotationManager.GraphicSurface.DrawString(oInfo.ToString(), oFont, Brushes.Black, oLocation, oFormat);
        }
    }
}
