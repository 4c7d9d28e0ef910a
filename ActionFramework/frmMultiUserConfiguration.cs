/*
 * Shows a progress window with a status label, a progress bar, a read-only vertically scrolling
 * log that grows with the window, and a Close button. The form never writes to these controls
 * itself; callers fill them through the public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinProgressBar;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// The multi-user setup's progress window: status line, progress bar and log, which
    /// MultiUserConfig writes to; Close is enabled once it is done.
    /// </summary>
    public class frmMultiUserConfiguration : frmBase
    {
        #region Designer Members

        /// <summary>
        /// These fields are public so the caller can set status text, progress values and log lines
        /// directly.
        /// </summary>
        public UltraLabel ulblStatus;
        public UltraProgressBar upbStatus;
        public UltraTextEditor utxtLog;
        public UltraButton ubtnClose;

        #endregion Designer Members

        #region Constructors

        public frmMultiUserConfiguration()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// This is the form's only handler, hooked up in InitializeComponent.
        /// </summary>
        private void ubtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Events

        #region Designer

        private void InitializeComponent()
        {
            this.ulblStatus = new UltraLabel();
            this.upbStatus = new UltraProgressBar();
            this.utxtLog = new UltraTextEditor();
            this.ubtnClose = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblStatus
            // 
            this.ulblStatus.Location = new Point(12, 12);
            this.ulblStatus.Size = new Size(404, 20);
            // 
            // upbStatus
            // 
            this.upbStatus.Location = new Point(12, 36);
            this.upbStatus.Size = new Size(404, 20);
            // 
            // utxtLog
            // 
            this.utxtLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.utxtLog.Location = new Point(12, 64);
            this.utxtLog.Multiline = true;
            this.utxtLog.ReadOnly = true;
            this.utxtLog.Scrollbars = ScrollBars.Vertical;
            this.utxtLog.Size = new Size(404, 200);
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ubtnClose.Location = new Point(341, 272);
            this.ubtnClose.Size = new Size(75, 23);
            this.ubtnClose.Text = "Close";
            this.ubtnClose.Click += new EventHandler(this.ubtnClose_Click);
            // 
            // frmMultiUserConfiguration
            // 
            this.ClientSize = new Size(428, 307);
            this.Controls.Add(this.ulblStatus);
            this.Controls.Add(this.upbStatus);
            this.Controls.Add(this.utxtLog);
            this.Controls.Add(this.ubtnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Multi-User Configuration";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
