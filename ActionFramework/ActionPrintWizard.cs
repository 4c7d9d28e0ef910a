/*
 * Opens the print wizard for a grid of items, guarded by the print privilege. The constructor
 * hands the item type, grid column set, UI filter, related item and page number to PrintWizard
 * along with the main application, so those choices are fixed when the action is built. Execute
 * warns and returns Failure when the print access level is none. Otherwise it shows the wizard and
 * returns Success whatever the wizard then does.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using idms20;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.PrintFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionPrintWizard : IAction
    {
        private SDKWrapper moSDKWrapper;
        private PrintWizard moPrintWizard;

        public ActionPrintWizard(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper,
            string psItemType, string psGridColumnsID, UIFilter poUIFilter, 
            string psRelatedItemTypeID, int piRelatedItemID, int piPageNumber)
        {
            this.moSDKWrapper = poSDKWrapper;

            moPrintWizard = new PrintWizard(AddOnInitiator.MainApplication, poMetaDataMgr, poSDKWrapper,
                psItemType, psGridColumnsID, poUIFilter, psRelatedItemTypeID, piRelatedItemID, piPageNumber);
        }

        #region IAction Members

        public Result Execute()
        {
            if (moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pPrint).AccessLevel == PrivilegeLevelEnum.plNone)
            {
                MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + Environment.NewLine + "Reason: You do not have the privilege to print data.",
                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failure;
            }

            moPrintWizard.Show();

            return Result.Success;
        }

        #endregion
    }
}
