using System.Drawing;
using RENRATO.DMS.Annotations;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class ViewerTests
    {
        [Fact]
        public void RectangleDrawnAtZoomTwoIsKeptInPagePixelsAndFollowsTheZoom()
        {
            using (Bitmap loSurface = new Bitmap(200, 200))
            using (Graphics loGraphics = Graphics.FromImage(loSurface))
            {
                loGraphics.Clear(Color.White);
                AnnotationManager loMgr = new AnnotationManager(loGraphics);
                loMgr.ShowUserInfo = false;
                // The page is shown at zoom 2, scrolled so that page (0, 0) is at screen (10, 20).
                loMgr.UpdateScaleFactor(2, 2);
                loMgr.UpdateOffsets(10, 20);

                // Mouse down at screen (30, 40), dragged by (40, 20) on the bottom-right handle.
                AnnBounded loAnn = loMgr.CreateBoundedAnnotation(UIAnnotationType.Rectangle, new Rectangle(30, 40, 0, 0));
                loAnn.PaintFrame(AnnotationHelper.BottomRight, new Size(40, 20), false);
                loAnn.PaintFrame(AnnotationHelper.BottomRight, new Size(40, 20), true);
                loAnn.UpdateSize(AnnotationHelper.BottomRight, new Size(40, 20));
                Assert.Equal(Rectangle.FromLTRB(10, 10, 30, 20), loAnn.AnnRect);

                loAnn.ID = 7;
                loAnn.PageNumber = 1;
                loAnn.Color = Color.Red;
                loAnn.BorderWidth = 1;
                loMgr.AddAnnotation(loAnn);
                loGraphics.Clear(Color.White);
                loMgr.Repaint();
                loGraphics.Flush();
                Assert.Equal(Color.Red.ToArgb(), loSurface.GetPixel(30, 50).ToArgb());
                Assert.Equal(7, loMgr.IsPointInAnnotation(new Point(50, 50)));
                Assert.Equal(-1, loMgr.IsPointInAnnotation(new Point(80, 50)));

                // At zoom 1 with no scroll the same rectangle sits on its page pixels; another page
                // shows nothing.
                loMgr.UpdateScaleFactor(1, 1);
                loMgr.UpdateOffsets(0, 0);
                loGraphics.Clear(Color.White);
                loMgr.Repaint();
                loGraphics.Flush();
                Assert.Equal(Color.Red.ToArgb(), loSurface.GetPixel(10, 15).ToArgb());
                Assert.Equal(Color.White.ToArgb(), loSurface.GetPixel(30, 50).ToArgb());
                loMgr.CurrentPageNumber = 2;
                Assert.Equal(-1, loMgr.IsPointInAnnotation(new Point(20, 15)));
            }
        }
    }
}
