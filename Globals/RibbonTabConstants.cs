/*
 * Holds the identifiers of ribbon tabs and ribbon groups as const strings. Tabs use a "tab" prefix
 * and groups use "grp", so a tab and a group with similar names still have different values. The
 * comments inside split the members into sections; the sections only group the source and do not
 * change any value.
 */
using System.Collections.Generic;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Every value is "tab" followed by the member name, so dropping the prefix leads to the
    /// member. The SIV members form a second set beside the plain ones, for example Page and
    /// SIVPage, and each has its own value.
    /// </summary>
    public sealed class RibbonTabConstants
    {
        //Records
        public const string Home = "tabHome";
        public const string Stack = "tabStack";
        public const string DB = "tabDB";
        public const string Group = "tabGroup";
        public const string User = "tabUser";
        public const string Field = "tabField";
        public const string Page = "tabPage";

        //Admin
        public const string RecordTemplate = "tabRecordTemplate";
        public const string DocumentTemplate = "tabDocumentTemplate";
        public const string StorageFolder = "tabStorageFolder";
        public const string ScanProfile = "tabScanProfile";
        public const string PasswordPolicy = "tabPasswordPolicy";
        public const string SecurityPolicy = "tabSecurityPolicy";
        public const string EncryptionSetting = "tabEncryptionSetting";

        //Control Panel
        public const string DBEventLogViewer = "tabDBEventLogViewer";
        public const string SystemEventLogViewer = "tabSystemEventLogViewer";

        public const string ChooseDBEvent = "tabChooseDBEvent";
        public const string ChooseSystemEvent = "tabChooseSystemEvent";

        //AV
        public const string SIVRecord = "tabSIVRecord";
        public const string SIVDocument = "tabSIVDocument";
        public const string SIVStorageFolder = "tabSIVStorageFolder";
        public const string SIVDB = "tabSIVDB";
        public const string SIVScanProfile = "tabSIVScanProfile";
        public const string SIVUser = "tabSIVUser";
        public const string SIVGroup = "tabSIVGroup";
        public const string SIVEncryptionSetting = "tabSIVEncryptionSetting";
        public const string SIVRecordTemplate = "tabSIVRecordTemplate";
        public const string SIVDocumentTemplate = "tabSIVDocumentTemplate";
        public const string SIVPage = "tabSIVPage";
        public const string SIVField = "tabSIVField";
    }

    /// <summary>
    /// Most values are "grp" followed by the member name. SystemEventLogViewer differs: its value
    /// ends in "Actions", so a lookup built by adding the prefix to the member name would not find
    /// it.
    /// </summary>
    public sealed class RibbonGroupConstants
    {
        public const string RecordActions = "grpRecordActions";
        public const string MoreRecActions = "grpMoreRecActions";
        public const string ViewDocument = "grpViewDocument";
        public const string AddDocumentActions = "grpAddDocumentActions";
        public const string DocumentActions = "grpDocumentActions";
        public const string MoreDocActions = "grpMoreDocActions";
        public const string DBActions = "grpDBActions";
        public const string MoreDBActions = "grpMoreDBActions";
        public const string GroupActions = "grpGroupActions";
        public const string UserActions = "grpUserActions";
        public const string FieldActions = "grpFieldActions";
        public const string MoreFieldActions = "grpMoreFieldActions";
        public const string PageActions = "grpPageActions";
        public const string MorePageActions = "grpMorePageActions";

        //Admin
        public const string RecordTemplateActions = "grpRecordTemplateActions";
        public const string MoreRecTemplateActions = "grpMoreRecTemplateActions";
        public const string DocumentTemplateActions = "grpDocumentTemplateActions";
        public const string MoreDocTemplateActions = "grpMoreDocTemplateActions";
        public const string StorageFolderActions = "grpStorageFolderActions";
        public const string ScanProfileActions = "grpScanProfileActions";
        public const string PasswordPolicyActions = "grpPasswordPolicyActions";
        public const string SecurityPolicyActions = "grpSecurityPolicyActions";
        public const string EncryptionSettingActions = "grpEncryptionSettingActions";

        //Control Panel
        public const string DBEventLogViewerActions = "grpDBEventLogViewerActions";
        /// <summary>
        /// The value is "grpSystemEventLogViewerActions", the same pattern as
        /// DBEventLogViewerActions on the line before, even though this member's name lacks the
        /// Actions suffix.
        /// </summary>
        public const string SystemEventLogViewer = "grpSystemEventLogViewerActions";
        public const string ChooseDBEventActions = "grpChooseDBEventActions";
        public const string ChooseSystemEventActions = "grpChooseSystemEventActions";

        /// <summary>
        /// These six groups sit after the sections and, unlike the groups above, are not named for
        /// a single record or admin item kind.
        /// </summary>
        public const string ViewActions = "grpViewActions";
        public const string MainViewLayout = "grpMainViewLayout";
        public const string ListViewLayout = "grpListViewLayout";
        public const string DetailViewLayout = "grpDetailViewLayout";
        public const string SaveActions = "grpSaveActions";
        public const string MoreActions = "grpMoreActions";
    }
}
