/*
 * Shows and edits the MS SQL Server connection settings held in a CDBConnector. The caller may set
 * ConnectionInfo before showing the form. On Load the form selects the first connection type and
 * then copies that connector's values into the controls. OK validates the input, writes the
 * controls back into the connector and closes with DialogResult.OK. Test builds a separate
 * connector from the same controls and tries it against tempdb. For a master database the
 * remember-password option is always checked and locked.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.ComponentModel;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using idms20;

namespace RENRATO.DMS.UtilityDialogs
{
    public partial class frmMSSQLDBSettings : frmBase
    {
        #region Private Variables

        /// <summary>
        /// Set once by the constructor; when true, credentials are always stored rather than asked
        /// for at login.
        /// </summary>
        bool mbIsMasterDB = false;
        /// <summary>
        /// Shared by PaintConnectionInfo (read on Load), PrepareConnector (written on OK) and
        /// ubtnTest_Click, which swaps it out for a while.
        /// </summary>
        CDBConnector moDBConnector = null;

        #endregion

        #region Constructor

        public frmMSSQLDBSettings(bool pbIsMasterDB)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
        	// The list is filled before Load runs, because Load selects index 0 and
        	// PaintConnectionInfo looks items up by their enum value.
        	FillConnectionTypes();
            mbIsMasterDB = pbIsMasterDB;
            if (mbIsMasterDB)
            {
                // Unchecked, this would make PrepareConnector set InteractiveLogin for a master
                // database.
                uchkRememberPassword.Checked = true;
                uchkRememberPassword.Enabled = false;
            }	
		}

        #endregion

        #region Public Properties

        /// <summary>
        /// Null until the caller sets it; after OK it holds the edited connector, which is newly
        /// created if none was given.
        /// </summary>
        public CDBConnector ConnectionInfo
        {
            get { return moDBConnector; }
            set { moDBConnector = value; }
        }

        #endregion

        #region Private Methods

        private void FillConnectionTypes()
        {
	        // Item order matters: index 1 must stay TCP/IP, because ValidateData and the
	        // connection-type handler test SelectedIndex == 1 to decide on the port.
	        ucmbConnectionType.Items.Clear();
	        ucmbConnectionType.Items.Add(NetworkProtocolEnum.npDefault, "Default");
	        ucmbConnectionType.Items.Add(NetworkProtocolEnum.npTCPIP, "TCP/IP");
	        ucmbConnectionType.Items.Add(NetworkProtocolEnum.npNamedPipe, "Named Pipes");
	        ucmbConnectionType.Items.Add(NetworkProtocolEnum.npSPXIPX, "SPX/IPX");
	        ucmbConnectionType.Items.Add(NetworkProtocolEnum.npWinRPC, "Multi-Protocol (Windows RPC)");
         }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and focuses the
        /// offending control. The port is required only for TCP/IP and the user name only for SQL
        /// Server authentication; the password may be empty.
        /// </summary>
        private bool ValidateData()
        {
            if (string.IsNullOrEmpty(ucmbMachineName.Text))
            {
                MessageBox.Show(this, StringRes.MustSpecifyMachineNameForSQLServer, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ucmbMachineName.Focus();
                return false;
            }
            if (ucmbConnectionType.SelectedIndex == -1)
            {
                MessageBox.Show(this, StringRes.MustSelectConnectionType, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ucmbConnectionType.Focus();
                return false;
            }
            if ((ucmbConnectionType.SelectedIndex == 1) && string.IsNullOrEmpty(utxtPort.Text))
            {
                MessageBox.Show(this, StringRes.MustSpecifyPortNumber, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                utxtPort.Focus();
                return false;
            }
            if ((uosAuthentication.CheckedIndex == 1) && string.IsNullOrEmpty(utxtUserName.Text))
            {
                MessageBox.Show(this, StringRes.MustSpecifyUserNameForSQLServer, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                utxtUserName.Focus();
                return false;
            }
            return true;
	}

        private void PaintConnectionInfo()
        {
            // With no connector, or one for another database type, the controls keep their
            // designer defaults.
            if (moDBConnector == null)
                return;
            if (moDBConnector.DBType != DBTypeEnum.dqtMSSQLServerDB)
                return;
            string lsDBLocation = moDBConnector.DBLocation;
            string lsInstanceName = string.Empty;
            // Splits at the first backslash, so "SRV01\SQLEXPRESS" gives machine "SRV01" and
            // instance "SQLEXPRESS". The test is liPos > 0, so a location that starts with a
            // backslash is kept whole as the machine name.
            int liPos = lsDBLocation.IndexOf("\\");
            if (liPos > 0)
            {
                lsInstanceName = lsDBLocation.Substring(liPos+1);
                lsDBLocation = lsDBLocation.Substring(0, liPos); 
            }
            ucmbMachineName.Text = lsDBLocation;
            utxtInstanceName.Text = lsInstanceName;
            Infragistics.Win.ValueListItem loItem = ucmbConnectionType.Items.ValueList.FindByDataValue(moDBConnector.NetworkProtocol);
            // If the stored protocol is not in the list, the Default entry selected by Load stays.
            if (loItem != null)
                ucmbConnectionType.SelectedItem = loItem;
            utxtPort.Text = moDBConnector.Port;
            if (moDBConnector.AuthenticationMode == DBAuthenticationModeEnum.dbWindowsAuthentication)
                uosAuthentication.CheckedIndex = 0;
            else
            {
                uosAuthentication.CheckedIndex = 1;
                utxtUserName.Text = moDBConnector.UserName;
                utxtPassword.Text = moDBConnector.Password;
                // Remembered when the stored connector does not ask at login, and always for a
                // master database.
                uchkRememberPassword.Checked = !moDBConnector.InteractiveLogin || mbIsMasterDB;
            }
        }

        /// <summary>
        /// Prepare Connector from the values from UI
        /// </summary>
        private void PrepareConnector()
        {
            // An existing connector is updated in place, so properties this form does not edit,
            // such as DBName, keep their values.
            if (moDBConnector == null)
                moDBConnector = new CDBConnector();
            moDBConnector.DBType = DBTypeEnum.dqtMSSQLServerDB;
            // The machine name is trimmed; the instance name is appended after a backslash as
            // typed.
            moDBConnector.DBLocation = ucmbMachineName.Text.Trim();
            if (!string.IsNullOrEmpty(utxtInstanceName.Text))
                moDBConnector.DBLocation += "\\" + utxtInstanceName.Text;
            // Relies on ValidateData having ensured a selection; otherwise SelectedItem would be
            // null here.
            moDBConnector.NetworkProtocol = (NetworkProtocolEnum)ucmbConnectionType.SelectedItem.DataValue;
            // The port text is stored even when the port box is disabled for non-TCP/IP protocols.
            moDBConnector.Port = utxtPort.Text;
            if (uosAuthentication.CheckedIndex == 0)
            {
                moDBConnector.AuthenticationMode = DBAuthenticationModeEnum.dbWindowsAuthentication;
                moDBConnector.UserName = string.Empty;
                moDBConnector.Password = string.Empty;
                moDBConnector.InteractiveLogin = false;
            }
            else
            {
                moDBConnector.AuthenticationMode = DBAuthenticationModeEnum.dbMSSQLServerAuthentication;
                moDBConnector.UserName = utxtUserName.Text;
                moDBConnector.Password = utxtPassword.Text;
                // InteractiveLogin is the inverse of the remember checkbox.
                moDBConnector.InteractiveLogin = !uchkRememberPassword.Checked;
            }
       }

        private DataTable GetSQLInstances()
        {
            DataTable loDataSource = null;
            // Scans the network for SQL Server instances, which can take several seconds; hence
            // the wait cursor in the caller.
            loDataSource = SqlDataSourceEnumerator.Instance.GetDataSources();
            return loDataSource;
        }

        #endregion
        #region Event Handlers

        private void frmMSSQLDBSettings_Load(object sender, EventArgs e)
        {
            // Runs before PaintConnectionInfo so a selection exists even when there is no
            // connector to paint.
            ucmbConnectionType.SelectedIndex = 0;	        
            PaintConnectionInfo();
        }

        private void ucmbMachineName_BeforeDropDown(object sender, CancelEventArgs e)
        {
            // Restored in the finally block even if the scan throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCmb = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                // The scan runs only while the list is empty, so a successful scan is not
                // repeated, while an empty result is retried on the next drop-down.
                if (loCmb.Items.Count == 0)
                {
                    DataTable loDataSource = GetSQLInstances();
                    if ((loDataSource != null) && (loDataSource.Rows.Count > 0))
                    {
                        foreach (DataRow loRow in loDataSource.Rows)
                        {
                            // Column 0 of the enumerator's table is the server name; instance
                            // names are not added.
                            loCmb.Items.Add(loRow[0].ToString());
                        }
                    }
                }
            }
            finally { Cursor = Cursors.Default; }
        }

        private void ucmbConnectionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loSender = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            if (loSender.SelectedIndex == 1)
            {
                ulblPort.Enabled = true;
                utxtPort.Enabled = true;
                // Choosing TCP/IP overwrites any typed port with 1433; other protocols disable the
                // box but keep its text.
                utxtPort.Text = "1433";
            }
            else
            {
                ulblPort.Enabled = false;
                utxtPort.Enabled = false;
            }
        }

        private void uosAuthentication_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraOptionSet loSender = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;
            bool lbEnabled = loSender.CheckedIndex == 1;
            ulblUserName.Enabled = lbEnabled;
            utxtUserName.Enabled = lbEnabled;
            ulblPassword.Enabled = lbEnabled;
            utxtPassword.Enabled = lbEnabled;
            // The checkbox stays disabled for a master database, keeping the constructor's forced
            // check.
            uchkRememberPassword.Enabled = lbEnabled && !mbIsMasterDB;
        }

        private void utxtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace reach the box; every other typed key is swallowed by
            // setting Handled.
            if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != (char)Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void ubtnOK_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {
                PrepareConnector();
                // Setting DialogResult closes a modal form; the None branch below keeps the dialog
                // open after a failed validation.
                DialogResult = DialogResult.OK;
            }
            else
                DialogResult = DialogResult.None;
        }

        /// <summary>
        /// Try to connect with database
        /// </summary>
        private void ubtnTest_Click(object sender, EventArgs e)
        {
            if (!ValidateData()) 
                return;
            // The test runs on a connector of its own, so the caller's connector changes only on OK.
            CDBConnector loCallerConnector = moDBConnector;
            moDBConnector = null;
            PrepareConnector();
            string lsDBName = moDBConnector.DBName;
            // The test connects to tempdb instead of the configured database name, which is put
            // back in the finally block.
            moDBConnector.DBName = "tempdb";
            IDBConnector loDBConnector = (IDBConnector)moDBConnector;
            try
            {
                // A false result shows nothing; only success or an exception gives feedback.
                if (loDBConnector.TestConnection())
                {
                    MessageBox.Show(this, StringRes.ConnectionSuccessful, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from the test is wrapped with its message and source and shown
                // through ErrorDisplay, so it does not escape the click handler.
                lanromexException se = new lanromexException(ex.Message, ex.Source, ex, 0, true, ErrorLevel.Critical);
                ErrorDisplay.ShowError(se);
            }
            finally
            {
                // Puts the caller's connector back even when the test throws, so a dialog
                // cancelled after a test leaves ConnectionInfo as it was given.
                moDBConnector.DBName = lsDBName;
                moDBConnector = loCallerConnector;
            }
        }

        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            // Opens the application help file at its index; a null parent is passed.
            Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }

        #endregion
    }
}
