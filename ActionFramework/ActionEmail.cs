/*
 * Builds one MAPI mail message with the selected documents attached and shows it for the user to
 * finish. After the email privilege check, each item's file is fetched through FileFetcher and
 * added as an attachment. A file is fetched as a version file when the selection holds document
 * versions, and as the current file otherwise.
 */
using System;

using RENRATO.DMS.Globals;
using dmsHelper;
using idms20;
using RENRATO.DMS.FileManager;

namespace RENRATO.DMS.ActionFramework
{
	public class ActionEmail: InterfaceManager.IAction
	{
		private FileFetcher		moFileFetcher;
		private SelectedItems	moSelectedItems;
		private SDK.SDKWrapper	moSDKWrapper;

		public ActionEmail(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
			moFileFetcher = new FileFetcher(moSDKWrapper);
		}

		#region IAction Members

		public Result Execute()
		{
			CUserPrivilege oCheckEmailPrivilege = ((CUserPrivileges)((CUserAccount)moSDKWrapper.LoggedInUser).SystemPrivileges).GetPrivilegeByGroup((int)PrivilegeGroupEnum.pEmail);
			// A user none of whose roles holds the email privilege (plNone) may not email.
			if (oCheckEmailPrivilege.AccessLevel == PrivilegeLevelEnum.plNone)
			{
				System.Windows.Forms.MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + System.Environment.NewLine + "You do not have the privilege to email documents.", Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return Result.Failure;
			}

			MapiMailMessage oMessage = new MapiMailMessage();
			string	sFileToDisplay;

			foreach (UIEntityItem oEntityItem in moSelectedItems)
			{
				sFileToDisplay = string.Empty;

				// The content type belongs to the whole selection, so every item is fetched the
				// same way.
				if (moSelectedItems.ContentEntityTypeCode == (int)EntitySchemaType.DocumentVersion)
				{
					sFileToDisplay = moFileFetcher.FetchVersionFile(oEntityItem.EntityItemID, true, "EMAIL", StringRes.EmailDocument);
				}
				else
				{
					sFileToDisplay = moFileFetcher.FetchFile(oEntityItem.EntityItemID, true, "EMAIL", StringRes.EmailDocument);
				}

				// A fetch that returns null or empty is left out of the attachments without any
				// message.
				if (!string.IsNullOrEmpty(sFileToDisplay))
				{
					oMessage.Files.Add(sFileToDisplay);
				}
			}

			oMessage.ShowDialog();

			// Success is returned once the mail dialog closes, even if no file was attached.
			return Result.Success;
		}

		#endregion
	}
}
