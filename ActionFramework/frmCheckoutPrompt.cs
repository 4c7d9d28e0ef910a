/*
 * Asks for the folder to check documents out to, starting from the path given by the caller. The
 * text box can be typed in or filled from a folder browser, and OK is enabled while the text is
 * not blank. The caller reads SelectedFolderPath after the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Asks for the folder to check documents out to, starting from the given one. Cancel stops
    /// the check-out; the folder chosen is read from SelectedFolderPath.
    /// </summary>
    public class frmCheckoutPrompt : frmBase
    {
        #region Private Members
        private Label lblInfo;
        private TextBox txtFolder;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region Constructor(s)
        public frmCheckoutPrompt(string psFolderPath)
        {
            InitializeComponent();
            txtFolder.Text = psFolderPath;
        }
        #endregion

        #region Properties
        /// <summary>The folder the documents are checked out to.</summary>
        public string SelectedFolderPath
        {
            // Returns the text exactly as typed; only its trimmed length was checked, so leading
            // or trailing spaces are kept.
            get { return txtFolder.Text; }
        }
        #endregion

        #region Events
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog loDialog = new FolderBrowserDialog())
            {
                // The browser opens at the current text and changes it only when the user confirms
                // with OK.
                loDialog.SelectedPath = txtFolder.Text;
                if (loDialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = loDialog.SelectedPath;
                }
            }
        }

        private void txtFolder_TextChanged(object sender, EventArgs e)
        {
            // A path of spaces alone counts as blank, while any other text enables OK even if that
            // folder does not exist.
            btnOK.Enabled = txtFolder.Text.Trim().Length > 0;
        }
        #endregion

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.txtFolder = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblInfo.Text = "Check the documents out to this folder:";
            this.lblInfo.Location = new Point(8, 8);
            this.lblInfo.Size = new Size(356, 20);
            this.txtFolder.Location = new Point(8, 32);
            this.txtFolder.Size = new Size(274, 20);
            this.txtFolder.TextChanged += new EventHandler(this.txtFolder_TextChanged);
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Location = new Point(289, 31);
            this.btnBrowse.Size = new Size(75, 23);
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(208, 64);
            this.btnOK.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(289, 64);
            this.btnCancel.Size = new Size(75, 23);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 95);
            this.Controls.AddRange(new Control[] { this.lblInfo, this.txtFolder, this.btnBrowse, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckoutPrompt";
            this.Text = "Check Out";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
