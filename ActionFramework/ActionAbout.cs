/*
 * Shows the about dialog, built once in the constructor from the given wrapper, modally over the
 * main window. Execute reports Success whichever way the dialog is closed.
 */
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionAbout : IAction
    {
        private frmAbout mfrmAbout;

        public ActionAbout(SDKWrapper poSDKWrapper)
        {
            mfrmAbout = new frmAbout(poSDKWrapper);
        }

        #region IAction Members

        public Result Execute()
        {
            Result leResult = Result.Success;
            mfrmAbout.ShowDialog(Desktop.MainForm);

            return leResult;
        }

        #endregion
    }
}
