/*
 * After a Yes/No confirmation, asks the SDK wrapper to deactivate every selected user. The result
 * is Success if at least one deactivation returns true. A lanromexException is shown to the user,
 * and no transaction wraps the loop.
 */
using System.Windows.Forms;


using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionDeactivateUser : IAction
    {
        SDKWrapper moSDKWrapper;
        SelectedItems moSelectedItems;

        public ActionDeactivateUser(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loReturn = Result.Failure;

            DialogResult loDialogResult = MessageBox.Show(StringRes.ConfirmDeactivateUser,
                            Global.AppNameVersion, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

            if (loDialogResult == DialogResult.Yes)
            {
                try
                {
                    // The try surrounds the whole loop, so an exception for one user also skips
                    // every user after it in the selection.
                    foreach (UIEntityItem loUIEntityItem in moSelectedItems)
                    {
                        if (moSDKWrapper.DeactivateUser(loUIEntityItem.EntityItemID))
                        {
                            // A single successful deactivation is enough to make the whole action
                            // report Success.
                            loReturn = Result.Success;
                        }                       
                    }
                }
                catch ( lanromexException loEx )
                {
                    ErrorDisplay.ShowError(loEx);
                }
            }
            return loReturn;
        }
        #endregion
    }
}
