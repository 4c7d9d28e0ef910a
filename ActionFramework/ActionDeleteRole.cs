/*
 * Deletes the selected roles after one Yes/No confirmation, making one SDK call per role. A
 * deletion that throws lanromexException is counted rather than stopping the loop. After the loop,
 * one message listing possible causes is shown if any deletion failed. The result is Success if at
 * least one DeleteRole call returned true; otherwise it is Failure, which includes the case where
 * the user answers No.
 */
using System.Text;
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

using idms20;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionDeleteRole : IAction
    {
        #region Private Members
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        /// <summary>
        /// Counts the roles whose deletion threw during the current Execute.
        /// </summary>
        private int liErrorCount;
        #endregion

        #region Constructor(s)
        public ActionDeleteRole(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            Result loRetVal = Result.Failure;

            // Reset on each run so failures from an earlier call cannot trigger the message.
            liErrorCount = 0;
            DialogResult loDialogResult = MessageBox.Show(StringRes.ConfirmDeleteRoles,
                                                          Global.AppNameVersion,
                                                          MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Question);
            if (loDialogResult == DialogResult.Yes)
            {
                foreach (UIEntityItem loItem in moSelectedItems)
                {
                    try
                    {
                        // A false return counts neither as success nor as an error.
                        if (moSDKWrapper.DeleteRole(loItem.EntityItemID, string.Empty) == true)
                        {
                            loRetVal = Result.Success;
                        }
                    }
                    catch (lanromexException)
                    {
                        // Only lanromexException is caught here; any other exception leaves
                        // Execute.
                        liErrorCount++;
                    }
                }
                // Example: with three roles where one throws and one returns true, the message is
                // shown and Success is still returned.
                if (liErrorCount > 0)
                {
                    StringBuilder loBldError = new StringBuilder();
                    loBldError.AppendLine("Some roles could not be deleted.");
                    loBldError.AppendLine();
                    loBldError.AppendLine("The possible reasons could be that:");
                    loBldError.AppendLine("1. You do not have permissions to delete roles.");
                    loBldError.AppendLine("2. The role is a system role.");
                    MessageBox.Show(loBldError.ToString(),
                                    Global.AppNameVersion,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
            }

            return loRetVal;
        }
        #endregion
    }
}
