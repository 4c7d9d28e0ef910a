//*****************************************************
// ActionSetDefaultEncryption.cs
//
// Action for setting default encryption methods.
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
	/// ActionSetDefaultEncryption class.
	/// </summary>
	public class ActionSetDefaultEncryption : IAction
	{
		private SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="poSDKWrapper">SDK wrapper object.</param>
		/// <param name="poSelectedItems">Collection containing the selected encryption settings</param>
		public ActionSetDefaultEncryption(SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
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
			
			// More than one selection is refused, so only item 0 is ever made default.
			if (moSelectedItems.Count > 1)
			{
				MessageBox.Show(StringRes.MustSelectSingleEncryptionForDefault,
						Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return eActionResult;
			}

			try
			{
				idms20.CEncryption objEncryption = moSDKWrapper.GetEncryptionSetting(moSelectedItems[0].EntityItemID);
				// The flag is set on the fetched setting and applied by the save below.
				objEncryption.IsDefault = true;
				// A save result greater than zero means success. Only then does the user get the
				// confirmation with the setting name.
				if (moSDKWrapper.SaveEncryptionSetting(objEncryption) > 0)
				{
					MessageBox.Show(Global.R1(StringRes.EncryptionSettingsSetasDefault1, objEncryption.Name),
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
