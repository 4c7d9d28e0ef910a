/*
 * Copies the files of the selected documents, or of document versions when that is the selection's
 * content type, into a folder the user picks. First comes the export privilege check, then a
 * folder browser rooted at the desktop. Each file is then fetched by FileFetcher into that folder
 * behind a progress form. The form's handlers share the in-progress and cancel flags with the
 * loop, so the window cannot close mid-run and Cancel stops after the current file. No transaction
 * is used, so files already exported stay in the folder.
 */
using System;
using System.Windows.Forms;

using RENRATO.DMS.Globals;
using dmsHelper;
using idms20;
using RENRATO.DMS.FileManager;

namespace RENRATO.DMS.ActionFramework
{
	public class ActionExportDocumentToFolder : InterfaceManager.IAction
	{
		private SDK.SDKWrapper	moSDKWrapper;
		private FileFetcher		moFileFetcher;

		private SelectedItems	moSelectedItems;

		private frmProgress	mfrmProgress;
		private bool			mbCancelOperation;
		private bool			mbActionInProgress;
	
		public ActionExportDocumentToFolder(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
			moFileFetcher = new FileFetcher(poSDKWrapper);

			mbCancelOperation = false;

			mfrmProgress = new frmProgress();
			mfrmProgress.Max = moSelectedItems.Count;
			mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
			mfrmProgress.ProgressClosing += new EventHandler<System.ComponentModel.CancelEventArgs>(mfrmProgress_ProgressClosing);
		}

		#region IAction Members

		public Result Execute()
		{
			// Success if at least one fetch returns a non-empty path; Failure when the privilege
			// check fails, the folder dialog is cancelled, or nothing is exported.
			Result eResult = Result.Failure;

			CUserPrivilege oExportDocumentPrivilege = ((CUserPrivileges)((CUserAccount)moSDKWrapper.LoggedInUser).SystemPrivileges).GetPrivilegeByGroup((int)PrivilegeGroupEnum.pExportData);
			// A user none of whose roles holds the export privilege (plNone) may not export.
			if (oExportDocumentPrivilege.AccessLevel == PrivilegeLevelEnum.plNone)
			{
				System.Windows.Forms.MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + System.Environment.NewLine + "Reason: You do not have the privilege to export documents to a folder.", Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return Result.Failure;
			}

			FolderBrowserDialog	oFolderBrowserDialog = new FolderBrowserDialog();
			oFolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
			oFolderBrowserDialog.ShowNewFolderButton = true;

            DialogResult eDialogResult = oFolderBrowserDialog.ShowDialog();
            // Cancelling the folder dialog returns Failure without showing progress.
            if (eDialogResult == DialogResult.OK)
			{
				string	sDestinationPath = oFolderBrowserDialog.SelectedPath;

				try
				{
					mbActionInProgress = true;

					mfrmProgress.Text = StringRes.ExportingDocumentsToFolder;
					mfrmProgress.Show();
					System.Windows.Forms.Application.DoEvents();

					string	sFileToExport;
					foreach (UIEntityItem oEntityItem in moSelectedItems)
					{
						sFileToExport = string.Empty;

						if (moSelectedItems.ContentEntityTypeCode == (int)EntitySchemaType.DocumentVersion)
						{
							// Passing sDestinationPath targets the chosen folder; the returned
							// path is used only to decide success.
							sFileToExport = moFileFetcher.FetchVersionFile(oEntityItem.EntityItemID, sDestinationPath, true, "EXPORT", StringRes.ExportToFolder);
						}
						else
						{
							sFileToExport = moFileFetcher.FetchFile(oEntityItem.EntityItemID, sDestinationPath, true, "EXPORT", StringRes.ExportToFolder);
						}

						if (!string.IsNullOrEmpty(sFileToExport))
						{
							eResult = Result.Success;
						}
					
						mfrmProgress.Value += 1;
						System.Windows.Forms.Application.DoEvents();

						if (mbCancelOperation)
							break;
					}
				}
				catch (lanromexException ex)
				{
					// A lanromexException ends the loop early; files fetched before it remain and
					// can still make the result Success.
					ErrorDisplay.ShowError(ex);
				}
				finally
				{
					mbActionInProgress = false;
					mfrmProgress.Close();
					// The form is dropped after this single run, so each instance runs Execute
					// once.
					mfrmProgress = null;
				}
			}

			// Sits outside the if, so the dialog is disposed on both the OK and the cancel path.
			oFolderBrowserDialog.Dispose();
			System.GC.Collect();           

			return eResult;
		}

		#endregion

		private void mfrmProgress_ProgressClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = mbActionInProgress;
		}

		private void mfrmProgress_CancelClicked(object sender, EventArgs e)
		{
			// Only sets a flag; the loop checks it after the current file finishes.
			mbCancelOperation = true;
			System.Windows.Forms.Application.DoEvents();
		}
	}
}
