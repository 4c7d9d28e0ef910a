/*
 * Names action metadata items with "ami" values: window buttons, session and database entries,
 * grid, search, thumbnail and zoom controls, IV modes and page commands, and annotation
 * formatting. Further entries cover field ordering, check-in and check-out, sharing, page, version
 * and link items, and stamp text, font and border controls. Many names match ActionConstants
 * members, but every value here begins with "ami", so none equals an "ac" string from that class.
 * UserLabel, SearchLabel, LoadingImage, LoadingLabel and ZoomSlider have no same-named
 * ActionConstants member.
 */
namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Summary description for ActionMetaDataConstants.
	/// </summary>
	public sealed class ActionMetaDataConstants
	{
		public const string UserLabel = "amiUserLabel";
		public const string ExitForm = "amiExitForm";
		public const string Minimize = "amiMinimize";
		public const string Maximize = "amiMaximize";
		public const string Restore = "amiRestore";
		public const string Previous = "amiPrevious";
		public const string Next = "amiNext";
		public const string Close = "amiClose";
		public const string Save = "amiSave";
		public const string SaveClose = "amiSaveClose";
		public const string Delete = "amiDelete";
		public const string Login = "amiLogin";
		public const string Logout = "amiLogout";
		public const string NewDB = "amiNewDB";
		public const string OpenDB = "amiOpenDB";
        public const string Options = "amiOptions";

		public const string ShowGroupBox = "amiShowGroupBox";
		public const string GridColumns = "amiGridColumns";
		public const string SavedQuery = "amiSavedQuery";

		public const string OpenInAssociatedApp = "amiOpenInAssociatedApp";
		public const string OpenDocument = "amiOpenDocument";
		/// <summary>
		/// PrintDocuments is plural here, while ActionConstants has PrintDocument
		/// ("acPrintDocument"), so names cannot be carried across the classes unchanged.
		/// </summary>
		public const string PrintDocuments = "amiPrintDocuments";
		public const string ExportDocuments = "amiExportDocuments";
		public const string More = "amiMore";

		public const string NewStack = "amiNewStack";

		/// <summary>
		/// ZoomCombo and PageTextBox share names with ActionConstants members; ZoomSlider does not.
		/// </summary>
		public const string ZoomSlider = "amiZoomSlider";
		public const string ZoomCombo = "amiZoomCombo";
		public const string PageTextBox = "amiPageTextBox";

		public const string Views = "amiViews";
		public const string ViewList = "amiViewList";
		public const string SmallThumbnails = "amiSmallThumbnails";
		public const string MediumThumbnails = "amiMediumThumbnails";
		public const string LargeThumbnails = "amiLargeThumbnails";

		public const string SearchLabel = "amiSearchLabel";
		public const string QuickSearchTextBox = "amiQuickSearchTextBox";
		public const string QuickSearch = "amiQuickSearch";
		public const string QuickSearchClear = "amiQuickSearchClear";
		public const string AdvancedSearch = "amiAdvancedSearch";

		public const string LoadingImage = "amiLoadingImage";
		public const string LoadingLabel = "amiLoadingLabel";
		public const string ThumbSizeCombo = "amiThumbSizeCombo";

		public const string IVScrollMode = "amiIVScrollMode";
		public const string IVMagnifyMode = "amiIVMagnifyMode";
		public const string IVZoomMode = "amiIVZoomMode";
		public const string IVSelectMode = "amiIVSelectMode";
		public const string AnnSelect = "amiAnnSelect";

		public const string IVFirst = "amiIVFirst";
		public const string IVPrevious = "amiIVPrevious";
		public const string IVNext = "amiIVNext";
		public const string IVLast = "amiIVLast";
		public const string IVRotateClockwise = "amiIVRotateClockwise";
		public const string IVRotateCounterClockwise = "amiIVRotateCounterClockwise";
		public const string IVFlipHorizontal = "amiIVFlipHorizontal";
		public const string IVFlipVertical = "amiIVFlipVertical";
		public const string IVMergePages = "amiIVMergePages";
		public const string IVEditImage = "amiIVEditImage";
		/// <summary>
		/// IVUndo ("amiIVUndo") has no same-named member in ActionConstants.
		/// </summary>
		public const string IVUndo = "amiIVUndo";

		/// <summary>
		/// Several values differ from "ami" plus the member name: AnnColor is "amiAnnotationColor",
		/// AnnBorderThickness is "amiThickness" and AnnChangeFont is "amiChangeAnnFont".
		/// </summary>
		public const string AnnColor = "amiAnnotationColor";
		public const string AnnBorderThickness = "amiThickness";
		public const string AnnEditText = "amiEditText";
		public const string AnnChangeFont = "amiChangeAnnFont";
		public const string DeleteAnnotation = "amiDeleteAnnotation";
		public const string BringToFront = "amiBringToFront";
		public const string SendToBack = "amiSendToBack";
		public const string BurnToImage = "amiBurnToImage";
		public const string AnnShowHideUserInfo = "amiAnnShowHideUserInfo";
		public const string AnnShowHideRedactContent = "amiAnnShowHideRedactContent";
		public const string AnnAllowRedactContent = "amiAllowRedactContent";

		/// <summary>
		/// PrimaryField ("amiPrimaryField") differs from ActionConstants.SetPrimaryField
		/// ("acSetPrimaryField") in name as well as prefix; the four move entries match
		/// ActionConstants by name.
		/// </summary>
		public const string PrimaryField = "amiPrimaryField";
		public const string AddField = "amiAddField";
		public const string DeleteField = "amiDeleteField";
		public const string MoveFieldTop = "amiMoveFieldTop";
		public const string MoveFieldUp = "amiMoveFieldUp";
		public const string MoveFieldDown = "amiMoveFieldDown";
		public const string MoveFieldBottom = "amiMoveFieldBottom";

		public const string CheckInDocument = "amiCheckInDocument";
		public const string CheckInDocumentFrom = "amiCheckInDocumentFrom";
		public const string CancelCheckOut = "amiCancelCheckOut";
		public const string CheckOutDocument = "amiCheckOutDocument";
		public const string CheckOutDocumentTo = "amiCheckOutDocumentTo";

		public const string Print = "amiPrint";
		/// <summary>
		/// EMail keeps its capital M in the value "amiEMail", whereas ActionConstants.Email is
		/// "acEmail".
		/// </summary>
		public const string EMail = "amiEMail";
		public const string Fax = "amiFax";
		public const string Route = "amiRoute";
		public const string Share = "amiShare";
		public const string Restrict = "amiRestrict";
		public const string Assign = "amiAssign";
		public const string SetSecurityLabel = "amiSetSecurityLabel";

		public const string DeleteDocPage = "amiDeleteDocPage";
		public const string PrintWithAnnotation = "amiPrintWithAnnotation";
		public const string PrintWithoutAnnotation = "amiPrintWithoutAnnotation";

		/// <summary>
		/// ViewVersion holds "amiView", the same suffix as ActionConstants.View ("acView");
		/// AddVersion has no same-named ActionConstants member.
		/// </summary>
		public const string ViewVersion = "amiView";
		public const string AddVersion = "amiAddVersion";

		public const string AddNewDocLink = "amiAddNewDocLink";
		public const string RemoveDocumentLink = "amiRemoveDocumentLink";
		public const string AddNewDataLink = "amiAddNewDataLink";
		public const string RemoveDataLink = "amiRemoveDataLink";
		public const string AddNewDocRelated = "amiAddNewDocRelated";

		/// <summary>
		/// The stamp entries are five keys, one for the text box and four for the font and border
		/// combos and colour pickers.
		/// </summary>
		public const string StampTextBox = "amiStampTextBox";
		public const string FontNameCombo = "amiFontNameCombo";
		public const string FontSizeCombo = "amiFontSizeCombo";
		public const string FontColorPicker = "amiFontColorPicker";
		public const string BorderThicknessCombo = "amiBorderThicknessCombo";
		public const string BorderColorPicker = "amiBorderColorPicker";
	}
}
