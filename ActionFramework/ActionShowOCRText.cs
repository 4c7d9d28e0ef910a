/*
 * Shows an OCR text dialog built in the constructor for the first selected item, and returns
 * Success only when it closes with OK.
 */
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionShowOCRText : IAction
    {
        #region Private Members
        private frmOCRText mfrmOCRText;
        #endregion

        #region Constructor(s)
        public ActionShowOCRText(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            // Indexing item 0 requires at least one selected item.
            mfrmOCRText = new frmOCRText(poSDKWrapper, poSelectedItems[0].EntityItemID);
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            if (mfrmOCRText.ShowDialog(Desktop.MainForm) == DialogResult.OK)
            {
                loRetVal = Result.Success;
            };

            return loRetVal;
        }
        #endregion
    }
}
