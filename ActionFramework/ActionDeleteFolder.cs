//*****************************************************
// ActionDeleteFolder.cs
//
// Action for deleting a folder.
//
//*****************************************************

using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// ActionDeleteFolder class.
	/// </summary>
	public class ActionDeleteFolder : IAction
	{
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper">SDK wrapper object.</param>
		/// <param name="poSelectedItems">Collection containing the selected folder item(s).</param>
		public ActionDeleteFolder(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			this.moSDKWrapper = poSDKWrapper;
			this.moSelectedItems = poSelectedItems;
		}

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <returns>Action Result</returns>
		public Result Execute()
		{
			Result eActionResult = Result.Failure;
			
			// An empty selection returns Failure without asking the user anything.
			if (moSelectedItems.Count == 0)
				return eActionResult;

			DialogResult res = DialogResult.No;

			string sMsg = StringRes.ConfirmDeleteFolder;
			// The first selected folder decides the wording; every selected folder is deleted.
			int iSelectedFolderID = moSelectedItems[0].EntityItemID;
			// The public-folder wording is checked only in these two editions. A DisplayMask of 1
			// selects it.
			if (Global.AppEdition == Editions.Professional ||
				Global.AppEdition == Editions.Professional)
			{
				idms20.CVirtualFolder objSelectedFolder = moSDKWrapper.GetFolder(iSelectedFolderID);
				if (objSelectedFolder.DisplayMask == 1)
				{
					sMsg = StringRes.ConfirmDeletePublicFolder;
				}
			}

			res = MessageBox.Show(Desktop.MainForm, sMsg,
				Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (res == DialogResult.Yes)
			{
				try
				{
					foreach (UIEntityItem oFolder in moSelectedItems)
					{
						if (moSDKWrapper.DeleteFolder(oFolder.EntityItemID))
							eActionResult = Result.Success;
					}
				}
				catch (lanromexException Exc)
				{
					ErrorDisplay.ShowError(Exc);
				}
			}

			return eActionResult;
		}

		/// <summary>
		/// Recursive function for deleting all subfolders and contents
		/// (but doesn't delete the navigation folder itself).
		/// </summary>
		/// <param name="piFolderID">Source EntityItemID</param>
		/// <returns>TRUE if successful</returns>
		private bool RecurseDeleteFolders(int piFolderID)
		{
			// The counts start at the totals and drop by one per successful delete. The method
			// returns true only when both reach zero. Example: 3 subfolders where one fails leaves
			// a count of 1, so the result is false.
			bool bAllDeleted = false;
			int iSubfolderCount = 0;
			int iDocumentCount = 0;

			idms20.CVirtualFolder objSelectedFolder = moSDKWrapper.GetFolder(piFolderID);

			// Iterate recursively those sub folders and delete them all
			if (objSelectedFolder.HasChildrens)
			{
				iSubfolderCount = objSelectedFolder.SubFolders.Count;
				for (int index = 0; index < objSelectedFolder.SubFolders.Count; index++)
				{
					bool bDeleted = false;
					int iChildEntityItemID = ((idms20._CVirtualFolder)objSelectedFolder.SubFolders.Item(index)).OID;
					// A child folder is deleted only after its own contents are reported fully
					// deleted.
					bDeleted = RecurseDeleteFolders(iChildEntityItemID);

					if (bDeleted)
					{
						bool bFolderDelete = false;
						try
						{
							// Exceptions are swallowed so that one failure does not stop its
							// siblings. A swallowed failure counts as not deleted.
							bFolderDelete = moSDKWrapper.DeleteFolder(iChildEntityItemID);
						}
						catch (lanromexException)
						{ }

						if (bFolderDelete)
						{
							iSubfolderCount--;
						}
					}
				}
			}

			// After all subfolders are deleted delete all the documents in the folder
			idms20.CDocumentList objLinkedDocs = objSelectedFolder.LinkedDocuments;
			iDocumentCount = objLinkedDocs.Count;
			if (iDocumentCount > 0)
			{
				for (int index = 0; index < objLinkedDocs.Count; index++)
				{
					bool bDocumentDelete = false;
					try
					{
						// Document failures are swallowed in the same way and leave the document
						// counted.
						bDocumentDelete = moSDKWrapper.DeleteDocument(objLinkedDocs.Item(index).OID, string.Empty);
					}
					catch (lanromexException)
					{ }
					
					if (bDocumentDelete)
					{
						iDocumentCount--;
					}
				}
			}

			if (iSubfolderCount == 0 && iDocumentCount == 0)
			{
				bAllDeleted = true;
			}

			return bAllDeleted;
		}
	}
}
