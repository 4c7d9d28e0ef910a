/*
 * Asks once for a note and passes it to the SDK for each selected item's deletion. The result
 * becomes Success if any deletion returns true.
 */
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionDeleteVersion : IAction
    {
        #region Private Members
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        #endregion

        #region Constructor(s)
        public ActionDeleteVersion(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Deletes each selected version with one shared note. If the note dialog is cancelled,
        /// nothing is deleted.
        /// </summary>
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            string lsNote = string.Empty;
            frmVersionNote loFrmVersionNote = new frmVersionNote(NoteContext.DeleteDocumentVersion);
            if (loFrmVersionNote.ShowDialog() == DialogResult.OK)
            {
                lsNote = loFrmVersionNote.NoteText;
                // There is no catch here, so an SDK exception propagates to the caller and the
                // remaining items are not attempted.
                for (int liCnt = 0; liCnt < moSelectedItems.Count; liCnt++)
                {
                    // Selected items here are version IDs, not document IDs.
                    int liDocumentVersionId = moSelectedItems[liCnt].EntityItemID;
                    // A false return only means Success is not set for that item. The loop
                    // continues with the next one.
                    if (moSDKWrapper.DeleteDocVersion(liDocumentVersionId, lsNote) == true)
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
