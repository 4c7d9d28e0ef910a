/*
 * Lets the user pick a folder for an MS Access database and, optionally, a password, and writes
 * the choices into a CDBConnector. The caller can hand in a connector through ConnectionInfo
 * before showing the form. Load then fills the location box from it, and OK runs ValidateData,
 * then PrepareConnector, then closes with DialogResult.OK. The caller reads the result back
 * through the same property. The password controls are enabled only while the first option ("Yes")
 * of uosPasswordProtect is checked, and both the checks and the connector settings follow that
 * same index.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using idms20;

namespace RENRATO.DMS.UtilityDialogs
{
    public partial class frmMSAccessDBSettings : frmBase
    {
        /// <summary>
        /// Shared by Load, OK and the ConnectionInfo property; it stays null until a caller sets it
        /// or OK succeeds.
        /// </summary>
        private CDBConnector moDBConnector;

        public frmMSAccessDBSettings()
        {
            InitializeComponent();
            // Set after InitializeComponent so this colour wins over any designer value.
            this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
        }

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
        /// Shows a message, moves focus to the field at fault and returns false at the first failed
        /// check; the password checks run only when index 0 is checked, which the designer does not
        /// select at start (CheckedIndex = 1).
        /// </summary>
        private bool ValidateData()
        {
            if (string.IsNullOrEmpty(this.utxtDBLocation.Text))
            {
                 MessageBox.Show(this,StringRes.MustSpecifyDBLocation,
                     Global.AppNameVersion,
                     MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                     this.utxtDBLocation.Focus();
                return false;
            }

            if (uosPasswordProtect.CheckedIndex == 0)
            {
                
                if (string.IsNullOrEmpty(this.utxtPassword.Text))
                {
                    MessageBox.Show(this, StringRes.MustSpecifyDBPassword, Global.AppNameVersion,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.utxtPassword.Focus();
                    return false;
                }

                // Case-sensitive compare, so "abc" against "ABC" fails and both boxes are emptied
                // for a fresh entry.
                if (string.Compare(this.utxtPassword.Text, this.utxtConfirmPassword.Text, false) != 0)
                {
                    MessageBox.Show(this, StringRes.PasswordNotConfirmed, Global.AppNameVersion, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.utxtPassword.Clear();
                    this.utxtConfirmPassword.Clear();
                    this.utxtPassword.Focus();
                    return false;
                }
            }

            return true;
        }

        private void PaintConnectionInfo()
        {
            // With no connector the location box keeps whatever text it already had.
            if (moDBConnector == null)
            {
                return;
            }

            // A connector of another database type does not supply the location; the box gets the
            // app's data folder instead.
            if (moDBConnector.DBType == DBTypeEnum.dqtMSAccessDB)
            {
                this.utxtDBLocation.Text = moDBConnector.DBLocation;
                
            }
            else
            {
                this.utxtDBLocation.Text = Global.DataFolderPath;
            }
        }

        /// <summary>
        /// Updates the connector set through ConnectionInfo in place, or a new one if none was set;
        /// it is called only after ValidateData has passed.
        /// </summary>
        private void PrepareConnector()
        {
            if (moDBConnector == null)
            {
                moDBConnector = new CDBConnector();
            }

            moDBConnector.DBType = DBTypeEnum.dqtMSAccessDB;
            moDBConnector.DBLocation = this.utxtDBLocation.Text;

            if (uosPasswordProtect.CheckedIndex == 0)
            {
                moDBConnector.AuthenticationMode = DBAuthenticationModeEnum.dbMSSQLServerAuthentication;
                moDBConnector.Password = this.utxtPassword.Text;
                // Remembering the password turns interactive login off, and leaving the box
                // unchecked turns it on.
                moDBConnector.InteractiveLogin = !this.uchkRememberPassword.Checked;
            }
            else
            {
                // The Password property is not touched here, so any earlier value is left on the
                // connector.
                moDBConnector.AuthenticationMode = DBAuthenticationModeEnum.dbWindowsAuthentication;
            }
        }

        #region Handle Events

        private void uosPasswordProtect_ValueChanged(object sender, EventArgs e)
        {
            UltraOptionSet opt = (UltraOptionSet)sender;

            bool enabled = (opt.CheckedIndex == 0);
            ulblPassword.Enabled = enabled;
            utxtPassword.Enabled = enabled;

            ulblConfirmPassword.Enabled = enabled;
            utxtConfirmPassword.Enabled = enabled;

            uchkRememberPassword.Enabled = enabled;
        }

        /// <summary>
        /// Setting DialogResult to OK is what closes the modal dialog here.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
            {
                // The OK button carries no DialogResult (under Mono a modal form whose result was
                // set closes even when reset): the dialog stays open after a failed check.
                DialogResult = DialogResult.None;
                return;
            }

            PrepareConnector();
            DialogResult = DialogResult.OK;
        }

        private void frmMSAccessDBSettings_Load(object sender, EventArgs e)
        {
            PaintConnectionInfo();
        }

        /// <summary>
        /// Only a folder can be chosen, so DBLocation holds a directory path; Cancel leaves the
        /// text unchanged.
        /// </summary>
        private void utxtDBLocation_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor txt = (UltraTextEditor)sender;

            FolderBrowserDialog frmFolderBrowser = new FolderBrowserDialog();
            frmFolderBrowser.RootFolder = Environment.SpecialFolder.Desktop;
            frmFolderBrowser.ShowNewFolderButton = true;
            DialogResult res = frmFolderBrowser.ShowDialog();

            if (res == DialogResult.OK)
            {
                txt.Text = frmFolderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// The exact type is compared, so subclasses of the embedded editing text box get no
        /// directory auto-complete.
        /// </summary>
        private void utxtDBLocation_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control.GetType() == typeof(EmbeddableTextBoxWithUIPermissions))
            {
                EmbeddableTextBoxWithUIPermissions txt = (EmbeddableTextBoxWithUIPermissions)e.Control;
                txt.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
                txt.AutoCompleteMode = AutoCompleteMode.Suggest;
            }
        }

        /// <summary>
        /// Turns off the suggestions that ControlAdded set up.
        /// </summary>
        private void utxtDBLocation_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control.GetType() == typeof(EmbeddableTextBoxWithUIPermissions))
            {
                EmbeddableTextBoxWithUIPermissions txt = (EmbeddableTextBoxWithUIPermissions)e.Control;
                txt.AutoCompleteMode = AutoCompleteMode.None;
            }
        }

        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            // A null parent means the help window is not tied to this form.
            Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }

        #endregion	
    }
}
