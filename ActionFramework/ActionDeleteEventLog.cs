//*****************************************************
// ActionDeleteEventLog.cs
//
// Action for deleting one or more event log entries based on user selection.
//
//*****************************************************

using System;
using System.ComponentModel;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// ActionDeleteEventLog class.
	/// </summary>
	public class ActionDeleteEventLog : IAction
	{
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;
		private EntitySchemaType meEntitySchemaType;
		private frmProgress mfrmProgress;
		private bool mbCancelOperation;
		private bool mbActionInProgress;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper">SDK wrapper object.</param>
		/// <param name="poSelectedItems">Collection containing the selected entity items.</param>
		/// <param name="peEntitySchemaType">entity schema type of the selected items</param>
		public ActionDeleteEventLog(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems, EntitySchemaType peEntitySchemaType)
		{
			// The progress form's maximum is fixed here at one step per selected item, so the
			// selection should not change between construction and Execute.
			this.moSDKWrapper = poSDKWrapper;
			this.moSelectedItems = poSelectedItems;
			this.meEntitySchemaType = peEntitySchemaType;

			mbCancelOperation = false;
			mfrmProgress = new frmProgress();
			mfrmProgress.Max = moSelectedItems.Count;
			// Both handlers are attached once per instance, so each action object drives a single
			// progress form.
			mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
			mfrmProgress.ProgressClosing += new EventHandler<CancelEventArgs>(mfrmProgress_ProgressClosing);
		}

		/// <summary>
		/// This event handler invoked when the progress form is closing.
		/// This is required to avoid closing the form when this action is in progress
		/// and to close the form when this action is done or cancelled.
		/// <param name="sender">object</param>
		/// <param name="e">event args</param>
		/// </summary>
		private void mfrmProgress_ProgressClosing(object sender, CancelEventArgs e)
		{
			// Refuses to close the progress form while the action flag is set; Execute clears the
			// flag before it calls Close.
			e.Cancel = mbActionInProgress;
		}

		/// <summary>
		/// This event handler is invoked when the Cancel button is clicked on the progress bar.
		/// </summary>
		/// <param name="sender">Object that generated this event.</param>
		/// <param name="e">Event arguments.</param>
		private void mfrmProgress_CancelClicked(object sender, EventArgs e)
		{
			// Only raises a flag. The loop in Execute reads it before the next item, so an item
			// already being deleted is never interrupted.
			mbCancelOperation = true;
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <returns>Action Result</returns>
		public Result Execute()
		{
			Result eActionResult = Result.Failure;
			DialogResult res = MessageBox.Show(StringRes.ConfirmDeleteEventLog, Global.AppNameVersion,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
			if (res != DialogResult.Yes)
				return eActionResult;
			try
			{
				mfrmProgress.Text = StringRes.DeletingLogEntries;
				mfrmProgress.Show();
				// All deletes share one transaction. Breaking out on cancel still commits the
				// entries deleted so far.
				moSDKWrapper.BeginTransaction();
				
				foreach (UIEntityItem Item in moSelectedItems)
				{
					if (mbCancelOperation)
						break;
					
					// A single successful delete is enough to report Success, even if other
					// entries fail.
					if (moSDKWrapper.DeleteEventLog(Item.EntityItemID, this.meEntitySchemaType))
						eActionResult = Result.Success;
					
					mfrmProgress.Value += 1;
				}
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
			}
			catch (lanromexException Exc)
			{
				ErrorDisplay.ShowError(Exc);
				// The rollback runs after the error is shown, and the result keeps whatever value
				// it had reached.
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
			}
			finally
			{
				// The flag is cleared before Close so the closing handler lets the form close.
				mbActionInProgress = false;
				mfrmProgress.Close();
			}

			return eActionResult;
		}
	}
}
