using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;
using RENRATO.DMS.NavigationFramework;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a custom entity's fields (sivEntityDetails): the item is the entity
    /// type code; its fields are listed, and saving adds the field named and typed below the list.
    /// A negative item is a new entity, as the observer's New gives it: -2 a stack type, any other
    /// a document type; saving makes the entity (and its first field when one is named) and its
    /// own item type, which its navigation node lists. The item events carry the code of the
    /// type lists (document types or stack types), not the entity's, which documents and records
    /// of the entity carry. A pick list field's values are entered in frmFieldPickList, a lookup
    /// field's stack type is chosen; each is added through the SDK's own call for its kind.
    /// </summary>
    public class EntityFieldManager : ItemView
    {
        private ListView mlvwFields;
        private UltraTextEditor mtxtEntityName;
        private UltraTextEditor mtxtPluralName;
        private UltraTextEditor mtxtFieldName;
        private UltraComboEditor mcmbFieldType;
        private UltraCheckEditor mchkRequired;
        private UltraCheckEditor mchkPrimary;
        private UltraButton mbtnPickList;
        private UltraComboEditor mcmbLookup;
        private Dictionary<int, UIFieldPickList> moPickList;

        public override string ID
        {
            get { return "sivEntityDetails"; }
        }

        protected override int EntityTypeCode
        {
            get { return (moSDKWrapper.GetEntityByTypeCode(miItemID).EntityType == idms20.EntityTypeEnum.edocStackTypeID) ? moMetaDataMgr.ItemTypeCollection[ItemTypeConstants.StackType].EntityTypeCode : (int)dmsHelper.EntityTypeCodeEnum.edocDocumentTypeID; }
        }

        protected override Control CreateView()
        {
            Panel lpnlView = new Panel();
            lpnlView.BackColor = System.Drawing.Color.White;

            mlvwFields = new ListView();
            mlvwFields.Dock = DockStyle.Fill;
            mlvwFields.View = View.Details;
            mlvwFields.Columns.Add("Field", 200);
            mlvwFields.Columns.Add("Schema Name", 150);
            lpnlView.Controls.Add(mlvwFields);

            mtxtFieldName = new UltraTextEditor();
            mtxtFieldName.Name = "utxtFieldName";
            mcmbFieldType = new UltraComboEditor();
            // The field types Text to Lookup; a pick list's values and a lookup's stack type are given below.
            for (UIFieldTypes leType = UIFieldTypes.Text; leType <= UIFieldTypes.Lookup; leType++)
            {
                mcmbFieldType.Items.Add(leType, leType.ToString());
            }
            mcmbFieldType.SelectedIndex = 0;
            mchkRequired = new UltraCheckEditor();
            mchkPrimary = new UltraCheckEditor();
            mchkPrimary.Name = "uchkPrimary";
            mcmbFieldType.SelectionChanged += new EventHandler(mcmbFieldType_SelectionChanged);
            mbtnPickList = new UltraButton();
            mbtnPickList.Name = "ubtnPickList";
            mbtnPickList.Text = "Values...";
            mbtnPickList.Click += new EventHandler(mbtnPickList_Click);
            mcmbLookup = new UltraComboEditor();
            mcmbLookup.Name = "ucmbLookup";
            mcmbLookup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            mtxtEntityName = new UltraTextEditor();
            mtxtEntityName.Name = "utxtEntityName";
            mtxtPluralName = new UltraTextEditor();
            mtxtPluralName.Name = "utxtPluralName";
            WatchChanges(mtxtFieldName, mtxtEntityName, mtxtPluralName);
            TableLayoutPanel ltblpnlNew = CreateFieldPanel("Name:", mtxtEntityName, "Plural Name:", mtxtPluralName,
                "New Field:", mtxtFieldName, "Type:", mcmbFieldType, "Pick List:", mbtnPickList, "Lookup:", mcmbLookup, "Required:", mchkRequired, "Primary Field:", mchkPrimary);
            ltblpnlNew.Dock = DockStyle.Bottom;
            ltblpnlNew.AutoSize = true;
            lpnlView.Controls.Add(ltblpnlNew);

            return lpnlView;
        }

        protected override void ShowItem(int piItemID)
        {
            mlvwFields.Items.Clear();
            mtxtFieldName.Text = string.Empty;
            mtxtEntityName.Text = (piItemID > 0) ? moSDKWrapper.GetEntityName(piItemID) : string.Empty;
            mtxtPluralName.Text = (piItemID > 0) ? moSDKWrapper.GetEntityByTypeCode(piItemID).CollectionName : string.Empty;
            moPickList = new Dictionary<int, UIFieldPickList>();
            mcmbLookup.Items.Clear();
            foreach (KeyValuePair<int, string> loStackType in moSDKWrapper.StackEntityList)
            {
                mcmbLookup.Items.Add(loStackType.Key, loStackType.Value);
            }
            mtxtEntityName.ReadOnly = (piItemID > 0);
            mtxtPluralName.Enabled = (piItemID <= 0);
            mchkPrimary.Checked = false;
            mcmbFieldType_SelectionChanged(mcmbFieldType, EventArgs.Empty);
            if (piItemID <= 0)
            {
                return;
            }

            foreach (idms20.IField loField in moSDKWrapper.GetFieldList(piItemID))
            {
                mlvwFields.Items.Add(loField.FieldName).SubItems.Add(loField.SchemaName);
            }
        }

        protected override int SaveItem()
        {
            int liEntityTypeCode = miItemID;
            UIFieldTypes leFieldType = (UIFieldTypes)mcmbFieldType.SelectedItem.DataValue;
            if (leFieldType == UIFieldTypes.Lookup && !string.IsNullOrEmpty(mtxtFieldName.Text) && !IsFilled(mcmbLookup.Text, "Lookup"))
            {
                return 0;
            }
            // A field named as a column its type's list has (a document's Status, in any case) would be that column twice.
            string lsItemTypeID = (miItemID > 0) ? moMetaDataMgr.GetItemTypeIDForEntity(miItemID) : (miItemID == -2) ? "itStack" : "itDocument";
            if (!string.IsNullOrEmpty(mtxtFieldName.Text) && new List<string>(moMetaDataMgr.ItemTypeCollection[lsItemTypeID].Columns.Keys).Exists(s => string.Compare(s, mtxtFieldName.Text, true) == 0))
            {
                MessageBox.Show(string.Format(StringRes.FieldNameExists1, mtxtFieldName.Text), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return 0;
            }

            if (miItemID <= 0)
            {
                if (!IsFilled(mtxtEntityName.Text, "Name"))
                {
                    return 0;
                }

                idms20.EntityTypeEnum leEntityType = (miItemID == -2) ? idms20.EntityTypeEnum.edocStackTypeID : idms20.EntityTypeEnum.esdkDocTypeID;
                string lsPluralName = string.IsNullOrEmpty(mtxtPluralName.Text) ? mtxtEntityName.Text : mtxtPluralName.Text;
                liEntityTypeCode = moSDKWrapper.SaveEntity(-1, leEntityType, mtxtEntityName.Text, lsPluralName, mtxtEntityName.Text, string.Empty, idms20.AssociatedEntityLinkMaskEnum.lmNone);
                if (liEntityTypeCode > 0)
                {
                    AddItemType(liEntityTypeCode, (miItemID == -2) ? "itStack" : "itDocumentTypeItem", lsPluralName);
                }
                if (liEntityTypeCode <= 0 || string.IsNullOrEmpty(mtxtFieldName.Text))
                {
                    return liEntityTypeCode;
                }
            }
            else if (!IsFilled(mtxtFieldName.Text, "Field Name"))
            {
                return 0;
            }

            UIFieldInfo loFieldInfo = new UIFieldInfo(mtxtFieldName.Text);
            loFieldInfo.FieldType = leFieldType;
            loFieldInfo.ValueRequired = mchkRequired.Checked;
            loFieldInfo.IsPrimaryField = mchkPrimary.Checked;

            // The delete actions read a single pick list's PickListID, as a lookup's, as the code
            // of the entity it looks up: none (0) for a pick list.
            string lsPickListID = string.Empty;
            idms20.IField loField;
            if (leFieldType == UIFieldTypes.PickListSingle || leFieldType == UIFieldTypes.PickListMultiple)
            {
                loFieldInfo.PickList = moPickList;
                loField = moSDKWrapper.AddPickListField(loFieldInfo, liEntityTypeCode);
                lsPickListID = "0";
            }
            else if (leFieldType == UIFieldTypes.Lookup)
            {
                loFieldInfo.LookupDataSource.EntityItemID = (int)mcmbLookup.SelectedItem.DataValue;
                loField = moSDKWrapper.AddLookupField(loFieldInfo, liEntityTypeCode, loFieldInfo.LookupDataSource.EntityItemID);
                lsPickListID = loFieldInfo.LookupDataSource.EntityItemID.ToString();
            }
            else
            {
                loField = moSDKWrapper.AddField(loFieldInfo, liEntityTypeCode);
            }
            if (loField == null)
            {
                return 0;
            }
            AddFieldColumn(liEntityTypeCode, loField, leFieldType, lsPickListID);
            return liEntityTypeCode;
        }

        /// <summary>Set Primary Field: a stack type's Text field can be its primary field, which names its items (a lookup shows the name).</summary>
        private void mcmbFieldType_SelectionChanged(object sender, EventArgs e)
        {
            mchkPrimary.Enabled = (miItemID == -2 || (miItemID > 0 && EntityTypeCode == moMetaDataMgr.ItemTypeCollection[ItemTypeConstants.StackType].EntityTypeCode)) && (UIFieldTypes)mcmbFieldType.SelectedItem.DataValue == UIFieldTypes.Text;
            mchkPrimary.Checked = mchkPrimary.Checked && mchkPrimary.Enabled;
        }

        /// <summary>A pick list field's values, entered in frmFieldPickList; its field takes them when saved.</summary>
        private void mbtnPickList_Click(object sender, EventArgs e)
        {
            using (frmFieldPickList lfrmPickList = new frmFieldPickList(moPickList))
            {
                lfrmPickList.ShowDialog();
            }
        }

        /// <summary>
        /// The field's column in the entity's item type, by its schema name as the lists read a
        /// type's field values: shown in its grid (its list and Look Up's), a filter column, and a
        /// text field searched by the list's quick search and Look Up's Find; saved as AddItemType
        /// saves.
        /// </summary>
        private void AddFieldColumn(int piEntityTypeCode, idms20.IField poField, UIFieldTypes peFieldType, string psPickListID)
        {
            ItemTypeMetadata loItemType = moMetaDataMgr.ItemTypeCollection[moMetaDataMgr.GetItemTypeIDForEntity(piEntityTypeCode)];
            loItemType.AddColumn(poField.SchemaName, peFieldType, poField.FieldName, ColumnDisplayStyle.Default, psPickListID, true, false);
            moMetaDataMgr.GridColumnsManager.GridColumnsCollection[loItemType.GridColumnsID].Columns.Add(poField.SchemaName, new GridColumnMetaData(poField.SchemaName, true, 100));
            if (peFieldType <= UIFieldTypes.Memo)
            {
                moMetaDataMgr.QuickFilterColumnCollection[loItemType.QuickFilterColumnsID].Columns.Add(poField.SchemaName, new QuickFilterColumnItem(poField.SchemaName, true));
            }
            moMetaDataMgr.RefreshDBItemTypeMetaData();
        }

        /// <summary>
        /// The new entity's item type, named as its navigation node and the delete actions name it
        /// (base item type, "_", schema name): the base's views, tabs, columns and grid and quick
        /// filter columns at DB level, a document type's with the document's default fields the
        /// upgrade adds; saved to the DB item types as the delete actions save their removal.
        /// </summary>
        private void AddItemType(int piEntityTypeCode, string psBaseItemTypeID, string psPluralName)
        {
            ItemTypeMetadata loBase = moMetaDataMgr.ItemTypeCollection[psBaseItemTypeID];
            string lsSchemaName = moSDKWrapper.GetEntitySchemaName(piEntityTypeCode);
            string lsID = psBaseItemTypeID + "_" + lsSchemaName;
            ItemTypeMetadata loItemType = new ItemTypeMetadata(lsID, piEntityTypeCode, lsSchemaName, loBase.ActionListCollectionID, loBase.ContextMenuID,
                "g" + lsID, "qf" + lsID, ItemLevel.DB, mtxtEntityName.Text, psPluralName, loBase.IsExportable, loBase.IsImportable);
            foreach (ColumnMetaData loColumn in loBase.Columns.Values)
            {
                loItemType.AddColumn(loColumn.ID, loColumn.ColumnType, loColumn.Caption, loColumn.DisplayStyle, loColumn.PickListID, loColumn.IsFilterColumn, loColumn.IsPKColumn);
            }
            foreach (KeyValuePair<string, string> loView in loBase.MultiItemViews)
            {
                loItemType.MultiItemViews.Add(loView.Key, loView.Value);
            }
            foreach (KeyValuePair<string, string> loView in loBase.SingleItemViews)
            {
                loItemType.SingleItemViews.Add(loView.Key, loView.Value);
            }
            loItemType.DefaultMIView = loBase.DefaultMIView;
            loItemType.DefaultSIView = loBase.DefaultSIView;
            loItemType.RibbonTabs.AddRange(loBase.RibbonTabs);

            GridColumns loGridColumns = new GridColumns(loItemType.GridColumnsID, ItemLevel.DB);
            foreach (GridColumnMetaData loColumn in moMetaDataMgr.GridColumnsManager.GridColumnsCollection[loBase.GridColumnsID].Columns.Values)
            {
                loGridColumns.Columns.Add(loColumn.ID, new GridColumnMetaData(loColumn.ID, loColumn.IsVisible, loColumn.Width));
            }
            QuickFilterColumnItemCollection loFilterColumns = new QuickFilterColumnItemCollection(loItemType.QuickFilterColumnsID, true, ItemLevel.DB);
            foreach (QuickFilterColumnItem loColumn in moMetaDataMgr.QuickFilterColumnCollection[loBase.QuickFilterColumnsID].Columns.Values)
            {
                loFilterColumns.Columns.Add(loColumn.ID, new QuickFilterColumnItem(loColumn.ID, loColumn.Include));
            }
            if (psBaseItemTypeID == "itDocumentTypeItem")
            {
                moMetaDataMgr.AddDefaultDocumentFieldsDBItemTypes(loItemType);
                moMetaDataMgr.AddDefaultDocumentFieldsToGridColumn(loGridColumns);
                moMetaDataMgr.AddDefaultDocumentFieldsToQuickFilterColumns(loFilterColumns);
            }

            moMetaDataMgr.ItemTypeCollection.Add(loItemType);
            moMetaDataMgr.GridColumnsManager.GridColumnsCollection.Add(loGridColumns.ID, loGridColumns);
            moMetaDataMgr.QuickFilterColumnCollection.Add(loFilterColumns);
            moMetaDataMgr.RefreshDBItemTypeMetaData();
        }
    }
}
