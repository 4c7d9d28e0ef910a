/*
 * Shows a prompt and a multi-line note box, with the title and prompt picked from the note
 * context. After the form closes, the caller reads the note and the apply-to-all choice.
 */
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Asks for the note kept with a version change; its title and prompt follow the context.
    /// "Apply to all" is offered when cancelling check-outs, which may be several.
    /// </summary>
    public class frmVersionNote : frmBase
    {
        #region Private Members
        private Label lblInfo;
        private TextBox txtNote;
        private CheckBox chkApplyToAll;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor(s)
        public frmVersionNote(NoteContext peNoteContext)
        {
            InitializeComponent();

            // A context not listed here leaves the title and prompt unset. Only CancelCheckout
            // makes the checkbox visible.
            switch (peNoteContext)
            {
                case NoteContext.CancelCheckout:
                    this.Text = StringRes.CancelCheckoutNoteTitle;
                    lblInfo.Text = StringRes.CancelCheckoutNoteInfo;
                    chkApplyToAll.Visible = true;
                    break;
                case NoteContext.NewDocumentVersion:
                    this.Text = StringRes.NewVersionNoteTitle;
                    lblInfo.Text = StringRes.NewVersionNoteInfo;
                    break;
                case NoteContext.DeleteDocumentVersion:
                    this.Text = StringRes.DeleteVersionNoteTitle;
                    lblInfo.Text = StringRes.DeleteVersionNoteInfo;
                    break;
                case NoteContext.PromoteDocumentVersion:
                    this.Text = StringRes.PromoteVersionNoteTitle;
                    lblInfo.Text = StringRes.PromoteVersionNoteInfo;
                    break;
            }
        }
        #endregion

        #region Properties
        public string NoteText
        {
            // Returned as typed, line breaks included. It may be empty, since nothing checks it
            // before OK.
            get { return txtNote.Text; }
        }

        public bool ApplyToAll
        {
            // Reads the checkbox even when it is hidden. It starts unchecked, so only the
            // cancel-checkout context can return true.
            get { return chkApplyToAll.Checked; }
        }
        #endregion

        /// <summary>
        /// AcceptsReturn makes Enter start a new line in the note instead of pressing the OK accept
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.txtNote = new TextBox();
            this.chkApplyToAll = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(8, 8);
            this.lblInfo.Size = new Size(356, 32);
            this.txtNote.Multiline = true;
            this.txtNote.AcceptsReturn = true;
            this.txtNote.Location = new Point(8, 44);
            this.txtNote.Size = new Size(356, 96);
            this.chkApplyToAll.Text = "Apply to all";
            this.chkApplyToAll.Location = new Point(8, 148);
            this.chkApplyToAll.Size = new Size(180, 20);
            this.chkApplyToAll.Visible = false;
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(208, 146);
            this.btnOK.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(289, 146);
            this.btnCancel.Size = new Size(75, 23);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 177);
            this.Controls.AddRange(new Control[] { this.lblInfo, this.txtNote, this.chkApplyToAll, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVersionNote";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
