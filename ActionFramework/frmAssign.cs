/*
 * Lays out a resizable, modal-style dialog with a list view and OK, Cancel and Help buttons, all
 * public so the caller fills the list and reads the choice. Enter triggers OK and Escape triggers
 * Cancel, which returns DialogResult.Cancel.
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
    /// The users the items can be assigned to; Assign fills it and reads the one picked.
    /// </summary>
    public class frmAssign : frmBase
    {
        #region Designer Members

        public UltraListView ulsvPrincipal;
        public UltraButton ubtnOK;
        public UltraButton ubtnCancel;
        public UltraButton ubtnHelp;

        #endregion Designer Members

        #region Constructors

        public frmAssign()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Designer

        private void InitializeComponent()
        {
            this.ulsvPrincipal = new UltraListView();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.ubtnHelp = new UltraButton();
            this.SuspendLayout();
            // 
            // ulsvPrincipal
            // 
            this.ulsvPrincipal.Location = new Point(12, 12);
            this.ulsvPrincipal.Size = new Size(404, 220);
            this.ulsvPrincipal.View = UltraListViewStyle.List;
            this.ulsvPrincipal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // ubtnOK
            // 
            this.ubtnOK.Location = new Point(179, 244);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Location = new Point(260, 244);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Location = new Point(341, 244);
            this.ubtnHelp.Size = new Size(75, 23);
            this.ubtnHelp.Text = "Help";
            this.ubtnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // 
            // frmAssign
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(428, 279);
            this.MinimumSize = new Size(444, 317);
            this.Controls.Add(this.ulsvPrincipal);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnHelp);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Assign";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
