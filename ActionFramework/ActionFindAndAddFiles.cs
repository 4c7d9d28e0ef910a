/*
 * Wraps a FindAndAdd object as an action. The constructor initialises it with the metadata manager
 * and SDK wrapper, and Execute calls its Load method and reports Success once Load returns.
 */
using System.Windows.Forms;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionFindAndAddFiles : RENRATO.DMS.InterfaceManager.IAction
    {
        FindAndAdd moFindAndAdd;

        #region IAction Members

        public ActionFindAndAddFiles(RENRATO.DMS.MetaDataFramework.MetaDataManager poMetaDataMgr, RENRATO.DMS.SDK.SDKWrapper poSDKWrapper, int piFolderID, string psTags)
        {
            moFindAndAdd = new FindAndAdd();
            moFindAndAdd.Initialize(poMetaDataMgr, poSDKWrapper);
        }

        public RENRATO.DMS.Globals.Result Execute()
        {
            RENRATO.DMS.Globals.Result loResult;

            loResult = RENRATO.DMS.Globals.Result.Failure;
            moFindAndAdd.Load();

            loResult = RENRATO.DMS.Globals.Result.Success;

            return loResult;
        }

        #endregion
    }
}
