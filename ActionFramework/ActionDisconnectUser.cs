/*
 * Disconnects the selected user sessions, identified by EntityItemIDName, through the SDK wrapper.
 * It skips any entry whose ID matches the current session's ticket ID, so the running session is
 * never disconnected.
 */
using idms20;
using RENRATO.DMS.Globals;
using dmsHelper;

namespace RENRATO.DMS.ActionFramework
{
	public class ActionDisconnectUser : InterfaceManager.IAction
	{
		private SDK.SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		public ActionDisconnectUser(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
		}

		#region IAction Members
		public Result Execute()
		{
			Result eResult = Result.Failure;

			try
			{
				foreach (UIEntityItem oEntityItem in moSelectedItems)
				{
					if (oEntityItem.EntityItemIDName != ((CTicket)((CSessionContext)moSDKWrapper.SessionContext).Ticket).TicketID)
					{
						if (moSDKWrapper.DisconnectUser(oEntityItem.EntityItemIDName))
						{
							eResult = Result.Success;
						}
					}
				}
			}
			catch (lanromexException ex)
			{
				// A lanromexException ends the loop; sessions already disconnected stay so, and
				// eResult stays Success if one of them succeeded.
				ErrorDisplay.ShowError(ex);
			}

			return eResult;
		}

		#endregion
	}
}
