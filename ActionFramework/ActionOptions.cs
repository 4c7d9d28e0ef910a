/*
 * Shows the options dialog, created once in the constructor from the metadata manager and wrapper.
 * Execute ignores how the dialog closes and always returns Success, so Cancel cannot be told apart
 * from OK.
 */
using System.Windows.Forms;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionOptions : IAction
    {
        private frmOptions mfrmOptions;

        public ActionOptions(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            mfrmOptions = new frmOptions(poMetaDataMgr, poSDKWrapper);
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;
            mfrmOptions.ShowDialog();
            loResult = Result.Success;

            return loResult;
        }

        #endregion
    }
}
