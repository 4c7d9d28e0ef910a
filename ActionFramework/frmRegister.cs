using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// The registration form the About box opens. No licence key is taken here: the form says so
    /// and closes with Cancel, so the copy stays unregistered.
    /// </summary>
    public class frmRegister : frmBase
    {
        #region Designer Members

        private UltraLabel ulblMessage;
        private UltraButton ubtnClose;

        #endregion Designer Members

        #region Constructors

        /// <summary>The flag and the two counts the About box passes are not used: no key is read.</summary>
        public frmRegister(bool pbExpired, int piDaysLeft, int piUserCount)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Designer

        private void InitializeComponent()
        {
            this.ulblMessage = new UltraLabel();
            this.ubtnClose = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblMessage
            // 
            this.ulblMessage.Location = new Point(12, 12);
            this.ulblMessage.Size = new Size(296, 40);
            this.ulblMessage.Text = "This copy is not registered. Registration keys are not taken in this build.";
            // 
            // ubtnClose
            // 
            this.ubtnClose.DialogResult = DialogResult.Cancel;
            this.ubtnClose.Location = new Point(233, 60);
            this.ubtnClose.Size = new Size(75, 23);
            this.ubtnClose.Text = "Close";
            // 
            // frmRegister
            // 
            this.AcceptButton = this.ubtnClose;
            this.CancelButton = this.ubtnClose;
            this.ClientSize = new Size(322, 95);
            this.Controls.Add(this.ulblMessage);
            this.Controls.Add(this.ubtnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Register";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
