//*****************************************************
// ActionScanAndAddVersion.cs
//
// Action for launching the scanner and adding new version to a document.
//
//*****************************************************

using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.ScanFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// ActionScanAndAddVersion class.
	/// </summary>
	public class ActionScanAndAddVersion: IAction
	{
		private SDKWrapper moSDKWrapper;
		/// <summary>
		/// Built and initialised once in the constructor, then loaded by Execute; its
		/// RecentlyScannedFiles list is read after Load returns to find the scanned file.
		/// </summary>
		private ScanWindow moScanWindow;
		private IMainToolbarController moMainToolbarController;
		/// <summary>
		/// The existing document that receives the scanned file as a new version.
		/// </summary>
		private int miParentDocumentID;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poMetaDataMgr"></param>
		/// <param name="poSDKWrapper"></param>
		/// <param name="piParentDocumentID"></param>
		public ActionScanAndAddVersion(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, int piParentDocumentID)
		{
			this.moSDKWrapper = poSDKWrapper;
			this.miParentDocumentID = piParentDocumentID;
			
			moScanWindow = new ScanWindow();
			// The toolbar controller has to exist before Initialize, because Initialize receives
			// it together with the metadata manager and SDK wrapper.
			moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
			moScanWindow.Initialize(poMetaDataMgr, poSDKWrapper, moMainToolbarController);
		}

		/// <summary>
		/// Executes the action.
		/// </summary>
		/// <returns>Action Result</returns>
		public Result Execute()
		{
			Result eActionResult = Result.Failure;

			// When versioning is off, an information box is shown and Failure is returned before
			// the scanner is ever opened.
			if (moSDKWrapper.DocumentVersioning == false)
			{
				MessageBox.Show(Desktop.MainForm, StringRes.VersioningFeatureDisabled,
					Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return eActionResult;
			}

			moScanWindow.Load(new DestinationProfile(moSDKWrapper, string.Empty), true, ScanMode.Version);
			
			// An empty scan returns Failure without asking for a note. Otherwise only the first
			// scanned file, at index 0, becomes the new version.
			if (moScanWindow.RecentlyScannedFiles.Count > 0)
			{
				string sVersionNote = string.Empty;
				frmVersionNote frmVersionNote = new frmVersionNote(NoteContext.NewDocumentVersion);
				// If this dialog is cancelled, sVersionNote stays empty and the version is still
				// added, just without a note.
				if (frmVersionNote.ShowDialog() == DialogResult.OK)
				{
					sVersionNote = frmVersionNote.NoteText;
				}

				// Success depends only on AddNewVersion's result.
				if (moSDKWrapper.AddNewVersion(miParentDocumentID, moScanWindow.RecentlyScannedFiles[0], sVersionNote))
					eActionResult = Result.Success;
			}
				
			return eActionResult;
		}
	}
}
