/*
 * Lays out the folder picker's controls without handlers of its own, so its public fields are
 * wired and filled from outside. OK starts disabled and closes with DialogResult.OK; Cancel and
 * Esc close with Cancel.
 */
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
    /// Picks a virtual folder: a search box with a Find button, the folder tree and a button to
    /// make a new folder. BrowseForVirtualFolder fills the tree and handles the controls.
    /// </summary>
    public class frmBrowseForVirtualFolder : frmBase
    {
        #region Designer Members

        public UltraTextEditor utxtSearch;
        /// <summary>
        /// HideSelection is false, so the chosen folder stays highlighted while focus is on the
        /// search box or a button.
        /// </summary>
        public UltraTree utrvFolders;
        public UltraButton ubtnCreateNew;
        public UltraButton ubtnOK;
        public UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        public frmBrowseForVirtualFolder()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Designer

        private void InitializeComponent()
        {
            EditorButton loFindButton = new EditorButton("Find");
            this.utxtSearch = new UltraTextEditor();
            this.utrvFolders = new UltraTree();
            this.ubtnCreateNew = new UltraButton();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // utxtSearch
            // 
            loFindButton.Text = "Find";
            this.utxtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.utxtSearch.ButtonsRight.Add(loFindButton);
            this.utxtSearch.Location = new Point(12, 12);
            this.utxtSearch.Size = new Size(304, 21);
            // 
            // utrvFolders
            // 
            this.utrvFolders.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.utrvFolders.HideSelection = false;
            this.utrvFolders.Location = new Point(12, 40);
            this.utrvFolders.Size = new Size(304, 280);
            // 
            // ubtnCreateNew
            // 
            this.ubtnCreateNew.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ubtnCreateNew.Location = new Point(12, 328);
            this.ubtnCreateNew.Size = new Size(85, 23);
            this.ubtnCreateNew.Text = "New Folder";
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Enabled = false;
            this.ubtnOK.Location = new Point(160, 328);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(241, 328);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmBrowseForVirtualFolder
            // 
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(328, 363);
            this.Controls.Add(this.utxtSearch);
            this.Controls.Add(this.utrvFolders);
            this.Controls.Add(this.ubtnCreateNew);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(344, 401);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Browse for Folder";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
