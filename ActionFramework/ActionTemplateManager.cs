/*
 * Wraps a TemplateManager so it can run as an action. The manager is created and initialized with
 * the metadata manager, SDK wrapper and view controller when the action is built, and Load is
 * called on each Execute.
 */
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Opens the template manager. Always reports OK, whatever happens inside the manager.
    /// </summary>
    public class ActionTemplateManager : IAction
    {
        #region Private Members
        TemplateManager moTemplateManager;
        #endregion

        #region Constructor(s)
        public ActionTemplateManager(MetaDataManager poMetaDataMgr,
                                     SDKWrapper poSDKWrapper,
                                     ISingleItemViewController poSingleItemViewController)
        {
            moTemplateManager = new TemplateManager();
            moTemplateManager.Initialize(poMetaDataMgr,
                                         poSDKWrapper,
                                         poSingleItemViewController);
        }
        #endregion

        #region IAction Members
        public Result Execute()
        {
            // The result is Success whatever Load does. An exception from Load is not caught here.
            moTemplateManager.Load();
            return Result.Success;
        }
        #endregion
    }
}
