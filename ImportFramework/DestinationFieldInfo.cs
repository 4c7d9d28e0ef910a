using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// What a source column is imported into: a system destination (document list, document type
    /// name, tags) or a field of the chosen entity. A class, so that callers can change it after
    /// copying the mapping struct that holds it.
    /// </summary>
    public class DestinationFieldInfo
    {
        private ImportColumnType meColumnType;
        private int miDBFieldDefinitionIndex;
        private string msDBFieldDisplayName;
        private string msDBFieldSchemaName;
        private UIFieldTypes meDBFieldType;
        private int miDBFieldValueIndex;

        #region Constructor(s)

        /// <summary>
        /// A DB field destination; the caller fills in the field.
        /// </summary>
        public DestinationFieldInfo()
            : this(ImportColumnType.DBField)
        {
        }

        /// <summary>
        /// A destination of the given type. System destinations are shown under their own name.
        /// </summary>
        public DestinationFieldInfo(ImportColumnType peColumnType)
        {
            meColumnType = peColumnType;
            miDBFieldDefinitionIndex = -1;
            miDBFieldValueIndex = -1;
            meDBFieldType = UIFieldTypes.None;
            msDBFieldSchemaName = string.Empty;
            switch (peColumnType)
            {
                case ImportColumnType.Skip:
                    msDBFieldDisplayName = "Skip";
                    break;
                case ImportColumnType.DocumentList:
                    msDBFieldDisplayName = "Document List";
                    break;
                case ImportColumnType.DocTypeName:
                    msDBFieldDisplayName = "Document Type Name";
                    break;
                case ImportColumnType.Tags:
                    msDBFieldDisplayName = "Tags";
                    break;
                default:
                    msDBFieldDisplayName = string.Empty;
                    break;
            }
        }

        #endregion

        #region Property Accessors

        public ImportColumnType ColumnType
        {
            get { return meColumnType; }
            set { meColumnType = value; }
        }

        /// <summary>
        /// The field's position among the entity's attributes; -1 when not a DB field
        /// </summary>
        public int DBFieldDefinitionIndex
        {
            get { return miDBFieldDefinitionIndex; }
            set { miDBFieldDefinitionIndex = value; }
        }

        public string DBFieldDisplayName
        {
            get { return msDBFieldDisplayName; }
            set { msDBFieldDisplayName = value; }
        }

        public string DBFieldSchemaName
        {
            get { return msDBFieldSchemaName; }
            set { msDBFieldSchemaName = value; }
        }

        public UIFieldTypes DBFieldType
        {
            get { return meDBFieldType; }
            set { meDBFieldType = value; }
        }

        /// <summary>
        /// The field's position in an item's column values; -1 when not found
        /// </summary>
        public int DBFieldValueIndex
        {
            get { return miDBFieldValueIndex; }
            set { miDBFieldValueIndex = value; }
        }

        #endregion
    }
}
