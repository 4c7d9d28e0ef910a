using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// A line annotation.
    /// </summary>
    public class AnnLine: AnnUnBounded
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="AnnLine"/> class.
		/// </summary>
		/// <param name="poInitialPoint">The initial point.</param>
		/// <param name="poAnnMgr">The annotation manager.</param>
		public AnnLine(Point poInitialPoint, AnnotationManager poAnnMgr) : base(poInitialPoint, poAnnMgr)
        {			
        }        

		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value></value>
		public override UIAnnotationType Type 
		{
			get { return UIAnnotationType.Line; }
		}

        /// <summary>
        /// Paints the frame.
        /// </summary>
        /// <param name="piHandleID">The handle ID.</param>
        /// <param name="poChangedSize">New size.</param>
        /// <param name="pbEraseOnly">if set to <c>true</c> [erase only].</param>
        public override void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly)
        {
			IntPtr dc = AnnotationManager.GraphicSurface.GetHdc();

			//Remove the prior one - the screen movement
			if (FramePath.PointCount > 0)
                AnnotationHelper.DrawPath(dc, FramePath, FramePen);

			// Erase-only ends the drag: the frame is removed and FramePath keeps the last shape.
			if (pbEraseOnly)
			{
				// Every GetHdc must be paired with ReleaseHdc before the Graphics is used again,
				// including on this early return.
				AnnotationManager.GraphicSurface.ReleaseHdc(dc);
				return;
			}

			//Show current
			GraphicsPath path = AnnPath.Clone() as GraphicsPath; //Deep copy
			Matrix scMatrix = new Matrix();
			// Translate is applied after Scale on each point, so a point (10, 20) at zoom 2 and
			// offset (5, 5) lands at (25, 45).
			scMatrix.Translate(AnnotationManager.OffsetX, AnnotationManager.OffsetY);
			scMatrix.Scale(Convert.ToSingle(AnnotationManager.ZoomFactorX), Convert.ToSingle(AnnotationManager.ZoomFactorY));
			path.Transform(scMatrix);
			// The resize is applied in screen coordinates, after zoom and offset, so poChangedSize
			// is in screen pixels.
			path = AnnotationHelper.ResizePath(piHandleID, path, poChangedSize);
			// Stored so the next call can erase exactly this frame.
			FramePath = path;
			AnnotationHelper.DrawPath(dc, path, FramePen);

			AnnotationManager.GraphicSurface.ReleaseHdc(dc);
        }

		/// <summary>
		/// Paints the annotation.
		/// </summary>
		public override void PaintAnn()
		{
			//Vars
			GraphicsPath path = AnnPath.Clone() as GraphicsPath; //Deep copy
			Matrix scMatrix = new Matrix();
			scMatrix.Translate(AnnotationManager.OffsetX, AnnotationManager.OffsetY);
			scMatrix.Scale(Convert.ToSingle(AnnotationManager.ZoomFactorX),
				Convert.ToSingle(AnnotationManager.ZoomFactorY));
			path.Transform(scMatrix);

			//Paint
			using (Pen annPen = new Pen(Color, BorderWidth))
			{
				AnnotationManager.GraphicSurface.DrawPath(annPen, path);
			}

			//Selected style
			if (Selected) PaintHandles();

			//Show user info
			if (AnnotationManager.ShowUserInfo) PaintUserInfo();
		}

		/// <summary>
		/// Paints the user info.
		/// </summary>
		private void PaintUserInfo()
		{
			//Relocate on a new place
			Rectangle pathRect = Rectangle.Round(AnnPath.GetBounds());
			// The label sits 10 units below the line's bounds in document space, so the gap grows
			// with zoom.
			Point pt = new Point(pathRect.Left, pathRect.Bottom + 10);
			pt = AnnotationHelper.GetScaledPoint(pt, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			pt = AnnotationHelper.OffSetPoint(pt, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

			//Combine strings
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("By: ");sb.AppendLine(Creator);
			sb.Append("On: ");sb.AppendLine(CreatedDate.ToString());
 
			//Measure it
			float fontSize = 8.0f;
			// The font scales with horizontal zoom only; at zoom 1.5 the text is 12 points.
			fontSize *= Convert.ToSingle(AnnotationManager.ZoomFactorX);

			Font strFont = new Font("Arial",fontSize);
			StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
			
			AnnotationManager.GraphicSurface.DrawString(sb.ToString(), strFont, Brushes.Black, pt, strFormat);			
		}
    }
}
