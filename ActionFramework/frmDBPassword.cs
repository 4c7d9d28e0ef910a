/*
 * Collects a database user name and password in two text boxes, and the password box masks its
 * input with '*'. The title shows the database type passed to the constructor. Both OK and Cancel
 * close the dialog through their DialogResult values.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using idms20;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Asks the user name and password of a database whose connector asks for them at every
    /// opening. The caller reads DBUserName and DBPassword once the form has closed with OK.
    /// </summary>
    public class frmDBPassword : frmBase
    {
        #region Designer Members

        private UltraLabel ulblUserName;
        private UltraLabel ulblPassword;
        private UltraTextEditor utxtUserName;
        private UltraTextEditor utxtPassword;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        /// <summary>
        /// The database's type names the server whose login is asked for in the title.
        /// </summary>
        public frmDBPassword(DBTypeEnum peDBType)
        {
            InitializeComponent();

            // Uses the enum member's name as it stands, for example Global.AppName followed by " -
            // " and the value's ToString().
            this.Text = Global.AppName + " - " + peDBType.ToString();
        }

        #endregion Constructors

        #region Properties

        public string DBUserName
        {
            // Raw text with no trimming or validation; it is an empty string when nothing was
            // typed.
            get { return utxtUserName.Text; }
        }

        public string DBPassword
        {
            get { return utxtPassword.Text; }
        }

        #endregion Properties

        #region Designer

        private void InitializeComponent()
        {
            this.ulblUserName = new UltraLabel();
            this.ulblPassword = new UltraLabel();
            this.utxtUserName = new UltraTextEditor();
            this.utxtPassword = new UltraTextEditor();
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
            // ulblPassword
            // 
            this.ulblPassword.Location = new System.Drawing.Point(12, 45);
            this.ulblPassword.Size = new System.Drawing.Size(110, 20);
            this.ulblPassword.Text = "Password";
            // 
            // utxtUserName
            // 
            this.utxtUserName.Location = new System.Drawing.Point(128, 12);
            this.utxtUserName.Size = new System.Drawing.Size(180, 21);
            // 
            // utxtPassword
            // 
            this.utxtPassword.Location = new System.Drawing.Point(128, 42);
            this.utxtPassword.Size = new System.Drawing.Size(180, 21);
            this.utxtPassword.PasswordChar = '*';
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point(152, 78);
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.Text = "OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(233, 78);
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmDBPassword
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(322, 114);
            this.Controls.Add(this.ulblUserName);
            this.Controls.Add(this.ulblPassword);
            this.Controls.Add(this.utxtUserName);
            this.Controls.Add(this.utxtPassword);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
