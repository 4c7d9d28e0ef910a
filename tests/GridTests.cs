/*
 * Exercises the export writers and the SingleItemView pick-list form without a database. An
 * EXCELWriter output is read back through NPOI, a CSVWriter's separator round-trips through its
 * saved XML settings, and frmFieldPickList edits a keyed dictionary of UIFieldPickList entries.
 * People builds the small typed table for the Excel test, Find walks a control tree for the first
 * control of a type, and Pick builds one pick-list entry.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SingleItemView;
using RENRATO.DMS.WriterFramework;
using Xunit;

// WinForms and GDI+ under Mono are not safe to use from several threads at once: test classes that
// show forms crash the runner when they run side by side, so the test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENRATO.DMS.Tests
{
    public class GridTests
    {
        private static DataTable People()
        {
            DataTable loTable = new DataTable("People");
            loTable.Columns.Add("ID", typeof(int));
            // Only Name has a Caption, and the writer uses it as that column's header in place of
            // the column name.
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
                // Only the data-row weight is set, and it is given as text; the row font is read
                // back from the workbook to check the effect.
                loWriter.Options.DataPageCSSOptions.DataRowFontWeight = "bolditalic";
                loWriter.Write(People(), true, "People", lsFile);

                using (FileStream loStream = File.OpenRead(lsFile))
                {
                    HSSFWorkbook loBook = new HSSFWorkbook(loStream);
                    ISheet loSheet = loBook.GetSheetAt(0);
                    Assert.Equal("Full name", loSheet.GetRow(0).GetCell(1).StringCellValue);
                    // The int ID comes back as the numeric 2.0 and Born as a date cell, so values
                    // keep their types rather than being written as text.
                    Assert.Equal(2.0, loSheet.GetRow(2).GetCell(0).NumericCellValue);
                    Assert.Equal("Alan", loSheet.GetRow(2).GetCell(1).StringCellValue);
                    Assert.Equal(new DateTime(1995, 12, 10), loSheet.GetRow(1).GetCell(2).DateCellValue);
                    Assert.Equal(3, loSheet.PhysicalNumberOfRows);
                    // "bolditalic" sets both; the header weight left empty is neither.
                    IFont loRowFont = loSheet.GetRow(2).GetCell(1).CellStyle.GetFont(loBook);
                    Assert.True(loRowFont.IsBold && loRowFont.IsItalic);
                    Assert.False(loSheet.GetRow(0).GetCell(1).CellStyle.GetFont(loBook).IsBold);
                }
            }
            finally
            {
                Directory.Delete(lsDir, true);
            }
        }

        [Fact]
        public void CsvWriterReadsItsSeparatorBackAndQuotesValues()
        {
            string lsDir = Path.Combine(Path.GetTempPath(), "gridtests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lsDir);
            try
            {
                // The factory's writer is cast to CSVWriter to reach Separator. SaveWriterSettings
                // writes inside an open element, so the test wraps it in a Settings root.
                CSVWriter loWriter = (CSVWriter)WriterClassFactory.CreateWriter(ExportFormat.CSV);
                loWriter.Separator = "\t";
                string lsSettings = Path.Combine(lsDir, "csv.xml");
                using (System.Xml.XmlTextWriter loXml = new System.Xml.XmlTextWriter(lsSettings, System.Text.Encoding.UTF8))
                {
                    loXml.WriteStartDocument();
                    loXml.WriteStartElement("Settings");
                    loWriter.SaveWriterSettings(loXml);
                    loXml.WriteEndElement();
                }

                CSVWriter loBack = (CSVWriter)WriterClassFactory.CreateWriter(ExportFormat.CSV);
                // A fresh writer reads the settings back by file path and takes the tab from them.
                loBack.ReadWriterSettings(lsSettings);
                Assert.Equal("\t", loBack.Separator);

                DataTable loTable = new DataTable();
                loTable.Columns.Add("Name", typeof(string)).Caption = "Full name";
                loTable.Columns.Add("Active", typeof(bool));
                loTable.Rows.Add("Ada", true);
                loTable.Rows.Add(DBNull.Value, false);
                string lsFile = Path.Combine(lsDir, "out.csv");
                loBack.Write(loTable, true, "People", lsFile);

                string[] lsLines = File.ReadAllLines(lsFile);
                // Header captions are written unquoted and every value is quoted. True and false
                // become 1 and 0, and DBNull an empty quoted value.
                Assert.Equal(new[] { "Full name\tActive", "\"Ada\"\t\"1\"", "\"\"\t\"0\"" }, lsLines);
            }
            finally
            {
                Directory.Delete(lsDir, true);
            }
        }

        private static T Find<T>(Control poParent) where T : Control
        {
            foreach (Control lo in poParent.Controls)
            {
                // The search is depth-first: each child is tested, then its own children, before
                // the next sibling. The result is null when nothing matches.
                T loFound = lo as T ?? Find<T>(lo);
                if (loFound != null) return loFound;
            }
            return null;
        }

        private static UIFieldPickList Pick(int piID, string psLabel, int piValue, ItemState peState)
        {
            // The ID becomes the list item's Tag. In this test each dictionary key equals the
            // entry's Value.
            UIFieldPickList lo = new UIFieldPickList();
            lo.ID = piID;
            lo.Label = psLabel;
            lo.Value = piValue;
            lo.PickListItemState = peState;
            return lo;
        }

        [Fact]
        public void PickListFormListsValuesAndMarksDeletions()
        {
            Dictionary<int, UIFieldPickList> loPickList = new Dictionary<int, UIFieldPickList>();
            loPickList.Add(3, Pick(10, "Red", 3, ItemState.Existing));
            loPickList.Add(7, Pick(11, "Blue", 7, ItemState.Deleted));
            using (frmFieldPickList loForm = new frmFieldPickList(loPickList))
            {
                loForm.Show();
                UltraListView loList = Find<UltraListView>(loForm);
                // The Deleted entry is not listed, so only Red appears, with its ID 10 as Tag.
                Assert.Equal(1, loList.Items.Count);
                Assert.Equal("Red", loList.Items[0].Text);
                Assert.Equal(10, loList.Items[0].Tag);

                // A new value takes the key after the deleted one's.
                UltraTextEditor loNewValue = Find<UltraTextEditor>(loForm);
                // The new item is keyed 8, which is 7 plus one, counting the deleted entry. It is
                // selected, and the dictionary gains an entry for it in state New.
                loNewValue.Text = " Green ";
                loForm.ubtnAdd.PerformClick();
                Assert.Equal(2, loList.Items.Count);
                Assert.Equal("8", loList.SelectedItems[0].Key);
                Assert.Equal(ItemState.New, loPickList[8].PickListItemState);

                // Deleting drops the new value and marks the stored one.
                loList.SelectedItems.Add(loList.Items[0]);
                loList.SelectedItems.Add(loList.Items[1]);
                loForm.ubtnDelete.PerformClick();
                Assert.Equal(0, loList.Items.Count);
                Assert.False(loPickList.ContainsKey(8));
                Assert.Equal(ItemState.Deleted, loPickList[3].PickListItemState);
                loForm.Close();
            }
        }
    }
}
