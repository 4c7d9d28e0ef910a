/*
 * Looks up each selected user through the SDK and asks the SDK to unlock those that are not
 * deactivated. How a deactivated user is handled depends on the selection size: alone, it ends the
 * action with a message, and among others it is skipped. SDK exceptions are shown and end the
 * loop.
 */
using System.Windows.Forms;

using idms20;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Unlocks each selected user, skipping deactivated ones. Returns OK if at least one unlock
    /// succeeded, otherwise Cancel.
    /// </summary>
    public class ActionUnlockUser : IAction
    {
        #region Private Members
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        #endregion

        #region Constructor(s)
        public ActionUnlockUser(SDKWrapper poSDKWrapper,
                                SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            // With no unlock returning true, including an empty selection, the method returns
            // Failure.
            Result loRetVal = Result.Failure;
            CUser loUser;
            try
            {
                foreach (UIEntityItem loItem in moSelectedItems)
                {
                    // The user record is fetched only to read Deactivated. The unlock itself goes
                    // by item ID.
                    loUser = moSDKWrapper.GetUser(loItem.EntityItemID);
                    if (loUser.Deactivated == true)
                    {
                        // A lone deactivated user gets a message and stops the action. Within a
                        // multi-selection, deactivated users are skipped silently.
                        if (moSelectedItems.Count == 1)
                        {
                            MessageBox.Show(StringRes.CannotUnlockDeactivatedUser,
                                            Global.AppNameVersion,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);

                            return loRetVal;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // Every active user in the selection is attempted, even after an earlier one
                    // succeeds.
                    if (moSDKWrapper.UnlockUser(loItem.EntityItemID) == true)
                    {
                        loRetVal = Result.Success;
                    }
                }
            }
            catch (lanromexException loLANROMEXEx)
            {
                // Users unlocked before the exception still count, so the result can be Success.
                ErrorDisplay.ShowError(loLANROMEXEx);
            }

            return loRetVal;
        }
        #endregion
    }
}
