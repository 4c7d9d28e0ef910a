/*
 * Closes whatever database the shared wrapper currently holds open, using the wrapper's own
 * CloseDB call. With no open database Execute does nothing, and it returns Success in both cases.
 */
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionCloseDB : IAction
    {
        private SDKWrapper moSDKWrapper;

        public ActionCloseDB(SDKWrapper poSDKWrapper)
        {
            moSDKWrapper = poSDKWrapper;
        }

        #region IAction Members

        public Result Execute()
        {
            if (moSDKWrapper.DB != null)
            {
                moSDKWrapper.CloseDB(moSDKWrapper.DB);
            }

            return Result.Success;
        }

        #endregion
    }
}
