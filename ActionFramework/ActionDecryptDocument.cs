/*
 * Asks the SDK to decrypt each selected document in turn, then confirms with one message once the
 * whole selection is done.
 */
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Decrypts the selected documents. The first SDK error aborts the rest and skips the success
    /// message.
    /// </summary>
    public class ActionDecryptDocument : IAction
    {
        #region Private Members
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        #endregion

        #region Constructor(s)
        public ActionDecryptDocument(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            try
            {
                foreach (UIEntityItem loItem in moSelectedItems)
                {
                    // No return value is checked here. Only an exception counts as failure, and it
                    // skips the remaining documents.
                    moSDKWrapper.DecryptDocument(loItem.EntityItemID);
                }

                MessageBox.Show(StringRes.SelectedDocumentsDecrypted, Global.AppNameVersion,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Success is set only after the loop and the message, so an empty selection still
                // shows the message and returns Success.
                loRetVal = Result.Success;
            }
            catch (lanromexException loLANROMEXEx)
            {
                ErrorDisplay.ShowError(loLANROMEXEx);
            }
            return loRetVal;
        }
        #endregion
    }
}
