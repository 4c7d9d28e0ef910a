using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RENRATO.DMS.PrintFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class PrintTests
    {
        private static T Find<T>(Form poForm, string psName) where T : Control
        {
            return (T)poForm.Controls.Find(psName, true)[0];
        }

        [Fact]
        public void HeaderDialogPutsThePageTokenInTheFocusedSectionAndKeepsAnAsterisk()
        {
            // Header text as the dialog saves it: left, centre and right joined by &[TAB].
            frmTextOptions loForm = new frmTextOptions("Total 5*3&[TAB]&[TAB]Printed", new Font("Arial", 10f));
            try
            {
                loForm.Show();
                Application.DoEvents();

                // An asterisk typed in a section stays in that section when the dialog reopens.
                Assert.Equal("Total 5*3", Find<Control>(loForm, "utxbCustomisedTextLeft").Text);
                Assert.Equal("Printed", Find<Control>(loForm, "utxbCustomisedTextRight").Text);

                Find<Control>(loForm, "utxbCustomisedTextCenter").Focus();
                Application.DoEvents();
                Find<Button>(loForm, "ubtnPage").PerformClick();
                Find<Button>(loForm, "ubtnOK").PerformClick();

                Assert.Equal(DialogResult.OK, loForm.DialogResult);
                Assert.Equal("Total 5*3&[TAB]" + PrintGlobals.C_PAGE + "&[TAB]Printed", loForm.FormattingText);
            }
            finally
            {
                loForm.Dispose();
            }
        }

        [Fact]
        public void PrintProfileReadsBackTheColumnsAndACombinedHeaderFontStyle()
        {
            PrintProfile loProfile = new PrintProfile(string.Empty);
            loProfile.ProfileName = "Documents";
            loProfile.DBID = 3;
            loProfile.ItemTypeID = "itDocument";
            loProfile.Scope = PrintScope.Selection;
            loProfile.PrintColumnNames = false;
            loProfile.SelectedColumns = new List<string> { "FileName", "DocumentName" };
            loProfile.HeaderText = "Documents&[TAB]" + PrintGlobals.C_DATE + "&[TAB]Page " + PrintGlobals.C_PAGE;
            loProfile.HeaderFont = new Font("Arial", 12f, FontStyle.Bold | FontStyle.Italic);

            PrintProfile loSaved = new PrintProfile(loProfile.WriteProfileToXML());

            Assert.Equal(new[] { "FileName", "DocumentName" }, loSaved.SelectedColumns);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, loSaved.HeaderFont.Style);
            Assert.Equal(loProfile.HeaderText, loSaved.HeaderText);
            Assert.Equal(PrintScope.Selection, loSaved.Scope);
            Assert.False(loSaved.PrintColumnNames);
            Assert.Equal(3, loSaved.DBID);
        }
    }
}
