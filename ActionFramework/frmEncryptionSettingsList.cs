/*
 * Fills a drop-down with the encryption settings returned by the SDK, selecting the default one.
 * The OK handler refuses to close while nothing is selected, and the caller then reads the
 * setting's ID from SelectedEncryptionSetting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Picks the encryption setting to encrypt the selected documents with; the default setting
    /// is selected first. The caller reads SelectedEncryptionSetting.
    /// </summary>
    public class frmEncryptionSettingsList : frmBase
    {
        #region Designer Members

        private UltraLabel ulblEncryptionSetting;
        private UltraComboEditor ucmbEncryptionSetting;
        private UltraButton ubtnOK;
        private UltraButton ubtnCancel;

        #endregion Designer Members

        #region Constructors

        public frmEncryptionSettingsList(SDKWrapper poSDKWrapper)
        {
            InitializeComponent();

            idms20.CEncryptionList loSettings = poSDKWrapper.GetEncryptionSettings(null);
            // A null list leaves the combo empty, so OK can only show the message asking for a
            // selection.
            if (loSettings != null)
            {
                foreach (idms20.CEncryption loSetting in loSettings)
                {
                    // Each item keeps the setting's OID as its value and shows Name[0] as its
                    // text.
                    ucmbEncryptionSetting.Items.Add(loSetting.OID, Convert.ToString(loSetting.Name[0]));
                    // The first item is selected while nothing is; a default met later moves the
                    // selection to itself. For settings A, B (default) and C, A sets the index to
                    // 0, B moves it to 1 and C leaves it there. If several settings are defaults,
                    // the last one wins.
                    if (loSetting.IsDefault || ucmbEncryptionSetting.SelectedIndex < 0)
                        ucmbEncryptionSetting.SelectedIndex = ucmbEncryptionSetting.Items.Count - 1;
                }
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>The chosen setting's ID; 0 when there is none.</summary>
        public int SelectedEncryptionSetting
        {
            // The item's DataValue is the OID stored when the list was filled.
            get { return ucmbEncryptionSetting.SelectedItem == null ? 0 : Convert.ToInt32(ucmbEncryptionSetting.SelectedItem.DataValue); }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// OK has no DialogResult of its own; this handler sets it, so the dialog closes only with
        /// a setting chosen.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            if (ucmbEncryptionSetting.SelectedItem == null)
            {
                MessageBox.Show(this, "Select an encryption setting.", Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        #endregion Events

        #region Designer

        private void InitializeComponent()
        {
            this.ulblEncryptionSetting = new UltraLabel();
            this.ucmbEncryptionSetting = new UltraComboEditor();
            this.ubtnOK = new UltraButton();
            this.ubtnCancel = new UltraButton();
            this.SuspendLayout();
            // 
            // ulblEncryptionSetting
            // 
            this.ulblEncryptionSetting.Location = new Point(12, 15);
            this.ulblEncryptionSetting.Size = new Size(110, 20);
            this.ulblEncryptionSetting.Text = "Encryption Setting";
            // 
            // ucmbEncryptionSetting
            // 
            this.ucmbEncryptionSetting.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbEncryptionSetting.Location = new Point(128, 12);
            this.ucmbEncryptionSetting.Size = new Size(180, 21);
            // 
            // ubtnOK
            // 
            this.ubtnOK.Location = new Point(152, 48);
            this.ubtnOK.Size = new Size(75, 23);
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new Point(233, 48);
            this.ubtnCancel.Size = new Size(75, 23);
            this.ubtnCancel.Text = "Cancel";
            // 
            // frmEncryptionSettingsList
            // 
            this.AcceptButton = this.ubtnOK;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new Size(322, 83);
            this.Controls.Add(this.ulblEncryptionSetting);
            this.Controls.Add(this.ucmbEncryptionSetting);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Encryption Settings";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
