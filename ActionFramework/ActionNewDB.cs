/*
 * Creates a new database through frmNewDB after checking the create-database privilege. A fresh
 * dialog is built on each Execute and disposed as soon as it closes. Only an OK from it gives
 * Success, and users whose privilege level is none get a warning and Failure.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using idms20;
using RENRATO.DMS.MetaDataFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionNewDB : IAction
    {
        private frmNewDB lfrmNewDB;
        private SDKWrapper moSDKWrapper;

        public ActionNewDB(SDKWrapper poSDKWrapper)
        {
            moSDKWrapper = poSDKWrapper;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            #region PRIVCHK

            if (moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pCreateDB).AccessLevel == PrivilegeLevelEnum.plNone)
            {
                 MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + Environment.NewLine + "You do not have the privilege to create a database.",
                     Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return loResult;
            }

            #endregion

            // The form is held in a field only for the length of this call. It is disposed and the
            // field cleared afterwards, so no instance outlives Execute.
            lfrmNewDB = new frmNewDB(moSDKWrapper);
            if (lfrmNewDB.ShowDialog() == DialogResult.OK)
            {
                loResult = Result.Success;
            }
            lfrmNewDB.Dispose();
            lfrmNewDB = null;

            return loResult;
        }

        #endregion
    }
}
