/*
 * Opens a database by its ID on the wrapper given to the constructor and stores it as that
 * wrapper's current database. The configure and convert actions pass wrappers they built
 * themselves, so the opened database lands on that wrapper and not on the shared one. Connectors
 * that need interactive login first get a credential prompt. Otherwise the user name and password
 * keep their initial values.
 */
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;
using idms20;
using RENRATO.DMS.MetaDataFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionOpenDB : IAction
    {
        private SDKWrapper moSDKWrapper;
        private int miDBID;

        /// <summary>
        /// The wrapper is passed by ref but only copied into the field, so the caller's variable is
        /// never changed by this action.
        /// </summary>
        public ActionOpenDB(ref SDKWrapper poSDKWrapper, int piDBID)
        {
            moSDKWrapper = poSDKWrapper;
            miDBID = piDBID;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            try
            {
                string lsUserName = "";
                string lsPassword = "";

                CDBConnector loDBConnector = moSDKWrapper.GetDBConnector(miDBID);

                if (loDBConnector.InteractiveLogin)
                {
                    frmDBPassword lofrmDBPassword = new frmDBPassword(loDBConnector.DBType);
                    if (lofrmDBPassword.ShowDialog() == DialogResult.Cancel)
                    {
                        // Cancelling the credentials prompt returns Failure without trying to open
                        // the database.
                        return loResult;
                    }

                    lsUserName = lofrmDBPassword.DBUserName;
                    lsPassword = lofrmDBPassword.DBPassword;
                }

                CDB loDB = moSDKWrapper.OpenDB(miDBID, lsUserName, lsPassword);
                if (loDB != null)
                {
                    // A null result from OpenDB leaves the wrapper's current database untouched
                    // and Failure is returned.
                    moSDKWrapper.DB = loDB;
                    loResult = Result.Success;
                }
            }
            catch (lanromexException loEx)
            {
                // Errors are shown here rather than thrown, so callers only see Failure.
                ErrorDisplay.ShowError(loEx);
            }
            return loResult;
        }

        #endregion
    }
}
