//*****************************************************
// ActionSetDefaultFileStore.cs
//
// Action for setting default file store.
//
//*****************************************************

using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// ActionSetDefaultFileStore class.
	/// </summary>
	public class ActionSetDefaultFileStore : IAction
	{
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper">SDK wrapper object.</param>
		/// <param name="poSelectedItems">Collection containing the selected items.</param>
		public ActionSetDefaultFileStore(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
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
			
			// More than one selection is refused. Only item 0 is used.
			if (moSelectedItems.Count > 1)
			{
				MessageBox.Show(StringRes.MustSelectSingleFileStoreForDefault,
						Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return eActionResult;
			}

			try
			{
				idms20.CFileStore objFileStore = moSDKWrapper.GetFileStore(moSelectedItems[0].EntityItemID);
				// The flag is changed only on the fetched object, and it takes effect only through
				// the save below.
				objFileStore.IsDefaultFileStore = true;
				// A save result greater than zero is treated as success. Only then is the
				// confirmation shown and Success returned.
				if (moSDKWrapper.SaveFileStore(objFileStore) > 0)
				{
					MessageBox.Show(Global.R1(StringRes.FileStoreSetasDefault1, objFileStore.FileStoreName),
						Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
					eActionResult = Result.Success;
				}
			}
			catch (lanromexException Exc)
			{
				ErrorDisplay.ShowError(Exc);
				// Errors from the fetch or the save are reported and map to Failure.
				return Result.Failure;
			}

			return eActionResult;
		}
	}
}
