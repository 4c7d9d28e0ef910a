/*
 * Starts the connection manager desktop application. Main sets application-wide values in Global,
 * creates one SDKWrapper, and passes it to CreateMetaDataCollections. That method logs in as a
 * service, fills a MetaDataManager from system cache values and logs out. Main then loads the
 * shared image lists and cursors and runs frmConnectionManager with the manager and wrapper. Any
 * exception during startup or while the form runs is shown through ErrorDisplay.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;

using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.RolesFramework;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.PickListFramework;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ConnectionManager
{
    /// <summary>
    /// Holds only the startup sequence. Every member is static and called once from Main, in a
    /// fixed order.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Pumps any pending window messages before the Infragistics colour scheme and the main
            // form are set up.
            Application.DoEvents();

            //Initialize infragistics library 
            Infragistics.Win.Office2007ColorTable.ColorScheme = Office2007ColorScheme.Black;

            // Declared outside the try so that the finally block can see whether the wrapper was
            // ever created.
            SDKWrapper objSDKWrapper = null;

            try
            {
                // These Global values are set before the wrapper is built, because the wrapper's
                // constructor is passed Global.AppNameVersion.
                Global.AppName = "Sohodox Connection Manager";
                Global.AppHelpFile = Application.StartupPath + @"\help\Sohodox.chm";
                Global.AppVersion = Application.ProductVersion;
                Global.AppImagesFolder = Application.StartupPath + @"\_img";

                //-- Instantiate the global SDK object 
                objSDKWrapper = new SDKWrapper(Application.StartupPath, Global.AppNameVersion, idms20.AppTypeEnum.dtATREGAPP);
                // The API version and registration info come from the wrapper once it exists, so
                // they can only be set after construction.
                Global.APIVersion = objSDKWrapper.Version;
                Global.RegInfo = objSDKWrapper.RegInfo;

                MetaDataManager objMetaDataMgr = new MetaDataManager(objSDKWrapper);
                // If this returns false, startup stops and the finally block still logs out.
                if (!CreateMetaDataCollections(objMetaDataMgr, objSDKWrapper)) return;

                // Must run before the main form is created, because it fills the shared Desktop
                // image lists and cursors.
                PopulateImageList();

                frmConnectionManager frmMain = new frmConnectionManager(objMetaDataMgr, objSDKWrapper);
                // Blocks until the main form closes, and the logout below runs only after that.
                Application.Run(frmMain);

                objSDKWrapper.Logout();
                
            }
            catch (lanromexException objLANROMEXException)
            {
                // SDK errors already arrive as lanromexException and are shown unchanged.
                ErrorDisplay.ShowError(objLANROMEXException);
            }
            catch (Exception objException)
            {
                // Other exceptions are wrapped in a lanromexException at ErrorLevel.High, so
                // ErrorDisplay always receives that one type.
                lanromexException objdoqException = new lanromexException(objException.Message, objException.Source, objException, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(objdoqException);
            }
            finally
            {
                // Runs on normal exit and on every caught exception, as long as the wrapper was
                // created.
                if (objSDKWrapper != null) objSDKWrapper.Logout();
            }
        }

        /// <summary>
        /// Loads each metadata collection from the system cache and attaches it to poMetaDataMgr.
        /// All cache reads sit between ServiceLogin and Logout. It has no try block, so a failing
        /// login, read or Load reaches Main's catch blocks instead of returning false.
        /// </summary>
        static bool CreateMetaDataCollections(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            ActionListManager objActionListManager = new ActionListManager();
            ActionMetaDataCollection objActionMetaDataCollection = new ActionMetaDataCollection();
            FileViewerCollection objFileViewerCollection = new FileViewerCollection();
            ItemTypeMetaDataCollection objItemMetaDataCollection = new ItemTypeMetaDataCollection();
            MultiItemViewMetadataCollection objMItemMetaDataCollection = new MultiItemViewMetadataCollection();
            NavigationItemMetaDataCollection objNavItemMetaDataCollection = new NavigationItemMetaDataCollection();
            SingleItemViewMetadataCollection objSItemMetaDataCollection = new SingleItemViewMetadataCollection();
            // This is the only collection built with the wrapper. It is attached without a cache
            // read.
            PickListCollection objPickListCollection = new PickListCollection(poSDKWrapper);
            GridColumnsManager objGCManager = new GridColumnsManager();
            QuickFilterColumnCollection objQuickFilterColumnCollection = new QuickFilterColumnCollection();
            NavigationManager objNavigationMgr = new NavigationManager();
            Roles objUIRoles = new Roles();
            RoleUserMap objUIRoleUserMap = new RoleUserMap();
            ScanFileTypes objScanFileTypes = new ScanFileTypes();
            DefaultFilterCollection objDefFiltersCol = new DefaultFilterCollection();

            poSDKWrapper.ServiceLogin();

            // Each read passes a cache key, "0" and a cache category. Navigation, action,
            // item-type and scan-file-type data use the MetaData category, while roles, role-user
            // map and default filters use UserUISettings.
            string sResult = poSDKWrapper.GetSystemCacheValue("NavigationItemMetaData", "0", CacheItemTypeConstants.MetaData);
            objNavItemMetaDataCollection.Load(sResult);
            poMetaDataMgr.NavigationItemMetaDataCollection = objNavItemMetaDataCollection;

            sResult = poSDKWrapper.GetSystemCacheValue("ActionMetaData", "0", CacheItemTypeConstants.MetaData);
            objActionMetaDataCollection.Load(sResult);
            poMetaDataMgr.ActionMetaDataCollection = objActionMetaDataCollection;

            sResult = poSDKWrapper.GetSystemCacheValue("ItemTypes", "0", CacheItemTypeConstants.MetaData);
            objItemMetaDataCollection.Load(sResult);
            poMetaDataMgr.ItemTypeCollection = objItemMetaDataCollection;

            sResult = poSDKWrapper.GetSystemCacheValue("UIRoles", "0", CacheItemTypeConstants.UserUISettings);
            objUIRoles.Load(sResult);
            poMetaDataMgr.Roles = objUIRoles;

            sResult = poSDKWrapper.GetSystemCacheValue("UserUIRoles", "0", CacheItemTypeConstants.UserUISettings);
            objUIRoleUserMap.Load(sResult);
            poMetaDataMgr.RoleUserMap = objUIRoleUserMap;

            sResult = poSDKWrapper.GetSystemCacheValue("DefaultFilters", "0", CacheItemTypeConstants.UserUISettings);
            objDefFiltersCol.Load(sResult);

            poMetaDataMgr.DefaultFilterCollection = objDefFiltersCol;

            sResult = poSDKWrapper.GetSystemCacheValue("ScanFileTypes", "0", CacheItemTypeConstants.MetaData);
            objScanFileTypes.Load(sResult);
            poMetaDataMgr.ScanFileTypes = objScanFileTypes;

            poMetaDataMgr.PickListCollection = objPickListCollection;
            // Ends the service session before the remaining managers are attached. Those managers
            // are built empty and need no cache data.
            poSDKWrapper.Logout();

            poMetaDataMgr.NavigationManager = objNavigationMgr;
            poMetaDataMgr.ActionListManager = objActionListManager;

            poMetaDataMgr.GridColumnsManager = objGCManager;
            poMetaDataMgr.QuickFilterColumnCollection = objQuickFilterColumnCollection;


            return true;
        }

        /// <summary>
        /// Fills the 16, 18 and 32 pixel Desktop image lists from matching subfolders of _img, then
        /// loads the two hand cursors.
        /// </summary>
        static void PopulateImageList()
        {
            ImageList objImgList;
            string strPath = "";
            System.Windows.Forms.Cursor Cursor = null;

            objImgList = Desktop.Images16;
            // Size and 32-bit depth are set on each list before any images are added to it.
            objImgList.ImageSize = new System.Drawing.Size(16, 16);
            objImgList.ColorDepth = ColorDepth.Depth32Bit;
            strPath = Application.StartupPath + @"\_img\_16\";
            LoadImagesintoImageList(objImgList, strPath);

            objImgList = Desktop.Images18;
            objImgList.ImageSize = new System.Drawing.Size(18, 18);
            objImgList.ColorDepth = ColorDepth.Depth32Bit;
            strPath = Application.StartupPath + @"\_img\_18\";
            LoadImagesintoImageList(objImgList, strPath);

            objImgList = Desktop.Images32;
            objImgList.ImageSize = new System.Drawing.Size(32, 32);
            objImgList.ColorDepth = ColorDepth.Depth32Bit;
            strPath = Application.StartupPath + @"\_img\_32\";
            LoadImagesintoImageList(objImgList, strPath);


            // A missing or unreadable cursor file throws here, and the exception reaches Main's
            // catch blocks.
            Cursor = new System.Windows.Forms.Cursor(Application.StartupPath + @"\_img\_cursors\handflat.cur");
            Desktop.CursorFlatHand = Cursor;

            Cursor = new System.Windows.Forms.Cursor(Application.StartupPath + @"\_img\_cursors\handgrab.cur");
            Desktop.CursorGrabHand = Cursor;

        }

        /// <summary>
        /// Adds every .png and then every .ico under psImagesFolder, including subfolders, to
        /// poImageList.
        /// </summary>
        static void LoadImagesintoImageList(ImageList poImageList, string psImagesFolder)
        {
            System.IO.DirectoryInfo objDir = new System.IO.DirectoryInfo(psImagesFolder);
            System.IO.FileInfo[] objFiles;

            // With AllDirectories, a file such as _16\sub\open.png is also found.
            objFiles = objDir.GetFiles("*.png", System.IO.SearchOption.AllDirectories);

            foreach (System.IO.FileInfo _File in objFiles)
            {
                // The key is only the file name, for example "open.png", without its folder, so
                // callers look images up by bare name.
                poImageList.Images.Add(_File.Name, System.Drawing.Image.FromFile(_File.FullName));
            }

            // Icons are added after all PNGs, so their indexes come after the PNG indexes.
            objFiles = objDir.GetFiles("*.ico", System.IO.SearchOption.AllDirectories);

            foreach (System.IO.FileInfo _File in objFiles)
            {
                poImageList.Images.Add(_File.Name, System.Drawing.Image.FromFile(_File.FullName));
            }
        }

    }
}
