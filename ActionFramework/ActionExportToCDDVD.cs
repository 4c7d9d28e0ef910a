/*
 * Offers the CD/DVD burn dialog for the selected items after a privilege check. The dialog is
 * built in the constructor from the wrapper and the selection, so the selection is captured at
 * that point. Execute refuses users whose export-data privilege level is none, and returns Success
 * only when the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using idms20;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionExportToCDDVD : IAction
    {
        private SDKWrapper moSDKWrapper;
        private frmBurn mfrmBurn;

        public ActionExportToCDDVD(SDKWrapper poSDKWrapper, SelectedItems moSelItems)
        {
            moSDKWrapper = poSDKWrapper;

            mfrmBurn = new frmBurn(poSDKWrapper, moSelItems);
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            // Any access level other than none passes this check.
            if (moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pExportData).AccessLevel == PrivilegeLevelEnum.plNone)
            {
                MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + Environment.NewLine + "You do not have the privilege to export data.",
                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failure;
            }

            if (mfrmBurn.ShowDialog() == DialogResult.OK)
            {
                loResult = Result.Success;
            }

            return loResult;
        }

        #endregion
    }
}
