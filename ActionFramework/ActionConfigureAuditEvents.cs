/*
 * Opens the audit-event settings dialog for one entity schema type, but only when the SDK wrapper
 * reports event auditing as enabled. The constructor only stores the wrapper and the type. Each
 * Execute builds a fresh AuditEvents editor, initializes it with the wrapper before loading the
 * type, and shows it modally.
 */
using RENRATO.DMS.Globals;
using dmsHelper;


namespace RENRATO.DMS.ActionFramework
{
	public class ActionConfigureAuditEvents : InterfaceManager.IAction
	{
		private SDK.SDKWrapper		moSDKWrapper;

		private EntitySchemaType	meEntitySchemaType;

		private AuditEvents			moAuditEvents;

		public ActionConfigureAuditEvents(SDK.SDKWrapper poSDKWrapper, EntitySchemaType peEntitySchemaType)
		{
			moSDKWrapper = poSDKWrapper;
			meEntitySchemaType = peEntitySchemaType;
		}
		#region IAction Members

		public Result Execute()
		{
			// When auditing is off the editor is never built, and the action returns Failure after
			// an information message.
			if (!moSDKWrapper.EventAuditing)
			{
				System.Windows.Forms.MessageBox.Show(Desktop.MainForm, StringRes.EventAuditFeatureDisabled, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return Result.Failure;
			}

			moAuditEvents = new AuditEvents();
			moAuditEvents.Initialize(moSDKWrapper);
			moAuditEvents.Load(meEntitySchemaType);

			// Success is returned once the dialog closes, whatever the user did in it.
			moAuditEvents.ShowDialog(null);

			return Result.Success;
		}

		#endregion
	}
}
