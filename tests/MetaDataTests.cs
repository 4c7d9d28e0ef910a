using System;
using System.IO;
using RENRATO.DMS.ActionMetaFramework;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.RolesFramework;
using RENRATO.DMS.UIFilterFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class MetaDataTests
    {
        static string Row(string psFile)
        {
            return File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(MetaDataTests).Assembly.Location), "metadata", psFile));
        }

        [Fact]
        public void ShippedMetaDataLoadsAndEveryListedActionHasMetaData()
        {
            ActionMetaDataCollection loActions = new ActionMetaDataCollection();
            loActions.Load(Row("ActionMetaData.0.MetaData.xml"));
            ItemTypeMetaDataCollection loItemTypes = new ItemTypeMetaDataCollection();
            loItemTypes.Load(Row("ItemTypes.0.MetaData.xml"));
            new NavigationItemMetaDataCollection().Load(Row("NavigationItemMetaData.0.MetaData.xml"));
            new ScanFileTypes().Load(Row("ScanFileTypes.0.MetaData.xml"));
            new RoleUserMap().Load(Row("UserUIRoles.0.UserUISettings.xml"));
            new DefaultFilterCollection().Load(Row("DefaultFilters.0.UserUISettings.xml"));

            string lsRoleXml = Row("rolesysxml-0.0.UserUISettings.xml");
            ActionListManager loLists = new ActionListManager();
            loLists.LoadUserActionListCollection(lsRoleXml);
            new NavigationManager().LoadNavigationItems(lsRoleXml);
            GridColumnsManager loGrids = new GridColumnsManager();
            loGrids.Load(lsRoleXml, ItemLevel.System);
            QuickFilterColumnCollection loQuickFilters = new QuickFilterColumnCollection();
            loQuickFilters.Load(lsRoleXml, ItemLevel.System);
            FileViewerCollection loViewers = new FileViewerCollection();
            loViewers.Load(lsRoleXml);
            Assert.True(loViewers.IsImageType("tif"));

            // the toolbar controller reads the metadata of every item without a null check
            foreach (NewActionList loList in loLists.ActionLists.Values)
                foreach (ActionListItem loItem in loList.ActionListItems)
                    Assert.NotNull(loActions[loItem.ID]);
            Assert.Equal(ActionConstants.DisconnectUser, loActions[loLists.ActionLists[ActionListConstants.UserConnections].ActionListItems[0].ID].ActionID);

            // the data fetcher reads each grid column from its item type
            foreach (ItemTypeMetadata loItemType in loItemTypes.ItemTypes.Values)
            {
                Assert.NotNull(loQuickFilters[loItemType.QuickFilterColumnsID]);
                foreach (GridColumnMetaData loColumn in loGrids.GridColumnsCollection[loItemType.GridColumnsID].Columns.Values)
                    Assert.True(loItemType.Columns.ContainsKey(loColumn.ID), loItemType.ID + "." + loColumn.ID);
            }
        }
    }
}
