/*
 * Builds one editor per viewable custom field of an entity type, lays the editors out in a table
 * of labels and editors, and moves values between those editors and a field value list. Load
 * creates the labels and editors through CreateControls when the type code changes, then places
 * them with DisplayControls. PaintData fills the editors and sets their read-only state from the
 * indexing mode. Save validates every field and then writes each editor's contents back into the
 * list. The editors live in per-type dictionaries keyed by schema name that every step shares, so
 * Load must run before PaintData, Save or Clear.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using RENRATO.DMS.DataFramework;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinMaskedEdit;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Owns the two layout tables and every label and editor it creates. Callers reach the editors
    /// through the dictionary properties and learn about user edits through DataChanged. The class
    /// keeps one current entity type at a time, and all its state refers to that type.
    /// </summary>
    public class IndexingControls: IDisposable
    {
        /// <summary>
        /// New makes loaded editors follow the field's CanEnterData right; Existing makes them
        /// follow its CanModifyData right.
        /// </summary>
        public enum IndexingMode { New = 1, Existing = 2 };
        /// <summary>
        /// BoxBelowLabel stacks each label and its editor in one column on two rows. BoxNextToLabel
        /// puts them side by side on one row of a two-column table.
        /// </summary>
        public enum DisplayLayout { BoxBelowLabel = 1, BoxNextToLabel = 2 };

        #region -------------------- VARIABLE DECLARATION / INITIALISATION ZONE

        /// <summary>
        /// Only handed to the DataFetcher below; lookup combos get their items through that
        /// fetcher.
        /// </summary>
        private MetaDataManager moMetaDataMgr;
        /// <summary>
        /// Source of entity definitions, sorted field lists, and the stack or document type items
        /// that PaintData(int) loads.
        /// </summary>
        private SDKWrapper moSDKWrapper;
        /// <summary>
        /// Type code whose editors are currently built. 0 means none: Load then treats any code as
        /// a change, and ChangeDisplayLayout has nothing to place.
        /// </summary>
        private int miEntityTypeCode = 0;
        /// <summary>
        /// Set by PaintData before values are loaded. Each Load* helper reads it to choose which
        /// permission decides ReadOnly.
        /// </summary>
        private IndexingMode meIndexingMode;
        /// <summary>
        /// Entity definition for the current type. Validation, saving and loading look up each
        /// field's definition in its Attributes by the same schema name the dictionaries use as
        /// their key.
        /// </summary>
        private idms20.CEntity moEntity;
        /// <summary>
        /// Copied from moEntity in CreateControls. PaintData(int) branches on it to choose between
        /// stacks and document type items.
        /// </summary>
        private idms20.EntityTypeEnum meEntityType;
        /// <summary>
        /// Caller's tool tip manager; SetToolTip registers each placed editor's tip with it.
        /// </summary>
        private UltraToolTipManager moToolTipMgr = null;

        /// <summary>
        /// Label for every created field, keyed by schema name. This includes fields whose type
        /// gets no editor, so it can hold more keys than all the editor dictionaries together.
        /// </summary>
        private Dictionary<string, UltraLabel> moLabelList = null;
        /// <summary>
        /// Each editor dictionary is keyed by schema name and is filled only in CreateControls. A
        /// field with an editor lands in exactly one of them, chosen by field type and, for small
        /// text, by display mask.
        /// </summary>
        private Dictionary<string, UltraTextEditor> moTextList = null;
        private Dictionary<string, UltraTextEditor> moMemoList = null;
        private Dictionary<string, UltraFormattedTextEditor> moEmailList = null;
        private Dictionary<string, UltraFormattedTextEditor> moUrlList = null;
        private Dictionary<string, UltraNumericEditor> moIntegerList = null;
        private Dictionary<string, UltraNumericEditor> moDecimalList = null;
        private Dictionary<string, UltraCurrencyEditor> moCurrencyList = null;
        private Dictionary<string, UltraDateTimeEditor> moDateList = null;
        private Dictionary<string, UltraDateTimeEditor> moTimeList = null;
        private Dictionary<string, UltraDateTimeEditor> moDateTimeList = null;
        private Dictionary<string, UltraComboEditor> moYesNoList = null;
        /// <summary>
        /// Picklists are split by AllowMultiSelect: a single-choice field gets a combo in this
        /// dictionary, a multiple-choice field gets a tree-based combo in the next one.
        /// </summary>
        private Dictionary<string, UltraComboEditor> moSinglePickListList = null;
        private Dictionary<string, ucMultiSelectCombo> moMultiPickListList = null;
        /// <summary>
        /// Lookup combos keep the referenced entity type code in Tag and carry entity item ids as
        /// their item data values.
        /// </summary>
        private Dictionary<string, UltraComboEditor> moLookupList = null;

        /// <summary>
        /// Both tables are created once in the constructor and kept for the life of the object;
        /// only the table that matches meDisplayLayout receives the editors.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel mtblpnlBoxBelowLabel;
        private System.Windows.Forms.TableLayoutPanel mtblpnlBoxNextToLabel;

        //  - setting default value
        private DisplayLayout meDisplayLayout = DisplayLayout.BoxBelowLabel;

        /// <summary>
        /// Used once per lookup field while controls are built, to list the items of the referenced
        /// entity type.
        /// </summary>
        private DataFetcher moDataFetcher;

        /// <summary>
        /// True while multi-picklist nodes are being checked or unchecked by code, and set back to
        /// false when that is done.
        /// </summary>
        private Boolean mbInternalChange;

        #endregion ---------------- VARIABLE DECLARATION / INITIALISATION ZONE

        /// <summary>
        /// Assigns the managers first because the DataFetcher is built from them. Both tables are
        /// then added to poContainer, so they sit in the container's Controls from construction on.
        /// The tool tip manager passed in is restyled, which affects every other user of the same
        /// manager.
        /// </summary>
        public IndexingControls(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, UltraToolTipManager poToolTipMgr, System.Windows.Forms.Control poContainer)
        {
            moSDKWrapper = poSDKWrapper;
            moMetaDataMgr = poMetaDataMgr;
            // Created before any controls exist because CreateLookup relies on it while Load
            // builds editors.
            moDataFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);

            moToolTipMgr = poToolTipMgr;
            // Sets the style on the caller's shared manager, so every tip shown through it uses
            // the Office2007 look.
            moToolTipMgr.DisplayStyle = ToolTipDisplayStyle.Office2007;

            // The dictionaries start empty and keep their identity until Dispose, so the
            // properties below keep handing out the same instances.
            moLabelList = new Dictionary<string, UltraLabel>();
            moTextList = new Dictionary<string, UltraTextEditor>();
            moMemoList = new Dictionary<string, UltraTextEditor>();
            moEmailList = new Dictionary<string, UltraFormattedTextEditor>();
            moUrlList = new Dictionary<string, UltraFormattedTextEditor>();
            moIntegerList = new Dictionary<string, UltraNumericEditor>();
            moDecimalList = new Dictionary<string, UltraNumericEditor>();
            moCurrencyList = new Dictionary<string, UltraCurrencyEditor>();
            moDateList = new Dictionary<string, UltraDateTimeEditor>();
            moTimeList = new Dictionary<string, UltraDateTimeEditor>();
            moDateTimeList = new Dictionary<string, UltraDateTimeEditor>();
            moYesNoList = new Dictionary<string, UltraComboEditor>();
            moSinglePickListList = new Dictionary<string, UltraComboEditor>();
            moMultiPickListList = new Dictionary<string, ucMultiSelectCombo>();
            moLookupList = new Dictionary<string, UltraComboEditor>();

            // The table shown below is chosen from this value, which is BoxBelowLabel at
            // construction.
            meDisplayLayout = DisplayLayout.BoxBelowLabel;

            // Table with the box below the label - single column
            mtblpnlBoxBelowLabel = new System.Windows.Forms.TableLayoutPanel();
            // Without auto-scroll and with AutoSize and Dock Top, the table grows in height as
            // rows are added and leaves any scrolling to its container.
            mtblpnlBoxBelowLabel.AutoScroll = false;
            mtblpnlBoxBelowLabel.AutoSize = true;
            // AddRows lets the table add rows when a control is added beyond its current cells.
            mtblpnlBoxBelowLabel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            mtblpnlBoxBelowLabel.Dock = System.Windows.Forms.DockStyle.Top;
            mtblpnlBoxBelowLabel.BackColor = System.Drawing.Color.White;
            mtblpnlBoxBelowLabel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
            mtblpnlBoxBelowLabel.ColumnCount = 1;
            // A single 100 percent column, so each label and each editor spans the full width on
            // its own row.
            mtblpnlBoxBelowLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            poContainer.Controls.Add(mtblpnlBoxBelowLabel);

            // Table with the box next to the label - label column and control column
            mtblpnlBoxNextToLabel = new System.Windows.Forms.TableLayoutPanel();
            mtblpnlBoxNextToLabel.AutoScroll = false;
            mtblpnlBoxNextToLabel.AutoSize = true;
            mtblpnlBoxNextToLabel.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddRows;
            mtblpnlBoxNextToLabel.Dock = System.Windows.Forms.DockStyle.Top;
            mtblpnlBoxNextToLabel.BackColor = System.Drawing.Color.White;
            mtblpnlBoxNextToLabel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.None;
            mtblpnlBoxNextToLabel.ColumnCount = 2;
            // The first column sizes itself to the widest label, and the second takes the
            // remaining width for the editors.
            mtblpnlBoxNextToLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            mtblpnlBoxNextToLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            poContainer.Controls.Add(mtblpnlBoxNextToLabel);

            // Only one table is visible at a time. BringToFront raises the shown table in the
            // container's z-order.
            if (meDisplayLayout == DisplayLayout.BoxBelowLabel)
            {
                mtblpnlBoxBelowLabel.BringToFront();
                mtblpnlBoxBelowLabel.Visible = true;
                mtblpnlBoxNextToLabel.Visible = false;
            }
            else
            {
                mtblpnlBoxNextToLabel.BringToFront();
                mtblpnlBoxBelowLabel.Visible = false;
                mtblpnlBoxNextToLabel.Visible = true;
            }

            // No code-driven check change is in progress once construction ends.
            mbInternalChange = false;
        }

        #region -------------------- PROPERTIES

        /// <summary>
        /// Each property returns the live dictionary, not a copy. Adding or removing entries from
        /// outside changes what DisplayControls, Clear, Save and the loaders find under each schema
        /// name.
        /// </summary>
        public Dictionary<string, UltraLabel> LabelList
        {
            get { return moLabelList; }
        }

        public Dictionary<string, UltraTextEditor> TextList
        {
            get { return moTextList; }
        }

        public Dictionary<string, UltraTextEditor> MemoList
        {
            get { return moMemoList; }
        }

        public Dictionary<string, UltraFormattedTextEditor> EmailList
        {
            get { return moEmailList; }
        }

        public Dictionary<string, UltraFormattedTextEditor> UrlList
        {
            get { return moUrlList; }
        }

        public Dictionary<string, UltraNumericEditor> IntegerList
        {
            get { return moIntegerList; }
        }

        public Dictionary<string, UltraNumericEditor> DecimalList
        {
            get { return moDecimalList; }
        }

        public Dictionary<string, UltraCurrencyEditor> CurrencyList
        {
            get { return moCurrencyList; }
        }

        public Dictionary<string, UltraDateTimeEditor> DateList
        {
            get { return moDateList; }
        }

        public Dictionary<string, UltraDateTimeEditor> TimeList
        {
            get { return moTimeList; }
        }

        public Dictionary<string, UltraDateTimeEditor> DateTimeList
        {
            get { return moDateTimeList; }
        }

        public Dictionary<string, UltraComboEditor> YesNoList
        {
            get { return moYesNoList; }
        }

        public Dictionary<string, ucMultiSelectCombo> MultiValuePickListList
        {
            get { return moMultiPickListList; }
        }

        public Dictionary<string, UltraComboEditor> LookupList
        {
            get { return moLookupList; }
        }

        /// <summary>
        /// Raised through RaiseDataChangedEvent with the changed editor as sender. Text, numeric,
        /// date and multi-picklist editors raise it on ValueChanged; combos raise it on
        /// SelectionChangeCommitted.
        /// </summary>
        public event EventHandler DataChanged;

        #endregion ---------------- PROPERTIES

        /// <summary>
        /// Rebuilds the editors only when the type code differs from the current one, then places
        /// them in the active table. Passing the same code again keeps the existing editors and
        /// repeats only the placing step.
        /// </summary>
        public void Load(int piEntityTypeCode)
        {
            // Check if the Entity type code change
            if (miEntityTypeCode != piEntityTypeCode)
            {
                // moEntity must be set before CreateControls, which reads its entity type and OID.
                moEntity = moSDKWrapper.GetEntityByTypeCode(piEntityTypeCode);
                
                // Controls need to be re-created only if the Entity Type changes
                CreateControls();
            }

            // Assigned after CreateControls because the ResetControls inside it sets the code back
            // to 0. If this line ran first, the code would stay 0, and every later Load would
            // rebuild everything.
            miEntityTypeCode = piEntityTypeCode;

            // Display controls
            DisplayControls();
        }

        /// <summary>
        /// The caller supplies the values and the mode directly. The mode is stored first because
        /// each Load* helper reads it to set ReadOnly.
        /// </summary>
        public void PaintData(idms20.CFieldValueList poFieldValueList, IndexingMode peIndexingMode)
        {
            // Must precede LoadFieldValueInControls; otherwise the editors would get read-only
            // states from the previous call's mode.
            meIndexingMode = peIndexingMode;

            LoadFieldValueInControls(poFieldValueList);
        }

        /// <summary>
        /// An id of -1 asks the wrapper for a new item and selects New mode; any other id fetches
        /// that stored item and selects Existing mode. Only cabinet and document type entities are
        /// handled. For any other type the list stays null, and the method returns with the editors
        /// and the mode unchanged.
        /// </summary>
        public void PaintData(int piItemID)
        {
            idms20.CFieldValueList loFieldValueList = null;

            // meEntityType is set only in CreateControls, so Load must already have run for this
            // type.
            if (meEntityType == idms20.EntityTypeEnum.ENTITY_ENTITYTYPE_CABINET)
            {
                idms20.CDataListItem loDataListItem = null;

                // -1 marks a new, unsaved item; any other value is taken as the id of a stored
                // one.
                if (piItemID == -1)
                {
                    loDataListItem = moSDKWrapper.CreateNewStack(miEntityTypeCode);
                    meIndexingMode = IndexingMode.New;
                }
                else
                {
                    loDataListItem = moSDKWrapper.GetStack(miEntityTypeCode, piItemID);
                    meIndexingMode = IndexingMode.Existing;
                }

                // Columns is the field value list whose entries are routed to editors by their
                // field type.
                loFieldValueList = loDataListItem.Columns;
            }
            else if (meEntityType == idms20.EntityTypeEnum.esdkDocTypeID)
            {
                idms20.CDocType loDocType = null;

                if (piItemID == -1)
                {
                    loDocType = moSDKWrapper.CreateNewDocTypeItem(miEntityTypeCode);
                    meIndexingMode = IndexingMode.New;
                }
                else
                {
                    loDocType = moSDKWrapper.GetDocumentTypeItem(miEntityTypeCode, piItemID);
                    meIndexingMode = IndexingMode.Existing;
                }

                // Document type items expose their values through Columns just like stacks, so
                // both branches feed the same loader.
                loFieldValueList = loDocType.Columns;
            }
            
            // Also reached when the entity type matched neither branch above.
            if (loFieldValueList == null)
            {
                return;
            }

            LoadFieldValueInControls(loFieldValueList);
        }

        /// <summary>
        /// With ClearMode.Controls, the editors are detached from the table and forgotten, and
        /// resetting the type code makes the next Load rebuild them even for the same type. Any
        /// other mode keeps the editors in place and only empties their values, using one helper
        /// per editor family.
        /// </summary>
        public void Clear(ClearMode peClearMode)
        {
            // This branch leaves the editor values alone, because the editors themselves are
            // dropped.
            if (peClearMode == ClearMode.Controls)
            {
                ResetControls();
                return;
            }

            // Single text controls - varchar 
            ClearTextControl(moTextList);

            // Single text controls - text
            ClearTextControl(moMemoList);

            // Email and URL editors are emptied with ResetText through ClearFormattedTextEditor
            // rather than with the text box Clear.
            ClearFormattedTextEditor(moEmailList);
            ClearFormattedTextEditor(moUrlList);

            // Integer
            ClearNumericControl(moIntegerList);

            // Decimal
            ClearNumericControl(moDecimalList);

            // Currency
            ClearCurrencyControl(moCurrencyList);

            // Date control
            ClearDateTimeControl(moDateList);

            // Time control
            ClearDateTimeControl(moTimeList);

            // DateTime control
            ClearDateTimeControl(moDateTimeList);

            // YesNo
            ClearComboControl(moYesNoList);

            // Picklist
            ClearComboControl(moSinglePickListList);

            // Multivalue Picklist
            ClearMultiValueList(moMultiPickListList);

            // Lookup combo
            ClearComboControl(moLookupList);
        }

        /// <summary>
        /// Returns false and leaves poFieldValues untouched when validation rejects a field.
        /// Otherwise, every value whose type has an editor is overwritten from that editor. Only
        /// the objects in poFieldValues change; storing them is left to the caller. Any exception
        /// is shown to the user and makes the result false, and values written before the failure
        /// stay written.
        /// </summary>
        public bool Save(idms20.CFieldValueList poFieldValues)
        {
            bool blnRetVal = true;;

            try
            {
                // User Input Validation for all controls
                blnRetVal = ValidateUserInput(poFieldValues);

                // Validation has already shown its own message when it fails, so nothing more is
                // reported here.
                if (blnRetVal == true)
                {
                    // Values are written in list order, one type-specific saver per entry.
                    foreach (idms20.IFieldValue oFieldValue in poFieldValues)
                    {
                        // This dispatch mirrors ValidateUserInput and LoadFieldValueInControls. A
                        // value whose schema name has no editor in the matching dictionary makes
                        // the indexer throw KeyNotFoundException, which the catch below reports.
                        switch (oFieldValue.FieldType)
                        {
                            // Date, time and date-time values share one saver, which picks the
                            // dictionary by the value's own type.
                            case idms20.DBFieldTypeEnum.igftDate:
                            case idms20.DBFieldTypeEnum.igftTime:
                            case idms20.DBFieldTypeEnum.igftDateTime:
                                {
                                    SaveDateTimeValue(oFieldValue);
                                    break;
                                }

                            // Integer and double values share one saver for the same reason.
                            case idms20.DBFieldTypeEnum.igftInteger:
                            case idms20.DBFieldTypeEnum.igftDouble:
                                {
                                    SaveNumericValue(oFieldValue);
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftCurrency:
                                {
                                    SaveCurrencyValue(oFieldValue);
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftSmallText:
                            case idms20.DBFieldTypeEnum.igftLargeText:
                                {
                                    SaveTextValue(oFieldValue);
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftLookup:
                                {
                                    SaveLookupValue(oFieldValue);
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftPicklist:
                                {
                                    SavePickListValue(oFieldValue);
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftYesNo:
                                {
                                    SaveYesNoValue(oFieldValue);
                                    break;
                                }

                            // These types get a label but no editor, so their values pass through
                            // unchanged.
                            case idms20.DBFieldTypeEnum.igftForeignAttributeValue:
                            case idms20.DBFieldTypeEnum.igftBinary:
                            case idms20.DBFieldTypeEnum.igftPerson:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is wrapped at Critical level and shown in a dialog; it is not
                // rethrown, and the caller sees only false.
                lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loException);
                blnRetVal = false;
            }

            return blnRetVal;
        }

        /// <summary>
        /// Moves the existing editors from the current table into the other one. No editor is
        /// recreated, because DisplayControls takes them from the dictionaries. Calling this with
        /// the current layout does nothing.
        /// </summary>
        public void ChangeDisplayLayout(DisplayLayout peDisplayLayout)
        {
            // Check if the layout is the same as before
            if (peDisplayLayout == meDisplayLayout)
                return;

            TableLayoutPanel loExistingTableLayout = null;
            TableLayoutPanel loNewTableLayout = null;

            // The table to empty is chosen from the layout still in effect, before meDisplayLayout
            // changes below.
            if (meDisplayLayout == DisplayLayout.BoxBelowLabel)
            {
                loExistingTableLayout = mtblpnlBoxBelowLabel;
                loNewTableLayout = mtblpnlBoxNextToLabel;
            }
            else
            {
                loExistingTableLayout = mtblpnlBoxNextToLabel;
                loNewTableLayout = mtblpnlBoxBelowLabel;
            }

            // Remove all the controls from the existing table
            for (int inxRow = 0; inxRow < loExistingTableLayout.RowCount; inxRow++)
            {
                for (int inxCol = 0; inxCol < loExistingTableLayout.ColumnCount; inxCol++)
                {
                    // GetControlFromPosition takes the column first and the row second, and
                    // returns null for an empty cell.
                    object loControl = loExistingTableLayout.GetControlFromPosition(inxCol, inxRow);
                    loExistingTableLayout.Controls.Remove((System.Windows.Forms.Control)loControl);
                }
            }
            // Row count and styles are reset so that, if this layout is chosen again,
            // DisplayControls starts on a table with no rows.
            loExistingTableLayout.RowCount = 0;
            loExistingTableLayout.RowStyles.Clear();
            // The emptied table keeps its Visible state; DisplayControls shows and raises the new
            // table.
            loExistingTableLayout.Controls.Clear();

            // Set the Display layout to the new setting
            meDisplayLayout = peDisplayLayout;

            // Build the controls in the new table panel
            if (miEntityTypeCode > 0)
            {
                // Skipped while no type is loaded; the next Load then fills the new table.
                DisplayControls();
            }
        }

        #region -------------------- DISPLAY / LOAD / CREATE CONTROLS ZONE           

        /// <summary>
        /// Places each viewable custom field's label and editor in the table of the current layout,
        /// in GetSortedFieldList order, and attaches its tool tip. It re-reads the entity and field
        /// list instead of using moEntity, so it must see the same fields CreateControls saw. A
        /// field with no dictionary entry throws; the catch reports it, and the table stays filled
        /// only up to that field.
        /// </summary>
        private void DisplayControls()
        {
            TableLayoutPanel loTableLayoutPanel = null;

            try
            {
                //  choices of display can be locked in control
                if (meDisplayLayout == DisplayLayout.BoxBelowLabel)
                {
                    loTableLayoutPanel = mtblpnlBoxBelowLabel;
                }
                else
                {
                    loTableLayoutPanel = mtblpnlBoxNextToLabel;
                }

                // Suspending layout avoids a relayout after each of the many Add and
                // SetCellPosition calls; finally resumes it.
                loTableLayoutPanel.SuspendLayout();

                System.Windows.Forms.Control loLabel = null;
                System.Windows.Forms.Control loControl = null;
                TableLayoutPanelCellPosition loPosition = new TableLayoutPanelCellPosition();
                // Row starts at -1 because each field raises it before use, so the first label
                // lands on row 0.
                loPosition.Row = -1;
                loPosition.Column = 0;

                // Looked up again by type code; its OID selects the field list below.
                idms20.CEntity loEntity = moSDKWrapper.GetEntityByTypeCode(miEntityTypeCode);

                // The sorted list gives the on-screen order of the fields, the same order
                // CreateControls used.
                idms20.CFieldList loFieldList = moSDKWrapper.GetSortedFieldList(loEntity.OID);

                for (int inxField = 0; inxField < loFieldList.Count; inxField++)
                {
                    idms20.IField oField = (idms20.IField)loFieldList.Item(inxField);

                    // despite having view rights for custom indexes, also make sure it is a custom index   (boolean check) 
                   if (oField.IsCustomField == true && oField.CanViewData == true)
                    {
                        // Create and position the label
                        loTableLayoutPanel.RowCount++;
                        // Each field adds one AutoSize row for its label. In BoxBelowLabel a
                        // second row is added below it for the editor.
                        loTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                        loPosition.Row++;

                        // Labels and editors come from the dictionaries, so adding them here moves
                        // the same instances between tables instead of creating new ones.
                        loLabel = moLabelList[oField.SchemaName];

                        // In the single-column layout the label stretches across the row. In the
                        // side-by-side layout it is anchored right, so all labels line up against
                        // the editor column.
                        if (meDisplayLayout == DisplayLayout.BoxBelowLabel)
                        {
                            loLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                        }
                        else
                        {
                            loLabel.Anchor = AnchorStyles.Right;
                        }

                        // Each field restarts in column 0. In BoxBelowLabel the column is never
                        // raised, so it stays 0 throughout.
                        if (meDisplayLayout == DisplayLayout.BoxNextToLabel)
                        {
                            loPosition.Column = 0;
                        }

                        // Add the control into the layout
                        loTableLayoutPanel.Controls.Add(loLabel);

                        // Add the positioning info into the layout control panel
                        loTableLayoutPanel.SetCellPosition(loLabel, loPosition);

                        // Trace for two fields. In BoxBelowLabel, label 1 is on row 0, editor 1 on
                        // row 1, label 2 on row 2 and editor 2 on row 3, all in column 0. In
                        // BoxNextToLabel, label 1 is at column 0 row 0, editor 1 at column 1 row
                        // 0, label 2 at column 0 row 1 and editor 2 at column 1 row 1.
                        if (meDisplayLayout == DisplayLayout.BoxBelowLabel)
                        {
                            loTableLayoutPanel.RowCount++;
                            loTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                            loPosition.Row++;
                        }
                        else
                        {
                            // In the side-by-side layout the editor goes into the next column of
                            // the same row.
                            loPosition.Column++;
                        }

                        // Create and position the control
                        switch (oField.FieldType)
                        {
                            case idms20.DBFieldTypeEnum.igftDate:
                                {
                                    loControl = moDateList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftDateTime:
                                {
                                    loControl = moDateTimeList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftCurrency:
                                {
                                    loControl = moCurrencyList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftDouble:
                                {
                                    loControl = moDecimalList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftInteger:
                                {
                                    loControl = moIntegerList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftLargeText:
                                {
                                    loControl = moMemoList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftLookup:
                                {
                                    loControl = moLookupList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftPicklist:
                                {
                                    // The same AllowMultiSelect test as in CreatePickListList
                                    // decides which dictionary holds this field's editor.
                                    idms20.CFieldPicklist loField = (idms20.CFieldPicklist)oField;

                                    //  choice selection can be single or multiple
                                    if (loField.AllowMultiSelect == true)
                                    {
                                        loControl = moMultiPickListList[oField.SchemaName];
                                    }
                                    else
                                    {
                                        loControl = moSinglePickListList[oField.SchemaName];
                                    }

                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftSmallText:
                                {
                                    // Small text is split by display mask in the same way in
                                    // CreateControls, DisplayControls, ValidateTextField,
                                    // SaveTextValue and LoadTextValue. All five places must agree,
                                    // or the dictionary lookups fail.
                                    if (oField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Email))
                                    {
                                        loControl = moEmailList[oField.SchemaName];
                                    }
                                    else if (oField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Url))
                                    {
                                        loControl = moUrlList[oField.SchemaName];
                                    }
                                    else
                                    {
                                        loControl = moTextList[oField.SchemaName];
                                    }
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftTime:
                                {
                                    loControl = moTimeList[oField.SchemaName];
                                    break;
                                }

                            case idms20.DBFieldTypeEnum.igftYesNo:
                                {
                                    loControl = moYesNoList[oField.SchemaName];
                                    break;
                                }

                            // These types have no editor. The continue skips placing one, but the
                            // label and its row or rows are already in the table, so the label
                            // appears on its own.
                            case idms20.DBFieldTypeEnum.igftForeignAttributeValue:
                            case idms20.DBFieldTypeEnum.igftBinary:
                            case idms20.DBFieldTypeEnum.igftPerson:
                                continue;
                        }

                        // Editors stretch across their cell, whichever layout is active.
                        loControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;

                        // Add the control into the layout
                        loTableLayoutPanel.Controls.Add(loControl);

                        // Add the positioning info into the layout control panel
                        loTableLayoutPanel.SetCellPosition(loControl, loPosition);

                        // Set the ToolTip
                        SetToolTip(loControl, oField);
                    }
                }

                // Makes this table the shown one. The other table is not hidden here.
                loTableLayoutPanel.Visible = true;
                loTableLayoutPanel.BringToFront();
            }
            catch (Exception ex)
            {
                // Reported at Critical level; layout still resumes in finally.
                lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loException);
            }
            finally
            {
                // Runs even after an exception. loTableLayoutPanel is assigned before anything in
                // the try can throw, so it is set by the time this runs.
                loTableLayoutPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Detaches every label and editor from the table of the current layout, empties all
        /// dictionaries, and sets the type code to 0. The detached controls are only dereferenced
        /// here, not disposed. The other table is emptied whenever ChangeDisplayLayout leaves it.
        /// </summary>
        private void ResetControls()
        {
            TableLayoutPanel loTableLayoutPanel = null;

            // Only the table of the current layout holds controls at this point, so only that
            // table is walked.
            if (meDisplayLayout == DisplayLayout.BoxBelowLabel)
            {
                loTableLayoutPanel = mtblpnlBoxBelowLabel;
            }
            else
            {
                loTableLayoutPanel = mtblpnlBoxNextToLabel;
            }

            // Remove all the controls from the existing table
            for (int inxRow = 0; inxRow < loTableLayoutPanel.RowCount; inxRow++)
            {
                for (int inxCol = 0; inxCol < loTableLayoutPanel.ColumnCount; inxCol++)
                {
                    object loControl = loTableLayoutPanel.GetControlFromPosition(inxCol, inxRow);
                    loTableLayoutPanel.Controls.Remove((System.Windows.Forms.Control)loControl);
                    loControl = null;
                }
            }

            // Row count and styles are reset so the next placement starts from an empty table.
            loTableLayoutPanel.RowCount = 0;
            loTableLayoutPanel.RowStyles.Clear();
            // Clears anything the cell walk missed.
            loTableLayoutPanel.Controls.Clear();

            // Clear all the dictionary
            moLabelList.Clear();
            moTextList.Clear();
            moMemoList.Clear();
            moEmailList.Clear();
            moUrlList.Clear();
            moIntegerList.Clear();
            moDecimalList.Clear();
            moCurrencyList.Clear();
            moDateList.Clear();
            moTimeList.Clear();
            moDateTimeList.Clear();
            moYesNoList.Clear();
            moSinglePickListList.Clear();
            moMultiPickListList.Clear();
            moLookupList.Clear();

            // Clear the member variables holding Entity Type Code
            miEntityTypeCode = 0;
        }

        /// <summary>
        /// Builds a fresh label for each custom field the user may view and, depending on the field
        /// type, a fresh editor, after ResetControls has dropped the old ones. Nothing is placed on
        /// screen here; DisplayControls does that. moEntity must already hold the new entity. A
        /// repeated schema name would make Dictionary.Add throw, and no exception is caught here,
        /// so it reaches the caller of Load.
        /// </summary>
        private void CreateControls()
        {
            //  reset display controls before dispaly new ones
            ResetControls();

            // Stored for PaintData(int), which branches on it.
            meEntityType = moEntity.EntityType;

            // Get custom defined indexes - ordered by the position defined by the user in the DQControl
            idms20.CFieldList loFieldList = moSDKWrapper.GetSortedFieldList(moEntity.OID);

            // Same filter as DisplayControls: only custom fields the user may view get controls.
            for (int inxField = 0; inxField < loFieldList.Count; inxField++)
            {
                idms20.IField loField = (idms20.IField)loFieldList.Item(inxField);

                //  Check for field permission
                if (loField.IsCustomField == true && loField.CanViewData == true)
                {
                    // The label is made before the type switch, so even the types below that have
                    // no editor get one.
                    CreateLabel(loField);

                    switch (loField.FieldType)
                    {
                        // No editor for these types; DisplayControls, Save and the loaders skip
                        // them as well.
                        case idms20.DBFieldTypeEnum.igftForeignAttributeValue:
                        case idms20.DBFieldTypeEnum.igftBinary:
                        case idms20.DBFieldTypeEnum.igftPerson:
                            break;

                        case idms20.DBFieldTypeEnum.igftDate:
                            CreateDate(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftDateTime:
                            CreateDateTime(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftCurrency:
                            CreateCurrency(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftDouble:
                            CreateDecimal(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftInteger:
                            CreateInteger(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftLargeText:
                            CreateMemo(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftLookup:
                            CreateLookup(loField);
                            break;

                        // Whether the choice is single or multiple is decided inside
                        // CreatePickListList.
                        case idms20.DBFieldTypeEnum.igftPicklist:
                            CreatePickListList(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftSmallText:
                            // Email and URL masks get formatted editors that show the text as a
                            // link; every other mask gets a plain text box.
                            if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Email))
                            {
                                CreateEmail(loField);
                            }
                            else if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Url))
                            {
                                CreateUrl(loField);
                            }
                            else
                            {
                                CreateText(loField);
                            }
                            break;

                        case idms20.DBFieldTypeEnum.igftTime:
                            CreateTime(loField);
                            break;

                        case idms20.DBFieldTypeEnum.igftYesNo:
                            CreateYesNo(loField);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The label text is the field's display name, while the dictionary key is its schema name,
        /// which every other step uses to find the field's controls. The if and else if make
        /// IsRequired win over IsRecommended, so a field flagged as both is red.
        /// </summary>
        private void CreateLabel(idms20.IField poField)
        {
            //  Create display lable as per row required informed for each field
            UltraLabel loLabel = new UltraLabel();
            // AutoSize lets each label take its text width, which the auto-sized label column of
            // BoxNextToLabel then follows.
            loLabel.AutoSize = true;

            // GDI+ rendering, the same mode the date editors use.
            loLabel.TextRenderingMode = TextRenderingMode.GDIPlus;

            // The values of IsRequired and IsRecommended properties determine the appearance of the field
            // Fields with IsRequired as TRUE are colored red in bold font
            // Fields with IsRecommended as TRUE are colored blue in bold font
            if (poField.IsRequired == true)
            {
                loLabel.Appearance.ForeColor = System.Drawing.Color.Red;
                loLabel.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            }
            else if (poField.IsRecommended == true)
            {
                loLabel.Appearance.ForeColor = System.Drawing.Color.Blue;
                loLabel.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            }

            loLabel.Text = poField.FieldName;

            // Add the label control into the dictionary
            moLabelList.Add(poField.SchemaName, loLabel);
        }

        /// <summary>
        /// Plain small-text editor. MaxLength is applied only when the field defines one, so the
        /// typed length is capped during input. The default value is written before the
        /// ValueChanged handler is attached, so filling it does not raise DataChanged.
        /// </summary>
        private void CreateText(idms20.IField poField)
        {
            idms20.CFieldSmallText loField = (idms20.CFieldSmallText)poField;

            UltraTextEditor loTextControl = new UltraTextEditor();
            loTextControl.Name = poField.SchemaName;
            loTextControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;

            // Without MaxLengthSet, the editor keeps its own default limit.
            if (loField.MaxLengthSet)
            {
                loTextControl.MaxLength = loField.MaxLength;
            }

            loTextControl.Text = loField.DefaultValue;
            // Attached after the default text is in place, so only later edits reach DataChanged.
            loTextControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moTextList.Add(poField.SchemaName, loTextControl);
        }

        /// <summary>
        /// Multi-line editor for large text fields, with a vertical scroll bar and the same
        /// optional MaxLength cap as CreateText.
        /// </summary>
        private void CreateMemo(idms20.IField poField)
        {
            idms20.CFieldLargeText loField = (idms20.CFieldLargeText)poField;

            UltraTextEditor loMemoControl = new UltraTextEditor();
            loMemoControl.Name = poField.SchemaName;
            loMemoControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;

            loMemoControl.Multiline = true;
            // Five times the default single-line height; for example, a 20-pixel box becomes 100
            // pixels tall.
            loMemoControl.Height = loMemoControl.Height * 5;
            loMemoControl.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;

            if (loField.MaxLengthSet)
            {
                loMemoControl.MaxLength = loField.MaxLength;
            }

            loMemoControl.Text = loField.DefaultValue;
            loMemoControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moMemoList.Add(poField.SchemaName, loMemoControl);
        }

        /// <summary>
        /// Email-masked small text goes to a formatted editor that treats its value as a link,
        /// without wrapping or scroll bars. No MaxLength is set on this editor, so the field's
        /// length limits appear only in its tool tip.
        /// </summary>
        private void CreateEmail(idms20.IField poField)
        {
            idms20.CFieldSmallText loField = (idms20.CFieldSmallText)poField;

            UltraFormattedTextEditor loEmailEditor = new UltraFormattedTextEditor();
            loEmailEditor.Name = poField.SchemaName;
            loEmailEditor.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            loEmailEditor.ScrollBarDisplayStyle = ScrollBarDisplayStyle.Never;
            loEmailEditor.WrapText = false;
            // Treating the value as a URL makes the editor render the text as a link.
            loEmailEditor.TreatValueAs = TreatValueAs.URL;

            loEmailEditor.Text = loField.DefaultValue;
            loEmailEditor.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moEmailList.Add(poField.SchemaName, loEmailEditor);
        }

        /// <summary>
        /// Same setup as CreateEmail, stored in the URL dictionary so the mask-based lookups
        /// elsewhere find it there.
        /// </summary>
        private void CreateUrl(idms20.IField poField)
        {
            idms20.CFieldSmallText loField = (idms20.CFieldSmallText)poField;

            UltraFormattedTextEditor loEmailEditor = new UltraFormattedTextEditor();
            loEmailEditor.Name = poField.SchemaName;
            loEmailEditor.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            loEmailEditor.ScrollBarDisplayStyle = ScrollBarDisplayStyle.Never;
            loEmailEditor.WrapText = false;
            loEmailEditor.TreatValueAs = TreatValueAs.URL;

            loEmailEditor.Text = loField.DefaultValue;
            loEmailEditor.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moUrlList.Add(poField.SchemaName, loEmailEditor);
        }

        /// <summary>
        /// Integer editor that can be left empty; its default value is set before the change
        /// handler is attached.
        /// </summary>
        private void CreateInteger(idms20.IField poField)
        {
            idms20.CFieldInteger loField = (idms20.CFieldInteger)poField;

            UltraNumericEditor loNumericControl = new UltraNumericEditor();
            loNumericControl.Name = poField.SchemaName;
            loNumericControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            // A blank prompt character shows unfilled mask positions as spaces.
            loNumericControl.PromptChar = ' ';
            // With the mask below, input allows an optional sign and at most nine digits. The
            // largest entry, 999999999, therefore stays within Int32 for Convert.ToInt32 in
            // SaveNumericValue.
            loNumericControl.NumericType = NumericType.Integer;

            // set initial display as "" string
            loNumericControl.MaskInput = "-nnnnnnnnn";

            // control must be empty if user does not insert input in this field
            loNumericControl.Nullable = true;

            // Being nullable lets an empty editor hold DBNull, which ValidateIntegerField and
            // SaveNumericValue test for.
            loNumericControl.Value = loField.DefaultValue;
            loNumericControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moIntegerList.Add(poField.SchemaName, loNumericControl);
        }

        /// <summary>
        /// Double editor whose mask takes its decimal places from the field's PrecisionValue. For
        /// example, a precision of 2 gives {double:-9.2}: up to nine integer digits and two
        /// decimals.
        /// </summary>
        private void CreateDecimal(idms20.IField poField)
        {
            idms20.CFieldDouble loField = (idms20.CFieldDouble)poField;

            UltraNumericEditor loNumericControl = new UltraNumericEditor();
            loNumericControl.Name = poField.SchemaName;
            loNumericControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            loNumericControl.PromptChar = ' ';
            loNumericControl.NumericType = NumericType.Double;

            // Raw display shows the bare value without mask literals.
            loNumericControl.MaskDisplayMode = MaskMode.Raw;

            // set display and data value precision based on the precision value
            loNumericControl.MaskInput = "{double:-9." + loField.PrecisionValue.ToString() + "}";

            loNumericControl.Value = loField.DefaultValue;
            loNumericControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moDecimalList.Add(poField.SchemaName, loNumericControl);
        }

        /// <summary>
        /// Currency editor with a fixed {double:-9.4} mask, allowing up to nine integer digits and
        /// four decimals whatever the field defines. The default value goes through
        /// Convert.ToDecimal before the handler is attached.
        /// </summary>
        private void CreateCurrency(idms20.IField poField)
        {
            idms20.CFieldCurrency loField = (idms20.CFieldCurrency)poField;

            UltraCurrencyEditor loCurrencyControl = new UltraCurrencyEditor();
            loCurrencyControl.Name = poField.SchemaName;
            loCurrencyControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            loCurrencyControl.PromptChar = ' ';
            // set display and data value precision

            //  fixed mask
            loCurrencyControl.MaskDisplayMode = MaskMode.Raw;
            loCurrencyControl.MaskInput = "{double:-9.4}";

            loCurrencyControl.Value = Convert.ToDecimal(loField.DefaultValue);
            loCurrencyControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moCurrencyList.Add(poField.SchemaName, loCurrencyControl);
        }

        /// <summary>
        /// Date-only editor using the {date} mask. The cast to CFieldDate throws
        /// InvalidCastException if the field is not a date field.
        /// </summary>
        private void CreateDate(idms20.IField poField)
        {
            idms20.CFieldDate loField = (idms20.CFieldDate)poField;

            UltraDateTimeEditor loControl = new UltraDateTimeEditor();
            loControl.Name = poField.SchemaName;
            loControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;

            loControl.TextRenderingMode = TextRenderingMode.GDIPlus;

            loControl.MaskInput = "{date}";

            // - show the spinner button to assist the user in data entry
            loControl.DropDownButtonDisplayStyle = ButtonDisplayStyle.Never;
            loControl.SpinButtonDisplayStyle = ButtonDisplayStyle.Always;

            loControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moDateList.Add(poField.SchemaName, loControl);
        }

        /// <summary>
        /// Time editor with the {time} mask; it shows a drop-down button and no spin buttons.
        /// </summary>
        private void CreateTime(idms20.IField poField)
        {
            idms20.CFieldTime loField = (idms20.CFieldTime)poField;

            UltraDateTimeEditor loControl = new UltraDateTimeEditor();
            loControl.Name = poField.SchemaName;
            loControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;

            loControl.MaskInput = "{time}";

            loControl.DropDownButtonDisplayStyle = ButtonDisplayStyle.Always;
            loControl.SpinButtonDisplayStyle = ButtonDisplayStyle.Never;

            loControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moTimeList.Add(poField.SchemaName, loControl);
        }

        /// <summary>
        /// Date and time in one editor masked as {date} {time}, with neither a drop-down nor spin
        /// buttons, so values are typed in.
        /// </summary>
        private void CreateDateTime(idms20.IField poField)
        {
            idms20.CFieldDateTime loField = (idms20.CFieldDateTime)poField;

            UltraDateTimeEditor loControl = new UltraDateTimeEditor();
            loControl.Name = poField.SchemaName;
            loControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;

            loControl.MaskInput = "{date} {time}";

            loControl.DropDownButtonDisplayStyle = ButtonDisplayStyle.Never;
            loControl.SpinButtonDisplayStyle = ButtonDisplayStyle.Never;

            loControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moDateTimeList.Add(poField.SchemaName, loControl);
        }

        /// <summary>
        /// Drop-down list with Yes at index 0 holding true and No at index 1 holding false.
        /// LoadYesNoValue selects by these indexes and SaveYesNoValue reads the boolean back, so
        /// the order must stay as it is.
        /// </summary>
        private void CreateYesNo(idms20.IField poField)
        {
            idms20.CFieldYesNo loField = (idms20.CFieldYesNo)poField;

            UltraComboEditor loControl = new UltraComboEditor();
            loControl.Name = poField.SchemaName;
            loControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            // DropDownList style blocks free text, so the value is Yes, No or nothing.
            loControl.DropDownStyle = DropDownStyle.DropDownList;

            loControl.Items.Add(true, StringRes.Yes);
            loControl.Items.Add(false, StringRes.No);

            // Combos report changes through SelectionChangeCommitted rather than ValueChanged.
            loControl.SelectionChangeCommitted += new EventHandler(RaiseDataChangedEvent);

            // Add the control into the dictionary
            moYesNoList.Add(poField.SchemaName, loControl);
        }

        /// <summary>
        /// Builds the picklist editor from the field's options. Multiple choice uses the tree-based
        /// combo with one node per option, keyed and titled by the option label. Single choice uses
        /// a combo whose items carry ListValue as data and ListLabel as text. In both cases the
        /// label is what gets matched on load.
        /// </summary>
        private void CreatePickListList(idms20.IField poField)
        {
            idms20.CFieldPicklist loField = (idms20.CFieldPicklist)poField;

            if (loField.AllowMultiSelect == true)
            {
                ucMultiSelectCombo loControl = new ucMultiSelectCombo();
                loControl.Name = poField.SchemaName;

                loControl.ValueChanged += new EventHandler(RaiseDataChangedEvent);

                // Options are read once, at creation; a change to the field's options shows only
                // after the editors are rebuilt.
                idms20.CListOptions loOptions = (idms20.CListOptions)loField.Options();

                for (int inxChoice = 0; inxChoice < loOptions.Count; inxChoice++)
                {
                    idms20.COption loOption = loOptions.Item(inxChoice);
                    // Each option becomes one node, and LoadPickListValue checks nodes by
                    // comparing their text with the stored values.
                    loControl.TreeView.Nodes.Add(loOption.ListLabel, loOption.ListLabel);
                }

                // Add the control into the dictionary
                moMultiPickListList.Add(poField.SchemaName, loControl);
            }
            else
            {
                UltraComboEditor loControl = new UltraComboEditor();
                loControl.Name = poField.SchemaName;
                loControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
                loControl.DropDownStyle = DropDownStyle.DropDownList;
                loControl.SelectionChangeCommitted += new EventHandler(RaiseDataChangedEvent);

                idms20.CListOptions loOptions = (idms20.CListOptions)loField.Options();

                for (int inxChoice = 0; inxChoice < loOptions.Count; inxChoice++)
                {
                    idms20.COption loOption = loOptions.Item(inxChoice);
                    // Saving stores the item's display text, the option label, not its ListValue
                    // data.
                    loControl.Items.Add(loOption.ListValue, loOption.ListLabel);
                }

                // Add the control into the dictionary
                moSinglePickListList.Add(poField.SchemaName, loControl);
            }
        }

        /// <summary>
        /// Fills a drop-down list with the items of the referenced entity type, fetched once here.
        /// Items added to that type later appear only after the editors are rebuilt.
        /// </summary>
        private void CreateLookup(idms20.IField poField)
        {
            idms20.CFieldLookup loField = (idms20.CFieldLookup)poField;

            UltraComboEditor loControl = new UltraComboEditor();
            loControl.Name = poField.SchemaName;
            loControl.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            loControl.DropDownStyle = DropDownStyle.DropDownList;

            // store referenced entity type code as tag for future use 
            // while fetching selected item
            loControl.Tag = loField.ReferencedEntityTypeCode;

            loControl.SelectionChangeCommitted += new EventHandler(RaiseDataChangedEvent);

            // One fetch per lookup field, each time the controls are created.
            SelectedItems loSelectedEntityItems = moDataFetcher.FetchLookupFieldValues(loField.ReferencedEntityTypeCode);

            foreach (UIEntityItem loEntityItem in loSelectedEntityItems)
            {
                // The data value is the entity item id and the text is its name. SaveLookupValue
                // casts this data value to int, and LoadLookupValue finds items by it.
                loControl.Items.Add(loEntityItem.EntityItemID, loEntityItem.EntityItemIDName);
            }

            // Add the control into the dictionary
            moLookupList.Add(poField.SchemaName, loControl);
        }
        #endregion -------------------- DISPLAY /LOAD / CREATE CONTROLS ZONE

        #region -------------------- VALIDATION ZONE

        /// <summary>
        /// Checks fields in list order and stops at the first one that fails. Each check shows its
        /// own message box, so the user sees at most one message per save. An exception is reported
        /// and gives false.
        /// </summary>
        private bool ValidateUserInput(idms20.CFieldValueList poFieldValues)
        {
            bool blnRtrnValue = true; ;
            try
            {
                // Go through each field string
                // Go to appropriate list dictionary to fetch the specific control
                // Perform the validation
                foreach (idms20.IFieldValue oFieldValue in poFieldValues)
                {
                    if (blnRtrnValue == false)
                    {
                        break;
                    }

                    // The type is read from the value, but each validator then looks up the field
                    // definition in moEntity, so the list must belong to the loaded entity type.
                    switch (oFieldValue.FieldType)
                    {
                        case idms20.DBFieldTypeEnum.igftDate:
                        case idms20.DBFieldTypeEnum.igftTime:
                        case idms20.DBFieldTypeEnum.igftDateTime:
                            // One validator serves all three date and time types and picks the
                            // dictionary from the field's own type.
                            blnRtrnValue = ValidateDateTimeField(oFieldValue.SchemaName);
                            break;

                        case idms20.DBFieldTypeEnum.igftInteger:
                            blnRtrnValue = ValidateIntegerField(oFieldValue.SchemaName);
                            break;

                        case idms20.DBFieldTypeEnum.igftCurrency:
                            blnRtrnValue = ValidateCurrencyField(oFieldValue.SchemaName);
                            break;

                        case idms20.DBFieldTypeEnum.igftDouble:
                            blnRtrnValue = ValidateDoubleField(oFieldValue.SchemaName);
                            break;

                        case idms20.DBFieldTypeEnum.igftSmallText:
                        case idms20.DBFieldTypeEnum.igftLargeText:
                            blnRtrnValue = ValidateTextField(oFieldValue.SchemaName);
                            break;

                        case idms20.DBFieldTypeEnum.igftLookup:
                            blnRtrnValue = ValidateLookupField(oFieldValue.SchemaName);
                            break;

                        case idms20.DBFieldTypeEnum.igftPicklist:
                            blnRtrnValue = ValidatePickListField(oFieldValue.SchemaName);
                            break;

                        case idms20.DBFieldTypeEnum.igftYesNo:
                            blnRtrnValue = ValidateYesNoField(oFieldValue.SchemaName);
                            break;

                        // No editor, so nothing to check.
                        case idms20.DBFieldTypeEnum.igftForeignAttributeValue:
                        case idms20.DBFieldTypeEnum.igftBinary:
                        case idms20.DBFieldTypeEnum.igftPerson:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure counts as invalid, so Save writes nothing for this call.
                lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loException);
                blnRtrnValue = false;
            }

            return blnRtrnValue;
        }

        /// <summary>
        /// Text check for small and large text fields. It returns false, after a message naming the
        /// field, only when the field is required and its editor reads as empty; otherwise it
        /// returns true.
        /// </summary>
        private bool ValidateTextField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            string loText = string.Empty;
            UltraTextEditor loControl = null;
            UltraFormattedTextEditor loEmailControl = null;

            // The field definition is looked up by the same schema name that keys the
            // dictionaries.
            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);

            switch (loField.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftSmallText:
                    
                    // Formatted editors are read through Value.ToString(), and plain text boxes
                    // through Text.
                    if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Email))
                    {
                        loEmailControl = moEmailList[psFieldSchemaName];
                        loText = loEmailControl.Value.ToString();
                    }
                    else if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Url))
                    {
                        loEmailControl = moUrlList[psFieldSchemaName];
                        loText = loEmailControl.Value.ToString();
                    }
                    else
                    {
                        idms20.CFieldSmallText loTextField = (idms20.CFieldSmallText)loField;

                        //Don't do anything for auto-generate fields.
                        if (loTextField.AutoGenerate == true)
                        {
                            return true;
                        }

                        loControl = moTextList[psFieldSchemaName];
                        loText = loControl.Text;
                    }
                    break;

                case idms20.DBFieldTypeEnum.igftLargeText:
                    loControl = moMemoList[psFieldSchemaName];
                    loText = loControl.Text;
                    break;
            }

            // Validate for required field
            if (string.IsNullOrEmpty(loText) && loField.IsRequired == true)
            {
                // IsNullOrEmpty treats a text made only of spaces as filled, so a required field
                // holding two spaces passes.
                MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                blnRtrnValue = false;
                return blnRtrnValue;
            }
          
            return blnRtrnValue;
        }

        private bool ValidateIntegerField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            UltraNumericEditor loControl = null;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);
            loControl = moIntegerList[psFieldSchemaName];
            
            // Don't do anything for auto-generate fields.
            idms20.CFieldInteger loIntegerField = (idms20.CFieldInteger)loField;
            if (loIntegerField.AutoGenerate == true)
            {
                return true;
            }

            // Validate for required field
            if (loControl.Value == System.DBNull.Value && 
                loField.IsRequired == true)
            {
                MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                blnRtrnValue = false;
                return blnRtrnValue;
            }

            return blnRtrnValue;
        }

        /// <summary>
        /// Required check for decimal editors, comparing the editor value with DBNull.Value as for
        /// integers.
        /// </summary>
        private bool ValidateDoubleField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            UltraNumericEditor loControl = null;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);
            loControl = moDecimalList[psFieldSchemaName];

            // Validate for required field
            if (loControl.Value == System.DBNull.Value && 
                loField.IsRequired == true)
            {
                MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                blnRtrnValue = false;
                return blnRtrnValue;
            }

            return blnRtrnValue;
        }

        private bool ValidateCurrencyField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);

            blnRtrnValue = true;
            return blnRtrnValue;
        }

        /// <summary>
        /// An empty date, time or date-time editor holds null, which fails a required field.
        /// </summary>
        private bool ValidateDateTimeField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            UltraDateTimeEditor loControl = null;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);
            switch (loField.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftDate:
                    loControl = moDateList[psFieldSchemaName];
                    break;
                case idms20.DBFieldTypeEnum.igftDateTime:
                    loControl = moDateTimeList[psFieldSchemaName];
                    break;
                case idms20.DBFieldTypeEnum.igftTime:
                    loControl = moTimeList[psFieldSchemaName];
                    break;
            }

            // Validate for required field
            if (loControl.Value == null && loField.IsRequired == true)
            {
                MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                blnRtrnValue = false;
                return blnRtrnValue;
            }

            return blnRtrnValue;
        }

        /// <summary>
        /// SelectedIndex -1 means neither Yes nor No is chosen.
        /// </summary>
        private bool ValidateYesNoField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);
            UltraComboEditor loControl = moYesNoList[psFieldSchemaName];

            // Validate for required field
            if (loControl.SelectedIndex == -1 && loField.IsRequired == true)
            {
                MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                blnRtrnValue = false;
                return blnRtrnValue;
            }

            return blnRtrnValue;
        }

        /// <summary>
        /// A required picklist fails when nothing is chosen: for multiple choice, the trimmed text
        /// of the combo's box is empty; for single choice, no item is selected. A picklist that is
        /// not required passes without its editor being read.
        /// </summary>
        private bool ValidatePickListField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            idms20.CFieldPicklist loField = (idms20.CFieldPicklist)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);

            if (loField.IsRequired == true)
            {
                if (loField.AllowMultiSelect == true)
                {
                    // Trim makes a box holding only spaces count as empty.
                    string lsValue = moMultiPickListList[psFieldSchemaName].TextBox.Text.Trim();
                    if (string.IsNullOrEmpty(lsValue))
                    {
                        MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        blnRtrnValue = false;
                        return blnRtrnValue;
                    }
                }
                else
                {
                    UltraComboEditor loControl = moSinglePickListList[psFieldSchemaName];

                    if (loControl.SelectedIndex == -1)
                    {
                        MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        blnRtrnValue = false;
                        return blnRtrnValue;
                    }
                }
            }

            return blnRtrnValue;
        }

        /// <summary>
        /// With no item selected, a required lookup fails.
        /// </summary>
        private bool ValidateLookupField(string psFieldSchemaName)
        {
            bool blnRtrnValue = true;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(psFieldSchemaName);
            UltraComboEditor loControl = moLookupList[psFieldSchemaName];

            // Validate for required field
            if (loControl.SelectedIndex == -1 && loField.IsRequired == true)
            {
                MessageBox.Show(Global.R1(StringRes.FieldCannotBeBlank1, loField.FieldName), Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                blnRtrnValue = false;
                return blnRtrnValue;
            }

            return blnRtrnValue;
        }

        #endregion -------------------- VALIDATION ZONE

        #region -------------------- SAVE / STORE / LOAD DATA ZONE

        private void SaveTextValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CStringValue loValue = null;
            
            UltraTextEditor loControl = null;
            UltraFormattedTextEditor loEmailControl = null;

            // Check user Input - not required 
            // --> index value can be a blank string (empty string)
            if (ValidateTextField(poFieldValue.SchemaName) == false)
            {
                // This check repeats ValidateTextField; after Save has validated, it passes.
                // Called on its own, a failure here would show the message again and leave the
                // value untouched.
                return;
            }
            
            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);
            loValue = (idms20.CStringValue)poFieldValue;
            
            switch (poFieldValue.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftSmallText:

                    idms20.CFieldSmallText loTextField = (idms20.CFieldSmallText)loField;
                    
                    if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Email))
                    {
                        loEmailControl = moEmailList[poFieldValue.SchemaName];
                        // Formatted editors are read through Text here, while validation read them
                        // through Value.
                        loValue.Value = loEmailControl.Text;
                    }
                    else if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Url))
                    {
                        loEmailControl = moUrlList[poFieldValue.SchemaName];
                        loValue.Value = loEmailControl.Text;
                    }
                    else
                    {
                        loControl = moTextList[poFieldValue.SchemaName];
                        
                        // A normal field takes the text as it is, including an empty string.
                        if (loTextField.AutoGenerate == false)
                        {
                            loValue.Value = loControl.Text;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(loControl.Text) == false)
                            {
                                loValue.Value = loControl.Text;
                            }
                        }
                    }
                    break;

                case idms20.DBFieldTypeEnum.igftLargeText:
                    loControl = moMemoList[poFieldValue.SchemaName];
                    
                    // Large text is copied as it is, empty or not.
                    loValue.Value = loControl.Text;
                    break;
            }
        }

        /// <summary>
        /// A null editor value marks the field value as null; otherwise the editor's DateTime is
        /// stored. A cleared editor therefore writes no date.
        /// </summary>
        private void SaveDateTimeValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CDateValue loFieldValue = null;
            idms20.CTimeValue loTimeValue = null;
            idms20.CDateTimeValue loDateTimeValue = null;

            UltraDateTimeEditor loControl = null;
           
            switch (poFieldValue.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftDate:
                    loControl = moDateList[poFieldValue.SchemaName];
                    loFieldValue = (idms20.CDateValue)poFieldValue;
                    // Null here is the empty state that ClearDateTimeControl and LoadDateTimeValue
                    // leave behind.
                    if (loControl.Value == null)
                    {
                        loFieldValue.IsNullValue = true;
                    }
                    else
                    {
                        loFieldValue.Value = loControl.DateTime;
                    }
                    break;

                case idms20.DBFieldTypeEnum.igftTime:
                    loControl = moTimeList[poFieldValue.SchemaName];
                    loTimeValue = (idms20.CTimeValue)poFieldValue;
                    if (loControl.Value == null)
                    {
                        loTimeValue.IsNullValue = true;
                    }
                    else
                    {
                        loTimeValue.Value = loControl.DateTime;
                    }
                    break;
                
                case idms20.DBFieldTypeEnum.igftDateTime:
                    loControl = moDateTimeList[poFieldValue.SchemaName];
                    loDateTimeValue = (idms20.CDateTimeValue)poFieldValue;
                    if (loControl.Value == null)
                    {
                        loDateTimeValue.IsNullValue = true;
                    }
                    else
                    {
                        loDateTimeValue.Value = loControl.DateTime;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stores the editor value converted with Convert.ToDecimal.
        /// </summary>
        private void SaveCurrencyValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CCurrencyValue loFieldValue = null;
            UltraCurrencyEditor loControl = null;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);
            loFieldValue = (idms20.CCurrencyValue)poFieldValue;
            loControl = moCurrencyList[poFieldValue.SchemaName];

            loFieldValue.Value = Convert.ToDecimal(loControl.Value);
        }

        private void SaveNumericValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CIntegerValue loValue1 = null;
            idms20.CDoubleValue loValue2 = null;

            UltraNumericEditor loControl = null;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            switch (poFieldValue.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftDouble:
                    loControl = moDecimalList[poFieldValue.SchemaName];
                    loValue2 = (idms20.CDoubleValue)poFieldValue;
                    loValue2.Value = Convert.ToDouble(loControl.Value);
                    break;

                case idms20.DBFieldTypeEnum.igftInteger:
                    loControl = moIntegerList[poFieldValue.SchemaName];
                    loValue1 = (idms20.CIntegerValue)poFieldValue;
                    // DBNull is the empty state of the nullable integer editor, set on load for
                    // null values.
                    if (loControl.Value == System.DBNull.Value)
                    {
                        loValue1.IsNullValue = true;
                    }
                    else
                    {
                        loValue1.Value = Convert.ToInt32(loControl.Value);
                    }
                    break;
            }
        }

        private void SaveYesNoValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CYesNoValue loValue = null;
            UltraComboEditor loControl = null;

            loControl = moYesNoList[poFieldValue.SchemaName];

            loValue = (idms20.CYesNoValue)poFieldValue;
            // An empty selection (allowed for a field that is not required) leaves the value unset.
            if (loControl.SelectedItem != null)
            {
                loValue.Value = Convert.ToBoolean(loControl.SelectedItem.DataValue);
            }
        }

        /// <summary>
        /// Multiple choice stores the combo box's text as one string, or null when it is empty.
        /// Single choice stores the selected item's display text (the option label), or null when
        /// nothing is selected.
        /// </summary>
        private void SavePickListValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CFieldPicklist loField = (idms20.CFieldPicklist)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);
            idms20.CPickListValue loValue = (idms20.CPickListValue)poFieldValue;

            if (loField.AllowMultiSelect == true)
            {
                string lsValue = moMultiPickListList[poFieldValue.SchemaName].TextBox.Text;

                if (string.IsNullOrEmpty(lsValue))
                {
                    loValue.IsNullValue = true;
                }
                else
                {
                    loValue.Value = lsValue;
                }
            }
            else
            {
                UltraComboEditor loControl = moSinglePickListList[poFieldValue.SchemaName];

                if (loControl.SelectedItem == null)
                {
                    loValue.IsNullValue = true;
                }
                else
                {
                    loValue.Value = loControl.SelectedItem.DisplayText;
                }
            }
        }

        /// <summary>
        /// Builds an entity proxy from the referenced type code in Tag and the selected item's id,
        /// so the stored value points at that entity item. With no selection, the value is marked
        /// null.
        /// </summary>
        private void SaveLookupValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CLookupValue loValue = (idms20.CLookupValue)poFieldValue;
            UltraComboEditor loControl = moLookupList[poFieldValue.SchemaName];

            if (loControl.SelectedItem == null)
            {
                loValue.IsNullValue = true;
            }
            else
            {
                // A new proxy object is created on every save.
                idms20.CEntityProxy loEntityProxy = new idms20.CEntityProxyClass();

                // Both casts expect int, as set in CreateLookup; any other type there would throw
                // here.
                loEntityProxy.EntityTypeCode = (int)loControl.Tag;
                loEntityProxy.EntityID = (int)loControl.SelectedItem.DataValue;

                loValue.Value = loEntityProxy;
            }
        }

        /// <summary>
        /// Empties each text editor in the dictionary; used for both plain and memo editors.
        /// </summary>
        private void ClearTextControl(Dictionary<string, UltraTextEditor> poTextList)
        {
            // Single text controls - varchar 
            if (poTextList.Count > 0)
            {
                foreach (KeyValuePair<string, UltraTextEditor> loControl in poTextList)
                {
                    loControl.Value.Clear();
                }
            }
        }

        /// <summary>
        /// Formatted email and URL editors are emptied with ResetText.
        /// </summary>
        private void ClearFormattedTextEditor(Dictionary<string, UltraFormattedTextEditor> poTextList)
        {
            // Single text controls - varchar 
            if (poTextList.Count > 0)
            {
                foreach (KeyValuePair<string, UltraFormattedTextEditor> loControl in poTextList)
                {
                    loControl.Value.ResetText();
                }
            }
        }

        /// <summary>
        /// Date, numeric and currency editors are all cleared through ResetValue, one helper per
        /// editor family.
        /// </summary>
        private void ClearDateTimeControl(Dictionary<string, UltraDateTimeEditor> poDateTimeList)
        {
            if (poDateTimeList.Count > 0)
            {
                foreach (KeyValuePair<string, UltraDateTimeEditor> loControl in poDateTimeList)
                {
                    loControl.Value.ResetValue();
                }
            }
        }

        private void ClearNumericControl(Dictionary<string, UltraNumericEditor> poNumericList)
        {
            if (poNumericList.Count > 0)
            {
                foreach (KeyValuePair<string, UltraNumericEditor> loControl in poNumericList)
                {
                    loControl.Value.ResetValue();
                }
            }
        }

        private void ClearCurrencyControl(Dictionary<string, UltraCurrencyEditor> poCurrencyList)
        {
            if (poCurrencyList.Count > 0)
            {
                foreach (KeyValuePair<string, UltraCurrencyEditor> loControl in poCurrencyList)
                {
                    loControl.Value.ResetValue();
                }
            }
        }

        /// <summary>
        /// SelectedIndex -1 removes the selection, the same empty state that validation and saving
        /// test for.
        /// </summary>
        private void ClearComboControl(Dictionary<string, UltraComboEditor> poComboList)
        {
            if (poComboList.Count > 0)
            {
                foreach (KeyValuePair<string, UltraComboEditor> loControl in poComboList)
                {
                    loControl.Value.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Unchecks every option node of each multiple-choice combo. mbInternalChange is true while
        /// each combo's nodes change and false again afterwards.
        /// </summary>
        private void ClearMultiValueList(Dictionary<string, ucMultiSelectCombo> poMultiValueList)
        {
            // Multi value picklist
            if (poMultiValueList.Count > 0)
            {
                UltraTree loControl;

                foreach (KeyValuePair<string, ucMultiSelectCombo> loControl_loopVariable in poMultiValueList)
                {
                    loControl = loControl_loopVariable.Value.TreeView;
                    mbInternalChange = true;
                    for (int inxChoice = 0; inxChoice < loControl.Nodes.Count; inxChoice++)
                    {
                        loControl.Nodes[inxChoice].CheckedState = System.Windows.Forms.CheckState.Unchecked;
                    }
                    mbInternalChange = false;
                }
            }
        }

        /// <summary>
        /// Sends each field value to the loader for its type. An exception stops the loop, so
        /// fields after the failing one keep their previous contents. The error is shown and not
        /// rethrown.
        /// </summary>
        private void LoadFieldValueInControls(idms20.CFieldValueList poFieldValueList)
        {
            try
            {
                // Values without an editor in the matching dictionary throw at the indexer and end
                // the loop.
                foreach (idms20.IFieldValue oFieldValue in poFieldValueList)
                {
                    switch (oFieldValue.FieldType)
                    {
                        case idms20.DBFieldTypeEnum.igftDate:
                        case idms20.DBFieldTypeEnum.igftTime:
                        case idms20.DBFieldTypeEnum.igftDateTime:
                            LoadDateTimeValue(oFieldValue);
                            break;

                        case idms20.DBFieldTypeEnum.igftInteger:
                        case idms20.DBFieldTypeEnum.igftDouble:
                            LoadNumericValue(oFieldValue);
                            break;

                        case idms20.DBFieldTypeEnum.igftCurrency:
                            LoadCurrencyValue(oFieldValue);
                            break;

                        case idms20.DBFieldTypeEnum.igftSmallText:
                        case idms20.DBFieldTypeEnum.igftLargeText:
                            LoadTextValue(oFieldValue);
                            break;

                        case idms20.DBFieldTypeEnum.igftLookup:
                            LoadLookupValue(oFieldValue);
                            break;

                        case idms20.DBFieldTypeEnum.igftPicklist:
                            LoadPickListValue(oFieldValue);
                            break;

                        case idms20.DBFieldTypeEnum.igftYesNo:
                            LoadYesNoValue(oFieldValue);
                            break;

                        case idms20.DBFieldTypeEnum.igftForeignAttributeValue:
                        case idms20.DBFieldTypeEnum.igftBinary:
                        case idms20.DBFieldTypeEnum.igftPerson:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                lanromexException loException = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loException);
            }
        }

        /// <summary>
        /// Puts the stored string into the matching text editor and sets ReadOnly. In New mode, a
        /// field the user may not enter data into is locked; in Existing mode, a field the user may
        /// not modify is locked. The same rule is repeated in every loader below.
        /// </summary>
        private void LoadTextValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CStringValue loValue = null;

            UltraTextEditor loControl = null;
            UltraFormattedTextEditor loEmailControl = null;

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            loValue = (idms20.CStringValue)poFieldValue;

            switch (poFieldValue.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftSmallText:

                    if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Email))
                    {
                        loEmailControl = moEmailList[poFieldValue.SchemaName];
                        // Formatted editors take the string through Value, and plain ones through
                        // Text.
                        loEmailControl.Value = loValue.Value;
                        if (meIndexingMode == IndexingMode.New)
                        {
                            loEmailControl.ReadOnly = !loField.CanEnterData;
                        }
                        else
                        {
                            loEmailControl.ReadOnly = !loField.CanModifyData;
                        }
                    }
                    else if (loField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Url))
                    {
                        loEmailControl = moUrlList[poFieldValue.SchemaName];
                        loEmailControl.Value = loValue.Value;
                        if (meIndexingMode == IndexingMode.New)
                        {
                            loEmailControl.ReadOnly = !loField.CanEnterData;
                        }
                        else
                        {
                            loEmailControl.ReadOnly = !loField.CanModifyData;
                        }
                    }
                    else
                    {
                        loControl = moTextList[poFieldValue.SchemaName];
                        loControl.Text = loValue.Value;
                        if (meIndexingMode == IndexingMode.New)
                        {
                            loControl.ReadOnly = !loField.CanEnterData;
                        }
                        else
                        {
                            loControl.ReadOnly = !loField.CanModifyData;
                        }
                    }
                    break;

                case idms20.DBFieldTypeEnum.igftLargeText:
                    loControl = moMemoList[poFieldValue.SchemaName];
                    loControl.Text = loValue.Value;
                    if (meIndexingMode == IndexingMode.New)
                    {
                        loControl.ReadOnly = !loField.CanEnterData;
                    }
                    else
                    {
                        loControl.ReadOnly = !loField.CanModifyData;
                    }
                    break;
            }
        }

        /// <summary>
        /// A null stored value empties the editor; otherwise its DateTime is set. ReadOnly follows
        /// the mode rule after the switch, which relies on the switch having assigned loControl.
        /// </summary>
        private void LoadDateTimeValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CDateValue loFieldValue = null;
            idms20.CTimeValue loTimeValue = null;
            idms20.CDateTimeValue loDateTimeValue = null;

            UltraDateTimeEditor loControl = null;

            switch (poFieldValue.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftDate:
                    loControl = moDateList[poFieldValue.SchemaName];
                    loFieldValue = (idms20.CDateValue)poFieldValue;
                    if (loFieldValue.IsNullValue)
                    {
                        // Null shows an empty editor, which SaveDateTimeValue turns back into a
                        // null value.
                        loControl.Value = null;
                    }
                    else
                    {
                        loControl.DateTime = loFieldValue.Value;
                    }
                    break;

                case idms20.DBFieldTypeEnum.igftTime:
                    loControl = moTimeList[poFieldValue.SchemaName];
                    loTimeValue = (idms20.CTimeValue)poFieldValue;
                    if (loTimeValue.IsNullValue)
                    {
                        loControl.Value = null;
                    }
                    else
                    {
                        loControl.DateTime = loTimeValue.Value;
                    }
                    break;

                case idms20.DBFieldTypeEnum.igftDateTime:
                    loControl = moDateTimeList[poFieldValue.SchemaName];
                    loDateTimeValue = (idms20.CDateTimeValue)poFieldValue;
                    if (loDateTimeValue.IsNullValue)
                    {
                        loControl.Value = null;
                    }
                    else
                    {
                        loControl.DateTime = loDateTimeValue.Value;
                    }
                    break;
            }

            // The field definition is needed only for the permission flags used below.
            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            if (meIndexingMode == IndexingMode.New)
            {
                loControl.ReadOnly = !loField.CanEnterData;
            }
            else
            {
                loControl.ReadOnly = !loField.CanModifyData;
            }
        }

        /// <summary>
        /// A null stored currency is shown as 0 rather than as empty, so saving it afterwards
        /// writes 0 instead of null.
        /// </summary>
        private void LoadCurrencyValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CCurrencyValue loFieldValue = null;
            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            loFieldValue = (idms20.CCurrencyValue)poFieldValue;

            UltraCurrencyEditor loControl = null;

            loControl = moCurrencyList[poFieldValue.SchemaName];

            if (loFieldValue.IsNullValue)
            {
                loControl.Value = new decimal(0);
            }
            else
            {
                loControl.Value = Convert.ToDecimal(loFieldValue.Value);
            }

            if (meIndexingMode == IndexingMode.New)
            {
                loControl.ReadOnly = !loField.CanEnterData;
            }
            else
            {
                loControl.ReadOnly = !loField.CanModifyData;
            }
        }

        /// <summary>
        /// Null doubles are shown as 0, while null integers become DBNull so the nullable editor
        /// shows empty. On save, the integer round-trips as null, while the double is written as 0.
        /// </summary>
        private void LoadNumericValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CIntegerValue loValue1 = null;
            idms20.CDoubleValue loValue2 = null;
            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            UltraNumericEditor loControl = null;

            switch (poFieldValue.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftDouble:
                    loValue2 = (idms20.CDoubleValue)poFieldValue;
                    loControl = moDecimalList[poFieldValue.SchemaName];
                    if (loValue2.IsNullValue)
                    {
                        loControl.Value = 0;
                    }
                    else
                    {
                        loControl.Value = Convert.ToDouble(loValue2.Value);
                    }
                    break;

                case idms20.DBFieldTypeEnum.igftInteger:
                    loControl = moIntegerList[poFieldValue.SchemaName];
                    loValue1 = (idms20.CIntegerValue)poFieldValue;
                    if (loValue1.IsNullValue)
                    {
                        loControl.Value = System.DBNull.Value;
                    }
                    else
                    {
                        loControl.Value = loValue1.Value;
                    }
                    break;
            }

            if (meIndexingMode == IndexingMode.New)
            {
                loControl.ReadOnly = !loField.CanEnterData;
            }
            else
            {
                loControl.ReadOnly = !loField.CanModifyData;
            }
        }

        /// <summary>
        /// True selects index 0 (Yes), false selects index 1 (No), and null clears the selection.
        /// This depends on the item order set in CreateYesNo.
        /// </summary>
        private void LoadYesNoValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CYesNoValue loValue = null;
            UltraComboEditor loControl = null;

            loControl = moYesNoList[poFieldValue.SchemaName];

            loValue = (idms20.CYesNoValue)poFieldValue;

            if (poFieldValue.IsNullValue)
            {
                loControl.SelectedIndex = -1;
            }
            else
            {
                if (loValue.Value)
                {
                    loControl.SelectedIndex = 0;
                }
                else
                {
                    loControl.SelectedIndex = 1;
                }
            }

            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            if (meIndexingMode == IndexingMode.New)
            {
                loControl.ReadOnly = !loField.CanEnterData;
            }
            else
            {
                loControl.ReadOnly = !loField.CanModifyData;
            }
        }

        /// <summary>
        /// Selects the combo item whose data value equals the stored entity id; a null value clears
        /// the selection.
        /// </summary>
        private void LoadLookupValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CLookupValue loValue = (idms20.CLookupValue)poFieldValue;

            UltraComboEditor loControl = null;

            loControl = moLookupList[poFieldValue.SchemaName];

            //  replicate values in selected lookup combo box
            if (loValue.IsNullValue == true)
            {
                loControl.SelectedIndex = -1;
            }
            else
            {
                // The search uses the id that CreateLookup stored as each item's data value.
                Infragistics.Win.ValueListItem voLookupSelectedValue = loControl.Items.ValueList.FindByDataValue(loValue.Value.EntityID);
                // If no item carries the stored id, the selection is cleared.
                if (voLookupSelectedValue != null)
                {
                    loControl.SelectedItem = voLookupSelectedValue;
                }
                else
                {
                    loControl.SelectedIndex = -1;
                }
            }
            
            idms20.IField loField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            if (meIndexingMode == IndexingMode.New)
            {
                loControl.ReadOnly = !loField.CanEnterData;
            }
            else
            {
                loControl.ReadOnly = !loField.CanModifyData;
            }
        }

        /// <summary>
        /// For multiple choice, all nodes are unchecked first, then each comma-separated stored
        /// value checks the first node whose text matches it, ignoring case. For example,
        /// "red,Blue" checks the nodes Red and Blue. The pieces are compared as split, without
        /// trimming. Access is set through Enabled for the tree and through ReadOnly for the
        /// single-choice combo.
        /// </summary>
        private void LoadPickListValue(idms20.IFieldValue poFieldValue)
        {
            idms20.CPickListValue loValue = (idms20.CPickListValue)poFieldValue;
            idms20.CFieldPicklist loField = (idms20.CFieldPicklist)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);

            //  different method of loading if multi select handling
            if (loField.AllowMultiSelect == true)
            {
                UltraTree loControl = moMultiPickListList[poFieldValue.SchemaName].TreeView;

                // reset the selection in controls
                foreach (UltraTreeNode loResetNode in loControl.Nodes)
                {
                    // Unchecked before matching, so nodes checked by an earlier load do not stay
                    // checked.
                    loResetNode.CheckedState = System.Windows.Forms.CheckState.Unchecked;
                }

                // If NULL is the data value then there is nothing to set
                if (loValue.IsNullValue == false)
                {
                    string lsValue = loValue.Value;
                    // Stored values that match no node are skipped.
                    string[] opValoArr = lsValue.Split(',');
                    mbInternalChange = true;

                    //    values are set in check boxes
                    foreach (string opVal in opValoArr)
                    {
                        foreach (UltraTreeNode loNode in loControl.Nodes)
                        {
                            // The third argument makes the comparison ignore case.
                            if (string.Compare(opVal, loNode.Text, true) == 0)
                            {
                                loNode.CheckedState = System.Windows.Forms.CheckState.Checked;
                                // Only the first matching node is checked for each value.
                                break;
                            }
                        }
                    }

                    mbInternalChange = false;
                }

                {
                    if (meIndexingMode == IndexingMode.New)
                    {
                        // The tree is disabled rather than made read-only when the user lacks the
                        // right.
                        loControl.Enabled = loField.CanEnterData;
                    }
                    else
                    {
                        loControl.Enabled = loField.CanModifyData;
                    }
                }
            }
            else
            {
                UltraComboEditor loControl = null;

                loControl = moSinglePickListList[poFieldValue.SchemaName];

                if (loValue.IsNullValue == true)
                {
                    loControl.SelectedIndex = -1;
                }
                else
                {
                    // For example, ";Red;" is trimmed to "Red", and the item whose text is exactly
                    // Red becomes selected.
                    var lsValue = loValue.Value;
                    if (string.IsNullOrEmpty(lsValue) == true)
                    {
                        loControl.SelectedIndex = -1;
                    }
                    else
                    {
                        // Remove leading and trailing ";" from the string
                        lsValue = lsValue.Trim(new char[] { ';' });

                        // FindStringExact returns -1 when no item matches, which clears the selection.
                        int loComboSelectedIndex = loControl.FindStringExact(lsValue);
                        loControl.SelectedIndex = loComboSelectedIndex;
                    }
                }

                {
                    // The definition is fetched again as IField for its permission flags.
                    idms20.IField loPickField = (idms20.IField)moEntity.Attributes.GetAttributeBySchemaName(poFieldValue.SchemaName);
                    if (meIndexingMode == IndexingMode.New)
                    {
                        loControl.ReadOnly = !loPickField.CanEnterData;
                    }
                    else
                    {
                        loControl.ReadOnly = !loPickField.CanModifyData;
                    }
                }
            }
        }
        #endregion -------------------- SAVE / STORE ZONE

        #region -------------------- TOOLTIP ZONE

        /// <summary>
        /// Builds a tool tip whose text is the field's validation rules and whose title is the
        /// field description. Yes/no fields get an empty rule text, but their tip is still attached
        /// with the description.
        /// </summary>
        private void SetToolTip(System.Windows.Forms.Control poControl, idms20.IField poField)
        {
            string lsGeneral = poField.Description;
            string lsValRule = string.Empty;

            switch (poField.FieldType)
            {
                case idms20.DBFieldTypeEnum.igftDate:
                    lsValRule = GenerateDateFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftDateTime:
                    lsValRule = GenerateDateTimeFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftCurrency:
                    lsValRule = GenerateCurrencyFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftDouble:
                    lsValRule = GenerateDoubleFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftInteger:
                    lsValRule = GenerateIntegerFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftLargeText:
                    lsValRule = GenerateLargeTextFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftLookup:
                    lsValRule = GenerateLookupFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftPicklist:
                    lsValRule = GeneratePickListFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftSmallText:
                    lsValRule = GenerateSmallTextFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftTime:
                    lsValRule = GenerateTimeFieldToolTip(poField);
                    break;

                case idms20.DBFieldTypeEnum.igftForeignAttributeValue:
                case idms20.DBFieldTypeEnum.igftBinary:
                case idms20.DBFieldTypeEnum.igftPerson:
                case idms20.DBFieldTypeEnum.igftYesNo:
                    break;
            }

            // The final argument enables the tip for this control.
            moToolTipMgr.SetUltraToolTip(poControl, new UltraToolTipInfo(lsValRule,
                Infragistics.Win.ToolTipImage.Info, lsGeneral,
                Infragistics.Win.DefaultableBoolean.True));
        }

        /// <summary>
        /// Joins up to three clauses (required, length and unique) into one sentence: the first
        /// clause present starts it, and later ones are appended with "and". For example, a
        /// required field with length 2 to 10 that must be unique gives "The value for this field
        /// must not be empty and number of characters must be between 2 and 10 and must not be
        /// duplicate".
        /// </summary>
        private string GenerateSmallTextFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldSmallText loField = (idms20.CFieldSmallText)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            // The length clause depends on which of MinLengthSet and MaxLengthSet are true; with
            // neither, no length clause is added.
            if (loField.MinLengthSet == true && loField.MaxLengthSet == false)
            {
                // An empty builder means no earlier clause, so the full opening sentence is used.
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The number of characters in this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and number of characters must not be less than ");
                }

                loToolTip.Append(loField.MinLength.ToString());
            }
            else if (loField.MinLengthSet == false && loField.MaxLengthSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The number of characters in this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and number of characters must not be more than ");
                }

                loToolTip.Append(loField.MaxLength.ToString());
            }
            else if (loField.MinLengthSet == true && loField.MaxLengthSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The number of characters in this field must be between ");
                    loToolTip.Append(loField.MinLength.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxLength.ToString());
                }
                else
                {
                    loToolTip.Append(" and number of characters must be between ");
                    loToolTip.Append(loField.MinLength.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxLength.ToString());
                }
            }

            if (loField.IsUnique == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be duplicate");
                }
                else
                {
                    loToolTip.Append(" and must not be duplicate");
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Same required and length clauses as for small text; uniqueness is not mentioned for
        /// large text.
        /// </summary>
        private string GenerateLargeTextFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldLargeText loField = (idms20.CFieldLargeText)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            if (loField.MinLengthSet == true && loField.MaxLengthSet == false)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The number of characters in this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and number of characters must not be less than ");
                }

                loToolTip.Append(loField.MinLength.ToString());
            }
            else if (loField.MinLengthSet == false && loField.MaxLengthSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The number of characters in this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and number of characters must not be more than ");
                }

                loToolTip.Append(loField.MaxLength.ToString());
            }
            else if (loField.MinLengthSet == true && loField.MaxLengthSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The number of characters in this field must be between ");
                    loToolTip.Append(loField.MinLength.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxLength.ToString());
                }
                else
                {
                    loToolTip.Append(" and number of characters must be between ");
                    loToolTip.Append(loField.MinLength.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxLength.ToString());
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Required and date-range clauses. Dates are written with the current thread's culture, so
        /// the same rule reads differently in another locale.
        /// </summary>
        private string GenerateDateFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldDate loField = (idms20.CFieldDate)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            if (loField.MinDateSet == true && loField.MaxDateSet == false)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and must not be less than ");
                }

                loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
            }
            else if (loField.MinDateSet == false && loField.MaxDateSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and must not be more than ");
                }

                loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
            }
            else if (loField.MinDateSet == true && loField.MaxDateSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must be between ");
                    loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                }
                else
                {
                    loToolTip.Append(" and must be between ");
                    loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Same clauses as the date tip, built from the date-time field's limits.
        /// </summary>
        private string GenerateDateTimeFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldDateTime loField = (idms20.CFieldDateTime)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            if (loField.MinDateSet == true && loField.MaxDateSet == false)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and must not be less than ");
                }

                loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
            }
            else if (loField.MinDateSet == false && loField.MaxDateSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and must not be more than ");
                }

                loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
            }
            else if (loField.MinDateSet == true && loField.MaxDateSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must be between ");
                    loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                }
                else
                {
                    loToolTip.Append(" and must be between ");
                    loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Time fields use MinDate and MaxDate as well, written with the current culture.
        /// </summary>
        private string GenerateTimeFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldTime loField = (idms20.CFieldTime)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            if (loField.MinDateSet == true && loField.MaxDateSet == false)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and must not be less than ");
                }

                loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
            }
            else if (loField.MinDateSet == false && loField.MaxDateSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and must not be more than ");
                }

                loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
            }
            else if (loField.MinDateSet == true && loField.MaxDateSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must be between ");
                    loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                }
                else
                {
                    loToolTip.Append(" and must be between ");
                    loToolTip.Append(loField.MinDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxDate.ToString(System.Threading.Thread.CurrentThread.CurrentCulture));
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Required, value-range and unique clauses. With only a minimum of 5 and no other rule,
        /// the text is "The value for this field must not be less than 5".
        /// </summary>
        private string GenerateIntegerFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldInteger loField = (idms20.CFieldInteger)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            if (loField.MinValueSet == true && loField.MaxValueSet == false)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and must not be less than ");
                }

                loToolTip.Append(loField.MinValue.ToString());
            }
            else if (loField.MinValueSet == false && loField.MaxValueSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and must not be more than ");
                }

                loToolTip.Append(loField.MaxValue.ToString());
            }
            else if (loField.MinValueSet == true && loField.MaxValueSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must be between ");
                    loToolTip.Append(loField.MinValue.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxValue.ToString());
                }
                else
                {
                    loToolTip.Append(" and must be between ");
                    loToolTip.Append(loField.MinValue.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxValue.ToString());
                }
            }

            if (loField.IsUnique == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be duplicate");
                }
                else
                {
                    loToolTip.Append(" and must not be duplicate");
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Same clauses as the integer tip; the limits are written with the default ToString of
        /// their type.
        /// </summary>
        private string GenerateDoubleFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldDouble loField = (idms20.CFieldDouble)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            if (loField.MinValueSet == true && loField.MaxValueSet == false)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and must not be less than ");
                }

                loToolTip.Append(loField.MinValue.ToString());
            }
            else if (loField.MinValueSet == false && loField.MaxValueSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and must not be more than ");
                }

                loToolTip.Append(loField.MaxValue.ToString());
            }
            else if (loField.MinValueSet == true && loField.MaxValueSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must be between ");
                    loToolTip.Append(loField.MinValue.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxValue.ToString());
                }
                else
                {
                    loToolTip.Append(" and must be between ");
                    loToolTip.Append(loField.MinValue.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxValue.ToString());
                }
            }

            if (loField.IsUnique == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be duplicate");
                }
                else
                {
                    loToolTip.Append(" and must not be duplicate");
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Same clauses as the integer tip, built from the currency field's limits.
        /// </summary>
        private string GenerateCurrencyFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldCurrency loField = (idms20.CFieldCurrency)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            if (loField.MinValueSet == true && loField.MaxValueSet == false)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be less than ");
                }
                else
                {
                    loToolTip.Append("and must not be less than ");
                }

                loToolTip.Append(loField.MinValue.ToString());
            }
            else if (loField.MinValueSet == false && loField.MaxValueSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be more than ");
                }
                else
                {
                    loToolTip.Append("and must not be more than ");
                }

                loToolTip.Append(loField.MaxValue.ToString());
            }
            else if (loField.MinValueSet == true && loField.MaxValueSet == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must be between ");
                    loToolTip.Append(loField.MinValue.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxValue.ToString());
                }
                else
                {
                    loToolTip.Append(" and must be between ");
                    loToolTip.Append(loField.MinValue.ToString());
                    loToolTip.Append(" and ");
                    loToolTip.Append(loField.MaxValue.ToString());
                }
            }

            if (loField.IsUnique == true)
            {
                if (loToolTip.Length == 0)
                {
                    loToolTip.Append("The value for this field must not be duplicate");
                }
                else
                {
                    loToolTip.Append(" and must not be duplicate");
                }
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Only the required clause applies to lookups.
        /// </summary>
        private string GenerateLookupFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldLookup loField = (idms20.CFieldLookup)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            return loToolTip.ToString();
        }

        /// <summary>
        /// Only the required clause applies to picklists.
        /// </summary>
        private string GeneratePickListFieldToolTip(idms20.IField poField)
        {
            StringBuilder loToolTip = new StringBuilder();

            idms20.CFieldPicklist loField = (idms20.CFieldPicklist)poField;

            // if the field value is required, then show required ToolTip
            if (loField.IsRequired == true)
            {
                loToolTip.Append("The value for this field must not be empty");
            }

            return loToolTip.ToString();
        }

        #endregion -------------------- TOOLTIP ZONE

        /// <summary>
        /// Forwards an editor's change to DataChanged subscribers, with the editor as sender.
        /// Copying the delegate to a local first means a handler removed between the null test and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        private void RaiseDataChangedEvent(object sender, EventArgs e)
        {
            EventHandler loHandler = DataChanged;
            if (loHandler != null)
            {
                loHandler(sender, e);
            }
        }

        #region -------------------- UTILITY

        /// <summary>
        /// Counts checked and unchecked nodes from the second node on, so node 0 never counts, and
        /// stops once both kinds are found. A mix gives Indeterminate, only checked nodes give
        /// Checked, and no checked nodes give Unchecked. With fewer than two nodes the loop does
        /// not run, and the result is Unchecked. For example, nodes A, B checked and C unchecked
        /// give Indeterminate.
        /// </summary>
        private System.Windows.Forms.CheckState DetermineCheckState(UltraTree poTree)
        {
            System.Windows.Forms.CheckState loCheckState = System.Windows.Forms.CheckState.Indeterminate;

            int checkedChildCount = 0;
            int uncheckedChildCount = 0;

            //  individual node is traversed to seek checked and unchecked nodes
            for (int i = 1; i < poTree.Nodes.Count; i++)
            {
                if (poTree.Nodes[i].CheckedState == System.Windows.Forms.CheckState.Checked)
                {
                    checkedChildCount++;
                }
                else
                {
                    uncheckedChildCount++;
                }

                // Once both counts are above zero, the result is settled, so the loop stops early.
                if (checkedChildCount > 0 && uncheckedChildCount > 0)
                {
                    break;
                }
            }

            // theres is a mix of checked and unchecked nodes
            if (checkedChildCount > 0 && uncheckedChildCount > 0)
            {
                loCheckState = System.Windows.Forms.CheckState.Indeterminate;
            }
                // at least one item is picked
            else if (checkedChildCount > 0)
            {
                loCheckState = System.Windows.Forms.CheckState.Checked;
            }
                // nothing is picked
            else
            {
                loCheckState = System.Windows.Forms.CheckState.Unchecked;
            }

            return loCheckState;
        }

        #endregion -------------------- UTILITY

        #region -------------------- DISPOSE ZONE

        /// <summary>
        /// Empties and releases the dictionaries; the editor controls themselves are left where
        /// they are. Any method that later uses a released dictionary throws
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            //  Clean up of lists being used in generation of control display
            //  to end life of controls being created for a dock page.
            moLabelList.Clear();
            moLabelList = null;
            moTextList.Clear();
            moTextList = null;
            moMemoList.Clear();
            moMemoList = null;
            moEmailList.Clear();
            moEmailList = null;
            moUrlList.Clear();
            moUrlList = null;
            moIntegerList.Clear();
            moIntegerList = null;
            moDecimalList.Clear();
            moDecimalList = null;
            moCurrencyList.Clear();
            moCurrencyList = null;
            moYesNoList.Clear();
            moYesNoList = null;
            moSinglePickListList.Clear();
            moSinglePickListList = null;
            moLookupList.Clear();
            moLookupList = null;
        }

        #endregion -------------------- DISPOSE ZONE

    }
}
