using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using System.Windows.Forms;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Shows the password-policy dialog for the given policy type; only OK returns Success.
    /// </summary>
    public class ActionPasswordPolicy : IAction
    {
        private frmPasswordPolicy mfrmPasswordPolicy;
        
        public ActionPasswordPolicy(PasswordPolicyType pePasswordPolicyType)
        {
            // The form is created once per action, so repeated Execute calls reuse it.
            mfrmPasswordPolicy = new frmPasswordPolicy(pePasswordPolicyType);
        }

        /// <summary>
        /// Ticket of the session that saves the policy
        /// </summary>
        public idms20.CTicket Ticket
        {
            set { mfrmPasswordPolicy.Ticket = value; }
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            if (mfrmPasswordPolicy.ShowDialog() == DialogResult.OK)
            {
                loResult = Result.Success;
            }

            return loResult;
        }

        #endregion
    }
}
