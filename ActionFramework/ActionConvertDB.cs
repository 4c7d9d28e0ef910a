/*
 * Converts one selected database through the frmConvertDB dialog. Execute finds the connector,
 * taking it from the shared wrapper when the selection is the open database. It refuses to convert
 * an open non-master database and asks for confirmation before a master conversion. The conversion
 * always runs on a fresh wrapper that logs in as a service and opens the database itself. Success
 * comes only from an OK in the dialog.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using idms20;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionConvertDB : IAction
    {
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;

        public ActionConvertDB(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            // Only one database is converted at a time. The first selected item is read below, so
            // the selection must not be empty.
            if (moSelectedItems.Count > 1)
            {
                MessageBox.Show(Desktop.MainForm, StringRes.MustSelectSingleDB,
                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return loResult;
            }

            int liSelectedDBID = moSelectedItems[0].EntityItemID;

            bool lbIsOpenedDB = false;
            // An open database is recognised by its connector OID matching the selected item's ID.
            if (moSDKWrapper.DB != null && moSDKWrapper.DB.DBConnector.OID == liSelectedDBID) lbIsOpenedDB = true;

            CDBConnector loDBConnector = null;
            if (lbIsOpenedDB) loDBConnector = moSDKWrapper.DB.DBConnector;
            else loDBConnector = moSDKWrapper.GetDBConnector(liSelectedDBID);

            bool lbIsMasterDB = false;
            if (String.Compare(loDBConnector.DBGUID, moSDKWrapper.SessionContext.MasterDB.DBGUID) == 0) lbIsMasterDB = true;

            // An open master database goes on to the confirmation prompt. Only an open non-master
            // database is refused here.
            if (!lbIsMasterDB)
            {
                if (lbIsOpenedDB)
                {
                    MessageBox.Show(Desktop.MainForm, StringRes.CannotConvertOpenedDB,
                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return loResult;
                }
            }

            //Confirm if user wants to continue
            if (lbIsMasterDB)
            {
                DialogResult ldr = MessageBox.Show(Desktop.MainForm, StringRes.ConfirmMasterDBConvertLogout,
                    Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Declining leaves Failure, and no wrapper is created and nothing is opened.
                if (ldr == DialogResult.No) return loResult;
            }

            SDKWrapper loSDKWrapper = new SDKWrapper(Application.StartupPath, Global.AppNameVersion, idms20.AppTypeEnum.CONFIGADMIN);
            // The conversion gets its own wrapper with a service login instead of using the shared
            // wrapper the user works in.
            loSDKWrapper.ServiceLogin();            

            ActionOpenDB loActionOpenDB = new ActionOpenDB(ref loSDKWrapper, liSelectedDBID);
            // If the database cannot be opened on the new wrapper, the action stops with Failure.
            if (loActionOpenDB.Execute() == Result.Failure)
            {
                return loResult;
            }

            frmConvertDB lofrmConvertDB = new frmConvertDB(loSDKWrapper);
            if (lofrmConvertDB.ShowDialog(Desktop.MainForm) == DialogResult.OK)
            {
                loResult = Result.Success;
            }
            lofrmConvertDB.Dispose();;
            lofrmConvertDB = null;


            return loResult;
        }

        #endregion
    }
}
