/*
 * Deletes the selected stacks after a confirmation prompt, passing each whole UIEntityItem rather
 * than only its ID to the SDK wrapper. The work runs in one transaction behind a progress form
 * built in the constructor. The form's handlers share the in-progress and cancel flags with the
 * loop, so the window cannot close while it runs, and Cancel stops after the current stack.
 */
using System;

using RENRATO.DMS.Globals;
using dmsHelper;


namespace RENRATO.DMS.ActionFramework
{
	public class ActionDeleteStack : InterfaceManager.IAction
	{
		private SDK.SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		private frmProgress	mfrmProgress;
		private bool			mbCancelOperation;
		private bool			mbActionInProgress;

		public ActionDeleteStack(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;

			mbCancelOperation = false;

			mfrmProgress = new frmProgress();
			mfrmProgress.Max = moSelectedItems.Count;
			mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
			mfrmProgress.ProgressClosing += new EventHandler<System.ComponentModel.CancelEventArgs>(mfrmProgress_ProgressClosing);
		}

		#region IAction Members

		public Result Execute()
		{
			// Becomes Success if any stack's delete returns true; stays Failure on No, on an empty
			// selection, or when none succeed.
			Result eResult = Result.Failure;

			System.Windows.Forms.DialogResult eConfirmDeleteResult = System.Windows.Forms.MessageBox.Show(StringRes.ConfirmDeleteSelectedItems, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			if (eConfirmDeleteResult == System.Windows.Forms.DialogResult.Yes)
			{
				try 
				{
					mbActionInProgress = true;

					mfrmProgress.Text = StringRes.DeletingStacks;
					mfrmProgress.Show();
					System.Windows.Forms.Application.DoEvents();

					// A lanromexException from any stack rolls the whole batch back; a cancelled
					// run still commits the stacks already deleted.
					moSDKWrapper.BeginTransaction();

					foreach (UIEntityItem oEntityItem in moSelectedItems)
					{
						if (moSDKWrapper.DeleteStack(oEntityItem, string.Empty))
						{
							eResult = Result.Success;
						}
						mfrmProgress.Value += 1;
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
					mbActionInProgress = false;
					mfrmProgress.Close();
					// The form is dropped after its single use, so each instance runs Execute
					// once.
					mfrmProgress = null;
				}
			}

			return eResult;
		}
		#endregion

		private void mfrmProgress_ProgressClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = mbActionInProgress;
		}

		private void mfrmProgress_CancelClicked(object sender, EventArgs e)
		{
			mbCancelOperation = true;
			System.Windows.Forms.Application.DoEvents();
		}
	}
}
