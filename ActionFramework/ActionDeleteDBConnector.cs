/*
 * Removes the selected database connectors from the database list inside one wrapper transaction,
 * showing a progress form the user can cancel. The constructor sizes the form to the selection
 * count and wires its events. Execute asks for confirmation, then walks the selection. It skips
 * the open database and the master database, deletes the rest one by one and commits at the end.
 * Two flags are shared with the form's handlers: one stops the loop after the current item, the
 * other keeps the form from closing while the loop runs.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;
using idms20;
using dmsHelper;
using System.ComponentModel;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionDeleteDBConnector : IAction
    {
        private SDKWrapper moSDKWrapper;
        private SelectedItems moSelectedItems;
        private frmProgress mfrmProgress;
        private bool mbCancelOperation;
        private bool mbActionInProgress;

        public ActionDeleteDBConnector(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            this.moSDKWrapper = poSDKWrapper;
            this.moSelectedItems = poSelectedItems;

            mbCancelOperation = false;
            mfrmProgress = new frmProgress();
            mfrmProgress.Max = moSelectedItems.Count;
            mfrmProgress.CancelClicked +=new EventHandler(mfrmProgress_CancelClicked);
            mfrmProgress.ProgressClosing += new EventHandler<CancelEventArgs>(mfrmProgress_ProgressClosing);
        }

        void mfrmProgress_ProgressClosing(object sender, CancelEventArgs e)
        {
            // Closing is refused while the in-progress flag is set, so the form cannot be
            // dismissed mid-delete. The finally block clears the flag before it closes the form.
            e.Cancel = mbActionInProgress;
        }

        void mfrmProgress_CancelClicked(object sender, EventArgs e)
        {
            // Only the flag is set here. The loop checks it after each processed item, so the item
            // in progress still completes and is committed.
            mbCancelOperation = true;
            Application.DoEvents();
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            DialogResult loDialogResult = MessageBox.Show(StringRes.ConfirmDeleteSelectedItems, Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (loDialogResult == DialogResult.Yes)
            {
                try
                {
                    mbActionInProgress = true;

                    mfrmProgress.Text = StringRes.DeletingDBFromDBList;
                    mfrmProgress.Show();
                    Application.DoEvents();

                    moSDKWrapper.BeginTransaction();                    

                    foreach (UIEntityItem loEntityItem in moSelectedItems)
                    {
                        if (moSDKWrapper.DB != null && loEntityItem.EntityItemID == moSDKWrapper.DB.DBConnector.OID)
                        {
                            // If the open database is the only item selected, the user is told and
                            // the loop ends. Within a larger selection it is skipped without a
                            // message.
                            if (moSelectedItems.Count == 1)
                            {
                                MessageBox.Show(StringRes.CannotDeleteCurrentlyOpenedDB, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }

                            continue;
                        }

                        // Each connector is fetched so its GUID can be compared with the master's.
                        // The master entry is treated the same way as the open database: reported
                        // when it is the only item, otherwise skipped.
                        CDBConnector loDBConnector = moSDKWrapper.GetDBConnector(loEntityItem.EntityItemID);
                        if (String.Compare(loDBConnector.DBGUID, moSDKWrapper.SessionContext.MasterDB.DBGUID) == 0)
                        {
                            if (moSelectedItems.Count == 1)
                            {
                                MessageBox.Show(StringRes.CannotDeleteMasterDBEntry, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                break;
                            }

                            continue;
                        }

                        // Result becomes Success if at least one delete succeeds, even when the others
                        // fail.
                        if (moSDKWrapper.DeleteDBConnector(loEntityItem.EntityItemID, String.Empty))
                        {
                            loResult = Result.Success;
                        }

                        // The bar advances only for items that reached the delete call, whether or
                        // not the delete succeeded. Skipped items do not move it, so with two of
                        // five items skipped it stops at 3 of 5.
                        mfrmProgress.Value++;
                        Application.DoEvents();

                        if (mbCancelOperation) break;
                    }

                    moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
                }
                catch (lanromexException e)
                {
                    ErrorDisplay.ShowError(e);
                    // A lanromexException rolls back every delete made in this run.
                    moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
                }
                finally
                {
                    mbActionInProgress = false;
                    mfrmProgress.Close();
                    mfrmProgress = null;
                }
            }

            return loResult;
        }

        #endregion
    }
}
