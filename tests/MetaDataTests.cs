/*
 * Checks the metadata layer against a new master database. BuildAsConnectionManager reads each
 * metadata collection from the system cache under a service login and hands it to a
 * MetaDataManager. Each test then logs in as a user so LoadUserSystemSettings can fill the action
 * lists, grid columns and quick filters. The tests cover the connection manager's lists, a toolbar
 * click, a user's grid settings and a theme read back through a second wrapper, theme deletion,
 * the recently typed pick list, and the shipped metadata files read straight from disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.PickListFramework;
using RENRATO.DMS.RolesFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.ThemesFramework;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.UIFilterFramework;
using Xunit;

// The stand-in engine keeps one configuration folder (its master database) per process, as a
// program has; test classes that each make their own master database must not run side by side
// (GridTests.cs turns parallel test runs off for the whole assembly).

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The metadata that the programs read from the system cache of a new master database, and a
    /// user's settings saved to it and read back.
    /// </summary>
    public class MetaDataTests : IDisposable
    {
        /// <summary>
        /// One folder per test instance. Both wrappers of a test open this same folder, so the
        /// second sees what the first saved.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "MetaDataTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Best effort: an IOException leaves the folder behind instead of failing the test.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>The collections read as ConnectionManager's Program.CreateMetaDataCollections reads them.</summary>
        private static MetaDataManager BuildAsConnectionManager(SDKWrapper poSDKWrapper)
        {
            // The collections are loaded between ServiceLogin and Logout, each from the cache item
            // named for it under key "0" in the MetaData or UserUISettings category. The four
            // managers set after Logout start empty; LoadUserSystemSettings fills them after a
            // user logs in, which every test reading them does first.
            MetaDataManager loMgr = new MetaDataManager(poSDKWrapper);
            NavigationItemMetaDataCollection loNavItems = new NavigationItemMetaDataCollection();
            ActionMetaDataCollection loActions = new ActionMetaDataCollection();
            ItemTypeMetaDataCollection loItemTypes = new ItemTypeMetaDataCollection();
            Roles loRoles = new Roles();
            RoleUserMap loRoleUserMap = new RoleUserMap();
            DefaultFilterCollection loFilters = new DefaultFilterCollection();
            ScanFileTypes loScanFileTypes = new ScanFileTypes();

            poSDKWrapper.ServiceLogin();
            loNavItems.Load(poSDKWrapper.GetSystemCacheValue("NavigationItemMetaData", "0", CacheItemTypeConstants.MetaData));
            loMgr.NavigationItemMetaDataCollection = loNavItems;
            loActions.Load(poSDKWrapper.GetSystemCacheValue("ActionMetaData", "0", CacheItemTypeConstants.MetaData));
            loMgr.ActionMetaDataCollection = loActions;
            loItemTypes.Load(poSDKWrapper.GetSystemCacheValue("ItemTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ItemTypeCollection = loItemTypes;
            loRoles.Load(poSDKWrapper.GetSystemCacheValue("UIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.Roles = loRoles;
            loRoleUserMap.Load(poSDKWrapper.GetSystemCacheValue("UserUIRoles", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.RoleUserMap = loRoleUserMap;
            loFilters.Load(poSDKWrapper.GetSystemCacheValue("DefaultFilters", "0", CacheItemTypeConstants.UserUISettings));
            loMgr.DefaultFilterCollection = loFilters;
            loScanFileTypes.Load(poSDKWrapper.GetSystemCacheValue("ScanFileTypes", "0", CacheItemTypeConstants.MetaData));
            loMgr.ScanFileTypes = loScanFileTypes;
            // The pick lists take the wrapper itself instead of XML from the cache.
            loMgr.PickListCollection = new PickListCollection(poSDKWrapper);
            poSDKWrapper.Logout();

            loMgr.NavigationManager = new NavigationManager();
            loMgr.ActionListManager = new ActionListManager();
            loMgr.GridColumnsManager = new GridColumnsManager();
            loMgr.QuickFilterColumnCollection = new QuickFilterColumnCollection();
            return loMgr;
        }

        private SDKWrapper NewWrapper()
        {
            return new SDKWrapper(msFolder, Global.AppNameVersion, idms20.AppTypeEnum.dtATREGAPP);
        }

        [Fact]
        public void ConnectionManagerFindsItsMetaDataInANewMasterDatabase()
        {
            SDKWrapper loSDK = NewWrapper();
            MetaDataManager loMgr = BuildAsConnectionManager(loSDK);

            // ConnectedUser's item type carries the grid-columns and quick-filter ids checked
            // after login.
            ItemTypeMetadata loConnectedUser = loMgr.ItemTypeCollection[ItemTypeConstants.ConnectedUser];
            Assert.NotNull(loConnectedUser);
            Assert.NotNull(loMgr.Roles.Items[1]);

            // as frmConnectionManager does once the user has logged in
            loSDK.Login("superadmin", "superadmin", false);
            // Only after this call do the action lists, grid columns and quick filters hold the
            // user's settings.
            loMgr.LoadUserSystemSettings(loSDK.LoggedInUser.UserID);
            NewActionList loList = loMgr.ActionListManager.ActionLists[ActionListConstants.UserConnections];
            // Items of the user-connections list are checked by the action each resolves to in the
            // action metadata, so the list and the metadata must agree.
            Assert.Contains(loList.ActionListItems, i => loMgr.ActionMetaDataCollection[i.ID].ActionID == ActionConstants.DisconnectUser);
            Assert.Contains(loList.ActionListItems, i => loMgr.ActionMetaDataCollection[i.ID].ActionID == ActionConstants.Refresh);
            Assert.True(loMgr.ActionListManager.ActionLists.ContainsKey(ActionListConstants.ContextUserConnections));
            Assert.True(loMgr.GridColumnsManager.GridColumnsCollection[loConnectedUser.GridColumnsID].Columns.Contains("TicketID"));
            Assert.NotNull(loMgr.QuickFilterColumnCollection[loConnectedUser.QuickFilterColumnsID]);
            // The first condition of the created-in-last-3-months default filter uses the
            // last-X-months operator.
            Assert.Equal(UIConditionOperator.LastXMonths, loMgr.DefaultFilterCollection.DefaultFilters[DefaultFilterConstants.CreatedLast3Months].ConditionExpression.Conditions[0].Operator);
            loSDK.Logout();
        }

        [Fact]
        public void ConnectionManagersToolbarIsPaintedFromTheMetaDataAndItsButtonsGiveTheirActions()
        {
            SDKWrapper loSDK = NewWrapper();
            MetaDataManager loMgr = BuildAsConnectionManager(loSDK);
            loSDK.Login("superadmin", "superadmin", false);
            loMgr.LoadUserSystemSettings(loSDK.LoggedInUser.UserID);

            using (Form loForm = new Form())
            using (UltraToolbarsManager loToolbars = new UltraToolbarsManager())
            {
                // The toolbars manager is docked in a plain form. Initialize takes the metadata
                // and the manager, then Paint builds the toolbar and context menu from the two
                // action lists, with an empty string as its second argument.
                loToolbars.DockWithinContainer = loForm;
                // as frmConnectionManager paints its toolbar and context menu
                IMainToolbarController loController = ToolbarControllerClassFactory.CreateMainToolbarController();
                loController.Initialize(loMgr, loToolbars);
                string lsClicked = null;
                // ItemClicked reports the action ID of the clicked item, and the test records it.
                loController.ItemClicked += (s, e) => lsClicked = e.ActionID;
                loController.Paint(new string[] { ActionListConstants.UserConnections, ActionListConstants.ContextUserConnections }, string.Empty);
                // The form is shown so the toolbars exist as controls before they are searched.
                loForm.Show();

                // ToolStrips are searched among the form's own controls and one level down. The
                // button is matched by the caption the action metadata gives amiDisconnectUser,
                // and First throws if none matches.
                ToolStripItem loButton = loForm.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<ToolStrip>())
                    .Concat(loForm.Controls.OfType<ToolStrip>()).SelectMany(s => s.Items.OfType<ToolStripItem>())
                    .First(i => i.Text == loMgr.ActionMetaDataCollection["amiDisconnectUser"].Caption);
                loButton.PerformClick();
                Assert.Equal(ActionConstants.DisconnectUser, lsClicked);
            }
            loSDK.Logout();
        }

        [Fact]
        public void UsersThemeAndGridColumnsAreSavedAndReadBack()
        {
            SDKWrapper loSDK = NewWrapper();
            MetaDataManager loMgr = BuildAsConnectionManager(loSDK);
            loSDK.Login("superadmin", "superadmin", false);
            loMgr.LoadUserSystemSettings(loSDK.LoggedInUser.UserID);

            string lsGridID = loMgr.ItemTypeCollection[ItemTypeConstants.ConnectedUser].GridColumnsID;
            GridColumns loColumns = loMgr.GridColumnsManager.GridColumnsCollection[lsGridID];
            ((GridColumnMetaData)loColumns.Columns["User"]).Width = 250;
            ((GridColumnMetaData)loColumns.Columns["MachineName"]).IsVisible = false;
            loColumns.SortedColumns.Add("LogonDateTime", UIColumnSortOrder.Descending);
            // The width, visibility and descending sort changed above in memory are saved here
            // together.
            loMgr.SaveUserSystemSettings();

            // the theme as the themes editor saves a new one
            Theme loTheme = new Theme(string.Empty);
            loTheme.Name = "Night";
            loTheme.HeaderBackColor = System.Drawing.Color.Navy;
            loTheme.ShowColumnLines = true;
            // The theme goes into the cache as its XML, under its name and key "0"; the returned
            // ID is used to read it back.
            int liThemeID = loSDK.SetSystemCacheValue(loTheme.Name, "0", CacheItemTypeConstants.Theme, loTheme.SaveProfile());
            Assert.True(liThemeID > 0);
            loSDK.Logout();

            // A second wrapper on the same folder, with a fresh manager, shows the settings come
            // from the database and not from objects still in memory.
            SDKWrapper loOther = NewWrapper();
            MetaDataManager loBack = BuildAsConnectionManager(loOther);
            loOther.Login("superadmin", "superadmin", false);
            loBack.LoadUserSystemSettings(loOther.LoggedInUser.UserID);
            GridColumns loRead = loBack.GridColumnsManager.GridColumnsCollection[lsGridID];
            Assert.Equal(250, ((GridColumnMetaData)loRead.Columns["User"]).Width);
            Assert.False(((GridColumnMetaData)loRead.Columns["MachineName"]).IsVisible);
            // AppName was not touched, so it stays visible; the save left the other columns as
            // they were.
            Assert.True(((GridColumnMetaData)loRead.Columns["AppName"]).IsVisible);
            Assert.Equal(UIColumnSortOrder.Descending, loRead.SortedColumns["LogonDateTime"]);

            Theme loThemeBack = new Theme(loOther.GetSystemCacheValue(liThemeID));
            Assert.Equal("Night", loThemeBack.Name);
            // Colors are compared as ARGB, because Color equality also compares whether a color is
            // a named one, and a color read back need not be.
            Assert.Equal(System.Drawing.Color.Navy.ToArgb(), loThemeBack.HeaderBackColor.ToArgb());
            Assert.True(loThemeBack.ShowColumnLines);
            loOther.Logout();
        }

        [Fact]
        public void AThemeDeletedInTheThemesEditorIsGoneFromTheServer()
        {
            SDKWrapper loSDK = NewWrapper();
            loSDK.Login("superadmin", "superadmin", false);
            Theme loTheme = new Theme(string.Empty);
            loTheme.Name = "Night";
            loSDK.SetSystemCacheValue(loTheme.Name, "0", CacheItemTypeConstants.Theme, loTheme.SaveProfile());

            ThemeEditor loEditor = new ThemeEditor(loSDK);
            // The editor's form is read from its private field to reach the theme list.
            frmThemesEditor loForm = (frmThemesEditor)typeof(ThemeEditor).GetField("mfrmThemesEditor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(loEditor);
            // Index 1 is the theme just saved, and after the delete one item remains in the list.
            loForm.ucmbThemesList.SelectedIndex = 1;
            // the Delete button, and Yes to the question
            using (Timer loTimer = new Timer())
            {
                // The UI timer ticks inside the confirmation's modal loop. Setting DialogResult to
                // Yes on each visible modal form answers the question and closes it.
                loTimer.Interval = 100;
                loTimer.Tick += delegate
                {
                    foreach (Form loOpen in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        loOpen.DialogResult = DialogResult.Yes;
                };
                loTimer.Start();
                // DeleteTheme runs to its end before the timer is disposed.
                typeof(ThemeEditor).GetMethod("DeleteTheme", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(loEditor, null);
            }

            Assert.Equal(1, loForm.ucmbThemesList.Items.Count);
            idms20.CCacheItems loThemes = loSDK.GetSystemCacheItems(CacheItemTypeConstants.Theme);
            // Either no list at all or an empty list counts as gone.
            Assert.True(loThemes == null || loThemes.Count == 0);
            loSDK.Logout();
        }

        static string Row(string psFile)
        {
            // The files are read from the metadata folder beside the test assembly.
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(MetaDataTests).Assembly.Location), "metadata", psFile));
        }

        [Fact]
        public void RecentlyTypedPickListIsReadBackFromWhatItSaves()
        {
            // With a null wrapper the pick lists are saved to and loaded from XML in memory, with
            // no database.
            PickListCollection loLists = new PickListCollection(null);
            // Two values come in one string separated by ";". The level is set to System so that
            // SaveRecentlyTypedPickList at that level writes this list.
            loLists.AddToRecentlyTypedPickList("Invoice;Receipt", "plDocumentTitle");
            loLists["plDocumentTitle"].ItemLevel = ItemLevel.System;
            StringWriter loText = new StringWriter();
            System.Xml.XmlTextWriter loWriter = new System.Xml.XmlTextWriter(loText);
            loLists.SaveRecentlyTypedPickList(loWriter, ItemLevel.System);
            // Flushed so the StringWriter holds the complete XML before it is read.
            loWriter.Flush();

            PickListCollection loBack = new PickListCollection(null);
            loBack.LoadRecentlyTypedPickList(loText.ToString(), ItemLevel.System);
            Assert.Equal(2, loBack["plDocumentTitle"].Count);
            // The lower-case "receipt" is found for the typed "Receipt".
            Assert.True(loBack["plDocumentTitle"].Contains("receipt"));
        }

        [Fact]
        public void ShippedMetaDataLoadsAndEveryListedActionHasMetaData()
        {
            ActionMetaDataCollection loActions = new ActionMetaDataCollection();
            // Each shipped file must load without error; some collections are built only for that
            // check and then dropped.
            loActions.Load(Row("MetaData.0.ActionMetaData.xml"));
            ItemTypeMetaDataCollection loItemTypes = new ItemTypeMetaDataCollection();
            loItemTypes.Load(Row("MetaData.0.ItemTypes.xml"));
            new NavigationItemMetaDataCollection().Load(Row("MetaData.0.NavigationItemMetaData.xml"));
            new ScanFileTypes().Load(Row("MetaData.0.ScanFileTypes.xml"));
            new RoleUserMap().Load(Row("UserUISettings.0.UserUIRoles.xml"));
            new DefaultFilterCollection().Load(Row("UserUISettings.0.DefaultFilters.xml"));

            // One role XML feeds the action lists, navigation, grid columns, quick filters and
            // file viewers.
            string lsRoleXml = Row("UserUISettings.0.rolesysxml-0.xml");
            ActionListManager loLists = new ActionListManager();
            loLists.LoadUserActionListCollection(lsRoleXml);
            new NavigationManager().LoadNavigationItems(lsRoleXml);
            GridColumnsManager loGrids = new GridColumnsManager();
            loGrids.Load(lsRoleXml, ItemLevel.System);
            QuickFilterColumnCollection loQuickFilters = new QuickFilterColumnCollection();
            loQuickFilters.Load(lsRoleXml, ItemLevel.System);
            FileViewerCollection loViewers = new FileViewerCollection();
            loViewers.Load(lsRoleXml);
            // tif is among the image types the shipped viewers know.
            Assert.True(loViewers.IsImageType("tif"));

            // the toolbar controller reads the metadata of every item without a null check
            foreach (NewActionList loList in loLists.ActionLists.Values)
                foreach (ActionListItem loItem in loList.ActionListItems)
                    Assert.NotNull(loActions[loItem.ID]);
            // The connection manager's list begins with the disconnect-user action.
            Assert.Equal(ActionConstants.DisconnectUser, loActions[loLists.ActionLists[ActionListConstants.UserConnections].ActionListItems[0].ID].ActionID);

            // the data fetcher reads each grid column from its item type
            foreach (ItemTypeMetadata loItemType in loItemTypes.ItemTypes.Values)
            {
                Assert.NotNull(loQuickFilters[loItemType.QuickFilterColumnsID]);
                // Every grid column of an item type must be one of that type's own columns; the
                // message names the type and the column.
                foreach (GridColumnMetaData loColumn in loGrids.GridColumnsCollection[loItemType.GridColumnsID].Columns.Values)
                    Assert.True(loItemType.Columns.ContainsKey(loColumn.ID), loItemType.ID + "." + loColumn.ID);
            }
        }
    }
}
