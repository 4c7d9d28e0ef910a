/*
 * Wraps a single message box for the action framework, so a chain of actions can be stopped by the
 * user's answer.
 */
using System;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using System.Windows.Forms;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Asks a yes/no style question; Cancel or No gives Failure and every other answer gives Success.
    /// </summary>
    public class ActionConfirm : IAction
    {
        private String msConfirmMsg;
        private ActionConfirmButtons meButtons;

        public ActionConfirm(String psConfirmMsg, ActionConfirmButtons peButtons) 
        {
            msConfirmMsg = psConfirmMsg;
            meButtons = peButtons;
        }

        #region IAction Members

        public Result Execute()
        {
            // The button set is cast straight to MessageBoxButtons, so each ActionConfirmButtons
            // value is taken by its numeric value. The box is shown without an owner window.
            DialogResult liResult = MessageBox.Show(msConfirmMsg, Global.AppNameVersion, (MessageBoxButtons)meButtons, MessageBoxIcon.Question);
            if (liResult == DialogResult.Cancel || liResult == DialogResult.No)
            {
                return Result.Failure;
            }
            return Result.Success;
        }

        #endregion
    }
}
