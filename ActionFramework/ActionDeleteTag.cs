//*****************************************************
// ActionDeleteTag.cs
//
// Action for deletion of user tag(s)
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
	/// ActionDeleteTag class definition
	/// </summary>
	public class ActionDeleteTag : IAction
	{
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper"></param>
		/// <param name="poSelectedItems">list containing selected User tags</param>
		public ActionDeleteTag(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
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

			// An empty selection returns Failure before the confirmation prompt.
			if (moSelectedItems.Count == 0)
				return eActionResult;

			if (MessageBox.Show(Desktop.MainForm, StringRes.ConfirmDeleteTag,
				Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
				!= DialogResult.Yes)
				return eActionResult;
			
			try
			{
				// No transaction is used. An exception stops the remaining tags, but earlier
				// deletes stay, and their Success result is still returned.
				for (int index = 0; index < moSelectedItems.Count; index++)
				{
					if (moSDKWrapper.DeleteTag(moSelectedItems[index].EntityItemID))
						eActionResult = Result.Success;
				}
			}
			catch (lanromexException Exc)
			{
				ErrorDisplay.ShowError(Exc);
			}

			return eActionResult;
		}
	}
}
