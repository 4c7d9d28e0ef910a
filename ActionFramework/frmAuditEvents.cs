/*
 * Lays out a dialog with a grid of audit events, a logout note, Select All/None buttons and OK,
 * Cancel and Help buttons. All controls are public, so the caller fills the grid and wires the
 * selection buttons. OK and Cancel close the dialog through their DialogResult values, and the
 * anchors keep the grid stretching while the bottom row stays fixed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// The audit events of the system or the database, each with an Enable tick. AuditEvents fills
    /// the grid and, on OK, sends the changed rows; the logout note shows for system events.
    /// </summary>
    public class frmAuditEvents : frmBase
    {
        #region Designer Members

        public UltraGrid ugAuditEvents;
        public UltraLabel ulblLogoutNote;
        public UltraButton ubtnSelectAll;
        public UltraButton ubtnSelectNone;
        public UltraButton ubtnOK;
        public UltraButton ubtnCancel;
        public UltraButton ubtnHelp;

        #endregion Designer Members

        #region Constructors

        public frmAuditEvents()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Designer

        private void InitializeComponent()
        {
            this.ugAuditEvents = new UltraGrid();
            this.ulblLogoutNote = new UltraLabel();
            this.ubtnSelectAll = new UltraButton();
            this.ubtnSelectNone = new UltraButton();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.ubtnHelp = new UltraButton();
            this.SuspendLayout();
            // 
            // ugAuditEvents
            // 
            this.ugAuditEvents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ugAuditEvents.Location = new Point(12, 12);
            this.ugAuditEvents.Size = new Size(404, 260);
            // 
            // ulblLogoutNote
            // 
            this.ulblLogoutNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ulblLogoutNote.Location = new Point(12, 280);
            this.ulblLogoutNote.Size = new Size(404, 20);
            this.ulblLogoutNote.Text = "Changes to system events take effect after you log out and log in again.";
            // 
            // ubtnSelectAll
            // 
            this.ubtnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ubtnSelectAll.Location = new Point(12, 308);
            this.ubtnSelectAll.Size = new Size(75, 23);
            this.ubtnSelectAll.Text = "Select All";
            // 
            // ubtnSelectNone
            // 
            this.ubtnSelectNone.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ubtnSelectNone.Location = new Point(93, 308);
            this.ubtnSelectNone.Size = new Size(75, 23);
            this.ubtnSelectNone.Text = "Select None";
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Location = new Point(179, 308);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(260, 308);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnHelp.Location = new Point(341, 308);
            this.ubtnHelp.Size = new Size(75, 23);
            this.ubtnHelp.Text = "Help";
            // 
            // frmAuditEvents
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(428, 343);
            this.Controls.Add(this.ugAuditEvents);
            this.Controls.Add(this.ulblLogoutNote);
            this.Controls.Add(this.ubtnSelectAll);
            this.Controls.Add(this.ubtnSelectNone);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(444, 381);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Audit Events";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
