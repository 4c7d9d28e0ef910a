/*
 * A dialog for editing a header/footer definition: three text sections (left, center, right)
 * stored as one string joined by "&[TAB]", plus a font. The constructor stores the incoming text
 * and font, and LoadText splits the text into the three editors. The formatter buttons add tokens
 * such as "&[Page]" or "&[Date]" to whichever editor was last entered or left. OK joins the
 * editors back into FormattingText, and the font button updates SelectedFont and all three
 * editors; callers read both properties after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using Infragistics.Win.Misc;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.PrintFramework
{
    public partial class frmTextOptions : frmBase
    {
        /// <summary>
        /// Replaced only in ubtnOK_Click, so after Cancel FormattingText still returns the text
        /// passed in.
        /// </summary>
        string msFormattingtext = "";
        Font moFormatttingFont;
        /// <summary>
        /// Target of the formatter buttons; stays null until an editor is first entered, and while
        /// null the buttons do nothing.
        /// </summary>
        UltraTextEditor mtxbCurrentlyFocussedEditor = null;

        public frmTextOptions(string psFormattingtext, Font poFormatttingFont)
        {
            InitializeComponent();

            msFormattingtext = psFormattingtext;
            moFormatttingFont = poFormatttingFont;

            // Must follow InitializeComponent, because LoadText writes into the editors it
            // creates.
            LoadText();
        }

        public Font SelectedFont { get { return moFormatttingFont; } }
        public string FormattingText { get { return msFormattingtext; } }

        private void LoadText()
        {
            string sText = msFormattingtext;

            // A null or empty string leaves all three sections blank.
            if (!string.IsNullOrEmpty(sText))
            {
                // Expects exactly two &[TAB] separators, so the split yields three parts:
                // "A&[TAB]B&[TAB]C" gives "A", "B", "C".
                string[] saText = sText.Split(new string[] { "&[TAB]" }, StringSplitOptions.None);

                utxbCustomisedTextLeft.Text = saText[0];
                utxbCustomisedTextCenter.Text = saText[1];
                utxbCustomisedTextRight.Text = saText[2];
            }
        }

        private void AppendText(string psText)
        {
            if (mtxbCurrentlyFocussedEditor != null)
            {
                // Focus goes back to the editor so typing can continue; the token is added at the
                // end of the text, not at the caret.
                mtxbCurrentlyFocussedEditor.Focus();
                mtxbCurrentlyFocussedEditor.Text += psText;
            }

        }

        private void frmTextOptions_Load(object sender, EventArgs e)
        {
            // Shows the section text in the font passed in.
            utxbCustomisedTextLeft.Font = moFormatttingFont;
            utxbCustomisedTextCenter.Font = moFormatttingFont;
            utxbCustomisedTextRight.Font = moFormatttingFont;
        }

        private void ubtnFont_Click(object sender, EventArgs e)
        {
            FontDialog foFontDialog = new FontDialog();
            foFontDialog.ShowEffects = false;

            foFontDialog.Font = moFormatttingFont;

            // Cancelling keeps the current font and editors unchanged.
            if (foFontDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            else
            {

                moFormatttingFont = foFontDialog.Font;
                utxbCustomisedTextLeft.Font = foFontDialog.Font;
                utxbCustomisedTextCenter.Font = foFontDialog.Font;
                utxbCustomisedTextRight.Font = foFontDialog.Font;
            }

        }

        private void ubtnPage_Click(object sender, EventArgs e)
        {
            // These tokens are kept as literal text in the section.
            AppendText("&[Page]");
        }

        private void ubtnTotalPages_Click(object sender, EventArgs e)
        {
            AppendText("&[Pages]");
        }

        private void ubtnDate_Click(object sender, EventArgs e)
        {
            AppendText("&[Date]");

        }

        private void ubtnTime_Click(object sender, EventArgs e)
        {
            AppendText("&[Time]");
        }

        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // Rebuilds the format LoadText parses; sections "A", "" and "C" give "A&[TAB]&[TAB]C".
            msFormattingtext = utxbCustomisedTextLeft.Text + "&[TAB]" + utxbCustomisedTextCenter.Text + "&[TAB]" + utxbCustomisedTextRight.Text;

            DialogResult = DialogResult.OK;
        }

        private void utxbCustomisedTextLeft_Enter(object sender, EventArgs e)
        {
            mtxbCurrentlyFocussedEditor = utxbCustomisedTextLeft;
        }

        /// <summary>
        /// Leave keeps this editor as the target after focus moves to a formatter button.
        /// </summary>
        private void utxbCustomisedTextLeft_Leave(object sender, EventArgs e)
        {
            mtxbCurrentlyFocussedEditor = utxbCustomisedTextLeft;
        }

        private void utxbCustomisedTextCenter_Enter(object sender, EventArgs e)
        {
            mtxbCurrentlyFocussedEditor = utxbCustomisedTextCenter;
        }

        private void utxbCustomisedTextCenter_Leave(object sender, EventArgs e)
        {
            mtxbCurrentlyFocussedEditor = utxbCustomisedTextCenter;
        }

        private void utxbCustomisedTextRight_Enter(object sender, EventArgs e)
        {
            mtxbCurrentlyFocussedEditor = utxbCustomisedTextRight;
        }

        private void utxbCustomisedTextRight_Leave(object sender, EventArgs e)
        {
            mtxbCurrentlyFocussedEditor = utxbCustomisedTextRight;
        }
    }
}
