/*
 * Takes each selected document out of its stack, or deletes it permanently when DeletePermanantly
 * is passed, after a Yes/No prompt worded for that case. Any other action value is treated as
 * stack removal. Confirmed work runs inside one SDK transaction behind a progress form built in
 * the constructor. The loop and the form's event handlers share the in-progress and cancel flags,
 * so the window cannot close mid-batch and Cancel stops after the current document.
 */
using System;

using RENRATO.DMS.Globals;
using dmsHelper;

namespace RENRATO.DMS.ActionFramework
{
	public class ActionDeleteDocumentFromStack : InterfaceManager.IAction
	{
		private SDK.SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		private frmProgress	mfrmProgress;
		private bool			mbCancelOperation;
		private bool			mbActionInProgress;

        private DeleteDocumentAction meDeleteAction;

		public ActionDeleteDocumentFromStack(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems, DeleteDocumentAction peDeleteAction)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
            meDeleteAction = peDeleteAction;

			mbCancelOperation = false;

			mfrmProgress = new frmProgress();
			// One step per selected item; the loop adds 1 after each processed document.
			mfrmProgress.Max = moSelectedItems.Count;
			mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
			mfrmProgress.ProgressClosing += new EventHandler<System.ComponentModel.CancelEventArgs>(mfrmProgress_ProgressClosing);
		}

		#region IAction Members

		public Result Execute()
		{
			// The result becomes Success if any single item succeeds; it stays Failure if none do or if
			// the user answers No.
			Result eResult = Result.Failure;

			System.Windows.Forms.DialogResult eConfirmDeleteResult = System.Windows.Forms.DialogResult.No;
			
            if (this.meDeleteAction == DeleteDocumentAction.DeletePermanantly)
			{
				eConfirmDeleteResult = System.Windows.Forms.MessageBox.Show(StringRes.ConfirmDeleteDocuments, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			}
			else
			{
				eConfirmDeleteResult = System.Windows.Forms.MessageBox.Show(StringRes.ConfirmDeleteDocumentFromStack, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			}

			if (eConfirmDeleteResult == System.Windows.Forms.DialogResult.Yes)
			{
				try 
				{
					mbActionInProgress = true;

					mfrmProgress.Text = StringRes.DeletingDocuments;
					mfrmProgress.Show();
					System.Windows.Forms.Application.DoEvents();

					// A lanromexException from any document rolls back the whole transaction,
					// undoing items already handled; a Cancel click instead breaks out and commits
					// what was done.
					moSDKWrapper.BeginTransaction();

					foreach (UIEntityItem oEntityItem in moSelectedItems)
					{
						if (this.meDeleteAction == DeleteDocumentAction.DeletePermanantly)
						{
							if (moSDKWrapper.DeleteDocument(oEntityItem.EntityItemID, string.Empty))
							{
								eResult = Result.Success;
							}
						}
						else
						{
							if (moSDKWrapper.RemoveDocumentFromStack(oEntityItem.EntityItemID))
							{
								eResult = Result.Success;
							}
						}

						mfrmProgress.Value += 1;
						// Pumps messages so the bar repaints and a Cancel click can set
						// mbCancelOperation before the check below.
						System.Windows.Forms.Application.DoEvents();

						if (mbCancelOperation)
							break;
					}

					moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
				}
				catch (lanromexException ex)
				{
					ErrorDisplay.ShowError(ex);
					moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
				}
				finally
				{
					// Runs whether the batch committed or rolled back; clearing the flag first
					// lets Close get past the ProgressClosing veto.
					mbActionInProgress = false;
					mfrmProgress.Close();
                    mfrmProgress = null;
				}
			}

			return eResult;
		}

		#endregion

		private void mfrmProgress_ProgressClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Keeps the user from closing the progress window mid-batch.
			e.Cancel = mbActionInProgress;
		}

		private void mfrmProgress_CancelClicked(object sender, EventArgs e)
		{
			// The break takes effect only after the current document finishes.
			mbCancelOperation = true;
			System.Windows.Forms.Application.DoEvents();
		}
	}
}
