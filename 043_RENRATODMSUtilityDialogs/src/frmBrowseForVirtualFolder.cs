using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.UtilityDialogs
{
    /// <summary>
    /// The folder picker that BrowseForVirtualFolder fills and drives: the folder tree, the search
    /// box with its find button, and Create New, OK and Cancel.
    /// </summary>
    public class frmBrowseForVirtualFolder : frmBase
    {
        #region Controls
        public UltraTextEditor utxtSearch;
        public UltraTree utrvFolders;
        public UltraButton ubtnCreateNew;
        public UltraButton ubtnOK;
        public UltraButton ubtnCancel;
        #endregion

        #region Constructor(s)
        public frmBrowseForVirtualFolder()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            this.utxtSearch = new UltraTextEditor();
            this.utrvFolders = new UltraTree();
            this.ubtnCreateNew = new UltraButton();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            this.utxtSearch.ButtonsRight.Add(new EditorButton("Find"));
            this.utxtSearch.Location = new Point(8, 8);
            this.utxtSearch.Size = new Size(316, 21);
            this.utxtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.utrvFolders.Location = new Point(8, 36);
            this.utrvFolders.Size = new Size(316, 280);
            this.utrvFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ubtnCreateNew.Text = "Create New";
            this.ubtnCreateNew.Location = new Point(8, 324);
            this.ubtnCreateNew.Size = new Size(85, 23);
            this.ubtnCreateNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ubtnOK.Text = "OK";
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Enabled = false;
            this.ubtnOK.Location = new Point(168, 324);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(249, 324);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(332, 355);
            this.Controls.AddRange(new Control[] { this.utxtSearch, this.utrvFolders, this.ubtnCreateNew, this.ubtnOK, this.ubtnCancel });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrowseForVirtualFolder";
            this.Text = "Browse for Folder";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
