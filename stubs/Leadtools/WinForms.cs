// Stand-in for the LEADTOOLS imaging library, namespace Leadtools.WinForms: the image viewer (a
// scrolling panel that paints a RasterImage with zoom, fit modes, panning, zoom and region
// rectangles), the thumbnail list and the pan viewer. Written from the program's callers only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Leadtools.WinForms
{
    /// <summary>What a left-button drag in the viewer does. MagnifyGlass has no lens here: it does nothing.</summary>
    public enum RasterViewerInteractiveMode { None = 0, Pan = 1, Scale = 2, Region = 3, MagnifyGlass = 4 }

    /// <summary>The drag of an interactive pan or zoom, in client coordinates.</summary>
    public class RasterViewerLineEventArgs : EventArgs
    {
        public RasterViewerLineEventArgs(Point poBegin, Point poEnd) { Begin = poBegin; End = poEnd; }
        public Point Begin { get; private set; }
        public Point End { get; private set; }
    }

    /// <summary>
    /// Paints Image inside a scrolling panel. The scale is the size mode's fit (1 for None and
    /// Normal) times ScaleFactor; Transform maps image pixels to client pixels, and
    /// PhysicalViewRectangle is where the image lies in the client area.
    /// </summary>
    public class RasterImageViewer : ScrollableControl
    {
        private RasterImage moImage;
        private RasterPaintSizeMode meSizeMode = RasterPaintSizeMode.Normal;
        private double mdScaleFactor = 1.0;
        private int miUpdateLevel;
        private BorderStyle meBorderStyle = BorderStyle.Fixed3D;
        private Point moDragStart;
        private Point moDragLast;
        private bool mbDragging;
        private Rectangle moRubberBand = Rectangle.Empty;

        public RasterImageViewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AutoScroll = true;
            FrameColor = Color.Black;
            FrameShadowColor = Color.Gray;
            PaintProperties = RasterPaintProperties.Default;
        }

        public event EventHandler<RasterViewerLineEventArgs> InteractivePan;
        public event EventHandler<RasterViewerLineEventArgs> InteractiveScale;
        public event PaintEventHandler PostImagePaint;
        public event EventHandler ScrollViewer;
        public event EventHandler ScaleFactorChanged;
        public event EventHandler SizeModeChanged;

        #region Properties
        public RasterImage Image
        {
            get { return moImage; }
            set
            {
                if (moImage != null) { moImage.Changed -= Image_Changed; }
                moImage = value;
                if (moImage != null) { moImage.Changed += Image_Changed; }
                UpdateView();
            }
        }

        public RasterPaintSizeMode SizeMode
        {
            get { return meSizeMode; }
            set
            {
                if (meSizeMode == value) { return; }
                meSizeMode = value;
                UpdateView();
                if (SizeModeChanged != null) { SizeModeChanged(this, EventArgs.Empty); }
            }
        }

        /// <summary>Zoom on top of the size mode; 1 = no zoom.</summary>
        public double ScaleFactor
        {
            get { return mdScaleFactor; }
            set
            {
                if (value <= 0) { throw new ArgumentOutOfRangeException("ScaleFactor"); }
                if (mdScaleFactor == value) { return; }
                mdScaleFactor = value;
                UpdateView();
                if (ScaleFactorChanged != null) { ScaleFactorChanged(this, EventArgs.Empty); }
            }
        }

        public double CurrentXScaleFactor { get { return FitScale().Width * mdScaleFactor; } }
        public double CurrentYScaleFactor { get { return FitScale().Height * mdScaleFactor; } }

        public RasterPaintAlignMode HorizontalAlignMode { get; set; }
        public RasterPaintAlignMode VerticalAlignMode { get; set; }
        public RasterViewerInteractiveMode InteractiveMode { get; set; }
        /// <summary>
        /// OnPaint never reads PaintProperties and always draws with high-quality bicubic
        /// interpolation; LEADTOOLS paints according to the properties set.
        /// </summary>
        public RasterPaintProperties PaintProperties { get; set; }
        public SizeF FrameSize { get; set; }
        public Color FrameColor { get; set; }
        public bool FramesIsPartOfImage { get; set; }
        /// <summary>
        /// In this stub FrameShadowSize, FrameShadowColor, FramesIsPartOfImage and
        /// EnableScrollingInterface are only stored. No shadow is painted, and the frame is one
        /// rectangle just outside the image, drawn with a pen as wide as the larger of FrameSize's
        /// sides. LEADTOOLS draws the shadow and honours these settings.
        /// </summary>
        public SizeF FrameShadowSize { get; set; }
        public Color FrameShadowColor { get; set; }
        public bool EnableScrollingInterface { get; set; }

        public BorderStyle BorderStyle
        {
            get { return meBorderStyle; }
            set { meBorderStyle = value; UpdateStyles(); Invalidate(); }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams loParams = base.CreateParams;
                if (meBorderStyle == BorderStyle.FixedSingle) { loParams.Style |= 0x00800000; }
                else if (meBorderStyle == BorderStyle.Fixed3D) { loParams.ExStyle |= 0x00000200; }
                return loParams;
            }
        }

        /// <summary>Where the image is painted, in client coordinates.</summary>
        public Rectangle PhysicalViewRectangle
        {
            get
            {
                if (moImage == null) { return Rectangle.Empty; }
                Size loSize = ScaledSize();
                Rectangle loClient = ClientRectangle;
                int liX = Align(HorizontalAlignMode, loClient.Width, loSize.Width) + AutoScrollPosition.X;
                int liY = Align(VerticalAlignMode, loClient.Height, loSize.Height) + AutoScrollPosition.Y;
                return new Rectangle(liX, liY, loSize.Width, loSize.Height);
            }
        }

        /// <summary>Image pixels to client pixels: the current scale, then the image's place.</summary>
        public Matrix Transform
        {
            get
            {
                Rectangle loView = PhysicalViewRectangle;
                return new Matrix((float)CurrentXScaleFactor, 0, 0, (float)CurrentYScaleFactor, loView.X, loView.Y);
            }
        }

        /// <summary>The scrolled-to point of the image; a negative coordinate keeps that axis where it is.</summary>
        public Point ScrollPosition
        {
            get { return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y); }
            set
            {
                Point loNow = ScrollPosition;
                AutoScrollPosition = new Point(value.X < 0 ? loNow.X : value.X, value.Y < 0 ? loNow.Y : value.Y);
                Invalidate();
                OnScrollViewer();
            }
        }
        #endregion

        public void BeginUpdate() { miUpdateLevel++; }

        public void EndUpdate()
        {
            if (miUpdateLevel > 0) { miUpdateLevel--; }
            UpdateView();
        }

        #region Layout
        private static int Align(RasterPaintAlignMode peMode, int piRoom, int piSize)
        {
            if (piSize >= piRoom || peMode == RasterPaintAlignMode.Near) { return 0; }
            return peMode == RasterPaintAlignMode.Center ? (piRoom - piSize) / 2 : piRoom - piSize;
        }

        /// <summary>The scale the size mode gives before ScaleFactor.</summary>
        private SizeF FitScale()
        {
            if (moImage == null) { return new SizeF(1, 1); }
            Size loRoom = ClientSize;
            float lfX = (float)loRoom.Width / moImage.Width, lfY = (float)loRoom.Height / moImage.Height;
            switch (meSizeMode)
            {
                case RasterPaintSizeMode.Fit:
                    float lfFit = Math.Min(1, Math.Min(lfX, lfY));
                    return new SizeF(lfFit, lfFit);
                case RasterPaintSizeMode.FitAlways:
                    float lfAlways = Math.Min(lfX, lfY);
                    return new SizeF(lfAlways, lfAlways);
                case RasterPaintSizeMode.FitWidth:
                    return new SizeF(lfX, lfX);
                case RasterPaintSizeMode.Stretch:
                    return new SizeF(lfX, lfY);
                default:
                    return new SizeF(1, 1);
            }
        }

        private Size ScaledSize()
        {
            return new Size(Math.Max(1, (int)Math.Round(moImage.Width * CurrentXScaleFactor)), Math.Max(1, (int)Math.Round(moImage.Height * CurrentYScaleFactor)));
        }

        private void UpdateView()
        {
            if (miUpdateLevel > 0) { return; }
            AutoScrollMinSize = moImage == null ? Size.Empty : ScaledSize();
            Invalidate();
        }

        private void Image_Changed(object sender, EventArgs e) { UpdateView(); }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateView();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
            OnScrollViewer();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Invalidate();
            OnScrollViewer();
        }

        private void OnScrollViewer() { if (ScrollViewer != null) { ScrollViewer(this, EventArgs.Empty); } }
        #endregion

        #region Paint
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (moImage != null && moImage.PageCount > 0)
            {
                Rectangle loView = PhysicalViewRectangle;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                e.Graphics.DrawImage(moImage.Bitmap, loView);
                if (FrameSize.Width > 0 || FrameSize.Height > 0)
                {
                    using (Pen loPen = new Pen(FrameColor, Math.Max(FrameSize.Width, FrameSize.Height)))
                    {
                        e.Graphics.DrawRectangle(loPen, loView.X - 1, loView.Y - 1, loView.Width + 1, loView.Height + 1);
                    }
                }
                if (moImage.HasRegion)
                {
                    Rectangle loRegion = ToClient(moImage.GetRegionBounds(null));
                    using (Pen loPen = new Pen(Color.Black) { DashStyle = DashStyle.Dash }) { e.Graphics.DrawRectangle(loPen, loRegion); }
                }
            }
            if (!moRubberBand.IsEmpty) { ControlPaint.DrawFocusRectangle(e.Graphics, moRubberBand); }
            if (PostImagePaint != null) { PostImagePaint(this, e); }
            base.OnPaint(e);
        }

        private Rectangle ToClient(Rectangle poImageRect)
        {
            Point[] laPoints = { poImageRect.Location, new Point(poImageRect.Right, poImageRect.Bottom) };
            using (Matrix loTransform = Transform) { loTransform.TransformPoints(laPoints); }
            return Rectangle.FromLTRB(laPoints[0].X, laPoints[0].Y, laPoints[1].X, laPoints[1].Y);
        }

        private Rectangle ToImage(Rectangle poClientRect)
        {
            Point[] laPoints = { poClientRect.Location, new Point(poClientRect.Right, poClientRect.Bottom) };
            using (Matrix loTransform = Transform)
            {
                loTransform.Invert();
                loTransform.TransformPoints(laPoints);
            }
            return Rectangle.FromLTRB(laPoints[0].X, laPoints[0].Y, laPoints[1].X, laPoints[1].Y);
        }
        #endregion

        #region Interactive modes
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || moImage == null || InteractiveMode == RasterViewerInteractiveMode.None
                || InteractiveMode == RasterViewerInteractiveMode.MagnifyGlass) { return; }
            mbDragging = true;
            moDragStart = moDragLast = e.Location;
            Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // GDI+ draws no XOR frames: while a button is held the picture is painted again before the
            // handlers draw the frame of a drag on it, which takes the last one away.
            if (e.Button != MouseButtons.None) { Refresh(); }
            base.OnMouseMove(e);
            if (!mbDragging) { return; }
            if (InteractiveMode == RasterViewerInteractiveMode.Pan)
            {
                Point loScroll = ScrollPosition;
                AutoScrollPosition = new Point(loScroll.X - (e.X - moDragLast.X), loScroll.Y - (e.Y - moDragLast.Y));
                Invalidate();
                if (InteractivePan != null) { InteractivePan(this, new RasterViewerLineEventArgs(moDragLast, e.Location)); }
            }
            else
            {
                moRubberBand = Rectangle.FromLTRB(Math.Min(moDragStart.X, e.X), Math.Min(moDragStart.Y, e.Y), Math.Max(moDragStart.X, e.X), Math.Max(moDragStart.Y, e.Y));
                Invalidate();
            }
            moDragLast = e.Location;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (mbDragging)
            {
                mbDragging = false;
                Capture = false;
                Rectangle loBand = moRubberBand;
                moRubberBand = Rectangle.Empty;
                if (loBand.Width > 2 && loBand.Height > 2)
                {
                    if (InteractiveMode == RasterViewerInteractiveMode.Region)
                    {
                        moImage.SetRegion(ToImage(loBand));
                    }
                    else if (InteractiveMode == RasterViewerInteractiveMode.Scale)
                    {
                        // Zooms so that the dragged rectangle fills the window, then scrolls to it.
                        Rectangle loImageRect = ToImage(loBand);
                        double ldZoom = Math.Min((double)ClientSize.Width / loBand.Width, (double)ClientSize.Height / loBand.Height);
                        ScaleFactor = mdScaleFactor * ldZoom;
                        ScrollPosition = new Point((int)(loImageRect.X * CurrentXScaleFactor), (int)(loImageRect.Y * CurrentYScaleFactor));
                        if (InteractiveScale != null) { InteractiveScale(this, new RasterViewerLineEventArgs(moDragStart, e.Location)); }
                    }
                }
            }
            base.OnMouseUp(e);
            Invalidate();
        }
        #endregion
    }

    /// <summary>A plain pan window: a frame in RectangleColor laid over a thumbnail. Only its frame is
    /// part of the control, so the thumbnail under it stays visible.</summary>
    public class RasterImagePanViewer : Control
    {
        public RasterImagePanViewer()
        {
            RectangleColor = Color.Red;
            ImageColor = Color.Black;
        }

        public BorderStyle BorderStyle { get; set; }
        public Color RectangleColor { get; set; }
        /// <summary>
        /// ImageColor and BorderStyle are only stored here. The control paints nothing but a ring
        /// in RectangleColor; the LEADTOOLS pan viewer draws the image and a border itself.
        /// </summary>
        public Color ImageColor { get; set; }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Region loRing = new Region(new Rectangle(0, 0, Width, Height));
            if (Width > 4 && Height > 4) { loRing.Exclude(new Rectangle(2, 2, Width - 4, Height - 4)); }
            Region = loRing;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush loBrush = new SolidBrush(RectangleColor)) { e.Graphics.FillRectangle(loBrush, ClientRectangle); }
            base.OnPaint(e);
        }
    }

    public enum RasterImageListViewStyle { Thumbnails = 0, LargeIcons = 1, NoWrap = 2 }

    public enum RasterImageListSelectionMode { Single = 0 }

    public enum RasterImageListScrollStyle { Scroll = 0, Both = 1 }

    public class RasterImageListItem
    {
        public RasterImageListItem(RasterImage poImage, int piPage, string psText)
        {
            Image = poImage;
            Page = piPage;
            Text = psText;
        }

        public RasterImage Image { get; private set; }
        public int Page { get; private set; }
        public string Text { get; set; }
        public object Tag { get; set; }

        internal RasterImageList List;
        private bool mbSelected;

        /// <summary>Setting it in code does not raise SelectedIndexChanged.</summary>
        public bool Selected
        {
            get { return mbSelected; }
            set
            {
                mbSelected = value;
                if (List != null) { List.Invalidate(); }
            }
        }
    }

    /// <summary>Raised for each item painted; when handled, the handler paints the whole item.</summary>
    public class RasterImageListDrawItemEventArgs : EventArgs
    {
        public RasterImageListDrawItemEventArgs(Graphics poGraphics, RasterImageListItem poItem, Rectangle poBounds)
        {
            Graphics = poGraphics;
            Item = poItem;
            Bounds = poBounds;
        }

        public Graphics Graphics { get; private set; }
        public RasterImageListItem Item { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public class RasterImageListItemCollection : List<RasterImageListItem>
    {
        private readonly RasterImageList moList;
        internal RasterImageListItemCollection(RasterImageList poList) { moList = poList; }

        public new void Add(RasterImageListItem poItem)
        {
            poItem.List = moList;
            base.Add(poItem);
            moList.Relayout();
        }

        public new void Clear()
        {
            if (moList.AutoDisposeImages) { foreach (RasterImageListItem loItem in this) { if (loItem.Image != null) { loItem.Image.Dispose(); } } }
            base.Clear();
            moList.Relayout();
        }
    }

    /// <summary>The selected items, in list order. Clear unselects them.</summary>
    public class RasterImageListSelectedItems
    {
        private readonly RasterImageList moList;
        internal RasterImageListSelectedItems(RasterImageList poList) { moList = poList; }

        private List<RasterImageListItem> Items { get { return moList.Items.FindAll(i => i.Selected); } }
        public int Count { get { return Items.Count; } }
        public RasterImageListItem this[int piIndex] { get { return Items[piIndex]; } }
        public void Clear() { moList.SelectAll(false); }
    }

    /// <summary>
    /// A scrolling list of thumbnails laid out in rows of ItemSize cells (one column for NoWrap).
    /// A click selects one item and raises SelectedIndexChanged.
    /// </summary>
    public class RasterImageList : ScrollableControl
    {
        public RasterImageList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AutoScroll = true;
            Items = new RasterImageListItemCollection(this);
            SelectedItems = new RasterImageListSelectedItems(this);
            ItemSize = new Size(100, 100);
            ItemImageSize = new Size(90, 90);
            ItemSpacingSize = new Size(10, 10);
            ItemBackColor = SystemColors.Control;
            ItemForeColor = SystemColors.ControlText;
            ItemSelectedBackColor = SystemColors.Highlight;
            ItemSelectedForeColor = SystemColors.HighlightText;
            PaintProperties = RasterPaintProperties.Default;
        }

        public event EventHandler<RasterImageListDrawItemEventArgs> DrawItem;
        public event EventHandler SelectedIndexChanged;
        public new event EventHandler Scroll;

        public RasterImageListItemCollection Items { get; private set; }
        public RasterImageListSelectedItems SelectedItems { get; private set; }

        #region Designer properties
        /// <summary>
        /// In this stub the properties in this region are only stored and change nothing. There is
        /// no keyboard handling, no rubber-band or multiple selection, and no sorting. Setting
        /// TopIndex does not scroll, and item and image borders are not drawn. LEADTOOLS acts on
        /// each of these settings.
        /// </summary>
        public bool AutoDeselectItems { get; set; }
        public bool AutoDisposeImages { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public bool DoubleBuffer { get; set; }
        public bool EnableKeyboard { get; set; }
        public bool EnableRubberBandSelection { get; set; }
        public Color ItemBackColor { get; set; }
        public BorderStyle ItemBorderStyle { get; set; }
        public Color ItemForeColor { get; set; }
        public BorderStyle ItemImageBorderStyle { get; set; }
        public Size ItemImageSize { get; set; }
        public Color ItemSelectedBackColor { get; set; }
        public Color ItemSelectedForeColor { get; set; }
        public Size ItemSpacingSize { get; set; }
        public RasterPaintProperties PaintProperties { get; set; }
        public RasterImageListScrollStyle ScrollStyle { get; set; }
        public RasterImageListSelectionMode SelectionMode { get; set; }
        public RasterImage SelectUserImage { get; set; }
        public bool ShowItemText { get; set; }
        public SortOrder Sorting { get; set; }
        public int TopIndex { get; set; }
        public bool UseDpi { get; set; }
        #endregion

        private Size miItemSize;
        public Size ItemSize
        {
            get { return miItemSize; }
            set { miItemSize = value; Relayout(); }
        }

        private RasterImageListViewStyle meViewStyle;
        public RasterImageListViewStyle ViewStyle
        {
            get { return meViewStyle; }
            set { meViewStyle = value; Relayout(); }
        }

        private int Columns
        {
            get
            {
                if (meViewStyle == RasterImageListViewStyle.NoWrap) { return 1; }
                return Math.Max(1, (ClientSize.Width - ItemSpacingSize.Width) / (ItemSize.Width + ItemSpacingSize.Width));
            }
        }

        internal void Relayout()
        {
            if (Items == null) { return; }
            int liRows = (Items.Count + Columns - 1) / Columns;
            // As wide as its columns: with no width, Mono's scroll bars fail on a list narrower than a scroll bar.
            AutoScrollMinSize = new Size(ItemSpacingSize.Width + Columns * (ItemSize.Width + ItemSpacingSize.Width), ItemSpacingSize.Height + liRows * (ItemSize.Height + ItemSpacingSize.Height));
            Invalidate();
        }

        /// <summary>The item's cell in client coordinates.</summary>
        public Rectangle GetItemRectangle(RasterImageListItem poItem)
        {
            int liIndex = Items.IndexOf(poItem);
            if (liIndex < 0) { return Rectangle.Empty; }
            int liColumns = Columns;
            return new Rectangle(ItemSpacingSize.Width + (liIndex % liColumns) * (ItemSize.Width + ItemSpacingSize.Width) + AutoScrollPosition.X,
                ItemSpacingSize.Height + (liIndex / liColumns) * (ItemSize.Height + ItemSpacingSize.Height) + AutoScrollPosition.Y,
                ItemSize.Width, ItemSize.Height);
        }

        public void EnsureVisible(int piIndex)
        {
            if (piIndex < 0 || piIndex >= Items.Count) { return; }
            Rectangle loRect = GetItemRectangle(Items[piIndex]);
            if (loRect.Top < 0 || loRect.Bottom > ClientSize.Height)
            {
                AutoScrollPosition = new Point(-AutoScrollPosition.X, loRect.Top - AutoScrollPosition.Y - ItemSpacingSize.Height);
                Invalidate();
            }
        }

        public void SelectAll(bool pbSelect)
        {
            foreach (RasterImageListItem loItem in Items) { loItem.Selected = pbSelect; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
            if (Scroll != null) { Scroll(this, EventArgs.Empty); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            RasterImageListItem loHit = Items.Find(i => GetItemRectangle(i).Contains(e.Location));
            if (loHit == null || loHit.Selected) { return; }
            SelectAll(false);
            loHit.Selected = true;
            if (SelectedIndexChanged != null) { SelectedIndexChanged(this, EventArgs.Empty); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            foreach (RasterImageListItem loItem in Items)
            {
                Rectangle loCell = GetItemRectangle(loItem);
                if (!loCell.IntersectsWith(e.ClipRectangle)) { continue; }
                if (DrawItem != null)
                {
                    DrawItem(this, new RasterImageListDrawItemEventArgs(e.Graphics, loItem, loCell));
                    continue;
                }
                using (Brush loBack = new SolidBrush(loItem.Selected ? ItemSelectedBackColor : ItemBackColor)) { e.Graphics.FillRectangle(loBack, loCell); }
                if (loItem.Image != null && loItem.Image.PageCount > 0)
                {
                    RasterImage loImage = loItem.Image;
                    float lfScale = Math.Min(1f, Math.Min((float)ItemImageSize.Width / loImage.Width, (float)ItemImageSize.Height / loImage.Height));
                    Size loSize = new Size((int)(loImage.Width * lfScale), (int)(loImage.Height * lfScale));
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    e.Graphics.DrawImage(loImage.Bitmap, new Rectangle(loCell.X + (loCell.Width - loSize.Width) / 2, loCell.Y + (loCell.Height - loSize.Height) / 2, loSize.Width, loSize.Height));
                }
                if (ShowItemText && !String.IsNullOrEmpty(loItem.Text))
                {
                    TextRenderer.DrawText(e.Graphics, loItem.Text, Font, loCell, loItem.Selected ? ItemSelectedForeColor : ItemForeColor, TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter);
                }
            }
            base.OnPaint(e);
        }
    }
}
