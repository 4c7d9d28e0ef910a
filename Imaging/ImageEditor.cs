/*
 * Opens a raster image file, either a document held by the document system or a file from disk, in
 * an editor form where the user can view it, change it and annotate it. Initialize builds the
 * form, the viewer and a per-instance temporary working folder, and Open then loads the file, the
 * toolbars and, for documents, the saved annotations. Moving between pages goes through ShowPage
 * and PaintPage. A page that was flipped, rotated, cropped, burned or given an effect is written
 * to the working folder when the user leaves it, and its path is recorded in moSavedPages.
 * SaveFile merges the staged pages back into the original file and stores the annotations, and the
 * form's closing handler asks about unsaved work and deletes the working folder. Mouse handlers on
 * the viewer create, select, move and resize annotations through the AnnotationManager, which must
 * be kept informed of the viewer's current scale and scroll offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Annotations;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.DMSCache;
using RENRATO.DMS.ToolbarControllerFramework;

using idms20;

using Leadtools;
using Leadtools.WinForms;
using Leadtools.Codecs;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;
using Leadtools.ImageProcessing.Core;
using Leadtools.ImageProcessing.Effects;

using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;


namespace RENRATO.DMS.Imaging
{
	/// <summary>
	/// Owns the editor form, the viewer control and a codecs instance for one editing session.
	/// Initialize must run before Show or Open, because those calls use the form, the viewer and
	/// the toolbar manager that Initialize creates.
	/// </summary>
	public class ImageEditor : IDisposable
	{
		#region Private Variables
		private MetaDataManager moMetaDataMgr;
		private SDKWrapper moSDKWrapper;
		private IMainToolbarController moMainTLBController;
		private IDocument moDocument;
		private UltraToolbarsManager mutmToolbarMgr;
		private ComboBoxTool moZoomComboTool;
		private TextBoxTool moPageTextTool;
		private ComboBoxTool moThicknessComboTool;
		private PopupColorPickerTool moColorPickerTool;

		/// <summary>
		/// Set only in LoadFile, and only ever to true, when the file has more than one page. While
		/// it is true, ShowPage changes page by selecting a thumbnail instead of painting the page
		/// directly.
		/// </summary>
		private bool mbShowNavigator;
		private frmImageEditor mfrmImageEditor;
		private RasterImageList mrilThumbs;
		private UltraTextEditor mutxtAnnText;
		private RENRATOImageViewerControl miivImage;
		private RasterCodecs moCodecs;
		private RasterImagePanViewer moPanViewer;
		/// <summary>
		/// Path of the file being edited. Saving writes back into this same file, and check-in
		/// sends it to the document system.
		/// </summary>
		private string msImageFileName;
		/// <summary>
		/// Format, bits per pixel and page count read when the file is loaded. These bound page
		/// navigation and decide how staged pages are saved back.
		/// </summary>
		private CodecsImageInfo moImageInfo;
		private bool mbIsPDFFormat;
		/// <summary>
		/// Its ThumbsInfo list is filled in the same order as the thumbnail list items, so an
		/// item's index in mrilThumbs is also its index in ThumbsInfo.
		/// </summary>
		private ThumbnailGraphics moThumbGraphics;
		/// <summary>
		/// Set while the thumbnail items are being cleared, so that the SizeChanged and Scroll
		/// handlers do not try to read a selection that is being removed.
		/// </summary>
		private bool mbClearingThumbs;
		private int miDocumentID;
		/// <summary>
		/// The 1-based number of the page on show. It is -1 while no page is shown, which stops
		/// ShowPage's same-page check from skipping the first paint.
		/// </summary>
		private int miCurrentPageNumber;
		/// <summary>
		/// Decides which toolbars are painted and whether annotations are loaded. Several viewer
		/// handlers also check it and pass scale and offset changes to the annotation manager only
		/// for DMSDocument.
		/// </summary>
		private FileSource meFileSource;
		private AnnotationManager moAnnotationMgr;
		/// <summary>
		/// The annotation that is selected or being drawn, or null when there is none. The mini
		/// toolbar actions, the Delete key and the text editor all act on it.
		/// </summary>
		private IAnnotation moCurrAnnotation;
		/// <summary>
		/// The annotation tool last chosen. The next MouseDown in DrawAnnotation mode creates an
		/// annotation of this type.
		/// </summary>
		private UIAnnotationType meAnnotationType;
		private ImageViewMode meImageViewMode;
		/// <summary>
		/// Graphics of the viewer control. It is the annotation manager's normal drawing surface
		/// and supplies the DPI used when an annotation is burned into the image.
		/// </summary>
		private Graphics moGraphics;
		/// <summary>
		/// Viewer client location of the last MouseDown. Drag sizes in MouseMove and MouseUp are
		/// measured from this point.
		/// </summary>
		private Point moStartPoint;
		private Point moCurrentMouseLocation;
		/// <summary>
		/// Guards against MouseMove re-entering the frame-painting step while a previous move event
		/// is still being handled.
		/// </summary>
		private bool mbProcessingMouseMove;
		/// <summary>
		/// True while ShowMiniToolbar loads the annotation's colour and thickness into the tools,
		/// so the resulting acColor and acThickness clicks are ignored instead of being written
		/// back to the annotation.
		/// </summary>
		private bool mbInternalChange;
		private bool mbAnnSelected;
		private bool mbHandleSelected;
		/// <summary>
		/// -1 when no drag is in progress and 0 when the whole annotation is being moved. Values 1
		/// to 8 are resize handles: 1 to 4 are the top-left, top-right, bottom-right and
		/// bottom-left corners, and 5 to 8 are the top, right, bottom and left edges, as
		/// GetMouseMoveChange pairs them.
		/// </summary>
		private int miSelectedHandleID;
		private bool mbNewAnnotation;
		/// <summary>
		/// For Stamp and Signature tools this holds the chosen stamp template ID as text, and
		/// GetNewAnnotation converts it back to an integer.
		/// </summary>
		private string msAnnText;
		private bool mbIsDisposed;
		/// <summary>
		/// Width of the navigation tab page to restore when the collapsed tab is clicked. It starts
		/// at 160 and is updated whenever the tab is resized to a visible width.
		/// </summary>
		private int miLastTabPageSize;
		private object moTag;

		#region Working Variables

		/// <summary>
		/// Temporary folder owned by this editor instance, named from a GUID with its dashes
		/// removed. Staged page images live here until a save or until the form closes.
		/// </summary>
		private string msWorkingFolder;
		/// <summary>
		/// Set when the page on show has been changed since it was last staged. ShowPage,
		/// ValidatePageChange and SaveFile flush the page to the working folder while it is set.
		/// </summary>
		private bool mbPageImageModified;
		/// <summary>
		/// Maps a 1-based page number to the working-folder file that holds its edited image.
		/// PaintPage prefers these files over the original, and SaveFile merges them back into it.
		/// </summary>
		private Dictionary<int, string> moSavedPages;
		/// <summary>
		/// Set by any edit to the image. While it is true, closing the form flushes the current
		/// page and asks whether to save.
		/// </summary>
		private bool mbSaveRequired;

		#endregion

		#endregion

		#region Public Properties

		/// <summary>
		/// A value kept for the caller. No code in this class reads it.
		/// </summary>
		public object Tag
		{
			get
			{
				return moTag;
			}
			set
			{
				moTag = value;
			}
		}

		#endregion

		#region Events
		public event EventHandler DocumentCheckedIn;
		public event EventHandler<ImageEditorClosedEventArgs> FileSaved;
        #endregion

		#region Constructors


		/// <summary>
		/// Codecs startup runs before the codecs object is created. The matching shutdown happens
		/// either in Dispose or, for a file from disk with nothing to save, when the form closes.
		/// </summary>
		public ImageEditor()
		{
			moSDKWrapper = null;
			moMetaDataMgr = null;

			moDocument = null;
			miDocumentID = 0;

			msImageFileName = "";

			mbClearingThumbs = false;
			mbNewAnnotation = false;
			mbProcessingMouseMove = false;

			msAnnText = "";

			RasterCodecs.Startup();
			moCodecs = new RasterCodecs();
			moCodecs.LoadImage += new EventHandler<CodecsLoadImageEventArgs>(moCodecs_LoadImage);

			mbIsPDFFormat = false;

			mbPageImageModified = false;
			mbSaveRequired = false;

			mbIsDisposed = false;
		}

		#endregion

        #region Public Methods

		/// <summary>
		/// Must be called once before Show or Open. It creates the form, the viewer control, the
		/// inline annotation text editor and the working folder, and wires the event handlers that
		/// keep annotations in step with the viewer.
		/// </summary>
		public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
		{
			moMetaDataMgr = poMetaDataMgr;
			moSDKWrapper = poSDKWrapper;

			moThumbGraphics = new ThumbnailGraphics();            

			mfrmImageEditor = new frmImageEditor();
			mfrmImageEditor.Size = new Size(800, 600);
			mfrmImageEditor.FormClosing += new System.Windows.Forms.FormClosingEventHandler(mfrmImageEditor_FormClosing);
			mutmToolbarMgr = mfrmImageEditor.utmManager;

			miivImage = new RENRATOImageViewerControl();
			miivImage.Dock = DockStyle.Fill;
			miivImage.BorderStyle = BorderStyle.None;
			miivImage.BackColor = Color.White;
			// The one-unit light grey frame counts as part of the image, and the shadow size of
			// zero leaves the frame without a visible shadow.
			miivImage.FrameSize = new SizeF(1.0F, 1.0F);
			miivImage.FrameColor = Color.LightGray;
			miivImage.FramesIsPartOfImage = true;
			miivImage.FrameShadowSize = new SizeF(0.0F, 0.0F);
			miivImage.FrameShadowColor = Color.DarkGray;
			miivImage.AutoScroll = true;
			miivImage.EnableScrollingInterface = true; 
			// The paint properties are read, changed and then assigned back, so the viewer uses
			// the scale-to-gray, GDI+ and palette settings.
			Leadtools.RasterPaintProperties oPaintProps = Leadtools.RasterPaintProperties.Default;
			oPaintProps.PaintDisplayMode = Leadtools.RasterPaintDisplayModeFlags.ScaleToGray;
			oPaintProps.PaintEngine = Leadtools.RasterPaintEngine.GdiPlus;
			oPaintProps.UsePaintPalette = true;
			miivImage.PaintProperties = oPaintProps;
			// The viewer opens fitted to its width and centred, with pan as the default mouse
			// mode, matching meImageViewMode set below.
			miivImage.SizeMode = Leadtools.RasterPaintSizeMode.FitWidth;
			miivImage.HorizontalAlignMode = Leadtools.RasterPaintAlignMode.Center;
			miivImage.VerticalAlignMode = Leadtools.RasterPaintAlignMode.Center;
			miivImage.InteractiveMode = Leadtools.WinForms.RasterViewerInteractiveMode.Pan;

			miivImage.Cursor = Desktop.CursorFlatHand;

			// The pan, scale, resize and scroll handlers push the viewer's scale and offsets to
			// the annotation manager. Without them, annotations would be drawn and hit-tested in
			// the wrong place.
			miivImage.InteractivePan += new EventHandler<RasterViewerLineEventArgs>(miivImage_InteractivePan);
			miivImage.InteractiveScale += new EventHandler<RasterViewerLineEventArgs>(miivImage_InteractiveScale);
			miivImage.MouseDown += new System.Windows.Forms.MouseEventHandler(miivImage_MouseDown);
			miivImage.MouseMove += new System.Windows.Forms.MouseEventHandler(miivImage_MouseMove);
			miivImage.MouseUp += new System.Windows.Forms.MouseEventHandler(miivImage_MouseUp);
			miivImage.KeyDown += new System.Windows.Forms.KeyEventHandler(miivImage_KeyDown);
			miivImage.Resize += new System.EventHandler(miivImage_Resize);
			miivImage.PostImagePaint += new System.Windows.Forms.PaintEventHandler(miivImage_PostImagePaint);
			miivImage.ScrollViewer += new EventHandler(miivImage_ScrollViewer);
			miivImage.MouseHover += new EventHandler(miivImage_MouseHover);
			miivImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(miivImage_MouseDoubleClick);
			miivImage.ScaleFactorChanged += new EventHandler(miivImage_ScaleFactorChanged);
			miivImage.SizeModeChanged += new EventHandler(miivImage_SizeModeChanged);
			
			mfrmImageEditor.pnlImage.Controls.Add(miivImage);

			meImageViewMode = ImageViewMode.Pan;

			// Inline editor for Note and Bookmark text. Its parent is the viewer, so
			// EditAnnotationText positions it in viewer client coordinates. It stays hidden until
			// text is edited, and leaving it saves the text through the Validating handler.
			mutxtAnnText = new UltraTextEditor();
			mutxtAnnText.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
			mutxtAnnText.MaxLength = 255;
			mutxtAnnText.Scrollbars = ScrollBars.Vertical;
			mutxtAnnText.Visible = false;
			mutxtAnnText.KeyDown += new System.Windows.Forms.KeyEventHandler(mutxtAnnText_KeyDown);
			mutxtAnnText.Validating += new System.ComponentModel.CancelEventHandler(mutxtAnnText_Validating);
			mutxtAnnText.Parent = miivImage;

			mfrmImageEditor.utcNavigation.Click += new EventHandler(utcNavigation_Click);
			mfrmImageEditor.utcNavigation.DoubleClick += new EventHandler(utcNavigation_DoubleClick);
			mfrmImageEditor.utcNavigation.TabPageResized += new TabPageResizedEventHandler(utcNavigation_TabPageResized);
			mfrmImageEditor.ubtnHideTabs.Click += new EventHandler(ubtnHideTabs_Click);

			miLastTabPageSize = 160;

			// The working folder exists from here on, and moSavedPages is created right after it.
			// ClearWorkingFolders and ClearWorkingFiles use both of them.
			CreateWorkingFolders();

			moSavedPages = new Dictionary<int,string>();
		}

		public void Show()
		{
			Show(null);
		}

		/// <summary>
		/// A null owner shows the form without an owner window.
		/// </summary>
		public void Show(IWin32Window owner)
		{
			mfrmImageEditor.Show(owner);
		}

		/// <summary>
		/// Opens a document by its ID. meFileSource must be set before PaintToolbar, because the
		/// toolbar set depends on it. PaintToolbar must run before LoadFile, because painting a
		/// page writes the page text box and the navigation buttons that PaintToolbar sets up.
		/// </summary>
		public void Open(string psFilePathName, int piDocumentID)
		{
			meFileSource = FileSource.DMSDocument;

			PaintToolbar();

			msImageFileName = psFilePathName;

			miDocumentID = piDocumentID;
			moDocument = moSDKWrapper.GetDocument(miDocumentID);

            // The annotation manager is created only on the first Open and keeps the Graphics it
            // was given. Later Opens replace moGraphics, which PostImagePaint then restores as the
            // drawing surface after each paint.
            moGraphics = miivImage.CreateGraphics();
            
			if (moAnnotationMgr == null)
				moAnnotationMgr = new AnnotationManager(moGraphics);


			// meFileSource was set to DMSDocument at the top of this overload, so annotations for
			// the current version load on every call.
			if (meFileSource == FileSource.DMSDocument)
			{
				moAnnotationMgr.LoadAnnotations(moSDKWrapper, moDocument.CurrentVersion.OID);
			}

			LoadFile();

			// The title shows the document title and its version, for example "... - Contract
			// [v2.1]" for major version 2 and minor version 1.
			mfrmImageEditor.Text = RENRATO.DMS.Globals.StringRes.ImageEditor + " - " + moDocument.DocumentTitle + " [v" + moDocument.MajorVersion + "." + moDocument.MinorVersion + "]";
			// Loading the file sets no edit flags that should count, so the session starts with
			// nothing to save.
			mbSaveRequired = false;
		}

		/// <summary>
		/// Opens a file from disk. No document is read and no annotations are loaded, so the file
		/// toolbar is the only source-specific toolbar painted.
		/// </summary>
		public void Open(string psFileName, List<IAnnotation> poAnnList)
		{
			meFileSource = FileSource.WindowsExplorer;
			
			msImageFileName = psFileName;

			PaintToolbar();

            moGraphics = miivImage.CreateGraphics();

			if (moAnnotationMgr == null)
				moAnnotationMgr = new AnnotationManager(moGraphics);

			LoadFile();

			mbSaveRequired = false;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Called from LoadFile only for files with more than one page. Each item is 30 px wider
		/// and 60 px taller than its thumbnail image, which leaves room around the picture. The pan
		/// viewer is created hidden on the first navigation tab page.
		/// </summary>
		private void InitializeThumbControl()
		{
			mrilThumbs = mfrmImageEditor.rilThumbs;
			mrilThumbs.BackColor = Color.White;
			mrilThumbs.ItemImageSize = Global.ThumbSizeSmall;
			mrilThumbs.ItemSize = new Size(Global.ThumbSizeSmall.Width + 30, Global.ThumbSizeSmall.Height + 60);
			mrilThumbs.ItemSpacingSize = new Size(10, 10);
			mrilThumbs.ItemBorderStyle = BorderStyle.None;
			mrilThumbs.ItemImageBorderStyle = BorderStyle.None;
			mrilThumbs.ViewStyle = RasterImageListViewStyle.NoWrap;
			RasterPaintProperties oPaintProps = mrilThumbs.PaintProperties;
			oPaintProps.PaintDisplayMode = RasterPaintDisplayModeFlags.Resample;
			mrilThumbs.PaintProperties = oPaintProps;
			mrilThumbs.DrawItem += new EventHandler<RasterImageListDrawItemEventArgs>(mrilThumbs_DrawItem);
			mrilThumbs.SelectedIndexChanged += new EventHandler(mrilThumbs_SelectedIndexChanged);
			mrilThumbs.SizeChanged += new EventHandler(mrilThumbs_SizeChanged);
			mrilThumbs.Scroll += new EventHandler(mrilThumbs_Scroll);

			moPanViewer = new RasterImagePanViewer();
			moPanViewer.Margin = new Padding(0, 0, 0, 0);
			moPanViewer.BackColor = Color.FromArgb(216, 228, 248);
			moPanViewer.BorderStyle = BorderStyle.None;
			moPanViewer.RectangleColor = Color.Red;
			// The image colour has an alpha of 128, so the overlay over the thumbnail is half
			// transparent black.
			moPanViewer.ImageColor = Color.FromArgb(128, 0, 0, 0);
			moPanViewer.Cursor = Desktop.CursorFlatHand;
			moPanViewer.BringToFront();
			moPanViewer.Visible = false;
			mfrmImageEditor.utcNavigation.Tabs[0].TabPage.Controls.Add(moPanViewer);
		}

		/// <summary>
		/// A GUID string of 36 characters becomes a 32-character folder name once its four dashes
		/// are removed, so each editor instance gets its own folder under the local temp folder.
		/// </summary>
		private void CreateWorkingFolders()
		{
			string lsBaseFolderPath = Global.LocalTempFolder;
			string lsFolderName = Guid.NewGuid().ToString();

			lsFolderName = lsFolderName.Replace("-", string.Empty);

			msWorkingFolder = lsBaseFolderPath + "\\" + lsFolderName;
			
			if (!Directory.Exists(msWorkingFolder))
                Directory.CreateDirectory(msWorkingFolder);
		}

		/// <summary>
		/// Deletes the folder and everything in it, then forgets the staged pages. It is called
		/// from FormClosing whenever the close is not cancelled.
		/// </summary>
		private void ClearWorkingFolders()
		{
			Directory.Delete(msWorkingFolder, true);
			moSavedPages.Clear();
		}

		/// <summary>
		/// Deletes the staged files but keeps the folder, so editing can continue after a save.
		/// Clearing moSavedPages stops PaintPage from looking for files that are now gone.
		/// </summary>
		private void ClearWorkingFiles()
		{
			string[] lsFiles;
			lsFiles = Directory.GetFiles(msWorkingFolder, "*.*", SearchOption.AllDirectories);

			foreach (string lsFile in lsFiles)
			{
				File.Delete(lsFile);
			}

			moSavedPages.Clear();
		}
		
		/// <summary>
		/// Remembers the current width only when it is greater than 3, so an already collapsed tab
		/// does not overwrite the width that utcNavigation_Click later restores. The width is then
		/// set to 0.
		/// </summary>
		private void HideTabs()
		{
			Size loTabPageSize = mfrmImageEditor.utcNavigation.TabPageSize;

			if (loTabPageSize.Width > 3)
				miLastTabPageSize = mfrmImageEditor.utcNavigation.TabPageSize.Width;
			
			mfrmImageEditor.utcNavigation.TabPageSize = new Size(0, -1);
		}

		/// <summary>
		/// Builds a new toolbar controller on each call and paints the toolbars for the source:
		/// document sources get the document or file toolbar, depending on edition, plus both
		/// annotation toolbars, and disk files get only the file toolbar. "alImageEditor" is always
		/// painted last, and the lookups below depend on it.
		/// </summary>
		private void PaintToolbar()
		{
			moMainTLBController = ToolbarControllerClassFactory.CreateMainToolbarController();
			moMainTLBController.Initialize(moMetaDataMgr, mutmToolbarMgr);
			moMainTLBController.ItemClicked += new System.EventHandler<RENRATO.DMS.InterfaceManager.ActionListItemClickedEventArgs>(moMainTLBController_ItemClicked);

			List<string> loToolbars = new List<string>();

			if (meFileSource == FileSource.DMSDocument)
			{
				if (Global.AppEdition == Editions.EnterpriseCore || Global.AppEdition == Editions.EnterpriseSuite)
					loToolbars.Add("alImageEditorDocument");
				else
					loToolbars.Add("alImageEditorFile");
				
				loToolbars.Add("alImageEditorAnnotation");
				loToolbars.Add("alImageEditorAnnotationMini");
			}
			else
			{
				loToolbars.Add("alImageEditorFile");
			}

			loToolbars.Add("alImageEditor");

			moMainTLBController.Paint(loToolbars.ToArray(), "");

			// The zoom combo and the page text box are looked up on the "alImageEditor" toolbar,
			// so that toolbar must be in the painted list.
			UltraToolbar loUltraToolbar = mutmToolbarMgr.Toolbars["alImageEditor"];

			moZoomComboTool = (ComboBoxTool)loUltraToolbar.Tools["amiZoomCombo"];
			moZoomComboTool.DropDownStyle = DropDownStyle.Default;
			moZoomComboTool.SharedProps.Width = 50;
			moZoomComboTool.ValueList.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
			
			// Each item's data value is the zoom percent. Whatever the combo holds is later read
			// back as text and parsed by ValidateZoomValue, which clamps to the same 10 to 400
			// range.
			ValueList loValList = new ValueList();
			loValList.ValueListItems.Add(10, "10");
			loValList.ValueListItems.Add(25, "25");
			loValList.ValueListItems.Add(50, "50");
			loValList.ValueListItems.Add(75, "75");
			loValList.ValueListItems.Add(100, "100");
			loValList.ValueListItems.Add(150, "150");
			loValList.ValueListItems.Add(200, "200");
			loValList.ValueListItems.Add(400, "400");

			moZoomComboTool.ValueList = loValList;
            moZoomComboTool.AfterToolCloseup += new ToolDropdownEventHandler(moZoomComboTool_AfterToolCloseup);
			moZoomComboTool.ToolKeyDown += new ToolKeyEventHandler(moZoomComboTool_ToolKeyDown);

			moPageTextTool = (TextBoxTool)loUltraToolbar.Tools["amiPageTextBox"];
            
            moPageTextTool.SharedProps.Width = 75;
			moPageTextTool.SharedProps.AppearancesSmall.Appearance.TextHAlign = HAlign.Center;

			moPageTextTool.ToolKeyDown += new ToolKeyEventHandler(moPageTextTool_ToolKeyDown);

			// The mini toolbar tools exist only when the annotation toolbars were painted. For a
			// file from disk these fields can stay null.
			if (mutmToolbarMgr.MiniToolbar.Tools.Exists("amiAnnotationColor"))
				moColorPickerTool = (PopupColorPickerTool)mutmToolbarMgr.MiniToolbar.Tools["amiAnnotationColor"];

			if (mutmToolbarMgr.MiniToolbar.Tools.Exists("amiThickness"))
			{
				moThicknessComboTool = (ComboBoxTool)mutmToolbarMgr.MiniToolbar.Tools["amiThickness"];
				moThicknessComboTool.ToolClick += new ToolClickEventHandler(moThicknessComboTool_ToolClick);

				moThicknessComboTool.SharedProps.Width = 60;
				
				moThicknessComboTool.ValueList.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
				moThicknessComboTool.ValueList.ScaleItemImage = ScaleImage.Never;
				
				moThicknessComboTool.ValueList.DropDownListAlignment = DropDownListAlignment.Left;
				moThicknessComboTool.ValueList.DropDownListWidth = -1;

				// Item data values are border widths in pixels. ShowMiniToolbar finds the item
				// whose value equals the annotation's BorderWidth, so a width outside 1, 3, 5, 9
				// and 13 leaves the selection unchanged.
				ValueListItem loValItem = null;

				loValItem = new ValueListItem(1, "1 px");
				loValItem.Appearance.Image = Desktop.Images16.Images["Thick1px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loValItem);

				loValItem = new ValueListItem(3, "3 px");
				loValItem.Appearance.Image = Desktop.Images16.Images["Thick3px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loValItem);

				loValItem = new ValueListItem(5, "5 px");
				loValItem.Appearance.Image = Desktop.Images16.Images["Thick5px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loValItem);

				loValItem = new ValueListItem(9, "9 px");
				loValItem.Appearance.Image = Desktop.Images16.Images["Thick9px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loValItem);

				loValItem = new ValueListItem(13, "13 px");
				loValItem.Appearance.Image = Desktop.Images16.Images["Thick13px.png"];
				moThicknessComboTool.ValueList.ValueListItems.Add(loValItem);
			}
		}

		/// <summary>
		/// Places the mini toolbar above the annotation. The annotation's image location is scaled
		/// by the zoom factors, shifted by the viewer offsets, converted to screen coordinates and
		/// then raised by the toolbar height plus 10 px. For example, location (100,50) at zoom 2
		/// with offsets (10,20) becomes (210,120) in the viewer before the screen conversion.
		/// </summary>
		private void ShowMiniToolbar(IAnnotation poAnn)
		{
			AnnBounded loAnn = null;
			AnnUnBounded loUnBoundedAnn = null;
			ValueListItem loValItem = null;

			Point loLocation = Point.Empty;

			// Raised while the tools are loaded with the annotation's current values, so the click
			// events these assignments raise are not applied back to the annotation.
			mbInternalChange = true;

			loLocation = AnnotationHelper.GetScaledPoint(poAnn.Location, moAnnotationMgr.ZoomFactorX, moAnnotationMgr.ZoomFactorY);
			loLocation = AnnotationHelper.OffSetPoint(loLocation, moAnnotationMgr.OffsetX, moAnnotationMgr.OffsetY);

			loLocation = miivImage.PointToScreen(loLocation);
			loLocation.Offset(0, -((mutmToolbarMgr.MiniToolbar.Height) + 10));

			// Each annotation type shows its own set of tools. A type without a case here, such as
			// Arrow, keeps the visibility left by the previous call.
			switch (poAnn.Type)
			{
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

					// The cast reads moCurrAnnotation rather than poAnn. The only caller,
					// MouseHover, passes moCurrAnnotation, so both name the same object.
					loUnBoundedAnn = (AnnUnBounded)moCurrAnnotation;

					loValItem = moThicknessComboTool.ValueList.FindByDataValue(loUnBoundedAnn.BorderWidth);

					if (loValItem != null)
						moThicknessComboTool.SelectedIndex = moThicknessComboTool.ValueList.ValueListItems.IndexOf(loValItem);

					moColorPickerTool.SelectedColor = loUnBoundedAnn.Color;
					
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

					loAnn = (AnnBounded)moCurrAnnotation;

					loValItem = moThicknessComboTool.ValueList.FindByDataValue(loAnn.BorderWidth);

					if (loValItem != null)
						moThicknessComboTool.SelectedIndex = moThicknessComboTool.ValueList.ValueListItems.IndexOf(loValItem);

					moColorPickerTool.SelectedColor = loAnn.Color;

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

					loAnn = (AnnBounded)moCurrAnnotation;
					moColorPickerTool.SelectedColor = loAnn.Color;
					
					break;

				// A redaction hides the share, restrict and security label tools and shows the
				// tool that allows other users to see its content.
				case UIAnnotationType.Redact:
					moMainTLBController.ChangeVisibility("amiAnnotationColor", true);
					moMainTLBController.ChangeVisibility("amiThickness", false);
					moMainTLBController.ChangeVisibility("amiEditText", false);
					moMainTLBController.ChangeVisibility("amiChangeAnnFont", false);
					moMainTLBController.ChangeVisibility("amiAssign", true);
                    moMainTLBController.ChangeVisibility("amiShare", false);
					moMainTLBController.ChangeVisibility("amiRestrict", false);
					moMainTLBController.ChangeVisibility("amiSetSecurityLabel", false);
					moMainTLBController.ChangeVisibility("amiAllowRedactContent", true);
										
					loAnn = (AnnBounded)moCurrAnnotation;
                    moColorPickerTool.SelectedColor = loAnn.Color;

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

                // A signature hides the assign tool, while share, restrict and security label stay
                // visible. Those actions check ownership of the signature themselves.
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

			mbInternalChange = false;

			// Runs after the visibility changes, so the visible tools are enabled only while an
			// annotation is current.
			SetMiniToolbarButtons();

			mutmToolbarMgr.MiniToolbar.Settings.ShowToolTips = DefaultableBoolean.True;
			mutmToolbarMgr.MiniToolbar.Show(loLocation);
		}

		/// <summary>
		/// Enables or disables every annotation action together, depending on whether
		/// moCurrAnnotation is set. It is called again after a delete or burn clears the current
		/// annotation.
		/// </summary>
		private void SetMiniToolbarButtons()
		{
			bool lbEnabled = (moCurrAnnotation == null) ? false : true;

			moMainTLBController.ChangeEnabledState("amiAnnotationColor", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiThickness", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiEditText", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiChangeAnnFont", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiDeleteAnnotation", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiBringToFront", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiSendToBack", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiBurnToImage", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiShare", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiRestrict", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiAssign", lbEnabled);
			moMainTLBController.ChangeEnabledState("amiSetSecurityLabel", lbEnabled);
		}

		/// <summary>
		/// Reads the file's information, including its page count, then prepares the thumbnails and
		/// navigator for multi-page files and shows page 1. miCurrentPageNumber is set to -1 first,
		/// so ShowPage(1) is not skipped as a repeat.
		/// </summary>
		private void LoadFile()
		{
			moImageInfo = moCodecs.GetInformation(msImageFileName, true);
			mbIsPDFFormat = IsPDFFormat(moImageInfo.Format);

			miCurrentPageNumber = -1;

			// A single-page file does not reset mbShowNavigator, so its earlier value decides
			// whether the navigator is shown.
			if (moImageInfo.TotalPages > 1)
			{
				mbShowNavigator = true;
				InitializeThumbControl();
				LoadThumbnails();
			}
			
			if (mbShowNavigator)
			{
				mfrmImageEditor.spltVertical.Visible = true;
				mfrmImageEditor.utcNavigation.Visible = true;
			}
			else
			{
				mfrmImageEditor.utcNavigation.Visible = false;
                mfrmImageEditor.spltVertical.Visible = false;
			}

			ShowPage(1);

			// The zoom combo is synced after the first page is painted, because the fit-width
			// scale is known only once an image is in the viewer.
			UpdateZoomValue();

			SetToolbarButtons();
		}

		/// <summary>
		/// Fetches thumbnail streams through the thumbnail cache, by document ID for document
		/// sources or by path for disk files. It then fills the list with one item per stream and
		/// adds a matching ThumbInfo for each, keeping the two lists in the same order.
		/// </summary>
		private void LoadThumbnails()
		{
			ThumbnailCache loThumbCache = new ThumbnailCache();
			loThumbCache.Initialize(moMetaDataMgr, moSDKWrapper);

			Stream[] loThumbs = null;

			int liTotalPages = 1;

            if (this.meFileSource == FileSource.DMSDocument)
            {
                loThumbs = loThumbCache.GetThumbnail(miDocumentID, 1, -1, ThumbnailSizeEum.Medium, out liTotalPages);
            }
            else
            {
                loThumbs = loThumbCache.GetThumbnail(msImageFileName, 1, -1, ThumbnailSizeEum.Medium, out liTotalPages);
            }

			// The flag covers the Clear call so that SizeChanged and Scroll, which may fire while
			// items vanish, return early.
			mbClearingThumbs = true;

			mrilThumbs.Items.Clear();
			
			mbClearingThumbs = false;

			miCurrentPageNumber = -1;

			for (int i = 0; i < loThumbs.Length; i++)
			{
				// Each thumbnail stream holds the one page of its index, and the item Tag keeps
				// that 1-based page number.
				RasterImage loRasterTemp = moCodecs.Load(loThumbs[i], 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
				RasterImageListItem loRasterItem = new RasterImageListItem(loRasterTemp, 1, "");
				loRasterItem.Tag = i + 1;
				mrilThumbs.Items.Add(loRasterItem);

				// Every ThumbInfo carries the total page count from the file's information, not
				// the count the cache reported.
				ThumbInfo loThumbInfo = new ThumbInfo(miDocumentID, i + 1, moImageInfo.TotalPages, true);
				moThumbGraphics.ThumbsInfo.Add(loThumbInfo);
			}

			// Lets the thumbnail list process its pending painting before the first page is shown.
			Application.DoEvents();
		}

		/// <summary>
		/// A request for the page already on show does nothing. Otherwise a pending edit on a
		/// multi-page file is staged first. For example, leaving an edited page 2 for page 3 writes
		/// page 2 into the working folder before page 3 is loaded.
		/// </summary>
		private void ShowPage(int piPageNumber)
		{
			if (miCurrentPageNumber == piPageNumber)
				return;

			if (mbPageImageModified && moImageInfo.TotalPages > 1)
				SaveModifiedPage();

			// Cleared even when nothing was staged. For a single-page file the edits stay in the
			// viewer image, which SaveFile writes out directly.
			mbPageImageModified = false;

			if (mbShowNavigator)
			{
				// With the navigator, the thumbnail for the page is selected and the selection
				// handler is called directly, and that handler does the painting. The index is the
				// page number minus 1, so it must be between 1 and the item count.
				mrilThumbs.SelectAll(false);

				mrilThumbs.Items[piPageNumber - 1].Selected = true;
				mrilThumbs.EnsureVisible(piPageNumber - 1);
				mrilThumbs_SelectedIndexChanged(mrilThumbs, new EventArgs());
			}
			else
			{
				PaintPage(piPageNumber);
			}
		}

        /// <summary>
        /// Chooses where the page's pixels come from: a staged working-folder file for a multi-page
        /// file, then a single page taken out of a PDF, then the page read from the original file.
        /// Afterwards it updates the annotation mapping, the page text and the navigation buttons.
        /// </summary>
        private void PaintPage(int piPageNumber)
        {
            // Nothing is painted when there is neither a file name nor an image already in the
            // viewer.
            if (string.IsNullOrEmpty(msImageFileName) && miivImage.Image == null)
                return;

            bool lbLoadFile = true;

            // Only multi-page files stage pages. A single-page file is always reloaded from its
            // source here.
            if (moImageInfo.TotalPages > 1 && moSavedPages.ContainsKey(piPageNumber))
            {
                string lsTempImagePath = moSavedPages[piPageNumber];

                if (File.Exists(lsTempImagePath))
                {
                    miivImage.Image = moCodecs.Load(lsTempImagePath, 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
                    lbLoadFile = false;
                }
            }

            if (lbLoadFile)
            {
                if (mbIsPDFFormat)
                {
                    // PDF pages are taken out as a stream through the PDF wrapper and loaded from
                    // there, not read from the PDF by the codecs. The stream holds just that page.
                    Stream loImageStream = GetPDFImage(piPageNumber);
                    miivImage.Image = moCodecs.Load(loImageStream, 0, CodecsLoadByteOrder.BgrOrGray, 1, 1);
                }
                else
                {
                    miivImage.Image = moCodecs.Load(msImageFileName, 0, CodecsLoadByteOrder.BgrOrGray, piPageNumber, piPageNumber);
                }
            }

            // Every page is put into top-left view perspective before it is shown and edited,
            // whichever source it came from.
            miivImage.Image.ChangeViewPerspective(Leadtools.RasterViewPerspective.TopLeft);
            miCurrentPageNumber = piPageNumber;

            // Only document sources keep the annotation manager's scale, offsets and page in step.
            // Each offset update in this class subtracts 1 from the viewer transform in the same
            // way.
            if (meFileSource == FileSource.DMSDocument)
            {
                moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
                moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
                moAnnotationMgr.CurrentPageNumber = miCurrentPageNumber;
            }

            // For example, page 3 of a 7-page file shows "3 of 7".
            moPageTextTool.Text = miCurrentPageNumber.ToString() + " of " + moImageInfo.TotalPages.ToString();
            SetPageNavigationButtonState(miCurrentPageNumber, moImageInfo.TotalPages);
        }

		/// <summary>
		/// Loads the PDF, selects the page, takes its stream and unloads the file. The finally
		/// block disposes the wrapper even when loading or selecting throws. The returned stream is
		/// the one the caller then loads.
		/// </summary>
		private Stream GetPDFImage(int piPageNumber)
		{
			PDFHelper.QuickPDFWrapper loQPDF = new PDFHelper.QuickPDFWrapper();
			Stream loPageStream = null;

			try
			{
				loQPDF.LoadFile(msImageFileName);
				loQPDF.SelectPage(piPageNumber);
				loPageStream = loQPDF.GetPageStream();
				loQPDF.UnLoadFile();

				return loPageStream;
			}
			finally
			{
				loQPDF.Dispose();
			}
		}

		/// <summary>
		/// Any of the listed PDF variants counts as PDF. Every other format is read and written
		/// through the codecs.
		/// </summary>
		private bool IsPDFFormat(RasterImageFormat peImageFormat)
		{
			bool lbIsPDFFormat = false;

			switch (peImageFormat)
			{
				case RasterImageFormat.RasPdf:
				case RasterImageFormat.RasPdfG31Dim:
				case RasterImageFormat.RasPdfG32Dim:
				case RasterImageFormat.RasPdfG4:
				case RasterImageFormat.RasPdfJpeg:
				case RasterImageFormat.RasPdfJpeg422:
				case RasterImageFormat.RasPdfJpeg411:
				case RasterImageFormat.RasPdfLzw:
				case RasterImageFormat.RasPdfJbig2:
				case RasterImageFormat.RasPdfJpx:
				case RasterImageFormat.RasPdfCmyk:
				case RasterImageFormat.RasPdfLzwCmyk:
					lbIsPDFFormat = true;
					break;

				default:
					lbIsPDFFormat = false;
					break;
			}

			return lbIsPDFFormat;
		}

		/// <summary>
		/// Stages the current page when it was edited and the file has several pages, and returns
		/// whether that worked. A single-page file or an unedited page needs nothing, so the result
		/// is true.
		/// </summary>
		private bool ValidatePageChange()
		{
			bool lbPageChangeValid = true;

			if (mbPageImageModified && moImageInfo.TotalPages > 1)
			{
				lbPageChangeValid = SaveModifiedPage();
				
				if (lbPageChangeValid)
					mbPageImageModified = false;
			}

			return lbPageChangeValid;
		}

		/// <summary>
		/// PDF pages are staged as PNG. Other formats keep the original extension and format, so
		/// page 4 of "scan.tif" becomes "4.tif" in the working folder. A page staged before reuses
		/// its recorded path and is overwritten, so each page has at most one staged file.
		/// </summary>
		private bool SaveModifiedPage()
		{
			RasterImageFormat loImageFormat = RasterImageFormat.Png;
			string lsTempImagePath = msWorkingFolder + @"\" + miCurrentPageNumber.ToString() + ".png";

			if (!mbIsPDFFormat)
			{
				lsTempImagePath = msWorkingFolder + @"\" + miCurrentPageNumber.ToString() + Path.GetExtension(msImageFileName);
				loImageFormat = moImageInfo.Format;
			}

			if (moSavedPages.ContainsKey(miCurrentPageNumber))
				lsTempImagePath = moSavedPages[miCurrentPageNumber];

			moCodecs.Save(miivImage.Image, lsTempImagePath, loImageFormat, 0);

			if (!moSavedPages.ContainsKey(miCurrentPageNumber))
				moSavedPages.Add(miCurrentPageNumber, lsTempImagePath);
			
			return true;
		}

		/// <summary>
		/// Stages the current page, then writes changes into the original file. For a PDF, staged
		/// page images replace images on those pages, or the viewer image replaces page 1 of a
		/// one-page PDF. For other formats, each staged page replaces its page, or the viewer image
		/// overwrites a single-page file. It returns false only when staging fails.
		/// </summary>
		private bool SaveFile()
		{
			bool lbRetValue = false;

			if (!ValidatePageChange())
				return false;

			if (IsPDFFormat(moImageInfo.Format))
			{
				bool lbEditedFileCreated = false;

				PDFHelper.QuickPDFWrapper loQPDF = new PDFHelper.QuickPDFWrapper();
				loQPDF.LoadFile(msImageFileName);

				// Only pages found in moSavedPages with their file still on disk are replaced. All
				// other pages of the PDF keep their content.
				if (loQPDF.PageCount > 1)
				{
					foreach (KeyValuePair<int, string> loSavedPage in moSavedPages)
					{
						string lsTempImagePath = loSavedPage.Value;

						if (File.Exists(lsTempImagePath))
						{
							loQPDF.ReplaceImageOnPage(loSavedPage.Value, loSavedPage.Key);
							lbEditedFileCreated = true;
						}
					}
				}
				else
				{
					// A one-page PDF takes the viewer's current image, encoded as PNG in memory,
					// because single-page files are never staged.
					using (MemoryStream memoryStream = new MemoryStream())
					{
						moCodecs.Save(miivImage.Image, memoryStream, RasterImageFormat.Png, 0);
						loQPDF.ReplaceImageOnPage(memoryStream.ToArray(), 1);
						lbEditedFileCreated = true;
					}
				}

				// The PDF is written only if at least one page image was replaced.
				if (lbEditedFileCreated)
					loQPDF.SaveFile();
				
				loQPDF.UnLoadFile();
				loQPDF.Dispose();
			}
			else
			{
				if (moImageInfo.TotalPages > 1)
				{
					foreach (KeyValuePair<int, string> loSavedPage in moSavedPages)
					{
						string lsImageFileName = loSavedPage.Value;

						if (File.Exists(lsImageFileName))
						{
							// Each staged page is loaded and written back with the original format
							// and bits per pixel as one page placed at the staged page number,
							// replacing the page that was there.
							RasterImage loRasterImage = moCodecs.Load(lsImageFileName);

							moCodecs.Save(loRasterImage, msImageFileName, moImageInfo.Format, moImageInfo.BitsPerPixel, 1, 1, loSavedPage.Key, CodecsSavePageMode.Replace);
						}
					}
				}
				else
				{
					moCodecs.Save(miivImage.Image, msImageFileName, moImageInfo.Format, 0);
				}
			}

			//Save Annotations 
			EventHandler<ImageEditorClosedEventArgs> opImageEditorClosed;
			
			// Annotations are stored and FileSaved is raised only in these two editions, and
			// FileSaved gets null arguments.
			if (Global.AppEdition == Editions.Professional || Global.AppEdition == Editions.EnterpriseSuite)
			{
				SaveAnnotations(moDocument.CurrentVersion.OID);
				
				// Create event args, fire event
				opImageEditorClosed = FileSaved;
				if (opImageEditorClosed != null)
					opImageEditorClosed(this, new ImageEditorClosedEventArgs(null));
			}

			lbRetValue = true;
			// After the merge, staged pages are discarded. A later RevertPage therefore finds no
			// staged file and reloads the page from the saved original.
			ClearWorkingFiles();

			return lbRetValue;
		}

		/// <summary>
		/// After a successful check-in, the document is read again so its new version's OID is used
		/// to save annotations, and its OID to clear it from the user's checked-out list. DocumentCheckedIn is
		/// raised whether or not the check-in worked.
		/// </summary>
		private bool CheckinFile()
		{
			bool lbRetValue = false;
			// The check-in sends the file at msImageFileName, so edits reach the new version only
			// if SaveFile ran first. Both callers in this class call SaveFile before it.
			lbRetValue = moSDKWrapper.CheckInDocument(miDocumentID, msImageFileName);

			if (lbRetValue)
			{
				moDocument = moSDKWrapper.GetDocument(miDocumentID);
				moMetaDataMgr.UserCheckedoutFileList.Remove(moDocument.OID);

				SaveAnnotations(moDocument.CurrentVersion.OID);
			}

			//Trigger the document check in event to refresh the data list
			if (DocumentCheckedIn != null) DocumentCheckedIn(this, new EventArgs());

			return lbRetValue;
		}

		/// <summary>
		/// Writes the annotations under the given document version: one loaded from or saved under
		/// that version is updated in place, any other (a new one, or one carried to a check-in's new version)
		/// is written as a new record (ID -1).
		/// </summary>
		private void SaveAnnotations(int piVersionID)
		{
			IAnnotation loAnn = null;

			if (moAnnotationMgr.Annotations.Count > 0)
			{
				foreach (KeyValuePair<int, IAnnotation> loPair in moAnnotationMgr.Annotations)
				{
					loAnn = loPair.Value;

					// An annotation whose version differs from the target is sent as new. For
					// example, one loaded under version 41 and saved after a check-in created
					// version 42 gets ID -1.
					if (loAnn.DocVersionID != piVersionID)
					{
						loAnn.ID = -1;//Generate New
					}
					loAnn.DocVersionID = piVersionID;
					AnnotationHelper.SaveAnnotationToDB(moSDKWrapper, loAnn);
				}

				// The manager finds an annotation by its ID, which the save gave the new ones.
				List<IAnnotation> loSaved = new List<IAnnotation>(moAnnotationMgr.Annotations.Values);
				// The values are copied to a list before the dictionary is cleared, because adding
				// them back while enumerating the same dictionary would fail.
				moAnnotationMgr.Annotations.Clear();
				foreach (IAnnotation loSavedAnn in loSaved)
					moAnnotationMgr.AddAnnotation(loSavedAnn);
			}
		}

		private void SetToolbarButtons()
		{
		}

		/// <summary>
		/// With 1 page or fewer, every navigation button is disabled. On page 1 of 5, First and
		/// Previous are disabled and Next and Last are enabled. On page 5 of 5 it is the reverse,
		/// and on page 3 of 5 all four are enabled.
		/// </summary>
		private void SetPageNavigationButtonState(int piPageNumber, int piTotalPages)
		{
			if (piTotalPages <= 1)
			{
				moMainTLBController.ChangeEnabledState("amiIVFirst", false);
				moMainTLBController.ChangeEnabledState("amiIVPrevious", false);
				moMainTLBController.ChangeEnabledState("amiIVNext", false);
				moMainTLBController.ChangeEnabledState("amiIVLast", false);
				return;
			}

			if (piPageNumber == 1)
			{
				moMainTLBController.ChangeEnabledState("amiIVFirst", false);
				moMainTLBController.ChangeEnabledState("amiIVPrevious", false);
				moMainTLBController.ChangeEnabledState("amiIVNext", true);
				moMainTLBController.ChangeEnabledState("amiIVLast", true);
			}
			else if (piPageNumber == piTotalPages)
			{
				moMainTLBController.ChangeEnabledState("amiIVFirst", true);
				moMainTLBController.ChangeEnabledState("amiIVPrevious", true);
				moMainTLBController.ChangeEnabledState("amiIVNext", false);
				moMainTLBController.ChangeEnabledState("amiIVLast", false);
			}
			else
			{
				moMainTLBController.ChangeEnabledState("amiIVFirst", true);
				moMainTLBController.ChangeEnabledState("amiIVPrevious", true);
				moMainTLBController.ChangeEnabledState("amiIVNext", true);
				moMainTLBController.ChangeEnabledState("amiIVLast", true);
			}
		}

		/// <summary>
		/// Drops the staged copy of the page, so PaintPage loads it again from the original file.
		/// PaintPage is called directly because ShowPage would skip the page already on show.
		/// mbSaveRequired stays set, so closing still prompts.
		/// </summary>
		private void RevertPage(int piPageNumber)
		{
			if (!mbSaveRequired)
				return;

			if (moSavedPages.ContainsKey(piPageNumber))
			{
				string lsTempImagePath = moSavedPages[piPageNumber];
				File.Delete(lsTempImagePath);
				moSavedPages.Remove(piPageNumber);
				Application.DoEvents();
			}

			PaintPage(piPageNumber);
			mbPageImageModified = false;
		}

		/// <summary>
		/// Removes the page from the file on disk at once. A failure is shown to the user and
		/// reported as false.
		/// </summary>
		private bool DeletePage(int piPageNum)
		{
			bool lbRetVar = false;

			try
			{
				moCodecs.DeletePage(msImageFileName, piPageNum);
				lbRetVar = true;
				return lbRetVar;
			}
			catch (Exception ex)
			{
				lanromexException oLANROMEXException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(oLANROMEXException);
				return lbRetVar;
			}
		}

		/// <summary>
		/// Puts the "n of m" text back, throwing away whatever the user typed.
		/// </summary>
		private void SetPageNumberText()
		{
			moPageTextTool.Text = miCurrentPageNumber.ToString() + " of " + moImageInfo.TotalPages.ToString();
		}

		/// <summary>
		/// Accepts 1 to 3 characters that parse as an integer within 1 and the page count and
		/// differ from the current page. For example, "12" on a 10-page file, or the current page
		/// number, restores the text and returns false, while "007" passes and shows page 7.
		/// </summary>
		private bool ValidatePageNumberText(string psPageText)
		{
			if (psPageText.Length == 0 || psPageText.Length > 3)
			{
                this.SetPageNumberText();
				return false;
			}

			if (!Global.IsNumeric(psPageText, System.Globalization.NumberStyles.Integer))
			{
                this.SetPageNumberText();
				return false;
			}

			int liPage = Convert.ToInt32(psPageText);

			if (liPage < 1 || liPage > moImageInfo.TotalPages)
			{
                this.SetPageNumberText();
				return false;
			}

			if (liPage == miCurrentPageNumber)
			{
                this.SetPageNumberText();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Actual size sets scale 1 without an update bracket. The fit modes are set inside
		/// BeginUpdate and EndUpdate with the scale reset to 1. The annotation manager then
		/// receives the scale the viewer actually ended up using, and it is skipped while no file
		/// has been opened.
		/// </summary>
		private void ChangeSizeMode(RasterPaintSizeMode poSizeMode)
		{
			if (poSizeMode == RasterPaintSizeMode.None)
			{
                miivImage.SizeMode = RasterPaintSizeMode.None;
				miivImage.ScaleFactor = 1.0;
			}
			else
			{
				miivImage.BeginUpdate();
                miivImage.SizeMode = poSizeMode;
				miivImage.ScaleFactor = 1.0;
				miivImage.EndUpdate();
			}

			if (moAnnotationMgr != null)
			{
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Steps the scale factor by 0.1 and applies it only when the result is between 0.1 and 4.
		/// For example, 1.0 becomes 1.1, while zooming in at 4.0 gives 4.1, which is ignored.
		/// </summary>
		private void Zoom(bool pbZoomIn)
		{
            double ldbCurrScaleFactor = miivImage.ScaleFactor;

			if (pbZoomIn)
				ldbCurrScaleFactor += 0.1f;
			else
				ldbCurrScaleFactor -= 0.1f;

			if (ldbCurrScaleFactor >= 0.1 && ldbCurrScaleFactor <= 4)
			{
                this.Zoom(ldbCurrScaleFactor);
			}
		}

		/// <summary>
		/// The size mode is set to None while the new scale factor is assigned, then put back to
		/// what it was. The annotation manager then gets the scale and offsets the viewer reports.
		/// </summary>
		private void Zoom(double pdbScaleFactor)
		{
			RasterPaintSizeMode loCurSizeMode = miivImage.SizeMode;

            miivImage.SizeMode = RasterPaintSizeMode.None;
			miivImage.ScaleFactor = pdbScaleFactor;
            miivImage.SizeMode = loCurSizeMode;

			if (moAnnotationMgr != null)
			{
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Turns zoom-combo text into a scale factor. Empty or non-integer text gives -1, which
		/// callers ignore. Other values are clamped to 10 to 400 percent, so "250" gives 2.5, "5"
		/// gives 0.1, and a number too large for an int is treated as 400 and gives 4.0.
		/// </summary>
		private double ValidateZoomValue(string lsZoomValue)
		{
			double ldbScaleFactor = -1.0;
			int liZoomPercent = 0;

			if (!string.IsNullOrEmpty(lsZoomValue))
			{
				if (Global.IsNumeric(lsZoomValue, System.Globalization.NumberStyles.Integer))
				{
					try
					{
						liZoomPercent = Convert.ToInt32(lsZoomValue);
					}
					catch (OverflowException)
					{
						liZoomPercent = 400;
					}

					if (liZoomPercent > 400)
						liZoomPercent = 400;
					else if (liZoomPercent < 10)
						liZoomPercent = 10;

					ldbScaleFactor = liZoomPercent / 100.0F;
				}
			}

			return ldbScaleFactor;
		}

		/// <summary>
		/// Truncates the current horizontal scale to a whole percent, so 0.8734 shows as 87. The
		/// number need not match an item in the list.
		/// </summary>
		private void UpdateZoomValue()
		{
			int liZoomValue = Convert.ToInt32(Math.Floor(miivImage.CurrentXScaleFactor * 100));
			moZoomComboTool.Value = liZoomValue;
		}

		/// <summary>
		/// Horizontal true flips left to right. The edit only marks the page and the session as
		/// changed; nothing is staged yet.
		/// </summary>
		private void Flip(bool pbHorizontal)
		{
            FlipCommand oFlipCmd = new FlipCommand();
			oFlipCmd.Horizontal = pbHorizontal;
			oFlipCmd.Run(miivImage.Image);
			mbPageImageModified = true;
			mbSaveRequired = true;
		}

		/// <summary>
		/// Angles are in hundredths of a degree, so the toolbar's 9000 and -9000 turn the page 90
		/// degrees one way or the other. The resize flag lets the canvas change shape. The manager
		/// is updated afterwards because the image size and placement may change.
		/// </summary>
		private void Rotate(int piAngle)
		{
            RotateCommand oRotateCmd = new RotateCommand(piAngle, RotateCommandFlags.Resize, RasterColor.FromRgb(0x000000FF));
			oRotateCmd.Run(miivImage.Image);

			mbPageImageModified = true;
			mbSaveRequired = true;

			if (moAnnotationMgr != null)
			{
				moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Runs only when a region has been drawn in region-select mode. The image is cut to the
		/// region's bounds, the region is removed, and the viewer returns to pan mode.
		/// </summary>
		private void Crop()
		{
            if (miivImage.Image.HasRegion)
            {
                Rectangle loCropRegion = miivImage.Image.GetRegionBounds(null);

                CropCommand oCropCommand = new CropCommand(loCropRegion);
                oCropCommand.Run(miivImage.Image);

                miivImage.Image.MakeRegionEmpty();
                ChangeViewMode(ImageViewMode.Pan);
                mbPageImageModified = true;
                mbSaveRequired = true;
            }
		}

		/// <summary>
		/// Entering any mode other than RegionSelect removes an existing region, so Crop only ever
		/// uses a region drawn in the current selection session. The two annotation modes turn off
		/// the viewer's own mouse interaction so the annotation handlers receive the drags.
		/// </summary>
		private void ChangeViewMode(ImageViewMode peImageViewMode)
		{
			meImageViewMode = peImageViewMode;
			
			if (meImageViewMode != ImageViewMode.RegionSelect && miivImage.Image != null)
			{
				if (miivImage.Image.HasRegion)
					miivImage.Image.MakeRegionEmpty();
			}

			switch (meImageViewMode)
			{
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
					if (miivImage.InteractiveMode != RasterViewerInteractiveMode.None)
						miivImage.InteractiveMode = RasterViewerInteractiveMode.None;

					if (miivImage.Cursor != Cursors.Cross)
						miivImage.Cursor = Cursors.Cross;
					break;

				case ImageViewMode.SelectAnnotation:
					if (miivImage.InteractiveMode != RasterViewerInteractiveMode.None)
						miivImage.InteractiveMode = RasterViewerInteractiveMode.None;

					miivImage.Cursor = Cursors.Default;
					break;

				default:
					miivImage.Cursor = Cursors.Default;
					break;
			}
		}
	
		/// <summary>
		/// Only records the tool and enters drawing mode. The annotation itself is created on the
		/// next MouseDown.
		/// </summary>
		private void SetAnnotationType(UIAnnotationType peAnnotationType)
		{
			meAnnotationType = peAnnotationType;
			ChangeViewMode(ImageViewMode.DrawAnnotation);
		}

		/// <summary>
		/// Lines get an unbounded annotation. Boxes, notes, stamps and signatures start as a
		/// zero-size rectangle, and bookmarks as a fixed 128 by 16 rectangle. miSelectedHandleID
		/// names the handle the drag will move: 3, the bottom-right corner, for rectangles, and 2
		/// for lines. Stamps load their template image using the ID held in msAnnText.
		/// </summary>
		private IAnnotation GetNewAnnotation(UIAnnotationType peAnnType, Point poStartPoint)
		{
			IAnnotation loAnn = null;
			Size loSize = Size.Empty;
			AnnStamp loAnnStamp;

			switch (peAnnType)
			{
                case UIAnnotationType.Line:
				case UIAnnotationType.Arrow:
					loAnn = moAnnotationMgr.CreateUnBoundedAnnotation(peAnnType, poStartPoint);
					miSelectedHandleID = 2;
					break;

				case UIAnnotationType.Rectangle:
				case UIAnnotationType.Ellipse:
				case UIAnnotationType.Redact:
				case UIAnnotationType.Highlight:
				case UIAnnotationType.Note:
					loAnn = moAnnotationMgr.CreateBoundedAnnotation(peAnnType, new Rectangle(poStartPoint, new Size(0, 0)));
					miSelectedHandleID = 3;
					break;

				case UIAnnotationType.Stamp:
				case UIAnnotationType.Signature:
					loAnn = moAnnotationMgr.CreateBoundedAnnotation(peAnnType, new Rectangle(poStartPoint, new Size(0, 0)));
					miSelectedHandleID = 3;

					loAnnStamp = (AnnStamp)loAnn;
					// msAnnText was set by the acAnnStamp or acAnnSign action just before drawing
					// mode began, so it holds a template ID as text.
					loAnnStamp.ImageStream = AnnotationHelper.FetchStampTemplateImage(moSDKWrapper, Convert.ToInt32(msAnnText));
					loAnnStamp.Text = msAnnText;
					
					break;

				case UIAnnotationType.Bookmark:
					loSize = new Size(128, 16);
					loAnn = moAnnotationMgr.CreateBoundedAnnotation(peAnnType, new Rectangle(poStartPoint, loSize));
					miSelectedHandleID = 3;
					break;
			}

			// The manager builds no arrow, so the Arrow tool starts no annotation.
			if (loAnn == null)
				return null;

			// DocVersionID holds a generated number only until SaveAnnotations sets the real
			// version ID.
			loAnn.DocVersionID = GenerateUniqueAnnotationID();
			// The logged-in user becomes the creator, and the current time the creation date.
			loAnn.Creator = moSDKWrapper.LoggedInUser.UserName;
			loAnn.CreatedDate = DateTime.Now;

			return loAnn;
		}

		/// <summary>
		/// A fresh ID is assigned before the annotation is added, because the manager keys
		/// annotations by ID. The ID is returned on success and 0 after a shown error, and MouseUp
		/// treats 0 as failure.
		/// </summary>
		private int AddAnnotation(IAnnotation poAnnotation)
		{
			lanromexException lvDMSException;

			try
			{
				poAnnotation.ID = GenerateUniqueAnnotationID();				
				moAnnotationMgr.AddAnnotation(poAnnotation);				
				return poAnnotation.ID;
			}
			catch (Exception ex)
			{
				lvDMSException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(lvDMSException);
				return 0;
			}
		}

		/// <summary>
		/// Returns the annotation's ID on success, or 0 after showing the error.
		/// </summary>
		private int UpdateAnnotation(IAnnotation poAnnotation)
		{
			lanromexException lvDMSException;

			try
			{
				moAnnotationMgr.UpdateAnnotation(poAnnotation);				
				return poAnnotation.ID;
			}
			catch (Exception ex)
			{
				lvDMSException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(lvDMSException);
				return 0;
			}
		}

		/// <summary>
		/// When the deleted annotation is the current one, the selection is cleared and the hover
		/// state reset. The method returns true whenever the manager's delete call does not throw.
		/// </summary>
		private bool DeleteAnnotation(int piAnnID)
		{
			moAnnotationMgr.DeleteAnnotation(piAnnID);

			if (moCurrAnnotation != null && piAnnID == moCurrAnnotation.ID)
			{
				miivImage.ResetMouseEventArgs();
				moCurrAnnotation = null;
			}

			miivImage.Invalidate();
			return true;
		}

		/// <summary>
		/// IDs are collected first because deleting while enumerating the manager's dictionary
		/// would fail. The confirmation is shown only when the page has annotations, and a
		/// confirmed delete also clears the current selection.
		/// </summary>
		private void DeleteAnnotationFromPage(int piPageNumber)
		{
			List<int> loIDList = new List<int>();

			foreach (KeyValuePair<int, IAnnotation> loPair in moAnnotationMgr.Annotations)
			{
				if (loPair.Value.PageNumber == piPageNumber)
					loIDList.Add(loPair.Key);
			}

			if (loIDList.Count > 0 && MessageBox.Show(mfrmImageEditor, RENRATO.DMS.Globals.StringRes.ConfirmDeletePageAnnotations, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				foreach (int liID in loIDList)
				{
					moAnnotationMgr.DeleteAnnotation(liID);
				}

				if (moCurrAnnotation != null)
				{
					miivImage.ResetMouseEventArgs();
					moCurrAnnotation = null;
				}
			}
		}

		/// <summary>
		/// Unlike the per-page delete, this asks for confirmation even when there are no
		/// annotations. It then empties the manager's collection in memory.
		/// </summary>
		private void DeleteAllAnnotations()
		{
			if (MessageBox.Show(mfrmImageEditor, RENRATO.DMS.Globals.StringRes.ConfirmDeleteAllAnnotations, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				moAnnotationMgr.Annotations.Clear();

				if (moCurrAnnotation != null)
				{
					miivImage.ResetMouseEventArgs();
					moCurrAnnotation = null;
				}
			}
		}

		/// <summary>
		/// Returns true when the burn succeeded. An application exception is shown as it is, and
		/// any other exception is wrapped at critical level first.
		/// </summary>
		private bool BurnAnnotation(IAnnotation poAnnotation)
		{
			bool lbRetVar = false;
			lanromexException lvDMSException;

			try
			{
				BurnAnnotationOnImage(poAnnotation);

				lbRetVar = true;
				return lbRetVar;
            }
            catch (lanromexException ex)
            {
                ErrorDisplay.ShowError(ex);
                return false;
            }
			catch (Exception ex)
			{
				lvDMSException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(lvDMSException);
				return false;
			}
		}

		/// <summary>
		/// Draws the annotation into the image's own pixels through a GDI+ surface over the image,
		/// using the screen DPI from moGraphics. Stamps fetch their template image again from the
		/// ID held in their Text and are skipped when none comes back. The edit flags are set for
		/// every type, including one with no case here.
		/// </summary>
		private void BurnAnnotationOnImage(IAnnotation poAnnotation)
		{
            Graphics loGraphics = miivImage.Image.CreateGdiPlusGraphics().Graphics;
            
			switch (poAnnotation.Type)
			{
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
					AnnStamp loAnn = (AnnStamp)poAnnotation;
                    global::RENRATO.DMS.SDK.ComStream loImageStream = AnnotationHelper.FetchStampTemplateImage(moSDKWrapper, Convert.ToInt32(loAnn.Text));
					if (loImageStream != null)
					{
                        AnnotationHelper.BurnStamp(loGraphics, moGraphics.DpiX, poAnnotation, loImageStream, moAnnotationMgr.ShowUserInfo);
						loImageStream.Close();
					}

					break;
			}

			mbPageImageModified = true;
			mbSaveRequired = true;
		}

		/// <summary>
		/// Takes the colour currently chosen in the mini toolbar picker. Lines and arrows change as
		/// unbounded annotations, and rectangles, ellipses, highlights and redactions as bounded
		/// ones. Other types are left alone but still repainted.
		/// </summary>
		private void ChangeAnnotationColor(IAnnotation poAnn)
		{
			try
			{
				AnnBounded loAnn = null;
				AnnUnBounded loUnBoundedAnn = null;

				PopupColorPickerTool loColorPicker = (PopupColorPickerTool)mutmToolbarMgr.MiniToolbar.Tools["amiAnnotationColor"];
				
				switch (poAnn.Type)
				{
                    case UIAnnotationType.Line:
					case UIAnnotationType.Arrow:
						loUnBoundedAnn = (AnnUnBounded)poAnn;
						loUnBoundedAnn.Color = loColorPicker.SelectedColor;
						UpdateAnnotation(loUnBoundedAnn);
						break;

                    case UIAnnotationType.Rectangle:
                    case UIAnnotationType.Ellipse:
					case UIAnnotationType.Highlight:
					case UIAnnotationType.Redact:
						loAnn = (AnnBounded)poAnn;
						loAnn.Color = loColorPicker.SelectedColor;
						UpdateAnnotation(loAnn);
						break;
				}

				miivImage.Invalidate();
			}
			catch (Exception ex)
			{
				lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loException);
			}
		}

		/// <summary>
		/// Only lines, arrows, rectangles and ellipses take a border width. Highlights and
		/// redactions have no case here, matching ShowMiniToolbar, which hides the thickness tool
		/// for them.
		/// </summary>
		private void ChangeAnnotationBorderThickness(IAnnotation poAnn, int piThickness)
		{
			try
			{
				AnnBounded loAnn = null;
				AnnUnBounded loUnBoundedAnn = null;
				
				switch (poAnn.Type)
				{
                    case UIAnnotationType.Line:
					case UIAnnotationType.Arrow:
						loUnBoundedAnn = (AnnUnBounded)poAnn;
						loUnBoundedAnn.BorderWidth = piThickness;
						UpdateAnnotation(loUnBoundedAnn);
						break;

                    case UIAnnotationType.Rectangle:
                    case UIAnnotationType.Ellipse:
						loAnn = (AnnBounded)poAnn;
						loAnn.BorderWidth = piThickness;
						UpdateAnnotation(loAnn);
						break;
				}

				miivImage.Invalidate();
			}
			catch (Exception ex)
			{
				lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loException);
			}
		}

		/// <summary>
		/// Places the text editor over the annotation, leaving out its leftmost 16 px. For example,
		/// an annotation from x 100 to x 228 gives an editor from 116 to 228, 112 px wide, before
		/// scaling. Notes get 255 characters on several lines in the note's font, and bookmarks get
		/// 50 characters on one line in Arial 8.
		/// </summary>
		private void EditAnnotationText(IAnnotation poAnn)
		{
			AnnNote loNoteAnn = null;
			AnnBookmark loBookMarkAnn = null;
			Rectangle loAnnRect = Rectangle.Empty;

			if (poAnn.Type == UIAnnotationType.Note)
			{
				loNoteAnn = (AnnNote)poAnn;
				Rectangle loTempAnnRect = loNoteAnn.AnnRect;
				loAnnRect = Rectangle.FromLTRB(loTempAnnRect.Left + 16, loNoteAnn.AnnRect.Top, loNoteAnn.AnnRect.Right, loNoteAnn.AnnRect.Bottom);
				mutxtAnnText.MaxLength = 255;
				mutxtAnnText.Multiline = true;
				mutxtAnnText.Scrollbars = ScrollBars.Vertical;
				mutxtAnnText.Font = loNoteAnn.AnnFont;
				mutxtAnnText.Text = loNoteAnn.Text;
			}
			else if (poAnn.Type == UIAnnotationType.Bookmark)
			{
				loBookMarkAnn = (AnnBookmark)poAnn;				
				Rectangle loTempAnnRect = loBookMarkAnn.AnnRect;
				loAnnRect = Rectangle.FromLTRB(loTempAnnRect.Left + 16, loBookMarkAnn.AnnRect.Top, loBookMarkAnn.AnnRect.Right, loBookMarkAnn.AnnRect.Bottom);
				mutxtAnnText.MaxLength = 50;
				mutxtAnnText.Multiline = false;
				mutxtAnnText.Scrollbars = ScrollBars.None;
				mutxtAnnText.Font = new Font("Arial", 8.0f);
				mutxtAnnText.Text = loBookMarkAnn.Text;
			}

			// The rectangle is moved from image coordinates into viewer coordinates, the same
			// mapping ShowMiniToolbar uses, because the editor's parent is the viewer.
			loAnnRect = AnnotationHelper.GetScaledRect(loAnnRect, moAnnotationMgr.ZoomFactorX, moAnnotationMgr.ZoomFactorY, true);
			loAnnRect = AnnotationHelper.OffSetRect(loAnnRect, moAnnotationMgr.OffsetX, moAnnotationMgr.OffsetY);
			
			mutxtAnnText.Left = loAnnRect.Left;
			mutxtAnnText.Top = loAnnRect.Top;
			mutxtAnnText.Width = loAnnRect.Width;
			mutxtAnnText.Height = loAnnRect.Height;

			mutxtAnnText.Visible = true;
			mutxtAnnText.BringToFront();
			mutxtAnnText.Focus();
		}

		/// <summary>
		/// Empty text deletes the annotation. Otherwise the text is stored unless the manager
		/// reports the label already exists for another annotation, in which case a message is
		/// shown and false is returned. The editor is hidden only on success, so a false result
		/// keeps it open through the Validating handler.
		/// </summary>
		private bool SaveAnnotationText()
		{
			bool lbRetVal = false;
            lanromexException lvDMSException;

			try
			{
				if (mutxtAnnText.Text.Length > 0)
				{
					if (moAnnotationMgr.BookmarkLabelExists(moCurrAnnotation.ID, mutxtAnnText.Text))
					{
                        MessageBox.Show(RENRATO.DMS.Globals.StringRes.BookmarkLabelExists, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                        
					}
					else
					{
						moCurrAnnotation.Text = mutxtAnnText.Text;
						UpdateAnnotation(moCurrAnnotation);

						lbRetVal = true;
					}
				}
				else
				{
					moAnnotationMgr.DeleteAnnotation(moCurrAnnotation.ID);
					moCurrAnnotation = null;
					miivImage.Invalidate();
					
					lbRetVal = true;
				}

				if (lbRetVal)
				{
					mutxtAnnText.Visible = false;
				}

                return lbRetVal;
            }
            catch (lanromexException ex)
            {
                ErrorDisplay.ShowError(ex);
                return lbRetVal;
            }
			catch (Exception ex)
			{
				lvDMSException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(lvDMSException);
				return lbRetVal;
			}
		}

		/// <summary>
		/// The annotation is selected again by its saved ID after the reorder, so moCurrAnnotation
		/// stays on the annotation that was moved.
		/// </summary>
		private void BringAnnotationToFront(IAnnotation poAnn)
		{
			int liAnnID = poAnn.ID;
			moAnnotationMgr.BringToFront(poAnn);
			moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
		}

		private void SendAnnotationToBack(IAnnotation poAnn)
		{
			int liAnnID = poAnn.ID;
			moAnnotationMgr.SendToBack(poAnn);
			moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
		}

		/// <summary>
		/// Only Note annotations reach this method, because the font tool is shown only for notes
		/// and the cast would fail for any other type. The dialog starts with the note's font, and
		/// the font is updated only when the user presses OK.
		/// </summary>
		private void ChangeAnnotationFont(IAnnotation poAnnotation)
		{
			Font loFont;
			AnnNote loAnn = (AnnNote)poAnnotation;

			loFont = loAnn.AnnFont;

			FontDialog loFdFontDialog = new FontDialog();
			loFdFontDialog.Font = loFont;
			loFdFontDialog.AllowScriptChange = true;
			loFdFontDialog.AllowVerticalFonts = true;
			loFdFontDialog.FontMustExist = true;
			loFdFontDialog.ShowEffects = true;
			loFdFontDialog.ShowColor = true;
			loFdFontDialog.ShowHelp = true;

			if (loFdFontDialog.ShowDialog() == DialogResult.OK)
			{
				loAnn.AnnFont = loFdFontDialog.Font;
				UpdateAnnotation(loAnn);
			}

			miivImage.Invalidate();
		}
		
		private void EnsureAnnotationVisible()
		{
			Point loScrollPos = new Point(-1, -1);
			Rectangle loPhysicalViewRect = miivImage.PhysicalViewRectangle;

			if (loPhysicalViewRect.X < moCurrAnnotation.Location.X)
			{
				Point loTempLoc = moCurrAnnotation.Location;
				loScrollPos.X = loTempLoc.X;
			}

			if (miivImage.PhysicalViewRectangle.Y < moCurrAnnotation.Location.Y)
			{
				loScrollPos.Y = moCurrAnnotation.Location.Y;
			}

			miivImage.ScrollPosition = loScrollPos;
		}

		/// <summary>
		/// The value is the year multiplied by the sum of the hour, minute, second and millisecond.
		/// For example, a sum of 10 + 30 + 15 + 250 = 305 gives 305 times the year, and it is then
		/// raised by 1 until no annotation uses it.
		/// </summary>
		private int GenerateUniqueAnnotationID()
		{
			int liID;
			DateTime loToday = DateTime.Today;
			liID = loToday.Year * (DateTime.Now.Hour + DateTime.Now.Minute
			   + DateTime.Now.Second + DateTime.Now.Millisecond);
			// Other times of day give the same number, and the manager keys annotations by ID.
			while (moAnnotationMgr.Annotations.ContainsKey(liID))
				liID++;

			return liID;
		}

		/// <summary>
		/// Prints the whole document through the print action, using its type code and OID. It
		/// needs moDocument, which only document sources set.
		/// </summary>
		private void DoPrintDocument()
		{
			SelectedItems loSelectedItems = new SelectedItems();
			loSelectedItems.ContentEntityTypeCode = moDocument.DocumentTypeCode.Value;
			loSelectedItems.Add(moDocument.DocumentTypeCode.Value, moDocument.OID);

			ActionPrintDocument oPrintCmd = new ActionPrintDocument(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			oPrintCmd.Execute();
		}

        /// <summary>
        /// A signature may be shared only by its owner, and anyone else gets a permission message.
        /// The annotation is passed under type code 19, as in the other annotation actions here.
        /// </summary>
        private void DoShare()
        {
            SelectedItems loSelectedItems;
            ActionShare oActionShare;
			
			if (moCurrAnnotation.Type == UIAnnotationType.Signature && !AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID))
			{
				string lsDescription = RENRATO.DMS.Globals.Global.R1(RENRATO.DMS.Globals.StringRes.NoPermission1, RENRATO.DMS.Globals.StringRes.ShareSignOwnedByAnotherUser);
                MessageBox.Show(lsDescription, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            loSelectedItems = new SelectedItems();
            loSelectedItems.ContentEntityTypeCode = 19;
			loSelectedItems.Add(19, moCurrAnnotation.ID);

            oActionShare = new ActionShare(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			oActionShare.Execute();
        }

        private void DoRestrict()
        {
            SelectedItems loSelectedItems;
            ActionRestrict oActionRestrict;
			
			if (moCurrAnnotation.Type == UIAnnotationType.Signature && !AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID))
			{
				string lsDescription = RENRATO.DMS.Globals.Global.R1(RENRATO.DMS.Globals.StringRes.NoPermission1, RENRATO.DMS.Globals.StringRes.RestrictSignOwnedByAnotherUser);
                MessageBox.Show(lsDescription, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            loSelectedItems = new SelectedItems();
            loSelectedItems.ContentEntityTypeCode = 19;
			loSelectedItems.Add(19, moCurrAnnotation.ID);

            oActionRestrict = new ActionRestrict(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			oActionRestrict.Execute();
        }

		/// <summary>
		/// There is no ownership check here. ShowMiniToolbar hides the assign tool for signatures.
		/// </summary>
		private void DoAssign()
		{
			SelectedItems loSelectedItems = new SelectedItems();
            loSelectedItems.ContentEntityTypeCode = 19;
			loSelectedItems.Add(19, moCurrAnnotation.ID);
			
			ActionAssign oActionAssign = new ActionAssign(moMetaDataMgr, moSDKWrapper, loSelectedItems);
			oActionAssign.Execute();
		}

        /// <summary>
        /// Uses the same signature-owner check as sharing, then sets a classification label on the
        /// annotation.
        /// </summary>
        private void DoSetSecurityLabel()
        {
            SelectedItems loSelectedItems;
            ActionSetSecurityLabel oActionSetSecurityLabel;
			
			if (moCurrAnnotation.Type == UIAnnotationType.Signature && !AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID))
			{
				string lsDescription = RENRATO.DMS.Globals.Global.R1(RENRATO.DMS.Globals.StringRes.NoPermission1, RENRATO.DMS.Globals.StringRes.SetSecurityLabelSignOwnedByAnotherUser);
                MessageBox.Show(lsDescription, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

            loSelectedItems = new SelectedItems();
            loSelectedItems.ContentEntityTypeCode = 19;
			loSelectedItems.Add(19, moCurrAnnotation.ID);

			oActionSetSecurityLabel = new ActionSetSecurityLabel(moMetaDataMgr, moSDKWrapper, loSelectedItems, 
			                            idms20.LabelTypeEnum.LANROMEX_CLASSIFICATION);
			oActionSetSecurityLabel.Execute();
        }

		/// <summary>
		/// Only the owner of the redaction sees the allowed-users dialog; for anyone else the
		/// action does nothing.
		/// </summary>
		private void DoShareRedactUsers()
		{
			if (AnnotationManager.IsUserOwner(moSDKWrapper, moCurrAnnotation.ID, moSDKWrapper.LoggedInUser.UserID))
			{
				frmRedactAllowedUserList oRedactAllowedUserList = new frmRedactAllowedUserList(moSDKWrapper, moCurrAnnotation.ID);
				oRedactAllowedUserList.ShowDialog();
			}
		}

		/// <summary>
		/// The dialog is given the current image. Only on OK is the matching effect applied with
		/// the dialog's values and the page marked as changed, so cancelling leaves the image and
		/// the flags untouched.
		/// </summary>
		private bool DoEffect(EffectType peEffectType)
		{
			bool lbRetVar = false;

			frmEffectDialog loEffectDialog = new frmEffectDialog(peEffectType, miivImage.Image);

			if (loEffectDialog.ShowDialog(mfrmImageEditor) == DialogResult.OK)
			{
				EffectType loSelectedEffect = peEffectType;

				switch (loSelectedEffect)
				{
					case EffectType.Brightness:
						ApplyBrightness(loEffectDialog.Brightness);
						break;

					case EffectType.Contrast:
						ApplyContrast(loEffectDialog.Contrast);
						break;

					case EffectType.Hue:
						ApplyHue(loEffectDialog.Hue);
						break;

					case EffectType.Saturation:
						ApplySaturation(loEffectDialog.Saturation);
						break;

					case EffectType.Gamma:
						ApplyGamma(loEffectDialog.Gamma);
						break;

					case EffectType.Halftone:
						ApplyHalftone(loEffectDialog.HalfToneCommandType, loEffectDialog.HalftoneAngle, loEffectDialog.HalftoneDimension);
						break;

					case EffectType.Sharpen:
						ApplySharpen(loEffectDialog.Sharpen);
						break;
				}

				mbPageImageModified = true;
				mbSaveRequired = true;
			}

			return lbRetVar;
		}

		/// <summary>
		/// The dialog value is multiplied by 10 before it reaches the command, so 5 becomes 50.
		/// Contrast, saturation and sharpen scale their values the same way, while hue and gamma
		/// pass the value unchanged.
		/// </summary>
		private void ApplyBrightness(int piValue)
		{
            ChangeIntensityCommand oBrightnessCommand = new ChangeIntensityCommand((int)(piValue * 10));
            oBrightnessCommand.Run(miivImage.Image);
		}

		private void ApplyContrast(int piValue)
		{
            ChangeContrastCommand oContrastCommand = new ChangeContrastCommand((int)(piValue * 10));
            oContrastCommand.Run(miivImage.Image);
		}

		private void ApplyHue(int piValue)
		{
			ChangeHueCommand oHueCommand = new ChangeHueCommand((int)piValue);
            oHueCommand.Run(miivImage.Image);
		}

		private void ApplySaturation(int piValue)
		{
			ChangeSaturationCommand oSaturationCommand = new ChangeSaturationCommand((int)(piValue * 10));
            oSaturationCommand.Run(miivImage.Image);
		}

		private void ApplyGamma(int piValue)
		{
			GammaCorrectCommand oGammaCmd = new GammaCorrectCommand(piValue);
            oGammaCmd.Run(miivImage.Image);
		}

		private void ApplyHalftone(HalfToneCommandType peHalfToneCommandType, int piAngle, int piDimension)
		{
			HalfToneCommand oHalftoneCmd = new HalfToneCommand(peHalfToneCommandType, piAngle, piDimension, null);
            oHalftoneCmd.Run(miivImage.Image);
		}

		private void ApplySharpen(int piValue)
		{
			SharpenCommand oSharpenCmd = new SharpenCommand((int)(piValue * 10));
            oSharpenCmd.Run(miivImage.Image);
		}

		/// <summary>
		/// Converts the page to 8 bits per pixel grayscale with no dialog, and marks it as changed.
		/// </summary>
		private void ApplyGrayscale()
		{
			GrayscaleCommand oGraySCmd = new GrayscaleCommand(8);
            oGraySCmd.Run(miivImage.Image);
			mbPageImageModified = true;
			mbSaveRequired = true;
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Dispatches every toolbar and mini toolbar action by its ID. The mode on entry is kept so
		/// that a cancelled stamp choice or a missing signature restores it. Any exception is shown
		/// rather than passed on.
		/// </summary>
		private void moMainTLBController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
		{
			ImageViewMode loImageViewMode = meImageViewMode;

			try
			{
				switch (e.ActionID)
				{
					case "acIVScrollMode":
						ChangeViewMode(ImageViewMode.Pan);
						break;

					case "acIVZoomMode":
						ChangeViewMode(ImageViewMode.Zoom);
						break;

					case "acIVSelectMode":
						ChangeViewMode(ImageViewMode.RegionSelect);
						break;

					case "acIVMagnifyMode":
						ChangeViewMode(ImageViewMode.MagnifyingGlass);
						break;

					case "acIVZoomln":
						Zoom(true);
						break;

					case "acIVZoomOut":
						Zoom(false);
						break;

					case "acIVActualSize":
						ChangeSizeMode(RasterPaintSizeMode.None);
						break;

					case "acIVFitwidth":
						ChangeSizeMode(RasterPaintSizeMode.FitWidth);
						break;

					case "acIVFitWindow":
						ChangeSizeMode(RasterPaintSizeMode.FitAlways);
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
						ShowPage(1);
						break;

					// ShowPage does not check the range itself. These moves stay in range because
					// SetPageNavigationButtonState disables Previous on page 1 and Next on the
					// last page.
					case "acIVPrevious":
						ShowPage(miCurrentPageNumber - 1);
						break;

					case "acIVNext":
						ShowPage(miCurrentPageNumber + 1);
						break;

					case "acIVLast":
						ShowPage(moImageInfo.TotalPages);
						break;

					case "acIVPrint":
                        DoPrintDocument();
						break;

					case "acIVBrightness":
						DoEffect(EffectType.Brightness);
						break;

					case "acIVContrast":
						DoEffect(EffectType.Contrast);
						break;

					case "acIVHue":
						DoEffect(EffectType.Hue);
						break;

					case "acIVSaturation":
						DoEffect(EffectType.Saturation);
						break;

					case "acIVGamma":
						DoEffect(EffectType.Gamma);
						break;

					case "acIVHalfTone":
						DoEffect(EffectType.Halftone);
						break;

					case "acIVSharpen":
						DoEffect(EffectType.Sharpen);
						break;

					case "acIVGrayscale":
						ApplyGrayscale();
						break;

					case "acIVCrop":
						Crop();
						break;

					case "acAnnLine":
                        this.SetAnnotationType(UIAnnotationType.Line);
						break;

					case "acAnnArrow":
                        this.SetAnnotationType(UIAnnotationType.Arrow);
						break;

					case "acAnnRectangle":
                        this.SetAnnotationType(UIAnnotationType.Rectangle);
						break;

					case "acAnnEllipse":
                        this.SetAnnotationType(UIAnnotationType.Ellipse);
						break;

					case "acAnnRedact":
						this.SetAnnotationType(UIAnnotationType.Redact);
						break;

					case "acAnnHilite":
						this.SetAnnotationType(UIAnnotationType.Highlight);
						break;

					case "acAnnNote":
						this.SetAnnotationType(UIAnnotationType.Note);
						break;

					case "acAnnBookmark":
						this.SetAnnotationType(UIAnnotationType.Bookmark);
						break;

					case "acAnnStamp":
                        // The stamp is armed only when the user picks a template. Cancelling
                        // restores the previous view mode.
                        frmStampType loStampTypeDlg = new frmStampType(moSDKWrapper);
                        
                        if (loStampTypeDlg.ShowDialog() == DialogResult.OK)
                        {
                            msAnnText = loStampTypeDlg.SelectedStampID.ToString();
						    this.SetAnnotationType(UIAnnotationType.Stamp);
                        }
                        else
                        {
                            this.ChangeViewMode(loImageViewMode);
                        }
						break;

                    case "acAnnSign":
                        // Get signature stamp template of current user, show error message if undefined
                        int loSignTemplateID = moSDKWrapper.GetUserSignatureStampID(moSDKWrapper.LoggedInUser.UserID);
                        // An ID of 0 or less means the user has no signature template, so drawing
                        // mode is not entered.
                        if (loSignTemplateID <= 0)
                        {
                            MessageBox.Show(RENRATO.DMS.Globals.StringRes.SignatureStampNotDefined, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
							ChangeViewMode(loImageViewMode);
							return;
                        }

                        msAnnText = loSignTemplateID.ToString();

						SetAnnotationType(UIAnnotationType.Signature);
						break;

					case "acAnnShowHideUserInfo":
						// The state button's checked value becomes the manager's setting, and the
						// viewer is redrawn to show or hide the user information.
						StateButtonTool loShowHideUserInfo = (StateButtonTool)mutmToolbarMgr.Toolbars["alImageEditorAnnotation"].Tools["amiAnnShowHideUserInfo"];
						moAnnotationMgr.ShowUserInfo = loShowHideUserInfo.Checked;
						miivImage.Invalidate();
						break;

					case "acAnnShowHideRedactContent":
						StateButtonTool loShowHideRedactContent = (StateButtonTool)mutmToolbarMgr.Toolbars["alImageEditorAnnotation"].Tools["amiAnnShowHideRedactContent"];
						moAnnotationMgr.ShowRedactContent = loShowHideRedactContent.Checked;
						miivImage.Invalidate();
						break;

					case "acDeleteAllAnnotationOnPage":
						DeleteAnnotationFromPage(miCurrentPageNumber);
						miivImage.Invalidate();
						break;

					case "acDeleteAllAnnotationInDocument":
						DeleteAllAnnotations();
						miivImage.Invalidate();
						break;

					// Skipped while ShowMiniToolbar is loading the tools, so only a colour the
					// user picks is applied.
					case "acColor":
						if (mbInternalChange)
							return;

						ChangeAnnotationColor(moCurrAnnotation);
						break;

					case "acThickness":
						if (mbInternalChange)
							return;

						int liThickness = Convert.ToInt32(moThicknessComboTool.Value);
						ChangeAnnotationBorderThickness(moCurrAnnotation, liThickness);
						break;

					case "acEditText":
						EditAnnotationText(moCurrAnnotation);
						break;

					case "acChangeAnnFont":
						ChangeAnnotationFont(moCurrAnnotation);
						break;

					// After the user confirms and the burn succeeds, the annotation is deleted
					// because its drawing is now part of the image.
					case "acBurnToImage":
						if (MessageBox.Show(mfrmImageEditor, RENRATO.DMS.Globals.StringRes.ConfirmBurnAnnotation, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}

						bool lbBurnStatus = BurnAnnotation(moCurrAnnotation);

						if (!lbBurnStatus)
							return;

						DeleteAnnotation(moCurrAnnotation.ID);
						SetMiniToolbarButtons();
						break;

					case "acDeleteAnnotation":
                        bool lbDeleteStatus = DeleteAnnotation(moCurrAnnotation.ID);

                        if (!lbDeleteStatus)
                        {
                            return;
                        }
                        
                        miivImage.ResetMouseEventArgs();
						moCurrAnnotation = null;
						miivImage.Invalidate();
						SetMiniToolbarButtons();
						break;

					case "acBringToFront":
						BringAnnotationToFront(moCurrAnnotation);
						moAnnotationMgr.Repaint();
						break;

					case "acSendToBack":
						SendAnnotationToBack(moCurrAnnotation);
						moAnnotationMgr.Repaint();
						break;

					// A successful save clears the unsaved flag; a failed one leaves it set.
					case "acSave":
						mbSaveRequired = (!SaveFile());
						break;

					// The flag is cleared before Close, so FormClosing does not prompt again,
					// though it still deletes the working folder.
					case "acSaveClose":
						if (!SaveFile())
							return;

						mbSaveRequired = false;
                        mfrmImageEditor.Close();
						break;

					// When the check-in fails, the form stays open with the file already saved.
					case "acSaveCheckin":
						if (!SaveFile())
							return;

						mbSaveRequired = false;

						if (!CheckinFile())
							return;

                        mfrmImageEditor.Close();
						break;

					case "acRevert":
						RevertPage(miCurrentPageNumber);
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

					case "acSetSecurityLabel":
						DoSetSecurityLabel();
						break;

					case "acAllowRedactContent":
						DoShareRedactUsers();
						break;
				}
			}
            catch (Exception ex)
            {
                lanromexException loDMSEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loDMSEx);
            }
		}

		/// <summary>
		/// Applies a zoom chosen from the dropdown list. Invalid text maps to -1 and is ignored.
		/// </summary>
		private void moZoomComboTool_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			ComboBoxTool loZoomComboTool = (ComboBoxTool)e.Tool;

			string lsZoomValue = Convert.ToString(loZoomComboTool.Value);

			double ldbMappedValue = ValidateZoomValue(lsZoomValue);

			if (ldbMappedValue > 0)
				Zoom(ldbMappedValue);
		}

		/// <summary>
		/// On Enter, the typed value is clamped and applied, and the combo then shows the clamped
		/// percent. For example, typing "900" zooms to 4.0 and shows 400.
		/// </summary>
		private void moZoomComboTool_ToolKeyDown(object sender, ToolKeyEventArgs e)
		{
			ComboBoxTool loZoomComboTool = (ComboBoxTool)e.Tool;

			if (e.KeyCode == Keys.Return)
			{
				string lsZoomValue = Convert.ToString(loZoomComboTool.Value);

				double ldbMappedValue = ValidateZoomValue(lsZoomValue);
			
				if (ldbMappedValue > 0)
				{
					Zoom(ldbMappedValue);
					int liZoomValue = Convert.ToInt32(Math.Ceiling(ldbMappedValue * 100));

					loZoomComboTool.Value = liZoomValue;
				}
			}
		}

        /// <summary>
        /// On Enter, a valid page number other than the current one is shown. Invalid input has
        /// already been replaced with the current "n of m" text.
        /// </summary>
        private void moPageTextTool_ToolKeyDown(object sender, ToolKeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				string lsPageNumber = moPageTextTool.Text.Trim();
				
				if (!this.ValidatePageNumberText(lsPageNumber))
					return;

				this.ShowPage(Convert.ToInt32(lsPageNumber));
			}
		}

		private void moActionListController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
		{
		}

		/// <summary>
		/// Thumbnail items are drawn by the shared thumbnail graphics helper at medium size.
		/// Drawing errors are shown instead of being passed on.
		/// </summary>
		private void mrilThumbs_DrawItem(object sender, RasterImageListDrawItemEventArgs e)
		{
			try
			{
				moThumbGraphics.DrawThumbnail(sender, e, ThumbnailSizeEum.Medium, false, false, false);
			}
			catch (Exception ex)
			{
				lanromexException loDMSEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loDMSEx);
			}
		}

		/// <summary>
		/// Reached both from a user click and from ShowPage. The page number comes from the item's
		/// Tag, and the item's position in the list picks its ThumbInfo. The pan viewer is then
		/// laid over the painted thumbnail: its position is the list's position plus the painted
		/// rectangle, with 1 px added to width and height.
		/// </summary>
		private void mrilThumbs_SelectedIndexChanged(object sender, EventArgs e)
		{
			RasterImageListItem loItem = null;
			ThumbInfo loThumbInfo;

			try
			{
				if (mrilThumbs.SelectedItems.Count == 0)
				{
					moPanViewer.Visible = false;
					return;
				}

				loItem = mrilThumbs.SelectedItems[0];
				loThumbInfo = moThumbGraphics.ThumbsInfo[mrilThumbs.Items.IndexOf(loItem)];

				moPanViewer.Visible = false;

				int liPageNumber = Convert.ToInt32(loItem.Tag);

				// A click on a thumbnail comes here without ShowPage, so the edited page is
				// flushed first.
				ValidatePageChange();
                
                PaintPage(liPageNumber);
                
                moPanViewer.Location = new Point(mrilThumbs.Left + loThumbInfo.PaintedImageRect.Left, mrilThumbs.Top + loThumbInfo.PaintedImageRect.Top);
				moPanViewer.Size = new Size(loThumbInfo.PaintedImageRect.Width + 1, loThumbInfo.PaintedImageRect.Height + 1);
				moPanViewer.BringToFront();

				Application.DoEvents();
			}
			catch (Exception ex)
			{
				lanromexException loDMSEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loDMSEx);
			}
		}

		/// <summary>
		/// Keeps the pan viewer over the selected thumbnail when the list is resized. It skips
		/// while items are being cleared or when nothing is selected.
		/// </summary>
		private void mrilThumbs_SizeChanged(object sender, EventArgs e)
		{
			RasterImageListItem loItem = null;
			Rectangle loItemRect = new Rectangle();
			ThumbInfo loThumbInfo;

			try
			{
				if (mbClearingThumbs)
					return;

				if (mrilThumbs.SelectedItems.Count == 0)
					return;

				loItem = mrilThumbs.SelectedItems[0];
				loThumbInfo = moThumbGraphics.ThumbsInfo[mrilThumbs.Items.IndexOf(loItem)];

				loItemRect = mrilThumbs.GetItemRectangle(loItem);
				moPanViewer.Visible = false;

				moPanViewer.Location = new Point(mrilThumbs.Left + loThumbInfo.PaintedImageRect.Left, mrilThumbs.Top + loThumbInfo.PaintedImageRect.Top);
				moPanViewer.Size = new Size(loThumbInfo.PaintedImageRect.Width + 1, loThumbInfo.PaintedImageRect.Height + 1);

				moPanViewer.BringToFront();
			}
			catch (Exception ex)
			{
				lanromexException loDMSEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loDMSEx);
			}
		}

		/// <summary>
		/// Re-places the pan viewer over the selected thumbnail after the list scrolls, with the
		/// same guards as SizeChanged.
		/// </summary>
		private void mrilThumbs_Scroll(object sender, EventArgs e)
		{
			RasterImageListItem loItem = null;
			Rectangle loItemRect = new Rectangle();
			ThumbInfo loThumbInfo;

			try
			{
				if (mbClearingThumbs)
					return;

				if (mrilThumbs.SelectedItems.Count == 0)
					return;

				loItem = mrilThumbs.SelectedItems[0];
				loThumbInfo = moThumbGraphics.ThumbsInfo[mrilThumbs.Items.IndexOf(loItem)];

				loItemRect = mrilThumbs.GetItemRectangle(loItem);
				moPanViewer.Visible = false;

                moPanViewer.Location = new Point(mrilThumbs.Left + loThumbInfo.PaintedImageRect.Left, mrilThumbs.Top + loThumbInfo.PaintedImageRect.Top);
                moPanViewer.Size = new Size(loThumbInfo.PaintedImageRect.Width + 1, loThumbInfo.PaintedImageRect.Height + 1);

				moPanViewer.BringToFront();
			}
			catch (Exception ex)
			{
				lanromexException loDMSEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
				ErrorDisplay.ShowError(loDMSEx);
			}
		}

		/// <summary>
		/// Panning moves the image, so document sources pass the new offsets on. Annotations would
		/// otherwise stay behind at their old screen position.
		/// </summary>
		private void miivImage_InteractivePan(object sender, RasterViewerLineEventArgs e)
		{
            if (meFileSource == FileSource.DMSDocument)
                moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
		}

		/// <summary>
		/// Scaling by mouse changes both the scale and the offsets, and document sources pass both
		/// on.
		/// </summary>
		private void miivImage_InteractiveScale(object sender, RasterViewerLineEventArgs e)
		{
            if (meFileSource == FileSource.DMSDocument)
			{
                moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
                moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// In drawing mode, a press inside the image starts a new annotation and deselects the old
		/// one. In pan or select mode, a handle of the current annotation is tested first, then any
		/// annotation under the point, which becomes selected in move mode (handle 0). A press on
		/// empty space deselects and returns to pan.
		/// </summary>
		private void miivImage_MouseDown(object sender, MouseEventArgs e)
		{
			moStartPoint = e.Location;

			if (meImageViewMode == ImageViewMode.DrawAnnotation)
			{
				// Presses outside the image's physical rectangle start nothing.
				if (!miivImage.PhysicalViewRectangle.Contains(e.Location))
					return;

				moAnnotationMgr.DeSelectAnnotation();
				miivImage.Invalidate();

				moCurrAnnotation = GetNewAnnotation(meAnnotationType, moStartPoint);
				mbNewAnnotation = (moCurrAnnotation != null);
			}
			else if (meImageViewMode == ImageViewMode.Pan || meImageViewMode == ImageViewMode.SelectAnnotation)
			{
				int liHandleID = -1;
				mbHandleSelected = false;
				miSelectedHandleID = -1;

				if (moCurrAnnotation != null)
				{
					liHandleID = moAnnotationMgr.IsPointInHandle(moStartPoint);

					if (liHandleID > 0)
					{
						mbHandleSelected = true;
						miSelectedHandleID = liHandleID;
					}
				}

				if (!mbHandleSelected)
				{
					int liAnnID = moAnnotationMgr.IsPointInAnnotation(moStartPoint);

					if (liAnnID >= 0)
					{
						moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
						miivImage.Invalidate();
						mbAnnSelected = true;
						miSelectedHandleID = 0;
						ChangeViewMode(ImageViewMode.SelectAnnotation);
					}
				}

				if (!mbHandleSelected && !mbAnnSelected)
				{
					if (moCurrAnnotation != null)
					{
						moAnnotationMgr.DeSelectAnnotation();
						miivImage.Invalidate();
					}

					moCurrAnnotation = null;

					ChangeViewMode(ImageViewMode.Pan);
				}
			}
		}

		private void miivImage_MouseMove(object sender, MouseEventArgs e)
		{
			Point loMouseLocation;
			Size loUpdateSize;
			int liHandleID;

			moCurrentMouseLocation = e.Location;
			// Called on every move so the viewer can raise MouseHover again after the pointer
			// comes to rest, which is how the mini toolbar appears.
			miivImage.ResetMouseEventArgs();

			// With no button held, only the cursor changes: a no-entry cursor outside the image, a
			// resize cursor over a handle, a move cursor over an annotation, and the default
			// cursor elsewhere.
			if (e.Button == MouseButtons.None)
			{
				loMouseLocation = e.Location;

				if (meImageViewMode == ImageViewMode.DrawAnnotation)
				{
					Rectangle loPhyViewRect = miivImage.PhysicalViewRectangle;

					if (!(loPhyViewRect.Contains(e.Location)))
						miivImage.Cursor = Cursors.No;
					else
						miivImage.Cursor = Cursors.Cross;
				}
				if (meImageViewMode == ImageViewMode.SelectAnnotation)
				{
					if (!(miivImage.PhysicalViewRectangle.Contains(loMouseLocation)))
					{
						miivImage.Cursor = Cursors.No;
						return;
					}

					liHandleID = moAnnotationMgr.IsPointInHandle(loMouseLocation);

					if (liHandleID > 0)
					{
						// Corners 1 and 3 lie on one diagonal and 2 and 4 on the other. Handles 5
						// and 7 are the top and bottom edges, and 6 and 8 the left and right
						// edges.
						switch (liHandleID)
						{
							case 1:
							case 3:
								miivImage.Cursor = Cursors.SizeNWSE;
								break;
								
							case 2:
							case 4:
								miivImage.Cursor = Cursors.SizeNESW;
								break;
								
							case 5:
							case 7:
								miivImage.Cursor = Cursors.SizeNS;
								break;
								
							case 6:
							case 8:
								miivImage.Cursor = Cursors.SizeWE;
								break;
						}
					}
					else if (moAnnotationMgr.IsPointInAnnotation(loMouseLocation) >= 0)
					{
						miivImage.Cursor = Cursors.SizeAll;
					}
					else
					{
						miivImage.Cursor = Cursors.Default;
					}
				}
			}
			else if (meImageViewMode == ImageViewMode.SelectAnnotation || meImageViewMode == ImageViewMode.DrawAnnotation)
			{
				if (mbProcessingMouseMove)
					return;

				loUpdateSize = Size.Empty;

				// Only an active drag (handle 0 or higher) computes a size. Otherwise an empty
				// size is passed on.
				if (miSelectedHandleID >= 0)
					loUpdateSize = this.GetMouseMoveChange(moStartPoint, e.Location, miSelectedHandleID);

				// While drawing, only the rubber-band frame is painted. The annotation's size is
				// fixed later in MouseUp.
				if (mbNewAnnotation)
				{
					moCurrAnnotation.PaintFrame(miSelectedHandleID, loUpdateSize, false);
					return;
				}

				if (mbAnnSelected || mbHandleSelected)
				{
					mbProcessingMouseMove = true;

					if (moCurrAnnotation != null)
					{
						bool lbModify = true;

						// A redaction may be moved only when the manager allows it for that
						// annotation's ID. Otherwise the frame is not drawn.
						if (moCurrAnnotation.Type == UIAnnotationType.Redact && !AnnotationManager.AllowRedactMove(moSDKWrapper, moCurrAnnotation.ID))
							lbModify = false;

						if (lbModify)
							moCurrAnnotation.PaintFrame(miSelectedHandleID, loUpdateSize, false);
					}

					mbProcessingMouseMove = false;
				}
			}
		}

		/// <summary>
		/// Returns the drag distance, limited so the moving edge stays inside the image's physical
		/// rectangle. For a whole-annotation move (handle 0), the drag direction selects the
		/// leading edge or corner of the annotation's bounds and the matching handle number, so the
		/// limit is tested on that edge. The test reads miSelectedHandleID, the same value its only
		/// caller passes in.
		/// </summary>
		private Size GetMouseMoveChange(Point poStartPoint, Point poNewPoint, int piHandleID)
		{
			int liXOffset = poNewPoint.X - poStartPoint.X;
			int liYOffset = poNewPoint.Y - poStartPoint.Y;
			Rectangle loBounds;
			AnnBounded loBoundedAnn;
			AnnUnBounded loUnBoundedAnn;

			if (miSelectedHandleID == 0)
			{
				loBounds = Rectangle.Empty;

				// Every type except Line is read as a bounded annotation. A line's bounds come
				// from its path.
				if (moCurrAnnotation.Type != UIAnnotationType.Line)
				{
					loBoundedAnn = (AnnBounded)moCurrAnnotation;
					loBounds = loBoundedAnn.AnnRect;
				}
				
				else if (moCurrAnnotation.Type == UIAnnotationType.Line)
				{
					loUnBoundedAnn = (AnnUnBounded)moCurrAnnotation;
					loBounds = Rectangle.Round(loUnBoundedAnn.AnnPath.GetBounds());
				}

				// The bounds are moved from image coordinates into viewer coordinates, so they
				// compare with mouse positions and the physical view rectangle.
				loBounds = AnnotationHelper.GetScaledRect(loBounds, moAnnotationMgr.ZoomFactorX, moAnnotationMgr.ZoomFactorY, true);
				loBounds = AnnotationHelper.OffSetRect(loBounds, moAnnotationMgr.OffsetX, moAnnotationMgr.OffsetY);

				// For example, a drag of (-50,0) uses the left edge and handle 8. A drag of (0,0)
				// falls to the bottom-right case with handle 3.
				if (liXOffset < 0 && liYOffset == 0)
				{
					poStartPoint.X = loBounds.Left;
					poNewPoint.X = poStartPoint.X + liXOffset;
					piHandleID = 8;
				}
				else if (liXOffset == 0 && liYOffset < 0)
				{
					poStartPoint.Y = loBounds.Top;
					poNewPoint.Y = poStartPoint.Y + liYOffset;
					piHandleID = 5;
				}
				else if (liXOffset > 0 && liYOffset == 0)
				{
					poStartPoint.X = loBounds.Right;
					poNewPoint.X = poStartPoint.X + liXOffset;
					piHandleID = 6;
				}
				else if (liXOffset == 0 && liYOffset > 0)
				{
					poStartPoint.Y = loBounds.Bottom;
					poNewPoint.Y = poStartPoint.Y + liYOffset;
					piHandleID = 7;
				}
				else if (liXOffset < 0 && liYOffset < 0)
				{
					poStartPoint.X = loBounds.Left;
					poStartPoint.Y = loBounds.Top;
					poNewPoint.X = poStartPoint.X + liXOffset;
					poNewPoint.Y = poStartPoint.Y + liYOffset;
					piHandleID = 1;
				}
				else if (liXOffset >= 0 && liYOffset < 0)
				{
					poStartPoint.X = loBounds.Right;
					poStartPoint.Y = loBounds.Top;
					poNewPoint.X = poStartPoint.X + liXOffset;
					poNewPoint.Y = poStartPoint.Y + liYOffset;
					piHandleID = 2;
				}
				else if (liXOffset >= 0 && liYOffset >= 0)
				{
					poStartPoint.X = loBounds.Right;
					poStartPoint.Y = loBounds.Bottom;
					poNewPoint.X = poStartPoint.X + liXOffset;
					poNewPoint.Y = poStartPoint.Y + liYOffset;
					piHandleID = 3;
				}
				else
				{
					poStartPoint.X = loBounds.Left;
					poStartPoint.Y = loBounds.Bottom;
					poNewPoint.X = poStartPoint.X + liXOffset;
					poNewPoint.Y = poStartPoint.Y + liYOffset;
					piHandleID = 4;
				}
			}

			bool lbCheckX = false;
			bool lbCheckY = false;

			switch (piHandleID)
			{
				case 1:
				case 2:
				case 3:
				case 4:
					lbCheckX = true;
					lbCheckY = true;
					break;

				case 5:
				case 7:
					lbCheckY = true;
					break;

				case 6:
				case 8:
					lbCheckX = true;
					break;

				case 0:
					break;
			}

			// Example: the left edge is at 120, the image starts at 100, and the drag is -50. The
			// new edge would be at 70, which is at or past 100, so the offset becomes 100 - 120 =
			// -20 and the annotation stops at the image edge.
			if (lbCheckX)
			{
				if (poNewPoint.X <= miivImage.PhysicalViewRectangle.Left)
				{
					Rectangle loPhyViewRect = miivImage.PhysicalViewRectangle;
					liXOffset = loPhyViewRect.Left - poStartPoint.X;
				}
				else if (poNewPoint.X >= miivImage.PhysicalViewRectangle.Right)
				{
					Rectangle loPhyViewRect = miivImage.PhysicalViewRectangle;
					liXOffset = loPhyViewRect.Right - poStartPoint.X;
				}
			}

			if (lbCheckY)
			{
				if (poNewPoint.Y <= miivImage.PhysicalViewRectangle.Top)
				{
					Rectangle loPhyViewRect = miivImage.PhysicalViewRectangle;
					liYOffset = loPhyViewRect.Top - poStartPoint.Y;
				}
				else if (poNewPoint.Y >= miivImage.PhysicalViewRectangle.Bottom)
				{
					liYOffset = miivImage.PhysicalViewRectangle.Bottom - poStartPoint.Y;
				}
			}

			Size loUpdateSize = new Size(liXOffset, liYOffset);
			return loUpdateSize;
		}

		/// <summary>
		/// Commits the drag. A new annotation gets its final size, page and default text, is added
		/// and selected, and a note or bookmark opens its text editor. A moved or resized
		/// annotation is updated unless it is a redaction the manager does not allow to move. Then
		/// all drag state is reset.
		/// </summary>
		private void miivImage_MouseUp(object sender, MouseEventArgs e)
		{
			int liAnnID = 0;
			Size loUpdateSize = Size.Empty;

			loUpdateSize = new Size(e.X - moStartPoint.X, e.Y - moStartPoint.Y);

			if (mbNewAnnotation)
			{
				if (meAnnotationType == UIAnnotationType.Bookmark)
					loUpdateSize = new Size(128, 32); //We want this fixed, as we are editing a label

				// A click without any drag leaves the size at zero, so no annotation is added. A
				// bookmark always passes this test because of its fixed size.
				if (loUpdateSize.Width != 0 || loUpdateSize.Height != 0)
				{
					moCurrAnnotation.PaintFrame(miSelectedHandleID, loUpdateSize, true);
					moCurrAnnotation.UpdateSize(miSelectedHandleID, loUpdateSize);
					moCurrAnnotation.PageNumber = miCurrentPageNumber;

					if (moCurrAnnotation.Type == UIAnnotationType.Note)
					{
						moCurrAnnotation.Text = RENRATO.DMS.Globals.StringRes.NewNote;
					}
					else if (moCurrAnnotation.Type == UIAnnotationType.Bookmark)
					{
						moCurrAnnotation.Text = RENRATO.DMS.Globals.StringRes.NewBookmark;
					}

					// A result of 0 means adding failed, and the annotation is not selected.
					liAnnID = AddAnnotation(moCurrAnnotation);

					if (liAnnID > 0)
					{
						moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
						moCurrAnnotation.PaintAnn();
						ChangeViewMode(ImageViewMode.SelectAnnotation);

						if (moCurrAnnotation.Type == UIAnnotationType.Bookmark || moCurrAnnotation.Type == UIAnnotationType.Note)
						{
							EditAnnotationText(moCurrAnnotation);
						}
					}
				}
			}
			else if (mbAnnSelected || mbHandleSelected)
			{
				if (meImageViewMode == ImageViewMode.DrawAnnotation || meImageViewMode == ImageViewMode.SelectAnnotation)
				{
					if (moCurrAnnotation != null)
					{
						liAnnID = moCurrAnnotation.ID;

						bool lbModify = true;

						// The redaction move check applies only to document sources. Files from
						// disk may always move or resize.
						if (meFileSource == FileSource.DMSDocument)
						{
							if (moCurrAnnotation.Type == UIAnnotationType.Redact)
							{
								if (!AnnotationManager.AllowRedactMove(moSDKWrapper, liAnnID))
									lbModify = false;
							}
						}
						else
						{
							lbModify = true;
						}

						if (lbModify)
						{
							// A selection click without movement only reselects, so nothing is
							// written to the manager.
							if (loUpdateSize.Width != 0 || loUpdateSize.Height != 0)
							{
								moCurrAnnotation.UpdateSize(miSelectedHandleID, loUpdateSize);
								UpdateAnnotation(moCurrAnnotation);
							}

							moCurrAnnotation = moAnnotationMgr.SelectAnnotation(liAnnID);
							miivImage.Invalidate();
						}
					}
				}
			}

			// The drag state is reset after every release, so the next MouseDown starts clean.
			mbNewAnnotation = false;
			mbHandleSelected = false;
			mbAnnSelected = false;
			miSelectedHandleID = -1;

			// Still in drawing mode here means no annotation was added, because a successful add
			// switched to SelectAnnotation. In that case the select tool button is set.
			if (meImageViewMode == ImageViewMode.DrawAnnotation)
			{
				moMainTLBController.ChangeStateButtonState("amiAnnSelect", true);
			}
		}

		/// <summary>
		/// Shows the mini toolbar when the pointer rests on the current annotation. Otherwise hover
		/// is armed again for the next rest.
		/// </summary>
		private void miivImage_MouseHover(object sender, EventArgs e)
		{
			if (moCurrAnnotation == null)
			{
				miivImage.ResetMouseEventArgs();
				return;
			}

			if (moCurrAnnotation.IsPointContained(moCurrentMouseLocation))
				this.ShowMiniToolbar(moCurrAnnotation);
			else
				miivImage.ResetMouseEventArgs();
		}

		/// <summary>
		/// A double-click on the current note or bookmark opens its text for editing.
		/// </summary>
		private void miivImage_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (moCurrAnnotation != null)
			{
				if (moCurrAnnotation.Type == UIAnnotationType.Bookmark || moCurrAnnotation.Type == UIAnnotationType.Note)
				{
					if (moCurrAnnotation.IsPointContained(e.Location))
						this.EditAnnotationText(moCurrAnnotation);
				}
			}
		}

		/// <summary>
		/// Delete removes the current annotation and disables the mini toolbar actions. It does
		/// nothing when no annotation is selected.
		/// </summary>
		private void miivImage_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
                if (moCurrAnnotation == null)
                {
                    return;
                }

				bool lbDeleteStatus = this.DeleteAnnotation(moCurrAnnotation.ID);

                if (lbDeleteStatus)
                {
                    this.SetMiniToolbarButtons();
                }
			}
		}

		/// <summary>
		/// Fit modes change the effective scale when the viewer is resized, so the manager is
		/// updated. The null check covers resizes before the first Open.
		/// </summary>
		private void miivImage_Resize(object sender, EventArgs e)
		{
			if (moAnnotationMgr != null)
			{
                moAnnotationMgr.UpdateScaleFactor(miivImage.CurrentXScaleFactor, miivImage.CurrentYScaleFactor);
				moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
			}
		}

		/// <summary>
		/// Scrolling changes only the offsets, which document sources pass on to the manager.
		/// </summary>
		private void miivImage_ScrollViewer(object sender, EventArgs e)
		{
            if (meFileSource == FileSource.DMSDocument)
                moAnnotationMgr.UpdateOffsets(Convert.ToInt32(miivImage.Transform.OffsetX - 1), Convert.ToInt32(miivImage.Transform.OffsetY - 1));
		}

		/// <summary>
		/// Annotations are drawn onto the paint event's surface during each viewer paint. The
		/// surface is then set back to moGraphics, which the other drawing calls expect.
		/// </summary>
		private void miivImage_PostImagePaint(object sender, PaintEventArgs e)
		{
            moAnnotationMgr.GraphicSurface = e.Graphics;
			moAnnotationMgr.Repaint();
            moAnnotationMgr.GraphicSurface = moGraphics;
		}

		/// <summary>
		/// Keeps the zoom combo showing the viewer's current scale.
		/// </summary>
		private void miivImage_ScaleFactorChanged(object sender, EventArgs e)
		{
			this.UpdateZoomValue();
		}

		private void miivImage_SizeModeChanged(object sender, EventArgs e)
		{
			this.UpdateZoomValue();
		}

		/// <summary>
		/// Applies the thickness the user picked from the list directly, with the item's value as
		/// the width in pixels.
		/// </summary>
		private void moThicknessComboTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			int liThickness = Convert.ToInt32(e.ListToolItem.Value);
			ChangeAnnotationBorderThickness(moCurrAnnotation, liThickness);
		}

		/// <summary>
		/// Enter does not insert a line break. It moves focus back to the viewer, which raises
		/// Validating on the editor and saves the text.
		/// </summary>
		private void mutxtAnnText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				UltraTextEditor loTextBox = (UltraTextEditor)sender;
				e.SuppressKeyPress = true;

				miivImage.Focus();
			}
		}

		private void mutxtAnnText_Leave(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// When the text cannot be saved, such as a duplicate bookmark label, the annotation is
		/// selected again and focus stays in the editor.
		/// </summary>
		private void mutxtAnnText_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (moCurrAnnotation != null)
			{
				if (!SaveAnnotationText())
				{
					moCurrAnnotation = moAnnotationMgr.SelectAnnotation(moCurrAnnotation.ID);
					e.Cancel = true;
				}
			}
		}

        private void moCodecs_LoadImage(object sender, CodecsLoadImageEventArgs e)
        {
            
        }

		private void ubtnHideTabs_Click(System.Object sender, System.EventArgs e)
		{
			this.HideTabs();
		}

		/// <summary>
		/// Only a visible width (above 0) is remembered for restoring the tab later.
		/// </summary>
		private void utcNavigation_TabPageResized(object sender, TabPageResizedEventArgs e)
		{
			Size loTabPageSize = mfrmImageEditor.utcNavigation.TabPageSize;

			if (loTabPageSize.Width > 0)
				miLastTabPageSize = mfrmImageEditor.utcNavigation.TabPageSize.Width;
		}

		private void utcNavigation_DoubleClick(System.Object sender, System.EventArgs e)
		{
			this.HideTabs();
		}

		/// <summary>
		/// A width of 3 or less counts as collapsed, and a click restores the last remembered
		/// width.
		/// </summary>
		private void utcNavigation_Click(object sender, EventArgs e)
		{
			if (mfrmImageEditor.utcNavigation.TabPageSize.Width <= 3)
				mfrmImageEditor.utcNavigation.TabPageSize = new Size(miLastTabPageSize, -1);
		}

		/// <summary>
		/// With unsaved changes, the current page is staged first, then the user is asked. A file
		/// from disk gets Yes, No or Cancel. A document gets the save prompt dialog, where OK means
		/// save and check in, Yes means save only and No discards. Cancel, or a failed save, keeps
		/// the form open. Any close that is not cancelled deletes the working folder.
		/// </summary>
		private void mfrmImageEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (mbSaveRequired)
			{
				if (!this.ValidatePageChange())
				{
					e.Cancel = true;
					return;
				}

				DialogResult loResult = DialogResult.None;

				if (meFileSource == FileSource.WindowsExplorer)
				{
					loResult = MessageBox.Show(RENRATO.DMS.Globals.StringRes.ConfirmImageSave, Global.AppNameVersion, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				}
				else
				{
					frmSavePrompt loSavePromptDlg = new frmSavePrompt();
					loResult = loSavePromptDlg.ShowDialog();
				}

				if (loResult == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				else if (loResult == DialogResult.No)
				{
					e.Cancel = false;
				}
				else if (loResult == DialogResult.Yes)
				{
					if (!SaveFile())
					{
						e.Cancel = true;
						return;
					}

					e.Cancel = false;
				}
				else if (loResult == DialogResult.OK)
				{
					if (!SaveFile())
					{
						e.Cancel = true;
						return;
					}

					this.CheckinFile();
					e.Cancel = false;
				}
			}
            else if (meFileSource == FileSource.WindowsExplorer)
            {
                moGraphics.Dispose();
                moCodecs.Dispose();
                RasterCodecs.Shutdown();
            }

			this.ClearWorkingFolders();
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Closes the form, then shuts down the codecs. The close raises FormClosing, which still
		/// prompts if there are unsaved changes and can save them.
		/// </summary>
		public void Dispose()
		{
			// The form's close runs FormClosing first, which can prompt and save, before the
			// codecs are shut down.
			mfrmImageEditor.Close();

			moCodecs.Dispose();
			RasterCodecs.Shutdown();
			// The image is detached from the viewer after the codecs are shut down.
			miivImage.Image = null;

			mbIsDisposed = true;
		}

		#endregion
	}
}
