/*
 * Cancels the checkout of each selected item through the SDK, asking for a note with one reused
 * dialog. Each successfully cancelled item is removed from the metadata manager's checked-out file
 * list. The dialog's ApplyToAll flag decides whether it is shown again, and cancelling it either
 * skips one item or stops the loop. The result becomes Success once any cancellation returns true.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// Cancels checkout of each selected document with an optional note.
    /// </summary>
    public class ActionCancelCheckout : IAction
    {
        #region Private Members
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        #endregion

        #region Constructor(s)
        public ActionCancelCheckout(MetaDataManager poMetaDataMgr,
                                    SDKWrapper poSDKWrapper,
                                    SelectedItems poSelectedItems)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
        }
        #endregion

        #region IAction Members
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            bool lbShowNotePrompt = true;
            string lsNote = string.Empty;
            // One form instance serves every item, so its NoteText and ApplyToAll values carry
            // over between showings.
            frmVersionNote loFrmVersionNote = new frmVersionNote(NoteContext.CancelCheckout);
            foreach (UIEntityItem loItem in moSelectedItems)
            {
                // The note dialog appears for each item until "apply to all" is ticked. After
                // that, the last note is reused.
                if (lbShowNotePrompt == true)
                {
                    DialogResult loDlgRes = loFrmVersionNote.ShowDialog();
                    if (loDlgRes == DialogResult.OK)
                    {
                        lsNote = loFrmVersionNote.NoteText;
                    }
                    else if (loFrmVersionNote.ApplyToAll == true)
                    {
                        // Cancel keeps this item checked out, and with "apply to all" the rest too.
                        break;
                    }
                    else
                    {
                        // Cancel without "apply to all" skips only this item. The next item shows
                        // the dialog again with the previous note kept in lsNote.
                        continue;
                    }

                    if (loFrmVersionNote.ApplyToAll == true)
                    {
                        lbShowNotePrompt = false;
                    }
                }

                try
                {
                    if (moSDKWrapper.CancelCheckout(loItem.EntityItemID, lsNote) == true)
                    {
                        // The entry is removed only when the SDK returns true, so a failed cancel
                        // leaves it in the list.
                        moMetaDataMgr.UserCheckedoutFileList.Remove(loItem.EntityItemID);
                        loRetVal = Result.Success;
                    }
                }
                catch (lanromexException loLANROMEXEx)
                {
                    ErrorDisplay.ShowError(loLANROMEXEx);
                    // An SDK error ends the loop and later items are not attempted. Earlier
                    // successes still make the result Success.
                    break;
                }
            }
            return loRetVal;
        }
        #endregion
    }
}
