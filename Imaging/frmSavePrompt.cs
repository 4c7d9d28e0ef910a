/*
 * Asks whether to save an edited image and turns the chosen option into the form's DialogResult.
 * The load handler trims the option list by edition, and the OK handler reads the checked index
 * under the same edition test, so the two must stay in step.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace RENRATO.DMS.Imaging
{
    public partial class frmSavePrompt : RENRATO.DMS.Globals.frmBase
    {
        public frmSavePrompt()
        {
            InitializeComponent();
            this.Text = Globals.Global.AppNameVersion;
            uflblErrorMessage.Value = Globals.StringRes.ConfirmImageSave;
            //以下顏色Office Outlook light Blue
            this.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            pcbIcon.Image = System.Drawing.SystemIcons.Question.ToBitmap();
        }

        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // 7.3.0.0 新增判斷修改: R1A、C1A =Yes、OK、No，R1D、C1D = Yes、No
            if (Globals.Global.AppEdition == Globals.Editions.Professional ||
                Globals.Global.AppEdition == Globals.Editions.Professional)
            {
                // For the Professional edition all three options remain, and they map in order to
                // Yes, OK and No.
                if (uosSaveOptions.CheckedIndex == 0)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                }
                else if (uosSaveOptions.CheckedIndex == 1)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else if (uosSaveOptions.CheckedIndex == 2)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
            }
            else
            {
                // The load handler removed the middle option here, so index 1 is the third
                // original option and maps to No; picking the second of the two shown items
                // therefore returns No.
                if (uosSaveOptions.CheckedIndex == 0)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                }
                else if (uosSaveOptions.CheckedIndex == 1)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
            }
        }

        private void frmSavePrompt_Load(object sender, EventArgs e)
        {
            // The editions that ubtnOK_Click reads as Yes/OK/No keep all three options.
            if (!(Globals.Global.AppEdition == Globals.Editions.Professional || Globals.Global.AppEdition == Globals.Editions.Professional))
            {
                // Drops the middle option and leaves two, so the third option moves down to index
                // 1, where ubtnOK_Click expects it for these editions.
                uosSaveOptions.Items.RemoveAt(1);
            }
        }
    }
}
