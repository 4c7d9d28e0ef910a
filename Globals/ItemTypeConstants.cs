/*
 * Holds string keys for item kinds ("it"), MI views ("miv"), SI views ("siv"), one grid column set
 * ("g") and file viewer kinds ("fv"). Each class has its own prefix, so values from different
 * classes never coincide even where member names match. Three classes each have their own None
 * value.
 */
namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Summary description for ItemTypeConstants.
	/// </summary>
	public sealed class ItemTypeConstants
	{
		public const string DB = "itDB";
		public const string Fields = "itFields";
        public const string SystemSettings = "itSystemSettings";
        public const string DBSettings = "itDBSettings";
        public const string ScanProfile = "itScanProfile";
		public const string Query = "itQuery";
		/// <summary>
		/// None here is "itNone", distinct from MIViewConstants.None ("mivNone") and
		/// SIViewConstants.None ("sivNone").
		/// </summary>
		public const string None = "itNone";

		public const string DraftMessage = "itDraftMessage";
		public const string ReceivedMessage = "itReceivedMessage";
		public const string SentMessage = "itSentMessage";

		public const string Task = "itTask";
        
		/// <summary>
		/// VirtualFolder's value is "itFolder", so member name and string differ.
		/// </summary>
		public const string VirtualFolder = "itFolder";
		public const string Tag = "itTag";

		public const string Document = "itDocument";
		public const string DocumentType = "itDocumentType";
		public const string DocumentTypeItem = "itDocumentTypeItem";

		public const string StackType = "itStackType";
		public const string Stack = "itStack";
		public const string StackItemTemplate = "itStackItemTemplate";
        public const string DocTypeItemTemplate = "itDocTypeItemTemplate";
        public const string FileTemplate = "itFileTemplate";
        public const string StampTemplate = "itStampTemplate";
        public const string EmailTemplate = "itEmailTemplate";

		public const string User = "itUser";
		/// <summary>
		/// Links exist in both directions as separate values: UserGroupLink ("itUserGroupLink") and
		/// GroupUserLink ("itGroupUserLink"), and likewise UserRoleLink and RoleUserLink.
		/// </summary>
		public const string UserGroupLink = "itUserGroupLink";
		public const string UserRoleLink = "itUserRoleLink";

		public const string Group = "itGroup";
		public const string GroupUserLink = "itGroupUserLink";
		public const string SpecialGroup = "itSpecialGroup";

		public const string Role = "itRole";
		public const string RoleUserLink = "itRoleUserLink";

		public const string SecurityLabel = "itSecurityLabel";

		public const string ConnectedUser = "itConnectedUser";

		public const string FileStore = "itFileStore";

        public const string EncryptionSetting = "itEncryptionSetting";

		/// <summary>
		/// Event logs split into two kinds, "itSystemEventLog" and "itDBEventLog".
		/// </summary>
		public const string SystemEventLog = "itSystemEventLog";
		public const string DBEventLog = "itDBEventLog";

		public const string Notes = "itNotes";
		public const string DocumentVersion = "itDocumentVersion";

	}

	/// <summary>
	/// Summary description for MIViewConstants.
	/// </summary>
	public sealed class MIViewConstants
	{
		public const string Grid = "mivGrid";
		/// <summary>
		/// MessagesView's value is "mivMessages", without the View suffix.
		/// </summary>
		public const string MessagesView = "mivMessages";
		public const string Document = "mivDocument";
		public const string ControlPanel = "mivControlPanel";
		public const string None = "mivNone";
	}

	/// <summary>
	/// A single SIView will be displayed on a MIView. since only one SIView can be active at any given point of time,
	/// viewID is used to identify a SIView. These constants can be used as View controller.
	/// </summary>
	public sealed class SIViewConstants
	{
		/// <summary>
		/// Several names here also exist in ItemTypeConstants, such as User, Group and Role, but
		/// "sivUser" and "itUser" are different strings, so one cannot stand in for the other.
		/// </summary>
		public const string None = "sivNone";
		public const string Stack = "sivStack";
		public const string Document = "sivDocument";
		public const string DB = "sivDB";
		public const string User = "sivUser";
		public const string Page = "sivPage";
		public const string Group = "sivGroup";
		public const string Role = "sivRole";
		public const string SecurityLabel = "sivSecurityLabel";
        public const string StackItemTemplate = "sivStackItemTemplate";
        public const string DocTypeItemTemplate = "sivDocTypeItemTemplate";
        public const string FileTemplate = "sivFileTemplate";
        public const string StampTemplate = "sivStampTemplate";
        public const string EmailTemplate = "sivEmailTemplate";
        public const string Message = "sivMessage";
        public const string NewMessage = "sivNewMessage";
        public const string Task = "sivTask";
        public const string FileStore = "sivFileStore";
        public const string EncryptionSetting = "sivEncryptionSetting";
        public const string NotImplemented = "sivNotImplemented";

		public const string EntityDetails = "sivEntityDetails";
	}

	/// <summary>
	/// Summary description for GridColumnsConstants.
	/// </summary>
	public sealed class GridColumnsConstants
	{
		/// <summary>
		/// The only member here holds "gRelatedDocList", which lacks the "s" of its name
		/// RelatedDocsList.
		/// </summary>
		public const string RelatedDocsList = "gRelatedDocList";
	}

	/// <summary>
	/// Summary description for FileViewerConstants.
	/// </summary>
	public sealed class FileViewerConstants
	{
		/// <summary>
		/// The four file viewer kinds include Unsupported as a value of its own, "fvUnsupported".
		/// </summary>
		public const string ImageViewer = "fvImageViewer";
		public const string WebViewer = "fvWebViewer";
		public const string OfficeFileViewer = "fvOfficeFileViewer";
		public const string Unsupported = "fvUnsupported";
	}
}
