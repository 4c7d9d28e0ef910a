using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.WriterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class GridTests
    {
        private static DataTable People()
        {
            DataTable loTable = new DataTable("People");
            loTable.Columns.Add("ID", typeof(int));
            loTable.Columns.Add("Name", typeof(string)).Caption = "Full name";
            loTable.Columns.Add("Born", typeof(DateTime));
            loTable.Rows.Add(1, "Ada", new DateTime(1995, 12, 10));
            loTable.Rows.Add(2, "Alan", new DateTime(2001, 6, 23));
            return loTable;
        }

        [Fact]
        public void ExcelWriterExportsTheGridRowsToAnXlsFile()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "gridtests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lsDir);
            try
            {
                string lsFile = Path.Combine(lsDir, "people.xls");
                IWriter loWriter = new EXCELWriter();
                loWriter.Options.DataPageCSSOptions.DataRowFontWeight = "bold";
                loWriter.Write(People(), true, "People", lsFile);

                using (FileStream loStream = File.OpenRead(lsFile))
                {
                    ISheet loSheet = new HSSFWorkbook(loStream).GetSheetAt(0);
                    Assert.Equal("Full name", loSheet.GetRow(0).GetCell(1).StringCellValue);
                    Assert.Equal(2.0, loSheet.GetRow(2).GetCell(0).NumericCellValue);
                    Assert.Equal("Alan", loSheet.GetRow(2).GetCell(1).StringCellValue);
                    Assert.Equal(new DateTime(1995, 12, 10), loSheet.GetRow(1).GetCell(2).DateCellValue);
                    Assert.Equal(3, loSheet.PhysicalNumberOfRows);
                }
            }
            finally
            {
                Directory.Delete(lsDir, true);
            }
        }
    }
}
