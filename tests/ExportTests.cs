using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using idms20;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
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
            // builds them; the last is the document list column Export adds when the documents
            // are exported.
            DataTable loTable = new DataTable();
            loTable.Columns.Add("DocumentID", typeof(int)).Caption = "Document ID";
            loTable.Columns.Add("DocumentTitle", typeof(string)).Caption = "Document Title";
            loTable.Columns.Add("*DocList*", typeof(string)).Caption = "**Document List**";
            loTable.Rows.Add(7, "Budget, \"final\"", "out-Documents\\budget.pdf");
            loTable.Rows.Add(9, "Minutes", "out-Documents\\minutes.txt");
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
                Assert.Equal(new[] { "Document ID,Document Title,**Document List**",
                    "\"7\",\"Budget, \"\"final\"\"\",\"out-Documents\\budget.pdf\"",
                    "\"9\",\"Minutes\",\"out-Documents\\minutes.txt\"" }, lsLines);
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
                Assert.Equal("**DocumentList**", XmlConvert.DecodeName(loRows[1].LastChild.Name));
                Assert.Equal("out-Documents\\minutes.txt", loRows[1].LastChild.InnerText);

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

        [Fact]
        public void ProfileSavedToTheSystemCacheReadsBackWhole()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "exporttests_" + Guid.NewGuid().ToString("N"));
            try
            {
                SDKWrapper loSDK = new SDKWrapper(lsDir, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
                loSDK.Login("superadmin", "superadmin", false);

                ExportProfile loProfile = new ExportProfile(string.Empty);
                loProfile.ProfileName = "Weekly";
                loProfile.DBID = 3;
                loProfile.ItemTypeID = "itDocument";
                loProfile.EntitySchemaName = "Document";
                loProfile.Scope = ExportScope.Selection;
                loProfile.ExportDocuments = true;
                loProfile.UseFullFilePath = true;
                loProfile.SelectedColumns.AddRange(new[] { "DocumentTitle", "DocumentID" });
                loProfile.OutputFormat = ExportFormat.HTML;
                loProfile.OutputFormatOptions["separator"] = "\t";

                // Saved as the wizard saves a new profile, under the database's connector ID,
                // and found again as the wizard lists the profiles of the open database.
                Assert.True(loSDK.SetSystemCacheValue("Weekly", "3", "ExportProfile", loProfile.WriteProfileToXML()) > 0);
                CCacheItems loItems = loSDK.GetSystemCacheItems("ExportProfile", "3");
                Assert.Equal(1, loItems.Count);
                Assert.Equal("Weekly", loItems.Item(0).ItemKey);

                ExportProfile loBack = new ExportProfile(loSDK.GetSystemCacheValue(loItems.Item(0).OID));
                Assert.Equal("Weekly", loBack.ProfileName);
                Assert.Equal(3, loBack.DBID);
                Assert.Equal("Document", loBack.EntitySchemaName);
                Assert.Equal(ExportScope.Selection, loBack.Scope);
                Assert.Equal(ExportFormat.HTML, loBack.OutputFormat);
                Assert.True(loBack.ExportDocuments && loBack.UseFullFilePath);
                Assert.Equal(new[] { "DocumentTitle", "DocumentID" }, loBack.SelectedColumns.ToArray());
                Assert.Equal("\t", loBack.OutputFormatOptions["separator"]);
                loSDK.Logout();
            }
            finally
            {
                try { Directory.Delete(lsDir, true); } catch (IOException) { }
            }
        }
    }
}
