/*
 * Shows a borderless sign-in dialog over a background image and closes it with OK only when Login
 * reports an open session. The constructor uses registration info, impersonation mode and install
 * type to decide whether the evaluation notes show and whether the view-only box is shown, checked
 * or locked. The Login button handler rejects a blank user name and then calls Login. Login either
 * signs in directly through the SDK wrapper or opens a service session and impersonates, then
 * enforces any required password change before reporting success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.Misc;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UtilityDialogs;
using idms20;
using Infragistics.Win.FormattedLinkLabel;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Login dialog. It ends with OK only after a successful sign-in, including any password change
    /// that was required.
    /// </summary>
    public class frmLogin : frmBase
    {
        /// <summary>
        /// The wrapper passed in by the caller; Login opens its session, and the caller keeps using
        /// it after the dialog returns OK.
        /// </summary>
        private SDKWrapper moSDKWrapper;
        /// <summary>
        /// Set once in the constructor; it decides both how the view-only box is set up and which
        /// sign-in branch Login takes.
        /// </summary>
        private bool mbImpersonateUser;
        private IContainer components;
        private UltraLabel ulblUserName;
        private UltraLabel ulblPassword;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtUserName;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPassword;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkLoginWithViewOnly;
        public UltraButton ubtnLogin;
        private UltraButton ubtnCancel;
        private UltraFormattedLinkLabel uflblEvalNote;
        private UltraFormattedLinkLabel uflblEvalNote2;

        public frmLogin(SDKWrapper poSDKWrapper, bool pbImpersonateUser)
        {
            InitializeComponent();

            this.BackgroundImageLayout = ImageLayout.Center;
            // The image is read from the application's image folder while the form is built, so a
            // missing file makes File.OpenRead throw out of the constructor.
            this.BackgroundImage = Image.FromStream(System.IO.File.OpenRead(Global.AppImagesFolder + @"\_other\login.png"));

            moSDKWrapper = poSDKWrapper;

            // Unregistered copies show both notes; the first one's link fills in the default
            // credentials.
            if (!moSDKWrapper.RegInfo.IsRegisteredCopy())
            {
                uflblEvalNote.Visible = true;
                uflblEvalNote2.Visible = true;
            }
            else
            {
                uflblEvalNote.Visible = false;
                uflblEvalNote2.Visible = false;
            }

            mbImpersonateUser = pbImpersonateUser;
            if (mbImpersonateUser)
            {
                // An impersonated login never takes the view-only option.
                uchkLoginWithViewOnly.Checked = false;
                uchkLoginWithViewOnly.Visible = false;
            }
            else
            {
                // if RegInfo.ViewOnlyUserCount == -1, don't allow login with view only access
                if (moSDKWrapper.RegInfo.ViewOnlyUserCount == -1)
                {
                    uchkLoginWithViewOnly.Checked = false;
                    uchkLoginWithViewOnly.Visible = false;
                }

                // if Pocket PC just enforce it as View Only user
                if (Global.InstallType == global::RENRATO.DMS.Globals.InstallType.RemovableMedia)
                {
                    // This runs after the -1 check, so on Pocket PC the box ends checked even when
                    // that check hid it.
                    uchkLoginWithViewOnly.Checked = true;
                    // Disabled so the user cannot untick it; Login then passes true to the SDK.
                    uchkLoginWithViewOnly.Enabled = false;
                }
            }
        }

        private bool Login()
        {
            bool lbLoggedIn = false;

            try
            {
                // If impersonate user, use the servicelogin first then impersonate
                if (mbImpersonateUser)
                {
                    // Impersonation needs a service session, so ServiceLogin comes first. If
                    // impersonation fails, that session is logged out.
                    moSDKWrapper.ServiceLogin();
                    // ImpersonateUser reports failure through its return value, so that case is
                    // handled here rather than in the catch block.
                    lbLoggedIn = moSDKWrapper.ImpersonateUser(utxtUserName.Text, utxtPassword.Text);
                    if (!lbLoggedIn)
                    {
                        MessageBox.Show(this, Global.R1(StringRes.LoginFailed1, Global.AppName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        moSDKWrapper.Logout();
                    }
                }
                else
                {
                    // The next line assumes success, so a failed login has to surface as a
                    // lanromexException caught below.
                    moSDKWrapper.Login(utxtUserName.Text, utxtPassword.Text, uchkLoginWithViewOnly.Checked);
                    lbLoggedIn = true;
                }

                // Declining the prompt, cancelling the dialog or a failed change all log the user
                // out. No session survives without the new password.
                if (lbLoggedIn && moSDKWrapper.LoggedInUser.ChangePasswordForNextLogin)
                {
                    bool lbChangedPassword = false;
                    // The prompt appears only once a session exists; answering No leaves
                    // lbChangedPassword false, which leads to the logout below.
                    if (MessageBox.Show(this, StringRes.RequiredToChangePassword, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The dialog gets the signed-in user's id and name from the wrapper, not
                        // the typed text.
                        frmSetUserPassword oFrm = new frmSetUserPassword(moSDKWrapper, moSDKWrapper.LoggedInUser.UserID, moSDKWrapper.LoggedInUser.UserName, false);
                        if (oFrm.ShowDialog(this) == DialogResult.OK)
                        {
                            // The old password is the one typed into this form.
                            lbChangedPassword = moSDKWrapper.ChangeLoggedInUserPassword(utxtPassword.Text, oFrm.NewPassword);
                        }
                    }
                    if (!lbChangedPassword)
                    {
                        moSDKWrapper.Logout();
                        lbLoggedIn = false;
                    }
                }

                // True here means a session is open and no password change is still pending.
                return lbLoggedIn;
            }
            catch (lanromexException e1)
            {
                // lbLoggedIn is true at this point only if the exception was thrown after a
                // sign-in step had already succeeded.
                ErrorDisplay.ShowError(e1);
                // Log out only if a session was opened before the error, for example during the
                // password change.
                if (lbLoggedIn)
                {
                    moSDKWrapper.Logout();
                }
                return false;
            }
        }

        private void ubtnLogin_Click(object sender, EventArgs e)
        {
            // The Login button carries no DialogResult: a modal form whose result was set closes
            // under Mono even when the click handler resets it. The form stays open on validation
            // or login failure and closes with OK only below.
            this.DialogResult = DialogResult.None;

            // Blank or whitespace-only names are rejected here, but the untrimmed text is what
            // gets sent.
            string lsUserName = utxtUserName.Text.Trim();
            if (lsUserName.Length == 0)
            {
                MessageBox.Show(StringRes.EnterUserNameToLogin, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Login shows its own messages on failure, so nothing more is shown here, and the form
            // stays open for another try.
            if (Login())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void uflblEvalNote_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            // The link target is "#". Clicking only fills in the default credentials.
            e.AddToVisitedLinks = false;
            e.OpenLink = false;
            // Only the two text boxes are filled in; the user still has to press Login.
            utxtUserName.Text = "superadmin";
            utxtPassword.Text = "superadmin";
        }

        /// <summary>
        /// Releases the designer's component container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Login is the AcceptButton, so Enter runs the click handler. Cancel is
        /// the CancelButton with DialogResult Cancel, so Escape or a click closes the form with
        /// Cancel without calling the wrapper.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ulblUserName = new Infragistics.Win.Misc.UltraLabel();
            this.ulblPassword = new Infragistics.Win.Misc.UltraLabel();
            this.utxtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uchkLoginWithViewOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ubtnLogin = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.uflblEvalNote = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.uflblEvalNote2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // ulblUserName
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.White;
            this.ulblUserName.Appearance = appearance1;
            this.ulblUserName.AutoSize = true;
            this.ulblUserName.Location = new System.Drawing.Point(214, 54);
            this.ulblUserName.Name = "ulblUserName";
            this.ulblUserName.Size = new System.Drawing.Size(63, 15);
            this.ulblUserName.TabIndex = 8;
            this.ulblUserName.Text = "User Name:";
            // 
            // ulblPassword
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.ulblPassword.Appearance = appearance2;
            this.ulblPassword.AutoSize = true;
            this.ulblPassword.Location = new System.Drawing.Point(221, 81);
            this.ulblPassword.Name = "ulblPassword";
            this.ulblPassword.Size = new System.Drawing.Size(55, 15);
            this.ulblPassword.TabIndex = 9;
            this.ulblPassword.Text = "Password:";
            // 
            // utxtUserName
            // 
            this.utxtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtUserName.Location = new System.Drawing.Point(284, 50);
            this.utxtUserName.Name = "utxtUserName";
            this.utxtUserName.Size = new System.Drawing.Size(255, 22);
            this.utxtUserName.TabIndex = 10;
            // 
            // utxtPassword
            // 
            this.utxtPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtPassword.Location = new System.Drawing.Point(284, 77);
            this.utxtPassword.Name = "utxtPassword";
            this.utxtPassword.PasswordChar = '*';
            this.utxtPassword.Size = new System.Drawing.Size(255, 22);
            this.utxtPassword.TabIndex = 11;
            // 
            // uchkLoginWithViewOnly
            // 
            appearance3.ForeColor = System.Drawing.Color.White;
            this.uchkLoginWithViewOnly.Appearance = appearance3;
            this.uchkLoginWithViewOnly.BackColor = System.Drawing.Color.Transparent;
            this.uchkLoginWithViewOnly.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkLoginWithViewOnly.GlyphStyle = Infragistics.Win.GlyphStyle.CheckBox3D;
            this.uchkLoginWithViewOnly.Location = new System.Drawing.Point(284, 105);
            this.uchkLoginWithViewOnly.Name = "uchkLoginWithViewOnly";
            this.uchkLoginWithViewOnly.Size = new System.Drawing.Size(179, 20);
            this.uchkLoginWithViewOnly.TabIndex = 12;
            this.uchkLoginWithViewOnly.Text = "Login with view-only access";
            // 
            // ubtnLogin
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ubtnLogin.Appearance = appearance4;
            this.ubtnLogin.Location = new System.Drawing.Point(383, 156);
            this.ubtnLogin.Margin = new System.Windows.Forms.Padding(0);
            this.ubtnLogin.Name = "ubtnLogin";
            this.ubtnLogin.Size = new System.Drawing.Size(75, 23);
            this.ubtnLogin.TabIndex = 13;
            this.ubtnLogin.Text = "&Login";
            this.ubtnLogin.Click += new System.EventHandler(this.ubtnLogin_Click);
            // 
            // ubtnCancel
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ubtnCancel.Appearance = appearance5;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(464, 156);
            this.ubtnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 14;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // uflblEvalNote
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ForeColor = System.Drawing.Color.White;
            this.uflblEvalNote.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.uflblEvalNote.LinkAppearance = appearance7;
            this.uflblEvalNote.Location = new System.Drawing.Point(284, 128);
            this.uflblEvalNote.Name = "uflblEvalNote";
            this.uflblEvalNote.Size = new System.Drawing.Size(231, 15);
            this.uflblEvalNote.TabIndex = 15;
            this.uflblEvalNote.TabStop = true;
            this.uflblEvalNote.Value = "<a href=\"#\">Click here</a> to use the default login information.";
            this.uflblEvalNote.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.uflblEvalNote_LinkClicked);
            // 
            // uflblEvalNote2
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.uflblEvalNote2.Appearance = appearance8;
            appearance9.ForeColor = System.Drawing.Color.White;
            this.uflblEvalNote2.LinkAppearance = appearance9;
            this.uflblEvalNote2.Location = new System.Drawing.Point(192, 220);
            this.uflblEvalNote2.Name = "uflblEvalNote2";
            this.uflblEvalNote2.Size = new System.Drawing.Size(350, 16);
            this.uflblEvalNote2.TabIndex = 16;
            this.uflblEvalNote2.TabStop = true;
            this.uflblEvalNote2.Value = "By default, both the user name and password are set as superadmin.";
            // 
            // frmLogin
            // 
            this.AcceptButton = this.ubtnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(550, 260);
            this.Controls.Add(this.uflblEvalNote2);
            this.Controls.Add(this.uflblEvalNote);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnLogin);
            this.Controls.Add(this.uchkLoginWithViewOnly);
            this.Controls.Add(this.utxtPassword);
            this.Controls.Add(this.utxtUserName);
            this.Controls.Add(this.ulblPassword);
            this.Controls.Add(this.ulblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
