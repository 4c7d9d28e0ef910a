/*
 * Gathers table-name strings as compile-time constants, so that code in the same assembly can name
 * each table with a checked identifier instead of a repeated literal. Every constant's value
 * matches its own identifier, so the field name and the string it yields are the same.
 */
namespace RENRATO.DMS.SDK
{
    /// <summary>
    /// Because the class is internal, only this assembly can use it, and it declares no instance
    /// members, so it is used only through its constants. Const values are copied into the code
    /// that reads them when that code is compiled, so a changed value takes effect only after those
    /// callers are rebuilt, which here means this same assembly.
    /// </summary>
    internal sealed class DataDBTables
    {
        public const string tblAnnotation = "tblAnnotation";
        public const string tblAuditEvent = "tblAuditEvent";
        public const string tblAuditTrail = "tblAuditTrail";
        public const string tblClientCache = "tblClientCache";
        public const string tblComment = "tblComment";
        public const string tblDirectory = "tblDirectory";
        public const string tblDocument = "tblDocument";
        public const string tblDocVersions = "tblDocVersions";
        public const string tblEncryption = "tblEncryption";
        public const string tblEntity = "tblEntity";
        public const string tblEntityIndex = "tblEntityIndex";
        public const string tblEntityLink = "tblEntityLink";
        public const string tblEntityMap = "tblEntityMap";
        public const string tblEntityProcessLink = "tblEntityProcessLink";
        public const string tblEntityReminderLink = "tblEntityReminderLink";
        public const string tblEntityTagLink = "tblEntityTagLink";
        public const string tblExtLabelAce = "tblExtLabelAce";
        public const string tblExtraJoinCondition = "tblExtraJoinCondition";
        public const string tblFieldGroup = "tblFieldGroup";
        public const string tblFieldGroupLink = "tblFieldGroupLink";
        public const string tblFieldList = "tblFieldList";
        public const string tblFileStore = "tblFileStore";
        public const string tblFolder = "tblFolder";
        public const string tblFolderDocLink = "tblFolderDocLink";
        public const string tblFolderMap = "tblFolderMap";
        public const string tblKeyGen = "tblKeyGen";
        public const string tblListData = "tblListData";
        public const string tblQueries = "tblQueries";
        public const string tblRegistry = "tblRegistry";
        public const string tblRelationship = "tblRelationship";
        public const string tblReplicationLog = "tblReplicationLog";
        public const string tblStamp = "tblStamp";
        public const string tblStringData = "tblStringData";
        public const string tblSystemDirectory = "tblSystemDirectory";
        /// <summary>
        /// The entries are in alphabetical order, which has no effect at run time but makes a
        /// duplicate name easy to spot before adding one.
        /// </summary>
        public const string tblTag = "tblTag";
    }
}
