//*****************************************************
// ActionDeleteEncryptionSetting.cs
//
// Action for deleting one or more encryption setting based on user selection.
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
	/// ActionDeleteEncryptionSetting class.
	/// </summary>
	public class ActionDeleteEncryptionSetting : IAction
	{
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;
		private frmProgress mfrmProgress;
		private bool mbCancelOperation;
		private bool mbActionInProgress;
       
        /// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper">SDK wrapper object.</param>
		/// <param name="poSelectedItems">Collection containing the selected encryption methods.</param>
		public ActionDeleteEncryptionSetting(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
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
		/// Executes the action.
		/// </summary>
		/// <returns>Action Result</returns>
		public Result Execute()
		{
			Result eActionResult = Result.Failure;
			DialogResult res = MessageBox.Show(StringRes.ConfirmDeleteSelectedItems, Global.AppNameVersion,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			
			if (res != DialogResult.Yes)
				return eActionResult;

			try
			{
                // The flag is set before Show so the closing handler keeps the form open during
                // deletion.
                mbActionInProgress = true;
				mfrmProgress.Text = StringRes.DeletingEncryptionSettings;
				mfrmProgress.Show();
				// Lets the form paint before the first delete blocks the thread.
				Application.DoEvents();
				
				// All deletes share one transaction, committed even on cancel.
				moSDKWrapper.BeginTransaction();

				foreach (UIEntityItem Item in moSelectedItems)
				{
					// The encryption method with ID 1 is never deleted
					if (Item.EntityItemID != 1
						&& moSDKWrapper.DeleteEncryptionSetting(Item.EntityItemID))
					{
						// Any one successful delete marks the whole action as Success.
						eActionResult = Result.Success;
					}
							
					// Skipped items still advance progress, so the bar reaches Max when the loop
					// finishes. Example: selecting IDs 1, 4 and 7 gives two deletes and three
					// steps.
					mfrmProgress.Value += 1;
					Application.DoEvents();
					
					// Checked after the current item, so a cancel takes effect only between items.
					if (mbCancelOperation)
						break;
				}
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
              }
			catch (lanromexException Exc)
			{
				ErrorDisplay.ShowError(Exc);
				// Undoes every delete in the batch after showing the error.
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
			}
			finally
			{
				mbActionInProgress = false;
				mfrmProgress.Close();
				// The form is dropped after closing, so this instance runs its progress UI only
				// once.
				mfrmProgress = null;
			}

			return eActionResult;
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
    }
}
