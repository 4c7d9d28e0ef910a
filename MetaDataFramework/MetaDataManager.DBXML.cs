using System;
using RENRATO.DMS.Globals;
using RENRATO.DMS.NavigationFramework;
using idms20;

namespace RENRATO.DMS.MetaDataFramework
{
	public partial class MetaDataManager
	{
        /// <summary>
        /// Builds a user's first DB settings (userdbxml) for the open DB: a UserSettings document
        /// with one grid layout and one quick filter set for each DB-level item type loaded from
        /// DBItemTypes, every column shown and every filter column included.
        /// </summary>
        private string CreateDBXMLData(CDB poDB)
        {
            GridColumnsManager loGridColumnsManager = new GridColumnsManager();
            QuickFilterColumnCollection loQuickFilterColumnCollection = new QuickFilterColumnCollection();

            foreach (ItemTypeMetadata loItemType in moItemTypeCollection.ItemTypes.Values)
            {
                if (loItemType.Level != ItemLevel.DB)
                {
                    continue;
                }

                if (!loGridColumnsManager.GridColumnsCollection.ContainsKey(loItemType.GridColumnsID))
                {
                    GridColumns loColumns = new GridColumns(loItemType.GridColumnsID, ItemLevel.DB);
                    loColumns.AllowColumnResize = true;
                    loColumns.AllowColumnReorder = true;
                    loColumns.AllowVisibiltyChange = true;
                    loColumns.AllowGroupBy = true;
                    foreach (ColumnMetaData loColumn in loItemType.Columns.Values)
                    {
                        loColumns.Columns.Add(loColumn.ID, new GridColumnMetaData(loColumn.ID, true, 100));
                    }
                    loGridColumnsManager.GridColumnsCollection.Add(loColumns.ID, loColumns);
                }

                if (loQuickFilterColumnCollection[loItemType.QuickFilterColumnsID] == null)
                {
                    QuickFilterColumnItemCollection loFilterColumns = new QuickFilterColumnItemCollection(loItemType.QuickFilterColumnsID, true, ItemLevel.DB);
                    foreach (ColumnMetaData loColumn in loItemType.Columns.Values)
                    {
                        if (loColumn.IsFilterColumn)
                        {
                            loFilterColumns.Columns.Add(loColumn.ID, new QuickFilterColumnItem(loColumn.ID, true));
                        }
                    }
                    loQuickFilterColumnCollection.Add(loFilterColumns);
                }
            }

            return SaveDBItemTypeMetaData(loGridColumnsManager, loQuickFilterColumnCollection);
        }
	}
}
