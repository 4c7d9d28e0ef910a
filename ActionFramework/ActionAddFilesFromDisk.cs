/*
 * Lets the user pick one or more files from disk and adds each one as a document through the SDK
 * wrapper. Each new document can also be moved into the folder and linked to the tags given at
 * construction. All additions run in one transaction, which commits after the loop or rolls back
 * when a lanromexException is raised. A progress form counts the files, and its Cancel button sets
 * a flag that the loop checks after each file. The form refuses to close while the loop is
 * running.
 */
using System;
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionAddFilesFromDisk : IAction
    {
        private SDKWrapper moSDKWrapper;
        private int miFolderID;
        private string msTags;

        /// <summary>
        /// Progress window shown during the add loop. Its Cancel and closing events are wired once
        /// in the constructor.
        /// </summary>
        private frmProgress mfrmProgress;
        /// <summary>
        /// Set by the progress form's Cancel button and read after each file has been processed.
        /// </summary>
        private bool mbCancelOperation;
        /// <summary>
        /// True from just before the transaction starts until the finally block. While it is true,
        /// ProgressClosing vetoes any attempt to close the progress form.
        /// </summary>
        private bool mbActionInProgress;

        public ActionAddFilesFromDisk(SDKWrapper poSDKWrapper, int piFolderID, string psTags)
        {
            moSDKWrapper = poSDKWrapper;
            miFolderID = piFolderID;
            msTags = psTags;

            mbCancelOperation = false;
            mfrmProgress = new frmProgress();
            mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
            mfrmProgress.ProgressClosing += new EventHandler<System.ComponentModel.CancelEventArgs>(mfrmProgress_ProgressClosing);
        }

        private void mfrmProgress_ProgressClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Vetoes a close request while files are still being added, so the form stays open
            // until the finally block clears the flag and closes it.
            e.Cancel = mbActionInProgress;
        }

        private void mfrmProgress_CancelClicked(object sender, EventArgs e)
        {
            mbCancelOperation = true;
            Application.DoEvents();
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            OpenFileDialog lObjDlgBox = new OpenFileDialog();

            lObjDlgBox.CheckFileExists = true;
            lObjDlgBox.Filter = StringRes.AllFiles + " (*.*)|*.*";
            lObjDlgBox.Multiselect = true;
            lObjDlgBox.ShowReadOnly = false;
            lObjDlgBox.Title = RENRATO.DMS.Globals.StringRes.SelectFiles;

            if (lObjDlgBox.ShowDialog() == DialogResult.OK)
            {
                string[] lsFileNames = lObjDlgBox.FileNames;

                // One progress step per selected file, so the bar reaches Max once every file has
                // been handled. For example, three files give a Max of 3.
                mfrmProgress.Max = lsFileNames.Length;
                mfrmProgress.Text = StringRes.AddingFiles;
                mfrmProgress.Show();
                Application.DoEvents();

                mbActionInProgress = true;
                
                try
                {
                    // The transaction is opened before the first AddDocument, so every file added
                    // in this run shares the single commit or rollback below.
                    moSDKWrapper.BeginTransaction();

                    foreach (string lsFileName in lsFileNames)
                    {
                        int liDocID = 0;

                        liDocID = moSDKWrapper.AddDocument( lsFileName,
                            (int)DocumentCreationMethodEnum.DiskAdd, "disk");

                        // A document ID above zero means the add succeeded. Otherwise the folder
                        // and tag steps are skipped, but the file still counts toward the progress
                        // bar.
                        if (liDocID > 0)
                        {
                            // A folder ID of zero or less leaves the document wherever AddDocument
                            // put it.
                            if (miFolderID > 0)
                            {
                                moSDKWrapper.MoveDocumentToFolder(liDocID, miFolderID);
                            }

                            if (!String.IsNullOrEmpty(msTags))
                            {
                                moSDKWrapper.LinkDocumentToTag(liDocID, msTags);
                            }
                        }

                        // DoEvents lets a pending Cancel click run here. A cancel stops the loop
                        // after the current file, and the documents already added are still
                        // committed below.
                        mfrmProgress.Value += 1;
                        Application.DoEvents();
                        if (mbCancelOperation)
                            break;
                    }

                    moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
                }
                catch (lanromexException loEx)
                {
                    ErrorDisplay.ShowError(loEx);
                    // Rolls back every addition made in this run, including the ones made before
                    // the failing file.
                    moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
                }
                finally
                {
                    // The flag is cleared before Close so that ProgressClosing does not cancel
                    // this close.
                    mbActionInProgress = false;
                    mfrmProgress.Close();
                }
            }

            // Success is returned whenever this line is reached, including when the file dialog
            // was dismissed.
            loResult = Result.Success;
            return loResult;
        }

        #endregion
    }
}
