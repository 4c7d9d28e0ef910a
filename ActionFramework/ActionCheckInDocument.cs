/*
 * Checks in the selected documents inside one SDK transaction, with a progress window that tracks
 * the count and lets the user cancel. Execute first rejects a lone selection whose document is
 * already stored. For each item it then takes the file either from the user's checked-out file
 * list or from a prompt, checks it in, drops it from that list and deletes its cached thumbnail.
 * The two progress-window handlers share the in-progress and cancel flags with the loop, and the
 * Application.DoEvents calls let them run between items. Either catch block rolls back the
 * transaction and shows the error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.DMSCache;

using idms20;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionCheckInDocument : IAction
    {
        #region Private Members
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private bool mbPromptForFile;
        private SelectedItems moSelectedItems;
        private frmProgress mfrmProgress;
        /// <summary>
        /// Set by the Cancel button handler and tested at the top of each loop pass, so a cancel
        /// takes effect after the item being processed.
        /// </summary>
        private bool mbCancelOperation;
        /// <summary>
        /// True only while Execute is working; the closing handler uses it to veto closing the
        /// progress window.
        /// </summary>
        private bool mbActionInProgress;
        #endregion

        #region Constructor(s)
        public ActionCheckInDocument(MetaDataManager poMetaDataMgr,
                                     SDKWrapper poSDKWrapper,
                                     SelectedItems poSelectedItems,
                                     bool pbPromptForFile)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
            mbPromptForFile = pbPromptForFile;
            // The window is created and its events wired once per action instance, so the handlers
            // reach this instance's flags.
            mfrmProgress = new frmProgress();
            mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
            mfrmProgress.ProgressClosing += new EventHandler<CancelEventArgs>(mfrmProgress_ProgressClosing);
        }
        #endregion

        #region Methods
        public Result Execute()
        {
            Result loRetVal = Result.Failure;
            IDocument loDoc;

            //Adding check to see of one Document is selected and it is already Check-ed In
            if (moSelectedItems.Count == 1)
            {
                // The state check runs only for a single selected document; with several items,
                // each one goes straight to CheckInDocument.
                loDoc = moSDKWrapper.GetDocument(moSelectedItems[0].EntityItemID);
                if(loDoc == (IDocument)null)
                {
                    // A missing document ends the action with Failure before any window or
                    // transaction is started.
                    return loRetVal;
                }
                // A document in the DocImageStored state is treated as already checked in, so the
                // user is told and nothing changes.
                if (loDoc.DocumentState.Value == (int)DocState.DocImageStored)
                {
                    MessageBox.Show(StringRes.SelectedDocumentAlreadyCheckedIn,
                                    Global.AppNameVersion,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    return loRetVal;
                }
            }

            mbActionInProgress = true;
            mfrmProgress.Text = "Checking-in documents...";
            mfrmProgress.ShowCancelButton = true;
            // Max is the selection count and Value rises by one per checked-in item, so declined
            // items leave the bar short of full.
            mfrmProgress.Max = moSelectedItems.Count;
            mfrmProgress.Show(Desktop.MainForm);
            // Lets the window paint before the first SDK call blocks the UI thread.
            Application.DoEvents();
            try
            {
                ThumbnailCache loThumbnailCache = new ThumbnailCache();
                loThumbnailCache.Initialize(moMetaDataMgr, moSDKWrapper);
                // All check-ins share this transaction: it is committed after the loop, even after
                // a cancel, and rolled back by either catch block.
                moSDKWrapper.BeginTransaction();
                foreach (UIEntityItem loItem in moSelectedItems)
                {
                    //Check if operation is cancelled by the user.
                    if (mbCancelOperation == true)
                    {
                        break;
                    }

                    string lsFile = string.Empty;
                    // A per-item copy, so a missing local file forces the prompt for this item
                    // only.
                    bool lbPromptForFile = mbPromptForFile;

                    //Check if document is already checked out.
                    if (moMetaDataMgr.UserCheckedoutFileList.ContainsKey(loItem.EntityItemID) == true)
                    {
                        // The list maps an entity ID to the local path recorded at check-out; if
                        // that file no longer exists, the user must pick one.
                        lsFile = moMetaDataMgr.UserCheckedoutFileList[loItem.EntityItemID];
                        if (System.IO.File.Exists(lsFile) == false)
                        {
                            lbPromptForFile = true;
                        }
                    }

                    // When neither flag is set and the item is not in the checked-out list, lsFile
                    // stays empty and is passed as is.
                    if ((lbPromptForFile == true) || (mbPromptForFile == true))
                    {
                        frmCheckInPrompt loCheckInPrompt = new frmCheckInPrompt();
                        if (loCheckInPrompt.ShowDialog() == DialogResult.No)
                        {
                            // Answering No skips this item without checking it in or advancing the
                            // bar.
                            continue;
                        }
                        lsFile = loCheckInPrompt.CheckinFile;
                    }

                    moSDKWrapper.CheckInDocument(loItem.EntityItemID, lsFile);
                    // Runs only after CheckInDocument returns, so if that call throws, the entry
                    // stays in the list.
                    moMetaDataMgr.UserCheckedoutFileList.Remove(loItem.EntityItemID);
                    loThumbnailCache.DeleteThumbnail(loItem.EntityItemID);
                    mfrmProgress.Value += 1;
                    Application.DoEvents();
                }
                moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
            }
            catch (lanromexException loException)
            {
                moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
                ErrorDisplay.ShowError(loException);
            }
            catch (System.Exception loEx)
            {
                moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
                // Other exceptions are wrapped as critical-level lanromexException so ErrorDisplay
                // shows them the same way.
                lanromexException loException = new lanromexException(loEx.Message,loEx.Source,loEx,0,false,ErrorLevel.Critical);
                ErrorDisplay.ShowError(loException);
            }
            finally
            {
                // The flag must be cleared before Close, because while it is true the closing
                // handler cancels the close.
                mbActionInProgress = false;
                mfrmProgress.Close();
            }
            loRetVal = Result.Success;
            return loRetVal;
        }
        #endregion

        #region Event Handlers
        void mfrmProgress_ProgressClosing(object sender, CancelEventArgs e)
        {
            //Do not let the user close the progress window during execution of this action.
            e.Cancel = mbActionInProgress;
        }

        void mfrmProgress_CancelClicked(object sender, EventArgs e)
        {
            // Only records the request; the loop reads it before the next item.
            mbCancelOperation = true;
            Application.DoEvents();
        }
        #endregion
    }
}
