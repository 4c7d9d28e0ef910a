/*
 * Wraps the assign dialog as an action. The constructor builds an Assign helper, initializes it
 * and loads the selected items, so the user list is filled before Execute runs. The assignment
 * itself happens in the dialog's OK handler. Execute returns Success only when items are selected
 * and the dialog closes with OK.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionAssign : IAction
    {
        private Assign moAssign;
        private SelectedItems moSelectedItems;

        //-----------------------------------------------
        // Constructor
        //-----------------------------------------------
        public ActionAssign(MetaDataManager poMetaDataMgr,
                            SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moAssign = new Assign();
            moAssign.Initialize(poMetaDataMgr, poSDKWrapper);

            this.moSelectedItems = poSelectedItems;
            moAssign.Load(this.moSelectedItems);
        }

        //-----------------------------------------------
        // Execute - Main entry function
        //-----------------------------------------------
        public Result Execute()
        {
            Result oResult = Result.Failure;

            // With an empty selection the dialog is never shown.
            if (this.moSelectedItems.Count > 0 &&
                moAssign.ShowDialog(null) == DialogResult.OK)
            {
                oResult = Result.Success;
            }

            return oResult;
        }
    }
}
