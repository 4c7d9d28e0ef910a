/*
 * Lets the user pick roles in a lookup dialog, then assigns each picked role to each item in the
 * current selection through the SDK, pairing them in a nested loop. The metadata manager and SDK
 * wrapper go both to the lookup and to the assignments. An SDK exception stops all remaining pairs
 * and is shown to the user.
 */
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Assigns every role picked in the lookup to every selected user. Returns OK if any single
    /// assignment succeeded.
    /// </summary>
    public class ActionAssignRole : IAction
    {
        #region Private Members
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        #endregion

        #region Constructor(s)
        public ActionAssignRole(MetaDataManager poMetaDataMgr,
                                SDKWrapper poSDKWrapper,
                                SelectedItems poSelectedItems)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            // Starts as Failure and becomes Success on the first assignment the SDK reports as
            // true. Later false results do not reset it.
            Result loRetVal = Result.Failure;
            try
            {
                Lookup loLookup = new Lookup();
                loLookup.Initialize(moMetaDataMgr, moSDKWrapper, true);
                // If the lookup is cancelled, nothing is assigned and the result stays Failure.
                if (loLookup.Load(LookupLookFor.Roles,
                                   LookupContent.Records,
                                   null) == DialogResult.OK)
                {
                    // Roles form the outer loop. With roles R1, R2 and items U1, U2, the calls run
                    // R1-U1, R1-U2, R2-U1, R2-U2, which is four SDK calls.
                    foreach (UIEntityItem loRoleItem in loLookup.SelectedItems)
                    {
                        foreach (UIEntityItem loItem in moSelectedItems)
                        {
                            if (moSDKWrapper.AssignRoleToUser(loItem.EntityItemID,
                                                              loRoleItem.EntityItemID) == true)
                            {
                                loRetVal = Result.Success;
                            }
                        }
                    }
                }
            }
            catch (lanromexException loLANROMEXEx)
            {
                // The returned result is whatever was set before the exception, so an error after
                // one success still yields Success.
                ErrorDisplay.ShowError(loLANROMEXEx);
            }
            return loRetVal;
        }
        #endregion
    }
}
