/*
 * Exports a DataTable to an Excel workbook by binding it to an Infragistics UltraGrid, styling
 * that grid from the CSS generation options held by the base class, and then running the grid's
 * Excel exporter. The constructor takes these options from base.Options and keeps both the full
 * option set and its data page CSS part, which SetGridThemes reads during Write. The grid is
 * placed, docked, on a one-pixel borderless form that is shown before the export and closed
 * afterwards. Progress is reported once, at 100, after the workbook has been saved. This writer
 * saves and reads no settings of its own.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;


using RENRATO.DMS.ExportGlobals;

namespace RENRATO.DMS.WriterFramework
{
    public class EXCELWriter:GenericWriter
    {
        private const string msFileExt = ".xls";
        /// <summary>
        /// The data page CSS part of the generation options, used to set grid row, header and line
        /// appearance.
        /// </summary>
        private CSSGenerationOptions moCSSGenerationOptions;
        private GenerationOptions moEXCELGenerationOptions;

        public override event EventHandler<ExportProgressEventArgs> ExportProgress;

        public EXCELWriter()
        {
            // The as-cast gives null if base.Options is not a GenerationOptions, and the next line
            // would then throw.
            moEXCELGenerationOptions = base.Options as GenerationOptions;
            moCSSGenerationOptions = moEXCELGenerationOptions.DataPageCSSOptions;
        }

        public override void Write(DataTable poDataTable, bool pbExportColumnNames, string psItemTypeCaption, string psDstFileName)
        {
            UltraGridExcelExporter loExporter = new UltraGridExcelExporter();
            Workbook loWorkBook = new Workbook();

            // The grid only carries the table's data and styling to the exporter; it is not shown
            // to the user as a preview.
            UltraGrid uGridPreview = new UltraGrid();
            uGridPreview.DataSource = poDataTable;
            uGridPreview.DataBind();

            SetGridThemes(uGridPreview);

            // The form is 1x1 pixel at the top-left corner, with no border and no taskbar entry,
            // so showing it is barely visible.
            frmTest frmTest1 = new frmTest();
            frmTest1.Height = 1;
            frmTest1.Width = 1;
            frmTest1.Top = 0;
            frmTest1.Left = 0;
            frmTest1.ShowInTaskbar = false;
            frmTest1.FormBorderStyle = FormBorderStyle.None;

            frmTest1.Controls.Add(uGridPreview);
            uGridPreview.Dock = DockStyle.Fill;

            frmTest1.Show();

            // The exporter fills the given workbook from the grid's bound rows and appearance, and
            // the result replaces loWorkBook before it is saved.
            loWorkBook = loExporter.Export(uGridPreview, loWorkBook);
            loWorkBook.Save(psDstFileName);

            // Only one progress event is raised, at 100, and only after Save returns; an exception
            // from the export or save skips both this and closing the form.
            if (ExportProgress != null)
            {
                ExportProgress(this, new ExportProgressEventArgs(100));
            }
            frmTest1.Close();
        }

        /// <summary>
        /// Copies the CSS options onto the grid's Override appearances: row colours, row font,
        /// header colours and font, and cell border colour.
        /// </summary>
        private void SetGridThemes(UltraGrid uGridPreview)
        {
            uGridPreview.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            uGridPreview.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;

            // When both colours are equal, every row gets that colour; otherwise plain rows use
            // the odd colour and alternate rows use the even colour.
            if (moCSSGenerationOptions.DataRowColorEven == moCSSGenerationOptions.DataRowColorOdd)
            {
                uGridPreview.DisplayLayout.Override.RowAppearance.BackColor = moCSSGenerationOptions.DataRowColorOdd;
                uGridPreview.DisplayLayout.Override.RowAlternateAppearance.BackColor = moCSSGenerationOptions.DataRowColorOdd;
            }
            if (moCSSGenerationOptions.DataRowColorEven != moCSSGenerationOptions.DataRowColorOdd)
            {
                uGridPreview.DisplayLayout.Override.RowAppearance.BackColor = moCSSGenerationOptions.DataRowColorOdd;
                uGridPreview.DisplayLayout.Override.RowAlternateAppearance.BackColor = moCSSGenerationOptions.DataRowColorEven;
            }

            uGridPreview.DisplayLayout.Override.RowAppearance.FontData.Name = moCSSGenerationOptions.DataRowFontName;
            uGridPreview.DisplayLayout.Override.RowAppearance.FontData.SizeInPoints = moCSSGenerationOptions.DataRowFontSize;
            // The three weight checks run in order, so "bold" gives bold only, "italic" gives
            // italic only (the bold else-branch has already cleared bold), "bolditalic" sets both
            // after both else-branches cleared them, and any other value leaves both off.
            if (moCSSGenerationOptions.DataRowFontWeight == "bold")
            {
                uGridPreview.DisplayLayout.Override.RowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            }
            else
            {
                uGridPreview.DisplayLayout.Override.RowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            if (moCSSGenerationOptions.DataRowFontWeight == "italic")
            {
                uGridPreview.DisplayLayout.Override.RowAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
            }
            else
            {
                uGridPreview.DisplayLayout.Override.RowAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.False;
            }
            if (moCSSGenerationOptions.DataRowFontWeight == "bolditalic")
            {
                uGridPreview.DisplayLayout.Override.RowAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                uGridPreview.DisplayLayout.Override.RowAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
            }
            uGridPreview.DisplayLayout.Override.RowAppearance.ForeColor = moCSSGenerationOptions.DataRowFontColor;
            //Header Area
            uGridPreview.DisplayLayout.Override.HeaderAppearance.BackColor = moCSSGenerationOptions.ColumnHeaderRowColor;
            uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.Name = moCSSGenerationOptions.ColumnHeaderRowFontName;
            uGridPreview.DisplayLayout.Override.HeaderAppearance.ForeColor = moCSSGenerationOptions.ColumnHeaderRowFontColor;
            uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.SizeInPoints = moCSSGenerationOptions.ColumnHeaderRowFontSize;
            // Header weight uses the same three-step sequence as the row font above, with the same
            // outcomes for each value.
            if (moCSSGenerationOptions.ColumnHeaderRowFontWeight == "bold")
            {
                uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            }
            else
            {
                uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            }
            if (moCSSGenerationOptions.ColumnHeaderRowFontWeight == "italic")
            {
                uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
            }
            else
            {
                uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.False;
            }
            if (moCSSGenerationOptions.ColumnHeaderRowFontWeight == "bolditalic")
            {
                uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                uGridPreview.DisplayLayout.Override.HeaderAppearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
            }
            //Row Lines
            if (moCSSGenerationOptions.ShowRowLines)
            {
                uGridPreview.DisplayLayout.Override.CellAppearance.BorderColor = moCSSGenerationOptions.LineColor;
            }
            else
            {
                // With row lines off, the border takes the plain-row back colour, so borders blend
                // into plain rows; on alternate rows with a different even colour they stay
                // visible.
                uGridPreview.DisplayLayout.Override.CellAppearance.BorderColor = uGridPreview.DisplayLayout.Override.RowAppearance.BackColor;
            }
        }

        /// <summary>
        /// Writes nothing: this writer has no persisted settings, and ReadWriterSettings and
        /// ShowOptionsForm are empty as well.
        /// </summary>
        public override void SaveWriterSettings(System.Xml.XmlTextWriter poWriter)
        {
        }

        public override void ReadWriterSettings(string psFilePath)
        {
        }

        public override void ShowOptionsForm()
        {
        }

        /// <summary>
        /// Returns the options cast in the constructor, the same object whose CSS part
        /// SetGridThemes reads.
        /// </summary>
        public override GenerationOptions Options
        {
            get
            {
                return moEXCELGenerationOptions;
            }               
        }

        public override string FileExt
        {
            get
            {
                return msFileExt;
            }
        }
    }
}
