/*
 * Opens the file behind each selected item in a desktop application, chosen by the flag given to
 * the constructor. The flag picks either the application associated with the file type or one the
 * user selects. Items whose entity is neither a document stack type nor a document type are
 * skipped.
 */
using System.Drawing.Printing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;
using dmsHelper;
using idms20;
using RENRATO.DMS.FileManager;


namespace RENRATO.DMS.ActionFramework
{
	public class ActionOpenDocumentInAssociatedApp : InterfaceManager.IAction
	{
		private SDK.SDKWrapper moSDKWrapper;
		private SelectedItems moSelectedItems;

		private bool			mbUseSelectDialog;
		private FileFetcher		moFileFetcher;

		public ActionOpenDocumentInAssociatedApp(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems, bool pbUseSelectDialog)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
			mbUseSelectDialog = pbUseSelectDialog;
			moFileFetcher = new FileFetcher(moSDKWrapper);
		}


		#region IAction Members

		public Result Execute()
		{
			Result eResult = Result.Failure;

			CEntity oEntity;
			string	sFileToDisplay;

			foreach (UIEntityItem oEntityItem in moSelectedItems)
			{
				// The entity definition is looked up from each item's own type code, so a mixed
				// selection is sorted item by item.
				oEntity = moSDKWrapper.GetEntityByTypeCode(oEntityItem.EntityTypeCode);

				if (oEntity.EntityType == EntityTypeEnum.edocStackTypeID ||
					oEntity.EntityType == EntityTypeEnum.esdkDocTypeID)
				{	
					sFileToDisplay = moFileFetcher.FetchFile(oEntityItem.EntityItemID, false, string.Empty, string.Empty);

					if (mbUseSelectDialog)
					{
						WinAPI.OpenFileInSelectedApplication(sFileToDisplay);
					}
					else
					{
						WinAPI.OpenFileInAssociatedApplication(sFileToDisplay);
					}
				}
			}

			// Success is returned whatever happened, including an empty selection or one where
			// every item was skipped.
			eResult = Result.Success;

			return eResult;
		}
		#endregion
	}
}
