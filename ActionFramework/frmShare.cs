/*
 * Lays out the share dialog with public controls for the caller to drive. At the top are the user
 * list and its buttons, then an Advanced button. Below is a permissions grid inside a group box
 * that starts 1 pixel high, which keeps it hidden until its height is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Who the items are shared with (left) and, under Advanced, the permissions each one gets.
    /// Share fills and reads it; opening Advanced grows the panel and the form downwards.
    /// </summary>
    public class frmShare : frmBase
    {
        #region Designer Members

        public UltraListView ulsvUserList;
        public UltraButton ubtnAdd;
        public UltraButton ubtnRemove;
        public UltraButton ubtnRemoveAll;
        public UltraButton ubtnAdvanced;
        public UltraGroupBox ugpbxAdvanced;
        public UltraGrid ugPrivileges;
        public UltraButton ubtnOK;
        public UltraButton ubtnCancel;
        public UltraButton ubtnHelp;

        #endregion Designer Members

        #region Constructors

        public frmShare()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Designer

        /// <summary>
        /// The maximum height allows 200 pixels of growth. OK, Cancel and Help are anchored to the
        /// bottom and follow its edge, while the top-anchored user list keeps its height.
        /// </summary>
        private void InitializeComponent()
        {
            this.ulsvUserList = new UltraListView();
            this.ubtnAdd = new UltraButton();
            this.ubtnRemove = new UltraButton();
            this.ubtnRemoveAll = new UltraButton();
            this.ubtnAdvanced = new UltraButton();
            this.ugpbxAdvanced = new UltraGroupBox();
            this.ugPrivileges = new UltraGrid();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.ubtnHelp = new UltraButton();
            this.SuspendLayout();
            // 
            // ulsvUserList
            // 
            this.ulsvUserList.Location = new Point(12, 12);
            this.ulsvUserList.Size = new Size(310, 180);
            this.ulsvUserList.View = UltraListViewStyle.List;
            this.ulsvUserList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // ubtnAdd
            // 
            this.ubtnAdd.Location = new Point(331, 12);
            this.ubtnAdd.Size = new Size(85, 23);
            this.ubtnAdd.Text = "Add...";
            this.ubtnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // 
            // ubtnRemove
            // 
            this.ubtnRemove.Location = new Point(331, 41);
            this.ubtnRemove.Size = new Size(85, 23);
            this.ubtnRemove.Text = "Remove";
            this.ubtnRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // 
            // ubtnRemoveAll
            // 
            this.ubtnRemoveAll.Location = new Point(331, 70);
            this.ubtnRemoveAll.Size = new Size(85, 23);
            this.ubtnRemoveAll.Text = "Remove All";
            this.ubtnRemoveAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // 
            // ubtnAdvanced
            // 
            this.ubtnAdvanced.Location = new Point(12, 200);
            this.ubtnAdvanced.Size = new Size(100, 23);
            this.ubtnAdvanced.Text = "Advanced";
            this.ubtnAdvanced.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // 
            // ugpbxAdvanced
            // 
            this.ugpbxAdvanced.Location = new Point(12, 229);
            this.ugpbxAdvanced.Size = new Size(404, 1);
            this.ugpbxAdvanced.Text = "Permissions";
            this.ugpbxAdvanced.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ugpbxAdvanced.Controls.Add(this.ugPrivileges);
            // 
            // ugPrivileges
            // 
            this.ugPrivileges.Location = new Point(6, 20);
            this.ugPrivileges.Size = new Size(392, 156);
            this.ugPrivileges.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // ubtnOK
            // 
            this.ubtnOK.Location = new Point(179, 238);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Location = new Point(260, 238);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Location = new Point(341, 238);
            this.ubtnHelp.Size = new Size(75, 23);
            this.ubtnHelp.Text = "Help";
            this.ubtnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // frmShare
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(428, 270);
            this.MinimumSize = new Size(444, 308);
            this.MaximumSize = new Size(444, 508);
            this.Controls.Add(this.ulsvUserList);
            this.Controls.Add(this.ubtnAdd);
            this.Controls.Add(this.ubtnRemove);
            this.Controls.Add(this.ubtnRemoveAll);
            this.Controls.Add(this.ubtnAdvanced);
            this.Controls.Add(this.ugpbxAdvanced);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnHelp);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Share";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
