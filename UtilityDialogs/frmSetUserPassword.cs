/*
 * Collects a new password for one user, typed twice into masked boxes under the read-only user
 * name. OK is not a dialog-result button: its click handler compares the two entries and only then
 * sets DialogResult.OK, which closes the modal form. Cancel and Esc close it with Cancel. The
 * caller reads NewPassword afterwards.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.UtilityDialogs
{
    /// <summary>
    /// Asks a user for a new password, typed twice. It ends with OK only when both entries match;
    /// the caller reads NewPassword and sets it.
    /// </summary>
    public class frmSetUserPassword : frmBase
    {
        #region Designer Members

        private UltraLabel ulblUserName;
        private UltraLabel ulblNewPassword;
        private UltraLabel ulblConfirmPassword;
        private UltraTextEditor utxtUserName;
        private UltraTextEditor utxtNewPassword;
        private UltraTextEditor utxtConfirmPassword;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        /// <summary>
        /// The user's name is shown read-only. The password is set by the caller, so the wrapper,
        /// the user's ID and the last flag (false from the login form, which already holds the old
        /// password) are not used by the form itself.
        /// </summary>
        public frmSetUserPassword(SDKWrapper poSDKWrapper, int piUserID, string psUserName, bool pbAskOldPassword)
        {
            InitializeComponent();

            utxtUserName.Text = psUserName;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The password as typed, once the form has closed with OK.
        /// </summary>
        public string NewPassword
        {
            // Reads the first box only. After OK it equals the confirmation box; after Cancel it
            // may hold a partial entry.
            get { return utxtNewPassword.Text; }
        }

        #endregion Properties

        #region Events

        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // The form stays open until both entries match.
            if (utxtNewPassword.Text != utxtConfirmPassword.Text)
            {
                // Returning without setting DialogResult keeps the form open for retyping. The
                // comparison is exact and case-sensitive, and two empty boxes count as a match.
                MessageBox.Show(this, StringRes.PasswordNotConfirmed, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        #endregion Events

        #region Designer

        /// <summary>
        /// AcceptButton makes Enter run the same matching check as a click on OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.ulblUserName = new UltraLabel();
            this.ulblNewPassword = new UltraLabel();
            this.ulblConfirmPassword = new UltraLabel();
            this.utxtUserName = new UltraTextEditor();
            this.utxtNewPassword = new UltraTextEditor();
            this.utxtConfirmPassword = new UltraTextEditor();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblUserName
            // 
            this.ulblUserName.Location = new System.Drawing.Point(12, 15);
            this.ulblUserName.Size = new System.Drawing.Size(110, 20);
            this.ulblUserName.Text = "User Name";
            // 
            // ulblNewPassword
            // 
            this.ulblNewPassword.Location = new System.Drawing.Point(12, 45);
            this.ulblNewPassword.Size = new System.Drawing.Size(110, 20);
            this.ulblNewPassword.Text = "New Password";
            // 
            // ulblConfirmPassword
            // 
            this.ulblConfirmPassword.Location = new System.Drawing.Point(12, 75);
            this.ulblConfirmPassword.Size = new System.Drawing.Size(110, 20);
            this.ulblConfirmPassword.Text = "Confirm Password";
            // 
            // utxtUserName
            // 
            this.utxtUserName.Location = new System.Drawing.Point(128, 12);
            this.utxtUserName.Size = new System.Drawing.Size(180, 21);
            this.utxtUserName.ReadOnly = true;
            // 
            // utxtNewPassword
            // 
            this.utxtNewPassword.Location = new System.Drawing.Point(128, 42);
            this.utxtNewPassword.Size = new System.Drawing.Size(180, 21);
            this.utxtNewPassword.PasswordChar = '*';
            // 
            // utxtConfirmPassword
            // 
            this.utxtConfirmPassword.Location = new System.Drawing.Point(128, 72);
            this.utxtConfirmPassword.Size = new System.Drawing.Size(180, 21);
            this.utxtConfirmPassword.PasswordChar = '*';
            // 
            // ubtnOK
            // 
            this.ubtnOK.Location = new System.Drawing.Point(152, 108);
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(233, 108);
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmSetUserPassword
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(322, 143);
            this.Controls.Add(this.ulblUserName);
            this.Controls.Add(this.ulblNewPassword);
            this.Controls.Add(this.ulblConfirmPassword);
            this.Controls.Add(this.utxtUserName);
            this.Controls.Add(this.utxtNewPassword);
            this.Controls.Add(this.utxtConfirmPassword);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Set Password";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
