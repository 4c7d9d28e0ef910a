using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.Annotations
{
	/// <summary>
	/// A note annotation.
	/// </summary>
	public class AnnNote : AnnBounded
	{
		#region Members
		private System.Drawing.Font moAnnFont;
		#endregion 

		#region Initializer
		/// <summary>
		/// Initializes a new instance of the <see cref="AnnNote"/> class.
		/// </summary>
		/// <param name="poInitialRect">The initial rect.</param>
		/// <param name="poAnnMgr">The annotation manager.</param>
		public AnnNote(Rectangle poInitialRect, AnnotationManager poAnnMgr) : base(poInitialRect, poAnnMgr)
		{
			//Styles
			moAnnFont = new Font("Arial", 8);
		}
		#endregion

		#region Accessors

		/// <summary>
		/// Gets or sets the ann font.
		/// </summary>
		/// <value>The ann font.</value>
		public System.Drawing.Font AnnFont
		{
			get {return moAnnFont;}
			set {moAnnFont = value;}
		}

		/// <summary>
		/// Gets the type.
		/// </summary>
		/// <value></value>
		public override UIAnnotationType Type 
		{
			get { return UIAnnotationType.Note; }
		}
		#endregion

		#region Methods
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
			if (FrameRect !=Rectangle.Empty)
				AnnotationHelper.DrawRectangle(dc, FrameRect, FramePen, IntPtr.Zero, 10);

			// On erase-only the screen is left clean and FrameRect still holds the erased
			// rectangle.
			if (pbEraseOnly)
			{
				// The device context must be released on this path as well, or later drawing on
				// the surface fails.
				AnnotationManager.GraphicSurface.ReleaseHdc(dc);
				return;
			}

			//Show current
			Rectangle rect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
			rect = AnnotationHelper.OffSetRect(rect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
			// Resizing happens after zoom and offset, so handle movement is measured in screen
			// pixels.
			rect = AnnotationHelper.ResizeRect(piHandleID, rect, poChangedSize);
			// Remembered so the next call erases exactly what was drawn here.
			FrameRect = rect;
			AnnotationHelper.DrawRectangle(dc, rect, FramePen, IntPtr.Zero, 10); 

			AnnotationManager.GraphicSurface.ReleaseHdc(dc);
        }

		/// <summary>
		/// Paints the annotation.
		/// </summary>
		public override void PaintAnn()
		{
			//Paint as a note paper
			Rectangle rect = AnnotationHelper.GetScaledRect(AnnRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
			rect = AnnotationHelper.OffSetRect(rect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
			
			// Alpha 190 of 255 keeps the note partly see-through so the scanned page shows beneath
			// it.
			using (SolidBrush sb = new SolidBrush(Color.FromArgb(190, SystemColors.Info)))
			{
				AnnotationManager.GraphicSurface.FillRectangle(sb, rect);
			}

			//Draw left icon
			Rectangle iconRect = new Rectangle(AnnRect.Left, AnnRect.Top, 16, 16);
			iconRect = AnnotationHelper.GetScaledRect(iconRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
			iconRect = AnnotationHelper.OffSetRect(iconRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
			AnnotationManager.GraphicSurface.DrawImage(Globals.Desktop.Images16.Images["icAnnNote.png"], iconRect);

			//Draw right text
			Rectangle textRect = Rectangle.FromLTRB(AnnRect.Left + 18, AnnRect.Top, AnnRect.Right, AnnRect.Bottom); 
			textRect = AnnotationHelper.GetScaledRect(textRect, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY, true);
			textRect = AnnotationHelper.OffSetRect(textRect, AnnotationManager.OffsetX, AnnotationManager.OffsetY);
			
			//Font
			float fontSize;
			// Only horizontal zoom sets the font size, so at unequal zoom factors the text does
			// not follow the vertical scale; an 8-point font at zoom 0.5 is 4 points.
			fontSize = moAnnFont.Size * Convert.ToSingle(AnnotationManager.ZoomFactorX); 
			Font annFont = new Font(moAnnFont.Name, fontSize, moAnnFont.Style);
			AnnotationManager.GraphicSurface.DrawString(this.Text, annFont, Brushes.Black, textRect);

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
			Point pt = new Point(AnnRect.Left, AnnRect.Bottom + 10);
			pt = AnnotationHelper.GetScaledPoint(pt, AnnotationManager.ZoomFactorX, AnnotationManager.ZoomFactorY);
			pt = AnnotationHelper.OffSetPoint(pt, AnnotationManager.OffsetX, AnnotationManager.OffsetY);

			//Combine strings
			System.Text.StringBuilder sb = new StringBuilder();
			sb.Append("By: ");sb.AppendLine(Creator);
			sb.Append("On: ");sb.AppendLine(CreatedDate.ToString());
 
			//Measure it
			float fontSize = 8.0f;
			fontSize *= Convert.ToSingle(AnnotationManager.ZoomFactorX);

			Font strFont = new Font("Arial",fontSize);
			StringFormat strFormat = new StringFormat(StringFormatFlags.NoClip);
			
			AnnotationManager.GraphicSurface.DrawString(sb.ToString(), strFont, Brushes.Black, pt, strFormat);			
		}
		#endregion
	}
}
