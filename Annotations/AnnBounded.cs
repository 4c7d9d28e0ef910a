using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.Annotations
{
	/// <summary>
	/// Keeps the rectangle in unscaled page coordinates with no scroll offset. Painting scales it
	/// and then adds the offset; building it from screen input does the reverse.
	/// </summary>
	public class AnnBounded : IAnnotation
	{
		//Private Fields
		private int miID; //Holds the ID of the Annotation in the database. This ID will be used while saving/retriving the annotation.
		private int miDocVersionID;
		private bool mbSelected; //Indicates whether the annotation has been selected.
		private Color moColor; //Color of the annotation.
		private int miBorderWidth; //Width of the annotation border.
		private int miZOrder; //Used to decide drawing order of annotations.
		private string msText; //The text content of the annotation.
		private int miPageNumber;
		private string msCreatedByUser;
		private System.DateTime mdtCreatedDate;
		private Rectangle moAnnRect; //Indicates the unscaled co-ordinates & size of the annotation.
		private Rectangle moFrameRect;
		private List<Rectangle> moHandles; //Collection of rectangles the size of all handles for this annotation
		private AnnotationManager moAnnMgr; //Reference to the AnnotationManager

		private nint moFramePen;

		//Constructors
		public AnnBounded(Rectangle poInitialRect, AnnotationManager poAnnMgr)
		{
			//Initialize identification
			miID = -1;
			mbSelected = false;

			//Initialize appearance attributes
			moColor = Color.Black;
			miBorderWidth = 1;
			miZOrder = 0;

			//Initialize reference to the AnnotationManager class
			moAnnMgr = poAnnMgr;

			moFrameRect = Rectangle.Empty;

			//Set the unscaled Anntoation rectangle using the virtual co-ordinate & scaling factors of the viewer
			if (moAnnMgr != null)
			{
				// The offset is removed before unscaling because screen coordinates were scaled
				// first and offset second. Swapping the two steps would shift the rectangle by the
				// offset multiplied by the zoom.
				moAnnRect = AnnotationHelper.UnOffSetRect(poInitialRect, moAnnMgr.OffsetX, moAnnMgr.OffsetY);
				moAnnRect = AnnotationHelper.GetUnScaledRect(moAnnRect, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);
			}

			//Allocate memory for rectangles to be used as handles
			moHandles = new List<Rectangle>(8);

			moFramePen = DrawAPI.CreatePen(2, 1, 0);
		}

		//Public Properties
		public AnnotationManager AnnotationManager
		{
			get { return moAnnMgr; }
			set { moAnnMgr = value; }
		}

		public Rectangle AnnRect
		{
			get { return moAnnRect; }
			set { moAnnRect = value; }
		}

		protected Rectangle FrameRect
		{
			get { return moFrameRect; }
			set { moFrameRect = value; }
		}

		public Color Color
		{
			get { return moColor; }
			set { moColor = value; }
		}

		public int BorderWidth
		{
			get { return miBorderWidth; }
			set { miBorderWidth = value; }
		}

		public int ID
		{
			get { return miID; }
			set { miID = value; }
		}

		public int DocVersionID
		{
			get { return miDocVersionID; }
			set { miDocVersionID = value; }
		}

		public Point Location
		{
			get { return moAnnRect.Location; }
		}

		public bool Selected
		{
			get { return mbSelected; }
			set { mbSelected = value; }
		}

		public virtual UIAnnotationType Type
		{
			//'Default behavior is to return an unknown shape code (zero). This can be overridden by
			//'derived classes.
			get { return default; }
		}

		public int ZOrder
		{
			get { return miZOrder; }
			set { miZOrder = value; }
		}

		public string Text
		{
			get { return msText; }
			set { msText = value; }
		}

		public int PageNumber
		{
			get { return miPageNumber; }
			set { miPageNumber = value; }
		}

		public string Creator
		{
			get { return msCreatedByUser; }
			set { msCreatedByUser = value; }
		}

		public System.DateTime CreatedDate
		{
			get { return mdtCreatedDate; }
			set { mdtCreatedDate = value; }
		}

		protected nint FramePen
		{
			get { return moFramePen; }
		}

		public virtual void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly)
		{
		}

		/// <summary>
		/// Commits the last dragged frame, which is in screen coordinates, back into the unscaled
		/// AnnRect. FrameRect is then emptied so the next PaintFrame has no old frame to erase.
		/// </summary>
		public void UpdateSize(int piHandleID, Size poChangedSize)
		{
			var loRect = AnnotationHelper.UnOffSetRect(moFrameRect, moAnnMgr.OffsetX, moAnnMgr.OffsetY);
			moAnnRect = AnnotationHelper.GetUnScaledRect(loRect, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);
			moFrameRect = Rectangle.Empty;
		}

		public virtual void PaintAnn()
		{
		}

		public void PaintHandles()
		{
			Rectangle loRect = Rectangle.Empty;
			int liLeft = 0;
			int liTop = 0;

			//Obtain the scaled rect of the Annotation for painting the handles
			var loAnnRect = AnnotationHelper.GetScaledRect(moAnnRect, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);

			//Clear the existing collection everytime PaintHandles is executed
			moHandles.Clear();

			//Paint a rectangle of size HANDLESIZE x HANDLESIZE at all 8 points on the annotation
			for (int liCount = 1; liCount <= 8; liCount++)
			{
				// Handle numbering is 1 top-left, 2 top-right, 3 bottom-right, 4 bottom-left, 5
				// top-middle, 6 middle-right, 7 bottom-middle and 8 middle-left. IsPointInHandle
				// returns these same numbers.
				switch (liCount) {
					case 1:
					case 4:
					case 8:
						// Left and top handles sit just outside the rectangle, ending exactly on
						// its edge. Right and bottom handles start on the edge.
						liLeft = loAnnRect.Left - AnnotationHelper.HandleSize;
						break;
					case 2:
					case 3:
					case 6:
						liLeft = loAnnRect.Right;
						break;
					default:
						// The middle handle is centred on the edge. With Left 10, Right 50 and
						// HandleSize 6, it starts at (10+50-6)/2 = 27 and spans 27 to 33 around
						// 30.
						liLeft = (loAnnRect.Left + loAnnRect.Right - AnnotationHelper.HandleSize) / 2;
						break;
				}

				switch (liCount) {
					case 1:
					case 2:
					case 5:
						liTop = loAnnRect.Top - AnnotationHelper.HandleSize;
						break;
					case 3:
					case 4:
					case 7:
						liTop = loAnnRect.Bottom;
						break;
					default:
						liTop = (loAnnRect.Top + loAnnRect.Bottom - AnnotationHelper.HandleSize) / 2;
						break;
				}

				//Offset the handle rectangles and paint them. While painting on the graphics surface, focus must be kept
				//on the top-bottom-left-right co-ordinates of the page
				loRect = new Rectangle(liLeft + moAnnMgr.OffsetX, liTop + moAnnMgr.OffsetY, AnnotationHelper.HandleSize, AnnotationHelper.HandleSize);
				moAnnMgr.GraphicSurface.FillRectangle(Brushes.Black, loRect);

				//Store the individual rectangles of the handles in the handles collection.
				moHandles.Add(loRect);
			}
		}

		/// <summary>
		/// 	Method for determing whether the cursor is over an annotation, in order to provide hit testing.
		/// </summary>
		/// <param name="poPoint"></param>
		/// <returns>True if the cursor is over an annotation, False otherwise</returns>
		public bool IsPointContained(Point poPoint)
		{
			//Obtain the scaled rect of a Annotation
			var loAnnRect = AnnotationHelper.GetScaledRect(moAnnRect, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);
			// The point is compared in screen coordinates, so callers pass mouse coordinates as
			// they are.
			loAnnRect = AnnotationHelper.OffSetRect(loAnnRect, moAnnMgr.OffsetX, moAnnMgr.OffsetY);

			//Find out whether the point is contained inside the annotation rectangle
			return loAnnRect.Contains(poPoint);
		}

		/// <summary>
		/// 	Method for determing whether the cursor is over the resizer handles of an annotation, in order to provide hit testing.
		/// </summary>
		/// <param name="poPoint"></param>
		/// <returns>The 1-based ID of the handle under the cursor, 0 otherwise</returns>
		public int IsPointInHandle(Point poPoint)
		{
			var liHandleID = 0;

			Point loPoint = Point.Empty;

			// Returns 0 when handles have never been painted. Where handles overlap, the lowest
			// number wins.
			if (moHandles.Count > 0)
			{
				for (int i = 0; i < moHandles.Count; i++)
				{
					loPoint = poPoint;

					if (moHandles[i].Contains(loPoint))
					{
						liHandleID = i + 1;
						break;
					}
				}
			}

			return liHandleID;
		}
	}
}
