/*
 * Defines the contract every export writer meets, and the column-format and HTML header/footer
 * enums that writers share.
 */
using System;
using System.Xml;

using RENRATO.DMS.ExportGlobals;
using System.Data;

namespace RENRATO.DMS.WriterFramework
{
    /// <summary>
    /// Explicit values keep each format's number stable if the values are stored or compared as
    /// integers.
    /// </summary>
    public enum DataColumnExportFormats
    {
        Text = 0,
        Integer = 1,
        Float = 2,
        Date = 3,
        Time = 4,
        DateTime = 5
    }

    /// <summary>
    /// Pairs a column position in the table with the format to use when exporting that column.
    /// </summary>
    public struct ExportColumnInfo
    {
        public int Index;
        public DataColumnExportFormats ExportFormat;
    }

    /// <summary>
    /// Whether an HTML export gets no header/footer, a generated default, or one supplied by the
    /// user.
    /// </summary>
    public enum HTMLHeaderFooterOptions
    {
        DoNotGenerate = 0,
        GenerateDefault = 1,
        UserProvided = 2
    }

    /// <summary>
    /// Interface for any writer class. Writer classes are used for exporting the data to a file.
    /// </summary>
    public interface IWriter
    {
        event EventHandler<ExportProgressEventArgs> ExportProgress;
        void Write(DataTable poDataTable, bool pbExportColumnNames, string psItemTypeCaption, string psDstFileName);
        void SaveWriterSettings(XmlTextWriter poXMLWriter);
        void ReadWriterSettings(string psFilePath);
        void ShowOptionsForm();
        /// <summary>
        /// Writers may return their own GenerationOptions subclass here, as the Excel writer does.
        /// </summary>
        GenerationOptions Options { get; }
        string FileExt { get;}
    }

}
