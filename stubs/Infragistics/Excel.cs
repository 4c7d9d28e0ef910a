// Stand-in for the Infragistics spreadsheet library `Infragistics.Excel` (Workbook) and the grid's Excel
// exporter `Infragistics.Win.UltraWinGrid.ExcelExport` (UltraGridExcelExporter). The workbook hands on to
// NPOI's HSSF workbook, which writes a real .xls file; the exporter copies the grid's visible columns
// (in their shown order, with their captions) and rows into a worksheet, with the grid's header and row
// fonts and colours. Written from the callers.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace Infragistics.Excel
{
    /// <summary>A spreadsheet workbook, saved as an Excel 97-2003 (.xls) file.</summary>
    public class Workbook
    {
        private readonly HSSFWorkbook moBook = new HSSFWorkbook();

        /// <summary>The NPOI workbook that holds the sheets.</summary>
        internal HSSFWorkbook Book { get { return moBook; } }

        /// <summary>Writes the workbook to <paramref name="psFileName"/>, replacing any file there.</summary>
        public void Save(string psFileName)
        {
            if (moBook.NumberOfSheets == 0) moBook.CreateSheet("Sheet1");
            using (FileStream loStream = new FileStream(psFileName, FileMode.Create, FileAccess.Write))
            {
                moBook.Write(loStream);
            }
        }

        public void Save(Stream poStream)
        {
            if (moBook.NumberOfSheets == 0) moBook.CreateSheet("Sheet1");
            moBook.Write(poStream);
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    using Infragistics.Excel;
    using Infragistics.Win.UltraWinGrid;

    /// <summary>Exports a grid into a workbook.</summary>
    public class UltraGridExcelExporter : System.ComponentModel.Component
    {
        public UltraGridExcelExporter() { }

        public UltraGridExcelExporter(System.ComponentModel.IContainer poContainer) { if (poContainer != null) poContainer.Add(this); }

        /// <summary>Creates a workbook, exports the grid into it and returns it.</summary>
        public Workbook Export(UltraGrid poGrid)
        {
            return Export(poGrid, new Workbook());
        }

        /// <summary>Adds a sheet to <paramref name="poWorkbook"/> with the grid's header row and rows; returns the workbook.</summary>
        public Workbook Export(UltraGrid poGrid, Workbook poWorkbook)
        {
            if (poGrid == null) throw new ArgumentNullException("poGrid");
            if (poWorkbook == null) throw new ArgumentNullException("poWorkbook");
            poGrid.EndEdit();

            HSSFWorkbook loBook = poWorkbook.Book;
            ISheet loSheet = loBook.CreateSheet("Sheet" + (loBook.NumberOfSheets + 1));

            System.Collections.Generic.List<DataGridViewColumn> loColumns = new System.Collections.Generic.List<DataGridViewColumn>();
            foreach (DataGridViewColumn lo in poGrid.Columns)
            {
                if (lo.Visible) loColumns.Add(lo);
            }
            loColumns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

            Font loGridFont = poGrid.DefaultCellStyle.Font ?? poGrid.Font;
            ICellStyle loHeaderStyle = MakeStyle(loBook, poGrid.ColumnHeadersDefaultCellStyle.Font ?? loGridFont,
                poGrid.ColumnHeadersDefaultCellStyle.ForeColor, poGrid.ColumnHeadersDefaultCellStyle.BackColor, null);
            ICellStyle loRowStyle = MakeStyle(loBook, loGridFont, poGrid.DefaultCellStyle.ForeColor, poGrid.DefaultCellStyle.BackColor, null);
            Color loAlt = poGrid.AlternatingRowsDefaultCellStyle.BackColor;
            ICellStyle loAltStyle = loAlt.IsEmpty ? loRowStyle : MakeStyle(loBook, loGridFont, poGrid.DefaultCellStyle.ForeColor, loAlt, null);
            ICellStyle loDateStyle = MakeStyle(loBook, loGridFont, poGrid.DefaultCellStyle.ForeColor, poGrid.DefaultCellStyle.BackColor, "yyyy-mm-dd hh:mm:ss");
            ICellStyle loAltDateStyle = loAlt.IsEmpty ? loDateStyle : MakeStyle(loBook, loGridFont, poGrid.DefaultCellStyle.ForeColor, loAlt, "yyyy-mm-dd hh:mm:ss");

            IRow loHeader = loSheet.CreateRow(0);
            for (int c = 0; c < loColumns.Count; c++)
            {
                ICell loCell = loHeader.CreateCell(c);
                loCell.SetCellValue(loColumns[c].HeaderText ?? string.Empty);
                loCell.CellStyle = loHeaderStyle;
                loSheet.SetColumnWidth(c, Math.Min(255 * 256, Math.Max(8, loColumns[c].Width / 7) * 256));
            }

            int liOut = 1;
            for (int r = 0; r < poGrid.Rows.Count; r++)
            {
                DataGridViewRow loRow = poGrid.Rows[r].GridRow;
                if (!loRow.Visible) continue;
                bool lbAlt = (liOut % 2) == 0;
                IRow loSheetRow = loSheet.CreateRow(liOut++);
                for (int c = 0; c < loColumns.Count; c++)
                {
                    ICell loCell = loSheetRow.CreateCell(c);
                    object loValue = loRow.Cells[loColumns[c].Index].Value;
                    loCell.CellStyle = lbAlt ? loAltStyle : loRowStyle;
                    if (loValue == null || loValue is DBNull)
                    {
                        continue;
                    }
                    if (loValue is DateTime && (DateTime)loValue >= new DateTime(1900, 1, 1))
                    {
                        loCell.SetCellValue((DateTime)loValue);
                        loCell.CellStyle = lbAlt ? loAltDateStyle : loDateStyle;
                    }
                    else if (loValue is bool)
                    {
                        loCell.SetCellValue((bool)loValue);
                    }
                    else if (loValue is byte || loValue is short || loValue is int || loValue is long || loValue is float
                        || loValue is double || loValue is decimal || loValue is sbyte || loValue is ushort || loValue is uint || loValue is ulong)
                    {
                        loCell.SetCellValue(Convert.ToDouble(loValue));
                    }
                    else
                    {
                        loCell.SetCellValue(Convert.ToString(loRow.Cells[loColumns[c].Index].FormattedValue ?? loValue));
                    }
                }
            }
            return poWorkbook;
        }

        private static ICellStyle MakeStyle(HSSFWorkbook poBook, Font poFont, Color poFore, Color poBack, string psFormat)
        {
            ICellStyle loStyle = poBook.CreateCellStyle();
            IFont loFont = poBook.CreateFont();
            if (poFont != null)
            {
                loFont.FontName = poFont.Name;
                loFont.FontHeightInPoints = poFont.SizeInPoints;
                loFont.IsBold = poFont.Bold;
                loFont.IsItalic = poFont.Italic;
                if (poFont.Underline) loFont.Underline = FontUnderlineType.Single;
            }
            HSSFPalette loPalette = poBook.GetCustomPalette();
            if (!poFore.IsEmpty)
            {
                HSSFColor lo = loPalette.FindSimilarColor(poFore.R, poFore.G, poFore.B);
                if (lo != null) loFont.Color = lo.Indexed;
            }
            loStyle.SetFont(loFont);
            if (!poBack.IsEmpty && poBack.A > 0)
            {
                HSSFColor lo = loPalette.FindSimilarColor(poBack.R, poBack.G, poBack.B);
                if (lo != null)
                {
                    loStyle.FillForegroundColor = lo.Indexed;
                    loStyle.FillPattern = FillPattern.SolidForeground;
                }
            }
            if (psFormat != null) loStyle.DataFormat = poBook.CreateDataFormat().GetFormat(psFormat);
            return loStyle;
        }
    }
}
