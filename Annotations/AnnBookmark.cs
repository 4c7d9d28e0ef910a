using System.Drawing;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.Annotations
{
	public class AnnBookmark : AnnBounded
	{
		public AnnBookmark(Rectangle poInitialRect, AnnotationManager poAnnMgr) : base(poInitialRect, poAnnMgr)
		{
		}

		public override UIAnnotationType Type
		{
			get {
				return UIAnnotationType.Bookmark;
			}
		}

		/// <summary>
		/// Drawing the previous frame again with the frame pen is what removes it. FrameRect must
		/// therefore hold exactly the last frame drawn.
		/// </summary>
		public override void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly)
		{
			//Obtain the DC of the screen Graphics object
			var liDc = this.AnnotationManager.GraphicSurface.GetHdc();

			//Erase any Annotation being shown with a'old paintframe' by passing the FrameRect
			if (!FrameRect.IsEmpty)
			{
				AnnotationHelper.DrawRectangle(liDc, FrameRect, this.FramePen);
			}

			if (pbEraseOnly)
			{
				this.AnnotationManager.GraphicSurface.ReleaseHdc(liDc);
			}

			//Local variable for holding the change in size
			Size loSize = Size.Empty;

			//If a resizing handle was used, no change in size is applied. Otherwise give loSize
			//the value of changed size and then proceed to draw a rectangle frame.
			if (piHandleID != 0)
			{
				loSize = new Size(0, 0);
			}
			else
			{
				loSize = poChangedSize;
			}

			//To draw an annotation frame, we require the scaled rectangle of an Annotation
			Rectangle loFrameRect = AnnotationHelper.GetScaledRect(this.AnnRect, this.AnnotationManager.ZoomFactorX, this.AnnotationManager.ZoomFactorY);
			loFrameRect = AnnotationHelper.OffSetRect(loFrameRect, this.AnnotationManager.OffsetX, this.AnnotationManager.OffsetY);

			//Resize the rectangle based on the resizing handle ID
			loFrameRect = AnnotationHelper.ResizeRect(piHandleID, loFrameRect, loSize);

			//Store the annotation rect in a private variable so that we can erase it
			//when we get the next Mouse Move event
			this.FrameRect = loFrameRect;

			//If we are erasing, exit the method now
			if (pbEraseOnly)
				return;

			//Draw the actual annotation frame
			AnnotationHelper.DrawRectangle(liDc, loFrameRect, this.FramePen);
			this.AnnotationManager.GraphicSurface.ReleaseHdc(liDc);
		}

		public override void PaintAnn()
		{
			//Get the updated scaled rect of the Annotation
			Rectangle loAnnRect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			loAnnRect = AnnotationHelper.OffSetRect(loAnnRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

			//Image drawing
			Rectangle loBookmrkRect = AnnRect;
			// The icon is 16 by 16 unscaled units at the top-left corner, so it grows with zoom.
			Rectangle loImgRect = new Rectangle(loBookmrkRect.Location, new Size(16, 16));
			loImgRect = AnnotationHelper.GetScaledRect(loImgRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			loImgRect = AnnotationHelper.OffSetRect(loImgRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
			AnnotationManager.GraphicSurface.DrawImage(Globals.Desktop.Images16.Images["icAnnBookmark.png"], loImgRect);

			Rectangle loBookmrkTextRect = AnnRect;
			// The text box starts 16 unscaled units right of the left edge, just past the icon.
			// With X 100 and Right 300, it spans 116 to 300 before scaling.
			Rectangle loRect1 = Rectangle.FromLTRB(loBookmrkTextRect.X + 16, AnnRect.Y, AnnRect.Right, AnnRect.Bottom);
			loRect1 = AnnotationHelper.GetScaledRect(loRect1, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			loRect1 = AnnotationHelper.OffSetRect(loRect1, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

			//Draw a rectangle around the text in red
			using (var oPen = new Pen(Color.Red, 1))
			{
				AnnotationManager.GraphicSurface.DrawRectangle(oPen, loRect1);
			}

			//Draw the string
			var liSize = 8f * System.Convert.ToSingle(AnnotationManager.ZoomFactorX);
			var oFont = new Font("Arial", liSize);
			var oStringFrmt = new StringFormat(StringFormatFlags.NoClip);
			AnnotationManager.GraphicSurface.DrawString(Text, oFont, Brushes.Black, loRect1);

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
			// The user info sits 10 unscaled units below the bottom edge, so on screen the gap
			// grows with zoom.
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
