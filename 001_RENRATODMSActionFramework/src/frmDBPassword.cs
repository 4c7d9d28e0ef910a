using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Asks for the database server's user name and password when a connector is marked for
    /// interactive login; the caller reads DBUserName and DBPassword.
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

        /// <summary>The database type names the server in the title.</summary>
        public frmDBPassword(idms20.DBTypeEnum peDBType)
        {
            InitializeComponent();

            switch (peDBType)
            {
                case idms20.DBTypeEnum.dqtMSAccessDB: this.Text = "Microsoft Access Database Login"; break;
                case idms20.DBTypeEnum.dqtMSSQLServerDB: this.Text = "SQL Server Database Login"; break;
                case idms20.DBTypeEnum.dqtMySQLDB: this.Text = "MySQL Database Login"; break;
            }
        }

        #endregion Constructors

        #region Properties

        public string DBUserName
        {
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
            this.ulblUserName.Location = new Point(12, 15);
            this.ulblUserName.Size = new Size(90, 20);
            this.ulblUserName.Text = "User Name";
            // 
            // ulblPassword
            // 
            this.ulblPassword.Location = new Point(12, 45);
            this.ulblPassword.Size = new Size(90, 20);
            this.ulblPassword.Text = "Password";
            // 
            // utxtUserName
            // 
            this.utxtUserName.Location = new Point(108, 12);
            this.utxtUserName.Size = new Size(200, 21);
            // 
            // utxtPassword
            // 
            this.utxtPassword.Location = new Point(108, 42);
            this.utxtPassword.Size = new Size(200, 21);
            this.utxtPassword.PasswordChar = '*';
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Location = new Point(152, 78);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(233, 78);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmDBPassword
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(322, 113);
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
            this.Text = "Database Login";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
