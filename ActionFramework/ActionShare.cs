/*
 * Replaces the share entries on the selected items with those picked in the share dialog. The
 * constructor prepares the dialog and loads the selection. On OK, Execute removes all existing
 * shares from each item. It then shares the item with each selected principal at that entry's
 * permission mask.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionShare : IAction
    {
        private Share moShare;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;

        //-----------------------------------------------
        // Constructor
        //-----------------------------------------------
        public ActionShare(MetaDataManager poMetaDataMgr,
                            SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            this.moSDKWrapper = poSDKWrapper;
            this.moSelectedItems = poSelectedItems;

            this.moShare = new Share();
            this.moShare.Initialize(poMetaDataMgr, poSDKWrapper);
            this.moShare.Load(poSelectedItems);
        }

        //-----------------------------------------------
        // Execute - Main entry function
        //-----------------------------------------------
        public Result Execute()
        {
            Result oResult = Result.Failure;
            DialogResult oDlgResult = this.moShare.ShowDialog(null);
            if (oDlgResult == DialogResult.OK)
            {
                try
                {
                    foreach (UIEntityItem oItem in this.moSelectedItems)
                    {
                        this.moSDKWrapper.RemoveAllShare(oItem.EntityTypeCode, oItem.EntityItemID);
                        // Success is set right after clearing, so the result is Success even when
                        // no entries are chosen or every Share call returns 0 or less.
                        oResult = Result.Success;
                        // The selected entries are read again for every item; all items get the
                        // same list.
                        List<idms20.CAce> oAces = this.moShare.SelectedShareAces;
                        foreach (idms20.CAce oAce in oAces)
                        {
                            int iResult = this.moSDKWrapper.Share(oItem.EntityTypeCode, oItem.EntityItemID, oAce.SecurityPrincipal.ID,
                                oAce.SecurityPrincipal.PrincipalType, (idms20.PermissionEnum)oAce.PermissionBitMask);
                            if (iResult > 0)
                            {
                                oResult = Result.Success;
                            }
                        }
                    }

                }
                catch (lanromexException oExcep)
                {
                    // An SDK error ends the loop. Earlier items keep their new shares, while the
                    // failing item may already have lost its old ones.
                    ErrorDisplay.ShowError(oExcep);
                }
            }

            return oResult;
        }
    }
}
