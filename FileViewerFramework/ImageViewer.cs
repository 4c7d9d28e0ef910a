/*
 * Shows one document, a local file or a fixed start screen in a form that is either docked inside
 * a parent control or floats. It loads raster pages through LEADTOOLS codecs and PDF pages through
 * QuickPDFWrapper, and lets the user zoom, rotate, flip, page through and annotate them.
 * Initialize must run before Load: it builds the form, the viewer control, the toolbars and the
 * thumbnail navigator, and wires every handler. Load then runs LoadImage, PaintImage (thumbnails)
 * and PaintPage (one page), while toolbar commands arrive through moMainTLBController_ItemClicked.
 * The mouse handlers share moCurrAnnotation and the selection flags, and each view change pushes
 * the scale and offsets to the AnnotationManager so saved annotations stay aligned with the
 * picture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Leadtools;
using Leadtools.Codecs;
using Leadtools.ImageProcessing;
using Leadtools.WinForms;
using RENRATO.DMS.Annotations;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.DMSCache;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.Imaging;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.PDFHelper;
using RENRATO.DMS.ToolbarControllerFramework;
using dmsHelper;
using idms20;

namespace RENRATO.DMS.FileViewerFramework
{
	/// <summary>
	/// Pairs the codec startup in the constructor with the shutdown in Dispose, so one instance
	/// should be disposed exactly once after use.
	/// </summary>
	public class ImageViewer : IFileViewer, IDisposable
	{
		#region Private Variables

		const int C_MAX_PREVIEW_FILE_SIZE = 5242880; //5 MB

		/// <summary>
		/// Fixed identifier returned by ID; nothing in this class changes it after construction.
		/// </summary>
		private string msID;
		/// <summary>
		/// True embeds the form as a borderless child that fills the parent; false leaves it as a
		/// separate 800 by 600 window.
		/// </summary>
		private bool mbDocked;
		private MetaDataManager moMetaDataMgr;
		private SDKWrapper moSDKWrapper;
		private IDocument moDocument;		
		/// <summary>
		/// Chooses how page changes happen: with the navigator, thumbnails drive PaintPage; without
		/// it, First, Previous, Next, Last and typed pages raise PageChanged for the host to
		/// handle.
		/// </summary>
		private bool mbShowNavigator;
		private bool mbIsDisposed;
		private IMainToolbarController moMainTLBController;
		/// <summary>
		/// The hosting form; its panels, tab control, toolbar manager and password controls are
		/// reached through this field.
		/// </summary>
		private frmImageViewer mfrmViewer;
		
		private UltraTextEditor mutxtAnnText;
		private UltraToolbarsManager mutmToolbarMgr;

		private ComboBoxTool moZoomComboTool;
		private TextBoxTool moPageTextTool;
		private ComboBoxTool moThicknessComboTool;
		private PopupColorPickerTool moColorPickerTool;

		/// <summary>
		/// Points at the form's thumbnail list only when the navigator is shown; otherwise it stays
		/// unset and must not be touched.
		/// </summary>
		private RasterImageList mrilThumbs;
		private RENRATOImageViewerControl miivImage;
		private RasterCodecs moCodecs;
		private RasterImagePanViewer moPanViewer;
		/// <summary>
		/// Codec information for the loaded file; its TotalPages bounds typed page numbers, the
		/// Last command and the page text, and its format and bit depth are reused when burning
		/// annotations.
		/// </summary>
		private CodecsImageInfo moImageInfo;

		/// <summary>
		/// Created on the first PDF and kept for later PDFs; it holds the currently selected page
		/// that GetPDFImage and BurnAnnotationToPDF work on.
		/// </summary>
		private QuickPDFWrapper moQuickPDFWrapper;

		private ThumbnailGraphics moThumbGraphics;
		/// <summary>
		/// Raised while the thumbnail list is cleared so its SizeChanged and Scroll handlers skip
		/// repositioning the pan viewer over items that are going away.
		/// </summary>
		private bool mbClearingThumbs;
		/// <summary>
		/// Width the navigator tab page returns to when reopened after HideTabs collapsed it.
		/// </summary>
		private int miLastTabPageSize;

		private int miDocumentID;
		/// <summary>
		/// One-based page on display; -1 after a load so the next PaintPage always loads, even for
		/// page 1.
		/// </summary>
		private int miCurrentPageNumber;
		private string msImageFileName;
		/// <summary>
		/// Empty until a password is verified; PaintImage shows the password panel for a protected
		/// PDF while this is empty.
		/// </summary>
		private string msPDFPassword;
		private FileInfo moFileInfo;
		private ViewerMode meViewerMode;

		private AnnotationManager moAnnotationMgr;
		private IAnnotation moCurrAnnotation;
		/// <summary>
		/// Current interaction mode; mouse handlers branch on it to decide between panning, drawing
		/// a new annotation and selecting or moving one.
		/// </summary>
		private ImageViewMode meImageViewMode;
		private UIAnnotationType meAnnotationType;
		/// <summary>
		/// Graphics created from the viewer control in Document mode; it is the annotation
		/// manager's default surface and supplies the DPI used when burning.
		/// </summary>
		private Graphics moGraphics;
		/// <summary>
		/// Mouse-down position in viewer client coordinates; both the drag size in MouseMove and
		/// the final size in MouseUp are measured from it.
		/// </summary>
		private Point moStartPoint;
		private Point moCurrentMouseLocation;
		/// <summary>
		/// Guards against a second move event repainting the frame while one is still being
		/// painted.
		/// </summary>
		private bool mbProcessingMouseMove;
		/// <summary>
		/// Raised while ShowMiniToolbar loads the annotation's color and thickness into the tools,
		/// so the resulting acColor and acThickness clicks do not write those values back.
		/// </summary>
		private bool mbInternalChange;
		private bool mbAnnSelected;
		private bool mbHandleSelected;
		/// <summary>
		/// -1 means no drag target, 0 means the whole annotation is moved, and a positive value is
		/// a resize handle; new lines and arrows start on 2 and bounded shapes on 3.
		/// </summary>
		private int miSelectedHandleID;
		private bool mbNewAnnotation;

		/// <summary>
		/// Hit areas of the three buttons drawn on the Special-mode start screen, in viewer client
		/// coordinates.
		/// </summary>
		private Rectangle moScanRect;
		private Rectangle moAddFileRect;
		private Rectangle moPastRect;

		private bool mbIsPDFFormat;
		private bool mbIsGlobodoxPDF;

		/// <summary>
		/// For Stamp and Signature this holds the chosen stamp ID as text; GetNewAnnotation parses
		/// it back to an integer.
		/// </summary>
		private string msAnnText;

		private ImageEditor moImageEditor;
		#endregion

		#region Public Events
		/// <summary>
		/// Raised with the wanted page number when no navigator is shown, leaving the host to load
		/// that page.
		/// </summary>
		public event EventHandler<PageChangedEventArgs> PageChanged;
		public event EventHandler ScanAndAddFile;
		public event EventHandler AddExistingFile;
		public event EventHandler PasteFileFromClipboard;

		public event EventHandler AnnotationAdded;
		public event EventHandler AnnotationModified;
		public event EventHandler AnnotationDeleted;

		/// <summary>
		/// Forwarded from the image editor opened by DoEditImage.
		/// </summary>
		public event EventHandler FileCheckedIn;
		#endregion

		#region Constructor
		public ImageViewer()
		{
			// Document mode with no loaded document: the ID stays 0 and the file name empty until
			// LoadImage runs.
			msID = "fvImageViewer";
			mbDocked = true;
			moSDKWrapper = null;
			moMetaDataMgr = null;
			moDocument = null;
			miDocumentID = 0;
			msImageFileName = "";

			mbClearingThumbs = false;
			mbNewAnnotation = false;
			mbProcessingMouseMove = false;
			msAnnText = "";

			// The codec toolkit must be started before a RasterCodecs is created; Dispose shuts it
			// down again.
			RasterCodecs.Startup();
			moCodecs = new RasterCodecs();
			moCodecs.LoadImage += new EventHandler<CodecsLoadImageEventArgs>(moCodecs_LoadImage);

			mbIsDisposed = false;
		}
		#endregion

		#region Public Properties
		public string ID
		{
			get { return msID; }
		}

		public bool IsDisposed
		{
			get { return mbIsDisposed; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Must run once before Load: it stores the shared managers, builds the form and viewer
		/// control, paints the toolbars and wires all events. moMetaDataMgr and mutmToolbarMgr are
		/// set before PaintToolbar because the toolbar controller is initialized from them.
		/// </summary>
		public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl, bool pbDocked, bool pbShowNavigator)
		{
			moMetaDataMgr = poMetaDataMgr;
			moSDKWrapper = poSDKWrapper;
			mbDocked = pbDocked;
			mbShowNavigator = pbShowNavigator;

			moThumbGraphics = new ThumbnailGraphics();

			mfrmViewer = new frmImageViewer();
			// Docked: the form becomes a non-top-level child filling poParentControl, so the
			// parent must be a Control or the cast throws.
			if (mbDocked) {
				mfrmViewer.FormBorderStyle = FormBorderStyle.None;
				mfrmViewer.TopLevel = false;
				mfrmViewer.Parent = (Control) poParentControl;
				mfrmViewer.Dock = DockStyle.Fill;
				mfrmViewer.pnlMainContainer.Padding = new Padding(0);
			} else {
				mfrmViewer.Size = new Size(800, 600);
			}

			mutmToolbarMgr = mfrmViewer.utmManager;

			// The thumbnail list and pan viewer are built only here; without the navigator,
			// mrilThumbs and moPanViewer stay unset and ShowPage goes straight to PaintPage.
			if (mbShowNavigator) {
				InitializeThumbControl();
				mfrmViewer.spltVertical.Visible = true;
				mfrmViewer.utcNavigation.Visible = true;
			} else {
				mfrmViewer.utcNavigation.Visible = false;
				mfrmViewer.spltVertical.Visible = false;
			}

			//***** Image Viewer *****
			miivImage = new RENRATOImageViewerControl();
			// Fills the image panel with a white background and a one-pixel light gray frame
			// around the page, and lets the user scroll large pages.
			miivImage.Dock = DockStyle.Fill;
			miivImage.BorderStyle = BorderStyle.None;
			miivImage.BackColor = Color.White;
			miivImage.FrameSize = new SizeF(1.0F, 1.0F);
			miivImage.FrameColor = Color.LightGray;
			miivImage.FramesIsPartOfImage = true;
			miivImage.FrameShadowSize = new SizeF(0.0F, 0.0F);
			miivImage.FrameShadowColor = Color.DarkGray;
			miivImage.AutoScroll = true;
			miivImage.EnableScrollingInterface = true;

			// Gray-scaled GDI+ painting with the palette; the first page opens fitted and
			// centered.
			RasterPaintProperties paintProps = RasterPaintProperties.Default;
			paintProps.PaintDisplayMode = RasterPaintDisplayModeFlags.ScaleToGray;
			paintProps.PaintEngine = RasterPaintEngine.GdiPlus;
			paintProps.UsePaintPalette = true;
			miivImage.PaintProperties = paintProps;
			miivImage.SizeMode = RasterPaintSizeMode.Fit;
			miivImage.HorizontalAlignMode = RasterPaintAlignMode.Center;
			miivImage.VerticalAlignMode = RasterPaintAlignMode.Center;
			// Pan is the starting mode, matching meImageViewMode set below, so a plain drag
			// scrolls the page until another tool is chosen.
			miivImage.InteractiveMode = RasterViewerInteractiveMode.Pan;
			miivImage.Cursor = Desktop.CursorFlatHand;
			// These handlers keep the annotation manager's scale and offsets matched to the
			// viewer, route mouse input to annotation drawing and selection, and keep the zoom box
			// current.
			miivImage.InteractivePan += new EventHandler<RasterViewerLineEventArgs>(miivImage_InteractivePan);
			miivImage.InteractiveScale += new EventHandler<RasterViewerLineEventArgs>(miivImage_InteractiveScale);
			miivImage.MouseDown += new MouseEventHandler(miivImage_MouseDown);
			miivImage.MouseMove += new MouseEventHandler(miivImage_MouseMove);
			miivImage.MouseUp += new MouseEventHandler(miivImage_MouseUp);
			miivImage.KeyDown += new KeyEventHandler(miivImage_KeyDown);
			miivImage.Resize += new EventHandler(miivImage_Resize);
			miivImage.PostImagePaint += new PaintEventHandler(miivImage_PostImagePaint);
			miivImage.ScrollViewer += new EventHandler(miivImage_ScrollViewer);
			miivImage.MouseHover += new EventHandler(miivImage_MouseHover);
			miivImage.MouseDoubleClick += new MouseEventHandler(miivImage_MouseDoubleClick);
			miivImage.ScaleFactorChanged += new EventHandler(miivImage_ScaleFactorChanged);
			miivImage.SizeModeChanged += new EventHandler(miivImage_SizeModeChanged);

			mfrmViewer.pnlImage.Controls.Add(miivImage);
			miivImage.BringToFront();

			//***** Toolbar *****
			mfrmViewer.uflblViewDocument.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(uflblViewDocument_LinkClicked);

			// Needs mutmToolbarMgr from above; it creates the controller that later enables,
			// disables and shows tools by key.
			PaintToolbar();

			meImageViewMode = ImageViewMode.Pan;

			//***** Annotation Textbox *****
			mutxtAnnText = new UltraTextEditor();
			// One hidden editor is reused for every Note and Bookmark text; EditAnnotationText
			// sizes and configures it per annotation type.
			mutxtAnnText.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
			mutxtAnnText.MaxLength = 255;
			mutxtAnnText.Scrollbars = ScrollBars.Vertical;
			mutxtAnnText.Visible = false;
			mutxtAnnText.KeyDown += new KeyEventHandler(mutxtAnnText_KeyDown);
			mutxtAnnText.Validating += new CancelEventHandler(mutxtAnnText_Validating);
			// Parented to the viewer so its Left and Top are viewer client coordinates, the same
			// space EditAnnotationText computes from the annotation.
			mutxtAnnText.Parent = miivImage;

			//***** User Events *****
			mfrmViewer.utcNavigation.Click += new EventHandler(utcNavigation_Click);
			mfrmViewer.utcNavigation.DoubleClick += new EventHandler(utcNavigation_DoubleClick);

			//***** Show/Hide Navigation tabs *****
			mfrmViewer.utcNavigation.TabPageResized += new TabPageResizedEventHandler(utcNavigation_TabPageResized);
			mfrmViewer.ubtnHideTabs.Click += new EventHandler(ubtnHideTabs_Click);

			// ***** Encrypted PDF *****
			mfrmViewer.ubtnOpenPDF.Click += new EventHandler(ubtnOpenPDF_Click);

			// Default width restored by utcNavigation_Click when the tabs are collapsed before the
			// user ever resizes them.
			miLastTabPageSize = 160;
		}

		/// <summary>
		/// Handles the password panel: an empty entry only shows a notice, and a verified password
		/// is stored and the whole document repainted.
		/// </summary>
		private void ubtnOpenPDF_Click(object sender, EventArgs e)
		{
			string lsPassword = mfrmViewer.utxtPDFPassword.Text;

			if (String.IsNullOrEmpty(lsPassword)) {
				MessageBox.Show(StringRes.MustEnterPDFPassword, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			try {
				// A false result leaves msPDFPassword empty and the panel up; decryption and
				// permission failures are shown as messages instead of escaping the click.
				bool lbResult = moQuickPDFWrapper.VerifyPassword(lsPassword);
				if (lbResult) {
					msPDFPassword = lsPassword;
					// PaintImage now sees a non-empty password, so it skips the panel and builds
					// thumbnails and the first page.
					PaintImage(miDocumentID);
				}
			} catch (DecryptFileException ex) {
				MessageBox.Show(ex.Message, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch (NotEnoughPermissionException ex) {
				MessageBox.Show(ex.Message, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Stores the mode before LoadImage because loading branches on it, then sets the zoom box
		/// from the fitted scale once the first page is painted. Always returns true; load failures
		/// surface as exceptions from the calls.
		/// </summary>
		public bool Load(string psDocIDFileName, ViewerMode peViewerMode)
		{
			meViewerMode = peViewerMode;
			LoadImage(psDocIDFileName);
			UpdateZoomValue();
			mfrmViewer.Show();

			return true;
		}

		/// <summary>
		/// Takes a one-based page; with the navigator the matching thumbnail (index page - 1) is
		/// selected and the selection handler is called directly to paint it. A number outside 1 to
		/// the item count is not checked here and fails at the item index.
		/// </summary>
		public void ShowPage(int piPageNumber)
		{
			if (mbShowNavigator) {
				mrilThumbs.SelectAll(false);
				mrilThumbs.Items[piPageNumber - 1].Selected = true;
				mrilThumbs.EnsureVisible(piPageNumber - 1);
				mrilThumbs_SelectedIndexChanged(mrilThumbs, new EventArgs());
			} else {
				PaintPage(piPageNumber);
			}
		}

		/// <summary>
		/// Checks the document out, removes the page from the local file and checks that file back
		/// in. Returns false when checkout fails or any step throws, after showing the error; the
		/// view itself is not repainted here.
		/// </summary>
		public bool DeletePage(int piPageNum)
		{
			bool lbResult = false;

			try {
				if (!moSDKWrapper.CheckoutDocument(moDocument)) { return lbResult; }

				moCodecs.DeletePage(msImageFileName, piPageNum);

				return moSDKWrapper.CheckInDocument((IEntity)moDocument, msImageFileName);
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
				return lbResult;
			}
		}

		/// <summary>
		/// Selects the annotation in the manager, scrolls it into view and prepares a
		/// whole-annotation move (handle 0) for the next drag.
		/// </summary>
		public void SelectAnnotation(int piAnnID)
		{
			moCurrAnnotation = moAnnotationMgr.SelectAnnotation(piAnnID);
			EnsureAnnotationVisible();
			miivImage.Invalidate();

			mbAnnSelected = true;
			miSelectedHandleID = 0;
		}

		/// <summary>
		/// Deletes in the database first and removes from the manager only when that succeeds, so a
		/// failed delete leaves the picture unchanged. The current annotation is dropped only when
		/// it is the one deleted.
		/// </summary>
		public bool DeleteAnnotation(int piAnnID)
		{
			bool lbResult = false;
			try {
				lbResult = moSDKWrapper.DeleteAnnotation(piAnnID);
				if (lbResult) {
					moAnnotationMgr.DeleteAnnotation(piAnnID);
				}
			} catch (lanromexException ex) {
				ErrorDisplay.ShowError(ex);
			}

			if (lbResult) {
				if (moCurrAnnotation != null && piAnnID == moCurrAnnotation.ID) {
					// Clears the viewer's pending mouse state so a hover or drag no longer targets
					// the deleted annotation.
					miivImage.ResetMouseEventArgs();
					moCurrAnnotation = null;
				}
				miivImage.Invalidate();
			}

			return lbResult;
		}

		/// <summary>
		/// Looks the annotation up by ID in the manager's dictionary; an unknown ID throws and is
		/// shown as a critical error instead of propagating.
		/// </summary>
		public void ChangeAnnotationText(int piAnnID, string psAnnText)
		{
			try {
				IAnnotation loAnn = moAnnotationMgr.Annotations[piAnnID];
				loAnn.Text = psAnnText;
				moAnnotationMgr.UpdateAnnotation(loAnn);
				miivImage.Invalidate();
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Empties the displayed page only; the loaded file, PDF wrapper and annotations are left
		/// as they are.
		/// </summary>
		public void Clear()
		{
			if (!miivImage.IsDisposed) {
				miivImage.Image = null;
			}
		}

		public void Hide()
		{
			mfrmViewer.Hide();
		}

		public void Show()
		{
			mfrmViewer.Show();
		}

		/// <summary>
		/// Closes the loaded PDF and releases its wrapper, empties the viewer and closes the form
		/// unless they are already disposed.
		/// </summary>
		public void Unload()
		{
			if (moQuickPDFWrapper != null) {
				moQuickPDFWrapper.UnLoadFile();
				moQuickPDFWrapper.Dispose();
			}

			if (!miivImage.IsDisposed) {
				miivImage.Image = null;
			}

			if (!mfrmViewer.IsDisposed) {
				mfrmViewer.Close();
			}
		}
		#endregion

		#region Thumbnail Control Events
		/// <summary>
		/// Configures the form's thumbnail list and adds a hidden pan viewer to the first
		/// navigation tab; the selection, scroll and size handlers later lay the pan viewer over
		/// the selected thumbnail.
		/// </summary>
		private void InitializeThumbControl()
		{
			mrilThumbs = mfrmViewer.rilThumbs;

			mrilThumbs.BackColor = Color.White;
			mrilThumbs.ItemImageSize = Global.ThumbSizeSmall;
			// Each item is 30 pixels wider and 60 taller than the thumbnail image itself.
			mrilThumbs.ItemSize = new Size(Global.ThumbSizeSmall.Width + 30, Global.ThumbSizeSmall.Height + 60);
			mrilThumbs.ItemSpacingSize = new Size(10, 10);
			mrilThumbs.ItemBorderStyle = BorderStyle.None;
			mrilThumbs.ItemImageBorderStyle = BorderStyle.None;
			mrilThumbs.ViewStyle = RasterImageListViewStyle.Thumbnails;

			RasterPaintProperties lrpp = mrilThumbs.PaintProperties;
			lrpp.PaintDisplayMode = RasterPaintDisplayModeFlags.Resample;
			mrilThumbs.PaintProperties = lrpp;

			mrilThumbs.DrawItem += new EventHandler<RasterImageListDrawItemEventArgs>(mrilThumbs_DrawItem);
			mrilThumbs.SelectedIndexChanged += new EventHandler(mrilThumbs_SelectedIndexChanged);
			mrilThumbs.SizeChanged += new EventHandler(mrilThumbs_SizeChanged);
			mrilThumbs.Scroll += new EventHandler(mrilThumbs_Scroll);

			// ***** PAN VIEWER *****
			moPanViewer = new RasterImagePanViewer();
			// Red view rectangle over a half-transparent black image, shown only once a thumbnail
			// is selected.
			moPanViewer.Margin = new Padding(0);
			moPanViewer.BackColor = Color.FromArgb(216, 228, 248);
			moPanViewer.BorderStyle = BorderStyle.None;
			moPanViewer.RectangleColor = Color.Red;
			moPanViewer.ImageColor = Color.FromArgb(128, 0, 0, 0);
			moPanViewer.Cursor = Desktop.CursorFlatHand;
			moPanViewer.BringToFront();
			moPanViewer.Visible = false;
			mfrmViewer.utcNavigation.Tabs[0].TabPage.Controls.Add(moPanViewer);
		}

		/// <summary>
		/// Collapses the navigation tabs. A width above 3 counts as open and is remembered; for
		/// example, a 160-wide page is saved as 160 before the width is set to 0.
		/// </summary>
		private void HideTabs()
		{
			Size loSize = mfrmViewer.utcNavigation.TabPageSize;
			if (loSize.Width > 3) {
				miLastTabPageSize = mfrmViewer.utcNavigation.TabPageSize.Width;
			} 
			
			mfrmViewer.utcNavigation.TabPageSize = new Size(0, -1);
		}
		#endregion

		#region Paint Image
		/// <summary>
		/// Splits the Load argument: in Document mode it is a document ID, so non-numeric text
		/// makes Convert.ToInt32 throw; in other modes it is a file path.
		/// </summary>
		private void LoadImage(string psDocIDFileName)
		{
			// Get image file path and set visibility of controls
			if (meViewerMode == ViewerMode.Document) {
				miDocumentID = Convert.ToInt32(psDocIDFileName);
				moDocument = moSDKWrapper.GetDocument(miDocumentID);

				// Resetting the name and password stops a previous document's file or PDF password
				// carrying over; PaintImage fetches the new file.
				msImageFileName = String.Empty;
				msPDFPassword = String.Empty;
				mfrmViewer.utxtPDFPassword.Clear();
			} else {
				// File mode has no stored document, so the annotation toolbar and the Edit Image
				// tool are hidden.
				msImageFileName = psDocIDFileName;
				moFileInfo = new FileInfo(psDocIDFileName);
				mutmToolbarMgr.Toolbars["alImageViewerAnnotation"].Visible = false;
				mutmToolbarMgr.Toolbars["alImageViewerMain"].Tools["amiIVEditImage"].InstanceProps.Visible = DefaultableBoolean.False;
			}

			mfrmViewer.uflblViewDocument.Visible = false; 

			// In File mode miDocumentID keeps its previous value (0 before any document);
			// thumbnails there are fetched by file name, not by this ID.
			PaintImage(miDocumentID);
		}

		/// <summary>
		/// Prepares the whole document. Document mode reloads the annotations for the current
		/// version and fetches the file locally; Special mode sets up the start screen. PDFs are
		/// opened in the wrapper and a protected one without a password stops at the password
		/// panel. Otherwise it reads codec information, fills the thumbnails and paints the first
		/// page.
		/// </summary>
		private void PaintImage(int piDocumentID)
		{
			Profiler.StartLog("PaintImage");

			if (meViewerMode == ViewerMode.Document) {
				moGraphics = miivImage.CreateGraphics();
				if (moAnnotationMgr == null) {
					// The manager is created once on the first document and reused; later
					// documents only reload its annotations.
					moAnnotationMgr = new AnnotationManager(moGraphics);
				}
				moAnnotationMgr.LoadAnnotations(moSDKWrapper, moDocument.CurrentVersion.OID);

				FileFetcher loFetcher = new FileFetcher(moSDKWrapper);
				msImageFileName = loFetcher.FetchFile(piDocumentID, false, String.Empty, String.Empty);
			} else if (meViewerMode == ViewerMode.Special) {
				// The start screen is drawn at actual size from the top-left, so the fixed hit
				// rectangles below line up with its buttons.
				miivImage.SizeMode = RasterPaintSizeMode.Normal;
				miivImage.HorizontalAlignMode = RasterPaintAlignMode.Near;
				miivImage.VerticalAlignMode = RasterPaintAlignMode.Near;

				int liLeft, liTop, liWidth, liHeight;
				liLeft = 8;
				liTop = 5;
				liWidth = 136;
				liHeight = 104;
				// Three 136 by 104 areas: scan at (8,5), add file at (150,5) and paste at (8,112).
				moScanRect = new Rectangle(liLeft, liTop, liWidth, liHeight);
				moAddFileRect = new Rectangle(150, 5, 136, 104);
				moPastRect = new Rectangle(8, 112, 136, 104);
			}

			// PDF handling is chosen by the file extension alone, ignoring case.
			mbIsPDFFormat = msImageFileName.EndsWith(".pdf", StringComparison.CurrentCultureIgnoreCase);
			if (mbIsPDFFormat) {
				bool lbEncrypted = false;

				if (moQuickPDFWrapper == null) {
					moQuickPDFWrapper = new QuickPDFWrapper();
				}

				moQuickPDFWrapper.LoadFile(msImageFileName);
				lbEncrypted = moQuickPDFWrapper.IsPDFPasswordProtected();

				// Recorded for DoEditImage, which only opens PDFs the wrapper reports as created
				// by this application.
				mbIsGlobodoxPDF = moQuickPDFWrapper.IsPDFCreatedByGlobodox();

				// A protected PDF without a stored password hides the toolbars, tabs and viewer
				// and returns before any page is painted; ubtnOpenPDF_Click calls this method
				// again after verification.
				if (lbEncrypted && String.IsNullOrEmpty(msPDFPassword)) {
					mfrmViewer.pnlEncryptedPDF.Visible = true;
					mutmToolbarMgr.Visible = false;
					mfrmViewer.utcNavigation.Visible = false;
					miivImage.Visible = false;
					mfrmViewer.uflblViewDocument.Visible = false;
					return;
				} else {
					// Read for PDFs too: the thumbnails and the page box take its page count.
					moImageInfo = moCodecs.GetInformation(msImageFileName, true);
					// From here the PDF path restores the same controls as the raster path below.
					mfrmViewer.pnlEncryptedPDF.Visible = false;

					mutmToolbarMgr.Visible = true;
					if (mbShowNavigator) {
						mfrmViewer.utcNavigation.Visible = true;
					}
					miivImage.Visible = true;
				}
			} else {
				moImageInfo = moCodecs.GetInformation(msImageFileName, true);

				mfrmViewer.pnlEncryptedPDF.Visible = false;

				mutmToolbarMgr.Visible = true;
				if (mbShowNavigator) {
					mfrmViewer.utcNavigation.Visible = true;
				}
				miivImage.Visible = true;
			}

			// -1 guarantees that painting page 1 next is not skipped as the page already shown.
			miCurrentPageNumber = -1;

			if (mbShowNavigator) {
				ThumbnailCache loThumbCache = new ThumbnailCache();
				// The thumbnail cache is read by document ID in Document mode and by file path
				// otherwise; it also reports a page count that is not used here.
				loThumbCache.Initialize(moMetaDataMgr, moSDKWrapper);

				Stream[] loThumbnails = null;
				int liThumbCachePageCount = 1;
				if (meViewerMode == ViewerMode.Document) {
					loThumbnails = loThumbCache.GetThumbnail(piDocumentID, 1, -1, ThumbnailSizeEum.Small, out liThumbCachePageCount);
				} else {
					loThumbnails = loThumbCache.GetThumbnail(msImageFileName, 1, -1, ThumbnailSizeEum.Small, out liThumbCachePageCount);
				}

				// ***** Add thumbnails *****
				mbClearingThumbs = true;
				// Clearing can fire size and scroll events, which the flag tells those handlers to
				// ignore.
				mrilThumbs.Items.Clear();
				mbClearingThumbs = false;

				miCurrentPageNumber = -1;

				// Each item's Tag holds its one-based page number, and a ThumbInfo is added in the
				// same order, so an item's index in the list is also its index in ThumbsInfo for
				// the pan-viewer handlers.
				for (int liCount=0; liCount<loThumbnails.Length; liCount++) {
					RasterImage loImage = moCodecs.Load(loThumbnails[liCount], 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
					RasterImageListItem loItem = new RasterImageListItem(loImage, 1, "");
					loItem.Tag = liCount + 1;
					mrilThumbs.Items.Add(loItem);

					ThumbInfo loThumbInfo = new ThumbInfo(piDocumentID, liCount + 1, moImageInfo.TotalPages, true);
					moThumbGraphics.ThumbsInfo.Add(loThumbInfo);
				}

				// Pending window messages are processed before the first thumbnail is selected and
				// painted.
				Application.DoEvents();
				if (mrilThumbs.Items.Count > 0) {
					mrilThumbs.SelectedItems.Clear();
					mrilThumbs.Items[0].Selected = true;
					mrilThumbs_SelectedIndexChanged(mrilThumbs, new EventArgs());
				}
			} else {
				// Without thumbnails the first page is painted directly.
				this.ShowPage(1);
			}

			Profiler.StopLog("PaintImage");
			SetToolbarButtons();
		}

		/// <summary>
		/// Loads and shows one page, then resyncs annotations and the page controls. Asking for the
		/// page already shown returns at once, which is why loaders reset miCurrentPageNumber to
		/// -1.
		/// </summary>
		private void PaintPage(int piPageNumber)
		{
			if (piPageNumber == miCurrentPageNumber) {
				return;
			}

			if (String.IsNullOrEmpty(msImageFileName) && miivImage.Image == null) {
				return;
			}
			// Load selected page from MultiPage file
			
			if (msImageFileName.EndsWith(".pdf", StringComparison.CurrentCultureIgnoreCase)) {
				// The page stream holds just the one page.
				Stream loStream = GetPDFImage(piPageNumber);
				// The PDF page comes from the wrapper as a stream and its first frame is decoded;
				// other files load only the requested page by passing it as both first and last
				// page.
				miivImage.Image = moCodecs.Load(loStream, 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
			} else {
				miivImage.Image = moCodecs.Load(msImageFileName, 0, CodecsLoadByteOrder.BgrOrGray, piPageNumber, piPageNumber);
			}

			// The page is shown in top-left view perspective.
			miivImage.Image.ChangeViewPerspective(RasterViewPerspective.TopLeft);

			// Update current page number
			miCurrentPageNumber = piPageNumber;

			// Update annotation manager
			if (moAnnotationMgr != null) {
				// The manager needs the new page's scale, the offsets and the page number so it
				// draws only this page's annotations at the right place; every offset update in
				// this class subtracts 1 the same way.
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
				moAnnotationMgr.CurrentPageNumber = miCurrentPageNumber;
			}

			// PDF page counts come from the wrapper, others from the codec information; for
			// example page 3 of a 10-page file shows "3 of 10".
			int liTotalPages = 1;
			if (mbIsPDFFormat) {
				liTotalPages = moQuickPDFWrapper.PageCount;
			} else {
				liTotalPages = moImageInfo.TotalPages;
			}

			moPageTextTool.Text = miCurrentPageNumber.ToString() + " of " + liTotalPages.ToString();
			SetPageNavigationButtonState(miCurrentPageNumber, liTotalPages);
		}

		/// <summary>
		/// Runs when the view-document link is clicked: repaints the document and reveals the
		/// toolbar, tabs and viewer while hiding the link.
		/// </summary>
		private void ShowLargeSizedImage()
		{
			PaintImage(miDocumentID);

			mutmToolbarMgr.Visible = true;
			if (mbShowNavigator) {
				mfrmViewer.utcNavigation.Visible = true;
			}
			miivImage.Visible = true;
			mfrmViewer.uflblViewDocument.Visible = false;
		}

		/// <summary>
		/// Selects the page in the wrapper and returns its stream; on failure it shows the error
		/// and returns null.
		/// </summary>
		private Stream GetPDFImage(int piPageNumber)
		{
			try {
				moQuickPDFWrapper.SelectPage(piPageNumber);
				Stream loStream = moQuickPDFWrapper.GetPageStream();
				return loStream;
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
				return null;
			}
		}
		#endregion

		#region Toolbar & Image Manipulation
		/// <summary>
		/// Builds the toolbars through the controller, then customizes the zoom box, page box and
		/// the optional mini-toolbar color and thickness tools.
		/// </summary>
		private void PaintToolbar()
		{
			// The controller is the single place that later enables, shows and reads tools by key
			// and raises ItemClicked.
			moMainTLBController = ToolbarControllerClassFactory.CreateMainToolbarController();
			moMainTLBController.Initialize(moMetaDataMgr, mutmToolbarMgr);
			moMainTLBController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moMainTLBController_ItemClicked);

			string[]  laToolbarKeys = { "alImageViewerMain", "alImageViewerAnnotation", "alImageViewerAnnotationMini" };
			moMainTLBController.Paint(laToolbarKeys, "");
			UltraToolbar loToolbar = mutmToolbarMgr.Toolbars["alImageViewerMain"];

			// ***** Zoom lists *****
			moZoomComboTool = (ComboBoxTool) loToolbar.Tools["amiZoomCombo"];
			// Zoom choices are percentages from 10 to 400, the same range ValidateZoomValue clamps
			// typed values to.
			moZoomComboTool.DropDownStyle = DropDownStyle.Default;
			moZoomComboTool.SharedProps.Width = 50;
			moZoomComboTool.ValueList.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
			Infragistics.Win.ValueList loZoomValueList = new Infragistics.Win.ValueList();
			loZoomValueList.ValueListItems.Add(10, "10");
			loZoomValueList.ValueListItems.Add(25, "25");
			loZoomValueList.ValueListItems.Add(50, "50");
			loZoomValueList.ValueListItems.Add(75, "75");
			loZoomValueList.ValueListItems.Add(100, "100");
			loZoomValueList.ValueListItems.Add(150, "150");
			loZoomValueList.ValueListItems.Add(200, "200");
			loZoomValueList.ValueListItems.Add(400, "400");
			moZoomComboTool.ValueList = loZoomValueList;

			moZoomComboTool.AfterToolCloseup += new ToolDropdownEventHandler(moZoomComboTool_AfterToolCloseup);
			moZoomComboTool.ToolKeyDown += new ToolKeyEventHandler(moZoomComboTool_ToolKeyDown);

			// ***** Page Number Text *****
			moPageTextTool = (TextBoxTool) loToolbar.Tools["amiPageTextBox"];
			// Shows text such as "3 of 10"; a page number typed into it is read on Enter.
			moPageTextTool.SharedProps.Width = 75;
			moPageTextTool.SharedProps.AppearancesSmall.Appearance.TextHAlign = HAlign.Center;
			moPageTextTool.ToolKeyDown += new ToolKeyEventHandler(moPageTextTool_ToolKeyDown);

			// ***** Mini Annotation Toolbar *****
			if (mutmToolbarMgr.MiniToolbar.Tools.Exists("amiAnnotationColor")) {
				// Color and thickness tools are used only when the mini toolbar defines them.
				moColorPickerTool = (PopupColorPickerTool) mutmToolbarMgr.MiniToolbar.Tools["amiAnnotationColor"];
			}
			if (mutmToolbarMgr.MiniToolbar.Tools.Exists("amiThickness")) {
				moThicknessComboTool = (ComboBoxTool) mutmToolbarMgr.MiniToolbar.Tools["amiThickness"];
				moThicknessComboTool.ToolClick += new ToolClickEventHandler(moThicknessComboTool_ToolClick);
				moThicknessComboTool.SharedProps.Width = 60;
				moThicknessComboTool.ValueList.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
				moThicknessComboTool.ValueList.ScaleItemImage = ScaleImage.Never;
				moThicknessComboTool.ValueList.DropDownListAlignment = DropDownListAlignment.Left;
				moThicknessComboTool.ValueList.DropDownListWidth = -1;

				ValueListItem loListItem = null;
				// Each item's data value is the width in pixels, which ToolClick and the
				// acThickness command convert back to an integer.
				loListItem = new ValueListItem(1, "1 px");
				loListItem.Appearance.Image = Desktop.Images16.Images["Thick1px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loListItem);

				loListItem = new ValueListItem(3, "3 px");
				loListItem.Appearance.Image = Desktop.Images16.Images["Thick3px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loListItem);

				loListItem = new ValueListItem(5, "5 px");
				loListItem.Appearance.Image = Desktop.Images16.Images["Thick5px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loListItem);

				loListItem = new ValueListItem(9, "9 px");
				loListItem.Appearance.Image = Desktop.Images16.Images["Thick9px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loListItem);

				loListItem = new ValueListItem(13, "13 px");
				loListItem.Appearance.Image = Desktop.Images16.Images["Thick13px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loListItem);
			}
		}

		/// <summary>
		/// Document mode reads the size recorded for the current version's file; other modes use
		/// the local file's length.
		/// </summary>
		private long GetFileSize()
		{
			if (meViewerMode == ViewerMode.Document) {
				return moDocument.CurrentVersion.File.FileSize;
			}

			return moFileInfo.Length;
		}

		/// <summary>
		/// Special mode hides every toolbar; otherwise the annotation toolbar shows only in
		/// Document mode.
		/// </summary>
		private void SetToolbarButtons()
		{
			for (int liCount = 0; liCount < mfrmViewer.utmManager.Toolbars.Count; liCount++) {
				mfrmViewer.utmManager.Toolbars[liCount].Visible = (meViewerMode != ViewerMode.Special);
			}

			if (meViewerMode == ViewerMode.Special) {
				return;
			}

			if (mfrmViewer.utmManager.Toolbars.Exists("alImageViewerAnnotation")) {
				if (meViewerMode == ViewerMode.File) {
					mfrmViewer.utmManager.Toolbars["alImageViewerAnnotation"].Visible = false;
				} else {
					mfrmViewer.utmManager.Toolbars["alImageViewerAnnotation"].Visible = true ;
				}
			}
		}

		/// <summary>
		/// Enables the paging buttons by position: with one page or fewer all four are off; for 5
		/// pages, page 1 disables First and Previous, page 5 disables Next and Last, and page 3
		/// enables all four.
		/// </summary>
		private void SetPageNavigationButtonState(int piPageNumber, int piTotalPages)
		{
			if (piTotalPages <= 1) {
				moMainTLBController.ChangeEnabledState("amiIVFirst", false);
				moMainTLBController.ChangeEnabledState("amiIVPrevious", false);
				moMainTLBController.ChangeEnabledState("amiIVNext", false);
				moMainTLBController.ChangeEnabledState("amiIVLast", false);
				return;
			}

			if (piPageNumber == 1) {
				moMainTLBController.ChangeEnabledState("amiIVFirst", false);
				moMainTLBController.ChangeEnabledState("amiIVPrevious", false);
				moMainTLBController.ChangeEnabledState("amiIVNext", true);
				moMainTLBController.ChangeEnabledState("amiIVLast", true);
				return;
			}

			if (piPageNumber == piTotalPages) {
				moMainTLBController.ChangeEnabledState("amiIVFirst", true);
				moMainTLBController.ChangeEnabledState("amiIVPrevious", true);
				moMainTLBController.ChangeEnabledState("amiIVNext", false);
				moMainTLBController.ChangeEnabledState("amiIVLast", false);
				return;
			}

			moMainTLBController.ChangeEnabledState("amiIVFirst", true);
			moMainTLBController.ChangeEnabledState("amiIVPrevious", true);
			moMainTLBController.ChangeEnabledState("amiIVNext", true);
			moMainTLBController.ChangeEnabledState("amiIVLast", true);
		}

		/// <summary>
		/// Restores the page box after bad input, using the codec's page count.
		/// </summary>
		private void SetPageNumberText()
		{
			moPageTextTool.Text = miCurrentPageNumber.ToString() + " of " + moImageInfo.TotalPages.ToString();
		}

		/// <summary>
		/// Accepts a typed page only if it is 1 to 3 characters, an integer, between 1 and
		/// TotalPages and not the current page; every rejection restores the box text. For example
		/// "12" with 10 pages is rejected and the box goes back to "3 of 10".
		/// </summary>
		private bool ValidatePageNumberText(string psPageText)
		{
			if (psPageText.Length == 0 || psPageText.Length > 3) {
				SetPageNumberText();
				return false;
			}

			if (!Global.IsNumeric(psPageText, System.Globalization.NumberStyles.Integer)) {
				SetPageNumberText();
				return false;
			}

			int liPageNum = Convert.ToInt32(psPageText);
			if (liPageNum < 1 || liPageNum > moImageInfo.TotalPages) {
				SetPageNumberText();
				return false;
			}

			if (liPageNum == miCurrentPageNumber) {
				SetPageNumberText();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Applies a size mode at scale 1 and then resyncs the annotation manager so annotations
		/// follow the new layout.
		/// </summary>
		private void ChangeSizeMode(RasterPaintSizeMode poSizeMode)
		{
			if (poSizeMode == RasterPaintSizeMode.Normal) {
				miivImage.SizeMode = RasterPaintSizeMode.Normal;
				miivImage.ScaleFactor = 1;
			} else {
				miivImage.BeginUpdate();
				miivImage.SizeMode = poSizeMode;
				miivImage.ScaleFactor = 1;
				miivImage.EndUpdate();
			}
			if (moAnnotationMgr != null) {
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Steps the scale by 0.1 in either direction, for example 1.0 to 1.1, and ignores a step
		/// that would leave the range 0.1 to 4.0.
		/// </summary>
		private void Zoom(bool pbZoomIn)
		{
			double ldbScaleFactor = miivImage.ScaleFactor;

			if (pbZoomIn) {
				ldbScaleFactor += 0.1f;
			} else {
				ldbScaleFactor -= 0.1f;
			}

			if (ldbScaleFactor >= 0.1 && ldbScaleFactor <= 4.0) {
				Zoom(ldbScaleFactor);
			}
		}

		/// <summary>
		/// Switches to Normal while setting the factor and then restores the previous size mode
		/// before syncing the annotation manager.
		/// </summary>
		private void Zoom(double pdbScaleFactor)
		{
			RasterPaintSizeMode liSizeMode = miivImage.SizeMode;
			miivImage.SizeMode = RasterPaintSizeMode.Normal;
			miivImage.ScaleFactor = pdbScaleFactor;
			miivImage.SizeMode = liSizeMode;

			if (moAnnotationMgr != null) {
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Turns zoom-box text into a scale factor: empty or non-integer text gives -1, which
		/// callers ignore; numbers are clamped to 10 to 400 percent. For example "250" gives 2.5,
		/// "5" gives 0.1, and a value too large for an int gives 4.0.
		/// </summary>
		private double ValidateZoomValue(string lsZoomValue)
		{
			double ldbScaleFactor = -1.0;

			if (!String.IsNullOrEmpty(lsZoomValue)) {
				int liZoomValue = 0;
				if (Global.IsNumeric(lsZoomValue, System.Globalization.NumberStyles.Integer)) {
					try {
						liZoomValue = Convert.ToInt32(lsZoomValue);
					} catch (OverflowException) {
						liZoomValue = 400;
					}

					if (liZoomValue > 400) {
						liZoomValue = 400;
					} else if (liZoomValue < 10) {
						liZoomValue = 10;
					}

					ldbScaleFactor = ((float) liZoomValue / 100);
				}
			}
			
			return ldbScaleFactor;
		}

		/// <summary>
		/// Shows the current horizontal scale as a whole percentage rounded down, for example 0.756
		/// shows 75.
		/// </summary>
		private void UpdateZoomValue()
		{
			int liZoomValue = Convert.ToInt32(Math.Floor(miivImage.CurrentXScaleFactor * 100));
			moZoomComboTool.Value = liZoomValue;
		}

		/// <summary>
		/// Flips the page in memory only; nothing is written to the file.
		/// </summary>
		private void Flip(bool pbHorizontal)
		{
			FlipCommand loFlip = new FlipCommand();
			loFlip.Horizontal = pbHorizontal;
			loFlip.Run(miivImage.Image);
		}

		private void Rotate(int piAngle)
		{
			// LEADTOOLS takes the angle in hundredths of a degree, so callers pass 9000 for 90
			// degrees; Resize lets the canvas grow to fit the turned page.
			RotateCommand loRotate = new RotateCommand(piAngle, RotateCommandFlags.Resize, RasterColor.FromRgb(255));
			loRotate.Run(miivImage.Image);
			if (moAnnotationMgr != null) {
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Opens a 200 by 200 pan window owned by the viewer form.
		/// </summary>
		private void ShowPanWindow()
		{
			frmPanWindow loPanWindow = new frmPanWindow(miivImage, new Size(200, 200));
			loPanWindow.Show(mfrmViewer);
		}

		/// <summary>
		/// Sets the mode and the viewer's built-in interaction and cursor. Leaving region select
		/// clears any selected region.
		/// </summary>
		private void ChangeViewMode(ImageViewMode peImageViewMode)
		{
			meImageViewMode = peImageViewMode;

			if (meImageViewMode != ImageViewMode.RegionSelect && miivImage.Image != null && miivImage.Image.HasRegion) {
				miivImage.Image.MakeRegionEmpty();
			}

			switch (meImageViewMode) {
				case ImageViewMode.None:
					miivImage.InteractiveMode = RasterViewerInteractiveMode.None;
					miivImage.Cursor = Cursors.Default;
					break;
				case ImageViewMode.Pan:
					miivImage.InteractiveMode = RasterViewerInteractiveMode.Pan;
					miivImage.Cursor = Desktop.CursorFlatHand;
					break;
				case ImageViewMode.Zoom:
					miivImage.InteractiveMode = RasterViewerInteractiveMode.Scale;
					miivImage.Cursor = Cursors.NoMoveVert;
					break;
				case ImageViewMode.RegionSelect:
					miivImage.InteractiveMode = RasterViewerInteractiveMode.Region;
					miivImage.Cursor = Cursors.Cross;
					break;
				case ImageViewMode.MagnifyingGlass:
					miivImage.InteractiveMode = RasterViewerInteractiveMode.MagnifyGlass;
					miivImage.Cursor = Cursors.Default;
					break;
				case ImageViewMode.DrawAnnotation:
					// Both annotation modes turn the built-in interaction off so the mouse
					// handlers in this class handle drawing and selecting on their own.
					if (miivImage.InteractiveMode != RasterViewerInteractiveMode.None) {
						miivImage.InteractiveMode = RasterViewerInteractiveMode.None;
					}
					if (miivImage.Cursor != Cursors.Cross) {
						miivImage.Cursor = Cursors.Cross;
					}
					break;
				case ImageViewMode.SelectAnnotation:
					if (miivImage.InteractiveMode != RasterViewerInteractiveMode.None) {
						miivImage.InteractiveMode = RasterViewerInteractiveMode.None;
					}
					miivImage.Cursor = Cursors.Default;
					break;
				default:
					miivImage.Cursor = Cursors.Default;
					break;
			}
		}

		/// <summary>
		/// Remembers which annotation the next mouse-down creates and enters drawing mode.
		/// </summary>
		private void SetAnnotationType(UIAnnotationType peAnnotationType)
		{
			meAnnotationType = peAnnotationType;
			ChangeViewMode(ImageViewMode.DrawAnnotation);
		}
		#endregion

		#region Annotations
		/// <summary>
		/// Maps a viewer client point to image coordinates through the viewer's current transform,
		/// rounded to whole pixels.
		/// </summary>
		private Point ConvertToPointOnImage(Point poPoint)
		{
			Transformer transformer = new Transformer(miivImage.Transform);
			Point processedPoint = Point.Round(transformer.PointToLogical(poPoint));
			return processedPoint;
		}

		private Rectangle ConvertToRectangleOnImage(Rectangle poRect)
		{
			Transformer transformer = new Transformer(miivImage.Transform);
			Rectangle processedRectangle = Rectangle.Round(transformer.RectangleToLogical(poRect));
			return processedRectangle;
		}

		/// <summary>
		/// Creates an unsaved annotation at the mouse-down point with no size; the handle ID set
		/// here is the one the following drag resizes. It also stamps the document version, creator
		/// and creation time.
		/// </summary>
		private IAnnotation GetNewAnnotation(UIAnnotationType peAnnType, Point poStartPoint)
		{
			IAnnotation loAnnotation = null;
			Size loSize = Size.Empty;
			AnnStamp loAnnStamp;

			switch (peAnnType) {
				case UIAnnotationType.Line:
				case UIAnnotationType.Arrow:
					loAnnotation = moAnnotationMgr.CreateUnBoundedAnnotation(peAnnType, poStartPoint);
					miSelectedHandleID = 2;
					break;
				case UIAnnotationType.Rectangle:
				case UIAnnotationType.Ellipse:
				case UIAnnotationType.Highlight:
				case UIAnnotationType.Redact:
				case UIAnnotationType.Note:
					loAnnotation = moAnnotationMgr.CreateBoundedAnnotation(peAnnType, new Rectangle(poStartPoint, new Size(0, 0)));
					miSelectedHandleID = 3;
					break;
				case UIAnnotationType.Stamp:
				case UIAnnotationType.Signature:
					loAnnotation = moAnnotationMgr.CreateBoundedAnnotation(peAnnType, new Rectangle(poStartPoint, new Size(0, 0)));
					miSelectedHandleID = 3;
					loAnnStamp = (AnnStamp) loAnnotation;
					// The stamp template is fetched with the stamp ID kept in msAnnText, and the
					// annotation text starts as that same ID string.
					loAnnStamp.ImageStream = AnnotationHelper.FetchStampTemplateImage(moSDKWrapper, Convert.ToInt32(msAnnText));
					loAnnStamp.Text = msAnnText;
					break;
				case UIAnnotationType.Bookmark:
					// Bookmarks start at a fixed 128 by 16 size instead of being dragged open.
					loSize = new Size(128, 16);
					loAnnotation = moAnnotationMgr.CreateBoundedAnnotation(peAnnType, new Rectangle(poStartPoint, loSize));
					miSelectedHandleID = 3;
					break;
			}

			// The manager builds no arrow, so the Arrow tool starts no annotation.
			if (loAnnotation == null)
				return null;

			// Requires a loaded document; in File mode moDocument is not set.
			loAnnotation.DocVersionID = moDocument.CurrentVersion.OID;
			loAnnotation.Creator = moSDKWrapper.LoggedInUser.UserName;
			loAnnotation.CreatedDate = DateTime.Now;

			return loAnnotation;
		}

		/// <summary>
		/// Saves to the database first so the returned ID can be assigned, then adds to the
		/// manager. The return value is the new ID, or 0 after an error is shown; MouseUp only
		/// selects the annotation when it is above 0.
		/// </summary>
		private int AddAnnotation(IAnnotation poAnnotation)
		{
			int liNewID;

			try {
				liNewID = AnnotationHelper.SaveAnnotationToDB(moSDKWrapper, poAnnotation);
				if (liNewID > 0) {
					poAnnotation.ID = liNewID;
				}
				moAnnotationMgr.AddAnnotation(poAnnotation);

				return liNewID;
			} catch (lanromexException ex) {
				ErrorDisplay.ShowError(ex);
				return 0;
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
				return 0;
			}
		}

		/// <summary>
		/// Saves the annotation and updates the manager copy only when the save returns an ID above
		/// 0; the result is that ID, or 0 on failure.
		/// </summary>
		private int UpdateAnnotation(IAnnotation poAnnotation)
		{
			int liNewID = 0;

			try {
				liNewID = AnnotationHelper.SaveAnnotationToDB(moSDKWrapper, poAnnotation);
				if (liNewID > 0) {
					moAnnotationMgr.UpdateAnnotation(poAnnotation);
				}

				return liNewID;
			} catch (lanromexException ex) {
				ErrorDisplay.ShowError(ex);
				return liNewID;
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
				return liNewID;
			}
		}

		/// <summary>
		/// Checks the document out, draws the annotation permanently into the local file and checks
		/// that file in. Returns false when checkout fails or any step throws; the caller deletes
		/// the annotation only on true.
		/// </summary>
		private bool BurnAnnotation(IAnnotation poAnnotation)
		{
			bool lbResult = false;

			try {
				lbResult = moSDKWrapper.CheckoutDocument(moDocument);
				if (!lbResult) {	return lbResult;	}

				if (msImageFileName.EndsWith(".pdf", StringComparison.CurrentCultureIgnoreCase)) {
					BurnAnnotationToPDF(poAnnotation);
				} else {
					BurnAnnotationOnImage(poAnnotation);
				}

				return moSDKWrapper.CheckInDocument((IEntity)moDocument, msImageFileName);
			} catch (lanromexException ex) {
				ErrorDisplay.ShowError(ex);
				return false;
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
				return false;
			}
		}

		private void BurnAnnotationOnImage(IAnnotation poAnnotation)
		{
			// Draws with GDI+ straight onto the page in memory, using the screen DPI from
			// moGraphics and the manager's show-user-info setting.
			Graphics loGraphics = miivImage.Image.CreateGdiPlusGraphics().Graphics;
			switch (poAnnotation.Type) {
				case UIAnnotationType.Line:
					AnnotationHelper.BurnLine(loGraphics, moGraphics.DpiX, poAnnotation, moAnnotationMgr.ShowUserInfo);
					break;
				case UIAnnotationType.Rectangle:
					AnnotationHelper.BurnRectangle(loGraphics, moGraphics.DpiX, poAnnotation, moAnnotationMgr.ShowUserInfo);
					break;
				case UIAnnotationType.Ellipse:
					AnnotationHelper.BurnEllipse(loGraphics, moGraphics.DpiX, poAnnotation, moAnnotationMgr.ShowUserInfo);
					break;
				case UIAnnotationType.Highlight:
					AnnotationHelper.BurnHilite(loGraphics, moGraphics.DpiX, poAnnotation, moAnnotationMgr.ShowUserInfo);
					break;
				case UIAnnotationType.Redact:
					AnnotationHelper.BurnRedact(loGraphics, moGraphics.DpiX, poAnnotation, moAnnotationMgr.ShowUserInfo);
					break;
				case UIAnnotationType.Note:
					AnnotationHelper.BurnNote(loGraphics, moGraphics.DpiX, poAnnotation, moAnnotationMgr.ShowUserInfo);
					break;
				case UIAnnotationType.Bookmark:
					AnnotationHelper.BurnBookmark(loGraphics, moGraphics.DpiX, poAnnotation, moAnnotationMgr.ShowUserInfo);
					break;
				case UIAnnotationType.Stamp:
				case UIAnnotationType.Signature:
					AnnStamp loAnnStamp = (AnnStamp) poAnnotation;
					// The stamp image is fetched by the annotation's ID; when none comes back,
					// that stamp is left out of the page.
					ComStream loStampStream = AnnotationHelper.FetchStampImage(moSDKWrapper, loAnnStamp.ID);
					if (loStampStream != null) {
						AnnotationHelper.BurnStamp(loGraphics, moGraphics.DpiX, poAnnotation, loStampStream, moAnnotationMgr.ShowUserInfo);
						loStampStream.Close();
					}
					break;
			}

			// Replaces only the current page, keeping the original format and bit depth. Because
			// the in-memory page is saved, a flip or rotation applied to it is written too.
			moCodecs.Save(miivImage.Image, msImageFileName, 
				moImageInfo.Format,
				moImageInfo.BitsPerPixel, 1, -1, miCurrentPageNumber, CodecsSavePageMode.Replace);
		}

		/// <summary>
		/// Reopens the PDF and draws on the page shown; only rectangles are drawn, which is why the
		/// burn tool is enabled for PDFs only on rectangles.
		/// </summary>
		private void BurnAnnotationToPDF(IAnnotation poAnnotation)
		{
			moQuickPDFWrapper.LoadFile(msImageFileName);
			// Drawn on the page shown, not the first page that loading selects.
			moQuickPDFWrapper.SelectPage(miCurrentPageNumber);

			switch (poAnnotation.Type) {
				case UIAnnotationType.Rectangle:
					AnnRectangle loAnnRect = (AnnRectangle) poAnnotation;
					moQuickPDFWrapper.DrawRectangle(loAnnRect.AnnRect, loAnnRect.Color);
					moQuickPDFWrapper.SaveFile();
					break;
			}
		}

		/// <summary>
		/// Positions the mini toolbar just above the annotation, sets which tools apply to its
		/// type, loads its color and thickness, then enables the tools and shows the bar.
		/// </summary>
		private void ShowMiniToolbar(IAnnotation poAnn)
		{
			AnnBounded loAnnBounded = null;
			AnnUnBounded loAnnUnBounded = null;
			ValueListItem loListItem = null;
			Point loPoint = Point.Empty;

			mbInternalChange = true;
			// The stored location is in image space, so it is scaled by the zoom, shifted by the
			// view offsets, converted to screen coordinates and lifted by the toolbar height plus
			// 10 pixels.
			loPoint = AnnotationHelper.GetScaledPoint(poAnn.Location, moAnnotationMgr.ZoomFactorX, moAnnotationMgr.ZoomFactorY);
			loPoint = AnnotationHelper.OffSetPoint(loPoint, moAnnotationMgr.OffsetX, moAnnotationMgr.OffsetY);
			loPoint = miivImage.PointToScreen(loPoint);
			loPoint.Offset(0, -(mutmToolbarMgr.MiniToolbar.Height + 10));

			switch (poAnn.Type) {
				case UIAnnotationType.Line:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", true);
					moMainTLBController.ChangeVisibility("amiThickness", true);
					moMainTLBController.ChangeVisibility("amiEditText", false);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", true);
					moMainTLBController.ChangeVisibility("amiShare", true);
					moMainTLBController.ChangeVisibility("amiRestrict", true);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", true);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", false);

					loAnnUnBounded = (AnnUnBounded) moCurrAnnotation;

					// Selects the matching width in the thickness list; a width not in the list
					// leaves the previous selection.
					loListItem = moThicknessComboTool.ValueList.FindByDataValue(loAnnUnBounded.BorderWidth);
					if (loListItem != null) {
						moThicknessComboTool.SelectedIndex = moThicknessComboTool.ValueList.ValueListItems.IndexOf(loListItem);
					}
					moColorPickerTool.SelectedColor = loAnnUnBounded.Color;
					break;
				case UIAnnotationType.Rectangle:
				case UIAnnotationType.Ellipse:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", true);
					moMainTLBController.ChangeVisibility("amiThickness", true);
					moMainTLBController.ChangeVisibility("amiEditText", false);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", true);
					moMainTLBController.ChangeVisibility("amiShare", true);
					moMainTLBController.ChangeVisibility("amiRestrict", true);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", true);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", false);

					loAnnBounded = (AnnBounded) moCurrAnnotation;
					loListItem = moThicknessComboTool.ValueList.FindByDataValue(loAnnBounded.BorderWidth);
					if (loListItem != null) {
						moThicknessComboTool.SelectedIndex = moThicknessComboTool.ValueList.ValueListItems.IndexOf(loListItem);
					}
					moColorPickerTool.SelectedColor = loAnnBounded.Color;
					break;
				case UIAnnotationType.Highlight:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", true);
					moMainTLBController.ChangeVisibility("amiThickness", false);
					moMainTLBController.ChangeVisibility("amiEditText", false);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", true);
					moMainTLBController.ChangeVisibility("amiShare", true);
					moMainTLBController.ChangeVisibility("amiRestrict", true);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", true);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", false);

					loAnnBounded = (AnnBounded) moCurrAnnotation;
					moColorPickerTool.SelectedColor = loAnnBounded.Color;
					break;
				case UIAnnotationType.Redact:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", true);
					moMainTLBController.ChangeVisibility("amiThickness", false);
					moMainTLBController.ChangeVisibility("amiEditText", false);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", true);
					// Redactions hide Share, Restrict and Security Label and instead offer the
					// allowed-users tool.
					moMainTLBController.ChangeVisibility("amiShare", false);
					moMainTLBController.ChangeVisibility("amiRestrict", false);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", false);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", true);

					loAnnBounded = (AnnBounded) moCurrAnnotation;
					moColorPickerTool.SelectedColor = loAnnBounded.Color;
					break;
				case UIAnnotationType.Bookmark:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", false);
					moMainTLBController.ChangeVisibility("amiThickness", false);
					moMainTLBController.ChangeVisibility("amiEditText", true);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", true);
					moMainTLBController.ChangeVisibility("amiShare", true);
					moMainTLBController.ChangeVisibility("amiRestrict", true);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", true);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", false);
					break;
				case UIAnnotationType.Note:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", false);
					moMainTLBController.ChangeVisibility("amiThickness", false);
					moMainTLBController.ChangeVisibility("amiEditText", true);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", true);
					moMainTLBController.ChangeVisibility("amiAssign", true);
					moMainTLBController.ChangeVisibility("amiShare", true);
					moMainTLBController.ChangeVisibility("amiRestrict", true);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", true);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", false);
					break;
				case UIAnnotationType.Stamp:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", false);
					moMainTLBController.ChangeVisibility("amiThickness", false);
					moMainTLBController.ChangeVisibility("amiEditText", false);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", true);
					moMainTLBController.ChangeVisibility("amiShare", true);
					moMainTLBController.ChangeVisibility("amiRestrict", true);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", true);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", false);
					break;
				case UIAnnotationType.Signature:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", false);
					moMainTLBController.ChangeVisibility("amiThickness", false);
					moMainTLBController.ChangeVisibility("amiEditText", false);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", false);
					moMainTLBController.ChangeVisibility("amiShare", true);
					moMainTLBController.ChangeVisibility("amiRestrict", true);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", true);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", false);
					break;
			}

			// Cleared before the bar is shown, so only the user's own later changes to color or
			// thickness save the annotation.
			mbInternalChange = false;
			SetMiniToolbarButtons();

			mutmToolbarMgr.MiniToolbar.Settings.ShowToolTips = DefaultableBoolean.True;
			mutmToolbarMgr.MiniToolbar.Show(loPoint);
		}

		/// <summary>
		/// Every mini toolbar command is enabled exactly when an annotation is current, except that
		/// only rectangles can be burned into a PDF.
		/// </summary>
		private void SetMiniToolbarButtons()
		{
			bool lbEnabled = (moCurrAnnotation != null);

			moMainTLBController.ChangeEnabledState("amiAnnotationColor", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiThickness", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiEditText", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiChangeAnnFont", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiDeleteAnnotation", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiBringToFront", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiSendToBack", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiBurnToImage", lbEnabled && (!mbIsPDFFormat || moCurrAnnotation.Type == UIAnnotationType.Rectangle));
			moMainTLBController.ChangeEnabledState("amiShare", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiRestrict", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiAssign", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiSetSecurityLabel", lbEnabled);
		}

		/// <summary>
		/// Applies the picker color to lines, arrows, rectangles, ellipses, highlights and
		/// redactions and saves them; other types are left unchanged, and the view is repainted
		/// either way.
		/// </summary>
		private void ChangeAnnotationColor(IAnnotation poAnn)
		{
			try {
				AnnBounded loAnnBounded = null;
				AnnUnBounded loAnnUnBounded = null;
				PopupColorPickerTool loColorPickerTool = (PopupColorPickerTool) mutmToolbarMgr.MiniToolbar.Tools["amiAnnotationColor"];

				switch (poAnn.Type) {
					case UIAnnotationType.Line:
					case UIAnnotationType.Arrow:
						loAnnUnBounded = (AnnUnBounded) poAnn;
						loAnnUnBounded.Color = loColorPickerTool.SelectedColor;
						UpdateAnnotation(loAnnUnBounded);
						break;
					case UIAnnotationType.Rectangle:
					case UIAnnotationType.Ellipse:
					case UIAnnotationType.Highlight:
					case UIAnnotationType.Redact:
						loAnnBounded = (AnnBounded) poAnn;
						loAnnBounded.Color = loColorPickerTool.SelectedColor;
						UpdateAnnotation(loAnnBounded);
						break;
				}
				miivImage.Invalidate();
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Applies the new width to lines, arrows, rectangles and ellipses and saves them; other
		/// types are left unchanged.
		/// </summary>
		private void ChangeAnnotationBorderThickness(IAnnotation poAnn, int piThickness)
		{
			try {
				AnnBounded loAnnBounded = null;
				AnnUnBounded loAnnUnBounded = null;

				switch (poAnn.Type) {
					case UIAnnotationType.Line:
					case UIAnnotationType.Arrow:
						loAnnUnBounded = (AnnUnBounded) poAnn;
						loAnnUnBounded.BorderWidth = piThickness;
						UpdateAnnotation(loAnnUnBounded);
						break;
					case UIAnnotationType.Rectangle:
					case UIAnnotationType.Ellipse:
						loAnnBounded = (AnnBounded) poAnn;
						loAnnBounded.BorderWidth = piThickness;
						UpdateAnnotation(loAnnBounded);
						break;
				}
				miivImage.Invalidate();
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Places the shared text editor over a Note or Bookmark and focuses it. Notes get a
		/// multi-line editor limited to 255 characters in the note's font; bookmarks get a single
		/// line of up to 50 characters in Arial 8.
		/// </summary>
		private void EditAnnotationText(IAnnotation poAnn)
		{
			AnnNote loAnnNote = null;
			AnnBookmark loAnnBookmark = null;
			Rectangle loRect = Rectangle.Empty;

			if (poAnn.Type == UIAnnotationType.Note) {
				loAnnNote = (AnnNote) poAnn;
				Rectangle loOrigRect = loAnnNote.AnnRect;
				// The editor starts 16 pixels right of the annotation's left edge and covers the
				// rest of its rectangle.
				loRect = Rectangle.FromLTRB(loOrigRect.Left + 16, loAnnNote.AnnRect.Top, loAnnNote.AnnRect.Right, loAnnNote.AnnRect.Bottom);
				mutxtAnnText.MaxLength = 255;
				mutxtAnnText.Multiline = true;
				mutxtAnnText.Scrollbars = ScrollBars.Vertical;
				mutxtAnnText.Font = loAnnNote.AnnFont;
				mutxtAnnText.Text = loAnnNote.Text;
			} else if (poAnn.Type == UIAnnotationType.Bookmark) {
				loAnnBookmark = (AnnBookmark) poAnn;
				Rectangle loOrigRect = loAnnBookmark.AnnRect;
				loRect = Rectangle.FromLTRB(loOrigRect.Left + 16, loAnnBookmark.AnnRect.Top, loAnnBookmark.AnnRect.Right, loAnnBookmark.AnnRect.Bottom);
				mutxtAnnText.MaxLength = 50;
				mutxtAnnText.Multiline = false;
				mutxtAnnText.Scrollbars = ScrollBars.None;
				mutxtAnnText.Font = new Font("Arial", 8);
				mutxtAnnText.Text = loAnnBookmark.Text;
			}

			// The rectangle is converted from image space to viewer client space, which the editor
			// uses because it is parented to the viewer.
			loRect = AnnotationHelper.GetScaledRect(loRect, moAnnotationMgr.ZoomFactorX, moAnnotationMgr.ZoomFactorY, true);
			loRect = AnnotationHelper.OffSetRect(loRect, moAnnotationMgr.OffsetX, moAnnotationMgr.OffsetY);

			mutxtAnnText.Left = loRect.Left;
			mutxtAnnText.Top = loRect.Top;
			mutxtAnnText.Width = loRect.Width;
			mutxtAnnText.Height = loRect.Height;
			mutxtAnnText.Visible = true;
			mutxtAnnText.BringToFront();
			mutxtAnnText.Focus();
		}

		/// <summary>
		/// Called when the editor loses focus. Non-empty text is saved unless it duplicates an
		/// existing bookmark label, which keeps the editor open. Empty text removes the annotation
		/// from the manager and clears the selection; no database delete is made here.
		/// </summary>
		private bool SaveAnnotationText()
		{
			bool lbResult = false;

			try {
				if (mutxtAnnText.Text.Length > 0) {
					if (moAnnotationMgr.BookmarkLabelExists(moCurrAnnotation.ID, mutxtAnnText.Text)) {
						MessageBox.Show(StringRes.BookmarkLabelExists, 
							Global.AppNameVersion,
							MessageBoxButtons.OK, MessageBoxIcon.Information);
					} else {
						moCurrAnnotation.Text = mutxtAnnText.Text;
						UpdateAnnotation(moCurrAnnotation);
						lbResult = true;
					}
				} else {
					moAnnotationMgr.DeleteAnnotation(moCurrAnnotation.ID);
					moCurrAnnotation = null;
					miivImage.Invalidate();
					lbResult = true;
				}
				if (lbResult) {
					mutxtAnnText.Visible = false;
				}
				return lbResult;
			} catch (lanromexException ex) {
				ErrorDisplay.ShowError(ex);
				return lbResult;
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
				return lbResult;
			}
		}

		/// <summary>
		/// Reorders the annotation locally, then writes every annotation's Z order in one
		/// transaction. It rolls back only on a lanromexException. The current annotation is then looked
		/// up again by ID.
		/// </summary>
		private void BringAnnotationToFront(IAnnotation poAnn)
		{
			int liAnnID = poAnn.ID;
			moAnnotationMgr.BringToFront(poAnn);

			// Update zorder in DB
			try {
				moSDKWrapper.BeginTransaction();
				foreach (KeyValuePair<int, IAnnotation> loAnn in moAnnotationMgr.Annotations) {
					moSDKWrapper.UpdateAnnotationZOrder(loAnn.Key, loAnn.Value.ZOrder);
				}
				moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
			} catch (lanromexException) {
				moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
			}

			// Selecting again by ID leaves moCurrAnnotation pointing at the manager's selected
			// copy after the reorder.
			moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
		}

		/// <summary>
		/// Mirrors BringAnnotationToFront: reorders locally, writes every annotation's Z order in
		/// one transaction, rolls back on a lanromexException and selects the annotation again.
		/// </summary>
		private void SendAnnotationToBack(IAnnotation poAnn)
		{
			int liAnnID = poAnn.ID;
			moAnnotationMgr.SendToBack(poAnn);

			// Update zorder in DB
			try {
				moSDKWrapper.BeginTransaction();
				foreach (KeyValuePair<int, IAnnotation> loAnn in moAnnotationMgr.Annotations) {
					moSDKWrapper.UpdateAnnotationZOrder(loAnn.Key, loAnn.Value.ZOrder);
				}
				moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
			} catch (lanromexException) {
				moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
			}
			moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
		}

		/// <summary>
		/// The cast requires a Note; the mini toolbar offers the font tool only for notes. The font
		/// is saved only when the dialog returns OK.
		/// </summary>
		private void ChangeAnnotationFont(IAnnotation poAnnotation)
		{
			AnnNote loAnnNote = (AnnNote) poAnnotation;
			Font loFont = loAnnNote.AnnFont;

			FontDialog loFontDialog = new FontDialog();
			loFontDialog.Font = loFont;
			loFontDialog.AllowScriptChange = true;
			loFontDialog.AllowVerticalFonts = true;
			loFontDialog.FontMustExist = true;
			loFontDialog.ShowEffects = true;
			loFontDialog.ShowColor = true;
			loFontDialog.ShowHelp = true;

			if (loFontDialog.ShowDialog() == DialogResult.OK) {
				loAnnNote.AnnFont = loFontDialog.Font;
				UpdateAnnotation(loAnnNote);
			}
			miivImage.Invalidate();
		}

		/// <summary>
		/// Hands the whole current document, keyed by type code and ID, to the print action.
		/// </summary>
		private void DoPrintDocument()
		{
			SelectedItems loSelItems = new SelectedItems();
			loSelItems.ContentEntityTypeCode = moDocument.DocumentTypeCode.Value;
			loSelItems.Add(moDocument.DocumentTypeCode.Value, moDocument.OID);
			ActionPrintDocument loAction = new ActionPrintDocument(moMetaDataMgr, moSDKWrapper, loSelItems);
			loAction.Execute();
		}

		/// <summary>
		/// Shares the current annotation; a signature can be shared only by its owner, and others
		/// get a warning instead.
		/// </summary>
		private void DoShare()
		{
			if (moCurrAnnotation.Type == UIAnnotationType.Signature) {
				if (!AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID)) {
					MessageBox.Show(Global.R1(StringRes.NoPermission1, new object[] { StringRes.ShareSignOwnedByAnotherUser }),
						Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			SelectedItems loSelItems = new SelectedItems();
			loSelItems.ContentEntityTypeCode = (int) FileItemType.Annotations;
			loSelItems.Add((int) FileItemType.Annotations, moCurrAnnotation.ID);
			ActionShare loAction = new ActionShare(moMetaDataMgr, moSDKWrapper, loSelItems);
			loAction.Execute();
		}

		/// <summary>
		/// Same owner rule as sharing, applied to restricting a signature.
		/// </summary>
		private void DoRestrict()
		{
			if (moCurrAnnotation.Type == UIAnnotationType.Signature) {
				if (!AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID)) {
					MessageBox.Show(Global.R1(StringRes.NoPermission1, new object[] { StringRes.RestrictSignOwnedByAnotherUser }),
						Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			SelectedItems loSelItems = new SelectedItems();
			loSelItems.ContentEntityTypeCode = (int) FileItemType.Annotations;
			loSelItems.Add((int) FileItemType.Annotations, moCurrAnnotation.ID);
			ActionRestrict loAction = new ActionRestrict(moMetaDataMgr, moSDKWrapper, loSelItems);
			loAction.Execute();
		}

		/// <summary>
		/// Assigns the current annotation with no owner check.
		/// </summary>
		private void DoAssign()
		{
			SelectedItems loSelItems = new SelectedItems();
			loSelItems.ContentEntityTypeCode = (int) FileItemType.Annotations;
			loSelItems.Add((int) FileItemType.Annotations, moCurrAnnotation.ID);
			ActionAssign loAction = new ActionAssign(moMetaDataMgr, moSDKWrapper, loSelItems);
			loAction.Execute();
		}

		/// <summary>
		/// Same owner rule again before labeling a signature; the label is applied to the
		/// annotation, not the document.
		/// </summary>
		private void DoSetSecurityLabel()
		{
			if (moCurrAnnotation.Type == UIAnnotationType.Signature) {
				if (!AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID)) {
					MessageBox.Show(Global.R1(StringRes.NoPermission1, new object[] { StringRes.SetSecurityLabelSignOwnedByAnotherUser }),
						Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			SelectedItems loSelItems = new SelectedItems();
			loSelItems.ContentEntityTypeCode = (int) FileItemType.Annotations;
			loSelItems.Add((int) FileItemType.Annotations, moCurrAnnotation.ID);
			ActionSetSecurityLabel loAction = new ActionSetSecurityLabel(moMetaDataMgr, moSDKWrapper, loSelItems, LabelTypeEnum.LabelOnAnnotation);
			loAction.Execute();
		}

		/// <summary>
		/// Only the owner of the current redaction sees the allowed-user list; for anyone else the
		/// command does nothing.
		/// </summary>
		private void DoShareRedactUsers()
		{
			if (AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID)) {
				frmRedactAllowedUserList loFrm = new frmRedactAllowedUserList(moSDKWrapper, moCurrAnnotation.ID);
				loFrm.ShowDialog();
			} 
		}

		/// <summary>
		/// Starts both scroll coordinates at -1 and replaces each with the annotation's location
		/// only when the view origin lies before it on that axis.
		/// </summary>
		private void EnsureAnnotationVisible()
		{
			Point loPoint = new Point(-1,-1);
			Rectangle loRect = miivImage.PhysicalViewRectangle;

			if (loRect.X < moCurrAnnotation.Location.X) {
				Point loAnnLoc = moCurrAnnotation.Location;
				loPoint.X = loAnnLoc.X;
			}

			if (miivImage.PhysicalViewRectangle.Y < moCurrAnnotation.Location.Y) {
				loPoint.Y = moCurrAnnotation.Location.Y;
			}

			miivImage.ScrollPosition = loPoint;
		}

		/// <summary>
		/// Opens the current document in the image editor. PDFs the wrapper did not flag at load
		/// time are refused with a message.
		/// </summary>
		private void DoEditImage()
		{
			string lsFileLocation;

			if (mbIsPDFFormat && !mbIsGlobodoxPDF) {
				MessageBox.Show("Only PDF files created by " + Global.AppName + " can be edited in the " + Global.AppName + " Image Editor.",
					Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			lsFileLocation = String.Empty;

			// Enterprise editions check the document out first when it is stored, then require it
			// in the user's checked-out list, whose path is opened; other editions open the
			// file-store path directly.
			if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite) {
				if (moDocument.DocumentState.Value == (int) DocState.DocImageStored) {
					SelectedItems loSelItems = new SelectedItems();
					loSelItems.ContentEntityTypeCode = moDocument.DocumentTypeCode.Value;
					loSelItems.Add(moDocument.DocumentTypeCode.Value, moDocument.OID);
					ActionCheckoutDocument loAction = new ActionCheckoutDocument(moMetaDataMgr, moSDKWrapper, loSelItems, false, false);
					if (loAction.Execute() == Result.Failure) {
						return;
					}
				}

				if (!moMetaDataMgr.UserCheckedoutFileList.ContainsKey(moDocument.OID)) {
					return;
				}

				lsFileLocation = moMetaDataMgr.UserCheckedoutFileList[moDocument.OID];
			} else {
				lsFileLocation = moSDKWrapper.GetFileInFileStore(moDocument.OID);
			}

			// With no path the editor is not opened; its check-in is forwarded as FileCheckedIn.
			if (!String.IsNullOrEmpty(lsFileLocation)) {
				moImageEditor = new ImageEditor();
				moImageEditor.DocumentCheckedIn += new EventHandler(moImageEditor_DocumentCheckedIn);
				moImageEditor.Initialize(moMetaDataMgr, moSDKWrapper);
				moImageEditor.Show();
				moImageEditor.Open(lsFileLocation, moDocument.OID);
			}
		}
		#endregion

		#region ToolbarControl Event Handler
		void moImageEditor_DocumentCheckedIn(object sender, EventArgs e)
		{
			EventHandler loFileCheckedIn = FileCheckedIn;
			if (loFileCheckedIn != null) {
				loFileCheckedIn(this, new EventArgs());
			}
		}

		/// <summary>
		/// Routes every toolbar command by action ID. Any exception is shown as a critical error
		/// instead of leaving the handler.
		/// </summary>
		void moMainTLBController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
		{
			EventHandler<PageChangedEventArgs> loPageChanged = PageChanged;
			// Saved before the switch so a cancelled stamp choice or a missing signature stamp can
			// return to the mode in use before the click.
			ImageViewMode liImageViewMode = meImageViewMode;

			try {
				switch (e.ActionID) {
					case "acIVScrollMode":
						ChangeViewMode(ImageViewMode.None);
						break;
					case "acIVMagnifyMode":
						ChangeViewMode(ImageViewMode.MagnifyingGlass);
						break;
					case "acIVZoomMode":
						ChangeViewMode(ImageViewMode.Zoom);
						break;
					case "acIVSelectMode":
						ChangeViewMode(ImageViewMode.RegionSelect);
						break;
					case "acIVZoomln":
						Zoom(true);
						break;
					case "acIVZoomOut":
						Zoom(false);
						break;
					case "acIVActualSize":
						ChangeSizeMode(RasterPaintSizeMode.Normal);
						break;
					case "acIVFitwidth":
						ChangeSizeMode(RasterPaintSizeMode.Fit);
						break;
					case "acIVFitWindow":
						ChangeSizeMode(RasterPaintSizeMode.Stretch);
						break;
					case "acIVFlipHorizontal":
						Flip(true);
						break;
					case "acIVFlipVertical":
						Flip(false);
						break;
					case "acIVRotateClockwise":
						Rotate(9000);
						break;
					case "acIVRotateCounterClockwise":
						Rotate(-9000);
						break;
					case "acIVFirst":
						// Without the navigator the host receives the page number through
						// PageChanged; with it, the page is shown here.
						if (!mbShowNavigator) {
							if (loPageChanged != null) { loPageChanged(this, new PageChangedEventArgs(1)); }
						} else {
							ShowPage(1);
						}
						break;
					case "acIVPrevious":
						if (!mbShowNavigator) {
							// Previous and Next compute from the current page;
							// SetPageNavigationButtonState disables them at the first and last
							// page.
							if (loPageChanged != null) { loPageChanged(this, new PageChangedEventArgs(miCurrentPageNumber - 1)); }
						} else {
							ShowPage(miCurrentPageNumber - 1);
						}
						break;
					case "acIVNext":
						if (!mbShowNavigator) {
							if (loPageChanged != null) { loPageChanged(this, new PageChangedEventArgs(miCurrentPageNumber + 1)); }
						} else {
							ShowPage(miCurrentPageNumber + 1);
						}
						break;
					case "acIVLast":
						if (!mbShowNavigator) {
							if (loPageChanged != null) { loPageChanged(this, new PageChangedEventArgs(moImageInfo.TotalPages)); }
						} else {
							ShowPage(moImageInfo.TotalPages);
						}
						break;
					case "acIVPrint":
						DoPrintDocument();
						break;
					case "acAnnSelect":
						ChangeViewMode(ImageViewMode.SelectAnnotation);
						break;
					case "acAnnLine":
						SetAnnotationType(UIAnnotationType.Line);
						break;
					case "acAnnArrow":
						SetAnnotationType(UIAnnotationType.Arrow);
						break;
					case "acAnnRectangle":
						SetAnnotationType(UIAnnotationType.Rectangle);
						break;
					case "acAnnEllipse":
						SetAnnotationType(UIAnnotationType.Ellipse);
						break;
					case "acAnnRedact":
						SetAnnotationType(UIAnnotationType.Redact);
						break;
					case "acAnnHilite":
						SetAnnotationType(UIAnnotationType.Highlight);
						break;
					case "acAnnNote":
						SetAnnotationType(UIAnnotationType.Note);
						break;
					case "acAnnBookmark":
						SetAnnotationType(UIAnnotationType.Bookmark);
						break;
					case "acAnnStamp":
						// The chosen stamp ID is kept as text for GetNewAnnotation; cancelling the
						// dialog restores the previous mode.
						frmStampType loFrmStampType = new frmStampType(moSDKWrapper);
						if (loFrmStampType.ShowDialog() == DialogResult.OK) {
							msAnnText = loFrmStampType.SelectedStampID.ToString();
							SetAnnotationType(UIAnnotationType.Stamp);
						} else {
							ChangeViewMode(liImageViewMode);
						}
						break;
					case "acAnnSign":
						// A stamp ID of 0 or less means the user has no signature stamp, so no
						// drawing mode is entered.
						int liUserSignatureStampID = moSDKWrapper.GetUserSignatureStampID(moSDKWrapper.LoggedInUser.UserID);
						if (liUserSignatureStampID <= 0) {
							MessageBox.Show(StringRes.SignatureStampNotDefined, Global.AppNameVersion,
								MessageBoxButtons.OK, MessageBoxIcon.Information);
							ChangeViewMode(liImageViewMode);
							return;
						}

						msAnnText = liUserSignatureStampID.ToString();
						SetAnnotationType(UIAnnotationType.Signature);
						break;
					case "acAnnShowHideUserInfo":
						StateButtonTool loStateButtonTool1 = (StateButtonTool) mutmToolbarMgr.Toolbars["alImageViewerAnnotation"].Tools["amiAnnShowHideUserInfo"];
						moAnnotationMgr.ShowUserInfo = loStateButtonTool1.Checked;
						miivImage.Invalidate();
						break;
					case "acAnnShowHideRedactContent":
						StateButtonTool loStateButtonTool2 = (StateButtonTool) mutmToolbarMgr.Toolbars["alImageViewerAnnotation"].Tools["amiAnnShowHideRedactContent"];
						moAnnotationMgr.ShowRedactContent = loStateButtonTool2.Checked;
						miivImage.Invalidate();
						break;
					case "acColor":
						// Skipped while ShowMiniToolbar is loading values into the tools, so
						// showing the bar does not save the annotation.
						if (mbInternalChange) { return; }
						ChangeAnnotationColor(moCurrAnnotation);
						break;
					case "acThickness":
						if (mbInternalChange) { return; }
						ChangeAnnotationBorderThickness(moCurrAnnotation, Convert.ToInt32(moThicknessComboTool.Value));
						break;
					case "acEditText":
						EditAnnotationText(moCurrAnnotation);
						break;
					case "acChangeAnnFont":
						ChangeAnnotationFont(moCurrAnnotation);
						break;
					case "acBurnToImage":
						if (MessageBox.Show(this.mfrmViewer, StringRes.ConfirmBurnAnnotation, Global.AppNameVersion,
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
							return;
						}

						// The annotation is deleted only after it is burned and the file checked
						// in, so a failed burn keeps it.
						bool lbResult = BurnAnnotation(moCurrAnnotation);
						if (lbResult) {
							DeleteAnnotation(moCurrAnnotation.ID);
							SetMiniToolbarButtons();
						}
						break;
					case "acDeleteAnnotation":
						// DeleteAnnotation already clears the selection for this ID; the toolbar
						// is then refreshed to disable annotation tools.
						bool lbDeleted = DeleteAnnotation(moCurrAnnotation.ID);
						if (lbDeleted) {
							miivImage.ResetMouseEventArgs();
							moCurrAnnotation = null;
							miivImage.Invalidate();
							SetMiniToolbarButtons();
						}
						break;
					case "acBringToFront":
						BringAnnotationToFront(moCurrAnnotation);
						// Repaints straight away so the new stacking order is visible.
						moAnnotationMgr.Repaint();
						break;
					case "acSendToBack":
						SendAnnotationToBack(moCurrAnnotation);
						moAnnotationMgr.Repaint();
						break;
					case "acShare":
						DoShare();
						break;
					case "acRestrict":
						DoRestrict();
						break;
					case "acAssign":
						DoAssign();
						break;
					case "acIVEditImage":
						DoEditImage();
						break;
					case "acSetSecurityLabel":
						DoSetSecurityLabel();
						break;
					case "acAllowRedactContent":
						DoShareRedactUsers();
						break;
				}
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Applies the chosen zoom once the list closes; text that is not a number is ignored.
		/// </summary>
		void moZoomComboTool_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			ComboBoxTool loComboTool = (ComboBoxTool) e.Tool;
			string lsZoomValue = Convert.ToString(loComboTool.Value);
			double ldbScaleFactor = ValidateZoomValue(lsZoomValue);

			if (ldbScaleFactor > 0) {
				Zoom(ldbScaleFactor);
			}
		}

		/// <summary>
		/// On Enter, applies the typed zoom and writes the clamped value back, for example "999"
		/// zooms to 4.0 and shows 400.
		/// </summary>
		void moZoomComboTool_ToolKeyDown(object sender, ToolKeyEventArgs e)
		{
			ComboBoxTool loComboTool = (ComboBoxTool) e.Tool;
			
			if (e.KeyCode == Keys.Enter) {
				string lsZoomValue = Convert.ToString(loComboTool.Value);
				double ldbScaleFactor = ValidateZoomValue(lsZoomValue);

				if (ldbScaleFactor > 0) {
					Zoom(ldbScaleFactor);

					int liZoomValue = Convert.ToInt32(Math.Ceiling(ldbScaleFactor * 100));
					loComboTool.Value = liZoomValue;
				}
			}
		}

		/// <summary>
		/// On Enter, a valid page goes to PageChanged without the navigator or to ShowPage with it;
		/// invalid text was already reset by the validator.
		/// </summary>
		void moPageTextTool_ToolKeyDown(object sender, ToolKeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) {
				string lsPageText = moPageTextTool.Text.Trim();

				if (!ValidatePageNumberText(lsPageText)) { return; }

				if (!mbShowNavigator) {
					EventHandler<PageChangedEventArgs> loPageChanged = PageChanged;
					if (loPageChanged != null) {
						loPageChanged(this, new PageChangedEventArgs(Convert.ToInt32(lsPageText)));
					}
				} else {
					ShowPage(Convert.ToInt32(lsPageText));
				}
			}
		}

		private void moActionListController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
		{
		}
		
		/// <summary>
		/// Drawing of each thumbnail is left to ThumbnailGraphics; errors are shown rather than
		/// thrown from the paint event.
		/// </summary>
		private void mrilThumbs_DrawItem(object sender, RasterImageListDrawItemEventArgs e)
		{
			try {
				moThumbGraphics.DrawThumbnail(sender, e, ThumbnailSizeEum.Small, false, false, false);
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Paints the page in the selected item's Tag and lays the pan viewer over that thumbnail's
		/// painted image, one pixel larger in each direction. No selection just hides the pan
		/// viewer.
		/// </summary>
		private void mrilThumbs_SelectedIndexChanged(object sender, EventArgs e)
		{
			RasterImageListItem loItem;
			ThumbInfo loThumbInfo;
			int liPageNumber;

			try {
				if (mrilThumbs.SelectedItems.Count == 0) {
					moPanViewer.Visible = false;
					return;
				}

				loItem = mrilThumbs.SelectedItems[0];
				// Uses the item's list index as the index into ThumbsInfo, which PaintImage fills
				// in the same order as the items.
				loThumbInfo = moThumbGraphics.ThumbsInfo[mrilThumbs.Items.IndexOf(loItem)];

				moPanViewer.Visible = false;

				liPageNumber = Convert.ToInt32(loItem.Tag);
				PaintPage(liPageNumber);

				moPanViewer.Location = new Point(mrilThumbs.Left + loThumbInfo.PaintedImageRect.Left, mrilThumbs.Top + loThumbInfo.PaintedImageRect.Top);
				moPanViewer.Size = new Size(loThumbInfo.PaintedImageRect.Width + 1, loThumbInfo.PaintedImageRect.Height + 1);
				moPanViewer.BringToFront();

				Application.DoEvents();
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Keeps the pan viewer over the selected thumbnail after the list is resized, unless the
		/// list is being cleared or nothing is selected.
		/// </summary>
		void mrilThumbs_SizeChanged(object sender, EventArgs e)
		{
			RasterImageListItem loItem;
			ThumbInfo loThumbInfo;

			try {
				if (mbClearingThumbs) { return; }

				if (mrilThumbs.SelectedItems.Count == 0) {
					return;
				}

				loItem = mrilThumbs.SelectedItems[0];
				loThumbInfo = moThumbGraphics.ThumbsInfo[mrilThumbs.Items.IndexOf(loItem)];
				Rectangle loItemRect = mrilThumbs.GetItemRectangle(loItem);

				moPanViewer.Visible = false;

				moPanViewer.Location = new Point(mrilThumbs.Left + loThumbInfo.PaintedImageRect.Left, mrilThumbs.Top + loThumbInfo.PaintedImageRect.Top);
				moPanViewer.Size = new Size(loThumbInfo.PaintedImageRect.Width + 1, loThumbInfo.PaintedImageRect.Height + 1);
				moPanViewer.BringToFront();
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Same repositioning after the list scrolls, since the thumbnail's painted rectangle moves
		/// with it.
		/// </summary>
		private void mrilThumbs_Scroll(object sender, EventArgs e)
		{
			RasterImageListItem loItem;
			ThumbInfo loThumbInfo;

			try {
				if (mbClearingThumbs) { return; }

				if (mrilThumbs.SelectedItems.Count == 0) {
					return;
				}

				loItem = mrilThumbs.SelectedItems[0];
				loThumbInfo = moThumbGraphics.ThumbsInfo[mrilThumbs.Items.IndexOf(loItem)];
				Rectangle loItemRect = mrilThumbs.GetItemRectangle(loItem);

				moPanViewer.Visible = false;

				moPanViewer.Location = new Point(mrilThumbs.Left + loThumbInfo.PaintedImageRect.Left, mrilThumbs.Top + loThumbInfo.PaintedImageRect.Top);
				moPanViewer.Size = new Size(loThumbInfo.PaintedImageRect.Width + 1, loThumbInfo.PaintedImageRect.Height + 1);
				moPanViewer.BringToFront();
			} catch (Exception ex) {
				lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loEx);
			}
		}

		/// <summary>
		/// Stops the label opening anything itself and shows the document in the viewer instead.
		/// </summary>
		private void uflblViewDocument_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			UltraFormattedLinkLabel loLabel = (UltraFormattedLinkLabel) sender;
			e.AddToVisitedLinks = false;
			e.OpenLink = false;

			loLabel.Visible = false;
			ShowLargeSizedImage();
		}

		/// <summary>
		/// Only Document mode has an annotation manager, so panning elsewhere does nothing here.
		/// </summary>
		private void miivImage_InteractivePan(object sender, RasterViewerLineEventArgs e)
		{
			if (meViewerMode == ViewerMode.Document) {
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// A drag zoom changes both scale and offsets, so both are sent to the manager.
		/// </summary>
		private void miivImage_InteractiveScale(object sender, RasterViewerLineEventArgs e)
		{
			if (meViewerMode == ViewerMode.Document) {
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}
		
		/// <summary>
		/// Records the start point and branches: Special mode raises the event for the button
		/// clicked, drawing mode starts a new annotation, and pan or select mode hits handles first
		/// and annotation bodies second.
		/// </summary>
		private void miivImage_MouseDown(object sender, MouseEventArgs e)
		{
			moStartPoint = e.Location;

			// ***** For ScanFile Mode *****
			if (meViewerMode == ViewerMode.Special) {
				if (moScanRect.Contains(moStartPoint)) {
					EventHandler loScanAndAddFile = ScanAndAddFile;
					if (loScanAndAddFile != null) {
						loScanAndAddFile(this, new EventArgs());
					}
				} else if (moAddFileRect.Contains(moStartPoint)) {
					EventHandler loAddExistingFile = AddExistingFile;
					if (loAddExistingFile != null) {
						loAddExistingFile(this, new EventArgs());
					}
				} else if (moPastRect.Contains(moStartPoint)) {
					EventHandler loPasteFileFromClipboard = PasteFileFromClipboard;
					if (loPasteFileFromClipboard != null) {
						loPasteFileFromClipboard(this, new EventArgs());
					}
				}
			} else {
				// ***** If doing Annotation stuff *****
				if (meImageViewMode == ImageViewMode.DrawAnnotation) {
					Rectangle loRect = miivImage.PhysicalViewRectangle;

					// A press outside the page area is ignored, so annotations cannot start off
					// the image.
					if (!loRect.Contains(e.Location)) { return; }

					moAnnotationMgr.DeSelectAnnotation();
					miivImage.Invalidate();

					moCurrAnnotation = GetNewAnnotation(meAnnotationType, moStartPoint);
					// GetNewAnnotation returns null for types it does not build, and then no
					// new-annotation drag follows.
					mbNewAnnotation = (moCurrAnnotation != null);
				} else if (meImageViewMode == ImageViewMode.Pan || meImageViewMode == ImageViewMode.SelectAnnotation) {
					if (meViewerMode == ViewerMode.Document) {
						int liHandleID = -1;
						miSelectedHandleID = -1;
						mbHandleSelected = false;
						if (moCurrAnnotation != null) {
							// A positive handle ID on the selected annotation means a resize;
							// handle hits are tested before bodies so a handle overlapping another
							// annotation still resizes.
							liHandleID = moAnnotationMgr.IsPointInHandle(moStartPoint);
							if (liHandleID > 0) {
								mbHandleSelected = true;
								miSelectedHandleID = liHandleID;
							}
						}

						if (!mbHandleSelected) {
							int liAnnID = moAnnotationMgr.IsPointInAnnotation(moStartPoint);
							// An annotation ID of 0 or more selects it for a whole-annotation move
							// (handle 0) and switches to select mode.
							if (liAnnID >= 0) {
								moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
								miivImage.Invalidate();
								mbAnnSelected = true;
								miSelectedHandleID = 0;
								ChangeViewMode(ImageViewMode.SelectAnnotation);
							}
						}

						// A click on empty page clears the selection and returns to panning.
						if (!mbHandleSelected && !mbAnnSelected) {
							if (moCurrAnnotation != null) {
								moAnnotationMgr.DeSelectAnnotation();
								miivImage.Invalidate();
							}
							moCurrAnnotation = null;
							ChangeViewMode(ImageViewMode.Pan);
						}
					}
				}
			}
		}

		/// <summary>
		/// Without a button pressed it only sets the cursor for the area under the mouse; with a
		/// button it repaints the frame of the annotation being drawn, moved or resized.
		/// </summary>
		private void miivImage_MouseMove(object sender, MouseEventArgs e)
		{
			moCurrentMouseLocation = e.Location;
			// Resets the viewer's hover tracking on every move so hovering again can raise
			// MouseHover and show the mini toolbar.
			miivImage.ResetMouseEventArgs();

			if (e.Button == MouseButtons.None) {
				Point loPoint = e.Location;

				if (meViewerMode == ViewerMode.Special) {
					if (moScanRect.Contains(loPoint) || moAddFileRect.Contains(loPoint) || moPastRect.Contains(loPoint)) {
						miivImage.Cursor = Cursors.Hand;
					} else {
						miivImage.Cursor = Cursors.Default;
					}
				} else if (meImageViewMode == ImageViewMode.DrawAnnotation) {
					Rectangle loRect = miivImage.PhysicalViewRectangle;

					if (!loRect.Contains(e.Location)) {
						miivImage.Cursor = Cursors.No;
					} else {
						miivImage.Cursor = Cursors.Cross;
					}
				} else if (meImageViewMode == ImageViewMode.SelectAnnotation) {
					Rectangle loRect = miivImage.PhysicalViewRectangle;

					if (!loRect.Contains(loPoint)) {
						miivImage.Cursor = Cursors.No;
					} else {
						int liHandle = moAnnotationMgr.IsPointInHandle(loPoint);
						if (liHandle > 0) {
							// Corner handles get diagonal cursors, top and bottom centers vertical
							// ones and side centers horizontal ones.
							switch (liHandle) {
								case AnnotationHelper.TopLeft:
								case AnnotationHelper.BottomRight:
									miivImage.Cursor = Cursors.SizeNWSE; 
									break;
								case AnnotationHelper.TopRight:
								case AnnotationHelper.BottomLeft:
									miivImage.Cursor = Cursors.SizeNESW; 
									break;
								case AnnotationHelper.TopCenter:
								case AnnotationHelper.BottomCenter:
									miivImage.Cursor = Cursors.SizeNS; 
									break;
								case AnnotationHelper.RightCenter:
								case AnnotationHelper.LeftCenter:
									miivImage.Cursor = Cursors.SizeWE;
									break;
							}
						} else {
							if (moAnnotationMgr.IsPointInAnnotation(loPoint) >= 0) {
								miivImage.Cursor = Cursors.SizeAll;
							} else {
								miivImage.Cursor = Cursors.Default;
							}
						}
					}
				}
			} else {
				// A move arriving while the previous frame is still painting is dropped.
				if (mbProcessingMouseMove) { return; }

				if (meImageViewMode == ImageViewMode.SelectAnnotation || meImageViewMode == ImageViewMode.DrawAnnotation) {
					Size loNewSize = Size.Empty;

					// -1 means nothing is being dragged, so the size change stays empty.
					if (miSelectedHandleID >= 0) {
						loNewSize = GetMouseMoveChange(moStartPoint, e.Location, miSelectedHandleID);
					}

					// A new annotation always follows the mouse; the redaction move rule below
					// applies only to existing annotations.
					if (mbNewAnnotation) {
						moCurrAnnotation.PaintFrame(miSelectedHandleID, loNewSize, false);
						return;
					}

					if (mbAnnSelected || mbHandleSelected) {
						mbProcessingMouseMove = true;

						if (moCurrAnnotation != null) {
							bool lbOKToPaint = true;
							if (moCurrAnnotation.Type == UIAnnotationType.Redact) {
								// A redaction the database does not allow to move keeps its frame
								// where it is.
								if (!AnnotationManager.AllowRedactMove(moSDKWrapper, moCurrAnnotation.ID)) {
									lbOKToPaint = false;
								}
							}

							if (lbOKToPaint) {
								moCurrAnnotation.PaintFrame(miSelectedHandleID, loNewSize, false);
							}
						}

						mbProcessingMouseMove = false;
					}
				}
			}
		}

		/// <summary>
		/// Returns how far the drag has gone from the start point, clamped so the dragged edge
		/// stays inside the visible page. For a whole-annotation move (handle 0) it picks a virtual
		/// handle from the drag direction and measures from that side of the annotation's on-screen
		/// bounds.
		/// </summary>
		private Size GetMouseMoveChange(Point poStartPoint, Point poNewPoint, int piHandleID)
		{
			Point loStartPoint = new Point(poStartPoint.X, poStartPoint.Y);

			int liWidth = poNewPoint.X - loStartPoint.X;
			int liHeight = poNewPoint.Y - loStartPoint.Y;

			// This test reads the field miSelectedHandleID; piHandleID is only reassigned inside
			// the branch.
			if (miSelectedHandleID == 0) {
				Rectangle loRect = Rectangle.Empty;

				if (moCurrAnnotation.Type != UIAnnotationType.Line) {
					AnnBounded loAnnBounded = (AnnBounded) moCurrAnnotation;
					loRect = loAnnBounded.AnnRect;
				} else if (moCurrAnnotation.Type == UIAnnotationType.Line) {
					AnnUnBounded loAnnUnBounded = (AnnUnBounded) moCurrAnnotation;
					// Lines have no rectangle, so the bounds of their path are used.
					loRect = Rectangle.Round(loAnnUnBounded.AnnPath.GetBounds());
				}
				// The bounds are turned from image space into viewer client space to compare with
				// the view rectangle.
				loRect = AnnotationHelper.GetScaledRect(loRect, moAnnotationMgr.ZoomFactorX, moAnnotationMgr.ZoomFactorY, true);
				loRect = AnnotationHelper.OffSetRect(loRect, moAnnotationMgr.OffsetX, moAnnotationMgr.OffsetY);

				if (liWidth < 0 && liHeight == 0) {
					// Moving towards left
					loStartPoint.X = loRect.Left;
					poNewPoint.X = loStartPoint.X + liWidth;
					piHandleID = AnnotationHelper.LeftCenter;
				} else if (liWidth == 0 && liHeight < 0) {
					// Moving towards top
					loStartPoint.Y = loRect.Top;
					poNewPoint.Y = loStartPoint.Y + liHeight;
					piHandleID = AnnotationHelper.TopCenter;
				} else if (liWidth > 0 && liHeight == 0) {
					// Moving towards right
					loStartPoint.X = loRect.Right;
					poNewPoint.X = loStartPoint.X + liWidth;
					piHandleID = AnnotationHelper.RightCenter;
				} else if (liWidth == 0 && liHeight > 0) {
					// Moving towards bottom
					loStartPoint.Y = loRect.Bottom;
					poNewPoint.Y = loStartPoint.Y + liHeight;
					piHandleID = AnnotationHelper.BottomCenter;
				} else if (liWidth < 0 && liHeight < 0) {
					// Moving towards top-left
					loStartPoint.X = loRect.Left;
					loStartPoint.Y = loRect.Top;
					poNewPoint.X = loStartPoint.X + liWidth;
					poNewPoint.Y = loStartPoint.Y + liHeight;
					piHandleID = AnnotationHelper.TopLeft;
				} else if (liWidth >= 0 && liHeight < 0) {
					// Moving towards top-right
					loStartPoint.X = loRect.Right;
					loStartPoint.Y = loRect.Top;
					poNewPoint.X = loStartPoint.X + liWidth;
					poNewPoint.Y = loStartPoint.Y + liHeight;
					piHandleID = AnnotationHelper.TopRight;
				} else if (liWidth >= 0 && liHeight >= 0) {
					// Moving towards bottom-right
					loStartPoint.X = loRect.Right;
					loStartPoint.Y = loRect.Bottom;
					poNewPoint.X = loStartPoint.X + liWidth;
					poNewPoint.Y = loStartPoint.Y + liHeight;
					piHandleID = AnnotationHelper.BottomRight;
				} else {
					// Moving towards bottom-left
					loStartPoint.X = loRect.Left;
					loStartPoint.Y = loRect.Bottom;
					poNewPoint.X = loStartPoint.X + liWidth;
					poNewPoint.Y = loStartPoint.Y + liHeight;
					piHandleID = AnnotationHelper.BottomLeft;
				}
			}

			// Only the axes the handle moves are clamped; for example a top-center handle limits
			// height alone.
			bool lbProcessWidth = false;
			bool lbProcessHeight = false;
			switch (piHandleID) {
				case AnnotationHelper.TopLeft:
				case AnnotationHelper.TopRight:
				case AnnotationHelper.BottomRight:
				case AnnotationHelper.BottomLeft:
					lbProcessWidth = true;
					lbProcessHeight = true;
					break;
				case AnnotationHelper.TopCenter:
				case AnnotationHelper.BottomCenter:
					lbProcessHeight = true;
					break;
				case AnnotationHelper.RightCenter:
				case AnnotationHelper.LeftCenter:
					lbProcessWidth = true;
					break;
			}

			// Example: a drag from (100,100) to (80,100) picks LeftCenter; if the annotation's
			// left edge is at 50 the new edge is 30, and with the view starting at 40 the width
			// becomes 40 - 50 = -10.
			if (lbProcessWidth) {
				if (poNewPoint.X <= miivImage.PhysicalViewRectangle.Left) {
					liWidth = miivImage.PhysicalViewRectangle.Left - loStartPoint.X;
				} else if (poNewPoint.X >= miivImage.PhysicalViewRectangle.Right) {
					liWidth = miivImage.PhysicalViewRectangle.Right - loStartPoint.X;
				}
			}

			if (lbProcessHeight) {
				if (poNewPoint.Y <= miivImage.PhysicalViewRectangle.Top) {
					liHeight = miivImage.PhysicalViewRectangle.Top - loStartPoint.Y;
				} else if (poNewPoint.Y >= miivImage.PhysicalViewRectangle.Bottom) {
					liHeight = miivImage.PhysicalViewRectangle.Bottom - loStartPoint.Y;
				}
			}

			Size loSize = new Size(liWidth, liHeight);
			return loSize;
		}

		/// <summary>
		/// Finishes a drag: a new annotation is sized, saved and selected, and a moved or resized
		/// one is saved. All drag flags are then reset for the next press.
		/// </summary>
		private void miivImage_MouseUp(object sender, MouseEventArgs e)
		{
			int liAnnID = 0;
			Size loChangeInSize = new Size(e.X - moStartPoint.X, e.Y - moStartPoint.Y);

			if (mbNewAnnotation) {
				if (meAnnotationType == UIAnnotationType.Bookmark) {
					// Bookmarks ignore the drag and always take 128 by 32.
					loChangeInSize = new Size(128, 32);
				}
				
				// A click without movement creates nothing, so zero-size annotations are never
				// saved.
				if (loChangeInSize.Width != 0 || loChangeInSize.Height != 0) {
					moCurrAnnotation.PaintFrame(miSelectedHandleID, loChangeInSize, true);
					moCurrAnnotation.UpdateSize(miSelectedHandleID, loChangeInSize);
					// The annotation is saved on the page shown; notes and bookmarks get default
					// text before the save.
					moCurrAnnotation.PageNumber = miCurrentPageNumber;
					if (moCurrAnnotation.Type == UIAnnotationType.Note) {
						moCurrAnnotation.Text = StringRes.NewNote;
					} else if (moCurrAnnotation.Type == UIAnnotationType.Bookmark) {
						moCurrAnnotation.Text = StringRes.NewBookmark;
					}

					liAnnID = AddAnnotation(moCurrAnnotation);
					if (liAnnID > 0) {
						// Only a positive ID from the save selects the annotation and opens text
						// editing for notes and bookmarks.
						moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
						moCurrAnnotation.PaintAnn();

						ChangeViewMode(ImageViewMode.SelectAnnotation);
						if (moCurrAnnotation.Type == UIAnnotationType.Bookmark || moCurrAnnotation.Type == UIAnnotationType.Note) {
							EditAnnotationText(moCurrAnnotation);
						}
					}
				}
			} else {
				if (mbAnnSelected || mbHandleSelected) {
					if (meImageViewMode == ImageViewMode.DrawAnnotation || meImageViewMode == ImageViewMode.SelectAnnotation) {
						if (moCurrAnnotation != null) {
							liAnnID = moCurrAnnotation.ID;
							bool lbOKToMove = true;
							if (moCurrAnnotation.Type == UIAnnotationType.Redact) {
								if (!AnnotationManager.AllowRedactMove(moSDKWrapper, liAnnID)) {
									lbOKToMove = false;
								}
							}

							if (lbOKToMove) {
								// Releasing without movement saves nothing but still selects and
								// repaints the annotation.
								if (loChangeInSize.Width != 0 || loChangeInSize.Height != 0) {
									moCurrAnnotation.UpdateSize(miSelectedHandleID, loChangeInSize);
									UpdateAnnotation(moCurrAnnotation);
								}
								moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
								miivImage.Invalidate();
							}
						}
					}
				}
			}

			mbNewAnnotation = false;
			mbHandleSelected = false;
			mbAnnSelected = false;
			miSelectedHandleID = -1;

			// After drawing, the Select state button is pressed on the toolbar.
			if (meImageViewMode == ImageViewMode.DrawAnnotation) {
				moMainTLBController.ChangeStateButtonState("amiAnnSelect", true);
			}
		}

		/// <summary>
		/// Shows the mini toolbar when the pointer rests on the selected annotation, except on
		/// Client installs; anywhere else the hover tracking is reset so it can fire again.
		/// </summary>
		private void miivImage_MouseHover(object sender, EventArgs e)
		{
			if (moCurrAnnotation == null) {
				miivImage.ResetMouseEventArgs();
			} else {
				if (moCurrAnnotation.IsPointContained(moCurrentMouseLocation)) {
					if (Global.InstallType != InstallType.Client) { ShowMiniToolbar(moCurrAnnotation); }
				} else {
					miivImage.ResetMouseEventArgs();
				}
			}
		}

		/// <summary>
		/// Double-clicking inside a selected note or bookmark opens its text editor.
		/// </summary>
		private void miivImage_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (moCurrAnnotation != null) {
				
				if (moCurrAnnotation.Type == UIAnnotationType.Bookmark || moCurrAnnotation.Type == UIAnnotationType.Note) {
					if (moCurrAnnotation.IsPointContained(e.Location)) {
						EditAnnotationText(moCurrAnnotation);
					}
				}
			}
		}

		/// <summary>
		/// Delete removes the selected annotation through DeleteAnnotation, then refreshes the mini
		/// toolbar.
		/// </summary>
		private void miivImage_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete) {
				if (moCurrAnnotation == null) {
					return;
				} else {
					bool lbDeleted = DeleteAnnotation(moCurrAnnotation.ID);
					if (lbDeleted) {
						SetMiniToolbarButtons();
					}
				}
			}
		}

		/// <summary>
		/// Resizing can change the fitted scale and centering offsets, so the manager is resynced
		/// when it exists.
		/// </summary>
		private void miivImage_Resize(object sender, EventArgs e)
		{
			if (moAnnotationMgr != null) {
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		private void miivImage_ScrollViewer(object sender, EventArgs e)
		{
			if (meViewerMode == ViewerMode.Document) {
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Draws the annotations onto the paint event's surface so they appear over the freshly
		/// painted page, then hands the manager back its own graphics.
		/// </summary>
		private void miivImage_PostImagePaint(object sender, PaintEventArgs e)
		{
			if (meViewerMode == ViewerMode.Document) {
				moAnnotationMgr.GraphicSurface = e.Graphics;
				moAnnotationMgr.Repaint();
				moAnnotationMgr.GraphicSurface = moGraphics;
			}
		}

		/// <summary>
		/// Both scale and size-mode changes update the zoom box to the resulting percentage.
		/// </summary>
		void miivImage_ScaleFactorChanged(object sender, EventArgs e)
		{
			UpdateZoomValue();
		}

		void miivImage_SizeModeChanged(object sender, EventArgs e)
		{
			UpdateZoomValue();
		}

		/// <summary>
		/// The clicked item's data value is the pixel width set up in PaintToolbar.
		/// </summary>
		private void moThicknessComboTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			ChangeAnnotationBorderThickness(moCurrAnnotation, Convert.ToInt32(e.ListToolItem.Value));
		}

		/// <summary>
		/// Enter does not insert a newline, even in a multi-line note; moving focus back to the
		/// viewer runs Validating, which saves the text.
		/// </summary>
		private void mutxtAnnText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) {
				UltraTextEditor loText = (UltraTextEditor) sender;
				e.SuppressKeyPress = true;
				miivImage.Focus();
			}
		}

		private void mutxtAnnText_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A failed save reselects the annotation and cancels the focus change, so the editor stays
		/// open for correction.
		/// </summary>
		private void mutxtAnnText_Validating(object sender, CancelEventArgs e)
		{
			if (moCurrAnnotation != null) {
				if (!SaveAnnotationText()) {
					moCurrAnnotation = moAnnotationMgr.SelectAnnotation(moCurrAnnotation.ID);
					e.Cancel = true;
				}
			}
		}

		void moCodecs_LoadImage(object sender, CodecsLoadImageEventArgs e)
		{
		}

		private void ubtnHideTabs_Click(object sender, EventArgs e)
		{
			HideTabs();
		}

		/// <summary>
		/// Remembers every non-zero width so a later collapse and reopen goes back to the user's
		/// size.
		/// </summary>
		private void utcNavigation_TabPageResized(object sender, TabPageResizedEventArgs e)
		{
			UltraTabControl loTabControl = (UltraTabControl) sender;
			Size loSize = loTabControl.TabPageSize;
			if (loSize.Width > 0) {
				miLastTabPageSize = loTabControl.TabPageSize.Width;
			}
		}

		private void utcNavigation_DoubleClick(object sender, EventArgs e)
		{
			HideTabs();
		}

		/// <summary>
		/// A click on collapsed tabs (width 3 or less) reopens them at the last remembered width.
		/// </summary>
		private void utcNavigation_Click(object sender, EventArgs e)
		{
			UltraTabControl loTabControl = (UltraTabControl) sender;
			if (loTabControl.TabPageSize.Width <= 3) {
				loTabControl.TabPageSize = new Size(miLastTabPageSize, -1);
			}
		}
		#endregion

		/// <summary>
		/// Releases the codecs and shuts the codec toolkit down, pairing with the constructor, then
		/// empties the viewer and closes the form.
		/// </summary>
		public void Dispose()
		{			
			moCodecs.Dispose();
			RasterCodecs.Shutdown();
			miivImage.Image = null;
			this.mfrmViewer.Close();
			mbIsDisposed = true;
		}
	}
}
