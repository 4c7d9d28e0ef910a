/*
 * After a Yes/No confirmation, locks each selected user through the SDK wrapper. System-defined
 * and deactivated users are not locked. When such a user is the only one selected, an explanatory
 * message is shown; in a larger selection they are skipped without a message. The result is
 * Success if at least one lock succeeds, and a lanromexException is displayed and ends the loop.
 */
using System.Windows.Forms;


using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionLockUser : IAction
    {
        SDKWrapper moSDKWrapper;
        SelectedItems moSelectedItems;

        public ActionLockUser(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loReturn = Result.Failure;

            DialogResult loDialogResult = MessageBox.Show(StringRes.ConfirmLockUser,
                            Global.AppNameVersion, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

            if (loDialogResult == DialogResult.Yes)
            {
                try
                {
                    foreach (UIEntityItem loUIEntityItem in moSelectedItems)
                    {
                        // The user is fetched first so that the system-defined and deactivated
                        // flags can be checked before LockUser is attempted.
                        idms20.CUser loUser = moSDKWrapper.GetUser(loUIEntityItem.EntityItemID);
                        if (loUser.IsSystemDefined)
                        {
                            // The message and break happen only for a single selection. With two
                            // or more users selected, a system-defined user is passed over without
                            // a message.
                            if (moSelectedItems.Count == 1)
                            {
                                MessageBox.Show(StringRes.CannotLockSystemDefinedUser, 
                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        }
                        else if (loUser.Deactivated)
                        {
                            // A deactivated user is handled the same way: the message is named
                            // after that user when it is the only selection, and the user is
                            // passed over silently otherwise.
                            if (moSelectedItems.Count == 1)
                            {
                                MessageBox.Show(string.Format(StringRes.CannotLockDeactivatedUser, loUser.Name),
                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                break;
                            }
                        }
                        else if (moSDKWrapper.LockUser(loUIEntityItem.EntityItemID))
                        {
                                // Any one successful lock makes the whole action report Success.
                                loReturn = Result.Success;
                        }                            
                    }
                }
                catch ( lanromexException loEx )
                {
                    // The try wraps the whole loop, so an exception also skips every user after
                    // the failing one.
                    ErrorDisplay.ShowError(loEx);
                }
            }
            return loReturn;
        }
        #endregion
    }
}
