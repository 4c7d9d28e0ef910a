/*
 * Runs a scan session in a ScanWindow that the constructor creates and initialises with the
 * wrapper, the metadata manager and a new main toolbar controller. Execute loads the window with
 * the destination profile, the panel flag and the scan mode. In Normal mode it adds the first
 * recently scanned file as a document and records the new ID in the desktop's recently added list.
 * Any other mode returns Success without adding anything.
 */
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.ScanFramework;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.ToolbarControllerFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionScanWindow : IAction
    {
        private SDKWrapper moSDKWrapper;
        private ScanWindow moScanWindow;
        private IMainToolbarController moMainToolbarController;
        private DestinationProfile moDestProfile;
        private ScanMode meScanMode;
        private bool mbShowDestinationPanel;

        public ActionScanWindow(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper,
            DestinationProfile poDestProfile, bool pbShowDestinationPanel, ScanMode peScanMode)
        {
            moSDKWrapper = poSDKWrapper;
            moDestProfile = poDestProfile;
            meScanMode = peScanMode;
            mbShowDestinationPanel = pbShowDestinationPanel;

            moScanWindow = new ScanWindow();
            moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
            moScanWindow.Initialize(poMetaDataMgr, poSDKWrapper, moMainToolbarController);
        }

        #region IAction Members

        public Result Execute()
        {
            Result loResult = Result.Failure;

            moScanWindow.Load(moDestProfile, mbShowDestinationPanel, meScanMode);

            //If scan item mode, add the file to DMS
            if (meScanMode == ScanMode.Normal)
            {
                // With no scanned file the action returns Failure. With several files, only the
                // first one is added.
                if (moScanWindow.RecentlyScannedFiles.Count > 0)
                {
                    // The recently added list is cleared before the add, so a failed add still
                    // leaves the list empty.
                    Desktop.RecentlyAddedDocuments.Clear();
                    int liDocID = moSDKWrapper.AddDocument(moScanWindow.RecentlyScannedFiles[0],
                        2, "scan");
                    // A document ID greater than 0 counts as success; any other value leaves
                    // Failure.
                    if (liDocID > 0)
                    {
                        Desktop.RecentlyAddedDocuments.Add(liDocID);
                        loResult = Result.Success;
                    }
                }
            }
            else
            {
                loResult = Result.Success;
            }

            return loResult;
        }

        #endregion
    }
}
