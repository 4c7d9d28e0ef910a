/*
 * Opens the export wizard for a grid of items once the user's export privilege allows it. The
 * constructor passes the item type, grid column set, filter, related item and page number straight
 * to ExportWizard, built against the main application. Execute returns Success as soon as Show
 * returns, so the result does not report whether an export took place.
 */
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using idms20;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.ExportFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionExportWizard : IAction
    {
        private SDKWrapper moSDKWrapper;
        private ExportWizard moExportWizard;

        public ActionExportWizard(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper,
            string psItemType, string psGridColumnsID, UIFilter poUIFilter, 
            string psRelatedItemTypeID, int piRelatedItemID, int piPageNumber)
        {
            moSDKWrapper = poSDKWrapper;

            moExportWizard = new ExportWizard(AddOnInitiator.MainApplication, poMetaDataMgr, poSDKWrapper,
                psItemType, psGridColumnsID, poUIFilter, psRelatedItemTypeID, piRelatedItemID, piPageNumber);
        }

        #region IAction Members

        public Result Execute()
        {
            if (moSDKWrapper.LoggedInUser.SystemPrivileges.GetPrivilegeByGroup((int)PrivilegeGroupEnum.pExportData).AccessLevel == PrivilegeLevelEnum.plNone)
            {
                // The privilege name is inserted into the NoPrivilege1 message through Global.R1.
                MessageBox.Show(Global.R1(StringRes.NoPrivilege1, new object[] { "Export Data" }),
                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Result.Failure;
            }            

            moExportWizard.Show();

            return Result.Success;
        }

        #endregion
    }
}
