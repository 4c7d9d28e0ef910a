/*
 * Shows each entry of a folder list that is not yet configured as a grid row, with its current
 * path read-only and an editable network path, and on OK writes the entered paths back into that
 * same list. Each row's Tag holds the entry's list index, so the OK handler can find the entry
 * again even though configured entries were skipped. OK first rejects any row whose trimmed path
 * does not start with two backslashes, and only then writes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Lists the folders the multi-user setup could not configure by itself, each with its current
    /// path and the network path to move it to. OK writes the entered paths back into the list.
    /// </summary>
    public class frmMultiUserWizard : frmBase
    {
        #region Members

        private List<MultiUserFolderInfo> moFolderList;

        #endregion Members

        #region Designer Members

        private UltraLabel ulblInstructions;
        private DataGridView dgvFolders;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        public frmMultiUserWizard(ref List<MultiUserFolderInfo> poFolderList)
        {
            InitializeComponent();

            // The form keeps the caller's list object itself, so the paths written on OK are
            // visible to the caller after the dialog closes.
            moFolderList = poFolderList;
            for (int i = 0; i < moFolderList.Count; i++)
            {
                if (moFolderList[i].AlreadyConfigured) continue;
                int liRow = dgvFolders.Rows.Add(moFolderList[i].CurrentFolderPath, moFolderList[i].NewFolderPath);
                // Example: with three entries where entry 1 is already configured, rows 0 and 1
                // get tags 0 and 2.
                dgvFolders.Rows[liRow].Tag = i;
            }
        }

        #endregion Constructors

        #region Events

        /// <summary>Every listed folder needs a network path (\\server\share\...).</summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // Commits a cell that is still being edited, so the text below includes it.
            dgvFolders.EndEdit();
            foreach (DataGridViewRow loRow in dgvFolders.Rows)
            {
                string lsPath = Convert.ToString(loRow.Cells[1].Value).Trim();
                if (!lsPath.StartsWith(@"\\"))
                {
                    MessageBox.Show(this, "Enter a network path (\\\\server\\share\\folder) for " + loRow.Cells[0].Value + ".",
                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Writing starts only after every row has passed, so one rejected entry leaves the
            // whole list unchanged.
            foreach (DataGridViewRow loRow in dgvFolders.Rows)
            {
                int liIndex = (int)loRow.Tag;
                MultiUserFolderInfo loFolder = moFolderList[liIndex];
                loFolder.NewFolderPath = Convert.ToString(loRow.Cells[1].Value).Trim();
                // The entry is stored back so the list holds the new path whether the entry type
                // is a value type or a reference type.
                moFolderList[liIndex] = loFolder;
            }

            this.DialogResult = DialogResult.OK;
        }

        #endregion Events

        #region Designer

        private void InitializeComponent()
        {
            this.ulblInstructions = new UltraLabel();
            this.dgvFolders = new DataGridView();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblInstructions
            // 
            this.ulblInstructions.Location = new Point(12, 12);
            this.ulblInstructions.Size = new Size(504, 20);
            this.ulblInstructions.Text = "Enter the shared network path each folder is to be reached through.";
            // 
            // dgvFolders
            // 
            this.dgvFolders.AllowUserToAddRows = false;
            this.dgvFolders.AllowUserToDeleteRows = false;
            this.dgvFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvFolders.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFolders.Columns.Add("CurrentFolderPath", "Current Folder");
            this.dgvFolders.Columns.Add("NewFolderPath", "Network Path");
            this.dgvFolders.Columns[0].ReadOnly = true;
            this.dgvFolders.Location = new Point(12, 36);
            this.dgvFolders.RowHeadersVisible = false;
            this.dgvFolders.Size = new Size(504, 200);
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnOK.Location = new Point(360, 244);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(441, 244);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmMultiUserWizard
            // 
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(528, 279);
            this.Controls.Add(this.ulblInstructions);
            this.Controls.Add(this.dgvFolders);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Multi-User Configuration Wizard";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
