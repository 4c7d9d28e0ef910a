/*
 * A modal dialog with two date editors that both start at today, and OK and Cancel buttons that
 * act as the form's accept and cancel buttons. After OK, the caller reads FromDate and ToDate,
 * which turn the editors' values into a whole-day range that includes both ends.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionUIFramework
{
    /// <summary>
    /// Asks the range of event dates the event log shows; the caller reads FromDate and ToDate
    /// after OK.
    /// </summary>
    public class frmEventDateRange : frmBase
    {
        private UltraDateTimeEditor udteFrom;
        private UltraDateTimeEditor udteTo;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        public frmEventDateRange()
        {
            InitializeComponent();
        }

        public DateTime FromDate
        {
            // The time of day is dropped, so the range starts at midnight.
            get { return Convert.ToDateTime(udteFrom.Value).Date; }
        }

        /// <summary>The end of the last day chosen, so that its events are in the range.</summary>
        public DateTime ToDate
        {
            // A To value of any day D at 14:00 gives D 23:59:59.9999999, one tick before the next
            // midnight.
            get { return Convert.ToDateTime(udteTo.Value).Date.AddDays(1).AddTicks(-1); }
        }

        private void InitializeComponent()
        {
            this.udteFrom = new UltraDateTimeEditor();
            this.udteTo = new UltraDateTimeEditor();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            this.udteFrom.Location = new System.Drawing.Point(12, 12);
            this.udteFrom.Size = new System.Drawing.Size(150, 21);
            this.udteFrom.Value = DateTime.Today;
            this.udteTo.Location = new System.Drawing.Point(172, 12);
            this.udteTo.Size = new System.Drawing.Size(150, 21);
            this.udteTo.Value = DateTime.Today;
            this.ubtnOK.Location = new System.Drawing.Point(166, 45);
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnCancel.Location = new System.Drawing.Point(247, 45);
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(334, 80);
            this.Controls.Add(this.udteFrom);
            this.Controls.Add(this.udteTo);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Global.AppName;
            this.Name = "frmEventDateRange";
            this.ResumeLayout(false);
        }
    }
}
