/*
 * Runs a multi-page import wizard whose pages are user controls stacked in one panel; ShowPage
 * hides every page, shows one, refreshes it through SetPageControls and then updates the Previous
 * and Next buttons. Next runs ValidatePage on the current page before it moves on, while Previous
 * goes back without any check. The pages share state held in fields: the import profile and its
 * format info, the delimiter list, a preview table of the source file, per-column mappings, and
 * per-column empty-value and invalid-value actions keyed by source column index. Three dirty flags
 * tell later pages to rebuild, and mbInternalChange keeps handlers from treating programmatic
 * control updates as user input. The last page copies this state into the profile, then saves it
 * to the system cache or runs the import.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using System.IO;
using Infragistics.Win.UltraWinGrid;

namespace RENRATO.DMS.ImportFramework
{
    public partial class frmImportWizard : RENRATO.DMS.Globals.frmBase
    {
        /// <summary>
        /// Pages in the order the wizard visits them. The values serve only as keys into moPageList
        /// and as switch labels; Next and Previous pick each neighbour through explicit switches,
        /// so a change of order means changing those switches, not the numbers.
        /// </summary>
        private enum WizardPage
        {
            /// <summary>
            /// Shown first only when the wizard runs stand-alone; otherwise SourceProfile is the
            /// first page, and the early return in ubtnPrevious_Click keeps Login from ever being
            /// reached.
            /// </summary>
            Login = 1,
            SourceProfile = 2,
            DBContent = 3,
            DataFormat = 4,
            ColumnMapping = 5,
            ErrorCorrection = 6,
            /// <summary>
            /// Final page: Next is disabled here and ubtnNext_Click has no successor for it. Saving
            /// the profile and starting the import both happen on this page.
            /// </summary>
            ImportProgress = 7
        }

        /// <summary>
        /// SDK wrapper used for databases, entities, field definitions, new items and the system
        /// cache that holds saved profiles.
        /// </summary>
        SDKWrapper moSDKWrapper;
        /// <summary>
        /// Compared with StandAlone and MainApplication. It decides the first page, whether the
        /// user may pick a database, how saved profiles are looked up, and whether the profile
        /// starts with the wrapper's current database OID.
        /// </summary>
        AddOnInitiator meAddOnInitiator;
        /// <summary>
        /// Page currently shown. ShowPage sets it only after SetPageControls has run, so during
        /// that call it still names the page being left.
        /// </summary>
        WizardPage meCurrentPage;
        /// <summary>
        /// Login or SourceProfile, fixed in the constructor. On this page Previous is hidden and
        /// ubtnPrevious_Click returns at once.
        /// </summary>
        WizardPage meFirstPage;
        /// <summary>
        /// Maps each page to its user control; ShowPage makes exactly one of them visible at a
        /// time.
        /// </summary>
        Dictionary<WizardPage, UserControl> moPageList;

        ucLogin mucLogin;
        ucSourceProfile mucSourceProfile;
        ucDBContent mucDBContent;
        ucDataFormat mucDataFormat;
        ucColumnMapping mucColumnMapping;
        ucErrorCorrection mucErrorCorrection;
        ucImport mucImport;
        
        /// <summary>
        /// The profile under construction. A saved profile replaces it outright; before saving or
        /// importing, the mapping, action and format fields are copied back into it.
        /// </summary>
        ImportProfile moImportProfile;
        /// <summary>
        /// Format settings the preview parser and the DataFormat page work from; written back into
        /// moImportProfile.FormatInfo in the constructor, before a save and before an import.
        /// </summary>
        DataFormatInfo moDataFormatInfo;
        /// <summary>
        /// One entry per preview column, in column order, so entry i describes grid column i. Null
        /// until the DataFormat page first builds it or a saved profile supplies it; every change
        /// is stored back through the list indexer.
        /// </summary>
        List<ImportColumnMappingInfo> moColumnMappingInfo;
        /// <summary>
        /// Empty-value handling per source column index, holding entries only for columns not
        /// mapped to Skip. Rebuilt from defaults after each mapping change on the ColumnMapping
        /// page and replaced when a saved profile is loaded.
        /// </summary>
        Dictionary<int, ImportColumnErrorHandlingInfo> moEmptyValueActionInfo;
        /// <summary>
        /// Invalid-value handling, keyed and rebuilt the same way as moEmptyValueActionInfo.
        /// </summary>
        Dictionary<int, ImportColumnErrorHandlingInfo> moInvalidValueActionInfo;

        /// <summary>
        /// Destinations a source column can map to: system destinations first, with Skip at index 0
        /// in every list RefreshDestinationFieldCollection builds, followed by the entity's DB
        /// fields. PaintDestinationFields adds list-view items in the same order, so an index here
        /// is also an item index in the destination list view.
        /// </summary>
        List<DestinationFieldInfo> moDestinationFieldInfoList;
        /// <summary>
        /// Error-handling actions each column type accepts, combined and tested as bit flags. Skip
        /// has no entry; only non-skipped columns are listed on the ErrorCorrection page, which is
        /// where this table is read.
        /// </summary>
        Dictionary<ImportColumnType, ImportErrorHandlingAction> moAllowedActionsForColumnType;
        /// <summary>
        /// Source column index to destination index in moDestinationFieldInfoList, where 0 means
        /// Skip. Used to find which column already holds a destination and to decide when a tick
        /// image may be cleared.
        /// </summary>
        Dictionary<int, int> moSourceColumnTypeMapInfo;
        /// <summary>
        /// Field value list of a freshly created item of the selected entity.
        /// RefreshEntityFieldList matches schema names against it to set each DB field's
        /// DBFieldValueIndex.
        /// </summary>
        CFieldValueList moDBFieldValueList;

        /// <summary>
        /// Set when the source file name changes; the DataFormat page then re-reads the preview
        /// once and clears it.
        /// </summary>
        bool mbDataSourcePageChanged;
        /// <summary>
        /// Set by changes on the DBContent page; together with the format flag it makes the
        /// ColumnMapping page rebind its grid on the next visit.
        /// </summary>
        bool mbDBContentPageChanged;
        /// <summary>
        /// Starts true so the first visit to ColumnMapping paints the grid; every format change
        /// sets it again.
        /// </summary>
        bool mbDataFormatPageChanged;

        /// <summary>
        /// Path typed or picked on the SourceProfile page; used for the preview, the profile check,
        /// default column options, the file size and the import itself.
        /// </summary>
        string msDataFileName;
        /// <summary>
        /// File length read when the ImportProgress page is shown; the progress handler divides
        /// processed bytes by it.
        /// </summary>
        long mlFileSize;
        /// <summary>
        /// Delimiter characters, joined in insertion order into moDataFormatInfo.ColumnDelimiter.
        /// Example: checking comma and then tab gives a two-character string, comma followed by
        /// tab.
        /// </summary>
        List<char> mcaDelimiters;
        /// <summary>
        /// Full text of the Other box; only its first character sits in mcaDelimiters, and that
        /// character is what gets removed when the text changes or Other is unchecked.
        /// </summary>
        string msOtherDelimiter;
        /// <summary>
        /// True while code sets control values, so handlers that check it do not treat the change
        /// as user input and do not re-parse the file or remap columns.
        /// </summary>
        bool mbInternalChange;
        /// <summary>
        /// Preview holding at most 100 data rows; its columns define the source columns that
        /// mappings, options and action lists are indexed by.
        /// </summary>
        DataTable mdtDataPreview;

        /// <summary>
        /// Import engine, created once; its Progess event feeds the labels of the ImportProgress
        /// page.
        /// </summary>
        Import moImport;
        /// <summary>
        /// Skipped-record count from the most recent progress event; read after the import ends.
        /// </summary>
        int miTotalRecordsSkipped;

        /// <summary>
        /// Builds and wires the pages, then seeds an empty profile. The order matters: pages must
        /// exist before InitControls and HookEvents touch their controls, and InitControls runs
        /// before HookEvents so its initial settings raise no wizard handlers.
        /// </summary>
        public frmImportWizard(SDKWrapper poSDKWrapper, AddOnInitiator peAddOnInitiator)
        {
            InitializeComponent();

            this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;

            moSDKWrapper = poSDKWrapper;
            meAddOnInitiator = peAddOnInitiator;
            moPageList = new Dictionary<WizardPage, UserControl>();
            // Creates all seven pages inside pnlPages; they all stay in the panel until Load calls
            // ShowPage, which hides all but one.
            FillPageList();

            // Stand-alone runs start at Login; otherwise the wizard uses the wrapper's current
            // database and starts at SourceProfile.
            if (meAddOnInitiator == AddOnInitiator.StandAlone)
            {
                meFirstPage = WizardPage.Login;
            }
            else
            {
                meFirstPage = WizardPage.SourceProfile;
            }
            
            mbDataSourcePageChanged = false;
            mbDBContentPageChanged = false;
            mbDataFormatPageChanged = true;

            // An empty string yields a blank profile; its format info receives the defaults set
            // below.
            moImportProfile = new ImportProfile(string.Empty);
            if (meAddOnInitiator == AddOnInitiator.MainApplication)
            {
                // The wrapper's current database becomes the profile's database; in this mode
                // SetPageControls later disables the database combo.
                moImportProfile.DBID = moSDKWrapper.DB.DBConnector.OID;
            }
            
            moDataFormatInfo = moImportProfile.FormatInfo;

            //Set default values
            moDataFormatInfo.FirstRowContainsColumnNames = false;
            // Defaults: no header row, consecutive delimiters kept separate, double quote as text
            // qualifier, import from row 1, comma as delimiter.
            moDataFormatInfo.TreatConsecutiveDelimiterAsOne = false;
            moDataFormatInfo.TextQualifier = "\"";
            moDataFormatInfo.StartImportAtRow = 1;
            moDataFormatInfo.ColumnDelimiter = ",";
            // The delimiter list has to agree with ColumnDelimiter, so it starts with the same
            // single comma; the DataFormat page derives its check boxes from this list.
            mcaDelimiters = new List<char>();
            mcaDelimiters.Add(',');
            
            // Stores the adjusted format info back into the profile.
            moImportProfile.FormatInfo = moDataFormatInfo;
            
            moSourceColumnTypeMapInfo = new Dictionary<int, int>();
            // One Import object serves every run; its progress handler is attached only here, so
            // repeated imports do not attach it twice.
            moImport = new Import(moSDKWrapper);
            moImport.Progess += new EventHandler<ImportProgressEventArgs>(moImport_Progess);
            InitControls();
            HookEvents();
            // Builds the allowed-action table and lists the databases, which VerifyImportProfile
            // later checks saved profiles against.
            PopulateAllowedErrorHandlingActions();
            FillDBList();

            mbInternalChange = false;
        }

        /// <summary>
        /// Sets the initial look of page controls; must run after FillPageList has created them and
        /// before HookEvents attaches handlers.
        /// </summary>
        private void InitControls()
        {
            // Picks the first text qualifier entry. HookEvents has not run yet, so
            // ucmbTextQualifier_ValueChanged does not fire and no preview is read while
            // msDataFileName is still unset.
            mucDataFormat.ucmbTextQualifier.SelectedIndex = 0;

            // Solid, light grey cell and row borders in the source data grid of the ColumnMapping
            // page.
            mucColumnMapping.ugSourceData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            mucColumnMapping.ugSourceData.DisplayLayout.Override.CellAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            mucColumnMapping.ugSourceData.DisplayLayout.Override.RowAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // Gives the save button embedded in the profile-name combo on the last page its icon.
            mucImport.ucmbSaveProfile.ButtonsRight[0].Appearance.Image = Desktop.Images16.Images["icSave.png"];
        }

        /// <summary>
        /// Attaches every page handler, once, from the constructor. Most value handlers check
        /// mbInternalChange; the handlers for the 12/24-hour option, the data-content option, the
        /// default-value editors and the key presses do not.
        /// </summary>
        private void HookEvents()
        {
            //Login
            mucLogin.ubtnLogin.Click += new EventHandler(ubtnLogin_Click);
            
            //SourceProfile
            mucSourceProfile.utxtSourceDataFile.ValueChanged += new EventHandler(utxtSourceDataFile_ValueChanged);
            // The button inside the file box opens a file dialog; the value handler above records
            // whatever text ends up in the box.
            mucSourceProfile.utxtSourceDataFile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(utxtSourceDataFile_EditorButtonClick);
            // Opening the saved-profile list first validates the page, so a profile is only
            // verified against an existing, readable source file.
            mucSourceProfile.ucmbSavedProfile.BeforeDropDown += new CancelEventHandler(ucmbSavedProfile_BeforeDropDown);
            mucSourceProfile.ucmbSavedProfile.SelectionChangeCommitted += new EventHandler(ucmbSavedProfile_SelectionChangeCommitted);
            mucSourceProfile.ubtnExportSaveProfile.Click += new EventHandler(ubtnExportSaveProfile_Click);

            //DBContent
            mucDBContent.uosDataContent.ValueChanged += new EventHandler(uosDataContent_ValueChanged);
            // Combo choices use SelectionChangeCommitted; their handlers still check
            // mbInternalChange because SetPageControls assigns SelectedItem from code.
            mucDBContent.ucmbDBList.SelectionChangeCommitted += new EventHandler(ucmbDBList_SelectionChangeCommitted);
            mucDBContent.ucmbExistingDoctype.SelectionChangeCommitted += new EventHandler(ucmbExistingDoctype_SelectionChangeCommitted);
            mucDBContent.ucmbExistingDataList.SelectionChangeCommitted += new EventHandler(ucmbExisitngDataList_SelectionChangeCommitted);
            
            //DataFormat
            mucDataFormat.uchkComma.CheckedChanged += new EventHandler(uchkComma_CheckedChanged);
            mucDataFormat.uchkSemicolon.CheckedChanged += new EventHandler(uchkSemicolon_CheckedChanged);
            mucDataFormat.uchkSpace.CheckedChanged += new EventHandler(uchkSpace_CheckedChanged);
            mucDataFormat.uchkTab.CheckedChanged += new EventHandler(uchkTab_CheckedChanged);
            mucDataFormat.uchkOther.CheckedChanged += new EventHandler(uchkOther_CheckedChanged);
            mucDataFormat.utxtOtherDelimiter.ValueChanged += new EventHandler(utxtOtherDelimiter_ValueChanged);
            mucDataFormat.uchkFirstRowFieldNames.CheckedChanged += new EventHandler(uchkFirstRowFieldNames_CheckedChanged);
            mucDataFormat.uchkConsecutiveDelimiters.CheckedChanged += new EventHandler(uchkConsecutiveDelimiters_CheckedChanged);
            mucDataFormat.ucmbTextQualifier.ValueChanged += new EventHandler(ucmbTextQualifier_ValueChanged);
            mucDataFormat.uneStartImportRow.ValueChanged += new EventHandler(uneStartImportRow_ValueChanged);

            //ColumnMapping
            mucColumnMapping.ugSourceData.AfterSelectChange += new AfterSelectChangeEventHandler(ugSourceData_AfterSelectChange);
            mucColumnMapping.ugSourceData.BeforeCellActivate += new CancelableCellEventHandler(ugSourceData_BeforeCellActivate);
            mucColumnMapping.ugSourceData.AfterCellActivate += new EventHandler(ugSourceData_AfterCellActivate);
            mucColumnMapping.ulsvDestinationColumns.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(ulsvDestinationColumns_ItemSelectionChanged);
            mucColumnMapping.utxtFileLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(utxtFileLocation_EditorButtonClick);
            mucColumnMapping.utxtFileLocation.ValueChanged += new EventHandler(utxtFileLocation_ValueChanged);
            mucColumnMapping.ucmbFileDelimiter.ValueChanged += new EventHandler(ucmbFileDelimiter_ValueChanged);
            // Each separator combo gets a KeyPress handler that empties it on every key, so typed
            // text starts from an empty box instead of adding to the previous separator.
            mucColumnMapping.ucmbFileDelimiter.KeyPress += new KeyPressEventHandler(ucmbFileDelimiter_KeyPress);
            mucColumnMapping.ucmbTagsSeparator.ValueChanged += new EventHandler(ucmbTagsSeparator_ValueChanged);
            mucColumnMapping.ucmbTagsSeparator.KeyPress += new KeyPressEventHandler(ucmbTagsSeparator_KeyPress);
            mucColumnMapping.ucmbThousandSeparator.ValueChanged += new EventHandler(ucmbThousandSeparator_ValueChanged);
            mucColumnMapping.ucmbThousandSeparator.KeyPress += new KeyPressEventHandler(ucmbThousandSeparator_KeyPress);
            mucColumnMapping.ucmbDecimalSeparator.ValueChanged += new EventHandler(ucmbDecimalSeparator_ValueChanged);
            mucColumnMapping.ucmbDecimalSeparator.KeyPress += new KeyPressEventHandler(ucmbDecimalSeparator_KeyPress);
            mucColumnMapping.uchkAdjust2DigitYear.CheckedChanged += new EventHandler(uchkAdjust2DigitYear_CheckedChanged);
            mucColumnMapping.uneToYear.ValueChanged += new EventHandler(uneToYear_ValueChanged);
            mucColumnMapping.ucmbDateSeparator.ValueChanged += new EventHandler(ucmbDateSeparator_ValueChanged);
            mucColumnMapping.ucmbDateSeparator.KeyPress += new KeyPressEventHandler(ucmbDateSeparator_KeyPress);
            mucColumnMapping.ucmbFormat.ValueChanged += new EventHandler(ucmbFormat_ValueChanged);
            mucColumnMapping.uosTime1224Hour.ValueChanged += new EventHandler(uosTime1224Hour_ValueChanged);
            mucColumnMapping.ucmbAMSymbol.ValueChanged += new EventHandler(ucmbAMSymbol_ValueChanged);
            mucColumnMapping.ucmbPMSymbol.ValueChanged += new EventHandler(ucmbPMSymbol_ValueChanged);
            mucColumnMapping.ucmbTimeSeparator.ValueChanged += new EventHandler(ucmbTimeSeparator_ValueChanged);
            mucColumnMapping.ucmbTimeSeparator.KeyPress += new KeyPressEventHandler(ucmbTimeSeparator_KeyPress);
            mucColumnMapping.ucmbYesText.ValueChanged += new EventHandler(ucmbYesText_ValueChanged);
            mucColumnMapping.ucmbNoText.ValueChanged += new EventHandler(ucmbNoText_ValueChanged);

            //Error Correction
            mucErrorCorrection.ulsvSelectedImportColumns.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(ulsvSelectedImportColumns_ItemSelectionChanged);
            // The two option sets choose actions; the per-type default-value editors below write
            // into the action dictionaries for the column selected in the list.
            mucErrorCorrection.uosEmptyValue.ValueChanged += new EventHandler(uosEmptyValue_ValueChanged);
            mucErrorCorrection.uosInvalidValue.ValueChanged += new EventHandler(uosInvalidValue_ValueChanged);
            mucErrorCorrection.ucmbEmptyDefaultValue.SelectionChangeCommitted += new EventHandler(ucmbEmptyDefaultValue_SelectionChangeCommitted);
            mucErrorCorrection.ittEmptyDefaultValue.ValueChanged += new EventHandler(ittEmptyDefaultValue_ValueChanged);
            mucErrorCorrection.utxtEmptyDefaultValue.ValueChanged += new EventHandler(utxtEmptyDefaultValue_ValueChanged);
            mucErrorCorrection.uneEmptyDefaultValue.ValueChanged += new EventHandler(uneEmptyDefaultValue_ValueChanged);
            mucErrorCorrection.uceEmptyDefaultValue.ValueChanged += new EventHandler(uceEmptyDefaultValue_ValueChanged);
            mucErrorCorrection.udtEmptyDefaultValue.ValueChanged += new EventHandler(udtEmptyDefaultValue_ValueChanged);
            mucErrorCorrection.ucmbInvalidDefaultValue.SelectionChangeCommitted += new EventHandler(ucmbInvalidDefaultValue_SelectionChangeCommitted);
            mucErrorCorrection.ittInvalidDefaultValue.ValueChanged += new EventHandler(ittInvalidDefaultValue_ValueChanged);
            mucErrorCorrection.utxtInvalidDefaultValue.ValueChanged += new EventHandler(utxtInvalidDefaultValue_ValueChanged);
            mucErrorCorrection.uneInvalidDefaultValue.ValueChanged += new EventHandler(uneInvalidDefaultValue_ValueChanged);
            mucErrorCorrection.uceInvalidDefaultValue.ValueChanged += new EventHandler(uceInvalidDefaultValue_ValueChanged);
            mucErrorCorrection.udtInvalidDefaultValue.ValueChanged += new EventHandler(udtInvalidDefaultValue_ValueChanged);

            //Import Progress
            mucImport.ucmbSaveProfile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(ucmbSaveProfile_EditorButtonClick);
            // Start runs the import; Stop sets StopImport on the same Import object; the
            // skipped-records button opens the rows that object collected.
            mucImport.ubtnStartImport.Click += new EventHandler(ubtnStartImport_Click);
            mucImport.ubtnStopImport.Click += new EventHandler(ubtnStopImport_Click);
            mucImport.ubtnShowSkippedRecords.Click += new EventHandler(ubtnShowSkippedRecords_Click);
            mucImport.uchkShowProgress.CheckedChanged += new EventHandler(uchkShowProgress_CheckedChanged);
        }

        private void ubtnStopImport_Click(object sender, EventArgs e)
        {
            moImport.StopImport = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the rows the Import object collected as skipped, in a modal dialog owned by the
        /// wizard.
        /// </summary>
        private void ubtnShowSkippedRecords_Click(object sender, EventArgs e)
        {
            frmSkippedImportRows lrSkippedImportRows = new frmSkippedImportRows(moImport.SkippedRows);
            lrSkippedImportRows.ShowDialog(this);
        }

        /// <summary>
        /// Fills moAllowedActionsForColumnType. A DocumentList column may only drop the record;
        /// Tags may import an empty value or use a default but never drop the record; DocTypeName
        /// and DB fields allow all three. The option handlers widen the DocumentList case with
        /// ImportAsEmptyValue when the content is DocumentAndDataListInfo.
        /// </summary>
        private void PopulateAllowedErrorHandlingActions()
        {
            moAllowedActionsForColumnType = new Dictionary<ImportColumnType, ImportErrorHandlingAction>();
            moAllowedActionsForColumnType.Add(ImportColumnType.DocumentList, ImportErrorHandlingAction.IgnoreRecord);
            moAllowedActionsForColumnType.Add(ImportColumnType.DocTypeName, ImportErrorHandlingAction.ImportAsEmptyValue
                                                                            | ImportErrorHandlingAction.UseDefaultValue
                                                                            | ImportErrorHandlingAction.IgnoreRecord);
            moAllowedActionsForColumnType.Add(ImportColumnType.Tags, ImportErrorHandlingAction.ImportAsEmptyValue
                                                                            | ImportErrorHandlingAction.UseDefaultValue);
            moAllowedActionsForColumnType.Add(ImportColumnType.DBField, ImportErrorHandlingAction.ImportAsEmptyValue
                                                                            | ImportErrorHandlingAction.UseDefaultValue
                                                                            | ImportErrorHandlingAction.IgnoreRecord);
        }

        /// <summary>
        /// Loads saved profile names from the system cache under the "ImportProfile" key, passing
        /// the wrapper's current database connector OID as a second argument in stand-alone mode.
        /// Both the SourceProfile combo and the save combo on the last page get the same items in
        /// the same order, which lets ucmbSavedProfile_SelectionChangeCommitted copy a selected
        /// index from one to the other. With a null result nothing is added.
        /// </summary>
        private void FillImportProfileList()
        {
            mucSourceProfile.ucmbSavedProfile.Items.Clear();
            CCacheItems loCacheItems = null;
            if (meAddOnInitiator == AddOnInitiator.MainApplication)
            {
                loCacheItems = moSDKWrapper.GetSystemCacheItems("ImportProfile");
            }
            else
            {
                loCacheItems = moSDKWrapper.GetSystemCacheItems("ImportProfile", moSDKWrapper.DB.DBConnector.OID.ToString());
            }

            if (loCacheItems != null)
            {
                for (int i = 0; i < loCacheItems.Count; i++)
                {
                    CCacheItem loCacheItem = loCacheItems.Item(i);
                    // Data value is the cache item's OID, which GetSystemCacheValue and
                    // SetSystemCacheValue take; display text is the item key, which serves as the
                    // profile name.
                    mucSourceProfile.ucmbSavedProfile.Items.Add(loCacheItem.OID, loCacheItem.ItemKey);
                    mucImport.ucmbSaveProfile.Items.Add(loCacheItem.OID, loCacheItem.ItemKey);
                }
            }
        }

        /// <summary>
        /// Creates each page once, adds it to pnlPages and registers it under its WizardPage key.
        /// The pages live as long as the form, so their control state persists while the user moves
        /// back and forth.
        /// </summary>
        private void FillPageList()
        {
            mucLogin = new ucLogin();
            pnlPages.Controls.Add(mucLogin);
            moPageList.Add(WizardPage.Login, mucLogin);

            mucSourceProfile = new ucSourceProfile();
            pnlPages.Controls.Add(mucSourceProfile);
            moPageList.Add(WizardPage.SourceProfile, mucSourceProfile);

            mucDBContent = new ucDBContent();
            // Fills the data-content choices before the page is added and before HookEvents runs,
            // so no content handler fires while they are added.
            SetDBContentOptions();
            pnlPages.Controls.Add(mucDBContent);
            moPageList.Add(WizardPage.DBContent, mucDBContent);

            mucDataFormat = new ucDataFormat();
            pnlPages.Controls.Add(mucDataFormat);
            moPageList.Add(WizardPage.DataFormat, mucDataFormat);

            mucColumnMapping = new ucColumnMapping();
            pnlPages.Controls.Add(mucColumnMapping);
            moPageList.Add(WizardPage.ColumnMapping, mucColumnMapping);

            mucErrorCorrection = new ucErrorCorrection();
            pnlPages.Controls.Add(mucErrorCorrection);
            moPageList.Add(WizardPage.ErrorCorrection, mucErrorCorrection);

            mucImport = new ucImport();
            pnlPages.Controls.Add(mucImport);
            moPageList.Add(WizardPage.ImportProgress, mucImport);
        }

        /// <summary>
        /// Lists the content choices with their DataSourceContent values as data values;
        /// uosDataContent_ValueChanged casts the checked item's data value back to that enum, and
        /// SetPageControls finds items by the same value.
        /// </summary>
        private void SetDBContentOptions()
        {
            mucDBContent.uosDataContent.Items.Clear();
            mucDBContent.uosDataContent.Items.Add(DataSourceContent.DocumentAndDocTypeInfo, "Documents and Document Type Info");
            mucDBContent.uosDataContent.Items.Add(DataSourceContent.DocumentAndDocTypeName, "Documents and Document Type Name");
            
            // The two stack-type options appear only when the edition offers stack types.
            if ((Global.FeatureAvailable & Features.StackTypes) > 0)
            {
                mucDBContent.uosDataContent.Items.Add(DataSourceContent.DocumentAndDataListInfo, "Documents and Stack Type Info");
                mucDBContent.uosDataContent.Items.Add(DataSourceContent.DataListInfo, "Stack Type Info");
            }
            
            // Documents is always offered, after the optional stack-type entries.
            mucDBContent.uosDataContent.Items.Add(DataSourceContent.Documents, "Documents");
        }

        /// <summary>
        /// Lists every database the wrapper returns, with OID as data value and DBName as text.
        /// SetPageControls selects the profile's DBID in this list, and VerifyImportProfile
        /// requires a stand-alone profile's DBID to appear here.
        /// </summary>
        private void FillDBList()
        {
            mucDBContent.ucmbDBList.Items.Clear();
            CDBConnectors loDBConmnectors = moSDKWrapper.GetDBList(null);
            foreach (CDBConnector loDBConnector in loDBConmnectors)
            {
                mucDBContent.ucmbDBList.Items.Add(loDBConnector.OID, loDBConnector.DBName);
            }
        }

        /// <summary>
        /// Refills the document-type combo with doc-type entities and the stack-type combo with
        /// custom metadata-type entities of the current database. Both use EntityTypeCode as data
        /// value, which the selection handlers store as the profile's DataSourceEntityTypeCode.
        /// </summary>
        private void RefreshEntityList()
        {
            mucDBContent.ucmbExistingDoctype.Items.Clear();
            mucDBContent.ucmbExistingDataList.Items.Clear();
            
            for(int i = 0; i < moSDKWrapper.UserDefinedEntities.Count; i++)
            {
                CEntity loEntity = moSDKWrapper.UserDefinedEntities.Item(i);
                if (loEntity.EntityType == EntityTypeEnum.esdkDocTypeID)
                {
                    mucDBContent.ucmbExistingDoctype.Items.Add(loEntity.EntityTypeCode, loEntity.Name);
                }
                else if (loEntity.EntityType == EntityTypeEnum.edocMetadataTypeID && loEntity.IsCustomEntity)
                {
                    mucDBContent.ucmbExistingDataList.Items.Add(loEntity.EntityTypeCode, loEntity.Name);
                }
            }
        }

        /// <summary>
        /// Reads the field value list of a new stack or document-type item of the given type code,
        /// to learn which field values such an item carries. Any other entity type leaves
        /// moDBFieldValueList as it was. RefreshEntityFieldList needs this to have run for the same
        /// entity first.
        /// </summary>
        private void RefreshFieldValueCollection(EntityTypeEnum peEntityType, int piEntityTypeCode)
        {
            if (peEntityType == EntityTypeEnum.edocMetadataTypeID)
            {
                CDataListItem loDataListItem = moSDKWrapper.CreateNewStack(piEntityTypeCode);
                moDBFieldValueList = loDataListItem.Columns;
            }
            else if (peEntityType == EntityTypeEnum.esdkDocTypeID)
            {
                CDocType loDocType = moSDKWrapper.CreateNewDocTypeItem(piEntityTypeCode);
                moDBFieldValueList = loDocType.Columns;
            }
        }

        /// <summary>
        /// Rebuilds the system part of the destination list for a content kind after clearing the
        /// whole list, DB fields included; RefreshEntityFieldList adds those afterwards. Skip lands
        /// at index 0 in every case. Example: DocumentAndDocTypeName gives Skip, DocumentList,
        /// DocTypeName and Tags at indexes 0 to 3; DataListInfo gives Skip alone.
        /// </summary>
        private void RefreshDestinationFieldCollection(DataSourceContent peDataSourceContent)
        {
            // Created on first use; either refresh method can be the first to need it.
            if (moDestinationFieldInfoList == null)
            {
                moDestinationFieldInfoList = new List<DestinationFieldInfo>();
            }
            moDestinationFieldInfoList.Clear();

            DestinationFieldInfo loDestinationFieldInfo;
            switch (peDataSourceContent)
            {
                case DataSourceContent.DocumentAndDocTypeInfo:
                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Skip);
                    // Each insert goes to the next free index of the cleared list, which gives the
                    // same order as appending.
                    moDestinationFieldInfoList.Insert(0, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.DocumentList);
                    moDestinationFieldInfoList.Insert(1, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Tags);
                    moDestinationFieldInfoList.Insert(2, loDestinationFieldInfo);
                    break;
                case DataSourceContent.DocumentAndDocTypeName:
                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Skip);
                    moDestinationFieldInfoList.Insert(0, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.DocumentList);
                    moDestinationFieldInfoList.Insert(1, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.DocTypeName);
                    moDestinationFieldInfoList.Insert(2, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Tags);
                    moDestinationFieldInfoList.Insert(3, loDestinationFieldInfo);
                    break;
                case DataSourceContent.DocumentAndDataListInfo:
                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Skip);
                    moDestinationFieldInfoList.Insert(0, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.DocumentList);
                    moDestinationFieldInfoList.Insert(1, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Tags);
                    moDestinationFieldInfoList.Insert(2, loDestinationFieldInfo);
                    break;
                case DataSourceContent.DataListInfo:
                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Skip);
                    moDestinationFieldInfoList.Insert(0, loDestinationFieldInfo);
                    break;
                case DataSourceContent.Documents:
                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Skip);
                    moDestinationFieldInfoList.Insert(0, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.DocumentList);
                    moDestinationFieldInfoList.Insert(1, loDestinationFieldInfo);

                    loDestinationFieldInfo = new DestinationFieldInfo(ImportColumnType.Tags);
                    moDestinationFieldInfoList.Insert(2, loDestinationFieldInfo);
                    break;
            }
        }

        /// <summary>
        /// Replaces the DB-field part of the destination list with the eligible attributes of an
        /// entity, keeping system destinations where they are. A type code of 0 or less only
        /// removes the existing DB fields.
        /// </summary>
        private void RefreshEntityFieldList(int piEntityTypeCode)
        {
            if (moDestinationFieldInfoList == null)
            {
                moDestinationFieldInfoList = new List<DestinationFieldInfo>();
            }

            DestinationFieldInfo loDestinationFieldInfo;

            //Remove existing DBFields
            int i = 0;
            // The index moves on only when nothing was removed, so neighbouring DB fields are all
            // dropped. Example: Skip, DocumentList, Tags, F1, F2; at index 3 F1 goes, F2 slides to
            // index 3 and goes too, leaving three entries.
            while (i < moDestinationFieldInfoList.Count)
            {
                if (moDestinationFieldInfoList[i].ColumnType == ImportColumnType.DBField)
                {
                    moDestinationFieldInfoList.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            
            //Add DBFields
            if (piEntityTypeCode > 0)
            {
                // Fields are listed from the entity's attributes in attribute order, and that
                // order becomes the order of the DB-field items in the destination list view.
                CEntity loEntity = moSDKWrapper.UserDefinedEntities.GetEntityByTypeCode(piEntityTypeCode);
                for (int j = 0; j < loEntity.Attributes.Count; j++)
                {
                    IField loField = (IField)loEntity.Attributes.Item(j);
                    // Only user-defined fields that are not keys, not virtual and not filters are
                    // offered as destinations for imported values.
                    if (loField.IsCustomField && !loField.IsPrimaryKey && !loField.IsVirtual && loField.FieldType != DBFieldTypeEnum.Filter)
                    {
                        // The SDK field type is translated to a UI field type, which then selects
                        // the options tab, the separator checks in ValidatePage and the
                        // default-value editor for the column.
                        UIFieldTypes liUIFieldType = moSDKWrapper.GetUIFieldTypeForSDKFieldType(loField);

                        loDestinationFieldInfo = new DestinationFieldInfo();
                        loDestinationFieldInfo.ColumnType = ImportColumnType.DBField;
                        // The attribute's position in the entity; FindDestinationFieldIndex
                        // matches DB fields on it, and the action-list builders pass it to
                        // GetField to read the field definition.
                        loDestinationFieldInfo.DBFieldDefinitionIndex = j;
                        loDestinationFieldInfo.DBFieldDisplayName = loField.FieldName;
                        loDestinationFieldInfo.DBFieldSchemaName = loField.SchemaName;
                        loDestinationFieldInfo.DBFieldType = liUIFieldType;
                        // Stays -1 unless a field value with the same schema name, compared
                        // ignoring case, is found in moDBFieldValueList; the first match wins.
                        loDestinationFieldInfo.DBFieldValueIndex = -1;
                        for (int k = 0; k < moDBFieldValueList.Count; k++)
                        {
                            IFieldValue loFieldValue = (IFieldValue)moDBFieldValueList[k];
                            if (string.Compare(loField.SchemaName, loFieldValue.SchemaName, true) == 0)
                            {
                                loDestinationFieldInfo.DBFieldValueIndex = k;
                                break;
                            }
                        }

                        moDestinationFieldInfoList.Add(loDestinationFieldInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Repaints the destination list view from moDestinationFieldInfoList, one item per entry
        /// in the same order, so list-view indexes equal list indexes. DB fields go into the
        /// DBColumns group keyed by schema name with their type as second sub-item; system
        /// destinations go into SystemColumns keyed by their column-type name. The first sub-item
        /// is left empty for the tick image.
        /// </summary>
        private void PaintDestinationFields()
        {
            Infragistics.Win.UltraWinListView.UltraListView lstvwFields = mucColumnMapping.ulsvDestinationColumns;
            lstvwFields.Items.Clear();
            Infragistics.Win.UltraWinListView.UltraListViewItem liDestination = null;

            for (int i = 0; i < moDestinationFieldInfoList.Count; i++)
            {
                DestinationFieldInfo loDestinationFieldInfo = moDestinationFieldInfoList[i];

                if (loDestinationFieldInfo.ColumnType == ImportColumnType.DBField)
                {
                    liDestination = new Infragistics.Win.UltraWinListView.UltraListViewItem(
                        loDestinationFieldInfo.DBFieldDisplayName,
                        new object[] { null, loDestinationFieldInfo.DBFieldType.ToString() });
                    liDestination.Key = loDestinationFieldInfo.DBFieldSchemaName;
                    lstvwFields.Items.Add(liDestination);
                    liDestination.Group = lstvwFields.Groups["DBColumns"];
                }
                else
                {
                    liDestination = new Infragistics.Win.UltraWinListView.UltraListViewItem(
                        loDestinationFieldInfo.DBFieldDisplayName, new object[] { null, string.Empty });
                    liDestination.Key = loDestinationFieldInfo.ColumnType.ToString();
                    lstvwFields.Items.Add(liDestination);
                    liDestination.Group = lstvwFields.Groups["SystemColumns"];
                }
            }
        }

        /// <summary>
        /// Re-reads up to 100 rows of the source file into mdtDataPreview with the current format
        /// settings and rebinds the preview grid. If creating the parser throws IOException, a
        /// message is shown and the grid stays unbound with the old table contents untouched.
        /// </summary>
        private void RefreshData()
        {
            int iStartRow = 0;
            int iNumColumns = 0;

            if (mdtDataPreview == null)
            {
                mdtDataPreview = new DataTable();
            }
            // The grid is unbound before the table is cleared and refilled, and bound again at the
            // end.
            mucDataFormat.ugDataPreview.DataSource = null;
            mucDataFormat.ugDataPreview.DataBind();
            TextFileParser loTextFileParser = null;
            try
            {
                loTextFileParser = new TextFileParser(
                    msDataFileName,
                    moDataFormatInfo.ColumnDelimiter,
                    moDataFormatInfo.TreatConsecutiveDelimiterAsOne,
                    moDataFormatInfo.TextQualifier,
                    moDataFormatInfo.StartImportAtRow,
                    100);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "The import file is opened by another application.",
                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            List<List<string>> loData = loTextFileParser.FetchDataArray();
            
            // With a header row, the first row of the first batch names the columns and is not
            // added as data.
            if (moDataFormatInfo.FirstRowContainsColumnNames)
            {
                iStartRow = 1;
            }

            mdtDataPreview.Rows.Clear();
            mdtDataPreview.Columns.Clear();

            // Batches are read until one comes back empty or the table holds 100 rows; an empty
            // file leaves the table with no columns and no rows.
            while (loData.Count > 0)
            {
                // Columns are created once, from the first batch: header mode takes as many
                // columns as the header row has, otherwise the parser's MaxColumns with names
                // Field1, Field2 and so on.
                if (mdtDataPreview.Columns.Count == 0)
                {
                    if (moDataFormatInfo.FirstRowContainsColumnNames)
                    {
                        iNumColumns = loData[0].Count;
                    }
                    else
                    {
                        iNumColumns = loTextFileParser.MaxColumns;
                    }

                    for (int i = 0; i < iNumColumns; i++)
                    {
                        if (moDataFormatInfo.FirstRowContainsColumnNames)
                        {
                            mdtDataPreview.Columns.Add(loData[0][i]);
                        }
                        else
                        {
                            mdtDataPreview.Columns.Add(string.Format("Field{0}", i + 1));
                        }
                    }
                }

                for (int i = iStartRow; i < loData.Count; i++)
                {
                    // Each row is fitted to the column count: longer rows are cut, shorter ones
                    // leave trailing nulls. Example: with 3 columns, values a, b, c, d keep a, b
                    // and c, while values a, b give a, b and null.
                    string[] arFieldValue = new string[iNumColumns];
                    if (loData[i].Count > iNumColumns)
                    {
                        loData[i].CopyTo(0, arFieldValue, 0, iNumColumns);
                    }
                    else
                    {
                        loData[i].CopyTo(arFieldValue);
                    }

                    mdtDataPreview.Rows.Add(arFieldValue);

                    // The 100-row limit is checked inside a batch and again between batches, so no
                    // batch can push the table past it.
                    if (mdtDataPreview.Rows.Count == 100)
                    {
                        break;
                    }
                }

                if (mdtDataPreview.Rows.Count == 100)
                {
                    break;
                }

                loData = loTextFileParser.FetchDataArray();
                // Only the first batch can hold the header row, so later batches start at index 0.
                iStartRow = 0;
            }
            mucDataFormat.ugDataPreview.DataSource = mdtDataPreview;
            mucDataFormat.ugDataPreview.DataBind();
        }

        /// <summary>
        /// Sets Previous and Next for the current page. Login hides both, as that page moves on
        /// through its own button. On ImportProgress Next stays visible but disabled. On the other
        /// pages Previous is hidden on the first page, and Next is enabled.
        /// </summary>
        private void SetNavigationButtons()
        {
            switch(meCurrentPage)
            {
                case WizardPage.Login:
                    ubtnPrevious.Visible = false;
                    ubtnNext.Visible = false;
                    break;
                case WizardPage.ImportProgress:
                    ubtnPrevious.Enabled = true;
                    ubtnPrevious.Visible = true;
                    ubtnNext.Enabled = false;
                    ubtnNext.Visible = true;
                    break;
                default:
                    if (meCurrentPage == meFirstPage)
                    {
                        ubtnPrevious.Visible = false;
                    }
                    else
                    {
                        ubtnPrevious.Enabled = true;
                        ubtnPrevious.Visible = true;
                    }
                    ubtnNext.Enabled = true;
                    ubtnNext.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Checks the current page; used by Next, by the Login button and before the saved-profile
        /// list opens. Each failure shows a message, usually focuses the offending control and
        /// returns false. ErrorCorrection and ImportProgress always pass.
        /// </summary>
        private bool ValidatePage()
        {
            switch (meCurrentPage)
            {
                case WizardPage.Login:
                    if (string.IsNullOrEmpty(mucLogin.utxbUserName.Text))
                    {
                        MessageBox.Show(this, StringRes.MustEnterUserName,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mucLogin.utxbUserName.Focus();
                        return false;
                    }
                    break;
                case WizardPage.SourceProfile:
                    string lsFileName;
                    // The path is trimmed, so a blank or whitespace-only entry fails the first
                    // check.
                    lsFileName = mucSourceProfile.utxtSourceDataFile.Text.Trim();
                    if (string.IsNullOrEmpty(lsFileName))
                    {
                        MessageBox.Show(this, StringRes.MustSpecifyImportFile,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mucSourceProfile.utxtSourceDataFile.Focus();
                        return false;
                    }
                    if (!File.Exists(lsFileName))
                    {
                        MessageBox.Show(this, StringRes.ImportFileDoesNotExist,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mucSourceProfile.utxtSourceDataFile.Focus();
                        return false;
                    }
                    try
                    {
                        // Opening and closing a reader tests that the file can be read now; an
                        // IOException, for instance from another process holding the file, fails
                        // the page.
                        StreamReader loStream = new StreamReader(lsFileName);
                        loStream.Close();
                    }
                    catch (IOException)
                    {
                        MessageBox.Show(this, StringRes.CouldNotOpenImportFile,
                           Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mucSourceProfile.utxtSourceDataFile.Focus();
                        return false;
                    }
                    break;
                case WizardPage.DBContent:
                    // A database must be selected and a content option checked; the content kind
                    // tested below comes from the profile, where the option's handler stored it.
                    if(mucDBContent.ucmbDBList.SelectedIndex < 0)
                    {
                        MessageBox.Show(this, StringRes.MustSelectDBToImport,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mucDBContent.ucmbDBList.Focus();
                        return false;
                    }
                    if(mucDBContent.uosDataContent.CheckedIndex == -1)
                    {
                        MessageBox.Show(this, StringRes.MustSpecifyImportFileContent,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mucDBContent.uosDataContent.Focus();
                        return false;
                    }
                    // Content kinds tied to an entity also need one selected;
                    // DocumentAndDocTypeName and Documents need none.
                    switch (moImportProfile.DataContent)
                    {
                        case DataSourceContent.DocumentAndDocTypeInfo:
                            if (mucDBContent.ucmbExistingDoctype.SelectedIndex < 0)
                            {
                                MessageBox.Show(this, StringRes.MustSelectDocumentTypeToImport,
                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                mucDBContent.ucmbExistingDoctype.Focus();
                                return false;
                            }
                            break;
                        case DataSourceContent.DocumentAndDataListInfo:
                        case DataSourceContent.DataListInfo:
                            if (mucDBContent.ucmbExistingDataList.SelectedIndex < 0)
                            {
                                MessageBox.Show(this, StringRes.MustSelectStackTypeToImport,
                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                mucDBContent.ugpbxExistingDataList.Focus();
                                return false;
                            }
                            break;
                    }
                    break;
                case WizardPage.DataFormat:
                    // Other checked with an empty box fails even when another delimiter is also
                    // checked; no delimiter at all fails; an empty preview fails too, which also
                    // keeps PaintColumnMappingList from activating a cell that does not exist.
                    if (mucDataFormat.uchkOther.Checked && string.IsNullOrEmpty(mucDataFormat.utxtOtherDelimiter.Text))
                    {
                        MessageBox.Show(this, StringRes.MustSpecifyDelimiter,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        mucDataFormat.utxtOtherDelimiter.Focus();
                        return false;
                    }
                    else if(mucDataFormat.uchkTab.Checked == false && mucDataFormat.uchkSemicolon.Checked == false
                        && mucDataFormat.uchkComma.Checked == false && mucDataFormat.uchkSpace.Checked == false
                        && mucDataFormat.uchkOther.Checked == false)
                    {
                        MessageBox.Show(this, StringRes.MustSpecifyDelimiter,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    else if (mucDataFormat.ugDataPreview.Rows.Count == 0)
                    {
                        MessageBox.Show(this, StringRes.NoDataInImportFile,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    break;
                case WizardPage.ColumnMapping:
                    // First check: at least one column is mapped to something other than Skip.
                    bool lbColumnMapped = false;
                    //At least one field in active here
                    int liNumColumnMapped = 0;
                    for (int i = 0; i < moColumnMappingInfo.Count; i++)
                    {
                        ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[i];
                        if(loColumnMappingInfo.DestinationFieldInfo.ColumnType != ImportColumnType.Skip)
                        {
                            lbColumnMapped = true;
                            break;
                        }
                    }
                    if (!lbColumnMapped)
                    {
                        MessageBox.Show(this, StringRes.MustIncludeOneFieldToImport,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    //Not for Stack Type Info only
                    if (moImportProfile.DataContent != DataSourceContent.DataListInfo)
                    {
                        // Zero DocumentList columns and two or more fail with different messages;
                        // exactly one passes.
                        liNumColumnMapped = 0;
                        for (int i = 0; i < moColumnMappingInfo.Count; i++)
                        {
                            ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[i];
                            if (loColumnMappingInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DocumentList)
                            {
                                liNumColumnMapped++;
                            }
                        }
                        if (liNumColumnMapped == 0)
                        {
                            MessageBox.Show(this, StringRes.MustSpecifyDocumentListColumn,
                                Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        else if (liNumColumnMapped > 1)
                        {
                            MessageBox.Show(this, StringRes.MustSpecifyOnlyOneDocumentListColumn,
                                Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }

                    //Document and Document Type Name selected
                    if (moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeName)
                    {
                        // DocumentAndDocTypeName content also needs exactly one column mapped to
                        // DocTypeName.
                        liNumColumnMapped = 0;
                        for (int i = 0; i < moColumnMappingInfo.Count; i++)
                        {
                            ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[i];
                            if (loColumnMappingInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DocTypeName)
                            {
                                liNumColumnMapped++;
                            }
                        }
                        if (liNumColumnMapped == 0)
                        {
                            MessageBox.Show(this, StringRes.MustSpecifyDocTypeNameColumn,
                                Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        else if (liNumColumnMapped > 1)
                        {
                            MessageBox.Show(this, StringRes.MustSpecifyOnlyOneDocTypeNameColumn,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }

                    //Separators cannot be empty if relevant columns are mapped to something.
                    UltraGridBand loBand = mucColumnMapping.ugSourceData.DisplayLayout.Bands[0];
                    // Walks the grid's columns and reads the mapping at the same index, relying on
                    // grid column i and mapping i describing the same source column. On the first
                    // missing setting it activates that column's first-row cell, which brings up
                    // its options, and fails.
                    for (int i = 0; i < loBand.Columns.Count; i++)
                    {
                        ImportColumnMappingInfo loMappingInfo = moColumnMappingInfo[i];
                        //ignore unmapped colmuns
                        if(loMappingInfo.DestinationFieldInfo.ColumnType != ImportColumnType.Skip)
                        {
                            ImportColumnOptions loColumnOptions = loMappingInfo.ColumnOptions;
                            switch(loMappingInfo.DestinationFieldInfo.ColumnType)
                            {
                                case ImportColumnType.Skip:
                                    break;
                                case ImportColumnType.DocumentList:
                                    if (string.IsNullOrEmpty(loColumnOptions.FileSeparator))
                                    {
                                        MessageBox.Show(this, StringRes.MustSpecifyFileSeparator,
                                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                        return false;
                                    }
                                    break;
                                case ImportColumnType.Tags:
                                    if (string.IsNullOrEmpty(loColumnOptions.TagSeparator))
                                    {
                                        MessageBox.Show(this, StringRes.MustSpecifyTagsSeparator,
                                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                        return false;
                                    }
                                    break;
                                case ImportColumnType.DBField:
                                    // Numeric types need both separators. Date needs the date
                                    // separator; Time needs the time separator and the AM and PM
                                    // symbols; DateTime needs all four of these.
                                    switch (loMappingInfo.DestinationFieldInfo.DBFieldType)
                                    {
                                        case UIFieldTypes.Integer:
                                        case UIFieldTypes.Decimal:
                                        case UIFieldTypes.Currency:
                                            if (string.IsNullOrEmpty(loColumnOptions.ThousandSeparator))
                                            {
                                                MessageBox.Show(this, StringRes.MustSpecifyThousandSeparator,
                                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                return false;
                                            }
                                            if (string.IsNullOrEmpty(loColumnOptions.DecimalSeparator))
                                            {
                                                MessageBox.Show(this, StringRes.MustSpecifyDecimalSeparator,
                                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                return false;
                                            }
                                            break;
                                        case UIFieldTypes.Date:
                                        case UIFieldTypes.Time:
                                        case UIFieldTypes.DateTime:
                                            if (loMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.Date
                                                || loMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.DateTime)
                                            {
                                                if (string.IsNullOrEmpty(loColumnOptions.DateSeparator))
                                                {
                                                    MessageBox.Show(this, StringRes.MustSpecifyDateSeparator,
                                                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                    return false;
                                                }
                                            }
                                            if (loMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.Time
                                                || loMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.DateTime)
                                            {
                                                if (string.IsNullOrEmpty(loColumnOptions.TimeSeparator))
                                                {
                                                    MessageBox.Show(this, StringRes.MustSpecifyTimeSeparator,
                                                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                    return false;
                                                }
                                                if (string.IsNullOrEmpty(loColumnOptions.AMSymbol))
                                                {
                                                    MessageBox.Show(this, StringRes.MustSpecifyAMSymbol,
                                                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                    return false;
                                                }
                                                if (string.IsNullOrEmpty(loColumnOptions.PMSymbol))
                                                {
                                                    MessageBox.Show(this, StringRes.MustSpecifyPMSymbol,
                                                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                    mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                    return false;
                                                }
                                            }
                                            break;
                                        // Yes/No fields need both the text that means yes and the
                                        // text that means no.
                                        case UIFieldTypes.YesNo:
                                            if (string.IsNullOrEmpty(loColumnOptions.YesValue))
                                            {
                                                MessageBox.Show(this, StringRes.MustSpecifyYesValue,
                                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                return false;
                                            }
                                            if (string.IsNullOrEmpty(loColumnOptions.NoValue))
                                            {
                                                MessageBox.Show(this, StringRes.MustSpecifyNoValue,
                                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                mucColumnMapping.ugSourceData.Rows[0].Cells[i].Activate();
                                                return false;
                                            }
                                            break;
                                    }
                                    break;
                            }
                        }
                    }

                    break;
                case WizardPage.ErrorCorrection:
                    break;
                case WizardPage.ImportProgress:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Checks saved profile XML against the current source file and database while a small
        /// progress bar advances. It fails with a message when the profile's database is not in the
        /// DB list (stand-alone only), the file yields no rows, the first row's value count differs
        /// from the profile's mapping count, the profile's entity is missing, or a mapped DB
        /// field's schema name is not an attribute of that entity. Exceptions propagate to the
        /// caller.
        /// </summary>
        private bool VerifyImportProfile(string psProfileXmlData)
        {
            mucSourceProfile.ulblVeirfyProfile.Visible = true;
            mucSourceProfile.upbVerifyImportProfile.Value = 0;
            mucSourceProfile.upbVerifyImportProfile.Visible = true;
            // DoEvents lets the label and bar paint before the checks run; the same call follows
            // each progress step.
            Application.DoEvents();

            try
            {
                // Parses the XML; whatever is thrown here propagates, while the finally block
                // still hides the progress display.
                ImportProfile loProfile = new ImportProfile(psProfileXmlData);

                if (meAddOnInitiator == AddOnInitiator.StandAlone)
                {
                    bool lbDatabaseFound = false;
                    // Compares the profile's DBID with each listed connector OID until one
                    // matches.
                    foreach (Infragistics.Win.ValueListItem loItem in mucDBContent.ucmbDBList.Items)
                    {
                        int liDBConnectorOID = Convert.ToInt32(loItem.DataValue);
                        if(loProfile.DBID == liDBConnectorOID)
                        {
                            lbDatabaseFound = true;
                            break;
                        }
                    }
                    if(!lbDatabaseFound)
                    {
                        MessageBox.Show(this, StringRes.ImportProfileDBNotFound,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                mucSourceProfile.upbVerifyImportProfile.Value = 10;
                Application.DoEvents();
                DataFormatInfo loFormatInfo = loProfile.FormatInfo;

                // Uses the profile's own delimiter, consecutive-delimiter flag and qualifier, but
                // starts at row 1 whatever the profile's start row is.
                TextFileParser loParser = new TextFileParser(msDataFileName,
                    loFormatInfo.ColumnDelimiter,
                    loFormatInfo.TreatConsecutiveDelimiterAsOne,
                    loFormatInfo.TextQualifier,
                    1, 100);
                List<List<string>> loData = loParser.FetchDataArray();
                if (loData.Count == 0)
                {
                    MessageBox.Show(this, "The specified import file probably contains no data.",
                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Example: a profile with 4 mappings fails if the file's first row splits into 5
                // values. The first row is counted even when the file has a header row.
                if (loData[0].Count != loProfile.ColumnMappingInfo.Count)
                {
                    MessageBox.Show(this, StringRes.ImportProfileColumnsDoNotMatch,
                        Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                mucSourceProfile.upbVerifyImportProfile.Value = 40;
                Application.DoEvents();

                //Get entity
                if (loProfile.DataContent == DataSourceContent.DocumentAndDataListInfo
                    || loProfile.DataContent == DataSourceContent.DataListInfo
                    || loProfile.DataContent == DataSourceContent.DocumentAndDocTypeInfo)
                {
                    // Only entity-based content kinds are checked further; DocumentAndDocTypeName
                    // and Documents profiles pass once the column count matches.
                    CEntity loEntity = moSDKWrapper.GetEntityByTypeCode(loProfile.DataSourceEntityTypeCode);
                    if (loEntity == null)
                    {
                        MessageBox.Show(this, "The entity specified in the saved profile does not exist.",
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                    mucSourceProfile.upbVerifyImportProfile.Value = 60;
                    Application.DoEvents();
                    CFieldValueList loDBFieldValueList = null;
                    // A metadata-type entity gets a stack item's value list, any other entity a
                    // document-type item's.
                    if (loEntity.EntityType == EntityTypeEnum.edocMetadataTypeID)
                    {
                        CDataListItem loDataListItem = moSDKWrapper.CreateNewStack(loProfile.DataSourceEntityTypeCode);
                        loDBFieldValueList = loDataListItem.Columns;
                    }
                    else
                    {
                        CDocType loDocType = moSDKWrapper.CreateNewDocTypeItem(loProfile.DataSourceEntityTypeCode);
                        loDBFieldValueList = loDocType.Columns;
                    }
                    
                    mucSourceProfile.upbVerifyImportProfile.Value = 80;
                    Application.DoEvents();
                    // Each DB-field mapping must match an attribute by schema name, ignoring case;
                    // the search stops at the first match and records that attribute's position
                    // and the matching value-list index.
                    foreach (ImportColumnMappingInfo loColumnMappingInfo in loProfile.ColumnMappingInfo)
                    {
                        DestinationFieldInfo loDstFieldInfo = loColumnMappingInfo.DestinationFieldInfo;
                        if (loDstFieldInfo.ColumnType == ImportColumnType.DBField)
                        {
                            bool lbFieldFound = false;
                            for (int i = 0; i < loEntity.Attributes.Count; i++)
                            {
                                IField loField = (IField)loEntity.Attributes.Item(i);
                                if (string.Compare(loField.SchemaName, loDstFieldInfo.DBFieldSchemaName, true) == 0)
                                {
                                    lbFieldFound = true;
                                    loDstFieldInfo.DBFieldDefinitionIndex = i;
                                    for (int j = 0; j < loDBFieldValueList.Count; j++)
                                    {
                                        IFieldValue loFieldValue = (IFieldValue)loDBFieldValueList[j];
                                        if (string.Compare(loFieldValue.SchemaName, loDstFieldInfo.DBFieldSchemaName, true) == 0)
                                        {
                                            loDstFieldInfo.DBFieldValueIndex = j;
                                            break;
                                        }
                                    }
                                    if (lbFieldFound)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (!lbFieldFound)
                            {
                                MessageBox.Show(this, Global.R1(StringRes.ImportProfileFieldNotFound, loDstFieldInfo.DBFieldDisplayName),
                                    Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return false;
                            }
                        }
                    }
                }

                mucSourceProfile.upbVerifyImportProfile.Value = 100;
                Application.DoEvents();
                return true;
            }
            finally
            {
                // Runs on every return path and on exceptions, so the progress display never stays
                // up after verification.
                mucSourceProfile.ulblVeirfyProfile.Visible = false;
                mucSourceProfile.upbVerifyImportProfile.Visible = false;
            }
        }

        /// <summary>
        /// Refreshes a page as it is entered; ShowPage calls it after making the page visible.
        /// </summary>
        private void SetPageControls(WizardPage peWizardPage)
        {
            switch (peWizardPage)
            {
                case WizardPage.Login:
                    mucLogin.utxbUserName.Focus();
                    break;
                case WizardPage.SourceProfile:
                    // Saved profiles are loaded the first time the page is shown with an empty
                    // list; later visits reuse the list.
                    if (mucSourceProfile.ucmbSavedProfile.Items.Count == 0)
                    {
                        FillImportProfileList();
                    }
                    mucSourceProfile.utxtSourceDataFile.Focus();
                    break;
                case WizardPage.DBContent:
                    //Highlight database, data source content and entity
                    if(mucDBContent.ucmbDBList.Items.Count > 0)
                    {
                        // The entity combos are reloaded only when no database is selected or the
                        // selected one differs from the profile's DBID, for example after a saved
                        // profile for another database was loaded.
                        bool lbRefreshEntityCombo = false;
                        if(mucDBContent.ucmbDBList.SelectedIndex == -1)
                        {
                            lbRefreshEntityCombo = true;
                        }
                        else
                        {
                            int liSelectedDBID = Convert.ToInt32(mucDBContent.ucmbDBList.SelectedItem.DataValue);
                            if (liSelectedDBID != moImportProfile.DBID)
                            {
                                lbRefreshEntityCombo = true;
                            }
                        }

                        if (lbRefreshEntityCombo)
                        {
                            // Selected under mbInternalChange so
                            // ucmbDBList_SelectionChangeCommitted neither reopens the database nor
                            // marks the page changed. If the DBID is not listed, the combo keeps
                            // its selection and the entity combos are not reloaded.
                            Infragistics.Win.ValueListItem loListItem = mucDBContent.ucmbDBList.Items.ValueList.FindByDataValue(moImportProfile.DBID);
                            if (loListItem != null)
                            {
                                mbInternalChange = true;
                                mucDBContent.ucmbDBList.SelectedItem = loListItem;
                                mbInternalChange = false;
                                RefreshEntityList();
                            }
                        }
                        
                        // With the main application the database is fixed, so the combo is
                        // disabled.
                        if (meAddOnInitiator == AddOnInitiator.MainApplication)
                        {
                            mucDBContent.ucmbDBList.Enabled = false;
                        }
                    }
                    
                    // Checks the profile's content option. The option set's ValueChanged handler
                    // is not guarded by mbInternalChange.
                    Infragistics.Win.ValueListItem loDataContentListItem = mucDBContent.uosDataContent.ValueList.FindByDataValue(moImportProfile.DataContent);
                    if (loDataContentListItem != null)
                    {
                        mucDBContent.uosDataContent.CheckedItem = loDataContentListItem;
                    }

                    // Reselects the profile's entity in the combo that fits its content kind,
                    // under mbInternalChange, so no field lists are rebuilt here.
                    if (moImportProfile.DataSourceEntityTypeCode > 0)
                    {
                        Infragistics.Win.ValueListItem loListItem = null;
                        switch (moImportProfile.DataContent)
                        {
                            case DataSourceContent.DocumentAndDocTypeInfo:
                                loListItem = mucDBContent.ucmbExistingDoctype.Items.ValueList.FindByDataValue(moImportProfile.DataSourceEntityTypeCode);
                                if (loListItem != null)
                                {
                                    mbInternalChange = true;
                                    mucDBContent.ucmbExistingDoctype.SelectedItem = loListItem;
                                    mbInternalChange = false;
                                }
                                break;
                            case DataSourceContent.DocumentAndDataListInfo:
                            case DataSourceContent.DataListInfo:
                                loListItem = mucDBContent.ucmbExistingDataList.Items.ValueList.FindByDataValue(moImportProfile.DataSourceEntityTypeCode);
                                if (loListItem != null)
                                {
                                    mbInternalChange = true;
                                    mucDBContent.ucmbExistingDataList.SelectedItem = loListItem;
                                    mbInternalChange = false;
                                }
                                break;
                        }
                    }

                    mucDBContent.uosDataContent.Focus();
                    break;
                case WizardPage.DataFormat:
                    // Sets the check boxes and fields from the stored delimiter list and format
                    // info under mbInternalChange, so their handlers neither add delimiters twice
                    // nor re-read the file once per control.
                    mbInternalChange = true;
                    mucDataFormat.uchkComma.Checked = mcaDelimiters.Contains(',');
                    mucDataFormat.uchkSemicolon.Checked = mcaDelimiters.Contains(';');
                    mucDataFormat.uchkTab.Checked = mcaDelimiters.Contains('\t');
                    mucDataFormat.uchkSpace.Checked = mcaDelimiters.Contains(' ');
                    // A stored Other delimiter checks Other and restores its text; otherwise the
                    // text is cleared and Other unchecked.
                    if (!string.IsNullOrEmpty(msOtherDelimiter))
                    {
                        mucDataFormat.uchkOther.Checked = true;
                        mucDataFormat.utxtOtherDelimiter.Text = msOtherDelimiter;
                    }
                    else
                    {
                        mucDataFormat.utxtOtherDelimiter.Text = string.Empty;
                        mucDataFormat.uchkOther.Checked = false;
                    }
                    mucDataFormat.uchkConsecutiveDelimiters.Checked = moDataFormatInfo.TreatConsecutiveDelimiterAsOne;
                    mucDataFormat.uchkFirstRowFieldNames.Checked = moDataFormatInfo.FirstRowContainsColumnNames;
                    mucDataFormat.ucmbTextQualifier.Text = moDataFormatInfo.TextQualifier;
                    mucDataFormat.uneStartImportRow.Value = moDataFormatInfo.StartImportAtRow;

                    mbInternalChange = false;
                    // The file is re-read here only if its name changed since the last preview;
                    // format changes re-read it in their own handlers.
                    if (mbDataSourcePageChanged)
                    {
                        RefreshData();
                        mbDataSourcePageChanged = false;
                    }
                    // Mappings are built from the preview only when none exist yet; after that
                    // format handlers rebuild them or a saved profile supplies them.
                    if (moColumnMappingInfo == null)
                    {
                        RefreshColumnMappingList();
                    }
                    break;
                case WizardPage.ColumnMapping:
                    // The grid is rebound and remapped only when the content or format pages
                    // changed since the last paint, so unchanged mappings are not recomputed.
                    if (mbDBContentPageChanged || mbDataFormatPageChanged)
                    {
                        PaintColumnMappingList();
                        mbDBContentPageChanged = false;
                        mbDataFormatPageChanged = false;
                    }
                    break;
                case WizardPage.ErrorCorrection:
                    // Rebuilt on every visit, since mappings may have changed on the previous
                    // page.
                    PaintErrorHandlingColumnsList();
                    break;
                case WizardPage.ImportProgress:
                    mucImport.upbProgesss.Value = 0;
                    // The size is read now, right before an import can start, and the progress
                    // percentage is computed against it.
                    FileInfo loDataFile = new FileInfo(msDataFileName);
                    mlFileSize = loDataFile.Length;
                    mucImport.ulblSourceFileSize.Text = Global.GetFileSizeText(loDataFile.Length);
                    break;
            }
        }

        /// <summary>
        /// Switches the visible page, refreshes it, then records it as current and updates the
        /// buttons; layout is suspended while visibility changes.
        /// </summary>
        private void ShowPage(WizardPage peWizardPage)
        {
            //Suspend user controls
            this.SuspendLayout();

            foreach (UserControl lcPage in moPageList.Values)
            {
                lcPage.Visible = false;
            }

            // Indexing throws for a page that is not registered; FillPageList registers all seven.
            moPageList[peWizardPage].Visible = true;

            //Resume user controls
            this.ResumeLayout();

            SetPageControls(peWizardPage);

            meCurrentPage = peWizardPage;

            SetNavigationButtons();
        }

        /// <summary>
        /// Records the chosen content kind in the profile. Entity-based kinds take the entity code
        /// from the matching combo when one is selected and refresh the field value list; otherwise
        /// the previous code stays. DocumentAndDocTypeName and Documents reset the code to 0, so no
        /// DB fields are offered. The page and destination list are then updated.
        /// </summary>
        private void SetDataContentFlag(DataSourceContent peDataSourceContent)
        {
            switch (peDataSourceContent)
            {
                case DataSourceContent.DocumentAndDocTypeInfo:
                    moImportProfile.DataContent = DataSourceContent.DocumentAndDocTypeInfo;
                    if (mucDBContent.ucmbExistingDoctype.SelectedIndex >= 0)
                    {
                        moImportProfile.DataSourceEntityTypeCode = Convert.ToInt32(mucDBContent.ucmbExistingDoctype.SelectedItem.DataValue);
                        RefreshFieldValueCollection(EntityTypeEnum.esdkDocTypeID, moImportProfile.DataSourceEntityTypeCode);
                    }
                    break;
                case DataSourceContent.DocumentAndDocTypeName:
                    moImportProfile.DataContent = DataSourceContent.DocumentAndDocTypeName;
                    moImportProfile.DataSourceEntityTypeCode = 0;
                    break;
                case DataSourceContent.DocumentAndDataListInfo:
                    moImportProfile.DataContent = DataSourceContent.DocumentAndDataListInfo;
                    if (mucDBContent.ucmbExistingDataList.SelectedIndex >= 0)
                    {
                        moImportProfile.DataSourceEntityTypeCode = Convert.ToInt32(mucDBContent.ucmbExistingDataList.SelectedItem.DataValue);
                        RefreshFieldValueCollection(EntityTypeEnum.edocMetadataTypeID, moImportProfile.DataSourceEntityTypeCode);
                    }
                    break;
                case DataSourceContent.DataListInfo:
                    moImportProfile.DataContent = DataSourceContent.DataListInfo;
                    if (mucDBContent.ucmbExistingDataList.SelectedIndex >= 0)
                    {
                        moImportProfile.DataSourceEntityTypeCode = Convert.ToInt32(mucDBContent.ucmbExistingDataList.SelectedItem.DataValue);
                        RefreshFieldValueCollection(EntityTypeEnum.edocMetadataTypeID, moImportProfile.DataSourceEntityTypeCode);
                    }
                    break;
                case DataSourceContent.Documents:
                    moImportProfile.DataContent = DataSourceContent.Documents;
                    moImportProfile.DataSourceEntityTypeCode = 0;
                    break;
            }
            SetDataSourceControls(moImportProfile.DataContent);
        }

        /// <summary>
        /// Shows the document-type or stack-type group box as the content kind needs, then rebuilds
        /// the destination list in two steps, system destinations and then the entity's DB fields,
        /// and repaints the list view.
        /// </summary>
        private void SetDataSourceControls(DataSourceContent peDataSourceContent)
        {
            switch (peDataSourceContent)
            {
                case DataSourceContent.DocumentAndDocTypeInfo:
                    mucDBContent.ugpbxExistingDocType.Visible = true;
                    mucDBContent.ugpbxExistingDataList.Visible = false;
                    break;
                case DataSourceContent.DocumentAndDocTypeName:
                    mucDBContent.ugpbxExistingDocType.Visible = false;
                    mucDBContent.ugpbxExistingDataList.Visible = false;
                    break;
                case DataSourceContent.DocumentAndDataListInfo:
                    mucDBContent.ugpbxExistingDocType.Visible = false;
                    mucDBContent.ugpbxExistingDataList.Visible = true;
                    break;
                case DataSourceContent.DataListInfo:
                    mucDBContent.ugpbxExistingDocType.Visible = false;
                    mucDBContent.ugpbxExistingDataList.Visible = true;
                    break;
                case DataSourceContent.Documents:
                    mucDBContent.ugpbxExistingDocType.Visible = false;
                    mucDBContent.ugpbxExistingDataList.Visible = false;
                    break;
            }

            RefreshDestinationFieldCollection(peDataSourceContent);
            RefreshEntityFieldList(moImportProfile.DataSourceEntityTypeCode);
            PaintDestinationFields();
        }

        /// <summary>
        /// Starts the mapping over from the preview: one entry per preview column, named after it,
        /// mapped to Skip with fresh default options, and a type-map entry of 0. Earlier mappings
        /// and options are discarded, which is why every format change, each of which calls this,
        /// resets the ColumnMapping page.
        /// </summary>
        private void RefreshColumnMappingList()
        {
            if (moColumnMappingInfo == null)
            {
                moColumnMappingInfo = new List<ImportColumnMappingInfo>();
            }
            if (moSourceColumnTypeMapInfo == null)
            {
                moSourceColumnTypeMapInfo = new Dictionary<int, int>();
            }
            moColumnMappingInfo.Clear();
            moSourceColumnTypeMapInfo.Clear();

            for (int i = 0; i < mdtDataPreview.Columns.Count; i++)
            {
                DataColumn loColumn = mdtDataPreview.Columns[i];
                ImportColumnMappingInfo loColumnMappingInfo = new ImportColumnMappingInfo();
                loColumnMappingInfo.ColumnName = loColumn.ColumnName;
                
                DestinationFieldInfo loDstFieldInfo = new DestinationFieldInfo(ImportColumnType.Skip);
                loColumnMappingInfo.DestinationFieldInfo = loDstFieldInfo;
                // Default options record the column name and the folder part of msDataFileName.
                loColumnMappingInfo.ColumnOptions = this.CreateNewColumnOptions(loColumn.ColumnName);

                moColumnMappingInfo.Add(loColumnMappingInfo);
                moSourceColumnTypeMapInfo.Add(i, 0); //default no mapping
            }
        }

        /// <summary>
        /// Binds the preview to the mapping grid and, column by column, re-resolves each stored
        /// destination against the current list, refreshes the header caption and sets the tick
        /// image. It ends by activating the first cell, which needs at least one preview row and
        /// column.
        /// </summary>
        private void PaintColumnMappingList()
        {
            mucColumnMapping.ugSourceData.DataSource = mdtDataPreview;
            mucColumnMapping.ugSourceData.DataBind();
            UltraGridBand loBand = mucColumnMapping.ugSourceData.DisplayLayout.Bands[0];
            
            for (int i = 0; i < moColumnMappingInfo.Count; i++)
            {
                // The destination list may have been rebuilt since the mapping was made, so the
                // index is looked up again.
                this.MapColumnToDestination(i, FindDestinationFieldIndex(moColumnMappingInfo[i].DestinationFieldInfo));
                this.SetSourceColumnHeaderCaption(i);
                // Passing the same index as old and new only ends with a tick on a non-skipped
                // destination: the clean-up may clear it, but the next step sets it again.
                this.SetDestinationFieldAppearance(i, moSourceColumnTypeMapInfo[i], moSourceColumnTypeMapInfo[i]);
            }

            // Starting on the first column selects its destination and paints its options through
            // AfterCellActivate.
            mucColumnMapping.ugSourceData.Rows[0].Cells[0].Activate();
        }

        /// <summary>
        /// Shows only the option tabs that fit the destination at a list index. Skip, DocumentList
        /// and Tags have tabs keyed by their enum names; DocTypeName and other DB field types such
        /// as Text show NoOptions; numeric DB fields show Numeric, and DateTime shows both the Date
        /// and the Time tabs.
        /// </summary>
        private void ShowOptionsPage(int piIndex)
        {
            this.SuspendLayout();

            ImportColumnType liColumnType = moDestinationFieldInfoList[piIndex].ColumnType;
            foreach (Infragistics.Win.UltraWinTabControl.UltraTab loTab in mucColumnMapping.utcOptions.Tabs)
            {
                loTab.Visible = false;
            }
            switch (liColumnType)
            {
                case ImportColumnType.Skip:
                case ImportColumnType.DocumentList:
                case ImportColumnType.Tags:
                    mucColumnMapping.utcOptions.Tabs[liColumnType.ToString()].Visible = true;
                    break;
                case ImportColumnType.DocTypeName:
                    mucColumnMapping.utcOptions.Tabs["NoOptions"].Visible = true;
                    break;
                case ImportColumnType.DBField:
                    UIFieldTypes lidftiDBFieldTypeActual = moDestinationFieldInfoList[piIndex].DBFieldType;
                    switch (lidftiDBFieldTypeActual)
                    {
                        case UIFieldTypes.Integer:
                        case UIFieldTypes.Decimal:
                        case UIFieldTypes.Currency:
                            mucColumnMapping.utcOptions.Tabs["Numeric"].Visible = true;
                            break;
                        case UIFieldTypes.Date:
                            mucColumnMapping.utcOptions.Tabs["Date"].Visible = true;
                            break;
                        case UIFieldTypes.Time:
                            mucColumnMapping.utcOptions.Tabs["Time"].Visible = true;
                            break;
                        case UIFieldTypes.DateTime:
                            mucColumnMapping.utcOptions.Tabs["Date"].Visible = true;
                            mucColumnMapping.utcOptions.Tabs["Time"].Visible = true;
                            break;
                        case UIFieldTypes.YesNo:
                            mucColumnMapping.utcOptions.Tabs["YesNo"].Visible = true;
                            break;
                        default:
                            mucColumnMapping.utcOptions.Tabs["NoOptions"].Visible = true;
                            break;
                    }
                    break;
            }
            mucColumnMapping.utcOptions.Visible = true;

            this.ResumeLayout();
        }

        private ImportColumnOptions CreateNewColumnOptions(string psColumnName)
        {
            ImportColumnOptions loOptions = new ImportColumnOptions(psColumnName, System.IO.Path.GetDirectoryName(this.msDataFileName));
            return loOptions;
        }

        /// <summary>
        /// Finds a destination's index in the current list: system destinations by column type,
        /// first match; DB fields by attribute position (DBFieldDefinitionIndex), not schema name.
        /// Returns -1 when absent. Example: in Skip, DocumentList, Tags, a field at position 4 and
        /// a field at position 7, a DB field with position 7 gives index 4.
        /// </summary>
        private int FindDestinationFieldIndex(DestinationFieldInfo poDstFieldInfo)
        {
            int iDstFieldIndex = -1;
            for (int i = 0; i < moDestinationFieldInfoList.Count; i++)
            {
                if (poDstFieldInfo.ColumnType != ImportColumnType.DBField)
                {
                    if (moDestinationFieldInfoList[i].ColumnType == poDstFieldInfo.ColumnType)
                    {
                        iDstFieldIndex = i;
                        break;
                    }
                }
                else
                {
                    if (moDestinationFieldInfoList[i].DBFieldDefinitionIndex == poDstFieldInfo.DBFieldDefinitionIndex)
                    {
                        iDstFieldIndex = i;
                        break;
                    }
                }
            }

            return iDstFieldIndex;
        }

        /// <summary>
        /// Maps a column to the destination at an index of the current list; -1 (a destination
        /// that is gone) maps it to Skip.
        /// </summary>
        private void MapColumnToDestination(int piColumnIndex, int piDstFieldIndex)
        {
            // An unknown destination falls back to index 0, which is Skip in every list
            // RefreshDestinationFieldCollection builds.
            if (piDstFieldIndex < 0)
            {
                piDstFieldIndex = 0;
            }
            ImportColumnMappingInfo loMappingInfo = moColumnMappingInfo[piColumnIndex];
            loMappingInfo.DestinationFieldInfo = moDestinationFieldInfoList[piDstFieldIndex];
            moColumnMappingInfo[piColumnIndex] = loMappingInfo;
            // Keeps the type map in step with the mapping; assigning through the indexer also adds
            // the key back if the map was cleared.
            moSourceColumnTypeMapInfo[piColumnIndex] = piDstFieldIndex;
        }

        /// <summary>
        /// Selects the list-view item for a column's current mapping, located with
        /// FindDestinationFieldIndex. mbInternalChange is set so
        /// ulsvDestinationColumns_ItemSelectionChanged only shows the options and does not remap
        /// the column.
        /// </summary>
        private void SelectImportColumnType(ImportColumnMappingInfo poColumnMappingInfo)
        {
            Infragistics.Win.UltraWinListView.UltraListView lstvwFields = mucColumnMapping.ulsvDestinationColumns;
            mbInternalChange = true;

            lstvwFields.SelectedItems.Clear();

            int iDstFieldIndex = FindDestinationFieldIndex(poColumnMappingInfo.DestinationFieldInfo);
            if (iDstFieldIndex >= 0)
            {
                lstvwFields.SelectedItems.Add(lstvwFields.Items[iDstFieldIndex]);
            }

            mbInternalChange = false;
        }

        /// <summary>
        /// Keeps tick images on destinations in step with mappings. The tick leaves the old
        /// destination only if no other column still maps to it, and the new destination gets a
        /// tick unless it is Skip. Example: column 1 moving from Tags (index 2) to DocumentList
        /// (index 1) with no other column on index 2 clears the tick on 2 and sets one on 1.
        /// </summary>
        private void SetDestinationFieldAppearance(int piSourceColumnIndex, int piCurrFieldIndex, int piNewFieldIndex)
        {
            ImportColumnType liNewImportColumnType = moDestinationFieldInfoList[piNewFieldIndex].ColumnType;

            bool lbIsColumnTypeInUse = false;
            if (moDestinationFieldInfoList[piCurrFieldIndex].ColumnType != ImportColumnType.Skip)
            {
                for (int i = 0; i < moSourceColumnTypeMapInfo.Count; i++)
                {
                    if (i != piSourceColumnIndex)
                    {
                        if (moSourceColumnTypeMapInfo[i] == piCurrFieldIndex)
                        {
                            lbIsColumnTypeInUse = true;
                            break;
                        }
                    }
                }
                if (!lbIsColumnTypeInUse)
                {
                    mucColumnMapping.ulsvDestinationColumns.Items[piCurrFieldIndex].SubItems[0].Appearance.ResetImage();
                }
            }

            if (liNewImportColumnType != ImportColumnType.Skip)
            {
                mucColumnMapping.ulsvDestinationColumns.Items[piNewFieldIndex].SubItems[0].Appearance.Image = Desktop.Images16.Images["icTick.png"];
            }
        }

        /// <summary>
        /// The header shows the source column name with the destination's display name in
        /// parentheses.
        /// </summary>
        private void SetSourceColumnHeaderCaption(int liSourceColumnIndex)
        {
            ImportColumnMappingInfo poColumnMapping = moColumnMappingInfo[liSourceColumnIndex];
            mucColumnMapping.ugSourceData.DisplayLayout.Bands[0].Columns[liSourceColumnIndex].Header.Caption =
                poColumnMapping.ColumnName + " (" + poColumnMapping.DestinationFieldInfo.DBFieldDisplayName + ")";
        }

        /// <summary>
        /// Copies a column's stored options into the controls for its destination type, under
        /// mbInternalChange so their ValueChanged handlers do not write the same values back.
        /// </summary>
        private void PaintColumnOptions(ImportColumnMappingInfo poColumnMappingInfo)
        {
            ImportColumnOptions loColumnOptions = poColumnMappingInfo.ColumnOptions;
            mbInternalChange = true;

            switch (poColumnMappingInfo.DestinationFieldInfo.ColumnType)
            {
                case ImportColumnType.DocumentList:
                    mucColumnMapping.utxtFileLocation.Value = loColumnOptions.DocListFilePath;
                    mucColumnMapping.ucmbFileDelimiter.Text = loColumnOptions.FileSeparator;
                    break;
                case ImportColumnType.Tags:
                    mucColumnMapping.ucmbTagsSeparator.Text = loColumnOptions.TagSeparator;
                    break;
                case ImportColumnType.DBField:
                    switch (poColumnMappingInfo.DestinationFieldInfo.DBFieldType)
                    {
                        case UIFieldTypes.Integer:
                        case UIFieldTypes.Decimal:
                        case UIFieldTypes.Currency:
                            mucColumnMapping.ucmbThousandSeparator.Text = loColumnOptions.ThousandSeparator;
                            mucColumnMapping.ucmbDecimalSeparator.Text = loColumnOptions.DecimalSeparator;
                            break;
                        case UIFieldTypes.Date:
                        case UIFieldTypes.Time:
                        case UIFieldTypes.DateTime:
                            if (poColumnMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.Date
                                || poColumnMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.DateTime)
                            {
                                mucColumnMapping.uneFromYear.Value = loColumnOptions.StartYear;
                                mucColumnMapping.uneToYear.Value = loColumnOptions.EndYear;
                                mucColumnMapping.ucmbDateSeparator.Text = loColumnOptions.DateSeparator;
                                mucColumnMapping.ucmbFormat.Text = loColumnOptions.DateFormat;
                            }
                            if (poColumnMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.Time
                                || poColumnMappingInfo.DestinationFieldInfo.DBFieldType == UIFieldTypes.DateTime)
                            {
                                mucColumnMapping.ucmbTimeSeparator.Text = loColumnOptions.TimeSeparator;
                                mucColumnMapping.ucmbAMSymbol.Text = loColumnOptions.AMSymbol;
                                mucColumnMapping.ucmbPMSymbol.Text = loColumnOptions.PMSymbol;
                            }
                            break;
                        case UIFieldTypes.YesNo:
                            mucColumnMapping.ucmbYesText.Text = loColumnOptions.YesValue;
                            mucColumnMapping.ucmbNoText.Text = loColumnOptions.NoValue;
                            break;
                    }
                    break;
            }
            
            mbInternalChange = false;
        }

        /// <summary>
        /// Rebuilds empty-value handling for every non-skipped column from defaults, discarding
        /// earlier choices. Each entry gets ImportAsEmptyValue, except DocumentList columns, which
        /// get IgnoreRecord unless the content is DocumentAndDataListInfo. A DB field also takes
        /// the default value defined on the field, read through GetField with the entity code and
        /// attribute position and cast to the field class its UI type implies.
        /// </summary>
        private void RefreshEmptyValueActionInfoList()
        {
            if (moEmptyValueActionInfo == null)
            {
                moEmptyValueActionInfo = new Dictionary<int, ImportColumnErrorHandlingInfo>();
            }
            moEmptyValueActionInfo.Clear();

            for (int i = 0; i < moColumnMappingInfo.Count; i++)
            {
                ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[i];
                if (loColumnMappingInfo.DestinationFieldInfo.ColumnType != ImportColumnType.Skip)
                {
                    ImportColumnErrorHandlingInfo loInfo = new ImportColumnErrorHandlingInfo();
                    loInfo.ColumnName = loColumnMappingInfo.ColumnName;
                    loInfo.Action = ImportErrorHandlingAction.ImportAsEmptyValue;
                    // Matches what the option handlers accept: a DocumentList column may only drop
                    // the record, except with DocumentAndDataListInfo content.
                    if(loColumnMappingInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DocumentList
                        && moImportProfile.DataContent != DataSourceContent.DocumentAndDataListInfo)
                    {
                        loInfo.Action = ImportErrorHandlingAction.IgnoreRecord;
                    }
                    loInfo.DefaultValue = null;
                    //Get field default values
                    if(loColumnMappingInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DBField)
                    {
                        switch (loColumnMappingInfo.DestinationFieldInfo.DBFieldType)
                        {
                            case UIFieldTypes.Text:
                            case UIFieldTypes.Email:
                            case UIFieldTypes.Url:
                                CFieldSmallText loFieldSmallText = (CFieldSmallText)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldSmallText.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldSmallText.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Memo:
                                CFieldLargeText loFieldLargeText = (CFieldLargeText)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldLargeText.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldLargeText.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Integer:
                                CFieldInteger loFieldInteger = (CFieldInteger)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldInteger.IsDefaultValueSet)
                                {
                                    // Integer and decimal defaults are stored as Int32 and Double;
                                    // the paint methods convert them the same way when showing
                                    // them.
                                    loInfo.DefaultValue = Convert.ToInt32(loFieldInteger.DefaultValue);
                                }
                                break;
                            case UIFieldTypes.Decimal:
                                CFieldDouble loFieldDouble = (CFieldDouble)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldDouble.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = Convert.ToDouble(loFieldDouble.DefaultValue);
                                }
                                break;
                            case UIFieldTypes.Currency:
                                CFieldCurrency loFieldCurrency = (CFieldCurrency)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldCurrency.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldCurrency.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Date:
                                CFieldDate loFieldDate = (CFieldDate)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldDate.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldDate.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Time:
                                CFieldTime loFieldTime = (CFieldTime)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldTime.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldTime.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.DateTime:
                                CFieldDateTime loFieldDateTime = (CFieldDateTime)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldDateTime.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldDateTime.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.YesNo:
                                CFieldYesNo loFieldYesNo = (CFieldYesNo)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode, loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldYesNo.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldYesNo.DefaultValue;
                                }
                                break;
                        }
                    }
                    // Keyed by source column index, the same number the ErrorCorrection list items
                    // carry in Tag.
                    moEmptyValueActionInfo.Add(i, loInfo);
                }
            }
        }

        /// <summary>
        /// Same rebuild as the empty-value list, with the same default actions and field defaults,
        /// for the invalid-value actions.
        /// </summary>
        private void RefreshInvalidValueActionInfoList()
        {
            if (moInvalidValueActionInfo == null)
            {
                moInvalidValueActionInfo = new Dictionary<int, ImportColumnErrorHandlingInfo>();
            }
            moInvalidValueActionInfo.Clear();

            for (int i = 0; i < moColumnMappingInfo.Count; i++)
            {
                ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[i];
                if (loColumnMappingInfo.DestinationFieldInfo.ColumnType != ImportColumnType.Skip)
                {
                    ImportColumnErrorHandlingInfo loInfo = new ImportColumnErrorHandlingInfo();
                    loInfo.ColumnName = loColumnMappingInfo.ColumnName;
                    loInfo.Action = ImportErrorHandlingAction.ImportAsEmptyValue;
                    if (loColumnMappingInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DocumentList
                        && moImportProfile.DataContent != DataSourceContent.DocumentAndDataListInfo)
                    {
                        loInfo.Action = ImportErrorHandlingAction.IgnoreRecord;
                    }

                    //Get field default values
                    if (loColumnMappingInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DBField)
                    {
                        switch (loColumnMappingInfo.DestinationFieldInfo.DBFieldType)
                        {
                            case UIFieldTypes.Text:
                            case UIFieldTypes.Email:
                            case UIFieldTypes.Url:
                                CFieldSmallText loFieldSmallText = (CFieldSmallText)moSDKWrapper.GetField(
                                    moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldSmallText.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldSmallText.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Memo:
                                CFieldLargeText loFieldLargeText = (CFieldLargeText)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldLargeText.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldLargeText.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Integer:
                                CFieldInteger loFieldInteger = (CFieldInteger)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldInteger.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = Convert.ToInt32(loFieldInteger.DefaultValue);
                                }
                                break;
                            case UIFieldTypes.Decimal:
                                CFieldDouble loFieldDouble = (CFieldDouble)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldDouble.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = Convert.ToDouble(loFieldDouble.DefaultValue);
                                }
                                break;
                            case UIFieldTypes.Currency:
                                CFieldCurrency loFieldCurrency = (CFieldCurrency)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldCurrency.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldCurrency.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Date:
                                CFieldDate loFieldDate = (CFieldDate)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldDate.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldDate.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.Time:
                                CFieldTime loFieldTime = (CFieldTime)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldTime.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldTime.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.DateTime:
                                CFieldDateTime loFieldDateTime = (CFieldDateTime)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldDateTime.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldDateTime.DefaultValue;
                                }
                                break;
                            case UIFieldTypes.YesNo:
                                CFieldYesNo loFieldYesNo = (CFieldYesNo)moSDKWrapper.GetField(moImportProfile.DataSourceEntityTypeCode,
                                    loColumnMappingInfo.DestinationFieldInfo.DBFieldDefinitionIndex);
                                if (loFieldYesNo.IsDefaultValueSet)
                                {
                                    loInfo.DefaultValue = loFieldYesNo.DefaultValue;
                                }
                                break;
                        }
                    }
                    moInvalidValueActionInfo.Add(i, loInfo);
                }
            }
        }

        /// <summary>
        /// Lists every non-skipped column with its type label and destination name, storing the
        /// source column index in each item's Tag. After each item is added the selection is reset
        /// to the first item, so once the list is filled its first column is selected.
        /// </summary>
        private void PaintErrorHandlingColumnsList()
        {
            mucErrorCorrection.ulsvSelectedImportColumns.Items.Clear();
            for (int i = 0; i < moColumnMappingInfo.Count; i++)
            {
                ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[i];
                if (loColumnMappingInfo.DestinationFieldInfo.ColumnType != ImportColumnType.Skip)
                {
                    // Sub-item 0 is the type label, sub-item 1 the destination's display name.
                    string[] arSubitem = new string[2];
                    arSubitem[1] = loColumnMappingInfo.DestinationFieldInfo.DBFieldDisplayName;
                    switch (loColumnMappingInfo.DestinationFieldInfo.ColumnType)
                    {
                        case ImportColumnType.DocumentList:
                            arSubitem[0] = StringRes.DocumentList;
                            break;
                        case ImportColumnType.DocTypeName:
                            arSubitem[0] = StringRes.DocumentTypeName;
                            break;
                        case ImportColumnType.Tags:
                            arSubitem[0] = StringRes.Tags;
                            break;
                        case ImportColumnType.DBField:
                            arSubitem[0] = loColumnMappingInfo.DestinationFieldInfo.DBFieldType.ToString();
                            break;
                    }
                    Infragistics.Win.UltraWinListView.UltraListViewItem liItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(loColumnMappingInfo.ColumnName, arSubitem);
                    liItem.Tag = i;
                    mucErrorCorrection.ulsvSelectedImportColumns.Items.Add(liItem);
                    mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems.Clear();
                    mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems.Add(mucErrorCorrection.ulsvSelectedImportColumns.Items[0]);
                }
            }
        }

        /// <summary>
        /// Hides every editor in both default-value panels, then shows the pair that fits the
        /// destination. DocTypeName fills both combos with document types; Yes/No fills them with
        /// Yes (true) and No (false); text, memo, integer, decimal, currency and date/time types
        /// each use their own editor, with Date, Time and DateTime sharing one.
        /// </summary>
        private void ShowHideDefaultValueControls(DestinationFieldInfo poDstFieldInfo, int piDstEntityTypeCode)
        {
            mucErrorCorrection.pnlEmptyDefaultValue.SuspendLayout();
            foreach (Control ctrl in mucErrorCorrection.pnlEmptyDefaultValue.Controls)
            {
                ctrl.Visible = false;
            }

            mucErrorCorrection.pnlInvalidDefaultValue.SuspendLayout();
            foreach (Control ctrl in mucErrorCorrection.pnlInvalidDefaultValue.Controls)
            {
                ctrl.Visible = false;
            }

            switch (poDstFieldInfo.ColumnType)
            {
                case ImportColumnType.DocTypeName:
                    mucErrorCorrection.ucmbEmptyDefaultValue.Items.Clear();
                    mucErrorCorrection.ucmbInvalidDefaultValue.Items.Clear();
                    foreach (KeyValuePair<int, string> loItem in moSDKWrapper.DocTypeEntityList)
                    {
                        // Document types listed in EntitiesWithRequiredFields are left out of the
                        // choices.
                        if (!moSDKWrapper.EntitiesWithRequiredFields.Contains(loItem.Key))
                        {
                            mucErrorCorrection.ucmbEmptyDefaultValue.Items.Add(loItem.Key, loItem.Value);
                            mucErrorCorrection.ucmbInvalidDefaultValue.Items.Add(loItem.Key, loItem.Value);
                        }
                    }
                    mucErrorCorrection.ucmbEmptyDefaultValue.Visible = true;
                    mucErrorCorrection.ucmbInvalidDefaultValue.Visible = true;
                    break;
                case ImportColumnType.Tags:
                    mucErrorCorrection.ittEmptyDefaultValue.Visible = true;
                    mucErrorCorrection.ittInvalidDefaultValue.Visible = true;
                    break;
                case ImportColumnType.DBField:
                    UIFieldTypes liDftiDBFieldType = poDstFieldInfo.DBFieldType;
                    switch (liDftiDBFieldType)
                    {
                        case UIFieldTypes.Text:
                        case UIFieldTypes.Email:
                        case UIFieldTypes.Url:
                        case UIFieldTypes.Memo:
                            mucErrorCorrection.utxtEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.utxtInvalidDefaultValue.Visible = true;
                            break;
                        case UIFieldTypes.Integer:
                            // The mask is cleared before NumericType changes and set again
                            // afterwards: a sign and up to nine digits for integers, a sign with
                            // nine integer and two fraction digits for decimals.
                            mucErrorCorrection.uneEmptyDefaultValue.MaskInput = string.Empty;
                            mucErrorCorrection.uneEmptyDefaultValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
                            mucErrorCorrection.uneEmptyDefaultValue.MaskInput = "-nnnnnnnnn";
                            mucErrorCorrection.uneInvalidDefaultValue.MaskInput = string.Empty;
                            mucErrorCorrection.uneInvalidDefaultValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer;
                            mucErrorCorrection.uneInvalidDefaultValue.MaskInput = "-nnnnnnnnn";
                            mucErrorCorrection.uneEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.uneInvalidDefaultValue.Visible = true;
                            break;
                        case UIFieldTypes.Decimal:
                            mucErrorCorrection.uneEmptyDefaultValue.MaskInput = string.Empty;
                            mucErrorCorrection.uneEmptyDefaultValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
                            mucErrorCorrection.uneEmptyDefaultValue.MaskInput = "{double:-9.2}";
                            mucErrorCorrection.uneInvalidDefaultValue.MaskInput = string.Empty;
                            mucErrorCorrection.uneInvalidDefaultValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
                            mucErrorCorrection.uneInvalidDefaultValue.MaskInput = "{double:-9.2}";
                            mucErrorCorrection.uneEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.uneInvalidDefaultValue.Visible = true;
                            break;
                        case UIFieldTypes.Currency:
                            mucErrorCorrection.uceEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.uceInvalidDefaultValue.Visible = true;
                            break;
                        case UIFieldTypes.Date:
                            mucErrorCorrection.udtEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.udtInvalidDefaultValue.Visible = true;
                            break;
                        case UIFieldTypes.Time:
                            mucErrorCorrection.udtEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.udtInvalidDefaultValue.Visible = true;
                            break;
                        case UIFieldTypes.DateTime:
                            mucErrorCorrection.udtEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.udtInvalidDefaultValue.Visible = true;
                            break;
                        case UIFieldTypes.YesNo:
                            // Item order matters: Yes is index 0 and No index 1, the indexes the
                            // paint methods select.
                            mucErrorCorrection.ucmbEmptyDefaultValue.Items.Clear();
                            mucErrorCorrection.ucmbEmptyDefaultValue.Items.Add(true, StringRes.Yes);
                            mucErrorCorrection.ucmbEmptyDefaultValue.Items.Add(false, StringRes.No);
                            mucErrorCorrection.ucmbInvalidDefaultValue.Items.Clear();
                            mucErrorCorrection.ucmbInvalidDefaultValue.Items.Add(true, StringRes.Yes);
                            mucErrorCorrection.ucmbInvalidDefaultValue.Items.Add(false, StringRes.No);
                            mucErrorCorrection.ucmbEmptyDefaultValue.Visible = true;
                            mucErrorCorrection.ucmbInvalidDefaultValue.Visible = true;
                            break;
                    }
                    break;
            }
            mucErrorCorrection.pnlEmptyDefaultValue.ResumeLayout();
            mucErrorCorrection.pnlInvalidDefaultValue.ResumeLayout();
        }

        /// <summary>
        /// Puts a column's stored empty-value default into the editor shown for its type; nothing
        /// is written when no default is stored. Doc-type defaults are found by data value in the
        /// combo; Yes/No defaults select index 0 or 1.
        /// </summary>
        private void PaintEmptyDefaultValueControls(int piColumnIndex)
        {
            DestinationFieldInfo loDstFieldInfo = moColumnMappingInfo[piColumnIndex].DestinationFieldInfo;
            object loDefaultValue = moEmptyValueActionInfo[piColumnIndex].DefaultValue;
            if (loDefaultValue != null)
            {
                Infragistics.Win.ValueListItem loListItem;
                switch (loDstFieldInfo.ColumnType)
                {
                    case ImportColumnType.DocTypeName:
                        // Example: a stored type code of 12 selects the combo item whose data
                        // value is 12; if that type is not listed, the selection stays as it is.
                        loListItem = mucErrorCorrection.ucmbEmptyDefaultValue.Items.ValueList.FindByDataValue(loDefaultValue);
                        if (loListItem != null)
                        {
                            mucErrorCorrection.ucmbEmptyDefaultValue.SelectedItem = loListItem;
                        }
                        break;
                    case ImportColumnType.Tags:
                        mucErrorCorrection.ittEmptyDefaultValue.Value = Convert.ToString(loDefaultValue);
                        break;
                    case ImportColumnType.DBField:
                        switch (loDstFieldInfo.DBFieldType)
                        {
                            case UIFieldTypes.Text:
                            case UIFieldTypes.Email:
                            case UIFieldTypes.Url:
                            case UIFieldTypes.Memo:
                                mucErrorCorrection.utxtEmptyDefaultValue.Text = Convert.ToString(loDefaultValue);
                                break;
                            case UIFieldTypes.Integer:
                                mucErrorCorrection.uneEmptyDefaultValue.Value = Convert.ToInt32(loDefaultValue);
                                break;
                            case UIFieldTypes.Decimal:
                                mucErrorCorrection.uneEmptyDefaultValue.Value = Convert.ToDouble(loDefaultValue);
                                break;
                            case UIFieldTypes.Currency:
                                mucErrorCorrection.uceEmptyDefaultValue.Value = Convert.ToDecimal(loDefaultValue);
                                break;
                            case UIFieldTypes.Date:
                            case UIFieldTypes.Time:
                            case UIFieldTypes.DateTime:
                                mucErrorCorrection.udtEmptyDefaultValue.Value = loDefaultValue;
                                break;
                            case UIFieldTypes.YesNo:
                                // Convert.ToBoolean also accepts the 1 or 0 that the combo handler
                                // stores, so true and 1 both select Yes.
                                if (Convert.ToBoolean(loDefaultValue))
                                {
                                    mucErrorCorrection.ucmbEmptyDefaultValue.SelectedIndex = 0; //Yes
                                }
                                else
                                {
                                    mucErrorCorrection.ucmbEmptyDefaultValue.SelectedIndex = 1; //No
                                }
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same as PaintEmptyDefaultValueControls, for the stored invalid-value default.
        /// </summary>
        private void PaintInvalidDefaultValueControls(int piColumnIndex)
        {
            DestinationFieldInfo loDstFieldInfo = moColumnMappingInfo[piColumnIndex].DestinationFieldInfo;
            object loDefaultValue = moInvalidValueActionInfo[piColumnIndex].DefaultValue;
            if (loDefaultValue != null)
            {
                Infragistics.Win.ValueListItem loListItem;
                switch (loDstFieldInfo.ColumnType)
                {
                    case ImportColumnType.DocTypeName:
                        loListItem = mucErrorCorrection.ucmbInvalidDefaultValue.Items.ValueList.FindByDataValue(loDefaultValue);
                        if (loListItem != null)
                        {
                            mucErrorCorrection.ucmbInvalidDefaultValue.SelectedItem = loListItem;
                        }
                        break;
                    case ImportColumnType.Tags:
                        mucErrorCorrection.ittInvalidDefaultValue.Value = Convert.ToString(loDefaultValue);
                        break;
                    case ImportColumnType.DBField:
                        switch (loDstFieldInfo.DBFieldType)
                        {
                            case UIFieldTypes.Text:
                            case UIFieldTypes.Email:
                            case UIFieldTypes.Url:
                            case UIFieldTypes.Memo:
                                mucErrorCorrection.utxtInvalidDefaultValue.Text = Convert.ToString(loDefaultValue);
                                break;
                            case UIFieldTypes.Integer:
                                mucErrorCorrection.uneInvalidDefaultValue.Value = Convert.ToInt32(loDefaultValue);
                                break;
                            case UIFieldTypes.Decimal:
                                mucErrorCorrection.uneInvalidDefaultValue.Value = Convert.ToDouble(loDefaultValue);
                                break;
                            case UIFieldTypes.Currency:
                                mucErrorCorrection.uceInvalidDefaultValue.Value = Convert.ToDecimal(loDefaultValue);
                                break;
                            case UIFieldTypes.Date:
                            case UIFieldTypes.Time:
                            case UIFieldTypes.DateTime:
                                mucErrorCorrection.udtInvalidDefaultValue.Value = loDefaultValue;
                                break;
                            case UIFieldTypes.YesNo:
                                if (Convert.ToBoolean(loDefaultValue))
                                {
                                    mucErrorCorrection.ucmbInvalidDefaultValue.SelectedIndex = 0; //Yes
                                }
                                else
                                {
                                    mucErrorCorrection.ucmbInvalidDefaultValue.SelectedIndex = 1; //No
                                }
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Checks the option for a column's stored empty-value action; indexes 0, 1 and 2 stand for
        /// ImportAsEmptyValue, UseDefaultValue and IgnoreRecord, the order
        /// uosEmptyValue_ValueChanged reads. It runs under mbInternalChange, so the option handler
        /// does not re-check the choice, and it also restores the option after a rejected choice.
        /// </summary>
        private void PaintEmptyValueErrorHandlingActions(int piColumnIndex)
        {
            mbInternalChange = true;

            switch (moEmptyValueActionInfo[piColumnIndex].Action)
            {
                case ImportErrorHandlingAction.ImportAsEmptyValue:
                    mucErrorCorrection.uosEmptyValue.CheckedIndex = 0;
                    break;
                case ImportErrorHandlingAction.UseDefaultValue:
                    mucErrorCorrection.uosEmptyValue.CheckedIndex = 1;
                    PaintEmptyDefaultValueControls(piColumnIndex);
                    break;
                case ImportErrorHandlingAction.IgnoreRecord:
                    mucErrorCorrection.uosEmptyValue.CheckedIndex = 2;
                    break;                
            }

            mbInternalChange = false;
        }

        /// <summary>
        /// Like PaintEmptyValueErrorHandlingActions for invalid values, but first resets both
        /// default-value panels for the column's type, which reloads the combo items before a
        /// default is selected in them.
        /// </summary>
        private void PaintInvalidValueErrorHandlingActions(int piColumnIndex)
        {
            mbInternalChange = true;

            ShowHideDefaultValueControls(moColumnMappingInfo[piColumnIndex].DestinationFieldInfo, moImportProfile.DataSourceEntityTypeCode);
            switch (moInvalidValueActionInfo[piColumnIndex].Action)
            {
                case ImportErrorHandlingAction.ImportAsEmptyValue:
                    mucErrorCorrection.uosInvalidValue.CheckedIndex = 0;
                    break;
                case ImportErrorHandlingAction.UseDefaultValue:
                    mucErrorCorrection.uosInvalidValue.CheckedIndex = 1;
                    PaintInvalidDefaultValueControls(piColumnIndex);
                    break;
                case ImportErrorHandlingAction.IgnoreRecord:
                    mucErrorCorrection.uosInvalidValue.CheckedIndex = 2;
                    break;
                 
            }

            mbInternalChange = false;
        }

        /// <summary>
        /// Stores edited options back into a column's mapping, forcing their ColumnName to the
        /// mapping's column name.
        /// </summary>
        private void SaveColumnOptions(int piColumnIndex, ImportColumnOptions poColumnOptions)
        {
            ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[piColumnIndex];
            poColumnOptions.ColumnName = loColumnMappingInfo.ColumnName;
            loColumnMappingInfo.ColumnOptions = poColumnOptions;
            moColumnMappingInfo[piColumnIndex] = loColumnMappingInfo;
        }

        /// <summary>
        /// Shows the first page once the form loads; ShowPage hides the other pages at that point.
        /// </summary>
        private void frmImportWizard_Load(object sender, EventArgs e)
        {
            meCurrentPage = meFirstPage;
            this.ShowPage(meCurrentPage);
        }

        /// <summary>
        /// Moves one page forward only if ValidatePage accepts the current page; ImportProgress has
        /// no next page, so nothing happens there.
        /// </summary>
        private void ubtnNext_Click(object sender, EventArgs e)
        {
            if (this.ValidatePage())
            {
                WizardPage loToShowPage = meCurrentPage;
                switch (meCurrentPage)
                {
                    case WizardPage.Login:
                        loToShowPage = WizardPage.SourceProfile;
                        break;
                    case WizardPage.SourceProfile:
                        loToShowPage = WizardPage.DBContent;
                        break;
                    case WizardPage.DBContent:
                        loToShowPage = WizardPage.DataFormat;
                        break;
                    case WizardPage.DataFormat:
                        loToShowPage = WizardPage.ColumnMapping;
                        break;
                    case WizardPage.ColumnMapping:
                        loToShowPage = WizardPage.ErrorCorrection;
                        break;
                    case WizardPage.ErrorCorrection:
                        loToShowPage = WizardPage.ImportProgress;
                        break;
                    case WizardPage.ImportProgress:
                        break;
                }
                if (loToShowPage != meCurrentPage)
                {
                    ShowPage(loToShowPage);
                }
            }
        }

        /// <summary>
        /// Moves one page back without validating, and does nothing on the first page.
        /// SourceProfile leads back to Login only when Login is the first page, since otherwise the
        /// early return stops it.
        /// </summary>
        private void ubtnPrevious_Click(object sender, EventArgs e)
        {
            if (meCurrentPage == meFirstPage)
            {
                return;
            }

            WizardPage loToShowPage = meCurrentPage;
            switch (meCurrentPage)
            {
                case WizardPage.SourceProfile:
                    loToShowPage = WizardPage.Login;
                    break;
                case WizardPage.DBContent:
                    loToShowPage = WizardPage.SourceProfile;
                    break;
                case WizardPage.DataFormat:
                    loToShowPage = WizardPage.DBContent;
                    break;
                case WizardPage.ColumnMapping:
                    loToShowPage = WizardPage.DataFormat;
                    break;
                case WizardPage.ErrorCorrection:
                    loToShowPage = WizardPage.ColumnMapping;
                    break;
                case WizardPage.ImportProgress:
                    loToShowPage = WizardPage.ErrorCorrection;
                    break;
                case WizardPage.Login:
                    break;
            }

            if (loToShowPage != meCurrentPage)
            {
                ShowPage(loToShowPage);
            }
        }

        /// <summary>
        /// The Login page's own button: it checks only that a user name is entered, then shows
        /// SourceProfile.
        /// </summary>
        private void ubtnLogin_Click(object sender, EventArgs e)
        {
            if (this.ValidatePage())
            {
                ShowPage(WizardPage.SourceProfile);
            }
        }

        /// <summary>
        /// Records the path and marks the source as changed, so the DataFormat page re-reads the
        /// preview on its next visit.
        /// </summary>
        private void utxtSourceDataFile_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor loTextEditor = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            msDataFileName = loTextEditor.Text;
            mbDataSourcePageChanged = true;
        }

        /// <summary>
        /// Lets the user pick one existing file; writing its path into the box runs the value
        /// handler that stores it.
        /// </summary>
        private void utxtSourceDataFile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor loFileName = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            OpenFileDialog loFileDialog = new OpenFileDialog();
            loFileDialog.CheckFileExists = true;
            loFileDialog.Filter = StringRes.AllFiles + " (*.*)|*.*";
            loFileDialog.Multiselect = false;
            loFileDialog.ShowReadOnly = false;
            loFileDialog.Title = StringRes.SelectFile;
            if (loFileDialog.ShowDialog() == DialogResult.OK)
            {
                loFileName.Text = loFileDialog.FileName;
            }
        }

        /// <summary>
        /// Cancels opening the list unless the SourceProfile page validates, because verifying a
        /// chosen profile parses the source file.
        /// </summary>
        private void ucmbSavedProfile_BeforeDropDown(object sender, CancelEventArgs e)
        {
            e.Cancel = false;
            if (!ValidatePage())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Loads the chosen profile's XML by OID and verifies it. On failure the export button is
        /// disabled and the wizard state is left as it was. On success the profile replaces the
        /// wizard's state: format info and delimiters, column mappings, the field value list and
        /// destination list for its entity, remapped columns and both action lists; the export
        /// button is then enabled.
        /// </summary>
        private void ucmbSavedProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;

            int liSelectedValue = Convert.ToInt32(loCombo.SelectedItem.DataValue);
            string lsProfileData = moSDKWrapper.GetSystemCacheValue(liSelectedValue);
            if (!VerifyImportProfile(lsProfileData))
            {
                mucSourceProfile.ubtnExportSaveProfile.Enabled = false;
                return;
            }

            //Sync selection of the export profile combo box
            mucImport.ucmbSaveProfile.SelectedIndex = loCombo.SelectedIndex;

            // Parsed again from the same XML; VerifyImportProfile worked on its own parsed
            // instance.
            moImportProfile = new ImportProfile(lsProfileData);
            moDataFormatInfo = moImportProfile.FormatInfo;
            // The data format page derives its check boxes from these, so they follow the
            // profile's delimiter.
            mcaDelimiters.Clear();
            msOtherDelimiter = string.Empty;
            // Example: a profile delimiter of semicolon followed by pipe gives the list semicolon,
            // pipe and makes pipe the Other delimiter; only the first character outside comma,
            // semicolon, tab and space becomes Other.
            foreach (char lcDelimiter in moDataFormatInfo.ColumnDelimiter)
            {
                mcaDelimiters.Add(lcDelimiter);
                if (string.IsNullOrEmpty(msOtherDelimiter) && ",;\t ".IndexOf(lcDelimiter) < 0)
                {
                    msOtherDelimiter = lcDelimiter.ToString();
                }
            }
            // The profile's mappings become the wizard's list, so the DataFormat page does not
            // rebuild them from the preview while this list is set.
            moColumnMappingInfo = moImportProfile.ColumnMappingInfo;
            // The value list has to be refreshed before RefreshEntityFieldList, which reads it to
            // set each field's value index.
            if(moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeInfo)
            {
                RefreshFieldValueCollection(EntityTypeEnum.esdkDocTypeID, moImportProfile.DataSourceEntityTypeCode);
            }
            else if(moImportProfile.DataContent == DataSourceContent.DocumentAndDataListInfo
                || moImportProfile.DataContent == DataSourceContent.DataListInfo)
            {
                RefreshFieldValueCollection(EntityTypeEnum.edocMetadataTypeID, moImportProfile.DataSourceEntityTypeCode);
            }

            RefreshDestinationFieldCollection(moImportProfile.DataContent);
            RefreshEntityFieldList(moImportProfile.DataSourceEntityTypeCode);
            // The type map is refilled from scratch by MapColumnToDestination in the loop below.
            moSourceColumnTypeMapInfo.Clear();
            // DB fields are matched on schema name, since attribute positions in the profile may
            // be out of date. Columns whose destination is not in the rebuilt list revert to Skip.
            for (int i = 0; i < moColumnMappingInfo.Count; i++)
            {
                ImportColumnMappingInfo loMappingInfo = moColumnMappingInfo[i];
                int liIndex = -1;
                if (loMappingInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DBField)
                {
                    for (int j = 0; j < moDestinationFieldInfoList.Count; j++)
                    {
                        if (moDestinationFieldInfoList[j].ColumnType == ImportColumnType.DBField
                            && string.Compare(moDestinationFieldInfoList[j].DBFieldSchemaName, loMappingInfo.DestinationFieldInfo.DBFieldSchemaName, true) == 0)
                        {
                            liIndex = j;
                            break;
                        }
                    }
                }
                else
                {
                    liIndex = FindDestinationFieldIndex(loMappingInfo.DestinationFieldInfo);
                }
                this.MapColumnToDestination(i, liIndex);
            }
            // The profile's actions replace the current ones and stay until a mapping change on
            // the ColumnMapping page rebuilds them.
            moEmptyValueActionInfo = moImportProfile.EmptyValueErrorHandlingInfo;
            moInvalidValueActionInfo = moImportProfile.InvalidValueErrorHandlingInfo;
            mucSourceProfile.ubtnExportSaveProfile.Enabled = true;
        }

        /// <summary>
        /// Jumps straight to the ImportProgress page after a profile is loaded, bypassing the pages
        /// between and their validation; Previous from there leads to ErrorCorrection.
        /// </summary>
        private void ubtnExportSaveProfile_Click(object sender, EventArgs e)
        {
            ShowPage(WizardPage.ImportProgress);
        }

        /// <summary>
        /// Stand-alone only: records the database in the profile, opens it and reloads the entity
        /// combos. Ignored while SetPageControls selects the database from code.
        /// </summary>
        private void ucmbDBList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                if (meAddOnInitiator == AddOnInitiator.StandAlone)
                {
                    moImportProfile.DBID = (int)loCombo.SelectedItem.DataValue;
                    moSDKWrapper.OpenDB(moImportProfile.DBID);
                    RefreshEntityList();
                    mbDBContentPageChanged = true;
                }
            }
        }

        /// <summary>
        /// Applies the checked content kind to the profile and the destination list, and marks the
        /// page changed so the mapping grid is rebound on the next visit.
        /// </summary>
        private void uosDataContent_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraOptionSet loCheckedItem = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;
            DataSourceContent loDataContent = (DataSourceContent)loCheckedItem.CheckedItem.DataValue;
            SetDataContentFlag(loDataContent);
            mbDBContentPageChanged = true;
        }

        /// <summary>
        /// Stores the stack type as the profile's entity, then rebuilds its DB-field destinations.
        /// The value list is refreshed first, since RefreshEntityFieldList looks field value
        /// indexes up in it.
        /// </summary>
        private void ucmbExisitngDataList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liSelectedEntityTypeCode = Convert.ToInt32(loCombo.SelectedItem.DataValue);
                
                moImportProfile.DataSourceEntityTypeCode = liSelectedEntityTypeCode;

                //Refresh field value collection
                RefreshFieldValueCollection(EntityTypeEnum.edocMetadataTypeID, liSelectedEntityTypeCode);
                //Refresh Field Collection for Destination
                this.RefreshEntityFieldList(liSelectedEntityTypeCode);
                //Paint destination fields list
                PaintDestinationFields();

                mbDBContentPageChanged = true;
            }
        }

        /// <summary>
        /// Same as the stack-type handler, for a document type.
        /// </summary>
        private void ucmbExistingDoctype_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liSelectedEntityTypeCode = Convert.ToInt32(loCombo.SelectedItem.DataValue);

                moImportProfile.DataSourceEntityTypeCode = liSelectedEntityTypeCode;

                //Refresh field value collection
                RefreshFieldValueCollection(EntityTypeEnum.esdkDocTypeID, liSelectedEntityTypeCode);
                //Refresh Field Collection for Destination
                RefreshEntityFieldList(liSelectedEntityTypeCode);
                //Paint destination fields list
                PaintDestinationFields();

                mbDBContentPageChanged = true;
            }
        }

        /// <summary>
        /// Each DataFormat handler follows one pattern: update the format info, re-read the
        /// preview, rebuild all mappings as Skip, and mark the format changed so ColumnMapping
        /// repaints. Changing any format setting therefore discards column mappings and options
        /// made earlier. The new value becomes the parser's start row.
        /// </summary>
        private void uneStartImportRow_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraNumericEditor loNumeric = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
                moDataFormatInfo.StartImportAtRow = Convert.ToInt32(loNumeric.Value);
                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        private void ucmbTextQualifier_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                // Stores the qualifier text, then selects it so the next typed character replaces
                // it.
                moDataFormatInfo.TextQualifier = loCombo.Text;
                loCombo.SelectAll();

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        private void uchkConsecutiveDelimiters_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheckBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                moDataFormatInfo.TreatConsecutiveDelimiterAsOne = loCheckBox.Checked;

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        private void uchkFirstRowFieldNames_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheckBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                // Switching header mode changes column names and possibly the column count, which
                // the rebuilt mappings follow.
                moDataFormatInfo.FirstRowContainsColumnNames = loCheckBox.Checked;

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        /// <summary>
        /// Swaps the old Other character for the first character of the new text. List.Remove drops
        /// only the first match, so if the Other character equals a checked one, such as a comma,
        /// one copy stays in the list.
        /// </summary>
        private void utxtOtherDelimiter_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor loTextEditor = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;

                //Remove existing
                if (!string.IsNullOrEmpty(msOtherDelimiter))
                {
                    mcaDelimiters.Remove(msOtherDelimiter[0]);
                }
                msOtherDelimiter=string.Empty;

                if (!string.IsNullOrEmpty(loTextEditor.Text))
                {
                    msOtherDelimiter = loTextEditor.Text;
                    mcaDelimiters.Add(msOtherDelimiter[0]);
                }

                // Example: comma checked and Other text of pipe and semicolon give the list comma,
                // pipe, joined into a two-character delimiter string.
                moDataFormatInfo.ColumnDelimiter = new string(mcaDelimiters.ToArray());

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        /// <summary>
        /// Checking Other only enables its box; the delimiter enters the list once text is typed.
        /// Unchecking clears the box, removes the stored character and rebuilds the delimiter
        /// string.
        /// </summary>
        private void uchkOther_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheckBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                if (loCheckBox.Checked)
                {
                    mucDataFormat.utxtOtherDelimiter.Enabled = true;
                }
                else
                {
                    mucDataFormat.utxtOtherDelimiter.Clear();
                    mucDataFormat.utxtOtherDelimiter.Enabled = false;

                    //Remove existing
                    if (!string.IsNullOrEmpty(msOtherDelimiter))
                    {
                        mcaDelimiters.Remove(msOtherDelimiter[0]);
                    }
                    msOtherDelimiter = string.Empty;

                    moDataFormatInfo.ColumnDelimiter = new string(mcaDelimiters.ToArray());
                }

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        /// <summary>
        /// The tab, space, semicolon and comma handlers each add or remove their own character and
        /// rejoin the list, so the delimiter string follows the order in which boxes were checked.
        /// </summary>
        private void uchkTab_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheckBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                if (loCheckBox.Checked)
                {
                    mcaDelimiters.Add('\t');
                }
                else
                {
                    mcaDelimiters.Remove('\t');
                }
                moDataFormatInfo.ColumnDelimiter = new string(mcaDelimiters.ToArray());

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        private void uchkSpace_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheckBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                if (loCheckBox.Checked)
                {
                    mcaDelimiters.Add(' ');
                }
                else
                {
                    mcaDelimiters.Remove(' ');
                }
                moDataFormatInfo.ColumnDelimiter = new string(mcaDelimiters.ToArray());

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        private void uchkSemicolon_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheckBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                if (loCheckBox.Checked)
                {
                    mcaDelimiters.Add(';');
                }
                else
                {
                    mcaDelimiters.Remove(';');
                }
                moDataFormatInfo.ColumnDelimiter = new string(mcaDelimiters.ToArray());

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        private void uchkComma_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheckBox = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                if(loCheckBox.Checked)
                {
                    mcaDelimiters.Add(',');
                }
                else
                {
                    mcaDelimiters.Remove(',');
                }
                moDataFormatInfo.ColumnDelimiter = new string(mcaDelimiters.ToArray());

                RefreshData();
                RefreshColumnMappingList();
                mbDataFormatPageChanged = true;
            }
        }

        /// <summary>
        /// When a column header is selected, activates that column's first-row cell so the
        /// selection and the active cell describe the same column.
        /// </summary>
        private void ugSourceData_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGrid loGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
            if (loGrid.Selected.Columns.Count > 0 && loGrid.ActiveCell != null)
            {
                int liSelectedColumnIndex = loGrid.Selected.Columns[0].Column.Index;
                if (loGrid.ActiveCell.Column.Index != liSelectedColumnIndex)
                {
                    loGrid.Rows[0].Cells[liSelectedColumnIndex].Activate();
                }
            }
        }

        /// <summary>
        /// Refuses to activate another cell in the already active column, so clicking other rows
        /// does not repeat the activation work; the column is the unit of choice on this page.
        /// </summary>
        private void ugSourceData_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGrid loGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
            e.Cancel = false;
            if (loGrid.ActiveCell != null)
            {
                if(e.Cell.Column.Index == loGrid.ActiveCell.Column.Index)
                {
                    e.Cancel = true;
                }
            }   
        }

        /// <summary>
        /// Selects the active cell's column header, selects its destination in the list view and
        /// paints its options. The grid column index is used as the mapping index.
        /// </summary>
        private void ugSourceData_AfterCellActivate(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGrid loGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;

            loGrid.Selected.Columns.Clear();
            loGrid.Selected.Columns.Add(loGrid.ActiveCell.Column.Header);
            ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[loGrid.ActiveCell.Column.Index];
            SelectImportColumnType(loColumnMappingInfo);
            PaintColumnOptions(loColumnMappingInfo);
        }

        /// <summary>
        /// Handles a destination choice. With nothing selected the options tab is hidden. Otherwise
        /// the matching tab shows; if the change came from the user, the selected grid column is
        /// remapped, another column on the same non-Skip destination is put back to Skip, captions
        /// update and both action lists are rebuilt from defaults. The column's options are painted
        /// last.
        /// </summary>
        private void ulsvDestinationColumns_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            if (e.SelectedItems.Count == 0)
            {
                mucColumnMapping.utcOptions.Visible = false;
                return;
            }

            int liSelectedIndex = e.SelectedItems[0].Index;
            ShowOptionsPage(liSelectedIndex);

            // The source column comes from the selected header's VisiblePosition, which equals its
            // index while the grid's columns keep their bound order.
            int liSourceColumnIndex = mucColumnMapping.ugSourceData.Selected.Columns[0].VisiblePosition;
            ImportColumnMappingInfo loColumnMappingInfo = moColumnMappingInfo[liSourceColumnIndex];
            if (!mbInternalChange)
            {
                DestinationFieldInfo loDstFieldInfo = moDestinationFieldInfoList[liSelectedIndex];
                // Runs before the maps change, so it still sees which other columns use the old
                // destination.
                SetDestinationFieldAppearance(liSourceColumnIndex, moSourceColumnTypeMapInfo[liSourceColumnIndex], liSelectedIndex);

                //Find if item is already mapped
                if (loDstFieldInfo.ColumnType != ImportColumnType.Skip)
                {
                    // Only one other column can hold the destination, because each earlier choice
                    // already moved it; the loop stops at the first. Example: column 0 on
                    // DocumentList and the user maps column 3 to it; column 0 reverts to Skip at
                    // index 0 and column 3 takes index 1.
                    for (int i = 0; i < moSourceColumnTypeMapInfo.Count; i++)
                    {
                        if (i != liSourceColumnIndex)
                        {
                            if (moSourceColumnTypeMapInfo[i] == liSelectedIndex)
                            {
                                ImportColumnMappingInfo loPreviousMappingInfo = moColumnMappingInfo[i];
                                //Reset to skip
                                loPreviousMappingInfo.DestinationFieldInfo = moDestinationFieldInfoList[0];
                                moColumnMappingInfo[i] = loPreviousMappingInfo;
                                this.SetSourceColumnHeaderCaption(i);
                                moSourceColumnTypeMapInfo[i] = 0; //Skip
                                break;
                            }
                        }
                    }
                }

                loColumnMappingInfo.DestinationFieldInfo = moDestinationFieldInfoList[liSelectedIndex];
                moSourceColumnTypeMapInfo[liSourceColumnIndex] = liSelectedIndex;
                moColumnMappingInfo[liSourceColumnIndex] = loColumnMappingInfo;
                this.SetSourceColumnHeaderCaption(liSourceColumnIndex);
                // Rebuilding both lists resets the error-handling choices of every column, not
                // only this one.
                this.RefreshEmptyValueActionInfoList();
                this.RefreshInvalidValueActionInfoList();
            }
            this.PaintColumnOptions(loColumnMappingInfo);
        }

        /// <summary>
        /// Lets the user pick a folder, starting from the current text; setting the text stores the
        /// path through utxtFileLocation_ValueChanged.
        /// </summary>
        private void utxtFileLocation_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraTextEditor loTextEditor = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            FolderBrowserDialog loFldrBrowserDlg = new FolderBrowserDialog();
            loFldrBrowserDlg.RootFolder = Environment.SpecialFolder.Desktop;
            loFldrBrowserDlg.SelectedPath = loTextEditor.Text;
            loFldrBrowserDlg.ShowNewFolderButton = true;

            DialogResult loResult = loFldrBrowserDlg.ShowDialog();
            if (loResult == DialogResult.OK)
            {
                loTextEditor.Text = loFldrBrowserDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Every column-option handler follows this pattern: read the active cell's column index,
        /// change one option of that column and store it back through SaveColumnOptions. Values set
        /// by PaintColumnOptions are ignored through mbInternalChange.
        /// </summary>
        private void utxtFileLocation_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraTextEditor loTextEditor = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                
                loColumnOptions.DocListFilePath = loTextEditor.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbFileDelimiter_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                
                loColumnOptions.FileSeparator = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        /// <summary>
        /// Empties the combo on every key press, so typed text starts from an empty box instead of
        /// adding to the current separator.
        /// </summary>
        private void ucmbFileDelimiter_KeyPress(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            loCombo.Text = string.Empty;
        }

        private void ucmbTagsSeparator_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.TagSeparator = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbTagsSeparator_KeyPress(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            loCombo.Text = string.Empty;
        }

        private void ucmbDecimalSeparator_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.DecimalSeparator = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbDecimalSeparator_KeyPress(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            loCombo.Text = string.Empty;
        }

        private void ucmbThousandSeparator_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.ThousandSeparator = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbThousandSeparator_KeyPress(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            loCombo.Text = string.Empty;
        }

        /// <summary>
        /// Enables the year-range editors only while two-digit years are adjusted, and stores the
        /// choice for the active column.
        /// </summary>
        private void uchkAdjust2DigitYear_CheckedChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheck = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
                mucColumnMapping.uneFromYear.Enabled = loCheck.Checked;
                mucColumnMapping.uneToYear.Enabled = loCheck.Checked;

                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.Adjust2DigitYear = loCheck.Checked;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        /// <summary>
        /// Derives the start of the two-digit-year window from its end, so the window spans 100
        /// years. Example: an end of 2029 gives 1930 to 2029; an end below 100, such as 50, gives a
        /// start of 0. The From box only displays the derived start.
        /// </summary>
        private void uneToYear_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraNumericEditor loNumber = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;

                int liEndYear = Convert.ToInt32(loNumber.Value);
                loColumnOptions.EndYear = liEndYear;
                if (liEndYear < 100)
                {
                    loColumnOptions.StartYear = 0;
                }
                else
                {
                    loColumnOptions.StartYear = liEndYear - 99;
                }

                mucColumnMapping.uneFromYear.Value = loColumnOptions.StartYear;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbDateSeparator_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.DateSeparator = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbDateSeparator_KeyPress(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            loCombo.Text = string.Empty;
        }

        private void ucmbFormat_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.DateFormat = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        /// <summary>
        /// Index 0 is the 24-hour clock, index 1 the 12-hour clock; the AM and PM controls are
        /// enabled only for 12-hour. Choosing 12-hour also copies the current AM and PM texts into
        /// the options. This handler is not guarded by mbInternalChange.
        /// </summary>
        private void uosTime1224Hour_ValueChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraOptionSet loOptions = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;
            mucColumnMapping.ulblAMSymbol.Enabled = (loOptions.CheckedIndex == 1);
            mucColumnMapping.ulblPMSymbol.Enabled = (loOptions.CheckedIndex == 1);
            mucColumnMapping.ucmbAMSymbol.Enabled = (loOptions.CheckedIndex == 1);
            mucColumnMapping.ucmbPMSymbol.Enabled = (loOptions.CheckedIndex == 1);

            int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
            ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
            if (loOptions.CheckedIndex == 0)
            {
                loColumnOptions.TimeClockType = ImportTimeClockType.Clock24Hour;
            }
            else
            {
                loColumnOptions.TimeClockType = ImportTimeClockType.Click12Hour;
                loColumnOptions.AMSymbol = mucColumnMapping.ucmbAMSymbol.Text;
                loColumnOptions.PMSymbol = mucColumnMapping.ucmbPMSymbol.Text;
            }
            this.SaveColumnOptions(liColumnIndex, loColumnOptions);
        }

        private void ucmbAMSymbol_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.AMSymbol = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbPMSymbol_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.PMSymbol = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbTimeSeparator_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.TimeSeparator = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbTimeSeparator_KeyPress(object sender, KeyPressEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            loCombo.Text = string.Empty;
        }

        private void ucmbYesText_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.YesValue = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        private void ucmbNoText_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
                int liColumnIndex = mucColumnMapping.ugSourceData.ActiveCell.Column.Index;
                ImportColumnOptions loColumnOptions = moColumnMappingInfo[liColumnIndex].ColumnOptions;
                loColumnOptions.NoValue = loCombo.Text;
                this.SaveColumnOptions(liColumnIndex, loColumnOptions);
            }
        }

        /// <summary>
        /// Shows the editors and actions for the column whose index the selected item carries in
        /// Tag.
        /// </summary>
        private void ulsvSelectedImportColumns_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            if (e.SelectedItems.Count == 0)
            {
                return;
            }

            int liSelectedColumnMappingIndex = (int)e.SelectedItems[0].Tag;
            ShowHideDefaultValueControls(moColumnMappingInfo[liSelectedColumnMappingIndex].DestinationFieldInfo, moImportProfile.DataSourceEntityTypeCode);
            PaintEmptyValueErrorHandlingActions(liSelectedColumnMappingIndex);
            PaintInvalidValueErrorHandlingActions(liSelectedColumnMappingIndex);
        }

        /// <summary>
        /// Accepts an empty-value action only if the column type allows it. Allowed actions come
        /// from moAllowedActionsForColumnType, with ImportAsEmptyValue added for
        /// DocumentAndDataListInfo content. A rejected choice shows a message and repaints the
        /// stored action. Example: a DocumentList column with document-type content allows only
        /// IgnoreRecord, so option 0, ImportAsEmptyValue, shares no flag with it and is refused.
        /// </summary>
        private void uosEmptyValue_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraOptionSet loOption = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;
                int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
                
                ImportColumnErrorHandlingInfo loInfo = moEmptyValueActionInfo[liSelectedColumnMappingIndex];
                // Only non-skipped columns are listed on this page, so the lookup never meets
                // Skip, which has no table entry.
                ImportErrorHandlingAction liAllowedActions = moAllowedActionsForColumnType[moColumnMappingInfo[liSelectedColumnMappingIndex].DestinationFieldInfo.ColumnType];
                
                if (this.moImportProfile.DataContent == DataSourceContent.DocumentAndDataListInfo)
                {
                    liAllowedActions = liAllowedActions | ImportErrorHandlingAction.ImportAsEmptyValue;
                }
                
                ImportErrorHandlingAction liActionSelected = ImportErrorHandlingAction.ImportAsEmptyValue;
                switch (loOption.CheckedIndex)
                {
                    case 0:
                        liActionSelected = ImportErrorHandlingAction.ImportAsEmptyValue;
                        break;
                    case 1:
                        liActionSelected = ImportErrorHandlingAction.UseDefaultValue;
                        break;
                    case 2:
                        liActionSelected = ImportErrorHandlingAction.IgnoreRecord;
                        break;
                }
                if ((liActionSelected & liAllowedActions) > 0)
                {
                    loInfo.Action = liActionSelected;
                    moEmptyValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
                    // The default-value panel is enabled only while UseDefaultValue is chosen, and
                    // the stored default is then shown in it.
                    if (liActionSelected == ImportErrorHandlingAction.UseDefaultValue)
                    {
                        PaintEmptyDefaultValueControls(liSelectedColumnMappingIndex);
                        mucErrorCorrection.pnlEmptyDefaultValue.Enabled = true;
                    }
                    else
                    {
                        mucErrorCorrection.pnlEmptyDefaultValue.Enabled = false;
                    }
                }
                else
                {
                    //Restore previous action
                    MessageBox.Show(StringRes.OptionNotForSelectedColunm, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    PaintEmptyValueErrorHandlingActions(liSelectedColumnMappingIndex);
                }
            }
        }

        /// <summary>
        /// Same rule and flow as uosEmptyValue_ValueChanged, applied to the invalid-value actions.
        /// </summary>
        private void uosInvalidValue_ValueChanged(object sender, EventArgs e)
        {
            if (!mbInternalChange)
            {
                Infragistics.Win.UltraWinEditors.UltraOptionSet loOption = (Infragistics.Win.UltraWinEditors.UltraOptionSet)sender;
                int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;

                ImportColumnErrorHandlingInfo loInfo = moInvalidValueActionInfo[liSelectedColumnMappingIndex];
                ImportErrorHandlingAction liAllowedActions = moAllowedActionsForColumnType[moColumnMappingInfo[liSelectedColumnMappingIndex].DestinationFieldInfo.ColumnType];
                if (this.moImportProfile.DataContent == DataSourceContent.DocumentAndDataListInfo)
                {
                    liAllowedActions = liAllowedActions | ImportErrorHandlingAction.ImportAsEmptyValue;
                }
                ImportErrorHandlingAction liActionSelected = ImportErrorHandlingAction.ImportAsEmptyValue;
                switch (loOption.CheckedIndex)
                {
                    case 0:
                        liActionSelected = ImportErrorHandlingAction.ImportAsEmptyValue;
                        break;
                    case 1:
                        liActionSelected = ImportErrorHandlingAction.UseDefaultValue;
                        break;
                    case 2:
                        liActionSelected = ImportErrorHandlingAction.IgnoreRecord;
                        break;
                }
                if ((liActionSelected & liAllowedActions) > 0)
                {
                    loInfo.Action = liActionSelected;
                    moInvalidValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
                    if (liActionSelected == ImportErrorHandlingAction.UseDefaultValue)
                    {
                        PaintInvalidDefaultValueControls(liSelectedColumnMappingIndex);
                        mucErrorCorrection.pnlInvalidDefaultValue.Enabled = true;
                    }
                    else
                    {
                        mucErrorCorrection.pnlInvalidDefaultValue.Enabled = false;
                    }
                }
                else
                {
                    //Restore previous action
                    MessageBox.Show(StringRes.OptionNotForSelectedColunm, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    PaintInvalidValueErrorHandlingActions(liSelectedColumnMappingIndex);
                }
            }
        }

        /// <summary>
        /// Stores the chosen combo item's data value as Int32, or null when nothing is selected.
        /// For Yes/No items the boolean data value becomes 1 or 0, which
        /// PaintEmptyDefaultValueControls turns back into a Yes or No selection.
        /// </summary>
        private void ucmbEmptyDefaultValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moEmptyValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            if (loCombo.SelectedIndex == -1)
            {
                loInfo.DefaultValue = null;
            }
            else
            {
                loInfo.DefaultValue = Convert.ToInt32(loCombo.SelectedItem.DataValue);
            }
            moEmptyValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        /// <summary>
        /// Default-value editors store their raw Value for the selected column. Unlike the option
        /// sets they are not guarded by mbInternalChange, so values the paint methods put into an
        /// editor are stored again whenever the editor raises ValueChanged.
        /// </summary>
        private void ittEmptyDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moEmptyValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor loFormattedTextBox = (Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor)sender;
            loInfo.DefaultValue = loFormattedTextBox.Value;
            moEmptyValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void utxtEmptyDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moEmptyValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraTextEditor loTextBox = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            loInfo.DefaultValue = loTextBox.Value;
            moEmptyValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void uneEmptyDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moEmptyValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraNumericEditor loNumberBox = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
            loInfo.DefaultValue = loNumberBox.Value;
            moEmptyValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void uceEmptyDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moEmptyValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraCurrencyEditor loCurrencyBox = (Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)sender;
            loInfo.DefaultValue = loCurrencyBox.Value;
            moEmptyValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void udtEmptyDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moEmptyValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor loDateBox = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            loInfo.DefaultValue = loDateBox.Value;
            moEmptyValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        /// <summary>
        /// Same as the empty-value combo handler, for the invalid-value default.
        /// </summary>
        private void ucmbInvalidDefaultValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moInvalidValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            if (loCombo.SelectedIndex == -1)
            {
                loInfo.DefaultValue = null;
            }
            else
            {
                loInfo.DefaultValue = Convert.ToInt32(loCombo.SelectedItem.DataValue);
            }
            moInvalidValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void ittInvalidDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moInvalidValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor loFormattedTextBox = (Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor)sender;
            loInfo.DefaultValue = loFormattedTextBox.Value;
            moInvalidValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void utxtInvalidDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moInvalidValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraTextEditor loTextBox = (Infragistics.Win.UltraWinEditors.UltraTextEditor)sender;
            loInfo.DefaultValue = loTextBox.Value;
            moInvalidValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void uneInvalidDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moInvalidValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraNumericEditor loNumberBox = (Infragistics.Win.UltraWinEditors.UltraNumericEditor)sender;
            loInfo.DefaultValue = loNumberBox.Value;
            moInvalidValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void uceInvalidDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moInvalidValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraCurrencyEditor loCurrencyBox = (Infragistics.Win.UltraWinEditors.UltraCurrencyEditor)sender;
            loInfo.DefaultValue = loCurrencyBox.Value;
            moInvalidValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        private void udtInvalidDefaultValue_ValueChanged(object sender, EventArgs e)
        {
            int liSelectedColumnMappingIndex = (int)mucErrorCorrection.ulsvSelectedImportColumns.SelectedItems[0].Tag;
            ImportColumnErrorHandlingInfo loInfo = moInvalidValueActionInfo[liSelectedColumnMappingIndex];
            Infragistics.Win.UltraWinEditors.UltraDateTimeEditor loDateBox = (Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender;
            loInfo.DefaultValue = loDateBox.Value;
            moInvalidValueActionInfo[liSelectedColumnMappingIndex] = loInfo;
        }

        /// <summary>
        /// Saves the current wizard state as a named profile in the system cache. The name must be
        /// non-empty; if it matches a listed name, ignoring case, the user confirms overwriting
        /// that entry's OID. Otherwise a new "ImportProfile" entry is created with the profile's
        /// DBID. A returned OID above 0 counts as success, and new names are added to both profile
        /// combos.
        /// </summary>
        private void ucmbSaveProfile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraComboEditor loCombo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            string lsProfileTitle = loCombo.Text;

            if (string.IsNullOrEmpty(lsProfileTitle))
            {
                MessageBox.Show(this, StringRes.MustSpecifyImportProfileName,
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            
            //Verify profile name uniqueness
            bool lbItemExists = false;
            // OID of the listed entry with the same name; used as the target when overwriting.
            int liExistingOID = 0;
            foreach (Infragistics.Win.ValueListItem loItem in loCombo.Items)
            {
                if (string.Compare(loItem.DisplayText, lsProfileTitle, true) == 0)
                {
                    liExistingOID = Convert.ToInt32(loItem.DataValue);
                    lbItemExists = true;
                    break;
                }
            }

            if (lbItemExists)
            {
                DialogResult loResult = MessageBox.Show(this, Global.R1(StringRes.ConfirmImportProfileOverwrite1, lsProfileTitle),
                              Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (loResult == DialogResult.No)
                {
                    return;
                }
            }

            // Copies mappings, actions and format into the profile so the saved XML reflects the
            // wizard's current fields.
            moImportProfile.ColumnMappingInfo = moColumnMappingInfo;
            moImportProfile.EmptyValueErrorHandlingInfo = moEmptyValueActionInfo;
            moImportProfile.InvalidValueErrorHandlingInfo = moInvalidValueActionInfo;
            moImportProfile.FormatInfo = moDataFormatInfo;

            string lsProfileXmlData = moImportProfile.SaveProfile();
            
            int liOID = 0;
            if (lbItemExists)
            {
                liOID = moSDKWrapper.SetSystemCacheValue(liExistingOID, lsProfileXmlData);
            }
            else
            {
                liOID = moSDKWrapper.SetSystemCacheValue(lsProfileTitle, 
                    moImportProfile.DBID.ToString(), "ImportProfile", lsProfileXmlData);
            }
            if (liOID > 0)
            {
                MessageBox.Show(StringRes.ProfileSaveSuccessfully, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (!lbItemExists)
                {
                    mucSourceProfile.ucmbSavedProfile.Items.Add(liOID, lsProfileTitle);
                    loCombo.Items.Add(liOID, lsProfileTitle);
                }
            }
        }

        /// <summary>
        /// Runs the import with the current state. Before the run the display is reset and painted
        /// with DoEvents, Stop replaces Start, and Previous and Cancel are disabled. Success is
        /// recorded only when ImportData returns without an exception; the finally block restores
        /// Start, Stop and Cancel, and after success Cancel reads Close.
        /// </summary>
        private void ubtnStartImport_Click(object sender, EventArgs e)
        {
            Infragistics.Win.Misc.UltraButton lubtnStartImport = (Infragistics.Win.Misc.UltraButton)sender;
            bool lbImportSuccess = false;
            try
            {
                mucImport.ubtnStopImport.Visible = true;
                lubtnStartImport.Visible = false;
                ubtnPrevious.Enabled = false;
                ubtnCancel.Enabled = false;

                mucImport.upbProgesss.Value = 0;
                mucImport.upbProgesss.Visible = true;
                mucImport.ulblBytesProcessed.Text = "0";
                mucImport.ulblElapsedTime.Text = "00:00:00";
                mucImport.ulblEstimatedTime.Text = "00:00:00";
                mucImport.ulblPercentProcessed.Text = "0%";
                mucImport.ubtnShowSkippedRecords.Visible = true;
                mucImport.ulblTotalRecordsImported.Text = "0";
                mucImport.ulblImportSpeed.Text = "0";
                mucImport.ulblTotalRecordsSkipped.Text = "0";
                Application.DoEvents();

                // Same copy into the profile as when saving, so the import uses the wizard's
                // current fields.
                moImportProfile.ColumnMappingInfo = moColumnMappingInfo;
                moImportProfile.EmptyValueErrorHandlingInfo = moEmptyValueActionInfo;
                moImportProfile.InvalidValueErrorHandlingInfo = moInvalidValueActionInfo;
                moImportProfile.FormatInfo = moDataFormatInfo;
                moImport.ImportData(msDataFileName, moImportProfile);

                lbImportSuccess = true;
            } 
            catch (lanromexException lanromexEx)
            {
                // SDK errors are shown as they are; an IOException gets a plain message; anything
                // else is wrapped as a critical lanromexException for the same error display.
                ErrorDisplay.ShowError(lanromexEx);
            }
            catch (IOException)
            {
                MessageBox.Show(this, "The import file is opened by another application.",
                            Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loEx);
            }
            finally
            {
                mucImport.upbProgesss.Visible = false;
                lubtnStartImport.Visible = true;
                mucImport.ubtnStopImport.Visible = false;
                mucImport.ulblEstimatedTime.Text = "00:00:00";
                if (lbImportSuccess)
                {
                    // Only the caption changes; the button still closes the form with
                    // DialogResult.Cancel.
                    ubtnCancel.Text = "&Close";
                }
                ubtnCancel.Enabled = true;
                if (miTotalRecordsSkipped > 0)
                {
                    mucImport.ubtnShowSkippedRecords.Visible = true;
                }
            }
        }

        private void uchkShowProgress_CheckedChanged(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraCheckEditor loCheck = (Infragistics.Win.UltraWinEditors.UltraCheckEditor)sender;
            moImport.ShowProgress = !loCheck.Checked;
            Application.DoEvents();
        }

        /// <summary>
        /// Updates the import page from a progress event. Example: 2,500,000 of 10,000,000 bytes
        /// after 50 seconds with 1,000 records imported gives 25 percent, 20.00 rows/second and an
        /// estimate of 7,500,000 × 50 / 2,500,000 = 150 seconds, shown as 00:02:30.
        /// </summary>
        void moImport_Progess(object sender, ImportProgressEventArgs e)
        {
            DateTime loProcessingTime = DateTime.Now;
            TimeSpan loTimeDiff = loProcessingTime.Subtract(e.StartTime);
            mucImport.ulblBytesProcessed.Text = Global.GetFileSizeText((long)e.BytesProcessed);
            // Elapsed time is shown as hours, minutes and seconds of the span since e.StartTime.
            mucImport.ulblElapsedTime.Text = loTimeDiff.Hours.ToString("00") + ":"
                + loTimeDiff.Minutes.ToString("00") + ":" + loTimeDiff.Seconds.ToString("00");
            double ldPercent = Convert.ToDouble(e.BytesProcessed) / (double)mlFileSize;
            mucImport.upbProgesss.Value = Convert.ToInt32((ldPercent * 100));
            // The percent format multiplies by 100, so a ratio of 0.25 shows as 25%.
            mucImport.ulblPercentProcessed.Text = ldPercent.ToString("###%");
            mucImport.ulblTotalRecordsImported.Text = e.TotalRecordsImported.ToString();
            mucImport.ulblImportSpeed.Text = Convert.ToDouble(e.TotalRecordsImported / loTimeDiff.TotalSeconds) .ToString("0.00") + " rows/second";
            // Remaining bytes times the seconds spent per processed byte so far.
            int liEstimatedProcessingTime = Convert.ToInt32(((double)mlFileSize - e.BytesProcessed) * loTimeDiff.TotalSeconds / e.BytesProcessed);
            TimeSpan loETA = new TimeSpan(0, 0, liEstimatedProcessingTime);
            mucImport.ulblEstimatedTime.Text = loETA.Hours.ToString("00")
                + ":" + loETA.Minutes.ToString("00") + ":" + loETA.Seconds.ToString("00");
            // Kept for ubtnStartImport_Click, which reads it after the run ends.
            miTotalRecordsSkipped = e.TotalRecordsSkipped;
            mucImport.ulblTotalRecordsSkipped.Text = e.TotalRecordsSkipped.ToString();
            // Pumps messages so the labels repaint and other wizard buttons, such as Stop, can be
            // handled while progress is reported.
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the application's help file at its index.
        /// </summary>
        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(null, Global.AppHelpFile, HelpNavigator.Index);
        }
    }
}
