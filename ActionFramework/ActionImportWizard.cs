/*
 * Opens the import wizard, built in the constructor against the main application, metadata manager
 * and wrapper. Execute refuses a user whose import-data privilege level is none, showing a warning
 * that gives the reason. Otherwise it shows the wizard and returns Success whatever happens inside
 * it.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using idms20;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.ImportFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionImportWizard : IAction
    {
        private SDKWrapper moSDKWrapper;
        private ImportWizard moImportWizard;

        public ActionImportWizard(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            moSDKWrapper = poSDKWrapper;

            moImportWizard = new ImportWizard(AddOnInitiator.MainApplication, poMetaDataMgr, moSDKWrapper);
        }

        #region IAction Members

        public Result Execute()
        {
            // Only the none level is refused. Any other access level for the import group lets the
            // wizard open.
            if (moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pImportData).AccessLevel == PrivilegeLevelEnum.plNone)
            {
                MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + Environment.NewLine + "Reason: You do not have the privilege to import data.",
                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failure;
            }

            // The wizard is shown as a dialog (its Close button closes it through its DialogResult); OK means only that it was shown.
            moImportWizard.Show();

            return Result.Success;
        }

        #endregion
    }
}
