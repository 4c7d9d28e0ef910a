using System;
using System.Text;
using System.Drawing;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using System.IO;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// Represents a stamp annotation.
    /// </summary>
    public class AnnStamp : AnnBounded
    {
        private UIStampType meUIStampType;
        private ComStream moStampStream;
        private string msStampFile = String.Empty;
        /// <summary>
        /// Initialize new instance with the specified bounding rectangle and AnnotationManager.
        /// </summary>
        /// <param name="poInitialRect">Annotation's bounding rectangle</param>
        /// <param name="poAnnMgr">Reference of AnnotationManager</param>
        public AnnStamp(Rectangle poInitialRect, AnnotationManager poAnnMgr)
            : base(poInitialRect, poAnnMgr)
        {
            this.moStampStream = null;
        }

        public UIStampType StampType
        {
            get
            {
                return this.meUIStampType;
            }
            set
            {
                this.meUIStampType = value;
            }
        }
        /// <summary>
        /// Annotation type.
        /// </summary>
        public override UIAnnotationType Type
        {
            get
            {
                // Only a Signature stamp reports Signature; every other stamp type, including any
                // added later, reports Stamp.
                switch (this.meUIStampType)
                {
                    case UIStampType.Signature:
                        return UIAnnotationType.Signature;
                    default:
                        return UIAnnotationType.Stamp;
                }
            }
        }
        /// <summary>
        /// Stream of the stamp image
        /// </summary>
        public ComStream ImageStream
        {
            get
            {
                return moStampStream;
            }
            set
            {
                moStampStream = value;
            }
        }

        /// <summary>
        /// Paints the Annotation's frame(shape) in response to mouse operation.
        /// </summary>
        /// <param name="piHandleID">Handle ID.</param>
        /// <param name="poChangedSize">New size.</param>
        /// <param name="pbEraseOnly">Erase Annotation's frame?</param>
        public override void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly)
        {
            // The HDC stays acquired until one of the two ReleaseHdc calls below, so any new early
            // return must release it too.
            IntPtr hdc = AnnotationManager.GraphicSurface.GetHdc();

            // Drawing the stored outline again removes it before the new one is drawn; an empty
            // rectangle means nothing is on screen yet.
            if (!FrameRect.IsEmpty)
            {
                AnnotationHelper.DrawRectangle(hdc, FrameRect, FramePen, IntPtr.Zero, 10);
            }

            if (pbEraseOnly)
            {
                AnnotationManager.GraphicSurface.ReleaseHdc(hdc);
                return;
            }

            Rectangle oFrameRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
            oFrameRect = AnnotationHelper.OffSetRect(oFrameRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
            // The resize is applied last, after zoom and scroll, so the drag size is taken in
            // screen pixels.
            oFrameRect = AnnotationHelper.ResizeRect(piHandleID, oFrameRect, poChangedSize);

            // Kept so the next mouse move or the erase-only call can remove this outline.
            FrameRect = oFrameRect;
            AnnotationHelper.DrawRectangle(hdc, oFrameRect, FramePen, IntPtr.Zero, 10);

            AnnotationManager.GraphicSurface.ReleaseHdc(hdc);
        }

        /// <summary>
        /// Paint stamp annotation on the graphics surface.
        /// </summary>
        public override void PaintAnn()
        {
            //Scale and Offset
            Rectangle oBoundingRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
            oBoundingRect = AnnotationHelper.OffSetRect(oBoundingRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

            //Image found
            if (moStampStream != null)
            {
                // The image is decoded from the stream again on every paint, so the stream must
                // stay open for as long as the annotation can be painted.
                using (Image moStampImage = Image.FromStream(moStampStream, true))
                {
                    //Draw the Specified Image
                    AnnotationManager.GraphicSurface.DrawImage(moStampImage, oBoundingRect);
                }
            }

            //Paint Selection if Selected
            if (Selected)
            {
                PaintHandles();
            }

            //Paint User Info if enabled
            if (this.AnnotationManager.ShowUserInfo)
                PaintUserInfo();
        }

        /// <summary>
        /// Paint User Information.
        /// </summary>
        private void PaintUserInfo()
        {
            // Placed 10 page units below the bottom-left corner, then scaled and scrolled the same
            // way as the bounding rectangle.
            Point oLocation = new Point(base.AnnRect.Left, base.AnnRect.Bottom + 10);
            oLocation = AnnotationHelper.GetScaledPoint(oLocation, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
            oLocation = AnnotationHelper.OffSetPoint(oLocation, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
            StringBuilder oInfo = new StringBuilder();
            oInfo.Append("By: ");
            oInfo.AppendLine(base.Creator);
            oInfo.Append("On: ");
            oInfo.AppendLine(base.CreatedDate.ToString());
            float iFontSize = 8;

            // The font follows the horizontal zoom only; at zoom 0.5 the 8-point text draws at 4
            // points.
            iFontSize = iFontSize * System.Convert.ToSingle(AnnotationManager.ZoomFactorX);

            System.Drawing.Font oFont = new Font("Arial", iFontSize);
            // NoClip keeps the "By:" and "On:" lines from being clipped at the layout point.
            StringFormat oFormat = new StringFormat(StringFormatFlags.NoClip);

            AnnotationManager.GraphicSurface.DrawString(oInfo.ToString(), oFont, Brushes.Black, oLocation, oFormat);
        }
    }
}
