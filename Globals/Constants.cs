/*
 * Holds the shared literals the program uses for cache keys, cache item types, data column names,
 * enum type names, role and label numbers and feature keys, grouped into sealed classes so callers
 * write a named member instead of repeating a literal. Every member is a public const, so each use
 * is replaced by its value when the referencing code is compiled. Changing a value therefore needs
 * every consuming assembly rebuilt, while renaming a member changes only source. None of the
 * classes holds state or methods, so no call order applies.
 */
using System;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// The values are the exact words "Yes" and "No"; under an ordinal, case-sensitive comparison
    /// "yes" would not match, so stored or compared flag text must use this casing.
    /// </summary>
    public sealed class YesNoText
    {
        public const string Yes = "Yes";
        public const string No = "No";
    }

    /// <summary>
    /// Each value is used as key text, so two members with the same value would address the same
    /// entry; every value in this class is currently distinct. Most values equal their member
    /// names, so a key seen in stored data leads straight back to its member.
    /// </summary>
    public sealed class CacheKeyConstants
    {
        public const string FaxPrinter = "FaxPrinter";
        public const string DocumentPrinter = "DocumentPrinter";
        public const string CheckoutFolder = "CheckoutFolder";
        public const string CheckedoutFiles = "CheckedoutFiles";
        public const string OCREngineToUseOnMachine = "OCREngineToUseOnMachine";
        public const string UseBuiltInPDFViewerFor = "UseBuiltInPDFViewerFor";
        public const string UseLastSelectedNode = "UseLastSelectedNode";
        public const string DefaultNavigationNodeID = "DefaultNavigationNodeID";
        public const string DefaultCheckoutFolder = "DefaultCheckoutFolder";
        public const string DefaultScanDevice = "DefaultScanDevice";
        public const string ShowPreviewPane = "ShowPreviewPane";
        public const string AutoPreviewDocuments = "AutoPreviewDocuments";
        /// <summary>
        /// These four values are lower case, unlike the rest of the class; under a case-sensitive
        /// key comparison a lookup must use this exact casing to find the entry.
        /// </summary>
        public const string RoleSysXml = "rolesysxml";
        public const string RoleDBXml = "roledbxml";
        public const string UserSysXml = "usersysxml";
        public const string UserDBXml = "userdbxml";
        public const string FileExceptions = "FileExceptions";
        public const string RibbonBars = "RibbonBars";
        public const string DefaultFilters = "DefaultFilters";
        public const string FileTypeList = "FileTypeList";
        public const string ItemTypes = "ItemTypes";
        public const string DBItemTypes = "DBItemTypes";
        public const string NavigationItemMetaData = "NavigationItemMetaData";
        public const string ActionMetaData = "ActionMetaData";
        public const string ScanFileTypes = "ScanFileTypes";
        public const string UIRoles = "UIRoles";
        public const string UserUIRoles = "UserUIRoles";
        public const string ItemsPerPage = "ItemsPerPage";
        public const string MultiUserEnabled = "MultiUserEnabled";
        public const string DefaultDB = "DefaultDB";
        public const string ClientUpgradeVersion = "ClientUpgradeVersion";
        public const string ClientUpgradeDataDBVersion = "ClientUpgradeDataDBVersion";
        public const string TabsToHideInDocSIView = "TabsToHideInDocSIView";
        public const string TabsToHideInStackSIView = "TabsToHideInStackSIView";

    }

    /// <summary>
    /// Every value equals its member name, so a stored type text maps back to one member; a new
    /// item type needs a value not already used in this class, or it would be read as an existing
    /// type.
    /// </summary>
    public sealed class CacheItemTypeConstants
    {
        public const string ExportProfile = "ExportProfile";
        public const string ImportProfile = "ImportProfile";
        public const string PrintProfile = "PrintProfile";
        public const string DestinationProfile = "DestinationProfile";
        public const string ScanProfile = "ScanProfile";
        public const string Theme = "Theme";
        public const string UserOptions = "UserOptions";
        public const string MachineOptions = "MachineOptions";
        public const string UserUISettings = "UserUISettings";
        public const string MetaData = "MetaData";
        public const string SystemDefined = "SystemDefined";

    }

    /// <summary>
    /// The values are matched as written, including the Recepient spelling; changing one value
    /// changes which column every caller reads, while renaming a member does not.
    /// </summary>
    public sealed class MessageColumnConstants
    {
        public const string MessageID = "MessageID";
        public const string SenderID = "SenderID";
        public const string SenderType = "SenderType";
        public const string SenderName = "SenderName";
        public const string RecepientID = "RecepientID";
        public const string RecepientType = "RecepientType";
        public const string RecepientName = "RecepientName";
        public const string Direction = "Direction";
        public const string Subject = "Subject";
        public const string MessageDate = "MessageDate";
        public const string MessageBody = "MessageBody";
        public const string Priority = "Priority";
    }

    /// <summary>
    /// Subject and Priority have the same values as in MessageColumnConstants, so code handling
    /// both message and task rows can read these two columns with the same text.
    /// </summary>
    public sealed class TaskColumnConstants
    {
        public const string WorkitemID = "WorkitemID";
        public const string ResourceID = "ResourceID";
        public const string ResourceType = "ResourceType";
        public const string Subject = "Subject";
        public const string Note = "Note";
        public const string CreatedOn = "CreatedOn";
        public const string AcknowledgedOn = "AcknowledgedOn";
        public const string FinishedOn = "FinishedOn";        
        public const string Priority = "Priority";
        public const string State = "State";
    }

    public sealed class CacheColumnConstants
    { 
        public const string ItemKey = "ItemKey";
        public const string ItemValue = "ItemValue";
        public const string ItemType = "ItemType";
        public const string ItemID = "ItemID";
    }

    /// <summary>
    /// Several members have values that differ from their names: DocumentType gives "DocTypeCode",
    /// Owner gives "OwnerID", CheckedoutBy gives "LockHolderUserID" and CheckedoutDate gives
    /// "LockedOn". Code must read columns through the member, since the member name is not the
    /// column text.
    /// </summary>
    public sealed class DocumentColumnConstants
    {
        public const string DocumentID = "DocumentID";
        public const string DocumentTitle = "DocumentTitle";
        public const string FileName = "FileName";
        public const string DocumentType = "DocTypeCode";
        public const string MajorVersion = "MajorVersion";
        public const string VersionComment = "VersionComment";
        public const string Owner = "OwnerID";
        public const string CreatedDate = "CreatedDate";
        public const string Creator = "CreatorID";
        public const string ModifiedDate = "ModifiedDate";
        public const string LastModifiedby = "ModifiedByUserID";
        public const string DocState = "DocState";
        public const string CheckedoutBy = "LockHolderUserID";
        public const string CheckedoutDate = "LockedOn";
        public const string InWorkflow = "IsInWorkflow";
        public const string DocumentText = "DocumentText";
        public const string Tags = "Tags";
        public const string ListOrder = "ListOrder";
        public const string ParentDataEntityTypeCode = "ParentDataEntityTypeCode";
        public const string ParentDataEntityObjectID = "ParentDataEntityObjectID";
        public const string SecurityLabelID = "SecurityLabelID";
        public const string FileIcon = "FileIcon";
        public const string Status = "Status";
    }

    /// <summary>
    /// EntityID, EntityName and Description have the same values as in StackTypeColumnConstants, so
    /// one text reads either kind of row; CreatorID and CreatedDate appear only in this class of
    /// the two.
    /// </summary>
    public sealed class DocumentTypeColumnConstants
    {
        public const string EntityID = "EntityID";
        public const string EntityName = "EntityName";
        public const string Description = "Description";
        public const string CreatorID = "CreatorID";
        public const string CreatedDate = "CreatedDate";
    }

    /// <summary>
    /// DocumentVersionID gives "DocVersionID" and ZOrder gives "Zorder"; the value, with its
    /// abbreviation and casing, is what gets matched, not the member name.
    /// </summary>
    public sealed class AnnotationColumnConstants
    {
        public const string DocumentVersionID = "DocVersionID";
        public const string PageNumber = "PageNumber";
        public const string AnnotationType = "AnnotationType";
        public const string ZOrder = "Zorder";
        public const string CreatorID = "CreatorID";
        public const string OwnerID = "OwnerID";
    }

    public sealed class StackTypeColumnConstants
    {
        public const string EntityID = "EntityID";
        public const string EntityName = "EntityName";
        public const string Description = "Description";
    }

    /// <summary>
    /// ModifiedBy here is "RecModifiedByUserID", not the "ModifiedByUserID" used by the document,
    /// stamp, query and virtual folder classes, so the two members cannot be swapped when reading
    /// stack rows.
    /// </summary>
    public sealed class StackColumnConstants
    {
        public const string CreatorID = "CreatorID";
        public const string OwnerID = "OwnerID";
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";
        public const string ModifiedBy = "RecModifiedByUserID";
    }

    /// <summary>
    /// Unlike the data column classes, these values carry a "col" prefix. DocTypeName and
    /// DocTypeTemplateName have the same values as in DocumentTemplateItemColumnConstants, so the
    /// same text names a column in either list.
    /// </summary>
    public sealed class DocTypeTemplateItemColumnConstants
    {
        public const string DocTypeTemplateID = "colDocTypeTemplateID";
        public const string DocTypeTemplateName = "colDocTypeTemplateName";
        public const string DocTypeTemplateDescription = "colDocTypeTemplateDescription";
        public const string DocTypeName = "colDocTypeName";
    }

    /// <summary>
    /// Follows the same "col" prefix pattern as the document type template columns, with stack in
    /// place of document type in each name and value.
    /// </summary>
    public sealed class StackTemplateItemColumnConstants
    {
        public const string StackTemplateID = "colStackTemplateID";
        public const string StackTemplateName = "colStackTemplateName";
        public const string StackTemplateDescription = "colStackTemplateDescription";
        public const string StackName = "colStackName";
    }

    /// <summary>
    /// Mixes its own document template columns with "colDocTypeName" and "colDocTypeTemplateName",
    /// two values that DocTypeTemplateItemColumnConstants also defines.
    /// </summary>
    public sealed class DocumentTemplateItemColumnConstants
    {
        public const string DocTemplateID = "colDocTemplateID";
        public const string DocTemplateName = "colDocTemplateName";
        public const string DocTemplateDescription = "colDocTemplateDescription";
        public const string Location = "colLocation";
        public const string DocTypeName = "colDocTypeName";
        public const string DocTypeTemplateName = "colDocTypeTemplateName";
    }

    /// <summary>
    /// StampType gives "StampTypeMask", Creator gives "CreatorID" and Owner gives "OwnerID", so
    /// these members do not spell their column text.
    /// </summary>
    public sealed class StampTemplateColumnConstants
    {
        public const string StampID = "StampID";
        public const string StampLabel = "StampLabel";
        public const string StampType = "StampTypeMask";
        public const string Creator = "CreatorID";
        public const string CreatedDate = "CreatedDate";
        public const string Owner = "OwnerID";
        public const string ModifiedByUserID = "ModifiedByUserID";
        public const string ModifiedDate = "ModifiedDate";
    }

    public sealed class EmailTemplateItemColumnConstants
    {
        public const string EmailTemplateID = "colEmailTemplateID";
        public const string EmailTemplateName = "colEmailTemplateName";
        public const string EmailTemplateDescription = "colEmailTemplateDescription";
    }

    /// <summary>
    /// FolderPath gives "FileStorePath", ReadOnly gives "IsReadOnly" and Active gives "IsActive";
    /// callers must use the member rather than build the text from its name.
    /// </summary>
    public sealed class FileStoreColumnConstants
    {
        public const string FileStoreID = "FileStoreID";
        public const string FileStoreName = "FileStoreName";
        public const string FolderPath = "FileStorePath";
        public const string ReadOnly = "IsReadOnly";
        public const string Active = "IsActive";
    }

    /// <summary>
    /// EmailID gives "UserEmailID"; the other members equal their values.
    /// </summary>
    public sealed class UserColumnConstants
    {
        public const string UserID = "UserID";
        public const string UserFullName = "UserFullName";
        public const string UserName = "UserName";
        public const string EmailID = "UserEmailID";
        public const string Deactivated = "Deactivated";
        public const string Locked = "Locked";
        public const string UserType = "UserType";
    }

    public sealed class SecurityLabelColumnConstants
    {
        public const string SecurityLabelID = "SecurityLabelID";
        public const string Name = "Name";
        public const string Description = "Description";
        public const string LabelTypeMask = "LabelTypeMask";
        public const string Deactivated = "Deactivated";
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";
    }

    public sealed class ConnectedUserColumnConstants
    {
        public const string TicketID = "TicketID";
        public const string User = "User";
        public const string MachineName = "MachineName";
        public const string AppName = "AppName";
        public const string LogonDateTime = "LogonDateTime";
        public const string LicenseType = "LicenseType";
    }

    public sealed class GroupColumnConstants
    {
        public const string GroupID = "GroupID";
        public const string GroupName = "GroupName";
        public const string GroupDescription = "GroupDescription";
        public const string Deactivated = "Deactivated";
    }

    public sealed class SpecialGroupColumnConstants
    {
        public const string SpecialGroupID = "SpecialGroupID";
        public const string SpecialGroupName = "SpecialGroupName";
        public const string Description = "Description";
    }

    public sealed class RoleColumnConstants
    {
        public const string RoleID = "RoleID";
        public const string RoleName = "RoleName";
        public const string RoleDescription = "RoleDescription";
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";        
    }
    
    /// <summary>
    /// Owner gives "OwnerID". FolderID and FolderName have the same values as VirtualFolder_OID and
    /// VirtualFolder_FolderName in AttributeSchemaNameConstants, so both classes point at the same
    /// texts.
    /// </summary>
    public sealed class VirtualFolderColumnConstants
    {
        public const string FolderID = "FolderID";
        public const string FolderName = "FolderName";
        public const string FolderParentID = "FolderParentID";
        public const string Owner = "OwnerID";        
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";
        public const string ModifiedBy = "ModifiedByUserID";
        public const string SecurityLabel = "SecurityLabel";
    }

    /// <summary>
    /// AuditTrailID, EventDate and EventResult have the same values as the matching AuditTrail_
    /// members in AttributeSchemaNameConstants.
    /// </summary>
    public sealed class EventLogColumnConstants
    {
        public const string AuditTrailID = "AuditTrailID";
        public const string EventCodeMask = "EventCodeMask";
        public const string EventDate = "EventDate";
        public const string EventResult = "EventResult";
        public const string UserAuditID = "UserAuditID";
        public const string Comment = "Comment";
    }

    /// <summary>
    /// The description column is reached through the member Descrpition, whose value is
    /// "Description".
    /// </summary>
    public sealed class DBListColumnConstants
    {
        public const string DBListID = "DBListID";
        public const string DisplayName = "DisplayName";
        public const string Descrpition = "Description";
        public const string DBType = "DBType";
        public const string DBLocation = "DBLocation";

    }

    public sealed class QueryColumnConstants
    {
        public const string QueryID = "QueryID";
        public const string QueryName = "QueryName";
        public const string EntityTypeCode = "EntityTypeCode";
        public const string CreatorID = "CreatorID";
        public const string CreatedDate = "CreatedDate";
        public const string OwnerID = "OwnerID";
        public const string ModifiedByUserID = "ModifiedByUserID";
        public const string ModifiedDate = "ModifiedDate";
    }

    /// <summary>
    /// EntityTypeCode, CreatedDate, ModifiedDate, CommentBy and EntityObjectID have the same values
    /// as the CommentBase_ members in AttributeSchemaNameConstants; there EntityObjectID appears as
    /// CommentBase_EntityItemID.
    /// </summary>
    public sealed class NoteColumnConstants
    {
        public const string CommentID = "CommentID";
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";
        public const string CommentBy = "CommentBy";
        public const string Comment = "Comment";
        public const string EntityTypeCode = "EntityTypeCode";
        public const string EntityObjectID = "EntityObjectID";
    }

    public sealed class DocumentVersionColumnConstants
    {
        public const string FileID = "FileID";
        public const string DocumentID = "DocumentID";
        public const string FileMajorVersion = "FileMajorVersion";
        public const string FileMinorVersion = "FileMinorVersion";
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";
        public const string VersionCreatorID = "VersionCreatorID";
        public const string VersionComment = "VersionComment";
    }

    public sealed class EncryptionSettingColumnConstants
    {
        public const string EncryptionID = "EncryptionID";
        public const string EncryptionName = "EncryptionName";
        public const string EncryptionTypeName = "EncryptionTypeName";
        public const string IsDefault = "IsDefault";
    }

    public sealed class FileTemplateColumnConstants
    {
        public const string FileTemplateID = "FileTemplateID";
        public const string TemplateName = "TemplateName";
        public const string CreatedDate = "CreatedDate";
        public const string ModifiedDate = "ModifiedDate";
        public const string FileType = "FileType";
    }

    public sealed class TagColumnConstants
    {
        public const string TagID = "TagID";
        public const string TagName = "TagName";
    }

    /// <summary>
    /// Each value equals its member name, so a stored settings section name maps back to exactly
    /// one member.
    /// </summary>
    public sealed class DBSettingsConstants
    {
        public const string General = "General";
        public const string CheckInCheckOut = "CheckInCheckOut";
        public const string Versioning = "Versioning";
        public const string Encryption = "Encryption";
        public const string FullTextSearch = "FullTextSearch";
        public const string EventAuditing = "EventAuditing";
    }
    
    /// <summary>
    /// The values are lower case; a case-sensitive comparison against "Scan" or "DISK" would not
    /// match.
    /// </summary>
    public sealed class FileSourceConstants
    {
        public const string Scan = "scan";
        public const string Disk = "disk";
    }

    /// <summary>
    /// Each extension includes the leading dot and is lower case, the form Path.GetExtension
    /// returns for such file names. A file "A.JPG" gives ".JPG", which matches JPG only under a
    /// case-insensitive comparison.
    /// </summary>
    public sealed class FileExtensionConstants
    {
        public const string JPG = ".jpg";
        public const string TIF = ".tif";
        public const string PNG = ".png";
        public const string BMP = ".bmp";
        public const string PDF = ".pdf";
    }

    /// <summary>
    /// Member and value are both spelled "FielListID", and the column text must match that spelling
    /// exactly.
    /// </summary>
    public sealed class FieldListColumnConstants
    {
        public const string FielListID = "FielListID";
        public const string FieldName = "FieldName";
        public const string Description = "Description";
        public const string FieldPosition = "FieldPosition";
        public const string IsPrimaryKey = "IsPrimaryKey";
        public const string IsCustomField = "IsCustomField";
        public const string IsVirtual = "IsVirtual";
        public const string EntityID = "EntityID";
    }

    public sealed class EntityColumnConstants
    {
        public const string EntityName = "EntityName";
        public const string EntityType = "EntityType";
        public const string IsCustomEntity = "IsCustomEntity";
        public const string AssociatedEntityLinkMask = "AssociatedEntityLinkMask";
    }

    public sealed class AttributeMetaDataColumnConstants
    {
        public const string EntityID = "EntityID";
        public const string FieldPosition = "FieldPosition";
    }

    /// <summary>
    /// Several members share a value: CommentBase_EntityTypeCode and AuditTrail_EntityTypeCode are
    /// both "EntityTypeCode", and CommentBase_EntityItemID and AuditTrail_ItemID are both
    /// "EntityObjectID". Const strings can be case labels, so two of these in one switch would be
    /// duplicate labels and fail to compile.
    /// </summary>
    public sealed class AttributeSchemaNameConstants
    {
        public const string VirtualFolder_OID = "FolderID";
        public const string VirtualFolder_FolderName = "FolderName";
        public const string Tags_OID = "TagID";
        public const string Tags_TagName = "TagName";
        //CommentBase
        public const string CommentBase_EntityTypeCode = "EntityTypeCode";
        public const string CommentBase_EntityItemID = "EntityObjectID";
        public const string CommentBase_CreatedDate = "CreatedDate";
        public const string CommentBase_ModifiedDate = "ModifiedDate";
        public const string CommentBase_CommentBy = "CommentBy";
        //AuditTrail
        public const string AuditTrail_AuditTrailID = "AuditTrailID";
        public const string AuditTrail_EntityTypeCode = "EntityTypeCode";
        public const string AuditTrail_ItemID = "EntityObjectID";
        public const string AuditTrail_EventDate = "EventDate";
        /// <summary>
        /// AuditTrail_EventGroup gives "EventGroupType", so the member name is not the text
        /// matched.
        /// </summary>
        public const string AuditTrail_EventGroup = "EventGroupType";
        public const string AuditTrail_EventResult = "EventResult";
    }

    /// <summary>
    /// Unlike the other classes, these are int codes, not text. The values are 100000, 100001,
    /// 100003 and 100004, with 100002 not among them, so code using them must not assume a
    /// contiguous range.
    /// </summary>
    public sealed class RecordSystemFieldConstants
    { 
        public const int CreatedDate = 100000;
        public const int ModifiedDate = 100001;
        public const int CreatedBy = 100003;
        public const int OwnedBy = 100004;
    }

    /// <summary>
    /// Each value is its member's own name, and all but StampEditMask end in Enum. These are plain
    /// strings, so unlike nameof the compiler does not check them against any type.
    /// </summary>
    public sealed class SDKEnumTypeNameConstants
    {
        public const string AccessTypeEnum = "AccessTypeEnum";
        public const string AceTypeEnum = "AceTypeEnum";
        public const string AnnotationTypeEnum = "AnnotationTypeEnum";
        public const string AppTypeEnum = "AppTypeEnum";
        public const string AuditEventEnum = "AuditEventEnum";
        public const string AuthenticationModeEnum = "AuthenticationModeEnum";
        public const string AutoCreateDirectoryTypeMaskEnum = "AutoCreateDirectoryTypeMaskEnum";
        public const string ConnectionTypeEnum = "ConnectionTypeEnum";
        public const string DBTypeEnum = "DBTypeEnum";
        public const string DirectoryTypeEnum = "DirectoryTypeEnum";
        public const string DocumentStateEnum = "DocumentStateEnum";
        public const string EncryptionTypeEnum = "EncryptionTypeEnum";
        public const string EntityTypeCodeEnum = "EntityTypeCodeEnum";
        public const string EntityTypeEnum = "EntityTypeEnum";
        public const string EventGroupEnum = "EventGroupEnum";
        public const string EventResultEnum = "EventResultEnum";
        public const string FieldTypeEnum = "FieldTypeEnum";
        public const string FileStoreTypeEnum = "FileStoreTypeEnum";
        public const string FileSystemEnum = "FileSystemEnum";
        public const string LabelTypeEnum = "LabelTypeEnum";
        public const string LicenseTypeEnum = "LicenseTypeEnum";
        public const string PrincipalTypeEnum = "PrincipalTypeEnum";
        public const string PriorityLevelEnum = "PriorityLevelEnum";
        public const string PrivilegeLevelEnum = "PrivilegeLevelEnum";
        public const string PublishStateEnum = "PublishStateEnum";
        public const string ResourceTypeMaskEnum = "ResourceTypeMaskEnum";
        public const string StampEditMask = "StampEditMask";
        public const string StampTypeEnum = "StampTypeEnum";
        public const string VirtualFolderTypeEnum = "VirtualFolderTypeEnum";
    }

    /// <summary>
    /// Roles are numbered 1 to 7 with no gaps. SystemDefinedSecurityLabels also starts at 1, so a
    /// bare Int32 does not show whether it is a role or a label, and the two must not be mixed.
    /// </summary>
    public sealed class SystemDefinedRoles
    {
        public const Int32 SuperAdmin = 1;
        public const Int32 Admin = 2;
        public const Int32 WriterOwnedSharedItems = 3;
        public const Int32 WriterAllItems = 4;
        public const Int32 ReaderAllItems = 5;
        public const Int32 ReaderOwnedSharedItems = 6;
        public const Int32 SohodoxRole = 7;
    }

    /// <summary>
    /// Labels are numbered 1 to 3; the value 1 here and the value 1 in SystemDefinedRoles are
    /// unrelated.
    /// </summary>
    public sealed class SystemDefinedSecurityLabels
    {
        public const Int32 AllowRedactToAllUsers = 1;
        public const Int32 PublicFolders = 2;
        public const Int32 PublicDocuments = 3;
    }

    /// <summary>
    /// The feature keys are single lower-case words, and that casing is part of the value matched.
    /// </summary>
    public sealed class FeatureKeyNames
    {
        public const string Database = "database";
        public const string StackTypes = "stacktypes";
        public const string Workflow = "workflow";
        public const string WebClient = "webclient";
        public const string LiveDisc = "livedisc";
    }
}
