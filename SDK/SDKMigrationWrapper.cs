/*
 * Copies database schema and rows between databases through the mrg DbCatalog API. It is used both
 * to build a complete new database, reporting per-table progress through the Progress event, and
 * to fill a live-disc database from a master database and a data database. Every public method
 * opens its own DbCatalog for each connection string with Init, so calls share no state apart from
 * the Progress subscribers. Methods that take ID lists copy matching rows in batches of at most
 * 1000 IDs, each batch sent as one IN condition. Direct edits go through PassThroughQuery as SQL
 * text, with string values passed through EscapeSqlLiteral first. The private Convert methods
 * translate idms20 query objects into mrg queries.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using Microsoft.CSharp;

using idms20;
using mrg;

using RENRATO.DMS.SDK;

namespace RENRATO.DMS.SDK
{
    public partial class SDKMigrationWrapper
    {
        #region Events and delegates

        /// <summary>
        /// Declaring the progress event handler
        /// </summary>
        public event EventHandler<MigrateProgressEventArgs> Progress;

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds the destination as a full copy of the source through CreateNewDB.
        /// SetDefaultDBValues runs only when that copy reports success and pbSetDefaultValues is
        /// true. The return value is CreateNewDB's status alone, so the default-value step never
        /// changes it.
        /// </summary>
        public bool MigrateDB(string psSrcConnString, string psDstConnString, bool pbSetDefaultValues)
        {
            bool lbStatus = false;

            lbStatus = CreateNewDB(psSrcConnString, psDstConnString);

            // Default values are written only into a destination that CreateNewDB has actually
            // created and filled. When Create fails, the destination is left untouched.
            if (lbStatus == true)
            {  
                if (pbSetDefaultValues == true)
                {        
                    SetDefaultDBValues(psDstConnString);
                }
            }

            return lbStatus;
        }

        /// <summary>
        /// Change the DBGUID of entities
        /// </summary>
        /// <param name="psConnectionString">DB connection string</param>
        /// <param name="piEntityTyCode">Entity Type Code</param>
        /// <param name="psGUIDValue">GUID Value</param>
        /// <returns>success flag if true.</returns>
        public bool ChangeSecureEntityTableGUIDByEntityTypeCode(string psConnectionString, int piEntityTyCode, string psGUIDValue)
        {
            bool lbRetVal = false;

            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psConnectionString);

            // The GUID goes into the SQL as a quoted literal, with its single quotes doubled by
            // EscapeSqlLiteral. The type code is an int, so it is formatted directly. Every row of
            // that type is changed; for example, code 5 gives "... WHERE EntityTypeCode = 5". A
            // null GUID escapes to null, and C# concatenation treats null as empty, so the SQL
            // becomes DBGUID = ''.
            string query = " UPDATE tblSecureEntity SET DBGUID = '" + EscapeSqlLiteral(psGUIDValue) + "'" +
                           " WHERE EntityTypeCode = " + piEntityTyCode.ToString();

            // The result is whatever PassThroughQuery reports for the statement; no other check is
            // made.
            lbRetVal = loDbCatalog.PassThroughQuery(query);

            return lbRetVal;
        }

        /// <summary>
        /// Moves every tblSecureEntity row from one database GUID to another in a single UPDATE,
        /// matching on the old DBGUID value. Returns PassThroughQuery's flag.
        /// </summary>
        public bool ChangeSecureEntityTableGUIDByGUID(string psConnectionString, string psOldGUID, string psNewGUID)
        {
            bool lbRetVal = false;

            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psConnectionString);

            // Both GUIDs are escaped. A null psOldGUID becomes WHERE DBGUID = '', which compares
            // against the empty string, so rows whose DBGUID is NULL are not matched.
            string query = " UPDATE tblSecureEntity SET DBGUID = '" + EscapeSqlLiteral(psNewGUID) + "'" +
                           " WHERE DBGUID = '" + EscapeSqlLiteral(psOldGUID) + "'";


            lbRetVal = loDbCatalog.PassThroughQuery(query);

            return lbRetVal;
        }

        /// <summary>
        /// Copies the data of each master table flagged true in FillMasterDBTables from source to
        /// destination, replacing the destination's rows, and then applies SetDefaultDBValues.
        /// Tables flagged false are skipped entirely. Unlike ImportDataDBTablesForLiveDisc, this
        /// method never creates a missing table, so flagged tables are expected to exist in the
        /// destination already. It always returns true; failures surface only as exceptions from
        /// the catalog calls.
        /// </summary>
        public bool ImportMasterDBTablesForLiveDisc(string psSrcConnString, string psDstConnString)
        {
            Dictionary<string, bool> loTableDictionary = FillMasterDBTables();

            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            foreach (KeyValuePair<string, bool> loItem in loTableDictionary)
            {
                string lsTableName = loItem.Key;
                bool lbDumpData = loItem.Value;

                if (lbDumpData == true)
                {
                    int liDataRowCount = loSrcDBCatalog.GetDataRowCount(lsTableName);

                    // The destination is cleared only when the source has rows. An empty source
                    // table therefore leaves the destination's existing rows in place rather than
                    // emptying it.
                    if (liDataRowCount > 0)
                    {
                        // Clearing before ImportData makes the copy a replacement rather than a
                        // merge, so rows imported earlier cannot end up duplicated.
                        loDstDBCatalog.ClearData(lsTableName);
                        DbDataSet loDataSet = loSrcDBCatalog.ExportData(lsTableName);
                        loDstDBCatalog.ImportData(lsTableName, loDataSet);
                    }
                }
            }

            // Runs once, after every flagged table has been copied, so it acts on a destination
            // that already holds the master data.
            SetDefaultDBValues(psDstConnString);

            return true;
        }

        /// <summary>
        /// Walks FillDataDBTables, creating each table in the destination if it is missing and
        /// replacing its data when the table is flagged true. When pbEntireDB is false,
        /// tblDocument, tblDocVersions, tblTag and tblEntityTagLink are skipped entirely. These are
        /// the tables that ImportDocumentRelatedTables and ImportTags fill from ID lists. When
        /// pbEntireDB is true, a second pass also copies every other source table the destination
        /// lacks. Always returns true.
        /// </summary>
        public bool ImportDataDBTablesForLiveDisc(string psSrcConnString, string psDstConnString, bool pbEntireDB)
        {
            Dictionary<string, bool> loTableDictionary = FillDataDBTables();

            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            foreach (KeyValuePair<string, bool> loItem in loTableDictionary)
            {
                string lsTableName = loItem.Key;

                // The third argument of string.Compare makes the name checks case-insensitive, so
                // a key such as "TBLTAG" would also be excluded.
                if ((pbEntireDB == true) || 
                    ( (string.Compare(lsTableName, "tblDocument", true) != 0) && (string.Compare(lsTableName, "tblDocVersions", true) != 0) &&
                      (string.Compare(lsTableName, "tblTag", true) != 0) && (string.Compare(lsTableName, "tblEntityTagLink", true) != 0) ) )
                {
                    bool lbDumpData = loItem.Value;

                    // Structure is imported whatever the data flag says. Tables flagged false,
                    // such as tblAuditTrail and tblClientCache, get created in this loop but
                    // receive no rows from it.
                    if (loDstDBCatalog.Tables().Exist(lsTableName) == false)
                    {
                        loDstDBCatalog.ImportTable(loSrcDBCatalog.Tables().Item(lsTableName));
                    }

                    if (lbDumpData == true)
                    {
                        // As in the master import, the destination table is cleared only when the
                        // source has rows to replace its contents.
                        int liDataRowCount = loSrcDBCatalog.GetDataRowCount(lsTableName);

                        if (liDataRowCount > 0)
                        {
                            loDstDBCatalog.ClearData(lsTableName);
                            DbDataSet loDataSet = loSrcDBCatalog.ExportData(lsTableName);
                            loDstDBCatalog.ImportData(lsTableName, loDataSet);
                        }
                    }
                }
            }

            // Only for a full copy: goes through every source table by index. Tables already
            // created in the first loop fail the Exist check, so only tables outside the
            // dictionary are picked up here.
            if (pbEntireDB == true)
            {
                for (int idx = 0; idx < loSrcDBCatalog.Tables().Count; idx++)
                {
                    string lsTableName = loSrcDBCatalog.Tables().Item(idx).TableName;

                    // tblClientCache is kept out of this pass as well. Its entries are written row
                    // by row by MergeClientCacheFromDataDBForLiveDisc.
                    if ((string.Compare(lsTableName, "tblClientCache", true) != 0) && (loDstDBCatalog.Tables().Exist(lsTableName) == false))
                    {
                        loDstDBCatalog.ImportTable(loSrcDBCatalog.Tables().Item(lsTableName));
                        // Each table found in this pass gets its structure and then all its rows,
                        // with no data flag to consult.
                        int liDataRowCount = loSrcDBCatalog.GetDataRowCount(lsTableName);

                        if (liDataRowCount > 0)
                        {
                            loDstDBCatalog.ClearData(lsTableName);
                            DbDataSet loDataSet = loSrcDBCatalog.ExportData(lsTableName);
                            loDstDBCatalog.ImportData(lsTableName, loDataSet);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Raises each destination tblKeyGen counter to the master's LastAllocatedKey for the same
        /// EntityTypeCode, but only when the master's value is higher. Counters are never lowered.
        /// Destination rows with no matching master row stay as they are.
        /// </summary>
        public void UpdateKeyGenTable(string psMasterDBConnString, string psDstConnString)
        {
            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psMasterDBConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            DbQuery loDbQuery1 = new DbQueryClass();
            loDbQuery1.TableName = "tblKeyGen";
            loDbQuery1.MaxRows = -1;

            loDbQuery1.Criteria = new DbConditionExpressionClass();
            // OR joins the two conditions below. Any code other than 2 already passes the first
            // one. For example, code 5 passes (5 <> 2), code 1200 passes both, and code 2 fails
            // both. The master export therefore holds every row except EntityTypeCode 2.
            loDbQuery1.Criteria.LogicalOperator = DbLogicalOperatorEnum.DB_LOGICAL_OPERATOR_OR;

            DbCondition loDbCondition = null;

            loDbCondition = new DbConditionClass();

            loDbCondition.AttributeName = "EntityTypeCode";
            loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
            loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_NOT_EQUAL_TO;
            loDbCondition.Value = 2;

            loDbQuery1.Criteria.Conditions.Add(loDbCondition);

            loDbCondition = new DbConditionClass();

            loDbCondition.AttributeName = "EntityTypeCode";
            loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
            loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_GREATER_THAN_OR_EQUAL_TO;
            loDbCondition.Value = 1000;

            loDbQuery1.Criteria.Conditions.Add(loDbCondition);

            // The master rows are read once, before the loop, and searched again for each
            // destination row.
            DbDataSet loDataSet_Master = loSrcDBCatalog.ExportDataByQuery(loDbQuery1);

            // The whole destination tblKeyGen is loaded so each of its rows can be compared and
            // written back through the same data set.
            DbDataSet loDataSet_Live = loDstDBCatalog.ExportData("tblKeyGen");

            for (int j = 0; j < loDataSet_Live.Rows.Count; j++)
            {
                DbDataRow loDataRow_Live = loDataSet_Live.Rows.Item(j);

                int liEntityTypeCode_Live = Convert.ToInt32(loDataRow_Live["EntityTypeCode"]);
                int liAttributeValueInDB_Live = Convert.ToInt32(loDataRow_Live["LastAllocatedKey"]);

                // A linear search of the master rows for the destination row's type code. The cost
                // is the destination count times the master count, and only the first master row
                // with a matching code is ever used.
                for (int i = 0; i < loDataSet_Master.Rows.Count; i++)
                {
                    DbDataRow loDataRow_Master = loDataSet_Master.Rows.Item(i);

                    int liEntityTypeCode_Master = Convert.ToInt32(loDataRow_Master["EntityTypeCode"]);

                    if (liEntityTypeCode_Master == liEntityTypeCode_Live)
                    {
                        int liAttributeValueInDB_Master = Convert.ToInt32(loDataRow_Master["LastAllocatedKey"]);

                        // Leaves the destination value alone when the master is not ahead. For
                        // example, master 50 and destination 80 gives no change, while master 120
                        // and destination 80 sets the destination to 120. Either way the search
                        // stops at this first match.
                        if (liAttributeValueInDB_Master <= liAttributeValueInDB_Live)
                        {
                            break;
                        }

                        // KeyGenID identifies the destination row that UpdateDataByAttribute
                        // rewrites. It is read from the destination row, not from the master row.
                        int liPrimaryKeyValue = Convert.ToInt32(loDataRow_Live["KeyGenID"]);

                        loDataRow_Live["LastAllocatedKey"] = liAttributeValueInDB_Master;

                        // The edited row is written back keyed by its KeyGenID, one UPDATE per
                        // changed counter.
                        loDstDBCatalog.UpdateDataByAttribute("tblKeyGen", loDataSet_Live, loDataRow_Live, "KeyGenID", liPrimaryKeyValue.ToString());

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the rows tied to the given document IDs into tblDocument, tblDocVersions and
        /// tblEntityTagLink, in batches of at most 1000 IDs. Rows are added without clearing the
        /// destination first. An empty list makes every batch size 0, so no query runs, but both
        /// catalogs are still opened. A null list throws at the first Length access.
        /// </summary>
        public void ImportDocumentRelatedTables(string psSrcConnString, string psDstConnString, string[] paDocList)
        {
            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            DbQuery loDbQuery = null;
            DbCondition loDbCondition = null;
            DbDataSet loDataSet = null;
            DbConditionExpression loConditionExpression = null;

            int liIndex = 0;
            // Batch size starts at 1000 and shrinks to the list length when the list is shorter.
            // For example, 2500 IDs give batches of 1000, 1000 and 500, after which Math.Min(1000,
            // 0) is 0 and the loop ends. 300 IDs give a single batch of 300.
            int liSrcDbRowsIter = 1000;

            #region "tblDocument"

            loDbQuery = new DbQueryClass();
            loDbQuery.TableName = "tblDocument";
            loDbQuery.MaxRows = -1;

            if (paDocList.Length < 1000)
            {
                liSrcDbRowsIter = paDocList.Length;
            }

            while (liSrcDbRowsIter > 0)
            {
                loConditionExpression = new DbConditionExpressionClass();
                loDbCondition = new DbConditionClass();
                loDbCondition.AttributeName = "DocumentID";
                loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
                loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_IN;
                // Joins liSrcDbRowsIter entries starting at liIndex into a comma list such as
                // "101,102,103" for the IN condition. The entries are used exactly as given and
                // compared as integers, so each is expected to be a plain integer.
                loDbCondition.Value = string.Join(",", paDocList, liIndex, liSrcDbRowsIter);
                loConditionExpression.Conditions.Add(loDbCondition);

                // A fresh condition expression replaces the query's criteria on each pass, so each
                // query carries only the current batch. The query object itself is reused.
                loDbQuery.Criteria = loConditionExpression;

                // Each batch is exported from the source and imported into the destination before
                // the next batch is built.
                loDataSet = loSrcDBCatalog.ExportDataByQuery(loDbQuery);

                loDstDBCatalog.ImportData("tblDocument", loDataSet);

                liIndex += liSrcDbRowsIter;
                // The next batch size is whatever is left, capped at 1000.
                liSrcDbRowsIter = Math.Min(1000, paDocList.Length - liIndex);
            }

            #endregion

            #region "tblDocVersions"

            // The counters are reset so tblDocVersions is batched over the same document list from
            // the start.
            liIndex = 0;
            liSrcDbRowsIter = 1000;

            if (paDocList.Length < 1000)
            {
                liSrcDbRowsIter = paDocList.Length;
            }

            loDbQuery = new DbQueryClass();
            loDbQuery.TableName = "tblDocVersions";
            loDbQuery.MaxRows = -1;

            while (liSrcDbRowsIter > 0)
            {
                loConditionExpression = new DbConditionExpressionClass();
                loDbCondition = new DbConditionClass();
                loDbCondition.AttributeName = "DocumentID";
                loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
                loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_IN;
                loDbCondition.Value = string.Join(",", paDocList, liIndex, liSrcDbRowsIter);
                loConditionExpression.Conditions.Add(loDbCondition);

                loDbQuery.Criteria = loConditionExpression;
                // Versions are selected by the same DocumentID batches as the documents, so every
                // version row for a copied document comes across.
                loDataSet = loSrcDBCatalog.ExportDataByQuery(loDbQuery);
                loDstDBCatalog.ImportData("tblDocVersions", loDataSet);

                liIndex += liSrcDbRowsIter;
                liSrcDbRowsIter = Math.Min(1000, paDocList.Length - liIndex);
            }

            #endregion

            #region "tblEntityTagLink"

            // Reset again for tblEntityTagLink, which is matched through EntityObjectID instead of
            // DocumentID.
            liIndex = 0;
            liSrcDbRowsIter = 1000;

            if (paDocList.Length < 1000)
            {
                liSrcDbRowsIter = paDocList.Length;
            }

            loDbQuery = new DbQueryClass();
            loDbQuery.TableName = "tblEntityTagLink";
            loDbQuery.MaxRows = -1;

            // This BaseEntityTypeCode = 2 condition is built once, and the same object is added to
            // each batch's new expression.
            DbCondition loCondition1 = new DbConditionClass();
            loCondition1.AttributeName = "BaseEntityTypeCode";
            loCondition1.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
            loCondition1.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_EQUAL_TO;
            loCondition1.Value = 2;

            while (liSrcDbRowsIter > 0)
            {
                loConditionExpression = new DbConditionExpressionClass();
                // The AND joins BaseEntityTypeCode = 2 with the ID batch, so each pass picks up
                // only the links whose EntityObjectID is in the batch.
                loConditionExpression.LogicalOperator = DbLogicalOperatorEnum.DB_LOGICAL_OPERATOR_AND;

                loConditionExpression.Conditions.Add(loCondition1);

                loDbCondition = new DbConditionClass();
                loDbCondition.AttributeName = "EntityObjectID";
                loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
                loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_IN;
                loDbCondition.Value = string.Join(",", paDocList, liIndex, liSrcDbRowsIter);
                loConditionExpression.Conditions.Add(loDbCondition);

                loDbQuery.Criteria = loConditionExpression;

                loDataSet = loSrcDBCatalog.ExportDataByQuery(loDbQuery);

                // Tag link rows are copied here, but the tags they point to are copied separately
                // by ImportTags.
                loDstDBCatalog.ImportData("tblEntityTagLink", loDataSet);

                liIndex += liSrcDbRowsIter;
                liSrcDbRowsIter = Math.Min(1000, paDocList.Length - liIndex);
            }

            #endregion
        }

        /// <summary>
        /// Copies tblTag rows whose TagID is in paTagList, in batches of at most 1000, without
        /// clearing the destination. Unlike the document import, it returns straight away on an
        /// empty list, before any catalog is opened.
        /// </summary>
        public void ImportTags(string psSrcConnString, string psDstConnString, string[] paTagList)
        {
            if (paTagList.Length == 0)
            {
                return;
            }

            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            DbQuery loDbQuery = null;
            DbCondition loDbCondition = null;
            DbDataSet loDataSet = null;
            DbConditionExpression loConditionExpression = null;

            int liIndex = 0;
            int liSrcDbRowsIter = 1000;

            #region "tblTag"

            loDbQuery = new DbQueryClass();
            loDbQuery.TableName = "tblTag";
            loDbQuery.MaxRows = -1;

            if (paTagList.Length < 1000)
            {
                liSrcDbRowsIter = paTagList.Length;
            }

            while (liSrcDbRowsIter > 0)
            {
                loConditionExpression = new DbConditionExpressionClass();
                loDbCondition = new DbConditionClass();
                loDbCondition.AttributeName = "TagID";
                loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
                loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_IN;
                // As in the document batches, the IDs are joined as given and compared as
                // integers.
                loDbCondition.Value = string.Join(",", paTagList, liIndex, liSrcDbRowsIter);
                loConditionExpression.Conditions.Add(loDbCondition);

                loDbQuery.Criteria = loConditionExpression;

                loDataSet = loSrcDBCatalog.ExportDataByQuery(loDbQuery);

                loDstDBCatalog.ImportData("tblTag", loDataSet);

                liIndex += liSrcDbRowsIter;
                liSrcDbRowsIter = Math.Min(1000, paTagList.Length - liIndex);
            }

            #endregion
        }

        /// <summary>
        /// Copies rows of a table named by the caller, selected by the integer key field
        /// psPrimaryKeyFieldName, for the IDs in paDocList. It first creates the table in the
        /// destination from the source's definition when the table is missing.
        /// </summary>
        public void ImportDocumentType(string psSrcConnString, string psDstConnString, string psDocumentTypeTableName, string psPrimaryKeyFieldName, string[] paDocList)
        {
            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            // Creating the table comes before the batch loop, so ImportData always has a target
            // table.
            if (loDstDBCatalog.Tables().Exist(psDocumentTypeTableName) == false)
            {
                loDstDBCatalog.ImportTable(loSrcDBCatalog.Tables().Item(psDocumentTypeTableName));
            }

            DbQuery loDbQuery = null;
            DbCondition loDbCondition = null;
            DbDataSet loDataSet = null;
            DbConditionExpression loConditionExpression = null;

            int liIndex = 0;
            int liSrcDbRowsIter = 1000;

            #region "DocType Table"

            loDbQuery = new DbQueryClass();
            loDbQuery.TableName = psDocumentTypeTableName;
            loDbQuery.MaxRows = -1;

            if (paDocList.Length < 1000)
            {
                liSrcDbRowsIter = paDocList.Length;
            }

            while (liSrcDbRowsIter > 0)
            {
                loConditionExpression = new DbConditionExpressionClass();
                loDbCondition = new DbConditionClass();
                // The caller's field name is used as the IN attribute and treated as an integer
                // column, whatever its name.
                loDbCondition.AttributeName = psPrimaryKeyFieldName;
                loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
                loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_IN;
                loDbCondition.Value = string.Join(",", paDocList, liIndex, liSrcDbRowsIter);
                loConditionExpression.Conditions.Add(loDbCondition);

                loDbQuery.Criteria = loConditionExpression;

                loDataSet = loSrcDBCatalog.ExportDataByQuery(loDbQuery);

                loDstDBCatalog.ImportData(psDocumentTypeTableName, loDataSet);

                liIndex += liSrcDbRowsIter;
                liSrcDbRowsIter = Math.Min(1000, paDocList.Length - liIndex);
            }

            #endregion
        }

        /// <summary>
        /// Same flow as ImportDocumentType, with the table and integer key named by the caller and
        /// rows chosen by paIDList. The table is created in the destination when missing, then rows
        /// are copied in batches of at most 1000.
        /// </summary>
        public void ImportStack(string psSrcConnString, string psDstConnString, string psStackTypeTableName, string psPrimaryKeyFieldName, string[] paIDList)
        {
            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            if (loDstDBCatalog.Tables().Exist(psStackTypeTableName) == false)
            {
                loDstDBCatalog.ImportTable(loSrcDBCatalog.Tables().Item(psStackTypeTableName));
            }

            DbQuery loDbQuery = null;
            DbCondition loDbCondition = null;
            DbDataSet loDataSet = null;
            DbConditionExpression loConditionExpression = null;

            int liIndex = 0;
            int liSrcDbRowsIter = 1000;

            #region "Stack Table"

            loDbQuery = new DbQueryClass();
            loDbQuery.TableName = psStackTypeTableName;
            loDbQuery.MaxRows = -1;

            if (paIDList.Length < 1000)
            {
                liSrcDbRowsIter = paIDList.Length;
            }

            while (liSrcDbRowsIter > 0)
            {
                loConditionExpression = new DbConditionExpressionClass();
                loDbCondition = new DbConditionClass();
                loDbCondition.AttributeName = psPrimaryKeyFieldName;
                loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
                loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_IN;
                loDbCondition.Value = string.Join(",", paIDList, liIndex, liSrcDbRowsIter);
                loConditionExpression.Conditions.Add(loDbCondition);

                loDbQuery.Criteria = loConditionExpression;

                loDataSet = loSrcDBCatalog.ExportDataByQuery(loDbQuery);

                loDstDBCatalog.ImportData(psStackTypeTableName, loDataSet);

                liIndex += liSrcDbRowsIter;
                liSrcDbRowsIter = Math.Min(1000, paIDList.Length - liIndex);
            }

            #endregion
        }

        /// <summary>
        /// Sets IsHidden = 1 on every tblEntity row with EntityTypeCode of 1000 or more, the same
        /// bound that appears in UpdateKeyGenTable's criteria. Calling it after UnHideEntity would
        /// hide that entity again, so any unhiding must come afterwards. The PassThroughQuery
        /// result is not returned.
        /// </summary>
        public void HideAllCustomEntities(string psConnString)
        {
            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psConnString);

            string query = " UPDATE tblEntity SET IsHidden = 1" +
                           " WHERE EntityTypeCode >= " + 1000.ToString();

            loDbCatalog.PassThroughQuery(query);
        }

        /// <summary>
        /// Clears IsHidden for one type code, which can be any value, including codes below 1000.
        /// The PassThroughQuery result is discarded.
        /// </summary>
        public void UnHideEntity(string psConnString, int piEntityTypeCode)
        {
            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psConnString);

            string query = " UPDATE tblEntity SET IsHidden = 0" +
                           " WHERE EntityTypeCode = " + piEntityTypeCode.ToString();

            loDbCatalog.PassThroughQuery(query);
        }

        /// <summary>
        /// Reduces tblDBList to the single row with DBListID 1 and rewrites that row to describe
        /// the destination database.
        /// </summary>
        public void UpdateDBListOfLiveDiscDB(string psDstConnString, string psDBName, string psRelativePath, string lsNewDBGUID)
        {
            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psDstConnString);

            // The delete runs before the update, so only row 1 can remain with an ID above 0. If
            // no row 1 exists, the later UPDATE changes nothing.
            string query = " DELETE FROM tblDBList WHERE DBListID > 1 ";

            loDbCatalog.PassThroughQuery(query);

            // DisplayName is the file name without directory or extension; for example,
            // "Data\Live.db" gives "Live". DBName keeps the full string. The remaining columns are
            // set to fixed values, and the three caller-supplied strings are escaped.
            query = " UPDATE tblDBList SET" +
                    "  DisplayName = '" + EscapeSqlLiteral(Path.GetFileNameWithoutExtension(psDBName)) + "'," +
                    "  DBName = '" + EscapeSqlLiteral(psDBName) + "'," +
                    "  DBUserName = NULL," +
                    "  DBPassword = NULL," +
                    "  DBLocation = '" + EscapeSqlLiteral(psRelativePath) + "'," +
                    "  DBType = 0," +
                    "  ConnectionType = 0," +
                    "  DBServerPort = NULL," +
                    "  PromptForPassword = 0," +
                    "  AuthenticationMode = 0," +
                    "  Description = NULL," +
                    "  DBGuid = '" + EscapeSqlLiteral(lsNewDBGUID) + "'," +
                    "  DBAttributeMask = 2," +
                    "  IsAssociated = -1" +
                    " WHERE DBListID = 1";

            loDbCatalog.PassThroughQuery(query);
        }

        /// <summary>
        /// Runs one UPDATE per dictionary entry, keyed by FileStoreID, setting the new path and
        /// IsAssociated = -1. IDs with no matching row change nothing. Rows not named in the
        /// dictionary keep their values. An empty dictionary still opens the catalog but issues no
        /// query.
        /// </summary>
        public void UpdateFileStoreListOfLiveDiscDB(string psDstConnString, Dictionary<int, string> poFileStoreList)
        {
            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psDstConnString);

            foreach (KeyValuePair<int, string> lItem in poFileStoreList)
            {
                string query = " UPDATE tblFileStore SET" +
                               "  FileStorePath = '" + EscapeSqlLiteral(lItem.Value) + "'," +
                               "  IsAssociated = -1" +
                               " WHERE FileStoreID = " + lItem.Key.ToString();

                loDbCatalog.PassThroughQuery(query);
            }
        }

        /// <summary>
        /// Copies two template entries from the source tblClientCache into the destination,
        /// numbering each inserted row from a counter the caller passes in and gets back. One
        /// UserUISettings copy goes to each destination user except UserID 3, followed by one
        /// DBItemTypes copy. For example, an input of 40 with users 1, 3 and 7 gives rows 41 for
        /// user 1, 42 for user 7 and 43 for DBItemTypes, and returns 43.
        /// </summary>
        public int MergeClientCacheFromDataDBForLiveDisc(string psSrcConnString, string psDstConnString, int piLastGeneratedValue)
        {
            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            DbDataSet loTempDataSet = loDstDBCatalog.ExportData("tblClientCache");

            // The users come from the destination database, not the source, so the settings are
            // spread over the destination's accounts.
            DbDataSet loMasterUsersDataSet = loDstDBCatalog.ExportData("tblUsers");

            // Looks up the source entry with item type UserUISettings, ID "1" and key userdbxml.
            // When no such row exists the result is null and no per-user rows are added.
            DbDataRow loUserUISettingsDataRow = GetDataRowFromClientCache(psSrcConnString, "UserUISettings", "1", "userdbxml");

            if (loUserUISettingsDataRow != null)
            {
                foreach (DbDataRow loDataRow in loMasterUsersDataSet.Rows)
                {
                    int liUserID = Convert.ToInt32(loDataRow["UserID"]);

                    if (liUserID != 3)
                    {
                        piLastGeneratedValue = piLastGeneratedValue + 1;
                        // The same row object is changed and imported once per user. This relies
                        // on ImportDataRow taking the row's values at the moment of each call.
                        loUserUISettingsDataRow["CacheItemID"] = piLastGeneratedValue;
                        loUserUISettingsDataRow["ItemID"] = liUserID.ToString();
                        loUserUISettingsDataRow["CreatedDate"] = DateTime.Now;
                        loUserUISettingsDataRow["ModifiedDate"] = DateTime.Now;

                        // set the user ui settings to all database users
                        loDstDBCatalog.ImportDataRow("tblClientCache", loTempDataSet, loUserUISettingsDataRow);
                    }
                }
            }

            // The DBItemTypes entry keeps its source ItemID and ItemKey. Only its cache ID and
            // dates change before it is imported.
            DbDataRow loViewerDBItemTypesDataRow = GetDataRowFromClientCache(psSrcConnString, "MetaData", "0", "DBItemTypes");

            if (loViewerDBItemTypesDataRow != null)
            {
                piLastGeneratedValue = piLastGeneratedValue + 1;
                loViewerDBItemTypesDataRow["CacheItemID"] = piLastGeneratedValue;
                loViewerDBItemTypesDataRow["CreatedDate"] = DateTime.Now;
                loViewerDBItemTypesDataRow["ModifiedDate"] = DateTime.Now;

                loDstDBCatalog.ImportDataRow("tblClientCache", loTempDataSet, loViewerDBItemTypesDataRow);
            }

            // When neither template row is found, the counter comes back unchanged.
            return piLastGeneratedValue;
        }

        /// <summary>
        /// Gets the item value from client cache
        /// </summary>
        /// <param name="psConnString">db connection string</param>
        /// <param name="psItemType">Item Type</param>
        /// <param name="psItemID">Item ID</param>
        /// <param name="psItemKey">Item Key</param>
        /// <returns>the item value text.</returns>
        public string GetClientCacheValue(string psConnString, string psItemType, string psItemID, string psItemKey)
        {
            string lsRetVal = string.Empty;

            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psConnString);

            // Arguments are passed in the parameter order of GetDataRowFromClientCache (type, ID,
            // key).
            DbDataRow loDataRow = GetDataRowFromClientCache(psConnString, psItemType, psItemID, psItemKey);

            // The entry must exist. With no match, GetDataRowFromClientCache returns null and
            // indexing it throws. ItemValue is cast to DbBlob, and its text is the result.
            DbBlob loItemValue = (DbBlob)loDataRow["ItemValue"];
            lsRetVal = loItemValue.text;

            return lsRetVal;
        }

        /// <summary>
        /// Gets the last allocated key from tblKeyGen
        /// </summary>
        /// <param name="psSrcConnString">db connection string</param>
        /// <param name="piEntityTypeCode">Entity Type Code</param>
        ///<returns> LastGeneratedID from tblKeyGen</returns>
        public int GetLastGeneratedIDFromKeyGenTable(string psSrcConnString, int piEntityTypeCode)
        {
            int liRetVal = 0;

            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            // ColumnSet limits the export to LastAllocatedKey, the only column read below.
            DbQuery loDbQuery = new DbQueryClass();
            loDbQuery.TableName = "tblKeyGen";
            loDbQuery.ColumnSet = "LastAllocatedKey";

            DbCondition loDbCondition = new DbConditionClass();

            loDbCondition.AttributeName = "EntityTypeCode";
            loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_INTEGER;
            loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_EQUAL_TO;
            loDbCondition.Value = piEntityTypeCode;

            loDbQuery.Criteria = new DbConditionExpressionClass();
            loDbQuery.Criteria.Conditions.Add(loDbCondition);

            DbDataSet loTempKeyGenDataSet = loSrcDBCatalog.ExportDataByQuery(loDbQuery);

            // Only the first row is used, so a tblKeyGen row for the given code is expected to
            // exist.
            DbDataRow loTempKeyGenDataRow = loTempKeyGenDataSet.Rows.Item(0);

            liRetVal = Convert.ToInt32(loTempKeyGenDataRow["LastAllocatedKey"]);

            return liRetVal;
        }

        /// <summary>
        /// Sets the last allocated key in tblKeyGen
        /// </summary>
        /// <param name="psSrcConnString">db connection string</param>
        /// <param name="piEntityTypeCode">Entity Type Code</param>
        /// <param name="piValue">Value to set</param>
        ///<returns> status of the update</returns>
        public bool SetLastGeneratedIDFromKeyGenTable(string psSrcConnString, int piEntityTypeCode, int piValue)
        {
            bool lbRetVal = false;

            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psSrcConnString);

            // Writes LastAllocatedKey directly on every tblKeyGen row with this EntityTypeCode.
            // Both values are ints, so they are formatted without quoting.
            string query = " UPDATE tblKeyGen SET" +
                           "  LastAllocatedKey = " + piValue.ToString() +
                           " WHERE EntityTypeCode = " + piEntityTypeCode.ToString();

            lbRetVal = loDbCatalog.PassThroughQuery(query);

            return lbRetVal;
        }

        /// <summary>
        /// Returns the first tblClientCache row whose ItemType, ItemID and ItemKey equal the given
        /// strings, or null when the export is empty. Only one row is returned even if several
        /// match. Each call opens its own catalog on psConnString.
        /// </summary>
        public DbDataRow GetDataRowFromClientCache(string psConnString, string psItemType, string psItemID, string psItemKey)
        {
            DbDataRow loDataRow = null;

            DbCatalog loDbCatalog = new DbCatalogClass();
            loDbCatalog.Init(psConnString);

            DbQuery loDbQuery = new DbQueryClass();
            loDbQuery.TableName = "tblClientCache";

            DbCondition loDbCondition = null;

            // All three string conditions are added to one expression whose LogicalOperator is not
            // set here.
            loDbQuery.Criteria = new DbConditionExpressionClass();

            loDbCondition = new DbConditionClass();
            loDbCondition.AttributeName = "ItemType";
            loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_STRING;
            loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_EQUAL_TO;
            loDbCondition.Value = psItemType;
            loDbQuery.Criteria.Conditions.Add(loDbCondition);

            loDbCondition = new DbConditionClass();
            loDbCondition.AttributeName = "ItemID";
            loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_STRING;
            loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_EQUAL_TO;
            loDbCondition.Value = psItemID;
            loDbQuery.Criteria.Conditions.Add(loDbCondition);

            loDbCondition = new DbConditionClass();
            loDbCondition.AttributeName = "ItemKey";
            loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_STRING;
            loDbCondition.Operator = DbConditionOperatorEnum.DB_COND_OPERATOR_EQUAL_TO;
            loDbCondition.Value = psItemKey;
            loDbQuery.Criteria.Conditions.Add(loDbCondition);

            DbDataSet loTempClientCacheDataSet = loDbCatalog.ExportDataByQuery(loDbQuery);

            DbBlob loItemValue = new DbBlobClass();

            if (loTempClientCacheDataSet.Rows.Count > 0)
            {
                loDataRow = loTempClientCacheDataSet.Rows.Item(0);
            }

            return loDataRow;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Calls Create on the destination. On success it begins transactions on both catalogs,
        /// then for each source table imports its structure and replaces its data, raising Progress
        /// after each table, and ends both transactions. When Create returns false, nothing is
        /// copied, no event fires and false is returned.
        /// </summary>
        private bool CreateNewDB(string psSrcConnString, string psDstConnString)
        {
            bool lbStatus = false;

            // One args object is reused for every report, so a handler that keeps it will see
            // later percentages.
            MigrateProgressEventArgs loEventArgs = new MigrateProgressEventArgs(0);
            // Takes a local copy of the delegate, the usual .NET pattern, so a handler removed
            // during the run cannot turn the null check and the call into a null invocation.
            EventHandler<MigrateProgressEventArgs> loProgressHandler = Progress;

            int liTableCount = 0;
            int liTablesDone = 0;
            int liPercentComplete = 0;

            DbCatalog loSrcDBCatalog = new DbCatalogClass();
            loSrcDBCatalog.Init(psSrcConnString);

            DbCatalog loDstDBCatalog = new DbCatalogClass();
            loDstDBCatalog.Init(psDstConnString);

            bool lbCreated = loDstDBCatalog.Create();

            if (lbCreated == true)
            {
                loSrcDBCatalog.BeginTransaction();
                // Transactions are begun source first and ended in the reverse order.
                loDstDBCatalog.BeginTransaction();

                DbTables loTables = loSrcDBCatalog.Tables();
                liTableCount = loTables.Count;

                foreach (DbTable loTable in loTables)
                {
                    loDstDBCatalog.ImportTable(loTable);

                    int liDataRowCount = loSrcDBCatalog.GetDataRowCount(loTable.TableName);

                    // Source tables with no rows are created empty and skip the clear and the
                    // copy.
                    if (liDataRowCount > 0)
                    {
                        loDstDBCatalog.ClearData(loTable.TableName);
                        DbDataSet loDataSet = loSrcDBCatalog.ExportData(loTable.TableName);
                        loDstDBCatalog.ImportData(loTable.TableName, loDataSet);
                    }

                    liTablesDone++;
                    // Integer division truncates, so 1 of 3 tables reports 33, 2 of 3 reports 66
                    // and 3 of 3 reports 100. The last table always reports 100. With zero tables
                    // the loop never runs, so there is no division by zero.
                    liPercentComplete = Convert.ToInt32(liTablesDone * 100 / liTableCount);
                    loEventArgs.PercentComplete = liPercentComplete;

                    if (loProgressHandler != null)
                    {
                        loProgressHandler(this, loEventArgs);
                    }
                }

                loDstDBCatalog.EndTransaction();
                loSrcDBCatalog.EndTransaction();

                lbStatus = true;
            }

            return lbStatus;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL string literal; for example,
        /// it's becomes it''s. A null value stays null.
        /// </summary>
        private static string EscapeSqlLiteral(string psValue)
        {
            return (psValue == null) ? null : psValue.Replace("'", "''");
        }

        /// <summary>
        /// Maps each master table name to whether its rows are copied. Dictionary.Add throws on a
        /// repeated key, so each name may appear only once.
        /// </summary>
        private Dictionary<string, bool> FillMasterDBTables()
        {
            Dictionary<string, bool> loTableDictionary = new Dictionary<string, bool>();

            loTableDictionary.Add("tblActivities", false);
            loTableDictionary.Add("tblActivityInstance", false);
            loTableDictionary.Add("tblActivityInstanceData", false);
            loTableDictionary.Add("tblActivityParamBag", false);
            loTableDictionary.Add("tblActivityPropertyBag", false);
            loTableDictionary.Add("tblAddress", true);
            loTableDictionary.Add("tblAIPropertyData", false);
            loTableDictionary.Add("tblAttachments", false);
            loTableDictionary.Add("tblDBList", true);
            loTableDictionary.Add("tblEntityReminderLink", false);
            loTableDictionary.Add("tblFileHeader", true);
            loTableDictionary.Add("tblFileTemplates", false);
            loTableDictionary.Add("tblGroups", true);
            loTableDictionary.Add("tblGroupUserLink", true);
            loTableDictionary.Add("tblLogonSession", false);
            loTableDictionary.Add("tblMessages", false);
            loTableDictionary.Add("tblMsgReceipent", false);
            loTableDictionary.Add("tblNotifications", false);
            loTableDictionary.Add("tblPIReleventData", false);
            loTableDictionary.Add("tblPoliCat", true);
            loTableDictionary.Add("tblPolicy", true);
            loTableDictionary.Add("tblPrivilegeGroup", true);
            loTableDictionary.Add("tblPrivileges", true);
            loTableDictionary.Add("tblProcessDef", false);
            loTableDictionary.Add("tblProcessInstance", false);
            loTableDictionary.Add("tblProcessParams", false);
            loTableDictionary.Add("tblProcInstanceData", false);
            loTableDictionary.Add("tblProcPathInstance", false);
            loTableDictionary.Add("tblProcSplitInstance", false);
            loTableDictionary.Add("tblProcThreadInstance", false);
            loTableDictionary.Add("tblReminder", false);
            loTableDictionary.Add("tblResourceType", false);
            loTableDictionary.Add("tblRolePrivilegeLink", true);
            loTableDictionary.Add("tblRoles", true);
            loTableDictionary.Add("tblSecureEntity", true);
            loTableDictionary.Add("tblSecurityLabel", true);
            loTableDictionary.Add("tblSecurityLabelAce", true);
            loTableDictionary.Add("tblSpecialGroups", true);
            loTableDictionary.Add("tblSwitches", false);
            loTableDictionary.Add("tblTransitions", false);
            loTableDictionary.Add("tblUserAudit", true);
            loTableDictionary.Add("tblUserRoleLink", true);
            loTableDictionary.Add("tblUsers", true);
            loTableDictionary.Add("tblWorkitems", false);

            return loTableDictionary;
        }

        /// <summary>
        /// Same form as the master list. A true flag copies data, and every listed table is created
        /// in the destination when missing. tblEntityReminderLink appears in both lists, flagged
        /// false for master and true here.
        /// </summary>
        private Dictionary<string, bool> FillDataDBTables()
        {
            Dictionary<string, bool> loTableDictionary = new Dictionary<string, bool>();

            loTableDictionary.Add("tblAnnotation", true);
            loTableDictionary.Add("tblAuditEvent", true);
            loTableDictionary.Add("tblAuditTrail", false);
            loTableDictionary.Add("tblClientCache", false);
            loTableDictionary.Add("tblComment", true);
            loTableDictionary.Add("tblDirectory", true);
            loTableDictionary.Add("tblDocument", true);
            loTableDictionary.Add("tblDocVersions", true);
            loTableDictionary.Add("tblEncryption", true);
            loTableDictionary.Add("tblEntity", true);
            loTableDictionary.Add("tblEntityIndex", true);
            loTableDictionary.Add("tblEntityLink", true);
            loTableDictionary.Add("tblEntityMap", true);
            loTableDictionary.Add("tblEntityProcessLink", true);
            loTableDictionary.Add("tblEntityReminderLink", true);
            loTableDictionary.Add("tblEntityTagLink", true);
            loTableDictionary.Add("tblExtLabelAce", true);
            loTableDictionary.Add("tblExtraJoinCondition", true);
            loTableDictionary.Add("tblFieldGroup", true);
            loTableDictionary.Add("tblFieldGroupLink", true);
            loTableDictionary.Add("tblFieldList", true);
            loTableDictionary.Add("tblFileStore", true);
            loTableDictionary.Add("tblFolder", true);
            loTableDictionary.Add("tblFolderDocLink", true);
            loTableDictionary.Add("tblFolderMap", true);
            loTableDictionary.Add("tblKeyGen", true);
            loTableDictionary.Add("tblListData", true);
            loTableDictionary.Add("tblQueries", true);
            loTableDictionary.Add("tblRegistry", true);
            loTableDictionary.Add("tblRelationship", true);
            loTableDictionary.Add("tblReplicationLog", true);
            loTableDictionary.Add("tblStamp", true);
            loTableDictionary.Add("tblStringData", true);
            loTableDictionary.Add("tblSystemDirectory", true);
            loTableDictionary.Add("tblTag", true);

            return loTableDictionary;
        }

        /// <summary>
        /// Builds an mrg query from an idms20 query. The entity name becomes the table name, and
        /// the criteria are converted through ConvertConditionExpression.
        /// </summary>
        private mrg.DbQuery ConvertCQueryToDbQuery(idms20.CQuery poQuery)
        {
            mrg.DbQuery loDbQuery = new DbQueryClass();

            loDbQuery.MaxRows = -1;
            loDbQuery.TableName = poQuery.EntityName;
            loDbQuery.Criteria = ConvertConditionExpression(poQuery.Criteria);

            return loDbQuery;
        }

        /// <summary>
        /// Copies the expression's conditions first, then converts each child expression by
        /// recursion. The resulting nesting depth matches the input's.
        /// </summary>
        private mrg.DbConditionExpression ConvertConditionExpression(idms20.ConditionExpression poConditionExpression)
        {
            mrg.DbConditionExpression loConditionExpression = new DbConditionExpressionClass();

            for (int i = 0; i < poConditionExpression.Conditions.Count; i++)
            {
                idms20.Condition loCondition = poConditionExpression.Conditions.Item(i);

                mrg.DbCondition loDbCondition = ConvertCondition(loCondition);

                loConditionExpression.Conditions.Add(loDbCondition);
            }

            for (int i = 0; i < poConditionExpression.ConditionExpressions.Count; i++)
            {
                idms20.ConditionExpression loChildConditionExpression = poConditionExpression.ConditionExpressions.Item(i);

                mrg.DbConditionExpression loDbChildConditionExpression = ConvertConditionExpression(loChildConditionExpression);

                loConditionExpression.ConditionExpressions.Add(loDbChildConditionExpression);
            }

            return loConditionExpression;
        }

        private mrg.DbCondition ConvertCondition(idms20.Condition poCondition)
        {
            mrg.DbCondition loDbCondition = new DbConditionClass();

            loDbCondition.AttributeName = poCondition.AttributeName;
            // Every converted condition is typed as variant, and its value is passed through as it
            // is.
            loDbCondition.AttributeDataType = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_VARIANT;
            // The operator is cast by numeric value, so this relies on the idms20 and mrg operator
            // enums sharing the same numbers.
            loDbCondition.Operator = (DbConditionOperatorEnum)poCondition.Operator;
            loDbCondition.Value = poCondition.Value;

            return loDbCondition;
        }

        private mrg.DataTypeGroupEnum ConvertAttributeTypeEnum(idms20.DBFieldTypeEnum peDBFieldType)
        {
            mrg.DataTypeGroupEnum loDataTypeGroup = DataTypeGroupEnum.DB_DATA_TYPE_GROUP_STRING;

            return loDataTypeGroup;
        }
        #endregion
    }
}
