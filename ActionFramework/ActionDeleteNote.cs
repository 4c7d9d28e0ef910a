//*****************************************************
// ActionDeleteNote.cs
//
// Action for deletion of note(s)
//
//*****************************************************

using System;
using System.ComponentModel;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// ActionDeleteNote class definition
	/// </summary>
	public class ActionDeleteNote : IAction
	{
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;
		private frmProgress mfrmProgress;
		private bool mbCancelOperation;
		private bool mbActionInProgress;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper"></param>
		/// <param name="poSelectedItems">list containing selected notes</param>
		public ActionDeleteNote(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			this.moSDKWrapper = poSDKWrapper;
			this.moSelectedItems = poSelectedItems;

			mbCancelOperation = false;
			mfrmProgress = new frmProgress();
			mfrmProgress.Max = moSelectedItems.Count;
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
			e.Cancel = mbActionInProgress;
		}
		/// <summary>
		/// This event handler is invoked when the Cancel button is clicked on the progress bar.
		/// </summary>
		/// <param name="sender">Object that generated this event.</param>
		/// <param name="e">Event arguments.</param>
		private void mfrmProgress_CancelClicked(object sender, EventArgs e)
		{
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
			DialogResult res = MessageBox.Show(StringRes.ConfirmDeleteNotes, Global.AppNameVersion,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
			if (res != DialogResult.Yes)
				return eActionResult;
			
			try
			{
				mfrmProgress.Text = StringRes.DeletingLogEntries;
				mfrmProgress.Show();
				moSDKWrapper.BeginTransaction();
				
				foreach (UIEntityItem Item in moSelectedItems)
				{
					if (mbCancelOperation)
						break;

					if (moSDKWrapper.DeleteComment(Item.EntityItemID))
						eActionResult = Result.Success;
					
					mfrmProgress.Value += 1;
				}
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
			}
			catch (lanromexException Exc)
			{
				ErrorDisplay.ShowError(Exc);
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
			}
			finally
			{
				mbActionInProgress = false;
				mfrmProgress.Close();
			}

			return eActionResult;
		}
	}
}
