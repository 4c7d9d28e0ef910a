using System;
using System.Windows.Forms;

namespace RENRATO.DMS.ImportFramework
{
    public enum DataSourceContent
    {
        DocumentAndDocTypeInfo,
        DocumentAndDocTypeName,
        DocumentAndDataListInfo,
        DataListInfo,
        Documents
    }

    public struct DataFormatInfo
    {
        public string ColumnDelimiter;
        public bool TreatConsecutiveDelimiterAsOne;
        public bool FirstRowContainsColumnNames;
        public string TextQualifier;
        public int StartImportAtRow;
    }

    /// <summary>
    /// Enumerator to delcare clock date and time types
    /// </summary>
    public enum ImportTimeClockType
    {
        /// <summary>
        /// 24-Hour clock type
        /// </summary>
        Clock24Hour,

        /// <summary>
        /// 12-Hour clock type
        /// </summary>
        Click12Hour
    }


    /// <summary>
    /// This struct represets a column map to.
    /// </summary>
    public struct ImportColumnMappingInfo
    {
        /// <summary>
        /// As a struct this is copied on assignment, so changing a copy's fields leaves the stored
        /// mapping unchanged.
        /// </summary>
        public string ColumnName;
        public DestinationFieldInfo DestinationFieldInfo;
        public ImportColumnOptions ColumnOptions;
    }
    
    /// <summary>
    /// Defines the type of the column we are importing
    /// </summary>
    public enum ImportColumnType
    {
        /// <summary>
        /// Skip has value 0, so a default-initialised column type is Skip.
        /// </summary>
        Skip,
        DocumentList,
        DocTypeName,
        Tags,

        DBField
    }

    /// <summary>
    /// Defines the error handling options
    /// </summary>
    [Flags()]
    public enum ImportErrorHandlingAction
    {
        /// <summary>
        /// Values are distinct powers of two, so actions can be combined with bitwise OR. No member
        /// equals 0, so an unset Action matches none of them.
        /// </summary>
        ImportAsEmptyValue = 1,
        UseDefaultValue = 2,
        IgnoreRecord = 4
    }

    /// <summary>
    /// This struct represets a class to define column error handling options.
    /// </summary>
    public struct ImportColumnErrorHandlingInfo
    {
        public string ColumnName;
        public ImportErrorHandlingAction Action;
        public Object DefaultValue;
    }
}
