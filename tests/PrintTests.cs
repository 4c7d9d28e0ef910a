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
    }
}
