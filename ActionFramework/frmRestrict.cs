/*
 * Lays out a resizable dialog with a user list and its buttons. All controls are public and no
 * Click handlers are wired here, so their behaviour comes from the caller.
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
    /// Who the items are restricted from. Restrict fills and reads it.
    /// </summary>
    public class frmRestrict : frmBase
    {
        #region Designer Members

        public UltraListView ulsvUserList;
        public UltraButton ubtnAdd;
        public UltraButton ubtnRemove;
        public UltraButton ubtnRemoveAll;
        public UltraButton ubtnOK;
        public UltraButton ubtnCancel;
        public UltraButton ubtnHelp;

        #endregion Designer Members

        #region Constructors

        public frmRestrict()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Designer

        /// <summary>
        /// OK has no DialogResult, so it closes the form only if a handler does so. The list
        /// stretches with the form, while the buttons keep to the right and bottom edges.
        /// </summary>
        private void InitializeComponent()
        {
            this.ulsvUserList = new UltraListView();
            this.ubtnAdd = new UltraButton();
            this.ubtnRemove = new UltraButton();
            this.ubtnRemoveAll = new UltraButton();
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
            this.ulsvUserList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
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
            // ubtnOK
            // 
            this.ubtnOK.Location = new Point(179, 204);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Location = new Point(260, 204);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Location = new Point(341, 204);
            this.ubtnHelp.Size = new Size(75, 23);
            this.ubtnHelp.Text = "Help";
            this.ubtnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // frmRestrict
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(428, 239);
            this.MinimumSize = new Size(444, 277);
            this.Controls.Add(this.ulsvUserList);
            this.Controls.Add(this.ubtnAdd);
            this.Controls.Add(this.ubtnRemove);
            this.Controls.Add(this.ubtnRemoveAll);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnHelp);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Restrict";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
