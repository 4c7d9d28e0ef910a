/*
 * After a Yes/No confirmation, asks the SDK wrapper to delete each selected group one at a time,
 * with no transaction. A lanromexException for one group is counted and the loop moves on to the
 * next group. If any group failed, a single informational message listing possible causes is
 * shown. The result is Success if at least one deletion returned true.
 */
using System.Text;
using System.Windows.Forms;


using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionDeleteGroup : IAction
    {
        SDKWrapper moSDKWrapper;
        SelectedItems moSelectedItems;

        /// <summary>
        /// Count of groups whose deletion threw during the current Execute. It is reset to zero at
        /// the start of each run.
        /// </summary>
        int liErrorCount;

        public ActionDeleteGroup(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loReturn = Result.Failure;

            liErrorCount = 0;

            DialogResult loDialogResult = MessageBox.Show(StringRes.ConfirmDeleteGroup,
                            Global.AppNameVersion, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

            if (loDialogResult == DialogResult.Yes)
            {
                foreach (UIEntityItem loUIEntityItem in moSelectedItems)
                {
                    // The try is inside the loop, so a failure on one group does not stop the
                    // remaining groups from being processed.
                    try
                    {
                        if (moSDKWrapper.DeleteGroup(loUIEntityItem.EntityItemID))
                        {
                            loReturn = Result.Success;
                        }
                    }
                    catch ( lanromexException )
                    {
                        // The exception itself is discarded; only the count is kept for the
                        // summary message.
                        liErrorCount++;
                    }
                }
                
                {
                    // The summary is shown once after the loop, not once per failed group.
                    if (liErrorCount > 0)
                    {
                        System.Text.StringBuilder loSb = new System.Text.StringBuilder();
                        loSb.AppendLine ( "Some groups could not be deactivated.");
                        loSb.AppendLine ();
                        loSb.AppendLine("The possible reasons could be that:");
                        loSb.AppendLine("1. You do not have permissions to deactivate groups.");
                        loSb.AppendLine("2. The group is a system group.");
                        loSb.AppendLine("3. The group is marked as a primary group for a user.");

                        MessageBox.Show(loSb.ToString(),Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            return loReturn;
        }
        #endregion
    }
}
