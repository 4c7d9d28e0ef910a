using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.Annotations
{
	/// <summary>
	/// A straight line kept as a two-point path in unscaled page coordinates. Point 0 is the start
	/// and the last point is the end.
	/// </summary>
	public class AnnUnBounded : IAnnotation
	{
		//Private Fields
		private int miID; //Holds the ID of the Annotation in the database. This ID will be used while saving/retriving the annotation.
		private int miDocVersionID;
		private bool mbSelected; //Indicates whether the annotation has been selected.
		private Color moColor; //Color of the annotation.
		private int miBorderWidth; //Width of the annotation line.
		private int miZOrder; //Used to decide drawing order of annotations.
		private string msText; //The text content of the annotation.
		private int miPageNumber;
		private string msCreatedByUser;
		private System.DateTime mdtCreatedDate;
		private GraphicsPath moFramePath;
		private GraphicsPath moAnnPath;
        private Point moStartPoint;
		private Point moEndPoint;
		private Point moStartFramePoint;
		private Point moEndFramePoint;
		private List<Rectangle> moHandles;
		//Collection of rectangles the size of all handles for this annotation
		private AnnotationManager moAnnMgr; //Reference to the AnnotationManager class

		private nint moFramePen;
		private double mdbSlope;

		//Constructors

		public AnnUnBounded(Point poInitialPoint, AnnotationManager poAnnMgr)
		{
			//Initialize identification
			miID = -1;
			miDocVersionID = 0;
			mbSelected = false;

			//Initialize appearance attributes
			moColor = Color.Black;
			miBorderWidth = 1;
			miZOrder = 0;

			//Initialize reference to the AnnotationManager class
			moAnnMgr = poAnnMgr;

			moStartFramePoint = Point.Empty;
			moEndFramePoint = Point.Empty;
			moFramePath = new GraphicsPath();

            var loPoint = new Point(0, 0);

			//Set the unscaled Anntoation point using the virtual co-ordinate & scaling factors of the viewer
			if (moAnnMgr != null)
			{
				loPoint = AnnotationHelper.UnOffSetPoint(poInitialPoint, moAnnMgr.OffsetX, moAnnMgr.OffsetY);
				loPoint = AnnotationHelper.GetUnScaledPoint(loPoint, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);
			}

			// The path starts with both points at the initial point, a zero-length line, until
			// UpdateSize replaces it.
			var loPoints = new Point[] { loPoint, loPoint };
			var loTypes = new byte[] { (byte)PathPointType.Line, (byte)PathPointType.Line };
			moAnnPath = new GraphicsPath(loPoints, loTypes);

			moStartPoint = loPoint;
			// EndPoint stays empty until UpdateSize runs, even though the path already holds two
			// points.
			moEndPoint = Point.Empty;

			//Allocate memory for rectangles to be used as handles
			moHandles = new List<Rectangle>(2);

			moFramePen = DrawAPI.CreatePen(2, 1, 0);

			mdbSlope = 0;
		}

		//Public Properties
		public AnnotationManager AnnotationManager
		{
			get { return moAnnMgr; }
			set { moAnnMgr = value; }
		}

		public GraphicsPath FramePath
		{
			get { return moFramePath; }
			set { moFramePath = value; }
		}

		public GraphicsPath AnnPath
		{
			get { return moAnnPath; }
			set { moAnnPath = value; }
		}

		public Point StartPoint
		{
			get { return moStartPoint; }
			set {
				moStartPoint = value;
				// The slope is recomputed whenever either endpoint is set, so hit testing follows
				// the new line.
				mdbSlope = GetSlope(moStartPoint, moEndPoint);
			}
		}

		public Point EndPoint
		{
			get { return moEndPoint; }
			set {
				moEndPoint = value;
				mdbSlope = GetSlope(moStartPoint, moEndPoint);
			}
		}

		public Point StartFramePoint
		{
			get { return moStartFramePoint; }
			set { moStartFramePoint = value; }
		}

		public Point EndFramePoint
		{
			get { return moEndFramePoint; }
			set { moEndFramePoint = value; }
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

		protected nint FramePen
		{
			get { return moFramePen; }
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
			get { return moStartPoint; }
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

		public virtual void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly)
		{
		}

		public virtual void PaintAnn()
		{
		}

		public void PaintHandles()
		{
			Rectangle loRect = Rectangle.Empty;
			int liLeft = 0;
			int liTop = 0;

			//Obtain the scaled end points of the Annotation for painting the handles
			var loFirstPoint = AnnotationHelper.GetScaledPoint(Point.Round(moAnnPath.PathPoints[0]), moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);
			var loLastPoint = AnnotationHelper.GetScaledPoint(Point.Round(moAnnPath.GetLastPoint()), moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);

			//Clear the existing collection everytime PaintHandles is executed
			moHandles.Clear();

			//Paint a rectangle of size HANDLESIZE x HANDLESIZE at both end points of the annotation
			for (int liCount = 1; liCount <= 2; liCount++)
			{
				switch (liCount) {
					case 1:
						liLeft = loFirstPoint.X - AnnotationHelper.HandleSize / 2;
						break;
					case 2:
						liLeft = loLastPoint.X - AnnotationHelper.HandleSize / 2;
						break;
				}

				switch (liCount) {
					case 1:
						liTop = loFirstPoint.Y - AnnotationHelper.HandleSize / 2;
						break;
					case 2:
						liTop = loLastPoint.Y - AnnotationHelper.HandleSize / 2;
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

		public void UpdateSize(int piHandleID, Size poChangedSize)
		{
			// Both endpoints come from the frame path in screen coordinates. Each has its offset
			// removed and is then unscaled, the reverse of painting.
			moStartPoint = Point.Round(moFramePath.PathPoints[0]);
			moStartPoint = AnnotationHelper.UnOffSetPoint(moStartPoint, moAnnMgr.OffsetX, moAnnMgr.OffsetY);
			moStartPoint = AnnotationHelper.GetUnScaledPoint(moStartPoint, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);

			moEndPoint = Point.Round(moFramePath.GetLastPoint());
			moEndPoint = AnnotationHelper.UnOffSetPoint(moEndPoint, moAnnMgr.OffsetX, moAnnMgr.OffsetY);
			moEndPoint = AnnotationHelper.GetUnScaledPoint(moEndPoint, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);

			var loPoints = new Point[] {
				moStartPoint,
				moEndPoint
            };
			var loTypes = new byte[] {
				(byte)PathPointType.Start,
				(byte)PathPointType.Line
            };
			moAnnPath = new GraphicsPath(loPoints, loTypes);
			mdbSlope = GetSlope(moStartPoint, moEndPoint);
			// A fresh frame path leaves nothing for the next frame paint to erase.
			moFramePath = new GraphicsPath();
		}

		public bool IsPointContained(Point poPoint)
		{
			var llRetVal = false;

			// The bounds of the unscaled path are scaled and offset so they match mouse
			// coordinates.
			var loRect = Rectangle.Round(moAnnPath.GetBounds());
			loRect = AnnotationHelper.GetScaledRect(loRect, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);
			loRect = AnnotationHelper.OffSetRect(loRect, moAnnMgr.OffsetX, moAnnMgr.OffsetY);

			//If the line is not straight
			if (loRect.Width > 0 && loRect.Height > 0)
			{
				//Determine whether the point is inside the rectangle using the CONTAINS method of the rectangle structure
				if (loRect.Contains(poPoint))
				{
					//Check whether the point lies close to the line by comparing the slope from the start point

					Point loStartPoint = Point.Round(moAnnPath.PathPoints[0]);
					loStartPoint = AnnotationHelper.GetScaledPoint(loStartPoint, moAnnMgr.ZoomFactorX, moAnnMgr.ZoomFactorY);
					loStartPoint = AnnotationHelper.OffSetPoint(loStartPoint, moAnnMgr.OffsetX, moAnnMgr.OffsetY);

					var ldbSlope = GetSlope(loStartPoint, poPoint);
					if (System.Math.Abs(ldbSlope -mdbSlope) <= 2)
					{
						llRetVal = true;
					}
				}
			}
			else if (loRect.Height == 0)
			{
				//It is a horizontal line
				if (System.Math.Abs(poPoint.Y - loRect.Top) <= 5 && poPoint.X >= loRect.Left && poPoint.X <= loRect.Right)
				{
					llRetVal = true;
				}
			}
			else if (loRect.Width == 0)
			{
				//It is a vertical line
				if (System.Math.Abs(poPoint.X - loRect.Left) <= 5 && poPoint.Y >= loRect.Top && poPoint.Y <= loRect.Bottom)
				{
					llRetVal = true;
				}
			}

			return llRetVal;
		}

		public int IsPointInHandle(Point poPoint)
		{
			var liHandleID = 0;

			// Handle 1 is the start point and handle 2 is the end point. Returns 0 before handles
			// are painted, and the first match wins.
			if (moHandles.Count > 0)
			{
				for (int i = 0; i < moHandles.Count; i++)
				{
					if (moHandles[i].Contains(poPoint))
					{
						liHandleID = i + 1;
						break;
					}
				}
			}

			return liHandleID;
		}

		private double GetSlope(Point poPoint1, Point poPoint2)
		{
			double ldbSlope = 0;
			// This is double division, so equal X values give an infinity or NaN rather than an
			// exception. A vertical line's slope is infinite.
			ldbSlope = System.Convert.ToDouble(poPoint2.Y - poPoint1.Y) / System.Convert.ToDouble(poPoint2.X - poPoint1.X);
			return ldbSlope;
		}
	}
}
