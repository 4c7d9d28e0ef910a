using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.WriterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The export's writing step, as Export.StartExport runs it: the writer that
    /// WriterClassFactory creates for the profile's format gets the pruned table, the profile's
    /// "export column names" flag and the item type's caption. (Export itself needs the data
    /// fetcher and file fetcher, which are not in the build yet.)
    /// </summary>
    public class ExportTests
    {
        private const string C_CAPTION = "Document Type Items";

        private static DataTable TwoDocuments()
        {
            // Columns are named by column ID and captioned from the metadata, as the data fetcher
            // builds them.
            DataTable loTable = new DataTable();
            loTable.Columns.Add("DocumentID", typeof(int)).Caption = "Document ID";
            loTable.Columns.Add("DocumentTitle", typeof(string)).Caption = "Document Title";
            loTable.Rows.Add(7, "Budget, \"final\"");
            loTable.Rows.Add(9, "Minutes");
            return loTable;
        }

        private static string Export(ExportFormat peFormat, string psDir, List<int> poProgress)
        {
            IWriter loWriter = WriterClassFactory.CreateWriter(peFormat);
            string lsFile = Path.Combine(psDir, "out" + loWriter.FileExt);
            loWriter.ExportProgress += (s, e) => poProgress.Add(e.PercentCompleted);
            loWriter.Write(TwoDocuments(), true, C_CAPTION, lsFile);
            return lsFile;
        }

        [Fact]
        public void EachFormatWritesTheTwoRowsAndTheyReadBack()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lsDir);
            try
            {
                List<int> loProgress = new List<int>();

                // CSV: captions unquoted, values quoted, an embedded quote doubled.
                string[] lsLines = File.ReadAllLines(Export(ExportFormat.CSV, lsDir, loProgress));
                Assert.Equal(new[] { "Document ID,Document Title", "\"7\",\"Budget, \"\"final\"\"\"", "\"9\",\"Minutes\"" }, lsLines);
                Assert.Equal(new[] { 50, 100 }, loProgress.ToArray());

                // Excel: read back with NPOI, the package the workbook stand-in writes with.
                string lsXls = Export(ExportFormat.EXCEL, lsDir, loProgress);
                Assert.EndsWith(".xls", lsXls);
                using (FileStream loStream = File.OpenRead(lsXls))
                {
                    ISheet loSheet = new HSSFWorkbook(loStream).GetSheetAt(0);
                    Assert.Equal("Document Title", loSheet.GetRow(0).GetCell(1).StringCellValue);
                    Assert.Equal(7.0, loSheet.GetRow(1).GetCell(0).NumericCellValue);
                    Assert.Equal("Minutes", loSheet.GetRow(2).GetCell(1).StringCellValue);
                    Assert.Equal(3, loSheet.PhysicalNumberOfRows);
                }

                // XML: the caption, spaces stripped, is the root; one Row per data row.
                XmlDocument loXml = new XmlDocument();
                loXml.Load(Export(ExportFormat.XML, lsDir, loProgress));
                Assert.Equal("DocumentTypeItems", loXml.DocumentElement.Name);
                XmlNodeList loRows = loXml.SelectNodes("/DocumentTypeItems/Row");
                Assert.Equal(2, loRows.Count);
                Assert.Equal("Budget, \"final\"", loRows[0]["DocumentTitle"].InnerText);
                Assert.Equal("9", loRows[1]["DocumentID"].InnerText);

                // HTML: the caption titles the page; a header row and two data rows.
                XmlDocument loHtml = new XmlDocument();
                loHtml.Load(Export(ExportFormat.HTML, lsDir, loProgress));
                Assert.Equal(C_CAPTION, loHtml.SelectSingleNode("/HTML/BODY/TABLE[1]/TR/TD").InnerText);
                XmlNode loData = loHtml.SelectSingleNode("/HTML/BODY/TABLE[2]");
                Assert.Equal("Document Title", loData.SelectSingleNode("TR[@id='maintablecolumnheader']/TD[2]").InnerText);
                XmlNodeList loHtmlRows = loData.SelectNodes("TR[@id='oddrow' or @id='evenrow']");
                Assert.Equal(2, loHtmlRows.Count);
                Assert.Equal("Budget, \"final\"", loHtmlRows[0].ChildNodes[1].InnerText);
                Assert.Equal("9", loHtmlRows[1].ChildNodes[0].InnerText);
            }
            finally
            {
                Directory.Delete(lsDir, true);
            }
        }
    }
}
