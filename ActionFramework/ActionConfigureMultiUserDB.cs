/*
 * Walks an administrator through multi-user setup for one selected database. Execute checks that a
 * single item is selected and works out whether it is the session's master database. A non-master
 * database is refused unless the master's connector passes the attribute-mask check. A prompt
 * dialog then picks one of two configurations. The work runs on a wrapper that has the target
 * database open: the shared one if it already holds that database, otherwise a new one that shares
 * the session context. MultiUserConfig does the configuration itself.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using idms20;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionConfigureMultiUserDB : IAction
    {
        private MultiUserConfig moMultiUserConfig;
        private SelectedItems moSelectedItems;
        private SDKWrapper moSDKWrapper;

        public ActionConfigureMultiUserDB(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            // More than one selection is refused. The first item's ID is read below, so at least
            // one item is expected.
            if (moSelectedItems.Count > 1)
            {
                MessageBox.Show(Desktop.MainForm, StringRes.MustSelectSingleDB,
                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return loResult;
            }


            bool lbConfigureMasterDB = false;

            int liDBID = moSelectedItems[0].EntityItemID;

            CDBConnector loDBConnector = moSDKWrapper.GetDBConnector(liDBID);
            // Master status is decided by a case-sensitive string comparison of this connector's
            // GUID with the session master database's GUID.
            if (String.Compare(loDBConnector.DBGUID, moSDKWrapper.SessionContext.MasterDB.DBGUID) == 0)
            {
                lbConfigureMasterDB = true;
            }

            //Check if the master db is configured as multi user        
            if ((!lbConfigureMasterDB) &&
                (moSDKWrapper.SessionContext.MasterDB.DBConnector.DBAttributeMask != 1))
            {
                MessageBox.Show(Desktop.MainForm, Global.R1(StringRes.MasterDBNotConfiguredForMultiUser, new object[] { loDBConnector.DBName }),
                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return loResult;
            }

            bool lbIsLanguage = false;
            
            using (frmMultiUserPrompt lofrmMultiUserPrompt = new frmMultiUserPrompt(lbConfigureMasterDB))
            {
                DialogResult ldr = lofrmMultiUserPrompt.ShowDialog(Desktop.MainForm);
                // Yes selects the non-language setup and No the language one. Any result other
                // than Cancel, Yes or No falls through with the non-language default.
                if (ldr == DialogResult.Cancel)
                {
                    return loResult;
                }
                else if (ldr == DialogResult.Yes)
                {
                    lbIsLanguage = false;
                }
                else if (ldr == DialogResult.No)
                {
                    lbIsLanguage = true;
                }
            }

            SDKWrapper loSDKWrapper = null;

            // The shared wrapper is reused only when its open database is the selected one, so the
            // user's current database is not opened a second time.
            if (moSDKWrapper.DB != null && moSDKWrapper.DB.DBConnector.OID == liDBID)
            {
                loSDKWrapper = moSDKWrapper;
            }
            else
            {
                loSDKWrapper = new SDKWrapper(Application.StartupPath, Global.AppNameVersion, idms20.AppTypeEnum.CONFIGADMIN);
                // The new wrapper takes the caller's session context before ActionOpenDB opens the
                // selected database on it. If that open fails, the action ends there without
                // configuring anything.
                loSDKWrapper.SessionContext = moSDKWrapper.SessionContext;

                ActionOpenDB loActionOpenDB = new ActionOpenDB(ref loSDKWrapper, liDBID);
                if (loActionOpenDB.Execute() == Result.Failure)
                {
                    return loResult;
                }
            }

            moMultiUserConfig = new MultiUserConfig(loSDKWrapper, lbIsLanguage);
            moMultiUserConfig.Configure();

            // Always returns Failure, even after Configure runs.
            return loResult;
        }

        #endregion
    }
}
