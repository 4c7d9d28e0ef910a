/*
 * Exports one item type's grid data to a file. ExportData stores the profile, makes sure the
 * destination folder exists and calls StartExport, which runs LoadData before it takes or creates
 * a writer. LoadData fetches rows through a DataFetcher and drops unselected rows for a selection
 * scope. It can also copy each row's documents into a sibling folder and record their paths in an
 * extra column, and it then copies the table, keeping only the chosen columns in the chosen order.
 * The writer gets the theme's styles and writes that pruned copy, while progress from both the
 * document copying and the writer leaves through ExportProgress.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using RENRATO.DMS.Globals;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.WriterFramework;
using RENRATO.DMS.DataFramework;
using RENRATO.DMS.ThemesFramework;

namespace RENRATO.DMS.ExportFramework
{
    public partial class Export
    {
        /// <summary>
        /// Name of the column that receives each row's document paths; it is appended to the
        /// selected column list, so it survives pruning and ends up as the last column.
        /// </summary>
        private const string C_DOC_LIST_COLUMN = "*DocList*";

        private RENRATO.DMS.MetaDataFramework.MetaDataManager moMetaDataMgr;
        private RENRATO.DMS.SDK.SDKWrapper moSDKWrapper;
        
        private RENRATO.DMS.ExportGlobals.ExportProfile moExportProfile;
        private string msItemTypeID;
        private string msGridColumnsID;
        /// <summary>
        /// Fetched rows with every column, reduced to the selected rows; ExportDocuments fills the
        /// document column here before the copy is made.
        /// </summary>
        private System.Data.DataTable mdtAllData;
        /// <summary>
        /// Copy of mdtAllData cut down to the selected columns and reordered; this is the only
        /// table handed to the writer.
        /// </summary>
        private System.Data.DataTable mdtSelectedData;
        private RENRATO.DMS.WriterFramework.IWriter moWriter;

        public event EventHandler<ExportProgressEventArgs> ExportProgress;

        /// <summary>
        /// The writer whose options the wizard's options dialog edited; the export writes through it.
        /// </summary>
        public RENRATO.DMS.WriterFramework.IWriter Writer
        {
            // Write-only; when it is left null, StartExport creates a writer from the profile's
            // output format, so options edited in the dialog are kept only when this is set.
            set { moWriter = value; }
        }

        /// <summary>
        /// Only stores the dependencies; nothing is fetched or written until ExportData is called.
        /// </summary>
        public Export(RENRATO.DMS.MetaDataFramework.MetaDataManager poMetaDataMgr, RENRATO.DMS.SDK.SDKWrapper poSDKWrapper)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            msItemTypeID = string.Empty;
            msGridColumnsID = string.Empty;
            mdtAllData = null;
            mdtSelectedData = null;
        }

        public void ExportData(RENRATO.DMS.ExportGlobals.ExportProfile poExportProfile,
            string psDstFile)
        {
            moExportProfile = poExportProfile;
            msItemTypeID = moExportProfile.ItemTypeID;
            msGridColumnsID = moExportProfile.GridColumnsID;

            // The folder is created before anything runs, because both the output file and the
            // documents folder beside it are written there.
            string sDstFolder = System.IO.Path.GetDirectoryName(psDstFile);
            if (!System.IO.Directory.Exists(sDstFolder))
            {
                System.IO.Directory.CreateDirectory(sDstFolder);
            }
            StartExport(psDstFile);
        }

        private void LoadData(string psDstFile)
        {
            RENRATO.DMS.DataFramework.DataFetcher oDataFetcher = null;

            try
            {
                // A copy, so the document list column added below stays out of the profile.
                System.Collections.Generic.List<string> oSelectedColumns = new List<string>(moExportProfile.SelectedColumns);
                // Unless the scope is AllPages, the fetch returns a single page of ItemsPerPage
                // rows, chosen by the profile's PageNumber; -1 asks for every row.
                int pageSize = moMetaDataMgr.LoggedInUserSystemOptions.ItemsPerPage;
                if (moExportProfile.Scope == ExportScope.AllPages)
                {
                    pageSize = -1; // Export all rows -- no paging
                }
                oDataFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);
                mdtAllData = oDataFetcher.FetchData(msItemTypeID, msGridColumnsID,
                    moExportProfile.RelatedItemTypeID, moExportProfile.RelatedItemID, moExportProfile.Filter, moExportProfile.PageNumber, 
                    pageSize, LoadMode.ColumnAndData);

                int liCounter = 0;
                // Delete the rows not selected by the user.
                string lsPrimaryFieldSchemaName = GetPrimaryFieldSchemaName();
                if (moExportProfile.Scope == ExportScope.Selection)
                {
                    List<int> loSelectedRows = moExportProfile.SelectedRows;
                    // The index advances only when a row is kept, because RemoveAt shifts the next
                    // row into the current slot. With IDs 5, 7, 9 and the selection {7}: 5 is
                    // removed at index 0, 7 is kept, and 9 is removed at index 1, leaving one row.
                    for (liCounter = 0; liCounter < mdtAllData.Rows.Count; )
                    {
                        // The primary key value is compared as an int against the selected row
                        // IDs.
                        int liPrimaryFieldValue = Convert.ToInt32(mdtAllData.Rows[liCounter][lsPrimaryFieldSchemaName]);
                        if (!loSelectedRows.Contains(liPrimaryFieldValue))
                        {
                            mdtAllData.Rows.RemoveAt(liCounter);
                        }
                        else
                        {
                            liCounter++;
                        }
                    }
                }

                if (moExportProfile.ExportDocuments)
                {
                    // Only the caption carries the display text; the column name must match
                    // C_DOC_LIST_COLUMN, because ExportDocuments writes by that name.
                    System.Data.DataColumn loDocListColumn = new System.Data.DataColumn(C_DOC_LIST_COLUMN,
                        typeof(string));
                    loDocListColumn.Caption = "**Document List**";
                    mdtAllData.Columns.Add(loDocListColumn);
                    oSelectedColumns.Add(C_DOC_LIST_COLUMN);

                    string lsDstFolder = System.IO.Path.GetDirectoryName(psDstFile);
                    // For example, C:\Out\items.csv gives the documents folder
                    // C:\Out\items-Documents.
                    lsDstFolder = lsDstFolder + "\\" + System.IO.Path.GetFileNameWithoutExtension(psDstFile)
                        + "-Documents";
                    if (!System.IO.Directory.Exists(lsDstFolder))
                    {
                        System.IO.Directory.CreateDirectory(lsDstFolder);
                    }
                    // This runs before the Copy below so that the document paths written into
                    // mdtAllData carry over into mdtSelectedData.
                    ExportDocuments(lsDstFolder);
                }

                mdtSelectedData = mdtAllData.Copy();
                // Delete the columns not selected by the user.
                for (liCounter = 0; liCounter < mdtSelectedData.Columns.Count; )
                {
                    string sColumnSchemaName = mdtSelectedData.Columns[liCounter].ColumnName;
                    if (!oSelectedColumns.Contains(sColumnSchemaName))
                    {
                        // A column that belongs to the table's primary key cannot be removed, so
                        // the key is cleared first when the unselected column is the primary field
                        // (matched case-insensitively).
                        if (mdtSelectedData.PrimaryKey.Length > 0)
                        {
                            if (string.Compare(sColumnSchemaName, lsPrimaryFieldSchemaName, true) == 0)
                            {
                                mdtSelectedData.PrimaryKey = new System.Data.DataColumn[]{};
                            }
                        }
                        mdtSelectedData.Columns.RemoveAt(liCounter);
                    }
                    else
                    {
                        liCounter++;
                    }
                }

                // Set the column order as specified by the user.
                for (int liOrder = 0; liOrder < oSelectedColumns.Count; liOrder++)
                {
                    // Each column moves to its index in the selection list, so the final order
                    // follows that list; every name in it must exist in the fetched table, or the
                    // indexer yields null.
                    mdtSelectedData.Columns[oSelectedColumns[liOrder]].SetOrdinal(liOrder);
                }
            }
            finally
            {
                oDataFetcher = null;
            }
        }

        private void StartExport(string psDstFile)
        {
            LoadData(psDstFile);
            // A writer supplied through the Writer property is reused; otherwise the factory
            // chooses one from the output format.
            if (moWriter == null)
                moWriter = WriterClassFactory.CreateWriter(moExportProfile.OutputFormat);
            SetFormatOptions(ref moWriter);
            // The separator from the profile is applied after the theme options and overrides the
            // CSV writer's current value.
            if (moWriter is CSVWriter && moExportProfile.OutputFormatOptions.ContainsKey("separator"))
            {
                ((CSVWriter)moWriter).Separator = Convert.ToString(moExportProfile.OutputFormatOptions["separator"]);
            }
            // Forwards the writer's own progress to ExportProgress, after any progress already
            // raised by document copying.
            moWriter.ExportProgress += new EventHandler<ExportProgressEventArgs>(moWriter_ExportProgress);
            // Only the pruned and reordered table is written, so the file holds the chosen columns
            // in the chosen order. The item type's caption names the XML root and the HTML title.
            moWriter.Write(mdtSelectedData, moExportProfile.ExportColumnNames,
                moMetaDataMgr.ItemTypeCollection[msItemTypeID].CaptionPlural, psDstFile);
        }

        /// <summary>
        /// Returns the ID of the first primary key column, or an empty string when the item
        /// type has none.
        /// </summary>
        private string GetPrimaryFieldSchemaName()
        {
            // Returns the first column flagged as a primary key, in the order the Columns
            // dictionary enumerates them.
            string lsPrimaryFieldSchemaName = string.Empty;

            ItemTypeMetadata loItemTypeMetadata = moMetaDataMgr.ItemTypeCollection[msItemTypeID];
            foreach (RENRATO.DMS.NavigationFramework.ColumnMetaData loColumnMetadata in loItemTypeMetadata.Columns.Values)
            {
                if (loColumnMetadata.IsPKColumn)
                {
                    lsPrimaryFieldSchemaName = loColumnMetadata.ID;
                    break;
                }
            }
            return lsPrimaryFieldSchemaName;
        }

        private void SetFormatOptions(ref RENRATO.DMS.WriterFramework.IWriter poWriter)
        {
            Theme loTheme = moExportProfile.ExportTheme;
            // Maps the theme onto the writer's CSS options: a bold font becomes "bold" and any
            // other becomes "regular", DataRowColor1 styles the odd rows and DataRowColor2 the
            // even rows.
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowColor = loTheme.HeaderBackColor;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontColor = loTheme.HeaderFontColor;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontName = loTheme.HeaderFont.Name;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontSize = loTheme.HeaderFont.Size;
            poWriter.Options.DataPageCSSOptions.ColumnHeaderRowFontWeight = 
                loTheme.HeaderFont.Bold ? "bold" : "regular";
            poWriter.Options.DataPageCSSOptions.DataRowColorOdd = loTheme.DataRowColor1;
            poWriter.Options.DataPageCSSOptions.DataRowColorEven = loTheme.DataRowColor2;
            poWriter.Options.DataPageCSSOptions.DataRowFontColor = loTheme.DataRowFontColor;
            poWriter.Options.DataPageCSSOptions.DataRowFontName = loTheme.DataRowFont.Name;
            poWriter.Options.DataPageCSSOptions.DataRowFontSize = loTheme.DataRowFont.Size;
            poWriter.Options.DataPageCSSOptions.DataRowFontWeight = loTheme.DataRowFont.Bold ? 
                "bold" : "regular";
            poWriter.Options.DataPageCSSOptions.LineColor = loTheme.LineColor;
            poWriter.Options.DataPageCSSOptions.ShowColumnLines = loTheme.ShowColumnLines;
            poWriter.Options.DataPageCSSOptions.ShowRowLines = loTheme.ShowRowLines;
        }

        private void ExportDocuments(string psDstFolder)
        {
            ExportProgressEventArgs loEventArgs = new ExportProgressEventArgs(0);

            string sDstFile = string.Empty;
            string sPrimaryFieldSchemaName = GetPrimaryFieldSchemaName();
            // The entity type decides whether each row's key is fetched as one document or
            // expanded into all of a stack's related documents.
            idms20.CEntity oEntity = moSDKWrapper.GetEntityBySchemaName(moExportProfile.EntitySchemaName);
            idms20.EntityTypeEnum leEntityType = oEntity.EntityType;
            RENRATO.DMS.FileManager.FileFetcher oFileFetcher = new FileFetcher(moSDKWrapper);
            int liDocCounter = 0;
            foreach (System.Data.DataRow row in mdtAllData.Rows)
            {
                sDstFile = string.Empty;

                // The primary field value is the document ID passed to the file fetcher for the
                // documents and document type items, and the stack ID for the stacks.
                int liFdmsID = Convert.ToInt32(row[sPrimaryFieldSchemaName]);
                if (leEntityType != idms20.EntityTypeEnum.edocStackTypeID)
                {
                    // Fetches one file into the documents folder and uses the returned path.
                    sDstFile = oFileFetcher.FetchFile(liFdmsID, psDstFolder, true, "EXPORT", 
                        StringRes.ExportDocument);
                    if (!moExportProfile.UseFullFilePath)
                    {
                        // Without full paths the entry is relative: the fetched file's parent
                        // folder plus its name, so C:\Out\items-Documents\a.pdf becomes
                        // items-Documents\a.pdf.
                        sDstFile = System.IO.Path.GetFileName(
                            System.IO.Path.GetDirectoryName(sDstFile)) + "\\" +  
                            System.IO.Path.GetFileName(sDstFile);
                    }
                }
                else if (leEntityType == idms20.EntityTypeEnum.edocStackTypeID)
                {
                    // A stack's documents are gathered into one cell joined by "|", for example
                    // items-Documents\a.pdf|items-Documents\b.pdf; a stack with no documents
                    // leaves the cell empty.
                    idms20.CRelatedDocumentList loRelatedDocuments = 
                        moSDKWrapper.GetDocumentsRelatedToStack(oEntity.EntityTypeCode, liFdmsID);
                    if (loRelatedDocuments.Count > 0)
                    {
                        string lsCurrentFile = string.Empty;
                        for (int liDocIndex = 0; liDocIndex < loRelatedDocuments.Count; liDocIndex++)
                        {
                            idms20.CRelatedDocument loRelatedDocument = loRelatedDocuments.Item(liDocIndex);
                            lsCurrentFile = oFileFetcher.FetchFile(loRelatedDocument.RelatedDocument.EntityID, 
                                psDstFolder, true, "EXPORT", StringRes.ExportDocument);
                            if (!moExportProfile.UseFullFilePath)
                            {
                                // Here the relative prefix comes from the documents folder name
                                // rather than from the returned file's directory.
                                lsCurrentFile = System.IO.Path.GetFileName(psDstFolder) + "\\" +
                                        System.IO.Path.GetFileName(lsCurrentFile);
                            }
                            if (string.IsNullOrEmpty(sDstFile))
                            {
                                sDstFile = lsCurrentFile;
                            }
                            else
                            {
                                sDstFile = sDstFile + "|" + lsCurrentFile;
                            }
                        }
                    }
                }
                // Rows for which nothing was fetched keep the document column null.
                if (!string.IsNullOrEmpty(sDstFile))
                {
                    row[C_DOC_LIST_COLUMN] = sDstFile;
                    row.AcceptChanges();
                }
                liDocCounter++;
                EventHandler<ExportProgressEventArgs> loExportProgressEventHandler = this.ExportProgress;
                if (loExportProgressEventHandler != null)
                {
                    // Integer division over the row count gives, for three rows, 33, 66 and 100;
                    // the count is at least one inside the loop, and the same args object is
                    // reused for every event.
                    loEventArgs.PercentCompleted = Convert.ToInt32((liDocCounter * 100) / mdtAllData.Rows.Count);
                    loExportProgressEventHandler(this, loEventArgs);
                }
            }
        }

        /// <summary>
        /// Re-raises the writer's progress with the writer as sender, whereas document progress is
        /// raised with this Export as sender.
        /// </summary>
        private void moWriter_ExportProgress(object sender, ExportProgressEventArgs e)
        {
            EventHandler<ExportProgressEventArgs> loExportProgressEventHandler = this.ExportProgress;
            if (loExportProgressEventHandler != null)
            {
                loExportProgressEventHandler(sender, e);
            }
        }
    }
}
