/*
 * Lets the user pick groups in a lookup dialog, then adds each item in the current selection to
 * each picked group through the SDK, pairing them in a nested loop. The metadata manager and SDK
 * wrapper go both to the lookup and to the additions. An SDK exception stops all remaining pairs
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
    /// Adds every selected user to every group picked in the lookup. Returns OK if any single
    /// addition succeeded.
    /// </summary>
    public class ActionJoinGroup : IAction
    {
        #region Private Members
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        #endregion

        #region Constructor(s)
        public ActionJoinGroup(MetaDataManager poMetaDataMgr,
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
            // Starts as Failure and becomes Success on the first addition the SDK reports as true.
            // Later false results do not reset it.
            Result loRetVal = Result.Failure;
            try
            {
                Lookup loLookup = new Lookup();
                loLookup.Initialize(moMetaDataMgr, moSDKWrapper, true);
                // If the lookup is cancelled, nothing is changed and the result stays Failure.
                if (loLookup.Load(LookupLookFor.Groups,
                                   LookupContent.Records,
                                   null) == DialogResult.OK)
                {
                    // Groups form the outer loop. With groups G1, G2 and items U1, U2, the calls
                    // run G1-U1, G1-U2, G2-U1, G2-U2, which is four SDK calls.
                    foreach (UIEntityItem loGroupItem in loLookup.SelectedItems)
                    {
                        foreach (UIEntityItem loItem in moSelectedItems)
                        {
                            // The selected item's ID is passed first and the picked group's ID
                            // second.
                            if (moSDKWrapper.AddUserToGroup(loItem.EntityItemID,
                                                            loGroupItem.EntityItemID) == true)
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
