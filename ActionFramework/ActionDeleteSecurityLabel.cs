/*
 * After a Yes/No confirmation, calls the SDK wrapper's DeleteSecurityLabels for each selected
 * item's entity ID. The result is Success if at least one call returns true, and Failure if the
 * user declines or every call returns false.
 */
using System.Windows.Forms;


using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionDeleteSecurityLabel : IAction
    {
        SDKWrapper moSDKWrapper;
        SelectedItems moSelectedItems;

        public ActionDeleteSecurityLabel(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loReturn = Result.Failure;

            DialogResult loDialogResult = MessageBox.Show(StringRes.ConfirmDeleteSecurityLabel,
                            Global.AppNameVersion, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

            if (loDialogResult == DialogResult.Yes)
            {
                foreach (UIEntityItem loUIEntityItem in moSelectedItems)
                {
                    // No try block or transaction surrounds these calls, so an exception from the
                    // wrapper leaves this method and skips the remaining items.
                    if (moSDKWrapper.DeleteSecurityLabels(loUIEntityItem.EntityItemID))
                    {
                        loReturn = Result.Success;
                    }
                }
            }

            return loReturn;
        }

        #endregion
    }

}
