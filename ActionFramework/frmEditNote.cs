/*
 * Edits a note's text in a multiline box that starts with the given text. OK and Cancel close the
 * dialog through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Edits the text of a note, starting from the given text; OK keeps it in NoteText.
    /// </summary>
    public class frmEditNote : frmBase
    {
        #region Private Members
        private TextBox txtNote;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor(s)
        public frmEditNote(string psNoteText)
        {
            InitializeComponent();
            txtNote.Text = psNoteText;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Holds the current text even after Cancel, so the caller must check DialogResult before
        /// keeping it.
        /// </summary>
        public string NoteText
        {
            get { return txtNote.Text; }
        }
        #endregion

        private void InitializeComponent()
        {
            this.txtNote = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.txtNote.Multiline = true;
            this.txtNote.ScrollBars = ScrollBars.Vertical;
            this.txtNote.Location = new Point(8, 8);
            this.txtNote.Size = new Size(356, 132);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(208, 146);
            this.btnOK.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(289, 146);
            this.btnCancel.Size = new Size(75, 23);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 177);
            this.Controls.AddRange(new Control[] { this.txtNote, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditNote";
            this.Text = "Note";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
