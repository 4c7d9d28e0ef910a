//*****************************************************
// ActionDeleteFileStore.cs
//
// Action for deleting one or more file stores based on user selection.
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
	/// ActionDeleteFileStore class.
	/// </summary>
	public class ActionDeleteFileStore : IAction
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
		/// <param name="poSelectedItems">Collection containing the selected file stores.</param>
		public ActionDeleteFileStore(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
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
                // The flag is set before Show so the form cannot be closed while the loop runs.
                mbActionInProgress = true;
				mfrmProgress.Text = StringRes.DeletingFileStores;
				mfrmProgress.Show();
				// Pumps messages so the form paints and a Cancel click can be handled during the
				// loop.
				Application.DoEvents();
				moSDKWrapper.BeginTransaction();

				foreach(UIEntityItem Item in moSelectedItems)
				{
					// The empty string is passed straight through to the SDK.
					if (moSDKWrapper.DeleteFileStore(Item.EntityItemID, string.Empty))
						eActionResult = Result.Success;
					
					mfrmProgress.Value += 1;
					// Lets a Cancel click set the flag between items.
					Application.DoEvents();

					// Cancel is checked after each delete, so the first selected store is always
					// processed.
					if (mbCancelOperation)
						break;
				}
				// Commits whatever was deleted, including after a cancel.
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
                
              }
			catch (lanromexException Exc)
			{
				ErrorDisplay.ShowError(Exc);
				// Rolls back the whole batch after showing the error.
				moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
			}
            finally
            {
                mbActionInProgress = false;
                mfrmProgress.Close();
                // The progress form is single use. After this, the instance holds no form.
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
