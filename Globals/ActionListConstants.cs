/*
 * Names action lists with "al" values and collections of them with "alc" values, all plain string
 * keys. ActionListConstants covers docked and undocked generic lists, IV and image editor lists,
 * document and stack lists, and many context-menu lists, plus lists for notes, versions, messages,
 * tasks, the event log and user connections. ActionListCollectionConstants names groupings such as
 * the DB list, the scan window, the image viewer and entity details. Six member names occur in
 * both classes with different values, so the class qualifier decides which string is used.
 */
namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Summary description for ActionListConstants.
	/// </summary>
	public sealed class ActionListConstants
	{
		/// <summary>
		/// DockedGeneric holds "aldGeneric", not "alDockedGeneric", while UndockedGeneric holds
		/// "alUndockedGeneric"; look values up through the constant, not by building them from the
		/// name.
		/// </summary>
		public const string DockedGeneric = "aldGeneric";
		public const string UndockedGeneric = "alUndockedGeneric";
		public const string ImageViewerMain = "alImageViewerMain";
		public const string ImageViewerAnnotation = "alImageViewerAnnotation";
		public const string ImageViewerAnnotationMini = "alImageViewerAnnotationMini";
		public const string ImageEditorFile = "alImageEditorFile";
		public const string ImageEditorDocument ="alImageEditorDocument";
		public const string ImageEditor = "alImageEditor";
		public const string ImageEditorAnnotation = "alImageEditorAnnotation";
		public const string ImageEditorAnnotationMini = "alImageEditorAnnotationMini";
		public const string Document = "alDocument";
		public const string Stack = "alStack";
		public const string ContextDocAssociatedApp = "alContextDocAssociatedApp";
		public const string ContextDocPage  = "alContextDocPage";
		public const string ContextBookmark = "alContextBookmark";
		/// <summary>
		/// Three context lists, for bookmarks, linked documents and linked data, each pair with a
		/// second key ending in "MoreActions".
		/// </summary>
		public const string ContextBookmarkMoreActions = "alContextBookmarkMoreActions";
		public const string ContextLinkDocs = "alContextLinkDocs";
		public const string ContextLinkDocsMoreActions = "alContextLinkDocsMoreActions";
		public const string ContextLinkData = "alContextLinkData";
		public const string ContextLinkDataMoreActions = "alContextLinkDataMoreActions";
		public const string ContextMIViewColumnHeader = "alContextMIViewColumnHeader";
		public const string Thumbnails = "alThumbnails";
		public const string ThumbnailsMini = "alThumbnailsMini";

		public const string Entity = "alEntity";
		public const string ContextEntityFieldList = "alContextEntityFieldList";

		//Document > Edit Stamp
		public const string StampFont = "alStampFont";
		public const string StampBorder = "alStampBorder";

		//Document Types, Stack Types
		public const string ContextListItemInformationMoreActions = "alContextListItemInformationMoreActions";

		public const string RelatedDocs = "alRelatedDocs";
		public const string ContextRelateDocs = "alContextRelateDocs";
		public const string Templates = "alTemplates";

		public const string QuickSearch = "alQuickSearch";

		public const string Notes = "alNotes";
		public const string ContextNotes = "alContextNotes";

		public const string DocVersions = "alDocVersions";
		public const string ContextVersion = "alContextVersion";

		//EventLog
        public const string EventLog = "alEventLog";

		/// <summary>
		/// DBList here is "alDBList", ActionListCollectionConstants.DBList is "alcDBList" and
		/// IconConstants.DBList is "icDBList"; the three share a member name but no value.
		/// </summary>
		public const string DBList = "alDBList";

		public const string ScanWindow = "alScanWindow";

		//Message
		public const string NewMessage = "alNewMessage";
		public const string ReceivedMessage = "alReceivedMessage";

		//Task window
        public const string AssignedTask = "alAssignedTask";
		public const string CompletedTask = "alCompletedTask";

		//Context Menu
		public const string ContextVirtualFolder = "alContextVirtualFolder";
		public const string ContextVirtualFolderNode = "alContextVirtualFolderNode";
		public const string ContextTagNode = "alContextTagNode";
		public const string ContextDocumentList = "alContextDocumentList";
		/// <summary>
		/// Secure and unsecure entity item lists have separate keys,
		/// "alContextSecureEntityItemList" and "alContextUnsecureEntityItemList".
		/// </summary>
		public const string ContextSecureEntityItemList = "alContextSecureEntityItemList";
		public const string ContextUnsecureEntityItemList = "alContextUnsecureEntityItemList";
		public const string ContextDraftMessages = "alContextDraftMessages";
		public const string ContextReceivedMessages = "alContextReceivedMessages";
		public const string ContextSentMessages = "alContextSentMessages";
		public const string ContextUsers = "alContextUsers";
		public const string ContextGroups = "alContextGroups";
		public const string ContextSecurityLabels = "alContextSecurityLabels";
        public const string ContextEventLog = "alContextEventLog";

        //User Connections
		public const string UserConnections = "alUserConnections";
		public const string ContextUserConnections = "alContextUserConnections";
	}

	/// <summary>
	/// Summary description for ActionListCollectionConstants.
	/// </summary>
	public sealed class ActionListCollectionConstants
	{
		public const string None = "alcNone";
		/// <summary>
		/// DockedGeneric, UndockedGeneric, DBList, ScanWindow, QuickSearch and Thumbnails repeat
		/// ActionListConstants names with "alc" values, for example "alcDockedGeneric" against
		/// "aldGeneric".
		/// </summary>
		public const string DockedGeneric = "alcDockedGeneric";
		public const string UndockedGeneric = "alcUndockedGeneric";
		public const string User = "alcUser";
		public const string Group = "alcGroup";
		public const string DBList = "alcDBList";
		public const string ScanWindow = "alcScanWindow";
		public const string ImageViewer = "alcImageViewer";
		public const string QuickSearch = "alcQuickSearch";
		public const string Thumbnails = "alcThumbnails";

		public const string EntityDetails = "alcEntityDetails";
		public const string DocumentView = "alcDocumentView";
		/// <summary>
		/// StackView's value is "alcStackItemView", not "alcStackView".
		/// </summary>
		public const string StackView = "alcStackItemView";

		public const string EditNote = "alcEditNote";
		public const string TemplateManager = "alcTemplateManager";
		public const string StampEditor = "alcStampEditor";
	}
}
