/*
 * Loads the password-category policies when the form loads and shows three of them in numeric
 * editors. On OK it writes back only the policies whose value the user changed. The loaded
 * collection is kept in moPolicies, so the save updates the same policy objects that were
 * displayed. Ticket must be set before OK, because every save passes it to the policy manager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.Globals;
using idms20;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// The system's password policy (maximum password age, minimum password length, logon attempts
    /// allowed before locking), read from the engine's policy manager when shown and saved there on
    /// OK; Cancel leaves it.
    /// </summary>
    public class frmPasswordPolicy : frmBase
    {
        #region Designer Members

        private UltraGroupBox ugbxPasswordAge;
        private UltraLabel ulblMaxPasswordAge;
        private UltraNumericEditor uneMaxPasswordAge;
        private UltraGroupBox ugbxPasswordLength;
        private UltraLabel ulblMinPasswordLength;
        private UltraNumericEditor uneMinPasswordLength;
        private UltraLabel ulblMaxCharacters;
        private UltraGroupBox ugbxLogonAttempts;
        private UltraLabel ulblMaxLogonAttempts;
        private UltraNumericEditor uneMaxLogonAttempts;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Members

        /// <summary>
        /// Created with the form; loading and saving both go through this one manager.
        /// </summary>
        private CPolicyManager moPolicyMgr = new CPolicyManagerClass();
        private CPolicies moPolicies;
        private CTicket moTicket;

        #endregion Members

        #region Constructors

        public frmPasswordPolicy(PasswordPolicyType pePasswordPolicyType)
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Ticket of the session that saves the policy
        /// </summary>
        public CTicket Ticket
        {
            // Write-only. SavePolicy passes this ticket to every save, so set it before the user
            // can press OK.
            set { moTicket = value; }
        }

        #endregion Properties

        #region Event Handlers

        private void frmPasswordPolicy_Load(object sender, EventArgs e)
        {
            // Fetched on Load rather than in the constructor, so moPolicies stays null until the
            // form is shown, and SavePolicy relies on it.
            moPolicies = moPolicyMgr.RetrivePoliciesByCategory(PolicyCategoryEnum.pcPassword);
            uneMaxPasswordAge.Value = moPolicies.Item(PolicyEnum.pMaxPasswordAge).Value;
            uneMinPasswordLength.Value = moPolicies.Item(PolicyEnum.pMinPasswordLength).Value;
            uneMaxLogonAttempts.Value = moPolicies.Item(PolicyEnum.pMaxLogonAttempts).Value;
        }

        /// <summary>
        /// Runs before the form closes, since the OK button's DialogResult is OK. The three
        /// policies are saved one by one, so if a later save throws, the earlier ones are already
        /// stored.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            SavePolicy(PolicyEnum.pMaxPasswordAge, uneMaxPasswordAge);
            SavePolicy(PolicyEnum.pMinPasswordLength, uneMinPasswordLength);
            SavePolicy(PolicyEnum.pMaxLogonAttempts, uneMaxLogonAttempts);
        }

        #endregion Event Handlers

        #region Private Methods

        /// <summary>
        /// Saves a policy whose value the editor changed
        /// </summary>
        private void SavePolicy(PolicyEnum pePolicy, UltraNumericEditor poEditor)
        {
            CPolicy loPolicy = moPolicies.Item(pePolicy);
            // The editor value is turned into a string for both comparison and storage; for
            // example, 90 becomes "90".
            string lsValue = Convert.ToString(poEditor.Value);

            // The comparison is by string, so if the policy already holds "90", nothing is sent to
            // the manager.
            if (loPolicy.Value != lsValue)
            {
                loPolicy.Value = lsValue;
                moPolicyMgr.SavePolicy(moTicket, loPolicy);
            }
        }

        #endregion Private Methods

        #region Designer

        /// <summary>
        /// The editors clamp input to 0–999 days, 0–15 characters and 0–99 attempts, so only values
        /// in these ranges reach SavePolicy.
        /// </summary>
        private void InitializeComponent()
        {
            this.ugbxPasswordAge = new UltraGroupBox();
            this.ulblMaxPasswordAge = new UltraLabel();
            this.uneMaxPasswordAge = new UltraNumericEditor();
            this.ugbxPasswordLength = new UltraGroupBox();
            this.ulblMinPasswordLength = new UltraLabel();
            this.uneMinPasswordLength = new UltraNumericEditor();
            this.ulblMaxCharacters = new UltraLabel();
            this.ugbxLogonAttempts = new UltraGroupBox();
            this.ulblMaxLogonAttempts = new UltraLabel();
            this.uneMaxLogonAttempts = new UltraNumericEditor();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ugbxPasswordAge
            // 
            this.ugbxPasswordAge.Controls.Add(this.ulblMaxPasswordAge);
            this.ugbxPasswordAge.Controls.Add(this.uneMaxPasswordAge);
            this.ugbxPasswordAge.Location = new Point(12, 12);
            this.ugbxPasswordAge.Size = new Size(336, 56);
            this.ugbxPasswordAge.Text = StringRes.MaximumPasswordAge;
            // 
            // ulblMaxPasswordAge
            // 
            this.ulblMaxPasswordAge.Location = new Point(10, 24);
            this.ulblMaxPasswordAge.Size = new Size(230, 20);
            this.ulblMaxPasswordAge.Text = StringRes.MaxDaysPasswordExpires;
            // 
            // uneMaxPasswordAge
            // 
            this.uneMaxPasswordAge.Location = new Point(250, 22);
            this.uneMaxPasswordAge.MaxValue = 999;
            this.uneMaxPasswordAge.MinValue = 0;
            this.uneMaxPasswordAge.Name = "uneMaxPasswordAge";
            this.uneMaxPasswordAge.Size = new Size(74, 21);
            // 
            // ugbxPasswordLength
            // 
            this.ugbxPasswordLength.Controls.Add(this.ulblMinPasswordLength);
            this.ugbxPasswordLength.Controls.Add(this.uneMinPasswordLength);
            this.ugbxPasswordLength.Controls.Add(this.ulblMaxCharacters);
            this.ugbxPasswordLength.Location = new Point(12, 76);
            this.ugbxPasswordLength.Size = new Size(336, 76);
            this.ugbxPasswordLength.Text = "Minimum Password Length";
            // 
            // ulblMinPasswordLength
            // 
            this.ulblMinPasswordLength.Location = new Point(10, 24);
            this.ulblMinPasswordLength.Size = new Size(230, 20);
            this.ulblMinPasswordLength.Text = StringRes.MinLength;
            // 
            // uneMinPasswordLength
            // 
            this.uneMinPasswordLength.Location = new Point(250, 22);
            this.uneMinPasswordLength.MaxValue = 15;
            this.uneMinPasswordLength.MinValue = 0;
            this.uneMinPasswordLength.Name = "uneMinPasswordLength";
            this.uneMinPasswordLength.Size = new Size(74, 21);
            // 
            // ulblMaxCharacters
            // 
            this.ulblMaxCharacters.Location = new Point(10, 50);
            this.ulblMaxCharacters.Size = new Size(314, 20);
            this.ulblMaxCharacters.Text = StringRes.MaxCharactersPassword;
            // 
            // ugbxLogonAttempts
            // 
            this.ugbxLogonAttempts.Controls.Add(this.ulblMaxLogonAttempts);
            this.ugbxLogonAttempts.Controls.Add(this.uneMaxLogonAttempts);
            this.ugbxLogonAttempts.Location = new Point(12, 160);
            this.ugbxLogonAttempts.Size = new Size(336, 56);
            this.ugbxLogonAttempts.Text = StringRes.MaximumLogonAttempts;
            // 
            // ulblMaxLogonAttempts
            // 
            this.ulblMaxLogonAttempts.Location = new Point(10, 24);
            this.ulblMaxLogonAttempts.Size = new Size(230, 20);
            this.ulblMaxLogonAttempts.Text = StringRes.MaxLogonAttemptsAllowed;
            // 
            // uneMaxLogonAttempts
            // 
            this.uneMaxLogonAttempts.Location = new Point(250, 22);
            this.uneMaxLogonAttempts.MaxValue = 99;
            this.uneMaxLogonAttempts.MinValue = 0;
            this.uneMaxLogonAttempts.Name = "uneMaxLogonAttempts";
            this.uneMaxLogonAttempts.Size = new Size(74, 21);
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = DialogResult.OK;
            this.ubtnOK.Location = new Point(192, 226);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(273, 226);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmPasswordPolicy
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(360, 261);
            this.Controls.Add(this.ugbxPasswordAge);
            this.Controls.Add(this.ugbxPasswordLength);
            this.Controls.Add(this.ugbxLogonAttempts);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Password Policy";
            this.Load += new EventHandler(this.frmPasswordPolicy_Load);
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
