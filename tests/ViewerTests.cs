/*
 * Each test that needs data builds a fresh SDK session in its own temporary folder. The session
 * reads the metadata, logs in as superadmin, migrates a data database and its cache from the
 * datadb templates, makes a default file store and adds a two-page TIFF, plus a two-page PDF when
 * asked. Tests drive the annotation manager on a bitmap, the file view controller and file viewers
 * on shown forms, and the image editor, whose private fields, handlers and methods are reached by
 * reflection. Outcomes are checked by reading annotations back through the SDK wrapper and by
 * reloading saved files with LEADTOOLS codecs or PdfSharp. The edition global is restored in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using dmsHelper;
using idms20;
using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.Annotations;
using RENRATO.DMS.FileViewControllerFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.Imaging;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// Annotations of the viewers: drawn through the annotation manager on a drawing surface, saved
    /// per page through the SDK on the stand-in engine and read back.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own folder
        /// name, which Dispose removes afterwards.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "ViewerTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by NewTwoPageTiffDocument; stays null in tests that never call it, which is why
        /// Dispose checks it.
        /// </summary>
        private SDKWrapper moWrapper;
        private MetaDataManager moMetaData;

        /// <summary>
        /// Called by xUnit after each test. The wrapper is disposed before its folder is deleted.
        /// </summary>
        public void Dispose()
        {
            if (moWrapper != null) moWrapper.Dispose();
            // An IOException while deleting is ignored, so cleanup never fails the test. A folder
            // that was never created is covered by this as well.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        [Fact]
        public void RectangleDrawnAtZoomTwoIsKeptInPagePixelsAndFollowsTheZoom()
        {
            using (Bitmap loSurface = new Bitmap(200, 200))
            using (Graphics loGraphics = Graphics.FromImage(loSurface))
            {
                loGraphics.Clear(Color.White);
                AnnotationManager loMgr = new AnnotationManager(loGraphics);
                // User information is turned off here, so the red pixel checks below see only the
                // rectangle.
                loMgr.ShowUserInfo = false;
                // The page is shown at zoom 2, scrolled so that page (0, 0) is at screen (10, 20).
                loMgr.UpdateScaleFactor(2, 2);
                // Screen = offset + page × scale, so page = (screen − offset) / scale.
                loMgr.UpdateOffsets(10, 20);

                // The drag runs from screen (30, 40) to (70, 60).
                AnnBounded loAnn = Drag(loMgr, UIAnnotationType.Rectangle, new Point(30, 40), new Size(40, 20));
                // (30 − 10) / 2 = 10 and (40 − 20) / 2 = 10 give the top left; (70 − 10) / 2 = 30
                // and (60 − 20) / 2 = 20 give the bottom right.
                Assert.Equal(Rectangle.FromLTRB(10, 10, 30, 20), loAnn.AnnRect);

                loAnn.ID = 7;
                loAnn.PageNumber = 1;
                loAnn.Color = Color.Red;
                loMgr.AddAnnotation(loAnn);
                loGraphics.Clear(Color.White);
                loMgr.Repaint();
                loGraphics.Flush();
                // Screen (30, 50) is 10 + 2 × 10 and 20 + 2 × 15, the page point (10, 15) on the
                // rectangle's left edge, which is drawn red.
                Assert.Equal(Color.Red.ToArgb(), loSurface.GetPixel(30, 50).ToArgb());
                // (50, 50) lies inside the screen rectangle (30, 40)–(70, 60), so the ID 7 is
                // returned; (80, 50) lies right of it, so −1 is returned.
                Assert.Equal(7, loMgr.IsPointInAnnotation(new Point(50, 50)));
                Assert.Equal(-1, loMgr.IsPointInAnnotation(new Point(80, 50)));

                // At zoom 1 with no scroll the same rectangle sits on its page pixels; another page
                // shows nothing.
                loMgr.UpdateScaleFactor(1, 1);
                loMgr.UpdateOffsets(0, 0);
                loGraphics.Clear(Color.White);
                loMgr.Repaint();
                loGraphics.Flush();
                // At zoom 1 with no offset the page point (10, 15) is the screen point, on the
                // left edge again.
                Assert.Equal(Color.Red.ToArgb(), loSurface.GetPixel(10, 15).ToArgb());
                // The old screen position (30, 50) now falls outside the rectangle, below its
                // bottom edge at 20.
                Assert.Equal(Color.White.ToArgb(), loSurface.GetPixel(30, 50).ToArgb());
                loMgr.CurrentPageNumber = 2;
                // (20, 15) is inside the rectangle, but the annotation belongs to page 1, so the
                // hit test on page 2 finds nothing.
                Assert.Equal(-1, loMgr.IsPointInAnnotation(new Point(20, 15)));
            }
        }

        /// <summary>
        /// The document is paged through the controller first. Annotations are then drawn at zoom
        /// 0.5, saved per page under the current version, and reloaded into a new manager to
        /// compare every stored property.
        /// </summary>
        [Fact]
        public void DocumentOpensThroughTheFileViewControllerAndItsAnnotationsAreSavedAndReadBack()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            IDocument loDocument = moWrapper.GetDocument(liDocumentID);
            // Annotations are stored against the version's OID, not the document ID.
            int liVersionID = loDocument.CurrentVersion.OID;
            // The document opens through the file view controller in the image viewer, as the
            // document view previews it, and pages forward.
            using (Form loForm = new Form())
            {
                loForm.Show();
                IFileViewController loController = FileViewControllerClassFactory.CreateFileViewController();
                loController.Initialize(moMetaData, moWrapper, loForm);
                // The document ID is passed as a string in Document mode.
                loController.Paint(liDocumentID.ToString(), ViewerMode.Document, true, true);
                RasterImageViewer loViewer = FindViewer(loForm);
                // Page 1 was saved at 400 × 300.
                Assert.Equal(400, loViewer.Image.Width);
                loController.PaintPage(2);
                // Page 2 was saved at 300 × 400, so the width changes after paging.
                Assert.Equal(300, loViewer.Image.Width);
            }

            using (Bitmap loSurface = new Bitmap(300, 300))
            using (Graphics loGraphics = Graphics.FromImage(loSurface))
            {
                AnnotationManager loMgr = new AnnotationManager(loGraphics);
                // With no offset, every page coordinate below is the screen coordinate doubled.
                loMgr.UpdateScaleFactor(0.5, 0.5);
                // The screen rectangle (10, 10)–(60, 35) becomes (20, 20)–(120, 70) in page
                // pixels. It is moved before the reload, so only its second position is checked.
                AnnBounded loRect = Drag(loMgr, UIAnnotationType.Rectangle, new Point(10, 10), new Size(50, 25));
                loRect.Color = Color.Blue;
                loRect.BorderWidth = 3;
                // The Note type builds an AnnNote, so the cast holds. The note spans screen (100,
                // 100)–(160, 130).
                AnnNote loNote = (AnnNote)Drag(loMgr, UIAnnotationType.Note, new Point(100, 100), new Size(60, 30));
                loNote.Text = "check the total";
                loNote.AnnFont = new Font("Arial", 10, FontStyle.Bold);
                // A line dragged from screen (20, 150) to (80, 120): its end points are kept.
                AnnUnBounded loLine = loMgr.CreateUnBoundedAnnotation(UIAnnotationType.Line, new Point(20, 150));
                // The line is drawn and then sized with the same handle and offset, ending at
                // screen (80, 120).
                loLine.PaintFrame(2, new Size(60, -30), false);
                loLine.UpdateSize(2, new Size(60, -30));
                loLine.Color = Color.Green;
                loLine.BorderWidth = 2;
                // Each annotation needs a page and a version before it is saved. The ID the save
                // returns is written back, so the reload can be looked up by it.
                foreach (IAnnotation loAnn in new IAnnotation[] { loRect, loNote, loLine })
                {
                    loAnn.PageNumber = 1;
                    loAnn.DocVersionID = liVersionID;
                    // A first save returns a new positive ID.
                    int liID = AnnotationHelper.SaveAnnotationToDB(moWrapper, loAnn);
                    Assert.True(liID > 0);
                    loAnn.ID = liID;
                }

                // Moved after saving: the second save updates the same annotation.
                loRect.AnnRect = new Rectangle(40, 40, 100, 50);
                // Saving an annotation that already has an ID returns that same ID instead of a
                // new one.
                Assert.Equal(loRect.ID, AnnotationHelper.SaveAnnotationToDB(moWrapper, loRect));

                AnnotationManager loReopened = new AnnotationManager(loGraphics);
                // Loading by version ID replaces whatever the manager held; the count is 3 even
                // though this manager started empty.
                loReopened.LoadAnnotations(moWrapper, liVersionID);
                Assert.Equal(3, loReopened.Annotations.Count);
                // The loaded annotations are indexed by the IDs the saves returned, and a line
                // comes back as an AnnLine.
                AnnLine loLine2 = (AnnLine)loReopened.Annotations[loLine.ID];
                // The start (20, 150) doubled is (40, 300); the end (20 + 60, 150 − 30) = (80,
                // 120) doubled is (160, 240).
                Assert.Equal(new Point(40, 300), loLine2.StartPoint);
                Assert.Equal(new Point(160, 240), loLine2.EndPoint);
                Assert.Equal(2, loLine2.BorderWidth);
                Assert.Equal(Color.Green.ToArgb(), loLine2.Color.ToArgb());
                AnnRectangle loRect2 = (AnnRectangle)loReopened.Annotations[loRect.ID];
                // The rectangle comes back at the position set after the move, not at the dragged
                // (20, 20)–(120, 70).
                Assert.Equal(new Rectangle(40, 40, 100, 50), loRect2.AnnRect);
                Assert.Equal(Color.Blue.ToArgb(), loRect2.Color.ToArgb());
                Assert.Equal(3, loRect2.BorderWidth);
                Assert.Equal(1, loRect2.PageNumber);
                Assert.Equal(liVersionID, loRect2.DocVersionID);
                // Creator is the user logged in by NewTwoPageTiffDocument.
                Assert.Equal("superadmin", loRect2.Creator);
                AnnNote loNote2 = (AnnNote)loReopened.Annotations[loNote.ID];
                // The note's screen corners (100, 100) and (160, 130) doubled give (200, 200) and
                // (320, 260).
                Assert.Equal(Rectangle.FromLTRB(200, 200, 320, 260), loNote2.AnnRect);
                Assert.Equal("check the total", loNote2.Text);
                Assert.True(loNote2.AnnFont.Bold);
                Assert.Equal(10f, loNote2.AnnFont.Size);

                // Another version of the document has none.
                loReopened.LoadAnnotations(moWrapper, liVersionID + 1000);
                // A version ID with no annotations yields an empty collection after the load, so
                // the earlier three are not kept.
                Assert.Empty(loReopened.Annotations);
            }
        }

        /// <summary>
        /// The annotation is saved before the editor opens, and the editor is then saved once. The
        /// annotation must stay a single row, filed under the current version and not under the
        /// document's ID.
        /// </summary>
        [Fact]
        public void ImageEditorSavesAnnotationsOnceUnderTheDocumentsCurrentVersion()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            string lsFile = Path.Combine(msFolder, "two.tif");
            // a second version, so that the document's and its current version's IDs differ
            Assert.True(moWrapper.CheckoutDocument(liDocumentID) && moWrapper.CheckInDocument(liDocumentID, lsFile));
            int liVersionID = moWrapper.GetDocument(liDocumentID).CurrentVersion.OID;
            // The IDs must differ, or the two reads below could not tell the document's ID from
            // the version's.
            Assert.NotEqual(liDocumentID, liVersionID);
            using (Bitmap loSurface = new Bitmap(300, 300))
            using (Graphics loGraphics = Graphics.FromImage(loSurface))
            {
                AnnBounded loRect = Drag(new AnnotationManager(loGraphics), UIAnnotationType.Rectangle, new Point(10, 10), new Size(50, 25));
                loRect.PageNumber = 1;
                loRect.DocVersionID = liVersionID;
                Assert.True(AnnotationHelper.SaveAnnotationToDB(moWrapper, loRect) > 0);
            }

            // opened in the editor and saved: the annotation stays, once, on its version
            OpenInTheImageEditorAndSave(lsFile, liDocumentID, 1, null);
            // Exactly one annotation, so the editor's save neither dropped nor duplicated the one
            // saved earlier.
            Assert.Equal(1, moWrapper.GetAnnotations(liVersionID, -1, new List<int>()).Count);
            Assert.Equal(0, moWrapper.GetAnnotations(liDocumentID, -1, new List<int>()).Count);
        }

        /// <summary>
        /// The rectangle is drawn inside the editor, and the editor is saved twice. A single row
        /// must result.
        /// </summary>
        [Fact]
        public void ImageEditorSavedTwiceWritesTheAnnotationDrawnInItOnce()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            string lsFile = Path.Combine(msFolder, "two.tif");
            int liVersionID = moWrapper.GetDocument(liDocumentID).CurrentVersion.OID;
            // a rectangle dragged on the picture with Ann Rectangle, through the editor's handlers of its viewer's mouse;
            // then Save, and Save Checkin, which saves before it checks in
            OpenInTheImageEditorAndSave(lsFile, liDocumentID, 2, loEditor =>
            {
                BindingFlags leFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                // miivImage is the editor's viewer; its mouse handlers expect it as the sender.
                RasterImageViewer loViewer = (RasterImageViewer)typeof(ImageEditor).GetField("miivImage", leFlags).GetValue(loEditor);
                // Starts 10 pixels inside the area where the image is shown, so the mouse-down
                // lands on the picture.
                Point loStart = loViewer.PhysicalViewRectangle.Location + new Size(10, 10);
                // The editor's rectangle tool is selected before the drag.
                typeof(ImageEditor).GetMethod("SetAnnotationType", leFlags).Invoke(loEditor, new object[] { UIAnnotationType.Rectangle });
                // The handlers run in down, move, up order, as a real drag calls them.
                foreach (string lsHandler in new[] { "miivImage_MouseDown", "miivImage_MouseMove", "miivImage_MouseUp" })
                {
                    // Mouse-down is at the start; move and up are 40 right and 30 down from it.
                    Point lo = lsHandler == "miivImage_MouseDown" ? loStart : loStart + new Size(40, 30);
                    typeof(ImageEditor).GetMethod(lsHandler, leFlags).Invoke(loEditor, new object[] { loViewer, new MouseEventArgs(MouseButtons.Left, 1, lo.X, lo.Y, 0) });
                }
            });
            // Two saves still leave one stored annotation.
            Assert.Equal(1, moWrapper.GetAnnotations(liVersionID, -1, new List<int>()).Count);
        }

        /// <summary>
        /// Three annotations get IDs from GenerateUniqueAnnotationID one right after another and
        /// are saved once. Three rows must result, so no two of them may share an ID.
        /// </summary>
        [Fact]
        public void ImageEditorGivesAnnotationsDrawnAtOneTimeOfDayTheirOwnIDs()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            int liVersionID = moWrapper.GetDocument(liDocumentID).CurrentVersion.OID;
            // three rectangles added one after another as mouse-up adds them, at one hour + minute + second + millisecond, then Save
            OpenInTheImageEditorAndSave(Path.Combine(msFolder, "two.tif"), liDocumentID, 1, loEditor =>
            {
                BindingFlags leFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                AnnotationManager loMgr = (AnnotationManager)typeof(ImageEditor).GetField("moAnnotationMgr", leFlags).GetValue(loEditor);
                for (int i = 0; i < 3; i++)
                {
                    // GetNewAnnotation builds a rectangle at each point, 20 pixels lower each
                    // time.
                    IAnnotation loAnn = (IAnnotation)typeof(ImageEditor).GetMethod("GetNewAnnotation", leFlags).Invoke(loEditor, new object[] { UIAnnotationType.Rectangle, new Point(10, 10 + 20 * i) });
                    // Each ID comes from the editor's generator in quick succession, the case
                    // where IDs built from the time of day could collide.
                    loAnn.ID = (int)typeof(ImageEditor).GetMethod("GenerateUniqueAnnotationID", leFlags).Invoke(loEditor, null);
                    loMgr.AddAnnotation(loAnn);
                }
            });
            // Three rows, one for each annotation added.
            Assert.Equal(3, moWrapper.GetAnnotations(liVersionID, -1, new List<int>()).Count);
        }

        /// <summary>
        /// The same drag as the rectangle test, but with the arrow tool selected.
        /// </summary>
        [Fact]
        public void ImageEditorLeavesThePictureAsItWasWhenAnnArrowIsDragged()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            int liVersionID = moWrapper.GetDocument(liDocumentID).CurrentVersion.OID;
            // Ann Arrow, a drag on the picture, then Save: the annotation manager builds no arrow
            OpenInTheImageEditorAndSave(Path.Combine(msFolder, "two.tif"), liDocumentID, 1, loEditor =>
            {
                BindingFlags leFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                RasterImageViewer loViewer = (RasterImageViewer)typeof(ImageEditor).GetField("miivImage", leFlags).GetValue(loEditor);
                Point loStart = loViewer.PhysicalViewRectangle.Location + new Size(10, 10);
                typeof(ImageEditor).GetMethod("SetAnnotationType", leFlags).Invoke(loEditor, new object[] { UIAnnotationType.Arrow });
                foreach (string lsHandler in new[] { "miivImage_MouseDown", "miivImage_MouseMove", "miivImage_MouseUp" })
                {
                    Point lo = lsHandler == "miivImage_MouseDown" ? loStart : loStart + new Size(40, 30);
                    typeof(ImageEditor).GetMethod(lsHandler, leFlags).Invoke(loEditor, new object[] { loViewer, new MouseEventArgs(MouseButtons.Left, 1, lo.X, lo.Y, 0) });
                }
            });
            // No annotation is saved after the arrow drag.
            Assert.Equal(0, moWrapper.GetAnnotations(liVersionID, -1, new List<int>()).Count);
        }

        /// <summary>
        /// Flips are checked on the saved file rather than on the screen.
        /// </summary>
        [Fact]
        public void ImageEditorSavesThePageFlippedEachWay()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            string lsFile = Path.Combine(msFolder, "two.tif");
            // a red corner drawn at the top left of page 1, then Flip Horizontal, Flip Vertical and Save
            OpenInTheImageEditorAndSave(lsFile, liDocumentID, 1, loEditor =>
            {
                BindingFlags leFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                // The drawing goes straight into the viewer's RasterImage, which holds page 1 (400
                // × 300).
                RasterImage loImage = ((RasterImageViewer)typeof(ImageEditor).GetField("miivImage", leFlags).GetValue(loEditor)).Image;
                // The red square covers x 0–9 and y 0–9.
                using (RasterImageGdiPlusGraphicsContainer loContainer = loImage.CreateGdiPlusGraphics()) loContainer.Graphics.FillRectangle(Brushes.Red, 0, 0, 10, 10);
                // Per the step above, true flips horizontally and false flips vertically. The
                // square moves to x 390–399, then to y 290–299.
                typeof(ImageEditor).GetMethod("Flip", leFlags).Invoke(loEditor, new object[] { true });
                typeof(ImageEditor).GetMethod("Flip", leFlags).Invoke(loEditor, new object[] { false });
            });
            RasterCodecs.Startup();
            using (RasterCodecs loCodecs = new RasterCodecs())
            using (Bitmap loPage = (Bitmap)loCodecs.Load(lsFile).ConvertToGdiPlusImage())
            {
                // (395, 295) falls inside the square's final place, bottom right.
                Assert.Equal(Color.Red.ToArgb(), loPage.GetPixel(395, 295).ToArgb());
                // These two corners would hold the square had only one of the flips been saved.
                Assert.NotEqual(Color.Red.ToArgb(), loPage.GetPixel(395, 5).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), loPage.GetPixel(5, 295).ToArgb());
            }
            RasterCodecs.Shutdown();
        }

        /// <summary>
        /// Page 1 is edited, the page 2 thumbnail is clicked, and then the editor saves. The saved
        /// file must keep page 1's edit.
        /// </summary>
        [Fact]
        public void ImageEditorKeepsThePageEditedBeforeAnotherThumbnailIsClicked()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            string lsFile = Path.Combine(msFolder, "two.tif");
            // a red corner drawn at the top left of page 1, Flip Horizontal, a click on page 2's thumbnail, then Save
            OpenInTheImageEditorAndSave(lsFile, liDocumentID, 1, loEditor =>
            {
                BindingFlags leFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                RasterImage loImage = ((RasterImageViewer)typeof(ImageEditor).GetField("miivImage", leFlags).GetValue(loEditor)).Image;
                using (RasterImageGdiPlusGraphicsContainer loContainer = loImage.CreateGdiPlusGraphics()) loContainer.Graphics.FillRectangle(Brushes.Red, 0, 0, 10, 10);
                typeof(ImageEditor).GetMethod("Flip", leFlags).Invoke(loEditor, new object[] { true });
                // mrilThumbs holds one thumbnail per page; item 1 is page 2.
                RasterImageList loThumbs = (RasterImageList)typeof(ImageEditor).GetField("mrilThumbs", leFlags).GetValue(loEditor);
                // The click lands 5 pixels inside the thumbnail's rectangle.
                Point loAt = loThumbs.GetItemRectangle(loThumbs.Items[1]).Location + new Size(5, 5);
                // OnMouseDown is protected on Control, so reflection on the Control type is needed
                // to raise it on the list.
                typeof(Control).GetMethod("OnMouseDown", leFlags).Invoke(loThumbs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, loAt.X, loAt.Y, 0) });
            });
            RasterCodecs.Startup();
            // Loads only page 1: the first and last page arguments are both 1.
            using (RasterCodecs loCodecs = new RasterCodecs())
            using (Bitmap loPage = (Bitmap)loCodecs.Load(lsFile, 0, CodecsLoadByteOrder.BgrOrGray, 1, 1).ConvertToGdiPlusImage())
            {
                // After one horizontal flip the square sits at x 390–399, y 0–9, the top right.
                Assert.Equal(Color.Red.ToArgb(), loPage.GetPixel(395, 5).ToArgb());
            }
            RasterCodecs.Shutdown();
        }

        /// <summary>
        /// Disposing the editor with an unsaved rotation raises frmSavePrompt. A timer answers it,
        /// and the test checks that the rotation reached the file.
        /// </summary>
        [Fact]
        public void ImageEditorDisposedWithAnUnsavedEditSavesItWhenThePromptSaysYes()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            string lsFile = Path.Combine(msFolder, "two.tif");
            BindingFlags leFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            ImageEditor loEditor = new ImageEditor();
            loEditor.Initialize(moMetaData, moWrapper);
            loEditor.Show();
            loEditor.Open(lsFile, liDocumentID);
            // page 1 (400 x 300) turned a quarter, then the editor disposed; its prompt is answered Yes
            typeof(ImageEditor).GetMethod("Rotate", leFlags).Invoke(loEditor, new object[] { 9000 });
            // A Windows Forms timer ticks on this thread only while a message loop runs, so it can
            // reach the prompt while Dispose waits on it.
            using (Timer loTimer = new Timer { Interval = 100 })
            {
                // Each tick scans the open forms. The timer stops once the prompt is found, so it
                // is answered only once.
                loTimer.Tick += (s, e) =>
                {
                    foreach (Form loForm in Application.OpenForms)
                    {
                        if (!(loForm is frmSavePrompt)) continue;
                        loTimer.Stop();
                        // Clicks OK with the option set that the prompt starts with.
                        typeof(frmSavePrompt).GetMethod("ubtnOK_Click", leFlags).Invoke(loForm, new object[] { null, EventArgs.Empty });
                        break;
                    }
                };
                loTimer.Start();
                // Dispose is where the prompt appears, and it returns only after the prompt has
                // been answered.
                loEditor.Dispose();
            }
            RasterCodecs.Startup();
            using (RasterCodecs loCodecs = new RasterCodecs())
            {
                CodecsImageInfo loInfo = loCodecs.GetInformation(lsFile, true);
                // A quarter turn of the 400 × 300 page gives 300 wide by 400 high. The page count
                // is still 2.
                Assert.Equal(new[] { 2, 300, 400 }, new[] { loInfo.TotalPages, loInfo.Width, loInfo.Height });
            }
            RasterCodecs.Shutdown();
        }

        /// <summary>
        /// Opens the PDF document through the image viewer from the class factory, passing true as
        /// the last Initialize flag.
        /// </summary>
        [Fact]
        public void ImageViewerWithItsNavigatorOpensATwoPagePdf()
        {
            int liDocumentID = NewTwoPagePdfDocument();
            using (Form loForm = new Form())
            {
                loForm.Show();
                IFileViewer loViewer = RENRATO.DMS.ClassFactory.FileViewerClassFactory.CreateFileViewer("fvImageViewer");
                // The next test passes false for this flag.
                loViewer.Initialize(moMetaData, moWrapper, loForm, true, true);
                Assert.True(loViewer.Load(liDocumentID.ToString(), ViewerMode.Document));
                Assert.NotNull(FindViewer(loForm).Image);
            }
        }

        /// <summary>
        /// After loading, page 2 is shown and the viewer must still hold an image.
        /// </summary>
        [Fact]
        public void ImageViewerShowsPageTwoOfAPdf()
        {
            int liDocumentID = NewTwoPagePdfDocument();
            using (Form loForm = new Form())
            {
                loForm.Show();
                IFileViewer loViewer = RENRATO.DMS.ClassFactory.FileViewerClassFactory.CreateFileViewer("fvImageViewer");
                loViewer.Initialize(moMetaData, moWrapper, loForm, true, false);
                Assert.True(loViewer.Load(liDocumentID.ToString(), ViewerMode.Document));
                loViewer.ShowPage(2);
                Assert.NotNull(FindViewer(loForm).Image);
            }
        }

        /// <summary>
        /// The office viewer first fails on a missing file and then succeeds on a real one. Its
        /// no-preview panel must hide and its framer control must show.
        /// </summary>
        [Fact]
        public void OfficeViewerShowsAFileThatLoadsAfterOneThatFailed()
        {
            string lsFile = Path.Combine(msFolder, "letter.doc");
            Directory.CreateDirectory(msFolder);
            File.WriteAllText(lsFile, "letter");
            using (Form loForm = new Form())
            {
                loForm.Show();
                IFileViewer loViewer = RENRATO.DMS.ClassFactory.FileViewerClassFactory.CreateFileViewer("fvOfficeFileViewer");
                loViewer.Initialize(null, null, loForm, true, false);
                // gone.doc is never created, so this load fails.
                loViewer.Load(Path.Combine(msFolder, "gone.doc"), ViewerMode.File);
                // Controls.Find searches recursively and takes the first match by name.
                Assert.True(((Panel)loForm.Controls.Find("pnlNoPreview", true)[0]).Visible);
                // The second load is of a file that exists, in the same viewer instance.
                loViewer.Load(lsFile, ViewerMode.File);
                Assert.False(((Panel)loForm.Controls.Find("pnlNoPreview", true)[0]).Visible);
                Assert.True(loForm.Controls.Find("axFramer", true)[0].Visible);
            }
        }

        /// <summary>
        /// Each viewer loads a document first and then a file. Its link must open the file, not the
        /// document.
        /// </summary>
        [Fact]
        public void OfficeAndUnsupportedViewerLinksOpenTheFileShownAfterADocument()
        {
            int liDocumentID = NewTwoPageTiffDocument();
            // A file that runs as its own application and notes what was opened.
            string lsFile = Path.Combine(msFolder, "letter.doc"), lsOpened = Path.Combine(msFolder, "opened.txt");
            // Written as a shell script, the file records $0, the path it was started by, into
            // opened.txt.
            File.WriteAllText(lsFile, "#!/bin/sh\necho \"$0\" > '" + lsOpened + "'\n");
            // chmod makes the script executable, so the test needs a host where chmod exists.
            System.Diagnostics.Process.Start("chmod", "+x " + lsFile).WaitForExit();
            // The two viewer IDs each get their own form and their own viewer.
            foreach (string lsViewerID in new[] { "fvOfficeFileViewer", "fvUnsupported" })
            using (Form loForm = new Form())
            {
                // The previous viewer's record is removed, so only this viewer's launch can
                // satisfy the check.
                File.Delete(lsOpened);
                loForm.Show();
                IFileViewer loViewer = RENRATO.DMS.ClassFactory.FileViewerClassFactory.CreateFileViewer(lsViewerID);
                loViewer.Initialize(moMetaData, moWrapper, loForm, true, false);
                // The document is loaded before the file, so the link has to follow the later
                // load.
                loViewer.Load(liDocumentID.ToString(), ViewerMode.Document);
                loViewer.Load(lsFile, ViewerMode.File);
                // lnklblApp_Click is private and is invoked with a null sender. The helper's first
                // result must be null.
                string[] laShown = GlobalsTests.ShowInErrorBox(() => loViewer.GetType().GetMethod("lnklblApp_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(loViewer, new object[] { null, EventArgs.Empty }));
                Assert.Null(laShown[0]);
                // The launch completes asynchronously, so the record is polled for up to 50 × 100
                // ms = 5 s.
                for (int i = 0; i < 50 && !File.Exists(lsOpened); i++) System.Threading.Thread.Sleep(100);
                // Trim drops the newline echo writes, leaving the path that was opened.
                Assert.Equal(lsFile, File.ReadAllText(lsOpened).Trim());
            }
        }

        /// <summary>
        /// Sets each annotation type as the viewer's current annotation, then recomputes the mini
        /// toolbar. Burn is enabled only for the rectangle.
        /// </summary>
        [Fact]
        public void ImageViewerOffersToBurnOnlyRectanglesIntoAPdf()
        {
            int liDocumentID = NewTwoPagePdfDocument();
            using (Form loForm = new Form())
            {
                loForm.Show();
                IFileViewer loViewer = RENRATO.DMS.ClassFactory.FileViewerClassFactory.CreateFileViewer("fvImageViewer");
                loViewer.Initialize(moMetaData, moWrapper, loForm, true, false);
                Assert.True(loViewer.Load(liDocumentID.ToString(), ViewerMode.Document));
                AnnotationManager loMgr = new AnnotationManager(loForm.CreateGraphics());
                foreach (UIAnnotationType leType in new[] { UIAnnotationType.Rectangle, UIAnnotationType.Ellipse })
                {
                    // moCurrAnnotation is private; it is set directly so that no drawing is
                    // needed.
                    loViewer.GetType().GetField("moCurrAnnotation", BindingFlags.NonPublic | BindingFlags.Instance)
                        .SetValue(loViewer, loMgr.CreateBoundedAnnotation(leType, new Rectangle(10, 10, 50, 30)));
                    // SetMiniToolbarButtons reads the current annotation to decide which tools are
                    // enabled.
                    loViewer.GetType().GetMethod("SetMiniToolbarButtons", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loViewer, null);
                    Infragistics.Win.UltraWinToolbars.UltraToolbarsManager loTools = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)loViewer.GetType()
                        .GetField("mutmToolbarMgr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loViewer);
                    // Expected true for Rectangle and false for Ellipse.
                    Assert.Equal(leType == UIAnnotationType.Rectangle, loTools.Tools["amiBurnToImage"].SharedProps.Enabled);
                }
            }
        }

        /// <summary>
        /// Burns a rectangle while page 2 is shown, then reopens the PDF file to see which page
        /// gained content.
        /// </summary>
        [Fact]
        public void ImageViewerBurnsARectangleIntoThePdfPageShown()
        {
            int liDocumentID = NewTwoPagePdfDocument();
            using (Form loForm = new Form())
            {
                loForm.Show();
                IFileViewer loViewer = RENRATO.DMS.ClassFactory.FileViewerClassFactory.CreateFileViewer("fvImageViewer");
                loViewer.Initialize(moMetaData, moWrapper, loForm, true, false);
                Assert.True(loViewer.Load(liDocumentID.ToString(), ViewerMode.Document));
                // Page 2 is made the shown page before the burn.
                loViewer.ShowPage(2);
                AnnotationManager loMgr = new AnnotationManager(loForm.CreateGraphics());
                loViewer.GetType().GetMethod("BurnAnnotationToPDF", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(loViewer, new object[] { loMgr.CreateBoundedAnnotation(UIAnnotationType.Rectangle, new Rectangle(10, 10, 50, 30)) });
                // msImageFileName is the PDF file the viewer writes the burn into.
                string lsFile = (string)loViewer.GetType().GetField("msImageFileName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(loViewer);
                PdfSharp.Pdf.PdfDocument loPdf = PdfSharp.Pdf.IO.PdfReader.Open(lsFile, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
                // Both pages were blank. Only the second, the one shown, has a content element
                // afterwards.
                Assert.Equal(new[] { 0, 1 }, new[] { loPdf.Pages[0].Contents.Elements.Count, loPdf.Pages[1].Contents.Elements.Count });
            }
        }

        /// <summary>
        /// Opens the document in the image editor in the Desktop's edition (annotations are saved
        /// in it), runs the step on it, and saves it the given number of times.
        /// </summary>
        private void OpenInTheImageEditorAndSave(string psFile, int piDocumentID, int piSaves, Action<ImageEditor> poStep)
        {
            // The edition is a static global; it is saved here and put back in finally.
            Editions leEdition = Global.AppEdition;
            // The summary above ties saving annotations to this edition.
            Global.AppEdition = Editions.EnterpriseSuite;
            try
            {
                ImageEditor loEditor = new ImageEditor();
                loEditor.Initialize(moMetaData, moWrapper);
                loEditor.Show();
                loEditor.Open(psFile, piDocumentID);
                // The step runs after Open and before any save, so whatever it changes is what
                // gets saved.
                if (poStep != null) poStep(loEditor);
                for (int i = 0; i < piSaves; i++)
                {
                    // Each SaveFile call must return true.
                    Assert.True((bool)typeof(ImageEditor).GetMethod("SaveFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loEditor, null));
                }
            }
            finally
            {
                Global.AppEdition = leEdition;
            }
        }

        /// <summary>
        /// The option count depends on the edition. Checking the last option and pressing OK must
        /// give DialogResult.No in both editions.
        /// </summary>
        [Fact]
        public void EditorSavePromptAnswersNoForItsLastOptionInEveryEdition()
        {
            Editions leEdition = Global.AppEdition;
            try
            {
                // Three options (Yes, OK = save and check in, No) where check-in is offered,
                // two (Yes, No) elsewhere; the last one is No either way.
                foreach (Editions leCase in new Editions[] { Editions.Professional, Editions.EnterpriseSuite })
                {
                    // frmSavePrompt reads the edition, so it is set before the prompt is created.
                    Global.AppEdition = leCase;
                    using (frmSavePrompt loPrompt = new frmSavePrompt())
                    {
                        loPrompt.Show();
                        UltraOptionSet loOptions = (UltraOptionSet)loPrompt.Controls.Find("uosSaveOptions", true)[0];
                        // Professional shows 3 options and EnterpriseSuite shows 2.
                        Assert.Equal(leCase == Editions.Professional ? 3 : 2, loOptions.Items.Count);
                        // The last index is Items.Count − 1, whichever of the two counts applies.
                        loOptions.CheckedIndex = loOptions.Items.Count - 1;
                        // ubtnOK_Click is private and is invoked directly instead of clicking the
                        // button.
                        typeof(frmSavePrompt).GetMethod("ubtnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(loPrompt, new object[] { null, EventArgs.Empty });
                        Assert.Equal(DialogResult.No, loPrompt.DialogResult);
                    }
                }
            }
            finally
            {
                Global.AppEdition = leEdition;
            }
        }

        /// <summary>Mouse down at a screen point, dragged by a size on the bottom-right handle, released.</summary>
        private static AnnBounded Drag(AnnotationManager poMgr, UIAnnotationType peType, Point poStart, Size poDrag)
        {
            // The annotation starts as an empty rectangle at the screen start point. The manager's
            // scale and offsets turn it into page pixels, as the zoom test's trace shows.
            AnnBounded loAnn = poMgr.CreateBoundedAnnotation(peType, new Rectangle(poStart, Size.Empty));
            loAnn.PaintFrame(AnnotationHelper.BottomRight, poDrag, false);
            loAnn.PaintFrame(AnnotationHelper.BottomRight, poDrag, true);
            // UpdateSize fixes the annotation's rectangle from the drag. The PaintFrame calls
            // before it only draw the frame.
            loAnn.UpdateSize(AnnotationHelper.BottomRight, poDrag);
            return loAnn;
        }

        /// <summary>
        /// Depth-first search that returns the first RasterImageViewer under the control, or null.
        /// </summary>
        private static RasterImageViewer FindViewer(Control poParent)
        {
            foreach (Control loChild in poParent.Controls)
            {
                // If a child is not a viewer, its own children are searched.
                RasterImageViewer loViewer = loChild as RasterImageViewer ?? FindViewer(loChild);
                if (loViewer != null) return loViewer;
            }
            return null;
        }

        /// <summary>The data database of NewTwoPageTiffDocument with a two-page PDF added to it.</summary>
        private int NewTwoPagePdfDocument()
        {
            // Called for its setup only: session, database and store. The TIFF's document ID is
            // discarded.
            NewTwoPageTiffDocument();
            // Written to the same folder as the TIFF.
            string lsPdf = Path.Combine(msFolder, "two.pdf");
            PdfSharp.Pdf.PdfDocument loPdf = new PdfSharp.Pdf.PdfDocument();
            loPdf.AddPage();
            loPdf.AddPage();
            loPdf.Save(lsPdf);
            // Added with the same entity type and "Disk" argument as the TIFF, and its new
            // document ID is returned.
            return moWrapper.AddDocument(lsPdf, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
        }

        /// <summary>Reads the metadata as the programs do, logs in, makes a data database with a file store and adds a two-page TIFF to it.</summary>
        private int NewTwoPageTiffDocument()
        {
            // The images folder lies under _img next to the test binaries.
            Global.AppImagesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_img");
            // The wrapper and its files live in the test's own folder, and each call replaces both
            // fields.
            moWrapper = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moMetaData = new MetaDataManager(moWrapper);
            // CreateMetaDataCollections is a private static method of the connection manager's
            // Program. It must return true before the login.
            Assert.True((bool)typeof(RENRATO.DMS.ConnectionManager.frmConnectionManager).Assembly.GetType("RENRATO.DMS.ConnectionManager.Program")
                .GetMethod("CreateMetaDataCollections", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { moMetaData, moWrapper }));
            // Later checks expect superadmin as the creator of annotations.
            moWrapper.Login("superadmin", "superadmin", false);
            // User settings need the logged-in user's ID, so they come after Login.
            moMetaData.LoadUserSystemSettings(moWrapper.LoggedInUser.UserID);
            // The template is datadb.dqt in the test folder.
            CDBConnector loTemplate = new CDBConnector();
            loTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            loTemplate.DBLocation = msFolder;
            loTemplate.DBName = "datadb.dqt";
            // The new database, Scans.gxdb, goes into the Data subfolder under the display name
            // Scans.
            CDBConnector loNew = new CDBConnector();
            loNew.DBType = DBTypeEnum.dqtMSAccessDB;
            loNew.DBLocation = Path.Combine(msFolder, "Data");
            loNew.DBName = "Scans.gxdb";
            loNew.DisplayName = "Scans";
            // MigrateDB builds the new database from the template through the two connection
            // strings and must report success.
            Assert.True(moWrapper.MigrationWrapper.MigrateDB(moWrapper.GenerateConnectionString(loTemplate), moWrapper.GenerateConnectionString(loNew), true));
            // and its thumbnail cache, which the viewer's thumbnails read, as frmNewDB makes it
            loTemplate.DBName = "datadb_cache.dqt";
            // The same connection objects are reused: only the names change, for the cache pair.
            loNew.DBName = "Scans_cache";
            Assert.True(moWrapper.MigrationWrapper.MigrateDB(moWrapper.GenerateConnectionString(loTemplate), moWrapper.GenerateConnectionString(loNew), true));
            // The name goes back to the data database before saving, or the cache would be the
            // database saved and opened.
            loNew.DBName = "Scans.gxdb";
            // The saved connection is what gets opened.
            moWrapper.OpenDB(moWrapper.SaveDB(loNew));
            // The store lives in the Store subfolder.
            CFileStore loStore = moWrapper.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            loStore.FileStoreName = "Store";
            loStore.IsDefaultFileStore = true;
            // A positive result means the store was saved.
            Assert.True(moWrapper.SaveFileStore(loStore) > 0);

            // This path is also where the editor tests later open and reload the file.
            string lsFile = Path.Combine(msFolder, "two.tif");
            RasterCodecs.Startup();
            RasterCodecs loCodecs = new RasterCodecs();
            // Page 1 is 400 × 300 at 24 bits, the size the viewer and flip checks rely on.
            RasterImage loImage = new RasterImage(RasterMemoryFlags.Conventional, 400, 300, 24, RasterByteOrder.Bgr, RasterViewPerspective.TopLeft, null, IntPtr.Zero, 0);
            // Page 2 is 300 × 400, so paging to it changes the width to 300.
            loImage.AddPage(new RasterImage(RasterMemoryFlags.Conventional, 300, 400, 24, RasterByteOrder.Bgr, RasterViewPerspective.TopLeft, null, IntPtr.Zero, 0));
            // Saved as an LZW TIFF from page 1, so both pages are written.
            loCodecs.Save(loImage, lsFile, RasterImageFormat.TifLzw, 0);
            loCodecs.Dispose();
            RasterCodecs.Shutdown();
            // The TIFF is added as a document, and its document ID is returned to the tests.
            return moWrapper.AddDocument(lsFile, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
        }
    }
}
