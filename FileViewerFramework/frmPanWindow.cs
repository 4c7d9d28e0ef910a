/*
 * Keeps a GDI+ copy of the viewer's image, fitted and centred in the window, and draws a red frame
 * around the part of it that the viewer shows. The window follows the viewer by hooking its Paint
 * event, so every repaint of the viewer also repaints this window. When the form closes, the hook
 * is removed and the copy is disposed. Mouse presses and drags with the left button go through
 * ScrollViewerTo, which turns a window point into a scroll position of the viewer. The copy is
 * taken once, in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Leadtools.WinForms;

namespace RENRATO.DMS.FileViewerFramework
{
    /// <summary>
    /// A small tool window showing the whole page of an image viewer with a frame over the part
    /// that the viewer shows; clicking or dragging in it scrolls the viewer to that spot.
    /// </summary>
    public class frmPanWindow : Form
    {
        private RasterImageViewer moViewer;
        /// <summary>
        /// Null when the viewer had no image at construction; PageRectangle is then empty, and
        /// neither painting nor scrolling does anything.
        /// </summary>
        private Image moPage;

        public frmPanWindow(RasterImageViewer poViewer, Size poSize)
        {
            moViewer = poViewer;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = poSize;
            this.Name = "frmPanWindow";
            this.Text = "Pan";
            this.DoubleBuffered = true;
            if (moViewer.Image != null)
                moPage = moViewer.Image.ConvertToGdiPlusImage();
            moViewer.Paint += new PaintEventHandler(moViewer_Paint);
        }

        /// <summary>Where the page is painted in the window, fitted and centred.</summary>
        private Rectangle PageRectangle
        {
            get
            {
                if (moPage == null)
                    return Rectangle.Empty;
                // Example: a 640x480 client and a 1000x2000 page give a scale of min(0.64, 0.24) =
                // 0.24, a 240x480 size and a rectangle at (200, 0). Casting to int truncates, so
                // the size can be a pixel short.
                float lfScale = Math.Min((float)ClientSize.Width / moPage.Width, (float)ClientSize.Height / moPage.Height);
                Size loSize = new Size((int)(moPage.Width * lfScale), (int)(moPage.Height * lfScale));
                return new Rectangle((ClientSize.Width - loSize.Width) / 2, (ClientSize.Height - loSize.Height) / 2, loSize.Width, loSize.Height);
            }
        }

        private void moViewer_Paint(object sender, PaintEventArgs e)
        {
            // Any repaint of the viewer marks this window for repaint, so the frame keeps up with
            // the view.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle loPageRect = PageRectangle;
            if (loPageRect.IsEmpty)
                return;
            e.Graphics.DrawImage(moPage, loPageRect);

            // The viewer's client area in page pixels, then in window pixels.
            RectangleF loView = new Transformer(moViewer.Transform).RectangleToLogical(moViewer.ClientRectangle);
            float lfScale = (float)loPageRect.Width / moPage.Width;
            RectangleF loFrame = new RectangleF(loPageRect.X + loView.X * lfScale, loPageRect.Y + loView.Y * lfScale,
                loView.Width * lfScale, loView.Height * lfScale);
            // Clips the frame to the drawn page, so a view larger than the page, or one scrolled
            // past its edge, never draws outside it.
            loFrame.Intersect(loPageRect);
            e.Graphics.DrawRectangle(Pens.Red, Rectangle.Round(loFrame));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Press and drag both scroll, so dragging with the left button moves the view
            // continuously.
            if (e.Button == MouseButtons.Left)
                ScrollViewerTo(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
                ScrollViewerTo(e.Location);
        }

        /// <summary>Scrolls the viewer so that the page point under the mouse is in its centre.</summary>
        private void ScrollViewerTo(Point poPoint)
        {
            Rectangle loPageRect = PageRectangle;
            if (loPageRect.IsEmpty)
                return;
            // Converts window pixels to page pixels, then multiplies by the viewer's zoom factors
            // to reach the viewer's scaled pixels. Example: with the page rectangle (200, 0, 240,
            // 480) and a 1000-pixel-wide page, ldScale is 1000/240 ≈ 4.17, and a click at (320,
            // 240) at zoom 0.5 gives ldX = 120·4.17·0.5 = 250 and ldY = 240·4.17·0.5 = 500.
            double ldScale = (double)moPage.Width / loPageRect.Width;
            double ldX = (poPoint.X - loPageRect.X) * ldScale * moViewer.CurrentXScaleFactor;
            double ldY = (poPoint.Y - loPageRect.Y) * ldScale * moViewer.CurrentYScaleFactor;
            // Half the viewer's client size is subtracted so the point lands in the centre; with a
            // 400x300 client, the position above becomes (50, 350). Math.Max keeps it from going
            // negative near the top or left edge.
            moViewer.ScrollPosition = new Point(Math.Max(0, (int)ldX - moViewer.ClientSize.Width / 2),
                Math.Max(0, (int)ldY - moViewer.ClientSize.Height / 2));
            // Repaints at once rather than waiting for the viewer's Paint event.
            Invalidate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added in the constructor. Without it, the viewer would keep calling
            // Invalidate on a closed form.
            moViewer.Paint -= new PaintEventHandler(moViewer_Paint);
            if (moPage != null)
                moPage.Dispose();
            base.OnFormClosed(e);
        }
    }
}
