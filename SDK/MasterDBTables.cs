/*
 * Holds a second set of table-name strings as constants, each equal to its own identifier, for
 * code in this assembly to use in place of literals. The names fall into two alphabetical runs,
 * the first ending at tblWorkitems and the second starting at tblAddress, and this order has no
 * effect on behavior. One name, tblEntityReminderLink, also appears in DataDBTables with the same
 * value.
 */
namespace RENRATO.DMS.SDK
{
    /// <summary>
    /// Like DataDBTables, this class is internal and sealed and has only const members. Their
    /// values are embedded in callers at compile time, so editing one means rebuilding the code
    /// that reads it.
    /// </summary>
    internal sealed class MasterDBTables
    {
        public const string tblActivities = "tblActivities";
        public const string tblActivityInstance = "tblActivityInstance";
        public const string tblActivityInstanceData = "tblActivityInstanceData";
        public const string tblActivityParamBag = "tblActivityParamBag";
        public const string tblActivityPropertyBag = "tblActivityPropertyBag";
        public const string tblAIPropertyData = "tblAIPropertyData";
        public const string tblAttachments = "tblAttachments";
        public const string tblMessages = "tblMessages";
        public const string tblMsgReceipent = "tblMsgReceipent";
        public const string tblNotifications = "tblNotifications";
        public const string tblPIReleventData = "tblPIReleventData";
        public const string tblProcessDef = "tblProcessDef";
        public const string tblProcessInstance = "tblProcessInstance";
        public const string tblProcessParams = "tblProcessParams";
        public const string tblProcInstanceData = "tblProcInstanceData";
        public const string tblProcPathInstance = "tblProcPathInstance";
        public const string tblProcSplitInstance = "tblProcSplitInstance";
        public const string tblProcThreadInstance = "tblProcThreadInstance";
        public const string tblResourceType = "tblResourceType";
        public const string tblSwitches = "tblSwitches";
        public const string tblTransitions = "tblTransitions";
        public const string tblWorkitems = "tblWorkitems";
        public const string tblAddress = "tblAddress";
        public const string tblDBList = "tblDBList";
        /// <summary>
        /// Holds the same text as DataDBTables.tblEntityReminderLink, so a caller gets the same
        /// string through either class and the class chosen does not change the value. The two
        /// constants are separate, so editing one leaves the other as it was, and only keeping them
        /// equal keeps both references in agreement.
        /// </summary>
        public const string tblEntityReminderLink = "tblEntityReminderLink";
        public const string tblFileHeader = "tblFileHeader";
        public const string tblFileTemplates = "tblFileTemplates";
        public const string tblGroups = "tblGroups";
        public const string tblGroupUserLink = "tblGroupUserLink";
        public const string tblLogonSession = "tblLogonSession";
        public const string tblPoliCat = "tblPoliCat";
        public const string tblPolicy = "tblPolicy";
        public const string tblPrivilegeGroup = "tblPrivilegeGroup";
        public const string tblPrivileges = "tblPrivileges";
        public const string tblReminder = "tblReminder";
        public const string tblRolePrivilegeLink = "tblRolePrivilegeLink";
        public const string tblRoles = "tblRoles";
        public const string tblSecureEntity = "tblSecureEntity";
        public const string tblSecurityLabel = "tblSecurityLabel";
        public const string tblSecurityLabelAce = "tblSecurityLabelAce";
        public const string tblSpecialGroups = "tblSpecialGroups";
        public const string tblUserAudit = "tblUserAudit";
        public const string tblUserRoleLink = "tblUserRoleLink";
        public const string tblUsers = "tblUsers";
    }
}
