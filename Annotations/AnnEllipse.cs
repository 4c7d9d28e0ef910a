using System.Drawing;
using System.Drawing.Drawing2D;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.Annotations
{
	public class AnnEllipse : AnnBounded
	{
		public AnnEllipse(Rectangle poInitialRect, AnnotationManager poAnnMgr) : base(poInitialRect, poAnnMgr)
		{
		}

		public override UIAnnotationType Type
		{
			get { return UIAnnotationType.Ellipse; }
		}

		/// <summary>
		/// The frame is the ellipse inscribed in FrameRect. Redrawing it with the same pen erases
		/// the previous one.
		/// </summary>
		public override void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly)
		{
			//Obtain the DC of the screen Graphics object
			var liDc = this.AnnotationManager.GraphicSurface.GetHdc();

			//Erase any Annotation being shown with a'old paintframe' by passing the FrameRect
			if (!FrameRect.IsEmpty)
			{
				AnnotationHelper.DrawEllipse(liDc, FrameRect, this.FramePen);
			}

			// Erase-only calls return here and leave FrameRect unchanged.
			if (pbEraseOnly)
			{
				AnnotationManager.GraphicSurface.ReleaseHdc(liDc);
				return;
			}

			//To draw an annotation frame, we require the scaled rectangle of an Annotation
			Rectangle loFrameRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			loFrameRect = AnnotationHelper.OffSetRect(loFrameRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

			//Resize the rectangle based on the resizing handle ID
			loFrameRect = AnnotationHelper.ResizeRect(piHandleID, loFrameRect, poChangedSize);

			//Store the annotation rect in a private variable so that we can erase it
			//when we get the next Mouse Move event
			FrameRect = loFrameRect;

			//Draw the actual annotation frame
			AnnotationHelper.DrawEllipse(liDc, loFrameRect, this.FramePen);

			AnnotationManager.GraphicSurface.ReleaseHdc(liDc);
		}


		public override void PaintAnn()
		{
			//Get the updated scaled rect of the Annotation
			Rectangle loAnnRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			loAnnRect = AnnotationHelper.OffSetRect(loAnnRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

			//Allocate a pen to draw the annotation. Make sure to wrap it inside a using block for proper clean-up
			using (var oPen = new Pen(Color, BorderWidth))
			{
				//Draw the ellipse using pen
				AnnotationManager.GraphicSurface.DrawEllipse(oPen, loAnnRect);
			}

			//If this annotation is selected, we must paint the handles
			if (Selected)
			{
				PaintHandles();
			}

			if (AnnotationManager.ShowUserInfo)
			{
				PaintUserInfo();
			}
		}

		private void PaintUserInfo()
		{
			Rectangle loRect = AnnRect;
			Point loPoint = new Point(loRect.Left, (AnnRect.Bottom + 10));
			loPoint = AnnotationHelper.GetScaledPoint(loPoint, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			loPoint = AnnotationHelper.OffSetPoint(loPoint, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

			var oText = new System.Text.StringBuilder();
			oText.Append("By: ");
			oText.AppendLine(Creator);
			oText.Append("On: ");
			oText.AppendLine(CreatedDate.ToString());

			var liSize = 8f;
			liSize *= System.Convert.ToSingle(AnnotationManager.ZoomFactorX);
			var oFont = new Font("Arial", liSize);
			var oStringFrmt = new StringFormat(StringFormatFlags.NoClip);
			AnnotationManager.GraphicSurface.DrawString(oText.ToString(), oFont, Brushes.Black, loPoint, oStringFrmt);
		}
	}
}
