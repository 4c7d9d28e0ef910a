/*
 * Encrypts each selected document through the SDK after two checks. The SDK's DocumentEncryption
 * switch must be on, and, when the constructor asked for it, the user must pick an encryption
 * setting in a list dialog. The chosen setting, or 0, is used for the whole selection, and one
 * success message follows the loop.
 */
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Encrypts the selected documents with one setting. Does nothing when encryption is disabled
    /// on the SDK side.
    /// </summary>
    public class ActionEncryptDocument : IAction
    {
        #region Private Members
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        /// <summary>
        /// Fixed at construction. It decides on every Execute whether the setting list is shown.
        /// </summary>
        private bool mbPromptForEncryptionType;
        #endregion

        #region Constructor(s)
        public ActionEncryptDocument(SDKWrapper poSDKWrapper,
                                     SelectedItems poSelectedItems,
                                     bool pbPromptForEncryptionType)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
            mbPromptForEncryptionType = pbPromptForEncryptionType;
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            if (moSDKWrapper.DocumentEncryption == false)
            {
                // This message is owned by the main form, and the result stays Failure.
                MessageBox.Show(Desktop.MainForm,
                                StringRes.EncryptionFeatureDisabled,
                                Global.AppNameVersion,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return loRetVal;
            }

            // Without the prompt, setting 0 is passed to the SDK for every document.
            int liEncryptionSetting = 0;
            if (mbPromptForEncryptionType == true)
            {
                frmEncryptionSettingsList loFormList = new frmEncryptionSettingsList(moSDKWrapper);
                // Only Cancel aborts. Any other dialog result goes on to read
                // SelectedEncryptionSetting.
                if (loFormList.ShowDialog() == DialogResult.Cancel)
                {
                    return loRetVal;
                }
                liEncryptionSetting = loFormList.SelectedEncryptionSetting;
            }
            try
            {
                // An error stops the loop. Documents already encrypted stay encrypted, and the
                // success message is not shown.
                foreach (UIEntityItem loItem in moSelectedItems)
                {
                    moSDKWrapper.EncryptDocument(loItem.EntityItemID, liEncryptionSetting);
                }

                MessageBox.Show(StringRes.SelectedDocumentsEncrypted, Global.AppNameVersion,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                loRetVal = Result.Success;
            }
            catch (lanromexException loLANROMEXEx)
            {
                // Failure is returned here even when earlier documents in the loop were processed.
                ErrorDisplay.ShowError(loLANROMEXEx);
            }
            return loRetVal;
        }
        #endregion
    }
}
