/*
 * Replaces the restriction entries on the selected items with those picked in the restrict dialog.
 * The constructor prepares the dialog and loads the selection into it. On OK, Execute clears every
 * item's restrictions before applying each selected entry. Success means at least one entry was
 * applied.
 */
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionRestrict : IAction
    {
        private Restrict moRestrict;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;

        //-----------------------------------------------
        // Constructor
        //-----------------------------------------------
        public ActionRestrict(MetaDataManager poMetaDataMgr,
                            SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            this.moSDKWrapper = poSDKWrapper;
            this.moSelectedItems = poSelectedItems;

            this.moRestrict = new Restrict();
            this.moRestrict.Initialize(poMetaDataMgr, poSDKWrapper);
            this.moRestrict.Load(poSelectedItems);
        }

        //-----------------------------------------------
        // Execute - Main entry function
        //-----------------------------------------------
        public Result Execute()
        {
            Result oResult = Result.Failure;

            // The dialog is shown even when nothing is selected.
            DialogResult oDlgResult = this.moRestrict.ShowDialog(null);
            if (oDlgResult == DialogResult.OK)
            {
                try
                {
                    foreach (UIEntityItem oItem in this.moSelectedItems)
                    {
                        // Clearing comes first, so choosing no entries leaves the items
                        // unrestricted and the result Failure.
                        this.moSDKWrapper.RemoveAllRestrict(oItem.EntityTypeCode, oItem.EntityItemID);
                        foreach (idms20.CAce oAce in this.moRestrict.SelectedRestrictAces)
                        {
                            bool bResult = this.moSDKWrapper.Restrict(oItem.EntityTypeCode, oItem.EntityItemID, oAce);
                            if (bResult == true)
                                oResult = Result.Success;
                        }
                    }
                }
                catch (lanromexException oExcep)
                {
                    // An SDK error stops the loop; items already processed keep their changes.
                    ErrorDisplay.ShowError(oExcep);
                }
            }

            return oResult;
        }
    }
}
