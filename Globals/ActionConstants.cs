/*
 * Defines the string identifiers for commands a user can trigger, grouped by area: session and
 * database handling, document opening and editing, search, check-in and check-out, encryption, the
 * IV members and annotations, and the handling of fields, versions, links and relations. Further
 * groups cover messaging, folders, tags and creation of new items. Every value is a literal
 * beginning with "ac", which keeps it apart from the "al", "alc" and "ami" families in the
 * neighbouring constant classes. Because the members are const, C# substitutes their values into
 * referencing code when it is built, so a changed value reaches other assemblies only after they
 * are rebuilt.
 */
namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Summary description for ActionConstants.
	/// </summary>
	public sealed class ActionConstants
	{
		/// <summary>
		/// Every member here is a plain string, and == on strings is case-sensitive: "acUnknown"
		/// matches this value but "acunknown" does not, so callers should pass these constants
		/// rather than retyped text.
		/// </summary>
		public const string Unknown = "acUnknown";

		/// <summary>
		/// Most values are "ac" followed by the member name, as with Login and "acLogin", but not
		/// all: DetailLayoutDL1DPRD holds "acDetLayDL1DPRD" and AnnAllowRedactContent holds
		/// "acAllowRedactContent", so a value cannot be rebuilt from a member name.
		/// </summary>
		public const string Login = "acLogin";
		public const string Logout = "acLogout";
		public const string NewDB = "acNewDB";
		public const string OpenDB = "acOpenDB";
		public const string CloseDB = "acCloseDB";
		public const string About = "acAbout";
        /// <summary>
        /// ActionMetaDataConstants.Options holds "amiOptions", a different string, so values from
        /// the two classes never compare equal even where the member names match.
        /// </summary>
        public const string Options = "acOptions";
        
        // Related to user activity
        public const string DisconnectUser = "acDisconnectUser";

		//MainMenu,ConfigureMenu
		public const string Configure = "acConfigure";
		//MainMenu->ConfigureMenu
		public const string ConvertDB = "acConvertDB";
		/// <summary>
		/// SetDefaultDB ("acSetDefaultDB") and SetasDefault ("acSetasDefault") further down are
		/// separate values, so a test for one does not cover the other.
		/// </summary>
		public const string MultiuserConfig = "acMultiuserConfig";
		public const string SetDefaultDB = "acSetDefaultDB";
		
		public const string LiveDiscCreator = "acLiveDiscCreator";
		public const string WorkflowDesigner = "acWorkflowDesigner";
		public const string WorkflowMonitor = "acWorkflowMonitor";
		
		/// <summary>
		/// New and Close are the generic forms; the New* members near the end carry their own
		/// values, and CloseDB ("acCloseDB") is distinct from Close ("acClose").
		/// </summary>
		public const string New = "acNew";
		public const string Close = "acClose";
		/// <summary>
		/// Members sharing a name prefix need exact matching: a test such as StartsWith("acOpen")
		/// would accept four values here, "acOpenDB", "acOpen", "acOpenInAssociatedApp" and
		/// "acOpenInSelectedApp".
		/// </summary>
		public const string Open = "acOpen";
		public const string OpenInAssociatedApp = "acOpenInAssociatedApp";
		public const string OpenInSelectedApp = "acOpenInSelectedApp";
		public const string EditInAssociatedApp = "acEditInAssociatedApp";
		public const string EditInSelectedApp = "acEditInSelectedApp";
		/// <summary>
		/// Delete is the generic removal value; DeleteFolder, DeleteField, DeleteNote,
		/// DeleteVersion, DeleteTag, DeleteDocPage and DeleteAnnotation each hold their own value.
		/// </summary>
		public const string Delete = "acDelete";
		public const string Deactivate = "acDeactivate";

		/// <summary>
		/// "acEmail" and "acFax" differ from EmailDocuments ("acEmailDocuments") and FaxDocument
		/// ("acFaxDocument") further down.
		/// </summary>
		public const string Email = "acEmail";
		public const string Fax = "acFax";

		public const string Layout = "acLayout";
		public const string LayoutVertical = "acLayoutVertical";
		public const string LayoutHorizontal = "acLayoutHorizontal";

		public const string Refresh = "acRefresh";
		public const string Import = "acImport";
        
		/// <summary>
		/// Views ("acViews") differs from View ("acView", among the more-actions members) by one
		/// letter, and ViewList and the three thumbnail sizes each have their own value.
		/// </summary>
		public const string Views = "acViews";
		public const string ViewList = "acViewList";
		public const string SmallThumbnails = "acSmallThumbnails";
		public const string MediumThumbnails = "acMediumThumbnails";
		public const string LargeThumbnails = "acLargeThumbnails";

		// detail view layout
		public const string DetailLayoutDL1DPRD = "acDetLayDL1DPRD";
		/// <summary>
		/// The three detail-layout members use shortened values beginning "acDetLay" instead of the
		/// full member name; their letter codes are kept exactly as written.
		/// </summary>
		public const string DetailLayoutDPRD1DL = "acDetLayDPRD1DL";
		public const string DetailLayoutRDDP1DL = "acDetLayRDDP1DL";
 
		/// <summary>
		/// ActionMetaDataConstants repeats these four search names with "ami" values, for example
		/// QuickSearch as "amiQuickSearch".
		/// </summary>
		public const string QuickSearchTextBox = "acQuickSearchTextBox";
		public const string QuickSearch = "acQuickSearch";
		public const string QuickSearchClear = "acQuickSearchClear";
		public const string AdvancedSearch = "acAdvancedSearch";

		/// <summary>
		/// The "From" and "To" variants are separate values, so a test for "acCheckInDocument" does
		/// not match "acCheckInDocumentFrom".
		/// </summary>
		public const string CheckInDocument = "acCheckInDocument";
		public const string CheckInDocumentFrom = "acCheckInDocumentFrom";
		public const string CancelCheckOut = "acCancelCheckOut";
		public const string CheckOutDocument = "acCheckOutDocument";
		public const string CheckOutDocumentTo = "acCheckOutDocumentTo";

		public const string ExtractAndIndexDocumentText = "acExtractAndIndexDocumentText";
		public const string ShowExtractedText = "acShowExtractedText";

		/// <summary>
		/// The two encryption values differ only in their Default or Custom suffix; DecryptDocument
		/// has a single value with no such split.
		/// </summary>
		public const string EncryptDocumentWithDefaultSetting = "acEncryptDocumentWithDefaultSetting";
        public const string EncryptDocumentWithCustomSetting = "acEncryptDocumentWithCustomSetting";
		public const string DecryptDocument = "acDecryptDocument";

		/// <summary>
		/// The IV-prefixed members from here to IVEditImage hold values starting "acIV"; ZoomCombo
		/// sits among them, but its value "acZoomCombo" has no IV part.
		/// </summary>
		public const string IVZoomMode = "acIVZoomMode";
		public const string IVScrollMode = "acIVScrollMode";
		public const string IVMagnifyMode = "acIVMagnifyMode";
		public const string IVSelectMode = "acIVSelectMode";

		public const string IVZoomIn = "acIVZoomln";
		public const string ZoomCombo = "acZoomCombo";
		public const string IVZoomOut = "acIVZoomOut";
		public const string IVActualSize = "acIVActualSize";
		public const string IVFitwidth = "acIVFitwidth";
		public const string IVFitWindow = "acIVFitWindow";
		public const string IVPanWindow = "acIVPanWindow";

		public const string IVRotateClockwise = "acIVRotateClockwise";
		public const string IVRotateCounterClockwise = "acIVRotateCounterClockwise";
		public const string IVFlipVertical = "acIVFlipVertical";
		public const string IVFlipHorizontal = "acIVFlipHorizontal";

		public const string IVBrightness = "acIVBrightness";
		public const string IVContrast = "acIVContrast";
		public const string IVHue = "acIVHue";
		public const string IVSaturation = "acIVSaturation";
		public const string IVGamma = "acIVGamma";
		public const string IVGrayscale = "acIVGrayscale";
		public const string IVHalfTone = "acIVHalfTone";
		public const string IVSharpen = "acIVSharpen";
		public const string IVCrop = "acIVCrop";
		public const string IVCopySelectedAreAB = "acIVCopySelectedArea";

		/// <summary>
		/// "acIVFirst" through "acIVLast" are distinct from Previous and Next further down
		/// ("acPrevious", "acNext"), so the two sets of stepping values are matched separately.
		/// </summary>
		public const string IVFirst = "acIVFirst";
		public const string IVPrevious = "acIVPrevious";
		public const string IVNext = "acIVNext";
		public const string IVLast = "acIVLast";

		public const string IVPrint = "acIVPrint";
		public const string IVMerge = "acIVMerge";
		public const string IVEditImage = "acIVEditImage";

        /// <summary>
        /// PageTextBox has no IV prefix; ActionMetaDataConstants has a same-named "amiPageTextBox"
        /// entry.
        /// </summary>
        public const string PageTextBox = "acPageTextBox";

		/// <summary>
		/// The Ann group holds 13 members from AnnSelect to AnnShowHideRedactContent, each with an
		/// "acAnn" value; AnnAllowRedactContent further down has the value "acAllowRedactContent"
		/// instead.
		/// </summary>
		public const string AnnSelect = "acAnnSelect";
		public const string AnnLine = "acAnnLine";
		public const string AnnArrow = "acAnnArrow";
		public const string AnnRectangle = "acAnnRectangle";
		public const string AnnEllipse = "acAnnEllipse";
		public const string AnnRedact = "acAnnRedact";
		public const string AnnHilite = "acAnnHilite";
		public const string AnnNote = "acAnnNote";
		public const string AnnBookmark = "acAnnBookmark";
		public const string AnnStamp = "acAnnStamp";
		public const string AnnSign = "acAnnSign";
		public const string AnnShowHideUserInfo = "acAnnShowHideUserInfo";
		public const string AnnShowHideRedactContent = "acAnnShowHideRedactContent";

		public const string Revert = "acRevert";
		/// <summary>
		/// The two bulk deletions differ in their "OnPage" and "InDocument" suffixes, so the scope
		/// is fixed by which constant is used.
		/// </summary>
		public const string DeleteAllAnnotationOnPage = "acDeleteAllAnnotationOnPage";
		public const string DeleteAllAnnotationInDocument = "acDeleteAllAnnotationInDocument";

		/// <summary>
		/// Previous, Next, Minimize, Maximize and Restore also appear by name in
		/// ActionMetaDataConstants; comparing across the classes always fails, for example "acNext"
		/// against "amiNext".
		/// </summary>
		public const string Previous = "acPrevious";
		public const string Next = "acNext";
		public const string Minimize = "acMinimize";
		public const string Maximize = "acMaximize";
		public const string Restore = "acRestore";
		public const string ShowRelatedRecord = "acShowRelatedRecord";
		public const string ShowGroupBox = "acShowGroupBox";
		public const string ShowHideGridColumns = "acShowHideGridColumns";

		public const string ExecuteSavedQuery = "acExecuteSavedQuery";

		public const string ExportToCDDVD = "acExportToCDDVD";

		public const string ExitForm = "acExitForm";
		public const string Help = "acHelp";

		/// <summary>
		/// ScanDocument is separate from the scan variants further down, ScanDocumentVersion,
		/// ScanAndLink and ScanAndRelate, each of which has its own value.
		/// </summary>
		public const string ScanDocument = "acScanDocument";
		public const string BatchScan = "acBatchScan";
		public const string BrowseAndAdd = "acBrowseAndAdd";
		public const string FindAndAdd = "acFindAndAdd";
		public const string AddFolderFromDisk = "acAddFolderFromDisk";
		public const string PrintWizard = "acPrintWizard";
		public const string PrintDocument = "acPrintDocument";
		public const string EmailDocuments = "acEmailDocuments";
		public const string FaxDocument = "acFaxDocument";
		public const string ExportWizard = "acExportWizard";
		public const string ExportDocuments = "acExportDocuments";
		public const string LoadMoreThumbs = "acLoadMoreThumbs";
		public const string ChangeThumbSize = "acChangeThumbSize";

		/// <summary>
		/// "acSave" is a prefix of the other three save values, so a StartsWith test would match
		/// all four; compare with == instead.
		/// </summary>
		public const string Save = "acSave";
		public const string SaveClose = "acSaveClose";
		public const string SaveNew = "acSaveNew";
		public const string SaveCheckin = "acSaveCheckin";
		public const string Share = "acShare";
		public const string Restrict = "acRestrict";
		public const string Assign = "acAssign";
		public const string Route = "acRoute";
		public const string SetSecurityLabel = "acSetSecurityLabel";
		public const string LockUser = "acLockUser";
		public const string UnlockUser = "acUnlockUser";
		public const string JoinGroup = "acJoinGroup";
		public const string AssignRole = "acAssignRole";

		/// <summary>
		/// Share, Restrict and SetSecurityLabel above have folder forms here with a "Folder"
		/// suffix, so the document and folder versions of each command are told apart by value
		/// alone.
		/// </summary>
		public const string ShareFolder = "acShareFolder";
		public const string RestrictFolder = "acRestrictFolder";
		public const string SetSecurityLabelFolder = "acSetSecurityLabelFolder";

		public const string TemplateManager = "acTemplateManager";
		/// <summary>
		/// Color and Thickness hold short values ("acColor", "acThickness");
		/// ActionMetaDataConstants holds "amiAnnotationColor" and "amiThickness" under the names
		/// AnnColor and AnnBorderThickness.
		/// </summary>
		public const string Color = "acColor";
		public const string Thickness = "acThickness";
		public const string EditText = "acEditText";
		public const string ChangeAnnFont = "acChangeAnnFont";
		public const string BringToFront = "acBringToFront";
		public const string SendToBack = "acSendToBack";
		public const string BurnToImage = "acBurnToImage";
		public const string DeleteAnnotation = "acDeleteAnnotation";
		public const string AnnAllowRedactContent = "acAllowRedactContent";

		public const string AddField = "acAddField";
		public const string DeleteField = "acDeleteField";
		public const string SetPrimaryField = "acSetPrimaryField";
		public const string MoveFieldTop = "acMoveFieldTop";
		public const string MoveFieldUp = "acMoveFieldUp";
		public const string MoveFieldDown = "acMoveFieldDown";
		public const string MoveFieldBottom = "acMoveFieldBottom";


		public const string DeleteDocPage = "acDeleteDocPage";
		public const string PrintWithAnnotation = "acPrintWithAnnotation";
		public const string PrintWithoutAnnotation = "acPrintWithoutAnnotation";

        //Bookmark context menu related
        public const string Rename = "acRename";
		/// <summary>
		/// The bookmark and note sorts each fix one key in the value: three bookmark sorts by name,
		/// page and creator, and three note sorts by creator, created date and modified date.
		/// </summary>
		public const string SortByBookmarkName = "acSortByBookmarkName";
		public const string SortByBookmarkPage = "acSortByBookmarkPage";
		public const string SortByBookmarkCreator = "acSortByBookmarkCreator";

		public const string EditNote = "acEditNote";
		public const string NewNote = "acNewNote";
		public const string DeleteNote = "acDeleteNote";
		public const string SortByNoteCreator = "acSortByNoteCreator";
		public const string SortByNoteCreatedDate = "acSortByNoteCreatedDate";
		public const string SortByNoteModifiedDate = "acSortByNoteModifiedDate";

		/// <summary>
		/// Six values begin with "acView": "acView", "acViewInteralViewer", "acViewAssociatedApp"
		/// and "acViewSelectedApp" here, plus "acViews" and "acViewList" above, so only exact
		/// comparison separates them.
		/// </summary>
		public const string MoreActions = "acMoreActions";
		public const string View = "acView";
		public const string ViewInteralViewer = "acViewInteralViewer";
		public const string ViewAssociatedApp = "acViewAssociatedApp";
		public const string ViewSelectedApp = "acViewSelectedApp";
		public const string AddDocumentVersionFromDisk = "acAddDocumentVersionFromDisk";
		public const string ScanDocumentVersion = "acScanDocumentVersion";
		public const string DeleteVersion = "acDeleteVersion";
		public const string PromoteVersion = "acPromoteVersion";

		/// <summary>
		/// Document links and data links each have their own removal value, RemoveDocumentLink and
		/// RemoveDataLink.
		/// </summary>
		public const string LinkExistingDocument = "acLinkExistingDocument";
		public const string AddFileFromDiskAndLink = "acAddFileFromDiskAndLink";
		public const string ScanAndLink = "acScanAndLink";
		public const string RemoveDocumentLink = "acRemoveDocumentLink";
		public const string LinkExistingData = "acLinkExistingData";
		public const string PasteDataAsLink = "acPasteDataAsLink";
		public const string CreateDataAndLink = "acCreateDataAndLink";
		public const string RemoveDataLink = "acRemoveDataLink";

		public const string RelateExistingDocument = "acRelateExistingDocument";
		public const string PasteDocAsRelated = "acPasteDocAsRelated";
		public const string CreateDocAndRelate = "acCreateDocAndRelate";
		public const string AddFileFromDiskAndRelate = "acAddFileFromDiskAndRelate";
		public const string ScanAndRelate = "acScanAndRelate";

		/// <summary>
		/// These are single values per setting, so the chosen font name, size, colour or border
		/// thickness is not part of the string.
		/// </summary>
		public const string FontName = "acFontName";
		public const string FontSize = "acFontSize";
		public const string FontBold = "acFontBold";
		public const string FontItalic = "acFontItalic";
		public const string FontColor = "acFontColor";
		public const string BorderThickness = "acBorderThickness";
		public const string BorderRect = "acBorderRect";
		public const string BorderRoundedRect = "acBorderRoundedRect";
		public const string BorderColor = "acBorderColor";

		public const string Reply = "acReply";
		public const string Forward = "acForward";
		public const string Send = "acSend";
		public const string Attach = "acAttach";
		/// <summary>
		/// IconConstants holds similarly named images for these three levels: "icImpHigh.png",
		/// "icImpNormal.png" and "icImpLow.png".
		/// </summary>
		public const string SetHigh = "acSetHigh";
		public const string SetNormal = "acSetNormal";
		public const string SetLow = "acSetLow";

		/// <summary>
		/// NewFolder and CreateSubFolder are distinct values, as are RefreshNode ("acRefreshNode")
		/// and Refresh ("acRefresh").
		/// </summary>
		public const string NewFolder = "acNewFolder";
		public const string CreateSubFolder = "acCreateSubFolder";
		public const string RenameFolder = "acRenameFolder";
		public const string DeleteFolder = "acDeleteFolder";
		public const string RefreshNode = "acRefreshNode";

		public const string CreateNewTag = "acCreateNewTag";
		public const string DeleteTag = "acDeleteTag";

		/// <summary>
		/// ItemTypeConstants and SIViewConstants use their own "it" and "siv" strings for similar
		/// names, for example "itUser" and "sivUser" beside "acNewUser".
		/// </summary>
		public const string NewMessage = "acNewMessage";
		public const string NewDocument = "acNewDocument";
		public const string NewDocumentFromTemplate = "acNewDocumentFromTemplate";
		public const string NewStack = "acNewStack";
		public const string NewDocumentType = "acNewDocumentType";
		public const string NewStackType = "acNewStackType";
		public const string NewFileStore = "acNewFileStore";
		public const string NewGroup = "acNewGroup";
		public const string NewUser = "acNewUser";
		public const string NewRole = "acNewRole";

		/// <summary>
		/// The lower-case "as" is part of the value, so "acSetAsDefault" would not match under
		/// case-sensitive comparison.
		/// </summary>
		public const string SetasDefault = "acSetasDefault";
	}
}
