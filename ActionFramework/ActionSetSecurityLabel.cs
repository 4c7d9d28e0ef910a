/*
 * Sets or clears a security label of one type on each selected item. Execute opens the label
 * dialog with no label preselected and, on OK, applies the chosen label ID to every item. ID 0
 * removes the label instead.
 */
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionSetSecurityLabel : IAction
    {
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        /// <summary>
        /// Passed on to the dialog; the set and unset calls below do not take it.
        /// </summary>
        private idms20.LabelTypeEnum meLabelType;

        public ActionSetSecurityLabel(MetaDataManager poMetaDataMgr,
                        SDKWrapper poSDKWrapper, SelectedItems poSelectedItems, idms20.LabelTypeEnum peLabelType)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
            meLabelType = peLabelType;
        }

        public Result Execute()
        {
            Result oResult = Result.Failure;

            //Prompt user for security label
            frmSetSecurityLabel oSetSecurityLabelDlg = new frmSetSecurityLabel(moMetaDataMgr, moSDKWrapper, meLabelType);
            // Presets the dialog's choice to 0, the value the loop treats as clearing the label.
            oSetSecurityLabelDlg.SelectedSecurityLabel = 0;
            if (oSetSecurityLabelDlg.ShowDialog() == DialogResult.OK)
            {
                // The selection is read once and used for every item, e.g. 0 clears the label on
                // all of them.
                int iLabelID = oSetSecurityLabelDlg.SelectedSecurityLabel;

                try
                {
                    foreach (UIEntityItem oItem in this.moSelectedItems)
                    {
                        // Result is Success when at least one item succeeds, so a partial failure is
                        // not reported.
                        if (iLabelID == 0)
                        {
                            bool bResult = this.moSDKWrapper.UnSetSecurityLabel(oItem.EntityTypeCode, oItem.EntityItemID);
                            if (bResult == true)
                            {
                                oResult = Result.Success;
                            }
                        }
                        else
                        {
                            bool bResult = this.moSDKWrapper.SetSecurityLabel(iLabelID, oItem.EntityTypeCode, oItem.EntityItemID);
                            if (bResult == true)
                            {
                                oResult = Result.Success;
                            }
                        }
                    }
                }
                catch (lanromexException oExcep)
                {
                    // An SDK error is shown and ends the loop, so items after the failing one are
                    // left unchanged.
                    ErrorDisplay.ShowError(oExcep);
                }
            }
            return oResult;
        }
    }
}
