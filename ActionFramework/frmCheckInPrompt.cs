/*
 * Asks for the local file that a document is checked in from. Check In is enabled only while the
 * typed or browsed path names an existing file. Skip, or pressing Escape, closes the dialog with
 * DialogResult.No, and the caller reads the path from CheckinFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Asks for the local file to check a document in from. No skips the document; the file
    /// chosen is read from CheckinFile.
    /// </summary>
    public class frmCheckInPrompt : frmBase
    {
        #region Private Members
        private Label lblInfo;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnSkip;
        #endregion

        #region Constructor(s)
        public frmCheckInPrompt()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>The file the document is checked in from.</summary>
        public string CheckinFile
        {
            get { return txtFile.Text; }
            // Setting the path raises txtFile_TextChanged, so the Check In button follows a path
            // set by the caller too.
            set { txtFile.Text = value; }
        }
        #endregion

        #region Events
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog loDialog = new OpenFileDialog())
            {
                // Opens the file dialog at the current path and replaces that path only when the
                // dialog returns OK.
                loDialog.FileName = txtFile.Text;
                if (loDialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = loDialog.FileName;
                }
            }
        }

        private void txtFile_TextChanged(object sender, EventArgs e)
        {
            // The check runs on every change, so typing a path enables Check In only once it names
            // an existing file.
            btnOK.Enabled = System.IO.File.Exists(txtFile.Text);
        }
        #endregion

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnSkip = new Button();
            this.SuspendLayout();
            this.lblInfo.Text = "Choose the file to check the document in from.";
            this.lblInfo.Location = new Point(8, 8);
            this.lblInfo.Size = new Size(356, 20);
            this.txtFile.Location = new Point(8, 32);
            this.txtFile.Size = new Size(274, 20);
            this.txtFile.TextChanged += new EventHandler(this.txtFile_TextChanged);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Location = new Point(289, 31);
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOK.Text = "Check In";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(208, 64);
            this.btnOK.Size = new Size(75, 23);
            this.btnSkip.Text = "Skip";
            this.btnSkip.DialogResult = DialogResult.No;
            this.btnSkip.Location = new Point(289, 64);
            this.btnSkip.Size = new Size(75, 23);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnSkip;
            this.ClientSize = new Size(372, 95);
            this.Controls.AddRange(new Control[] { this.lblInfo, this.txtFile, this.btnBrowse, this.btnOK, this.btnSkip });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckInPrompt";
            this.Text = "Check In";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
