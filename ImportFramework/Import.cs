/*
 * Reads a delimited text file in batches and writes each row to the document store as a data-list
 * item, a document-type item or a set of documents, depending on the profile's content kind.
 * ImportData copies the profile's format, column mappings and per-column empty and invalid actions
 * into fields, then calls StartImport, which runs the whole file inside one SDK transaction. For
 * each row, the document-list column is checked and its files are added first. Each mapped column
 * is then routed by type: database fields go through SetFieldValue and its Validate helpers, while
 * tags and type names are kept in locals and used after the save. Failed rows are counted and
 * described in SkippedRows, and the Progess event reports byte and row totals after each batch and
 * once at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using idms20;
using dmsHelper;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// One instance can run several imports. The entity caches are built once, in the constructor,
    /// while the counters and the skipped-row list are rebuilt by each import of a non-empty file.
    /// </summary>
    public class Import
    {
        #region Member variables

        /// <summary>
        /// All reads and writes to the store, and the transaction around an import, go through this
        /// wrapper.
        /// </summary>
        private SDKWrapper moSDKWrapper;
        private string msSourceFileName;
        /// <summary>
        /// Set by ImportData before anything else reads it; GetDocumentListField and StartImport
        /// both depend on it.
        /// </summary>
        private ImportProfile moImportProfile;

        private DataFormatInfo moDataFormatInfo;
        /// <summary>
        /// Indexed by source column position: entry j describes column j of every parsed row, so it
        /// needs at least as many entries as the widest row.
        /// </summary>
        private List<ImportColumnMappingInfo> moColumnMappingInfo;
        /// <summary>
        /// Keyed by source column index. The document-list check reads its entry through this
        /// field, while field values read the same dictionaries from the profile, so a column index
        /// with no key throws KeyNotFoundException and ends the import.
        /// </summary>
        private Dictionary<int, ImportColumnErrorHandlingInfo> moEmptyValueAction;
        private Dictionary<int, ImportColumnErrorHandlingInfo> moInvalidValueAction;

        /// <summary>
        /// Entity definition of the profile's data source; SetFieldValue reads field definitions
        /// from it by DBFieldDefinitionIndex. It is set only for the data-list and
        /// document-type-info content kinds and stays null otherwise.
        /// </summary>
        private CEntity moEntity;
        /// <summary>
        /// Entity type codes of qualifying entities that have at least one custom required field,
        /// each code listed once per CacheEntities call.
        /// </summary>
        private List<int> moRequiredFieldValueEntities;
        /// <summary>
        /// Same as the required list, but for entities with at least one custom unique field.
        /// </summary>
        private List<int> moUniqueFieldValueEntities;

        /// <summary>
        /// Position of the first DocumentList column in the mapping list, or -1 when the profile
        /// has none.
        /// </summary>
        private int miDocListColumnIndex;
        private bool mbShowProgress;
        /// <summary>
        /// Tested only in the batch loop condition, so a stop request takes effect after the
        /// current batch is processed, and the rows done so far are still committed.
        /// </summary>
        private bool mbStopImport;
        /// <summary>
        /// Taken when a non-empty file starts and reported unchanged in every progress event, so
        /// handlers can derive elapsed time and rates.
        /// </summary>
        private DateTime moStartTime;
        /// <summary>
        /// Copied from the parser after each batch, so it moves in batch-sized steps, not row by
        /// row.
        /// </summary>
        private long mlBytesProcessed;
        /// <summary>
        /// One-based count of data rows read so far across all batches, not counting a skipped
        /// header row. It is the row number written into skipped-row entries and is compared with
        /// StartImportAtRow.
        /// </summary>
        private int miRowIndex;
        private int miTotalRecordsImported;
        private int miTotalRecordsSkipped;
        private List<SkippedRow> moSkippedRowsList;
        /// <summary>
        /// A single args object is reused by every progress event of one import, so a handler that
        /// keeps it will see its values change later.
        /// </summary>
        private ImportProgressEventArgs moImportProgressEventArgs;
        /// <summary>
        /// Options of the document-list column. They are assigned only when such a column exists,
        /// so without one they keep whatever an earlier import set.
        /// </summary>
        private ImportColumnOptions moDocListImportColumnOptions;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// The entity caches are filled here, so the wrapper must already be able to list
        /// user-defined entities, and entity changes made after construction are not seen.
        /// </summary>
        public Import(SDKWrapper poSDKWrapper)
        {
            moSDKWrapper = poSDKWrapper;
            moRequiredFieldValueEntities = new List<int>();
            moUniqueFieldValueEntities = new List<int>();
            CacheEntities();
            mbShowProgress = true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after each batch when ShowProgress is true, and once more after the transaction
        /// is committed, whatever ShowProgress is set to.
        /// </summary>
        public event EventHandler<ImportProgressEventArgs> Progess;

        #endregion

        #region Property Accessors

        /// <summary>
        /// Controls only the per-batch progress events; the final event after the import is raised
        /// either way.
        /// </summary>
        public bool ShowProgress
        {
            get
            {
                return mbShowProgress;
            }

            set
            {
                mbShowProgress = value;
            }
        }

        /// <summary>
        /// Write-only. It can take effect during an import because StartImport calls
        /// Application.DoEvents after each batch, which lets UI handlers that set it run.
        /// </summary>
        public bool StopImport
        {
            set
            {
                mbStopImport = value;
            }
        }

        /// <summary>
        /// Replaced by a new list at the start of each import of a non-empty file. It is null
        /// before the first such import, and an empty file leaves the previous list in place.
        /// </summary>
        public List<SkippedRow> SkippedRows
        {
            get
            {
                return moSkippedRowsList;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Runs the whole import synchronously. It returns when the file is done or stopped, or
        /// rethrows after a rollback. The profile is stored before GetDocumentListField runs
        /// because that method reads moImportProfile rather than a parameter.
        /// </summary>
        public void ImportData(string psSourceFileName, ImportProfile poImportProfile)
        {
            msSourceFileName =psSourceFileName;
            moImportProfile = poImportProfile;
            moDataFormatInfo = moImportProfile.FormatInfo;
            moColumnMappingInfo = moImportProfile.ColumnMappingInfo;
            moEmptyValueAction = moImportProfile.EmptyValueErrorHandlingInfo;
            moInvalidValueAction = moImportProfile.InvalidValueErrorHandlingInfo;
            miDocListColumnIndex = GetDocumentListField();
            // With no document-list column, moDocListImportColumnOptions keeps its earlier value.
            // StartImport reads it only when the index is non-negative or a file list was found.
            if (miDocListColumnIndex >= 0)
            {
                moDocListImportColumnOptions = moColumnMappingInfo[miDocListColumnIndex].ColumnOptions;
            }

            StartImport();
        }
        #endregion

        #region Non-public methods

        /// <summary>
        /// An entity qualifies when it is a custom document-type entity, or when it is a stack-type
        /// entity, custom or not, because &amp;&amp; binds tighter than ||. Both lists are filled
        /// by scanning the entity's attributes for custom fields. A document type with three
        /// required custom fields adds its code to the required list once, not three times.
        /// </summary>
        private void CacheEntities()
        {
            // Clearing first keeps a repeated call from listing the same codes twice.
            moRequiredFieldValueEntities.Clear();
            moUniqueFieldValueEntities.Clear();
            for (int liEntityIndex = 0; liEntityIndex < moSDKWrapper.UserDefinedEntities.Count; liEntityIndex++)
            {
                CEntity loEntity = moSDKWrapper.UserDefinedEntities.Item(liEntityIndex);
                if ((loEntity.IsCustomEntity && loEntity.EntityType == EntityTypeEnum.esdkDocTypeID)
                    || loEntity.EntityType == EntityTypeEnum.edocStackTypeID)
                {
                    // Cache fields with required field values
                    for (int liFieldIndex = 0; liFieldIndex < loEntity.Attributes.Count; liFieldIndex++)
                    {
                        // Attributes that are not IField become null here and would throw on the
                        // next line, so every attribute of a qualifying entity is expected to be a
                        // field.
                        IField loField = loEntity.Attributes.Item(liFieldIndex) as IField;
                        if (loField.IsCustomField && loField.IsRequired)
                        {
                            moRequiredFieldValueEntities.Add(loEntity.EntityTypeCode);
                            // One matching field is enough to list the entity, so the scan stops
                            // to keep each code in the list only once.
                            break;
                        }
                    }
                    // Cache fields with unique field values
                    for (int liFieldIndex = 0; liFieldIndex < loEntity.Attributes.Count; liFieldIndex++)
                    {
                        IField loField = loEntity.Attributes.Item(liFieldIndex) as IField;
                        if (loField.IsCustomField && loField.IsUnique)
                        {
                            moUniqueFieldValueEntities.Add(loEntity.EntityTypeCode);
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Returns the index of the first mapping whose destination is a DocumentList column, or
        /// -1. Only that column is validated and used to add files before the field values are
        /// written.
        /// </summary>
        private int GetDocumentListField()
        {
            int iDocListIndex = -1;
            for (int i = 0; i < moImportProfile.ColumnMappingInfo.Count; i++)
            {
                ImportColumnMappingInfo loColumnInfo = moImportProfile.ColumnMappingInfo[i];
                if (loColumnInfo.DestinationFieldInfo.ColumnType == ImportColumnType.DocumentList)
                {
                    iDocListIndex = i;
                    break;
                }
            }

            return iDocListIndex;
        }

        private void StartImport()
        {
            // An empty file returns before any counter, list, transaction or progress event is
            // touched, so SkippedRows and the totals keep their earlier values.
            FileInfo loSourceFileInfo = new FileInfo(msSourceFileName);
            if (loSourceFileInfo.Length == 0)
            {
                return;
            }

            // Set the how much thing
            moStartTime = DateTime.Now;
            // Counters and the stop flag are reset for each run so that repeated calls on one
            // instance start from zero.
            mlBytesProcessed = 0;
            miTotalRecordsImported = 0;
            miTotalRecordsSkipped = 0;
            mbStopImport = false;
            moImportProgressEventArgs = new ImportProgressEventArgs();
            moSkippedRowsList = new List<SkippedRow>();
            // These locals hold per-row results and are declared outside the loops, so the row
            // loop re-clears them for each row.
            String lsDocumentList = String.Empty;
            String lsFileList = String.Empty;
            String lsTags = String.Empty;
            String lsTagSeparator = String.Empty;
            String lsDocTypeColumnName = String.Empty;
            bool lbErrorOccurred = false;
            List<int> loDocIdsList = new List<int>();

            // Entities to be used to create new Data List Item or Document Type Item
            CDataListItem loNewStack = null;
            CDocType loNewDocType = null;
            IObjectContext loNewStackContext = null;
            IObjectContext loNewDocTypeContext = null;
            // Variables required to validate the user input
            moEntity = null;
            miRowIndex = 0;

            // The header flag applies only to the first batch; it is cleared after that batch is
            // processed.
            bool lbIgnoreFirstRow = moDataFormatInfo.FirstRowContainsColumnNames;

            Dictionary<int, CDocType> loDocTypeDictionary = null;
            // The parser returns the file in batches through repeated FetchDataArray calls; an
            // empty batch marks the end of the file.
            TextFileParser loTextParser = new TextFileParser(msSourceFileName, moDataFormatInfo.ColumnDelimiter, 
                moDataFormatInfo.TreatConsecutiveDelimiterAsOne, moDataFormatInfo.TextQualifier, 
                moDataFormatInfo.StartImportAtRow, -1);
            List<List<string>> loFileDataArray = loTextParser.FetchDataArray();

            // Begin the transaction
            moSDKWrapper.BeginTransaction();
            // Everything up to the commit runs in one transaction. A normal end or a stop commits
            // all saved rows, and any exception that escapes the row handlers rolls all of them
            // back.
            try
            {
                // The data-list kinds save every row as a new item of the source stack type, so
                // that item and the entity definition for field lookups are prepared once here.
                if (moImportProfile.DataContent == DataSourceContent.DataListInfo
                    || moImportProfile.DataContent == DataSourceContent.DocumentAndDataListInfo)
                {
                    // Data source is a Stack
                    loNewStack = CreateNewStack(moImportProfile.DataSourceEntityTypeCode);
                    loNewStackContext = loNewStack as IObjectContext;
                    moEntity = moSDKWrapper.GetEntityByTypeCode(moImportProfile.DataSourceEntityTypeCode);
                }
                else if (moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeInfo)
                {
                    // Data source is a Document Type
                    loNewDocType = moSDKWrapper.CreateNewDocTypeItem(moImportProfile.DataSourceEntityTypeCode);
                    loNewDocTypeContext = loNewDocType as IObjectContext;
                    moEntity = moSDKWrapper.GetEntityByTypeCode(moImportProfile.DataSourceEntityTypeCode);
                }
                else if (moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeName)
                {
                    // Data includes document type name
                    loDocTypeDictionary = new Dictionary<int, CDocType>();
                }

                // Each pass handles one batch. The stop flag is tested only here, between batches.
                while (loFileDataArray.Count > 0 && !mbStopImport)
                {
                    // Skip the first row if it contains column names
                    int liRowIndex = 0;
                    // Starting at index 1 drops the header row of the first batch. That row is
                    // also left out of miRowIndex, so reported row numbers count data rows only.
                    if (lbIgnoreFirstRow)
                    {
                        // Skip the first row as it contains column names
                        liRowIndex = 1;
                    }

                    for (int i = liRowIndex; i < loFileDataArray.Count; i++)
                    {
                        // The counter rises before the check, so rows whose count is below
                        // StartImportAtRow are read but never imported or counted. With a value of
                        // 3, the first two data rows are passed over.
                        miRowIndex++;
                        // Ignore the first few rows as specified by the user
                        if (miRowIndex >= moImportProfile.FormatInfo.StartImportAtRow)
                        {
                            List<string> loColumnData = loFileDataArray[i];
                            // initialize some local variables
                            lsDocumentList = String.Empty;
                            lsFileList = String.Empty;
                            lsTags = String.Empty;
                            lbErrorOccurred = false;
                            loDocIdsList.Clear();

                            // Store the field value object
                            CFieldValueList loFieldValueList = null;

                            if (miDocListColumnIndex >= 0)
                            {
                                // Validate Document List
                                lsFileList = String.Empty;
                                // A null or empty cell stays empty; otherwise the value is
                                // trimmed, so a whitespace-only cell reaches the validator as
                                // empty.
                                if (!String.IsNullOrEmpty(loColumnData[miDocListColumnIndex]))
                                {
                                    lsFileList = loColumnData[miDocListColumnIndex].Trim();
                                }

                                // The validator returns false only after it has logged a reason,
                                // so only the skip counter is raised here before moving to the
                                // next row.
                                if (!ValidateDocumentListColumn(moDocListImportColumnOptions,
                                    moEmptyValueAction[miDocListColumnIndex], moInvalidValueAction[miDocListColumnIndex],
                                    lsFileList))
                                {
                                    // Skip this row as the required attributes are missing
                                    miTotalRecordsSkipped++;
                                    continue;
                                }
                            
                                try
                                {
                                    // For document-type info, the shared item is reset and the
                                    // row's first file is attached to it. For the other kinds,
                                    // every listed file becomes a new document, and its id is kept
                                    // so it can be linked and tagged after the save.
                                    if (moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeInfo)
                                    {
                                        loNewDocTypeContext.Reset();
                                        AddFileToDocType(lsFileList, moDocListImportColumnOptions.DocListFilePath,
                                            moDocListImportColumnOptions.FileSeparator, ref loNewDocType);
                                    }
                                    else
                                    {
                                        loDocIdsList = AddDocuments(lsFileList, moDocListImportColumnOptions.DocListFilePath,
                                            moDocListImportColumnOptions.FileSeparator);
                                    }                                
                                }
                                catch (Exception loEx)
                                {
                                    // Errors raised while adding files are logged with the column
                                    // name and exception message. The counters are not changed
                                    // here, and the row goes on to its field values.
                                    AddSkippedRowInfo(miRowIndex, 
                                        Global.R1(StringRes.InvalidImportValue12, lsFileList,
                                            moDocListImportColumnOptions.ColumnName + " Error: " + loEx.Message));
                                }
                            }

                            // Reset the output data stack
                            if (moImportProfile.DataContent == DataSourceContent.DataListInfo
                                || moImportProfile.DataContent == DataSourceContent.DocumentAndDataListInfo)
                            {
                                // The same stack object serves every row, so its context is reset
                                // before this row's values are written into its column list.
                                loNewStackContext.Reset();
                                loFieldValueList = loNewStack.Columns;
                            }
                            else if (moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeInfo)
                            {
                                // Don't reset the context to ensure data validation
                                loFieldValueList = loNewDocType.Columns;
                            }
                        
                            // Source column j is handled by mapping j. Because the loop runs over
                            // the row's own length, a short row leaves its missing columns
                            // unmapped, and a row longer than the mapping list throws.
                            String[] loColumnDataArray = loColumnData.ToArray();
                            for (int j = 0; j < loColumnDataArray.Length; j++)
                            {
                                ImportColumnMappingInfo loColumnInfo = moColumnMappingInfo[j];
                                DestinationFieldInfo loDestFieldInfo = moColumnMappingInfo[j].DestinationFieldInfo;

                                ImportColumnType loColumnType = loDestFieldInfo.ColumnType;
                                switch (loColumnType)
                                {
                                    case ImportColumnType.DBField:
                                        if (!SetFieldValue(ref loFieldValueList, loColumnInfo.ColumnName,
                                            loColumnInfo.DestinationFieldInfo, loColumnInfo.ColumnOptions, 
                                            moImportProfile.EmptyValueErrorHandlingInfo[j],
                                            moImportProfile.InvalidValueErrorHandlingInfo[j], loColumnDataArray[j]))
                                        {
                                            lbErrorOccurred = true;
                                        }
                                        break;
                                    case ImportColumnType.DocumentList:
                                        // The raw, untrimmed cell replaces the trimmed value found
                                        // above. This value is what the DocTypeName branch later
                                        // uses to attach a file.
                                        lsFileList = loColumnDataArray[j];
                                        break;
                                    case ImportColumnType.Tags:
                                        lsTags = loColumnDataArray[j];
                                        // Each tags column also sets the separator, so when
                                        // several tags columns exist, the last one sets both the
                                        // value and the separator.
                                        lsTagSeparator = moColumnMappingInfo[j].ColumnOptions.TagSeparator;
                                        break;
                                    case ImportColumnType.DocTypeName:
                                        lsDocumentList = loColumnDataArray[j];
                                        // The column name is kept only so a rejected type name can
                                        // be reported against its column.
                                        lsDocTypeColumnName = loColumnInfo.ColumnName;
                                        break;
                                }

                                // Skip the remaining columns if any problem occurred
                                if (lbErrorOccurred)
                                {
                                    break;
                                }
                            } // for (int j = 0; j < columnData.Length; j++)

                            if (!lbErrorOccurred)
                            {
                                int liSavedItemNo = 0;
                                if (moImportProfile.DataContent == DataSourceContent.DataListInfo 
                                    || moImportProfile.DataContent == DataSourceContent.DocumentAndDataListInfo)
                                {
                                    try
                                    {
                                        // The returned item number identifies the saved row and is
                                        // needed to link documents to it. It stays 0 if the save
                                        // throws.
                                        liSavedItemNo = moSDKWrapper.SaveStack(loNewStack);
                                    }
                                    catch (lanromexException loEx)
                                    {
                                        // A failed save is logged with the exception's message,
                                        // source and stack trace. Only lanromexException is
                                        // handled here; any other exception ends the import with a
                                        // rollback.
                                        AddSkippedRowInfo(miRowIndex, " Error:" + Environment.NewLine 
                                            + loEx.Message + Environment.NewLine + loEx.Source 
                                            + Environment.NewLine + loEx.StackTrace);
                                    }

                                    // Links are made only when the save returned a positive item
                                    // number and this row actually added documents.
                                    if (loNewStack != null && liSavedItemNo > 0 && loDocIdsList.Count > 0)
                                    {
                                        // Link documents to this stack
                                        foreach (int liDocId in loDocIdsList)
                                        {
                                            try
                                            {
                                                moSDKWrapper.RelateDocumentToStack(moImportProfile.DataSourceEntityTypeCode,
                                                    liSavedItemNo, (int)EntityTypeCodeEnum.DOCUMENTENTITY, liDocId);
                                            }
                                            catch (Exception)
                                            {
                                                // Don't show any error messages
                                            }
                                        }
                                    }
                                }
                                else if (moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeInfo)
                                {
                                    try
                                    {
                                        // Saves the shared document-type item with the values and
                                        // file written for this row.
                                        moSDKWrapper.SaveDocumentTypeItem(loNewDocType);
                                    }
                                    catch (lanromexException loEx)
                                    {
                                        AddSkippedRowInfo(miRowIndex, " Error:" + Environment.NewLine
                                            + loEx.Message + Environment.NewLine + loEx.Source
                                            + Environment.NewLine + loEx.StackTrace);
                                    }
                                
                                }
                                else if (moImportProfile.DataContent == DataSourceContent.DocumentAndDocTypeName)
                                {
                                    try
                                    {
                                        // Get the entity type code for the document type
                                        int liEntityTypeCode = moSDKWrapper.GetEntityTypeCodeFromEntityDisplayName(lsDocumentList);

                                        // Check whether this entity type has any fields with required values
                                        if (liEntityTypeCode > 0 && !moSDKWrapper.EntitiesWithRequiredFields.Contains(liEntityTypeCode))
                                        {
                                            // The first row naming a type creates its item. Later
                                            // rows of the same type reuse it from the dictionary.
                                            if (!loDocTypeDictionary.ContainsKey(liEntityTypeCode))
                                            {
                                                loNewDocType = moSDKWrapper.CreateNewDocTypeItem(liEntityTypeCode);
                                                loDocTypeDictionary.Add(liEntityTypeCode, loNewDocType);
                                            }
                                            else
                                            {
                                                loNewDocType = loDocTypeDictionary[liEntityTypeCode];
                                            }

                                            loNewDocTypeContext = loNewDocType as IObjectContext;
                                            // The item is reset for every row because rows of the
                                            // same type share one cached item.
                                            loNewDocTypeContext.Reset();
                                            // A non-empty file list here can only come from a
                                            // document-list column, so the column options read on
                                            // the next line are set.
                                            if (!String.IsNullOrEmpty(lsFileList))
                                            {
                                                AddFileToDocType(lsFileList, moDocListImportColumnOptions.DocListFilePath,
                                                    moDocListImportColumnOptions.FileSeparator, ref loNewDocType);
                                            }
                                            moSDKWrapper.SaveDocumentTypeItem(loNewDocType);
                                        }
                                        else
                                        {
                                            AddSkippedRowInfo(miRowIndex,
                                                Global.R1(StringRes.InvalidImportValue12, lsDocumentList, lsDocTypeColumnName));
                                            miTotalRecordsSkipped++;
                                            // This continue sits inside the try, so it moves on to
                                            // the next row after counting a skip, without reaching
                                            // the import counter below.
                                            continue;
                                        }
                                    }
                                    catch (lanromexException loEx)
                                    {
                                        AddSkippedRowInfo(miRowIndex, " Error:" + Environment.NewLine
                                            + loEx.Message + Environment.NewLine + loEx.Source
                                            + Environment.NewLine + loEx.StackTrace);
                                    }
                                }

                                // Add the tags if any
                                if (!String.IsNullOrEmpty(lsTags))
                                {
                                    // The configured separator is replaced by semicolons before
                                    // linking. With separator "," the value "red,blue" becomes
                                    // "red;blue".
                                    lsTags = lsTags.Replace(lsTagSeparator, ";");
                                    // Only documents added through AddDocuments in this row are
                                    // tagged. Document-type-info rows never fill the id list, so
                                    // their tags are not linked.
                                    if (loDocIdsList.Count > 0)
                                    {
                                        // Link documents to tags
                                        foreach (int liDocId in loDocIdsList)
                                        {
                                            // No catch surrounds this call, so a failure here ends
                                            // the import and rolls back the transaction.
                                            moSDKWrapper.LinkDocumentToTag(liDocId, lsTags);
                                        }
                                    }
                                }

                                miTotalRecordsImported++;
                            }
                            else
                            {
                                miTotalRecordsSkipped++;
                            }
                        } // if (miRowIndex >= moImportProfile.FormatInfo.StartImportAtRow)
                    }

                    // Update how much stuffs
                    mlBytesProcessed = loTextParser.TotalBytesProcessed;
                    // Lets the UI process pending messages between batches, including one that
                    // sets StopImport.
                    Application.DoEvents();

                    if (mbShowProgress)
                    {
                        UpdateStatistics();
                    }

                    // Fetch the next set of records 
                    loFileDataArray = loTextParser.FetchDataArray();

                    // Only the first batch can start with a header, so later batches are read from
                    // index 0.
                    lbIgnoreFirstRow = false;
                } // while (loFileDataArray.Count > 0 && !mbStopImport)

                // Reached after the last batch or after a stop. Every row saved so far is
                // committed together.
                moSDKWrapper.EndTransaction(TransactionEnum.CommitTransaction);
            }
            catch
            {
                // A row that throws ends the import: its transaction is rolled back, and the
                // exception goes on to the caller.
                moSDKWrapper.EndTransaction(TransactionEnum.RollbackTransaction);
                throw;
            }
            finally
            {
                // The parser is disposed on both the normal path and the rethrow path.
                loTextParser.Dispose();
            }
            // The final progress event follows the commit and is raised even when ShowProgress is
            // false, so handlers always see the closing totals.
            UpdateStatistics();
        }

        /// <summary>
        /// The handler is copied to a local first, so a handler removed between the null check and
        /// the call cannot cause a null invocation. The shared args object is then filled with the
        /// current totals.
        /// </summary>
        private void UpdateStatistics()
        {
            EventHandler<ImportProgressEventArgs> loProgressDelegate = Progess;
            if (loProgressDelegate != null)
            {
                moImportProgressEventArgs.BytesProcessed = mlBytesProcessed;
                moImportProgressEventArgs.StartTime = moStartTime;
                moImportProgressEventArgs.TotalRecordsImported = miTotalRecordsImported;
                moImportProgressEventArgs.TotalRecordsSkipped = miTotalRecordsSkipped;
                loProgressDelegate(this, moImportProgressEventArgs);
            }
        }

        /// <summary>
        /// Only records a reason and leaves the counters alone. A row can collect more than one
        /// entry, for example a document-list error followed by a field error.
        /// </summary>
        private void AddSkippedRowInfo(Int32 piRowNo, String psReason)
        {
            SkippedRow loSkippedRow = new SkippedRow();
            loSkippedRow.RowNumber = piRowNo;
            loSkippedRow.Reason = psReason;
            moSkippedRowsList.Add(loSkippedRow);
        }

        private CDataListItem CreateNewStack(Int32 piEntityTypeCode)
        {
            // Thin pass-through to the wrapper, used to create the shared stack item.
            return moSDKWrapper.CreateNewStack(piEntityTypeCode);
        }

        private CDocType CreateNewDocumentTypeItem(Int32 piEntityTypeCode)
        {
            return moSDKWrapper.CreateNewDocTypeItem(piEntityTypeCode);
        }

        /// <summary>
        /// Returns false only when the row must be skipped, and always logs a reason first. An
        /// empty value fails only when the empty action is IgnoreRecord. Any other empty action
        /// returns true, and the row goes on without files.
        /// </summary>
        private bool ValidateDocumentListColumn(ImportColumnOptions poColumnOptions,
            ImportColumnErrorHandlingInfo poEmptyErrorHandlingInfo, ImportColumnErrorHandlingInfo poInvalidErrorHandlingInfo, 
            String lsValue)
        {
            bool lbResult = true;
            string lsFolder;
            string[] lsSplitArray;

            if (String.IsNullOrEmpty(lsValue))
            {
                if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.IgnoreRecord)
                {
                    AddSkippedRowInfo(miRowIndex, 
                        Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                    lbResult = false;
                }
            }
            else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.IgnoreRecord)
            {
                // Check whether the file exists
                lsFolder = poColumnOptions.DocListFilePath;
                // With separator ";" the value "a.pdf;;b.pdf" yields "a.pdf" and "b.pdf", since
                // empty entries are dropped.
                lsSplitArray = lsValue.Split(new string[] { poColumnOptions.FileSeparator },
                    StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < lsSplitArray.Length; i++)
                {
                    string lsFile = lsSplitArray[i].Trim();
                    // A relative name is joined to the configured folder with a backslash. With
                    // folder "C:\Docs", "a.pdf" is checked as "C:\Docs\a.pdf", while a rooted name
                    // is checked as given.
                    if (!Path.IsPathRooted(lsFile))
                    {
                        lsFile = lsFolder + "\\" + lsFile;
                    }

                    // The first missing file fails the whole row and produces one entry naming the
                    // untrimmed piece, so later files are not checked.
                    if (!File.Exists(lsFile))
                    {
                        lbResult = false;
                        AddSkippedRowInfo(miRowIndex,
                            Global.R1(StringRes.InvalidImportValue12, lsSplitArray[i], poColumnOptions.ColumnName));
                        break;
                    }
                }
            }

            return lbResult;
        }

        /// <summary>
        /// Builds two exact formats from the DateFormat order code, one with a two-digit year and
        /// one with a four-digit year, and returns the TryParseExact result. For "DMY" with
        /// separator "/", the formats are "dd/MM/yy" and "dd/MM/yyyy", so "05/03/2024" parses as 5
        /// March 2024.
        /// </summary>
        private bool ValidateDateValue(String psDate, ImportColumnOptions poColumnOptions, out DateTime pdtDateTime)
        {
            bool lbResult = true;
            String lsSeparator = poColumnOptions.DateSeparator;
            String[] lsFormatArray = new String[2];
            switch (poColumnOptions.DateFormat)
            {
                case "DMY":
                    lsFormatArray[0] = "dd" + lsSeparator + "MM" + lsSeparator + "yy";
                    lsFormatArray[1] = "dd" + lsSeparator + "MM" + lsSeparator + "yyyy";
                    break;

                case "DYM":
                    lsFormatArray[0] = "dd" + lsSeparator + "yy" + lsSeparator + "MM";
                    lsFormatArray[1] = "dd" + lsSeparator + "yyyy" + lsSeparator + "MM";
                    break;

                case "MDY":
                    lsFormatArray[0] = "MM" + lsSeparator + "dd" + lsSeparator + "yy";
                    lsFormatArray[1] = "MM" + lsSeparator + "dd" + lsSeparator + "yyyy";
                    break;

                case "MYD":
                    lsFormatArray[0] = "MM" + lsSeparator + "yy" + lsSeparator + "dd";
                    lsFormatArray[1] = "MM" + lsSeparator + "yyyy" + lsSeparator + "dd";
                    break;

                case "YDM":
                    lsFormatArray[0] = "yy" + lsSeparator + "dd" + lsSeparator + "MM";
                    lsFormatArray[1] = "yyyy" + lsSeparator + "dd" + lsSeparator + "MM";
                    break;

                case "YMD":
                    lsFormatArray[0] = "yy" + lsSeparator + "MM" + lsSeparator + "dd";
                    lsFormatArray[1] = "yyyy" + lsSeparator + "MM" + lsSeparator + "dd";
                    break;
            }
            // In a custom format, "/" stands for the provider's date separator. Setting the
            // provider's separator to the configured one keeps a "/" separator matching itself
            // rather than a culture-specific character.
            DateTimeFormatInfo loDateFormatInfo = new DateTimeFormatInfo();
            loDateFormatInfo.DateSeparator = lsSeparator;
            lbResult = DateTime.TryParseExact(psDate, lsFormatArray, loDateFormatInfo,
                DateTimeStyles.None, out pdtDateTime);
            if (lbResult && poColumnOptions.Adjust2DigitYear && pdtDateTime.Year <= 99)
            {
                int liStartYear = Convert.ToInt32(poColumnOptions.StartYear.ToString().Remove(0, 2));
                int liEndYear = Convert.ToInt32(poColumnOptions.EndYear.ToString().Remove(0, 2));
                if (pdtDateTime.Year >= liStartYear && pdtDateTime.Year <= 99)
                {
                    pdtDateTime.AddYears(poColumnOptions.StartYear - liStartYear);
                }
                else
                {
                    pdtDateTime.AddYears(poColumnOptions.EndYear - liEndYear);
                }
            }
            return lbResult;
        }

        /// <summary>
        /// Builds a single exact format from the clock type and the configured separator. For a
        /// 12-hour clock with ":", the format is "hh:mm:ss tt", which accepts "02:30:00 PM" but not
        /// "14:30:00".
        /// </summary>
        private bool ValidateTimeValue(String psDate, ImportColumnOptions poColumnOptions, out DateTime pdtDateTime)
        {
            bool lbResult = true;
            String lsSeparator = poColumnOptions.TimeSeparator;
            String lsTimeFormat = String.Empty;

            switch (poColumnOptions.TimeClockType)
            {
                case ImportTimeClockType.Clock24Hour:
                    lsTimeFormat = "HH" + lsSeparator + "mm" + lsSeparator + "ss";
                    break;

                case ImportTimeClockType.Click12Hour:
                    lsTimeFormat = "hh" + lsSeparator + "mm" + lsSeparator + "ss tt";
                    break;
            }
            // A null provider means the current culture, which supplies the AM/PM designators and
            // the meaning of ":" in the format.
            lbResult = DateTime.TryParseExact(psDate, lsTimeFormat, null, DateTimeStyles.None, out pdtDateTime);
            
            return lbResult;
        }

        /// <summary>
        /// Checks a value against the field's optional minimum and maximum length. It returns false
        /// only when the invalid action is IgnoreRecord, after logging a reason. Under
        /// UseDefaultValue with a default set, the output becomes the field's default; under any
        /// other action it becomes empty, and the method still returns true.
        /// </summary>
        private bool ValidateSmallText(String psValue, IField poField, ImportColumnOptions poColumnOptions,
            ImportColumnErrorHandlingInfo poInvalidErrorHandlingInfo, out String psOutValue)
        {
            bool lbResult = true;
            psOutValue = psValue;
            CFieldSmallText loDBField = poField as CFieldSmallText;
            // With a minimum length of 3, "ab" is too short. Under ImportAsEmptyValue it is
            // replaced by an empty string, and the result stays true.
            if (loDBField.MinLengthSet && psValue.Length < loDBField.MinLength)
            {
                if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.IgnoreRecord)
                {
                    AddSkippedRowInfo(miRowIndex,
                        Global.R1(StringRes.InvalidImportValueLessThanMinLength12, poColumnOptions.ColumnName, 
                        loDBField.MinLength.ToString()));
                    lbResult = false;
                }
                else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue
                    && loDBField.IsDefaultValueSet)
                {
                    psOutValue = loDBField.DefaultValue;
                }
                else
                {
                    psOutValue = String.Empty;
                }
            }
            // Both checks test the original input. When MinLength is not greater than MaxLength, a
            // value cannot fail both, so at most one branch rewrites the output.
            if (loDBField.MaxLengthSet && psValue.Length > loDBField.MaxLength)
            {
                if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.IgnoreRecord)
                {
                    AddSkippedRowInfo(miRowIndex,
                        Global.R1(StringRes.InvalidImportValueLessThanMinLength12, poColumnOptions.ColumnName, 
                        loDBField.MaxLength.ToString()));
                    lbResult = false;
                }
                else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue
                    && loDBField.IsDefaultValueSet)
                {
                    psOutValue = loDBField.DefaultValue;
                }
                else
                {
                    psOutValue = String.Empty;
                }
            }

            return lbResult;
        }

        /// <summary>
        /// Only thousands separators of the current culture are allowed. With an English culture,
        /// "1,234" gives 1234, while "-5", " 7" and "1.0" fail, because no sign, whitespace or
        /// decimal point is permitted.
        /// </summary>
        private bool ValidateIntegerValue(String psValue, ImportColumnOptions poColumnOptions, out Int32 psOutValue)
        {
            bool lbResult = true;
            lbResult = Int32.TryParse(psValue, NumberStyles.AllowThousands, null, out psOutValue);

            return lbResult;
        }

        /// <summary>
        /// Decimal point and thousands separators of the current culture are allowed, but no sign,
        /// exponent or whitespace. With an English culture, "1,234.5" gives 1234.5 and "-1" fails.
        /// </summary>
        private bool ValidateDoubleValue(String psValue, ImportColumnOptions poColumnOptions, out Double psOutValue)
        {
            bool lbResult = true;
            lbResult = Double.TryParse(psValue, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, null,
                out psOutValue);

            return lbResult;
        }

        /// <summary>
        /// Uses the same number rules as the double parser, but produces a decimal for currency
        /// fields.
        /// </summary>
        private bool ValidateDecimalValue(String psValue, ImportColumnOptions poColumnOptions, out Decimal psOutValue)
        {
            bool lbResult = true;
            lbResult = Decimal.TryParse(psValue, NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, null,
                out psOutValue);

            return lbResult;
        }
        
        /// <summary>
        /// Writes one source value into the value slot at DBFieldValueIndex, using the field
        /// definition at DBFieldDefinitionIndex. Each type first settles empty input through the
        /// empty action: null value, default, or skip. It then parses non-empty input and settles
        /// failures through the invalid action. Returning false always means the row must be
        /// skipped.
        /// </summary>
        private bool SetFieldValue(ref CFieldValueList poFieldValueList, string lsColumnName,
            DestinationFieldInfo poDestFieldInfo, ImportColumnOptions poColumnOptions,
            ImportColumnErrorHandlingInfo poEmptyErrorHandlingInfo,
            ImportColumnErrorHandlingInfo poInvalidErrorHandlingInfo, String lsValue)
        {
            bool lbResult = true;
            bool lbParseResult = false;
            DateTime ldtValue;
            
            // The field definition comes from the source entity, while the value slot comes from
            // the row's value list, so the two indexes must address the same field.
            IField loField = moEntity.Attributes.Item(poDestFieldInfo.DBFieldDefinitionIndex) as IField;

            // check whether the field is required field
            if (loField.IsRequired && String.IsNullOrEmpty(lsValue) 
                && poEmptyErrorHandlingInfo.Action != ImportErrorHandlingAction.UseDefaultValue)
            {
                AddSkippedRowInfo(miRowIndex, 
                    Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                return false;
            }

            // Field types not handled below leave their slot untouched, and the method returns
            // true.
            switch (poDestFieldInfo.DBFieldType)
            {
                case UIFieldTypes.Text:
                case UIFieldTypes.Memo:
                case UIFieldTypes.Url:
                    // Out value in case the text needs to be truncated
                    CStringValue loStringValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CStringValue;
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loStringValue.IsNullValue = true;
                        }
                        else if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loStringValue.Value = lsValue;
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else 
                    {
                        if (poDestFieldInfo.DBFieldType != UIFieldTypes.Memo)
                        {
                            // For small text types
                            if (ValidateSmallText(lsValue, loField, poColumnOptions, poInvalidErrorHandlingInfo, out lsValue))
                            {
                                loStringValue.Value = lsValue;
                            }
                            else
                            {
                                if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                                {
                                    loStringValue.IsNullValue = true;
                                }
                                else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                                {
                                    loStringValue.Value = lsValue;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // for large text
                            loStringValue.Value = lsValue;
                        }
                    }
                    break;

                case UIFieldTypes.Integer:
                    CIntegerValue loWholeNumberValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CIntegerValue;
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loWholeNumberValue.IsNullValue = true;
                        }
                        else if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            // Profile defaults are stored as values that must convert to the field
                            // type. A default that cannot convert throws, which ends the whole
                            // import with a rollback.
                            loWholeNumberValue.Value = Convert.ToInt32(poEmptyErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else
                    {
                        Int32 liValue;
                        if (ValidateIntegerValue(lsValue, poColumnOptions, out liValue))
                        {
                            loWholeNumberValue.Value = liValue;
                        }
                        else
                        {
                            if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                            {
                                loWholeNumberValue.IsNullValue = true;
                            }
                            else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                            {
                                // Under UseDefaultValue, an unparsable number such as "12a" is
                                // replaced by the column's configured default instead of skipping
                                // the row.
                                loWholeNumberValue.Value = Convert.ToInt32(poInvalidErrorHandlingInfo.DefaultValue);
                            }
                            else
                            {
                                AddSkippedRowInfo(miRowIndex,
                                    Global.R1(StringRes.InvalidImportValue12, lsValue, poColumnOptions.ColumnName));
                                return false;
                            }
                        }
                    }
                    break;

                case UIFieldTypes.Decimal:
                    CDoubleValue loRealNumberValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CDoubleValue;
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loRealNumberValue.IsNullValue = true;
                        }
                        else if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loRealNumberValue.Value = Convert.ToDouble(poEmptyErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else
                    {
                        // Decimal fields are stored as doubles and parsed with
                        // ValidateDoubleValue.
                        Double lsValue1;
                        if (ValidateDoubleValue(lsValue, poColumnOptions, out lsValue1))
                        {
                            loRealNumberValue.Value = lsValue1;
                        }
                        else
                        {
                            if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                            {
                                loRealNumberValue.IsNullValue = true;
                            }
                            else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                            {
                                loRealNumberValue.Value = Convert.ToDouble(poInvalidErrorHandlingInfo.DefaultValue);
                            }
                            else
                            {
                                AddSkippedRowInfo(miRowIndex,
                                    Global.R1(StringRes.InvalidImportValue12, lsValue, poColumnOptions.ColumnName));
                                return false;
                            }
                        }
                    }
                    break;

                case UIFieldTypes.Currency:
                    CCurrencyValue loCurrencyValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CCurrencyValue;
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loCurrencyValue.IsNullValue = true;
                        }
                        else if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loCurrencyValue.Value = Convert.ToDecimal(poEmptyErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else
                    {
                        Decimal lsValue1;
                        if (ValidateDecimalValue(lsValue, poColumnOptions, out lsValue1))
                        {
                            loCurrencyValue.Value = lsValue1;
                        }
                        else
                        {
                            if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                            {
                                loCurrencyValue.IsNullValue = true;
                            }
                            else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                            {
                                loCurrencyValue.Value = Convert.ToDecimal(poInvalidErrorHandlingInfo.DefaultValue);
                            }
                            else
                            {
                                AddSkippedRowInfo(miRowIndex,
                                    Global.R1(StringRes.InvalidImportValue12, lsValue, poColumnOptions.ColumnName));
                                return false;
                            }
                        }
                    }
                    break;

                case UIFieldTypes.Date:
                    CDateValue loDateValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CDateValue;
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loDateValue.IsNullValue = true;
                        }
                        else if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loDateValue.Value = Convert.ToDateTime(poEmptyErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else
                    {
                        // The column's date order and separator decide what parses. "2024-03-05"
                        // fails under "DMY" with "/", and the invalid action then applies.
                        lbParseResult = ValidateDateValue(lsValue, poColumnOptions, out ldtValue);
                        if (lbParseResult)
                        {
                            loDateValue.Value = ldtValue;
                        }
                        else
                        {
                            if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                            {
                                loDateValue.IsNullValue = true;
                            }
                            else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                            {
                                loDateValue.Value = Convert.ToDateTime(poInvalidErrorHandlingInfo.DefaultValue);
                            }
                            else
                            {
                                AddSkippedRowInfo(miRowIndex,
                                    Global.R1(StringRes.InvalidImportValue12, lsValue, poColumnOptions.ColumnName));
                                return false;
                            }
                        }
                    }
                    break;

                case UIFieldTypes.Time:
                    CTimeValue loTimeValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CTimeValue;
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loTimeValue.IsNullValue = true;
                        }
                        else if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loTimeValue.Value = Convert.ToDateTime(poEmptyErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else
                    {
                        lbParseResult = ValidateTimeValue(lsValue, poColumnOptions, out ldtValue);
                        if (lbParseResult)
                        {
                            loTimeValue.Value = ldtValue;
                        }
                        else
                        {
                            if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                            {
                                loTimeValue.IsNullValue = true;
                            }
                            else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                            {
                                loTimeValue.Value = Convert.ToDateTime(poInvalidErrorHandlingInfo.DefaultValue);
                            }
                            else
                            {
                                AddSkippedRowInfo(miRowIndex,
                                    Global.R1(StringRes.InvalidImportValue12, lsValue, poColumnOptions.ColumnName));
                                return false;
                            }
                        }
                    }
                    break;

                case UIFieldTypes.DateTime:
                    CDateTimeValue loDateTimeValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CDateTimeValue;
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loDateTimeValue.IsNullValue = true;
                        }
                        else if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loDateTimeValue.Value = Convert.ToDateTime(poEmptyErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else if (DateTime.TryParse(lsValue, out ldtValue))
                    {
                        loDateTimeValue.Value = ldtValue;
                    }
                    else
                    {
                        if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.ImportAsEmptyValue)
                        {
                            loDateTimeValue.IsNullValue = true;
                        }
                        else if (poInvalidErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loDateTimeValue.Value = Convert.ToDateTime(poInvalidErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.InvalidImportValue12, lsValue, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    break;

                case UIFieldTypes.YesNo:
                    CYesNoValue loYesNoValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CYesNoValue;
                    // Yes/no fields cannot be stored as null, so an empty value either takes the
                    // default or skips the row.
                    if (String.IsNullOrEmpty(lsValue))
                    {
                        if (poEmptyErrorHandlingInfo.Action == ImportErrorHandlingAction.UseDefaultValue)
                        {
                            loYesNoValue.Value = Convert.ToBoolean(poEmptyErrorHandlingInfo.DefaultValue);
                        }
                        else
                        {
                            AddSkippedRowInfo(miRowIndex,
                                Global.R1(StringRes.ImportColumnIsEmpty1, poColumnOptions.ColumnName));
                            return false;
                        }
                    }
                    else
                    {
                        // When the yes value is set to the any-other-value resource text, every
                        // value except the no value counts as yes. With no value "N", both "n" and
                        // "maybe" give false and true respectively.
                        if (String.Compare(poColumnOptions.YesValue, StringRes.AnyOtherValue, true) == 0)
                        {
                            // No and Other values
                            if (String.Compare(lsValue, poColumnOptions.NoValue, true) == 0)
                            {
                                loYesNoValue.Value = false;
                            }
                            else
                            {
                                loYesNoValue.Value = true;
                            }
                        }
                        else if (String.Compare(lsValue, poColumnOptions.YesValue, true) == 0)
                        {
                            loYesNoValue.Value = true;
                        }
                        else
                        {
                            loYesNoValue.Value = false;
                        }
                    }
                    break;

                case UIFieldTypes.PickListSingle:
                case UIFieldTypes.PickListMultiple:
                    // Pick-list values are stored exactly as read, with no empty or invalid
                    // handling, so an empty cell writes an empty string.
                    CPickListValue loPickListValue = poFieldValueList[poDestFieldInfo.DBFieldValueIndex] as CPickListValue;
                    loPickListValue.Value = lsValue;
                    break;
            }
            return lbResult;
        }

        /// <summary>
        /// Splits the list on the separator, dropping empty entries, and adds each file as a new
        /// document. Relative names are joined to the folder with a backslash after trimming. Ids
        /// that are not positive are dropped silently, so the returned list can be shorter than the
        /// file list, or empty.
        /// </summary>
        private List<int> AddDocuments(String psFileList, String psFilePath, String psFileSeparator)
        {
            List<int> loDocIdsList = new List<int>();
            string[] lsFileArray = 
                psFileList.Split(new string[] { psFileSeparator }, StringSplitOptions.RemoveEmptyEntries);
            string lsFile;
            int liNewDocId;
            foreach (string lsFileName in lsFileArray)
            {
                // Add full file path
                lsFile = lsFileName;
                if (!Path.IsPathRooted(lsFile))
                {
                    lsFile = psFilePath + "\\" + lsFileName.Trim();
                }
                // The returned id is kept only when positive; an exception here propagates to the
                // caller's catch in StartImport.
                liNewDocId = moSDKWrapper.AddDocument(lsFile, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "disk");
                if (liNewDocId > 0)
                {
                    loDocIdsList.Add(liNewDocId);
                }
            }

            return loDocIdsList;
        }

        /// <summary>
        /// Only the first entry of the list is attached; any further files in the same cell are
        /// ignored. The list must contain at least one non-empty entry, or the index on the next
        /// line throws.
        /// </summary>
        private void AddFileToDocType(String psFileList, String psFilePath, String psFileSeparator, 
            ref CDocType poDocType)
        {
            string[] lsFileArray =
                psFileList.Split(new string[] { psFileSeparator }, StringSplitOptions.RemoveEmptyEntries);
            string lsFile = lsFileArray[0];
            if (!Path.IsPathRooted(lsFile))
            {
                lsFile = psFilePath + "\\" + lsFile;
            }
            // The item is passed by reference, so the wrapper may replace the caller's
            // document-type variable.
            moSDKWrapper.AttachFileToDocType(lsFile, ref poDocType, "disk");
        }
        #endregion
    }
}
