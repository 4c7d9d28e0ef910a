/*
 * Promotes each selected version of the document given by miDocumentID, after asking once for a
 * note that is applied to all of them. Cancelling the note dialog promotes nothing and returns
 * Failure. Otherwise the result is Success if any PromoteVersion call returned true.
 */
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionPromoteVersion : IAction
    {
        #region Private Members
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        private int miDocumentID;
        #endregion

        #region Constructor(s)
        public ActionPromoteVersion(SDKWrapper poSDKWrapper, int piDocumentID, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
            miDocumentID = piDocumentID;
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            string lsNote = string.Empty;
            frmVersionNote loFrmVersionNote = new frmVersionNote(NoteContext.PromoteDocumentVersion);
            if (loFrmVersionNote.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lsNote = loFrmVersionNote.NoteText;
                for (int liCnt = 0; liCnt < moSelectedItems.Count; liCnt++)
                {
                    // The selected items here are versions, so each EntityItemID is passed as a
                    // version ID.
                    int liDocumentVersionId = moSelectedItems[liCnt].EntityItemID;
                    if (moSDKWrapper.PromoteVersion(miDocumentID, liDocumentVersionId, lsNote) == true)
                    {
                        loRetVal = Result.Success;
                    }
                }
            }
            return loRetVal;
        }
        #endregion
    }
}
