using System;
using System.Data;
using System.Xml;
using RENRATO.DMS.ExportGlobals;

namespace RENRATO.DMS.WriterFramework
{
    /// <summary>
    /// A class housing CSS options for the HTML generation
    /// </summary>
    public class CSSGenerationOptions
    {
        /// <summary>
        /// An option which decides whether users can use their own CSS or not;
        /// just a flip of a switch to enable users to bring their own CSS
        /// </summary>
        public bool UseCSSProvidedByUser;                /// <summary>
        /// The externally provided CSS
        /// </summary>
        public string CSSText;

        public bool ShowRowLines;
        /// <summary>
        /// Row and column lines are drawn in the single LineColor below.
        /// </summary>
        public bool ShowColumnLines;
        public System.Drawing.Color LineColor;

        public System.Drawing.Color ColumnHeaderRowColor;
        public System.Drawing.Color ColumnHeaderRowFontColor;
        public string ColumnHeaderRowFontName;
        public float ColumnHeaderRowFontSize;
        public string ColumnHeaderRowFontWeight;

        /// <summary>
        /// Odd and even data rows take different background colours, which gives alternating row
        /// shading.
        /// </summary>
        public System.Drawing.Color DataRowColorOdd;
        public System.Drawing.Color DataRowFontColor;
        public System.Drawing.Color DataRowColorEven;
        public string DataRowFontName;
        public float DataRowFontSize;
        public string DataRowFontWeight;
    }

    /// <summary>
    /// A container holding the options which affect the generated output
    /// </summary>
    public class GenerationOptions
    {
        public CSSGenerationOptions DataPageCSSOptions;
        public HTMLHeaderFooterOptions DataPageHeaderFooterOptions;
        public bool ShowColumnHeaderRow;

        public string DataPageHeaderHTML;
        public string DataPageFooterHTML;

        public bool GenerateNavigationBar;

        public bool GenerateMultiplePages;
        public int ItemsPerPage;

        public bool GenerateIndexPage;

        public CSSGenerationOptions IndexPageCSSOptions;
        public HTMLHeaderFooterOptions IndexPageHeaderFooterOptions;
        public string IndexPageHeaderHTML;
        public string IndexPageFooterHTML;

        public GenerationOptions()
        {
            DataPageCSSOptions = new CSSGenerationOptions();
            // Data and index pages each take their own copy of the default header and footer
            // setting, so one can be changed without touching the other.
            DataPageHeaderFooterOptions = HTMLHeaderFooterOptions.GenerateDefault;
            DataPageHeaderHTML = String.Empty;
            DataPageFooterHTML = String.Empty;

            ShowColumnHeaderRow = true;
            GenerateNavigationBar = true;
            GenerateMultiplePages = false;
            // Used only when GenerateMultiplePages is true, which it is not by default; a value of
            // zero or less would give no valid page size.
            ItemsPerPage = 10;
            GenerateIndexPage = false;

            // The index page gets its own styling object rather than sharing the data page one, so
            // changing one never restyles the other.
            IndexPageCSSOptions = new CSSGenerationOptions();
            IndexPageHeaderFooterOptions = HTMLHeaderFooterOptions.GenerateDefault;
            IndexPageHeaderHTML = String.Empty;
            IndexPageFooterHTML = String.Empty;
        }
    }

    /// <summary>
    /// A generic writer to provide common plumbing for all implementations of specific
    /// writers
    /// </summary>
    public class GenericWriter : IWriter
    {
        private GenerationOptions moGenOptions;

        public GenericWriter()
        {
            moGenOptions = new GenerationOptions();
        }

        #region IWriter Members

        /// <summary>
        /// Fired while a write operation is in progress to report progress
        /// </summary>
        public virtual event EventHandler<ExportProgressEventArgs> ExportProgress;
        
        /// <summary>
        /// Method which generates the output from a given data table
        /// </summary>
        /// <param name="poDataTable">The data table from which the output has to be generated</param>
        ///  <param name="pbExportColumnNames">Whether we want to export the column names or not.
        /// Column names are exported by default. If we are doing pagination, however, the column names
        /// are not included by default</param>        
        /// <param name="psItemTypeCaption">The caption of the items to say what we are publishing
        ///     for eg: Projected Tasks, Projected Milestones etc</param>
        ///<param name="psDstFileName">Destination file path</param>
        public virtual void Write(DataTable poDataTable, bool pbExportColumnNames, string psItemTypeCaption, string psDstFileName)
        {
            // The base class has no output format; calling Write without an override always
            // throws, so every concrete writer must override it.
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void ShowOptionsForm()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Saving and reading settings also throw here; a writer that keeps settings must override
        /// both so they stay in step.
        /// </summary>
        public virtual void SaveWriterSettings(XmlTextWriter poWriter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public virtual void ReadWriterSettings(string psFilePath)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the same object every time, so callers change options in place and the writer
        /// sees those changes on the next Write.
        /// </summary>
        public virtual GenerationOptions Options 
        {
            get { return moGenOptions; }
        }

        public virtual string FileExt
        {
            // An empty extension marks a writer with no file format of its own; derived writers
            // return their own extension.
            get { return string.Empty; }
        }      

        #endregion
    }
}
