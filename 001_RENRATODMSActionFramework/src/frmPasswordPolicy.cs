using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Tells the user which password rule (age, length, logon attempts) applies; OK or Cancel.
    /// </summary>
    public class frmPasswordPolicy : frmBase
    {
        #region Designer Members

        private UltraLabel ulblPolicy;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        public frmPasswordPolicy(PasswordPolicyType pePasswordPolicyType)
        {
            InitializeComponent();

            switch (pePasswordPolicyType)
            {
                case PasswordPolicyType.PasswordAge: ulblPolicy.Text = "Your password has reached its maximum age and must be changed."; break;
                case PasswordPolicyType.PasswordLength: ulblPolicy.Text = "Your password does not have the length the password policy requires."; break;
                case PasswordPolicyType.LogonAttempts: ulblPolicy.Text = "The number of failed logon attempts the password policy allows has been reached."; break;
            }
        }

        #endregion Constructors

        #region Designer

        private void InitializeComponent()
        {
            this.ulblPolicy = new UltraLabel();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblPolicy
            // 
            this.ulblPolicy.Location = new Point(12, 12);
            this.ulblPolicy.Size = new Size(296, 40);
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Location = new Point(152, 60);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(233, 60);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmPasswordPolicy
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(322, 95);
            this.Controls.Add(this.ulblPolicy);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password Policy";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
