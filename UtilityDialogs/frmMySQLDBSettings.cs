/*
 * A modal dialog edits the server, port, user name, password and remember flag of a MySQL database
 * connector. The caller sets ConnectionInfo before showing the form, and Load copies that
 * connector into the controls. OK validates the fields and then writes them back into the same
 * connector, or into a new one if none was given. Test checks the typed settings on a separate
 * connector and leaves the shared field as it was. The server list is filled lazily from a network
 * enumeration the first time the combo drops down.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using RENRATO.DMS.Globals;
using System.Data.Sql;

using idms20;


namespace RENRATO.DMS.UtilityDialogs
{
    /// <summary>
    /// Summary description for frmMySQLDBSettings.
    /// The only reason this class has to exist is because .Net doesn't natively support MySQL database SELECTION.
    /// </summary>
    public class frmMySQLDBSettings : frmBase
    {
        /// <summary>
        /// Holds the connector this dialog reads on Load and writes on OK; it is null until the
        /// caller sets ConnectionInfo or OK creates one. ubtnTest_Click swaps it out while a test
        /// runs and puts it back afterwards.
        /// </summary>
        private idms20.CDBConnector moDBConnector = null;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbMachineName;
        private Infragistics.Win.Misc.UltraLabel ulblMachineName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPort;
        private Infragistics.Win.Misc.UltraLabel ulblPort;
        private Infragistics.Win.Misc.UltraButton ubtnTest;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkRememberPassword;
        private Infragistics.Win.Misc.UltraButton ubtnHelp;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPassword;
        private Infragistics.Win.Misc.UltraLabel ulblPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtUserName;
        private Infragistics.Win.Misc.UltraLabel ulblUserName;   		

        #region Constructor
        /// <summary>
        /// When pbIsMasterDB is true, the remember box is forced on and locked. PrepareConnector
        /// then always stores InteractiveLogin = false, and PaintConnectionInfo keeps the box
        /// checked whatever the connector holds.
        /// </summary>
        public frmMySQLDBSettings(bool pbIsMasterDB)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

            if (pbIsMasterDB == true)
            {
                uchkRememberPassword.Checked = true;
                uchkRememberPassword.Enabled = false;
            }
        }
        #endregion Constructor

        #region ConnectionInfo
        /// <summary>
        /// Set this before ShowDialog so Load can prefill the fields; read it after
        /// DialogResult.OK. A connector passed in is written in place on OK, so the caller sees the
        /// changes on the very object it supplied.
        /// </summary>
        public idms20.CDBConnector ConnectionInfo
        {
            get 
            {
                return moDBConnector;
            }
            set 
            {
                moDBConnector = value;
            }
        }

        /// <summary>
        /// Copies the connector into the controls. When there is no connector, or its type is not
        /// MySQL, the method returns early and the controls keep their designer defaults.
        /// </summary>
        private void PaintConnectionInfo()
        {
            if (moDBConnector == null) return;
            
            // Only MySQL is supported with this UI
            if (moDBConnector.DBType != DBTypeEnum.dqtMySQLDB ) return;

            ucmbMachineName.Text = moDBConnector.DBLocation;
            utxtPort.Text = moDBConnector.Port;
            utxtUserName.Text = moDBConnector.UserName;
            utxtPassword.Text = moDBConnector.Password;
            // The check box is the inverse of InteractiveLogin: checked means the stored user name
            // and password are used without prompting. For the master database it stays checked.
            uchkRememberPassword.Checked = !(moDBConnector.InteractiveLogin) || !uchkRememberPassword.Enabled;
        }
        #endregion ConnectionInfo

        #region Validation
        /// <summary>
        /// Checks the machine name first and then the user name; only the first failure is
        /// reported, and that field gets focus. Port and password may be left empty. A machine name
        /// made only of spaces passes here and becomes empty after the Trim in PrepareConnector.
        /// </summary>
        private bool ValidateData()
        {

            if (String.IsNullOrEmpty(ucmbMachineName.Text) == true)
            {
                MessageBox.Show(this, StringRes.MustSpecifyMachineNameForMySQL, Global.AppNameVersion,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                ucmbMachineName.Focus();
                return false;
            }

            if (String.IsNullOrEmpty(utxtUserName.Text) == true)
            {
                MessageBox.Show(this, StringRes.MustSpecifyUserNameForMySQL, Global.AppNameVersion,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                utxtUserName.Focus();
                return false;
            }

            return true;
        }
        #endregion Validation

        #region PrepareConnector
        /// <summary>
        /// Writes the controls into the connector and always sets the type to MySQL, whatever type
        /// it had before. Only the machine name is trimmed; the user name and password are stored
        /// exactly as typed.
        /// </summary>
        private void PrepareConnector()
        {
            //
            // Only MySQL is supported with this UI
            //
            if (moDBConnector == null)
            {
                // With no connector supplied, a new one is created here, and ConnectionInfo
                // returns it after OK.
                moDBConnector = new CDBConnectorClass();
            }

            moDBConnector.DBType = DBTypeEnum.dqtMySQLDB;

            moDBConnector.DBLocation = ucmbMachineName.Text.Trim();
            moDBConnector.Port = utxtPort.Text;
            moDBConnector.UserName = utxtUserName.Text;
            moDBConnector.Password = utxtPassword.Text;
            // Inverts the check box: checked stores false, so the saved credentials are used;
            // unchecked stores true.
            moDBConnector.InteractiveLogin = !(uchkRememberPassword.Checked);
        }
        #endregion PrepareConnector

        /// <summary>
        /// Retrieves a list of the available MS SQL Servers on the network.
        /// </summary>
        private DataTable GetSQLInstances()
        {
            DataTable dt = null;
            // SqlDataSourceEnumerator sends a network broadcast and blocks until replies are
            // collected, so this can take several seconds. It can return an empty table when no
            // servers answer.
            dt = SqlDataSourceEnumerator.Instance.GetDataSources();  
            return dt;
        }

        #region UI Event Handlers

        /// <summary>
        /// Keeps the port digits only, so a value such as "3306" can be typed. The field may still
        /// be left empty, and ValidateData does not check it.
        /// </summary>
        private void utxtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            //
            // Check if input character is not a digit and is not a backspace.
            // In that case suppress the keypress
            //
            if (Char.IsDigit(e.KeyChar) == false &&
                e.KeyChar != (char)(8))
            {
                e.Handled = true;
            }
        }

        #region "ubtnOK_Click"

        /// <summary>
        /// Validation runs before PrepareConnector, so a rejected entry leaves the connector
        /// untouched.
        /// </summary>
        private void ubtnOK_Click(object sender, System.EventArgs e)
        {
            if (ValidateData() == false)
            {
                // ubtnOK carries no DialogResult (under Mono a modal form whose result was set
                // closes even when reset): the dialog stays open after a failed validation.
                DialogResult = DialogResult.None;
                return;
            }

            // Only reached after validation passes; may create the connector if the caller
            // supplied none.
            PrepareConnector();
            
            //
            // Will close the form
            //
            DialogResult = DialogResult.OK;
        }

        #endregion "ubtnOK_Click"

        #region frmMySQLDBSettings_Load

        private void frmMySQLDBSettings_Load(object sender, System.EventArgs e)
        {
            // Runs once when the form loads, so ConnectionInfo must already be set for the fields
            // to be prefilled.
            PaintConnectionInfo();
        }

        #endregion frmMySQLDBSettings_Load

        #region ucmbMachineName_BeforeDropDown
        /// <summary>
        /// Retrieves the list of available MS SQL Servers on the network. This 
        /// method is called only when the user drops down the list of MS SQL Servers on the network.
        /// </summary>
        private void ucmbMachineName_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The finally block restores the cursor even if the enumeration throws.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMachineName = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;

                // Only an empty list triggers the enumeration, so later drop-downs reuse the
                // cached names. If the first query finds nothing, the list stays empty and the
                // next drop-down queries again.
                if (cmbMachineName.Items.Count == 0)
                {
                    DataTable dt = GetSQLInstances();
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // Column 0 of the enumerator table is ServerName, and the instance
                            // name is not appended, so a named instance is listed under its host
                            // name only.
                            cmbMachineName.Items.Add(row[0].ToString());
                        }
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion ucmbMachineName_BeforeDropDown

        #region ubtnTest_Click
        /// <summary>
        /// Attempts a connection to the Database As per the chosen options. If the connection fails, 
        /// the user is shown an appropriate error message.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ubtnTest_Click(object sender, System.EventArgs e)
        {
            // Uses the same checks as OK but never sets DialogResult, so the form stays open after
            // a test.
            if (ValidateData() == false)
            {
                return;
            }

            // The test runs on a connector of its own, so the caller's connector changes only on
            // OK and keeps its settings when the dialog is cancelled after a test.
            idms20.CDBConnector loCallerConnector = moDBConnector;
            moDBConnector = null;
            PrepareConnector();

            //
            // Set DB name to mysql for the test
            //
            string oldDBName = moDBConnector.DBName;
            // The connector is pointed at the "mysql" database only for this test, so a valid
            // target exists whatever DBName holds. The finally block puts the caller's connector
            // back even when TestConnection throws.
            moDBConnector.DBName = "mysql";
            
            // TestConnection is reached through the IDBConnector interface, hence the cast.
            idms20.IDBConnector dbConnectorInterface = (idms20.IDBConnector) moDBConnector;

            try
            {
                bool status = dbConnectorInterface.TestConnection();
                // A false result that throws no exception shows no message at all.
                if (status == true)
                {
                    MessageBox.Show(this, StringRes.ConnectionSuccessful, Global.AppNameVersion,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                //
                // Prepare the Exception object
                //
                lanromexException dbException = new lanromexException(ex.Message, ex.Source, ex,
                    0, true, ErrorLevel.PermissionDenied);

                //
                // Now show the error
                //
                ErrorDisplay.ShowError(dbException);
            }
            finally
            {
                // Restore the DB name
                moDBConnector.DBName = oldDBName;
                // Puts back the caller's connector, or null if there was none, so a later OK or
                // Cancel acts on the caller's object and not on the test one.
                moDBConnector = loCallerConnector;
            }
        }
        #endregion ubtnTest_Click

        #region ubtnHelp_Click
        /// <summary>
        /// Handler for help button click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ubtnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the application help file at its index, with no parent control.
            System.Windows.Forms.Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }
        #endregion ubtnHelp_Click

        #endregion "UI Event Handlers"

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ucmbMachineName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblMachineName = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblPort = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnTest = new Infragistics.Win.Misc.UltraButton();
            this.uchkRememberPassword = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblPassword = new Infragistics.Win.Misc.UltraLabel();
            this.utxtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblUserName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbMachineName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).BeginInit();
            this.SuspendLayout();
            // 
            // ucmbMachineName
            // 
            this.ucmbMachineName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbMachineName.DropDownListWidth = -1;
            this.ucmbMachineName.Location = new System.Drawing.Point(12, 32);
            this.ucmbMachineName.Name = "ucmbMachineName";
            this.ucmbMachineName.Size = new System.Drawing.Size(182, 22);
            this.ucmbMachineName.TabIndex = 3;
            this.ucmbMachineName.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.ucmbMachineName_BeforeDropDown);
            // 
            // ulblMachineName
            // 
            this.ulblMachineName.AutoSize = true;
            this.ulblMachineName.Location = new System.Drawing.Point(12, 12);
            this.ulblMachineName.Name = "ulblMachineName";
            this.ulblMachineName.Size = new System.Drawing.Size(182, 15);
            this.ulblMachineName.TabIndex = 2;
            this.ulblMachineName.Text = "Choose or type in a machine name:";
            // 
            // utxtPort
            // 
            this.utxtPort.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtPort.Location = new System.Drawing.Point(200, 32);
            this.utxtPort.Name = "utxtPort";
            this.utxtPort.Size = new System.Drawing.Size(182, 22);
            this.utxtPort.TabIndex = 9;
            this.utxtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtPort_KeyPress);
            // 
            // ulblPort
            // 
            this.ulblPort.AutoSize = true;
            this.ulblPort.Location = new System.Drawing.Point(200, 12);
            this.ulblPort.Name = "ulblPort";
            this.ulblPort.Size = new System.Drawing.Size(28, 15);
            this.ulblPort.TabIndex = 8;
            this.ulblPort.Text = "Port:";
            // 
            // ubtnTest
            // 
            this.ubtnTest.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ubtnTest.Location = new System.Drawing.Point(145, 148);
            this.ubtnTest.Name = "ubtnTest";
            this.ubtnTest.Size = new System.Drawing.Size(75, 23);
            this.ubtnTest.TabIndex = 26;
            this.ubtnTest.Text = "&Test";
            this.ubtnTest.Click += new System.EventHandler(this.ubtnTest_Click);
            // 
            // uchkRememberPassword
            // 
            this.uchkRememberPassword.Location = new System.Drawing.Point(12, 109);
            this.uchkRememberPassword.Name = "uchkRememberPassword";
            this.uchkRememberPassword.Size = new System.Drawing.Size(208, 20);
            this.uchkRememberPassword.TabIndex = 24;
            this.uchkRememberPassword.Text = "Remember user name and password";
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.ubtnHelp.Location = new System.Drawing.Point(12, 148);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 29;
            this.ubtnHelp.Text = "&Help";
            this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(307, 148);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 28;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = ((AnchorStyles) ((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ubtnOK.Location = new System.Drawing.Point(226, 148);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 27;
            this.ubtnOK.Text = "&OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ugpbxFooter
            // 
            this.ugpbxFooter.Anchor = ((AnchorStyles) (((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.FlatWithShadow;
            this.ugpbxFooter.Location = new System.Drawing.Point(7, 141);
            this.ugpbxFooter.Name = "ugpbxFooter";
            this.ugpbxFooter.Size = new System.Drawing.Size(380, 1);
            this.ugpbxFooter.TabIndex = 25;
            // 
            // utxtPassword
            // 
            this.utxtPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtPassword.Location = new System.Drawing.Point(200, 80);
            this.utxtPassword.Name = "utxtPassword";
            this.utxtPassword.PasswordChar = '*';
            this.utxtPassword.Size = new System.Drawing.Size(182, 22);
            this.utxtPassword.TabIndex = 23;
            // 
            // ulblPassword
            // 
            this.ulblPassword.AutoSize = true;
            this.ulblPassword.Location = new System.Drawing.Point(200, 60);
            this.ulblPassword.Name = "ulblPassword";
            this.ulblPassword.Size = new System.Drawing.Size(55, 15);
            this.ulblPassword.TabIndex = 22;
            this.ulblPassword.Text = "Password:";
            // 
            // utxtUserName
            // 
            this.utxtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtUserName.Location = new System.Drawing.Point(12, 80);
            this.utxtUserName.Name = "utxtUserName";
            this.utxtUserName.Size = new System.Drawing.Size(182, 22);
            this.utxtUserName.TabIndex = 21;
            // 
            // ulblUserName
            // 
            this.ulblUserName.AutoSize = true;
            this.ulblUserName.Location = new System.Drawing.Point(12, 60);
            this.ulblUserName.Name = "ulblUserName";
            this.ulblUserName.Size = new System.Drawing.Size(63, 15);
            this.ulblUserName.TabIndex = 20;
            this.ulblUserName.Text = "User Name:";
            // 
            // frmMySQLDBSettings
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(394, 183);
            this.Controls.Add(this.ubtnTest);
            this.Controls.Add(this.uchkRememberPassword);
            this.Controls.Add(this.ubtnHelp);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ugpbxFooter);
            this.Controls.Add(this.utxtPassword);
            this.Controls.Add(this.ulblPassword);
            this.Controls.Add(this.utxtUserName);
            this.Controls.Add(this.ulblUserName);
            this.Controls.Add(this.utxtPort);
            this.Controls.Add(this.ulblPort);
            this.Controls.Add(this.ucmbMachineName);
            this.Controls.Add(this.ulblMachineName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMySQLDBSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MySQL - Settings";
            this.Load += new System.EventHandler(this.frmMySQLDBSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucmbMachineName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion Designer generated code
    }//End class frmMySQLDBSettings
}//End namepsace RENRATO.DMS.UtilityDialogs
