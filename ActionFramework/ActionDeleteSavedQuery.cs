/*
 * Deletes every selected saved query through the SDK wrapper after one Yes/No prompt, with no
 * transaction, progress form or cancel. Answering No, or an empty selection, returns Failure.
 */
using RENRATO.DMS.Globals;
using dmsHelper;


namespace RENRATO.DMS.ActionFramework
{
	public class ActionDeleteSavedQuery : InterfaceManager.IAction
	{
		private SDK.SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		public ActionDeleteSavedQuery(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
		}

		#region IAction Members
		public Result Execute()
		{
			Result eResult = Result.Failure;

			System.Windows.Forms.DialogResult eDialogResult = System.Windows.Forms.MessageBox.Show(StringRes.ConfirmDeleteSavedQuery, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
			if (eDialogResult == System.Windows.Forms.DialogResult.Yes)
			{
				// Each query is deleted on its own, so a failing item does not stop the rest.
				foreach (UIEntityItem oEntityItem in moSelectedItems)
				{
					// Failures are not reported, so the result is Success if at least one deletion
					// succeeds.
					if (moSDKWrapper.DeleteSavedQuery(oEntityItem.EntityItemID))
					{
						eResult = Result.Success;
					}
				}
			}

			return eResult;
		}
		#endregion
	}
}
