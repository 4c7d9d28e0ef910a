/*
 * Draws a rectangle annotation on the shared graphics surface of its AnnotationManager. Both paint
 * paths map the stored rectangle to the screen the same way: scale it by the manager's X and Y
 * zoom factors, then shift it by the manager's offsets. PaintFrame draws a temporary frame through
 * a raw device context while a handle is dragged, first redrawing the previous frame to erase it.
 * PaintAnn draws the finished border, then the selection handles, then optionally the creator
 * text.
 */
using System;
using System.Text;
using System.Drawing;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using idms20;

namespace RENRATO.DMS.Annotations
{
    public class AnnRectangle : AnnBounded
    {
        #region constructor

        public AnnRectangle(Rectangle poInitialRect, AnnotationManager poAnnMgr)
            : base(poInitialRect, poAnnMgr)
        {
        }

        #endregion

        #region IAnnotation Members

        public override UIAnnotationType Type
        {
            get { return UIAnnotationType.Rectangle; }
        }

        public override void PaintFrame(Int32 piHandleID, Size poChangedSize, bool pbEraseOnly)
        {
            // The device context is released on both exit paths below, the early erase-only return
            // and the normal end; the Graphics object cannot be drawn on while its handle is held.
            IntPtr ptrDC = AnnotationManager.GraphicSurface.GetHdc();

            // Erase the older rectangle.
            if (!FrameRect.IsEmpty)
            {
                // Redrawing the frame from the previous call, with the same pen and arguments, is
                // what removes it; an empty FrameRect means there is nothing to erase yet.
                AnnotationHelper.DrawRectangle(ptrDC, FrameRect, FramePen, IntPtr.Zero, 10);
            }

            // FrameRect keeps its old value on this path.
            if (pbEraseOnly)
            {
                AnnotationManager.GraphicSurface.ReleaseHdc(ptrDC);
                return;
            }

            Rectangle loScaledRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
            loScaledRect = AnnotationHelper.OffSetRect(loScaledRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
            loScaledRect = AnnotationHelper.ResizeRect(piHandleID, loScaledRect, poChangedSize);

            // Stored so the next call can erase exactly the frame drawn here.
            FrameRect = loScaledRect;
            AnnotationHelper.DrawRectangle(ptrDC, loScaledRect, FramePen, IntPtr.Zero, 10);
            AnnotationManager.GraphicSurface.ReleaseHdc(ptrDC);
        }

        public override void PaintAnn()
        {
            Rectangle loScaledRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
            loScaledRect = AnnotationHelper.OffSetRect(loScaledRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

            // The pen is disposed after the single draw. BorderWidth is not multiplied by the
            // zoom, so the border keeps the same pixel width at any zoom.
            using (Pen loAnnPen = new Pen(Color, BorderWidth))
            {
                AnnotationManager.GraphicSurface.DrawRectangle(loAnnPen, loScaledRect);
            }

            if (Selected)
            {
                PaintHandles();
            }

            if (AnnotationManager.ShowUserInfo)
                PaintUserInfo();
        }

        /// <summary>
        /// The anchor sits 10 units below the rectangle's bottom-left corner before scaling, so the
        /// gap grows with the zoom. The 8-point base size is multiplied by the X zoom only; a zoom
        /// of 1.5 gives 12-point text.
        /// </summary>
        private void PaintUserInfo()
        {
            // Paint the user information that created the annotation.
            Point loPoint = new Point(this.AnnRect.Left, this.AnnRect.Bottom + 10 );
            loPoint = AnnotationHelper.GetScaledPoint(loPoint, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
            loPoint = AnnotationHelper.OffSetPoint(loPoint,AnnotationManager.OffsetX, AnnotationManager.OffsetY);

            StringBuilder loSB = new StringBuilder();
            loSB.Append("By: ");
            loSB.AppendLine(this.Creator);
            loSB.Append("On: ");
            loSB.AppendLine(this.CreatedDate.ToString());

            // Calculate the Font size.
            Single liFontSize = 8;
            liFontSize = liFontSize * Convert.ToSingle(AnnotationManager.ZoomFactorX);

            Font loFont = new Font("Arial", liFontSize);
            StringFormat loSF = new StringFormat(StringFormatFlags.NoClip);
            AnnotationManager.GraphicSurface.DrawString(loSB.ToString(), loFont, Brushes.Black, loPoint, loSF);
        }

        #endregion




    }
}
