/*
 * Runs a modal lookup dialog where the user picks entities, such as custom entity records,
 * document or stack types, users, groups, roles or security labels, and returns the picks to the
 * caller. The caller calls Initialize, optionally sets InitialSelectedItems, and then opens the
 * form through Load, LoadItemTypes or LoadPickList. FillLookupFor fills the entity combo from the
 * LookupLookFor flags. FillAvailableListColumns caches the chosen type code and item type ID,
 * which the Fetch methods later reuse to build a UIFilter and have the multi-item view controller
 * repaint the available list. Add copies rows into a DataTable bound to the selected grid, and OK
 * turns those rows into SelectedItems.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data;

using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.DataFramework;
using RENRATO.DMS.MIViewControllerFramework;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.InterfaceManager;

using idms20;
using dmsHelper;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;


namespace RENRATO.DMS.UtilityDialogs
{
    /// <summary>
    /// One instance owns one frmLookup form and one DataTable of selections, both created in
    /// Initialize, so every other member assumes Initialize has already run.
    /// </summary>
    public class Lookup
    {
        #region Private Variables

        /// <summary>
        /// Metadata source for item type IDs, item type metadata and quick-filter column sets.
        /// </summary>
        private MetaDataManager moMetaDataMgr;
        /// <summary>
        /// SDK access used for entity lists, entity names, display names and entity detail fetches.
        /// </summary>
        private SDKWrapper moSDKWrapper;
        private DataFetcher moDataFetcher;

        /// <summary>
        /// When false, AddItemsToSelectedList rejects a pick of more than one item and replaces the
        /// selected grid's contents instead of appending.
        /// </summary>
        bool mbAllowMultiSelect;
        /// <summary>
        /// Bit flags tested with a bitwise AND, so one dialog can offer several kinds of entity;
        /// FillAvailableListColumns and FetchData take the first matching branch in a fixed order.
        /// </summary>
        LookupLookFor meLookupLookFor;
        /// <summary>
        /// Only LookupContent.Records is read, and only together with the Documents flag.
        /// </summary>
        LookupContent meLookupContent;
        /// <summary>
        /// Caller-supplied condition that is added only to the security label filter.
        /// </summary>
        UIConditionExpression moUIConditionExpression;

        private frmLookup mfrmLookup;
        /// <summary>
        /// Backing table of the selected grid; ubtnOK_Click reads its columns by position 0 to 3,
        /// so their order must match InitSelectedGridDataSource.
        /// </summary>
        private DataTable mdtData;
        /// <summary>
        /// Renders the available list inside the form's spltAvailable container and reports its
        /// selection and double-clicks.
        /// </summary>
        IMultiItemViewController moMIVIewController;
        UIEntityItem moSrcUIEntityItem;
        /// <summary>
        /// Rebuilt from mdtData on each OK click and exposed through the SelectedItems property.
        /// </summary>
        SelectedItems moSelectedItems;
        /// <summary>
        /// Items placed in the selected grid when Load runs, before the user picks anything.
        /// </summary>
        SelectedItems moInitialSelectedItems;

        /// <summary>
        /// Data value of the current combo entry, cached by FillAvailableListColumns and read by
        /// FetchData to choose a fetch method.
        /// </summary>
        int miEntityTypeCode;
        /// <summary>
        /// Item type ID passed to every Paint call; it keeps its previous value when no branch in
        /// FillAvailableListColumns matches.
        /// </summary>
        string msPrimaryItemTypeID;
        #endregion


        #region Constructor

        /// <summary>
        /// Leaves the collaborators null; nothing else works until Initialize supplies them and
        /// builds the form.
        /// </summary>
        public Lookup()
        {
            moMetaDataMgr = null;
            moSDKWrapper = null;
            mfrmLookup = null;
            moMIVIewController = null;
        }

        #endregion


        #region Public Properties

        public string SelectedValues
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                return sb.ToString();
            }
        }


        public UIEntityItem SrcUIEntityItem
        {
            set
            {
                moSrcUIEntityItem = value;
            }
        }

        /// <summary>
        /// Must be set after Initialize, which replaces this collection with a new empty one, and
        /// before Load, which reads it.
        /// </summary>
        public SelectedItems InitialSelectedItems
        {
            get
            {
                return moInitialSelectedItems;
            }
            set
            {
                moInitialSelectedItems = value;
            }
        }

        /// <summary>
        /// Empty until OK is clicked with at least one row in the selected grid.
        /// </summary>
        public SelectedItems SelectedItems
        {
            get
            {
                return moSelectedItems;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Order matters: the form must exist before the controller is attached to its panel, and
        /// the grid layout is set before binding. Binding happens before HookEvents, so no handler
        /// runs while the dialog is being built.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, bool pbAllowMultiSelect)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moDataFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);

            mbAllowMultiSelect = pbAllowMultiSelect;
            moSrcUIEntityItem = new UIEntityItem();
            moInitialSelectedItems = new SelectedItems();
            moSelectedItems = new SelectedItems();

            mfrmLookup = new frmLookup();
            // The factory returns the controller, and Initialize hosts it in spltAvailable; the
            // last argument is passed as null.
            moMIVIewController = MIViewControllerClassFactory.CreateMultiItemViewController();
            moMIVIewController.Initialize(moMetaDataMgr, moSDKWrapper,
                                          mfrmLookup.spltAvailable, null);

            // A double-click in the available list adds items the same way the Add button does.
            moMIVIewController.ItemDoubleClicked += new EventHandler<SelectedIndexChangedEventArgs>(moMIVIewController_ItemDoubleClicked);

            InitDataGrid();
            // Creates mdtData; Load and FillInitialSelectedItems add rows to it, so this must run
            // before them.
            InitSelectedGridDataSource();

            HookEvents();
        }


        /// <summary>
        /// Adds combo entries whose data value is the ItemTypeMetadata object and whose caption is
        /// its plural caption. Only "itDocumentType" and "itStackType" are recognised, and IDs with
        /// no metadata are skipped. The combo is not cleared and no entry is selected here.
        /// </summary>
        public DialogResult LoadItemTypes(string[] paItemTypes)
        {
            ItemTypeMetadata oItemTypeMD = null;
            for (int liIndex = 0; liIndex < paItemTypes.Length; liIndex++)
            {
                switch (paItemTypes[liIndex])
                {
                    case "itDocumentType":
                        oItemTypeMD = (ItemTypeMetadata)moMetaDataMgr.ItemTypeCollection[paItemTypes[liIndex]];
                        if (oItemTypeMD != null)
                        {
                            mfrmLookup.ucmbDataEntity.Items.Add(oItemTypeMD, oItemTypeMD.CaptionPlural);
                        }
                        break;
                    case "itStackType":
                        oItemTypeMD = (ItemTypeMetadata)moMetaDataMgr.ItemTypeCollection[paItemTypes[liIndex]];
                        if (oItemTypeMD != null)
                        {
                            mfrmLookup.ucmbDataEntity.Items.Add(oItemTypeMD, oItemTypeMD.CaptionPlural);
                        }
                        break;
                }
            }
            // Blocks until the form closes; the result is DialogResult.OK only when ubtnOK_Click
            // accepted a non-empty selection.
            return mfrmLookup.ShowDialog();
        }


        /// <summary>
        /// The three settings are stored first because FillLookupFor, FillAvailableListColumns and
        /// the Fetch methods all read them.
        /// </summary>
        public DialogResult Load(LookupLookFor peLookupLookFor, LookupContent peLookupContent,
                                 UIConditionExpression poUIConditionExpression)
        {
            meLookupLookFor = peLookupLookFor;
            meLookupContent = peLookupContent;
            moUIConditionExpression = poUIConditionExpression;
            FillLookupFor();
            // Each initial item costs one SDK detail fetch, and any exception from it reaches this
            // method's caller before the dialog opens.
            FillInitialSelectedItems();
            return mfrmLookup.ShowDialog();
        }

        public DialogResult LoadPickList(string psPickListID, string psUserEnteredValues)
        {
            return mfrmLookup.ShowDialog();
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Each call adds another subscription to the form's events, so it runs once, from
        /// Initialize, for the form created there.
        /// </summary>
        private void HookEvents()
        {
            mfrmLookup.ucmbDataEntity.SelectionChangeCommitted += new EventHandler(ucmbDataEntity_SelectionChangeCommitted);
            mfrmLookup.ubtnFind.Click += new System.EventHandler(ubtnFind_Click);
            mfrmLookup.ubtnAdd.Click += new System.EventHandler(ubtnAdd_Click);
            mfrmLookup.ubtnRemove.Click += new System.EventHandler(ubtnRemove_Click);
            mfrmLookup.ubtnOK.Click += new System.EventHandler(ubtnOK_Click);

        }

        /// <summary>
        /// Rebuilds the combo in a fixed order: custom entities, folder, data cards, stacks,
        /// document types, then users, groups, special groups, roles and security labels. Each
        /// entry's data value is an entity type code, or 0 or 1 for the document type entries, and
        /// FillAvailableListColumns and FetchData read it back.
        /// </summary>
        private void FillLookupFor()
        {
            lanromexException myException;
            try
            {
                mfrmLookup.ucmbDataEntity.Items.Clear();

                // A nonzero AND means the flag is set, whatever other flags are also present.
                if ((meLookupLookFor & LookupLookFor.AllCustomEntities) > 0)
                {
                    foreach (idms20.CEntity poEntity in moSDKWrapper.UserDefinedEntities)
                    {
                        // Only custom entities whose EntityType is ETCode are offered here.
                        if (poEntity.EntityType == EntityTypeEnum.ETCode)
                        {
                            if (poEntity.IsCustomEntity)
                            {
                                mfrmLookup.ucmbDataEntity.Items.Add(poEntity.EntityTypeCode, poEntity.Name);
                            }
                        }
                    }
                }

                if ((meLookupLookFor & LookupLookFor.Folder) > 0)
                {
                    // The folder entry uses the folder type code as its value and takes its
                    // display name from the SDK.
                    mfrmLookup.ucmbDataEntity.Items.Add(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode),
                                                                        moSDKWrapper.GetEntityName(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode)));
                }

                if ((meLookupLookFor & LookupLookFor.DataCard) > 0)
                {
                    foreach (idms20.CEntity poEntity in moSDKWrapper.UserDefinedEntities)
                    {
                        // Data cards are custom entities whose EntityType is ETDocFields.
                        if (poEntity.EntityType == EntityTypeEnum.ETDocFields)
                        {
                            if (poEntity.IsCustomEntity)
                            {
                                mfrmLookup.ucmbDataEntity.Items.Add(poEntity.EntityTypeCode, poEntity.Name);
                            }
                        }
                    }
                }

                if ((meLookupLookFor & LookupLookFor.Stacks) > 0)
                {
                    // Stacks are the records of the custom stack types.
                    foreach (idms20.CEntity poEntity in moSDKWrapper.UserDefinedEntities)
                    {
                        if (poEntity.EntityType == EntityTypeEnum.edocStackTypeID && poEntity.IsCustomEntity)
                        {
                            mfrmLookup.ucmbDataEntity.Items.Add(poEntity.EntityTypeCode, poEntity.Name);
                        }
                    }
                }

                if ((meLookupLookFor & LookupLookFor.DocumentTypes) > 0)
                {
                    if ((Global.FeatureAvailable & Features.StackTypes) > 0)
                    {
                        // Values 0 and 1 are read back in FillAvailableListColumns and
                        // AddItemsToSelectedList, where 0 means stack type and any other value
                        // means document type. The stack-type entry appears only when the stack types
                        // feature is available.
                        mfrmLookup.ucmbDataEntity.Items.Add(0, StringRes.StackType);
                    }

                    mfrmLookup.ucmbDataEntity.Items.Add(1, StringRes.DocumentType);
                }

                if ((meLookupLookFor & LookupLookFor.Users) > 0)
                {
                    // The enum value itself is stored; readers compare it through Convert.ToInt32,
                    // which handles both enums and plain ints.
                    mfrmLookup.ucmbDataEntity.Items.Add(EntityTypeCodeEnum.UserEntityTypeCode, "Users");
                }

                if ((meLookupLookFor & LookupLookFor.Groups) > 0)
                {
                    mfrmLookup.ucmbDataEntity.Items.Add(EntityTypeCodeEnum.GroupEntityTypeCode, "Groups");
                }

                if ((meLookupLookFor & LookupLookFor.SpecialGroups) > 0)
                {
                    mfrmLookup.ucmbDataEntity.Items.Add(EntityTypeCodeEnum.SpecialGroupsEntityTypeCode, "Special Groups");
                }

                if ((meLookupLookFor & LookupLookFor.Roles) > 0)
                {
                    mfrmLookup.ucmbDataEntity.Items.Add(EntityTypeCodeEnum.RoleEntityTypeCode, "Roles");
                }

                if ((meLookupLookFor & LookupLookFor.SecurityLabels) > 0)
                {
                    mfrmLookup.ucmbDataEntity.Items.Add(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode, "Security Labels");
                }

                //Select the first entity
                if (mfrmLookup.ucmbDataEntity.Items.Count > 0)
                {
                    // With at least one entry, the first is selected and painted at once. With
                    // none, nothing is painted and miEntityTypeCode keeps its previous value.
                    mfrmLookup.ucmbDataEntity.SelectedIndex = 0;
                    FillAvailableListColumns();
                }

            }
            catch (Exception ex)
            {
                // Errors are reported as critical and the method returns normally, so Load still
                // opens the dialog.
                myException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(myException);
            }
        }

        /// <summary>
        /// Adds one row per initial item, using SDK details for the ID, type code and name. The
        /// type-name column is left as an empty string, so these rows show a blank Type.
        /// </summary>
        private void FillInitialSelectedItems()
        {
            idms20.CEntityProxy oEntityProxy;

            if (moInitialSelectedItems.Count > 0)
            {
                foreach (UIEntityItem poUIEntityItem in moInitialSelectedItems)
                {
                    oEntityProxy = moSDKWrapper.FetchEntityDetail(poUIEntityItem);

                    mdtData.Rows.Add(new object[] {
                                    oEntityProxy.EntityID,
                                    oEntityProxy.EntityTypeCode,
                                    oEntityProxy.EntityIDName,
                                    ""});
                }
            }
        }

        /// <summary>
        /// Makes the selected grid display-only: rows cannot be added or edited in it, and a click
        /// selects a whole row, which is what the Remove button acts on.
        /// </summary>
        private void InitDataGrid() 
        {
            mfrmLookup.ugSelectedData.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            // With external sorting, the grid does not reorder rows on a header click by itself.
            mfrmLookup.ugSelectedData.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;
            mfrmLookup.ugSelectedData.DisplayLayout.GroupByBox.Hidden = true;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;

            mfrmLookup.ugSelectedData.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
            mfrmLookup.ugSelectedData.DisplayLayout.Appearance.BorderColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneBorder;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.CellPadding = 1;
            mfrmLookup.ugSelectedData.DisplayLayout.Override.CellAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            mfrmLookup.ugSelectedData.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            mfrmLookup.ugSelectedData.DisplayLayout.Override.RowAlternateAppearance.BackColor = System.Drawing.Color.FromArgb(244, 249, 255);

            // A double-click on a selected-grid row removes that row.
            mfrmLookup.ugSelectedData.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ugSelectedData_DoubleClickRow);
        }

        private void InitSelectedGridDataSource()
        {
            // A new table per call; rebinding below replaces any earlier data source.
            mdtData = new DataTable();
            DataColumn dcEntityItemID = mdtData.Columns.Add("EntityItemID", typeof(int));
            DataColumn dcEntityTypeCode = mdtData.Columns.Add("EntityTypeCode", typeof(int));
            DataColumn dcEntityItemName = mdtData.Columns.Add("EntityItemName", typeof(string));
            DataColumn dcEntityTypeCodeName = mdtData.Columns.Add("EntityTypeCodeName", typeof(string));
            // The key pair (item ID, entity type code) lets the same ID appear once per type.
            // Rows.Find in AddItemsToSelectedList depends on it, and Rows.Add throws a
            // ConstraintException on a repeated pair.
            mdtData.PrimaryKey = new DataColumn[] { dcEntityItemID, dcEntityTypeCode };

            // Binding creates band 0 with one column per DataTable column, named after them, which
            // the header and visibility settings below need.
            mfrmLookup.ugSelectedData.DataSource = mdtData;
            mfrmLookup.ugSelectedData.DataBind();

            mfrmLookup.ugSelectedData.DisplayLayout.Bands[0].Columns["EntityItemName"].Header.Caption = "Name";
            mfrmLookup.ugSelectedData.DisplayLayout.Bands[0].Columns["EntityTypeCodeName"].Header.Caption = "Type";
            // The ID and type code stay in the table for ubtnOK_Click but are hidden from the
            // user.
            mfrmLookup.ugSelectedData.DisplayLayout.Bands[0].Columns["EntityTypeCode"].Hidden = true;
            mfrmLookup.ugSelectedData.DisplayLayout.Bands[0].Columns["EntityItemID"].Hidden = true;
        }

        /// <summary>
        /// Caches the combo's value, chooses the item type ID for it, and repaints the available
        /// list with no filter. For example, with LookFor set to Users and Groups and the Groups
        /// entry chosen, the Users branch fails its code test and the Groups branch takes the ID
        /// from GetItemTypeIDForEntity.
        /// </summary>
        private void FillAvailableListColumns()
        {
            // Convert.ToInt32 accepts both the int and the enum data values stored by
            // FillLookupFor.
            miEntityTypeCode = Convert.ToInt32(mfrmLookup.ucmbDataEntity.SelectedItem.DataValue);


            if ((meLookupLookFor & LookupLookFor.Documents) > 0 && meLookupContent == LookupContent.Records)
            {
                // The folder entry lists the documents, which FetchData searches by title.
                msPrimaryItemTypeID = (miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode)) ? "itDocument" : moMetaDataMgr.GetItemTypeIDForEntity(miEntityTypeCode);
            }
            else if ((meLookupLookFor & LookupLookFor.DocumentTypes) > 0)
            {
                // 0 is the stack type entry added by FillLookupFor; any other value is treated as
                // document types.
                if (miEntityTypeCode == 0)
                    msPrimaryItemTypeID = "itStackType";
                else
                    msPrimaryItemTypeID = "itDocumentType";
            }
            else if ((meLookupLookFor & (LookupLookFor.DataCard | LookupLookFor.Stacks)) > 0)
            {
                msPrimaryItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(miEntityTypeCode);
            }
            else if ((meLookupLookFor & LookupLookFor.Users) > 0
              && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.UserEntityTypeCode))
            {
                msPrimaryItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(miEntityTypeCode);
            }
            else if ((meLookupLookFor & LookupLookFor.Groups) > 0
              && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.GroupEntityTypeCode))
            {
                msPrimaryItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(miEntityTypeCode);
            }
            else if ((meLookupLookFor & LookupLookFor.SpecialGroups) > 0
              && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.SpecialGroupsEntityTypeCode))
            {
                msPrimaryItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(miEntityTypeCode);
            }
            else if ((meLookupLookFor & LookupLookFor.Roles) > 0
              && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.RoleEntityTypeCode))
            {
                msPrimaryItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(miEntityTypeCode);
            }
            else if ((meLookupLookFor & LookupLookFor.SecurityLabels) > 0
              && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode))
            {
                msPrimaryItemTypeID = moMetaDataMgr.GetItemTypeIDForEntity(miEntityTypeCode);
            }

            // A null filter loads the chosen type's columns and its unfiltered data.
            moMIVIewController.Paint(msPrimaryItemTypeID, null, string.Empty, 0, LoadMode.ColumnAndData);
        }



        /// <summary>
        /// Uses the same branch order and tests as FillAvailableListColumns, so each fetch method
        /// runs with the item type ID chosen for it. For example, Documents with Records and the
        /// folder entry selected searches document titles, while any other entry searches that
        /// type's quick-filter columns.
        /// </summary>
        private void FetchData()
        {
            try
            {
                if ((meLookupLookFor & LookupLookFor.Documents) > 0 && meLookupContent == LookupContent.Records)
                {
                    if (miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode))
                    {
                        FetchDocumentRecords(mfrmLookup.utxtLookFor.Text);
                    }
                    else
                    {
                        FetchDocumentTypeItemRecords(miEntityTypeCode, mfrmLookup.utxtLookFor.Text);
                    }
                }
                else if ((meLookupLookFor & LookupLookFor.DocumentTypes) > 0)
                {
                    FetchEntity(mfrmLookup.utxtLookFor.Text);
                }
                else if ((meLookupLookFor & (LookupLookFor.DataCard | LookupLookFor.Stacks)) > 0)
                {
                    FetchStackRecords(miEntityTypeCode, mfrmLookup.utxtLookFor.Text);
                }
                else if ((meLookupLookFor & LookupLookFor.Users) > 0
                && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.UserEntityTypeCode))
                {
                    FetchUsers(mfrmLookup.utxtLookFor.Text);
                }
                else if ((meLookupLookFor & LookupLookFor.Groups) > 0
                && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.GroupEntityTypeCode))
                {
                    FetchGroups(mfrmLookup.utxtLookFor.Text);
                }
                else if ((meLookupLookFor & LookupLookFor.SpecialGroups) > 0
                && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.SpecialGroupsEntityTypeCode))
                {
                    FetchSpecialGroups(mfrmLookup.utxtLookFor.Text);
                }
                else if ((meLookupLookFor & LookupLookFor.Roles) > 0
                && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.RoleEntityTypeCode))
                {
                    FetchRoles(mfrmLookup.utxtLookFor.Text);
                }
                else if ((meLookupLookFor & LookupLookFor.SecurityLabels) > 0
                 && miEntityTypeCode == Convert.ToInt32(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode))
                {
                    FetchSecurityLabels(mfrmLookup.utxtLookFor.Text);
                }

                //Select the first row
                moMIVIewController.SelectItem(0);
            }
            catch (Exception ex)
            {
                lanromexException myException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(myException);
            }
        }

        /// <summary>
        /// Lists custom entities whose EntityType equals the combo value, 0 or 1, with an optional
        /// Like match on the name. The hard-coded type code of 27 is set on the filter as it
        /// stands.
        /// </summary>
        private void FetchEntity(string psSearchTerm)
        {
            UIFilter oUIFilter = new UIFilter();
            oUIFilter.EnityTypeCode = 27;
            UIFilterCondition oUIFilterCondition = null;

            //Custom entity
            oUIFilterCondition = new UIFilterCondition("IsCustomEntity", UIFieldTypes.YesNo, UIConditionOperator.EqualTo);
            oUIFilterCondition.AddBooleanValue(true);
            oUIFilter.ConditionExpression.Conditions.Add(oUIFilterCondition);

            //Entity type code
            int liEntityTypeCode = (int)mfrmLookup.ucmbDataEntity.SelectedItem.DataValue;
            oUIFilterCondition = new UIFilterCondition("EntityType", UIFieldTypes.PickListSingle, UIConditionOperator.EqualTo);
            oUIFilterCondition.AddNumericValue(liEntityTypeCode);
            oUIFilter.ConditionExpression.Conditions.Add(oUIFilterCondition);

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIFilterCondition = new UIFilterCondition("EntityName", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIFilter.ConditionExpression.Conditions.Add(oUIFilterCondition);
            }

            // With an empty search term the filter still holds the two fixed conditions.
            moMIVIewController.Paint(msPrimaryItemTypeID, oUIFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// A non-empty term becomes one nested expression that ORs Like matches on user name, full
        /// name and email ID. An empty term leaves the filter with no conditions.
        /// </summary>
        private void FetchUsers(string psSearchTerm)
        {
            UIFilter oFilter = new UIFilter();
            UIConditionExpression oUIConditionExpression = null;
            UIFilterCondition oUIFilterCondition = null;

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIConditionExpression = new UIConditionExpression();
                oUIConditionExpression.LogicalOperator = UILogicalOperator.ftOr;
                
                //User Name
                oUIFilterCondition = new UIFilterCondition("UserName", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                //Full Name
                oUIFilterCondition = new UIFilterCondition("UserFullName", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                //Email ID
                oUIFilterCondition = new UIFilterCondition("UserEmailID", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                // The group of OR conditions is nested as one child expression of the filter's
                // root expression.
                oFilter.ConditionExpression.ConditionExpressions.Add(oUIConditionExpression);
            }

            moMIVIewController.Paint(msPrimaryItemTypeID, oFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// A non-empty term matches a group when it is like either the group's name or its
        /// description.
        /// </summary>
        private void FetchGroups(string psSearchTerm)
        {
            UIFilter oFilter = new UIFilter();
            UIConditionExpression oUIConditionExpression = null;
            UIFilterCondition oUIFilterCondition = null;

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIConditionExpression = new UIConditionExpression();
                oUIConditionExpression.LogicalOperator = UILogicalOperator.ftOr;

                //Group Name
                oUIFilterCondition = new UIFilterCondition("GroupName", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                //Group Descriptio
                oUIFilterCondition = new UIFilterCondition("GroupDescription", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                oFilter.ConditionExpression.ConditionExpressions.Add(oUIConditionExpression);
            }

            moMIVIewController.Paint(msPrimaryItemTypeID, oFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// Repaints special groups with a null filter, so the list is the same whatever the search
        /// box holds.
        /// </summary>
        private void FetchSpecialGroups(string psSearchTerm)
        {
            moMIVIewController.Paint(msPrimaryItemTypeID, null, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// Only one condition is built, so no logical operator is set on the nested expression.
        /// </summary>
        private void FetchRoles(string psSearchTerm)
        {
            UIFilter oFilter = new UIFilter();
            UIFilterCondition oUIFilterCondition = null;
            UIConditionExpression oUIConditionExpression = null;

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIConditionExpression = new UIConditionExpression();

                //Role Name
                oUIFilterCondition = new UIFilterCondition("RoleName", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                oFilter.ConditionExpression.ConditionExpressions.Add(oUIConditionExpression);
            }

            moMIVIewController.Paint(msPrimaryItemTypeID, oFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }



        /// <summary>
        /// A non-empty term filters documents by a Like match on DocumentTitle.
        /// </summary>
        private void FetchDocumentRecords(string psSearchTerm)
        {
            UIFilter oFilter = new UIFilter();
            UIFilterCondition oUIFilterCondition = null;
            UIConditionExpression oUIConditionExpression = null;

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIConditionExpression = new UIConditionExpression();

            
                oUIFilterCondition = new UIFilterCondition("DocumentTitle", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                oFilter.ConditionExpression.ConditionExpressions.Add(oUIConditionExpression);
            }

            moMIVIewController.Paint(msPrimaryItemTypeID, oFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// Finds the quick-filter columns configured for the current item type and ORs one Like
        /// condition per column. For example, three quick-filter columns and the term "inv" produce
        /// three conditions, and a row matches if any column is like "inv".
        /// </summary>
        private void FetchDocumentTypeItemRecords(int piEntityTypeCode, string psSearchTerm)
        {
            ItemTypeMetadata oItemTypeMD;
            GridColumns oGridColumnMD;
            QuickFilterColumnItemCollection oQuickFilterColumns;
            UIFilterCondition oUIFilterCondition = null;
            UIConditionExpression oUIConditionExpression = null;
            UIFilter oFilter = new UIFilter();


            // If no metadata exists for msPrimaryItemTypeID, the next line throws, and FetchData
            // reports the error.
            oItemTypeMD = (ItemTypeMetadata)moMetaDataMgr.ItemTypeCollection[msPrimaryItemTypeID];
            oGridColumnMD = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[oItemTypeMD.GridColumnsID];
            oQuickFilterColumns = (QuickFilterColumnItemCollection)moMetaDataMgr.QuickFilterColumnCollection[oItemTypeMD.QuickFilterColumnsID];

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIConditionExpression = new UIConditionExpression();
                // Or makes a row match when the term is like any one of the columns.
                oUIConditionExpression.LogicalOperator = UILogicalOperator.ftOr;

                // An item type with no quick-filter columns gives an empty nested expression.
                for (int liIndex = 0; liIndex < oQuickFilterColumns.Columns.Count; liIndex++)
                {
                    QuickFilterColumnItem oQuickFilterColumnItem = (QuickFilterColumnItem)oQuickFilterColumns.Columns[liIndex];

                    oUIFilterCondition = new UIFilterCondition(oQuickFilterColumnItem.ID, UIFieldTypes.Text, UIConditionOperator.Like);
                    oUIFilterCondition.AddTextValue(psSearchTerm);
                    oUIConditionExpression.Conditions.Add(oUIFilterCondition);
                }

                oFilter.ConditionExpression.ConditionExpressions.Add(oUIConditionExpression);
            }

            moMIVIewController.Paint(msPrimaryItemTypeID, oFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// Same quick-filter search as FetchDocumentTypeItemRecords, used for data card and stack
        /// records.
        /// </summary>
        private void FetchStackRecords(int piEntityTypeCode, string psSearchTerm)
        {
            ItemTypeMetadata oItemTypeMD;
            GridColumns oGridColumnMD;
            QuickFilterColumnItemCollection oQuickFilterColumns;
            UIFilterCondition oUIFilterCondition = null;
            UIConditionExpression oUIConditionExpression = null;
            UIFilter oFilter = new UIFilter();


            oItemTypeMD = (ItemTypeMetadata)moMetaDataMgr.ItemTypeCollection[msPrimaryItemTypeID];
            oGridColumnMD = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[oItemTypeMD.GridColumnsID];
            oQuickFilterColumns = (QuickFilterColumnItemCollection)moMetaDataMgr.QuickFilterColumnCollection[oItemTypeMD.QuickFilterColumnsID];

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIConditionExpression = new UIConditionExpression();
                oUIConditionExpression.LogicalOperator = UILogicalOperator.ftOr;

                for (int liIndex = 0; liIndex < oQuickFilterColumns.Columns.Count; liIndex++)
                {
                    QuickFilterColumnItem oQuickFilterColumnItem = (QuickFilterColumnItem)oQuickFilterColumns.Columns[liIndex];

                    oUIFilterCondition = new UIFilterCondition(oQuickFilterColumnItem.ID, UIFieldTypes.Text, UIConditionOperator.Like);
                    oUIFilterCondition.AddTextValue(psSearchTerm);
                    oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                }
                oFilter.ConditionExpression.ConditionExpressions.Add(oUIConditionExpression);
            }

            moMIVIewController.Paint(msPrimaryItemTypeID, oFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// The caller's expression from Load is added first, and the optional name match is added
        /// beside it as a separate child expression.
        /// </summary>
        private void FetchSecurityLabels(string psSearchTerm)
        {
            UIFilter oFilter = new UIFilter();
            UIConditionExpression oUIConditionExpression = null;
            UIFilterCondition oUIFilterCondition = null;

            if (moUIConditionExpression != null)
            {
                oFilter.ConditionExpression.ConditionExpressions.Add(moUIConditionExpression);
            }

            if (!string.IsNullOrEmpty(psSearchTerm))
            {
                oUIConditionExpression = new UIConditionExpression();

                oUIFilterCondition = new UIFilterCondition("Name", UIFieldTypes.Text, UIConditionOperator.Like);
                oUIFilterCondition.AddTextValue(psSearchTerm);
                oUIConditionExpression.Conditions.Add(oUIFilterCondition);

                oFilter.ConditionExpression.ConditionExpressions.Add(oUIConditionExpression);
            }

            moMIVIewController.Paint(msPrimaryItemTypeID, oFilter, string.Empty, 0, LoadMode.ColumnAndData);
        }

        /// <summary>
        /// Copies the view controller's selected items into mdtData and skips any (ID, type code)
        /// pair already present. In single-select mode, a pick of one item first empties the table.
        /// For example, with row X present and Y picked, the table ends holding only Y.
        /// </summary>
        private void AddItemsToSelectedList()
        {
            SelectedItems oSelectedItems = moMIVIewController.GetSelectedItems();

            if (oSelectedItems.Count == 0)
                return;

            // A multi-item pick in single-select mode leaves the table unchanged.
            if (mbAllowMultiSelect == false && oSelectedItems.Count > 1)
            {
                MessageBox.Show(mfrmLookup, "You must select a single item from the available list.",
                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (mbAllowMultiSelect == false)
            {
                // Clearing comes before the duplicate check, so picking the same item again in
                // single-select mode re-adds it.
                mdtData.Rows.Clear();
            }

            idms20.CEntityProxy oEntityProxy;

            foreach (UIEntityItem oUIEntityItem in oSelectedItems)
            {
                //Check to make sure this item doesn't already exist
                if (mdtData.Rows.Find(new object[] { oUIEntityItem.EntityItemID, oUIEntityItem.EntityTypeCode }) == null)
                {
                    oEntityProxy = null;
                    // This is exact equality, not a flag test, so a LookFor that combines
                    // DocumentTypes with other flags takes the SDK path below.
                    if (meLookupLookFor == LookupLookFor.DocumentTypes)
                    {
                        oEntityProxy = new CEntityProxyClass();
                        oEntityProxy.EntityID = oUIEntityItem.EntityItemID;
                        // Document and stack types get their name from the SDK display-name list,
                        // keyed by item ID.
                        oEntityProxy.EntityIDName = moSDKWrapper.EntityDisplayNameList[oUIEntityItem.EntityItemID];
                        oEntityProxy.EntityTypeCode = oUIEntityItem.EntityTypeCode;
                        // The type name comes from the combo entry: 0 gives the stack type text,
                        // and any other value gives document type.
                        if (Convert.ToInt32(mfrmLookup.ucmbDataEntity.SelectedItem.DataValue) == 0)
                        {
                            oEntityProxy.EntityTypeCodeName = StringRes.StackType;
                        }
                        else
                        {
                            oEntityProxy.EntityTypeCodeName = StringRes.DocumentType;
                        }

                    }
                    else
                    {
                        oEntityProxy = moSDKWrapper.FetchEntityDetail(oUIEntityItem);
                    }

                    //Add the new row
                    mdtData.Rows.Add(new object[] {
                                                    oEntityProxy.EntityID,
                                                    oEntityProxy.EntityTypeCode,
                                                    oEntityProxy.EntityIDName,
                                                    oEntityProxy.EntityTypeCodeName});
                }
            }

            //Select the last item in the list
            if (mfrmLookup.ugSelectedData.Rows.Count > 0)
            {
                mfrmLookup.ugSelectedData.Selected.Rows.Clear();
                UltraGridRow oRow = mfrmLookup.ugSelectedData.Rows[mfrmLookup.ugSelectedData.Rows.Count - 1];

                oRow.Activate();
                oRow.Selected = true;
            }
        }

        /// <summary>
        /// Deletes every selected grid row; deleting a bound row also removes its DataRow from
        /// mdtData.
        /// </summary>
        private void RemoveItemsFromSelectedList()
        {
            if (mdtData.Rows.Count == 0)
                return;

            // Each deletion drops the row from Selected.Rows, so index 0 is always the next row
            // until the collection is empty.
            while (mfrmLookup.ugSelectedData.Selected.Rows.Count > 0)
            {
                // Passing false suppresses the grid's delete confirmation prompt.
                mfrmLookup.ugSelectedData.Selected.Rows[0].Delete(false);
            }
            
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Re-derives the item type and repaints the available list for the newly committed entry.
        /// A -1 index means no entry and is ignored.
        /// </summary>
        private void ucmbDataEntity_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UltraComboEditor comboSender = (UltraComboEditor)sender;

            if (comboSender.SelectedIndex == -1)
            {
                return;
            }

            //Populate the Available List
            FillAvailableListColumns();
        }

        /// <summary>
        /// Without a chosen entry, miEntityTypeCode could be stale, so the user is prompted instead
        /// of searching.
        /// </summary>
        private void ubtnFind_Click(object sender, EventArgs e)
        {
            if (mfrmLookup.ucmbDataEntity.SelectedIndex == -1)
            {
                MessageBox.Show(mfrmLookup, StringRes.SelectItemLookFor, Global.AppNameVersion,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FetchData();
        }

        /// <summary>
        /// Errors are shown as critical, and the dialog stays open.
        /// </summary>
        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddItemsToSelectedList();
            }
            catch (Exception ex)
            {
                lanromexException myException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(myException);
            }
        }

        private void ubtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveItemsFromSelectedList();
            }
            catch (Exception ex)
            {
                lanromexException myException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(myException);
            }
        }

        /// <summary>
        /// Unlike the Add button, this path has no exception handler of its own.
        /// </summary>
        private void moMIVIewController_ItemDoubleClicked(object sender, SelectedIndexChangedEventArgs e)
        {
            AddItemsToSelectedList();
        }

        private void ugSelectedData_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Removes the row directly, with no prompt and no check of other selected rows.
            e.Row.Delete(false);
        }


        /// <summary>
        /// Rebuilds SelectedItems from mdtData on each click, so repeated OK clicks never
        /// accumulate. Columns are read by index: 0 is ID, 1 is type code, 2 is name and 3 is type
        /// name, matching InitSelectedGridDataSource. For example, two rows yield two UIEntityItem
        /// objects, and the form closes with OK.
        /// </summary>
        private void ubtnOK_Click(object sender, EventArgs e)
        {
            // Clearing first means an OK click on an empty table leaves SelectedItems empty, not
            // stale.
            moSelectedItems.Clear();

            if (mdtData.Rows.Count == 0)
            {
                // OK carries no DialogResult, so the modal dialog stays open while nothing is
                // selected.
                mfrmLookup.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            UIEntityItem oUIEntityItem;

            foreach (DataRow dr in mdtData.Rows)
            {
                oUIEntityItem = new UIEntityItem();
                oUIEntityItem.EntityItemID = Convert.ToInt32(dr[0]);
                oUIEntityItem.EntityTypeCode = Convert.ToInt32(dr[1]);
                oUIEntityItem.EntityItemIDName = Convert.ToString(dr[2]);
                oUIEntityItem.EntityTypeCodeName = Convert.ToString(dr[3]);

                moSelectedItems.Add(oUIEntityItem);
            }

            // Setting DialogResult on a modal form closes it, and ShowDialog returns this value.
            mfrmLookup.DialogResult = DialogResult.OK;
        }

        #endregion

      
    }
}
