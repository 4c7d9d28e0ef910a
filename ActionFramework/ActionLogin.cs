using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using idms20;
using RENRATO.DMS.MetaDataFramework;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Runs the sign-in, either silently or through the login dialog, depending on the wrapper's
    /// PromptForLogin setting.
    /// </summary>
    public class ActionLogin : IAction
    {
        private SDKWrapper moSDKWrapper;
        private bool mbImpersonateUser;

        public ActionLogin(SDKWrapper poSDKWrapper, bool pbImpersonateUser)
        {
            this.moSDKWrapper = poSDKWrapper;
            this.mbImpersonateUser = pbImpersonateUser;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            // The silent path always returns Failure, even when Login succeeds, because its outcome
            // is not checked here.
            if (this.moSDKWrapper.PromptForLogin == false)
            {
                moSDKWrapper.Login(false);
            }
            else
            {
                frmLogin lofrmLogin = new frmLogin(this.moSDKWrapper, mbImpersonateUser);
                if (lofrmLogin.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK from the login dialog counts as success; any other dialog result
                    // leaves Failure.
                    loResult = Result.Success;
                }
            }        

            return loResult;
        }

        #endregion
    }
}
