/*
 * Removes each selected document from a folder, a document type or a tag, or deletes it
 * permanently, as chosen by the DeleteDocumentAction passed in. A Yes/No prompt comes first,
 * worded by whether the deletion is permanent. The constructor builds a progress form with one
 * step per selected item. Execute shows that form, runs every SDK call inside one transaction, and
 * closes the form in a finally block. The form's two handlers share the in-progress and cancel
 * flags with the loop: the window cannot close while work runs, and Cancel stops after the current
 * item.
 */
using System;

using RENRATO.DMS.Globals;
using dmsHelper;

namespace RENRATO.DMS.ActionFramework
{
	public class ActionDeleteDocument : InterfaceManager.IAction
	{
		private SDK.SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		private frmProgress	mfrmProgress;
		private bool			mbCancelOperation;
		private bool			mbActionInProgress;

        private DeleteDocumentAction meDeleteAction;
		/// <summary>
		/// Extra data for the unlink cases: converted to an int folder ID for UnlinkFromFolder and
		/// to a tag string for UnlinkFromTag; not read otherwise.
		/// </summary>
		private object		moExtraInfo;

		public ActionDeleteDocument(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems, DeleteDocumentAction peDeleteAction, object poExtraInfo)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
            meDeleteAction = peDeleteAction;
			moExtraInfo = poExtraInfo;

			mbCancelOperation = false;

			mfrmProgress = new frmProgress();
			mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
			mfrmProgress.ProgressClosing += new EventHandler<System.ComponentModel.CancelEventArgs>(mfrmProgress_ProgressClosing);
			mfrmProgress.Value = 0;
			// The maximum is the selection count, so with 3 items the bar moves 0, 1, 2, 3 as each
			// item is processed.
			mfrmProgress.Max = moSelectedItems.Count;
		}

		#region IAction Members

		public Result Execute()
		{
			Result eResult = Result.Failure;

			try
			{
				// An empty selection returns Failure before any prompt; the finally block still
				// closes the progress form.
				if (moSelectedItems.Count == 0)
				{
					return eResult;
				}

				System.Windows.Forms.DialogResult eConfirmDeleteResult = System.Windows.Forms.DialogResult.No;
                if (this.meDeleteAction == DeleteDocumentAction.DeletePermanantly)
                {
                    eConfirmDeleteResult = System.Windows.Forms.MessageBox.Show(StringRes.ConfirmDeleteDocuments, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                }
                else
                {
                    eConfirmDeleteResult = System.Windows.Forms.MessageBox.Show(StringRes.ConfirmRemoveDocsFromList, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                }

				if (eConfirmDeleteResult == System.Windows.Forms.DialogResult.Yes)
				{
					try 
					{
						mbActionInProgress = true;

						mfrmProgress.Text = StringRes.DeletingDocuments;
						mfrmProgress.Show();
						System.Windows.Forms.Application.DoEvents();

						// All removals share one transaction: a lanromexException from any item
						// rolls back the whole batch, including items already handled.
						moSDKWrapper.BeginTransaction();

						// The result becomes Success if any single item's call succeeds; items
						// whose call returns false leave it unchanged.
						foreach (UIEntityItem oEntityItem in moSelectedItems)
						{
							switch (meDeleteAction)
							{
								case DeleteDocumentAction.UnlinkFromFolder:
									if (moSDKWrapper.RemoveDocumentFromFolder(oEntityItem.EntityItemID, Convert.ToInt32(moExtraInfo)))
									{
										eResult = Result.Success;
									}
									break;

								case DeleteDocumentAction.UnlinkFromDocumentType:
									// Unlinking from a type relinks the document to the base
									// Document type, and the result is Success with no return check.
									moSDKWrapper.LinkDocumentToDocumentType(oEntityItem.EntityItemID, (int)EntitySchemaType.Document);
									eResult = Result.Success;
									break;
								case DeleteDocumentAction.UnlinkFromTag:
									if (moSDKWrapper.RemoveTagFromDocument(oEntityItem.EntityItemID, Convert.ToString(moExtraInfo)))
									{
										eResult = Result.Success;
									}
									break;

								case DeleteDocumentAction.DeletePermanantly:
									if (moSDKWrapper.DeleteDocument(oEntityItem.EntityItemID, string.Empty))
									{
										eResult = Result.Success;
									}
									break;
							}

							mfrmProgress.Value += 1;
							// DoEvents lets the bar repaint and lets a Cancel click reach
							// mfrmProgress_CancelClicked before the flag is checked below.
							System.Windows.Forms.Application.DoEvents();

							if (mbCancelOperation)
								break;
						}

						// A cancelled run still commits, so items processed before the break stay
						// removed.
						moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
					}
					catch (lanromexException ex)
					{
						ErrorDisplay.ShowError(ex);
						moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
					}
				}
			}
			finally
			{
				mbActionInProgress = false;
				mfrmProgress.Close();
                // The form is dropped after this single run, so each instance runs Execute once.
                mfrmProgress = null;
			}

			return eResult; 
		}

		#endregion

		private void mfrmProgress_ProgressClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Vetoes closing the window while the loop runs; once finally clears the flag, Close
			// goes through.
			e.Cancel = mbActionInProgress;
		}

		private void mfrmProgress_CancelClicked(object sender, EventArgs e)
		{
			// Only sets a flag; the loop reads it after the current item finishes, so that item's
			// SDK call is not interrupted.
			mbCancelOperation = true;
			System.Windows.Forms.Application.DoEvents();
		}
	}
}
