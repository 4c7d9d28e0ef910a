/*
 * Opens the live disc creator, which is held in a separate assembly loaded at run time, after
 * checking three conditions in order. The logged-in user must hold some export-data privilege, the
 * license key must include the livedisc feature, and LiveDiscFramework.dll must sit next to the
 * executing assembly. The creator class is then instantiated by reflection with the metadata
 * manager and SDK wrapper, and its Show method is invoked. Any exception is wrapped in a
 * lanromexException, displayed, and turned into Failure.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionLiveDiscCreatorWizard : IAction
    {
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;

        public ActionLiveDiscCreatorWizard(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
        }

        #region IAction Members

        public Result Execute()
        {
            try
            {
                //check for privileges
                idms20._CUserPrivilege lobjUserPriviledge = ((idms20._CUserAccount)moSDKWrapper.LoggedInUser).SystemPrivileges.GetPrivilegeByGroup((int)idms20.PrivilegeGroupEnum.pExportData);
                // Only the level plNone blocks the action; any other access level for the export
                // privilege group lets it continue.
                if (lobjUserPriviledge.AccessLevel == idms20.PrivilegeLevelEnum.plNone)
                {
                    MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + System.Environment.NewLine +
                        "You do not have the privilege to export data.",
                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return Result.Failure;
                }

                //check if this feature is enabled against the license key
                if (!moSDKWrapper.IsFeatureAvailableInKey("livedisc"))
                {
                    // The same add-on dialog is shown when the key lacks the feature and when the
                    // assembly file is missing.
                    frmAddonNotAvailable lfrmAddonNotAvailable = new frmAddonNotAvailable("Live Disc Creator",
                        "http://addons.example/module-live-disc/index.htm");
                    lfrmAddonNotAvailable.ShowDialog();

                    return Result.Failure;
                }

                // The assembly is expected in the same directory as the currently executing
                // assembly.
                string lsLiveExportAssembly = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\LiveDiscFramework.dll";

                //check if this feature is enabled
                if (!File.Exists(lsLiveExportAssembly))
                {
                    frmAddonNotAvailable lfrmAddonNotAvailable = new frmAddonNotAvailable("Live Disc Creator",
                        "http://addons.example/module-live-disc/index.htm");
                    lfrmAddonNotAvailable.ShowDialog();

                    return Result.Failure;
                }

                //load the dll
                Assembly loaLivExportAssemley = Assembly.LoadFile(lsLiveExportAssembly);

                // The constructor call is given exactly two arguments, the metadata manager and
                // the SDK wrapper, in that order.
                if (loaLivExportAssemley != null)
                {
                    //Use Reflection to create an instance of the class
                    Object loLiveDiscCreator = loaLivExportAssemley.CreateInstance("RENRATO.DMS.LiveDiscFramework.LiveDiscCreator",
                        false, BindingFlags.ExactBinding, null, new object[2] { moMetaDataMgr, moSDKWrapper }, null, null);

                    // Show is looked up by name on the same type and invoked with no arguments.
                    if (loLiveDiscCreator != null)
                    {
                        //Get the method and invoke the method
                        MethodInfo loInfo = loaLivExportAssemley.GetType("RENRATO.DMS.LiveDiscFramework.LiveDiscCreator").GetMethod("Show");
                        loInfo.Invoke(loLiveDiscCreator, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the reflection calls, is wrapped so it can go
                // through the common error display.
                lanromexException loLANROMEXException = new lanromexException(ex.Message, ex.Source, ex);
                ErrorDisplay.ShowError(loLANROMEXException);

                return Result.Failure;
            }

            // Success is returned once the checks have passed and no exception was raised.
            return Result.Success;
        }

        #endregion
    }
}
