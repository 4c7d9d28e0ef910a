/*
 * Logs the current user out through the shared SDK wrapper. Execute reports Success every time,
 * because nothing returned by the Logout call is checked.
 */
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionLogout : IAction
    {
        private SDKWrapper moSDKWrapper;

        public ActionLogout(SDKWrapper poSDKWrapper)
        {
            this.moSDKWrapper = poSDKWrapper;
        }

        #region IAction Members

        public Result Execute()
        {
            moSDKWrapper.Logout();
            return Result.Success;
        }

        #endregion
    }
}
