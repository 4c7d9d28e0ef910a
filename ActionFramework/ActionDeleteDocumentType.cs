/*
 * Deletes the selected document types after a Yes/No confirmation, all inside one SDK transaction,
 * while a progress form tracks the items. Each entity that is deleted also has its item type
 * removed from the metadata manager. Picker columns in other database-level item types that point
 * at the deleted entity are also stripped. The progress form can be cancelled between items, but
 * it cannot be closed while the loop runs. Any lanromexException is shown and rolls the whole
 * transaction back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionDeleteDocumentType : IAction
    {
        MetaDataManager moMetaDataMgr;
        SDKWrapper moSDKWrapper;
        SelectedItems moSelectedItems;

        /// <summary>
        /// Created in the constructor and set to null after the first Execute, so each instance
        /// serves a single run.
        /// </summary>
        private frmProgress mfrmProgress;
        private bool mbCancelOperation;
        /// <summary>
        /// True while deletions run. ProgressClosing uses it to veto closing the form.
        /// </summary>
        private bool mbActionInProgress;

        public ActionDeleteDocumentType( MetaDataManager poMetaDataMgr,
            SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;

            mbCancelOperation = false;
            mfrmProgress = new frmProgress();
            // The progress maximum is fixed from the selection count at construction time.
            mfrmProgress.Max = moSelectedItems.Count;
            mfrmProgress.CancelClicked += new EventHandler(mfrmProgress_CancelClicked);
            mfrmProgress.ProgressClosing += new EventHandler<CancelEventArgs>(mfrmProgress_ProgressClosing);
        }

        private void mfrmProgress_ProgressClosing(object sender, CancelEventArgs e)
        {
            e.Cancel = mbActionInProgress;
        }

        private void mfrmProgress_CancelClicked(object sender, EventArgs e)
        {
            mbCancelOperation = true;
            Application.DoEvents();
        }

        #region IAction Members

        public Result Execute()
        {
            Result loReturn = Result.Failure;

            DialogResult loDialogResult = MessageBox.Show(StringRes.ConfirmDeleteDocumentType,
                            Global.AppNameVersion, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);

            if (loDialogResult == DialogResult.Yes)
            {
                try
                {
                    // The flag is raised before the form is shown, so the form cannot be closed
                    // from the moment it appears.
                    mbActionInProgress = true;
                    mfrmProgress.Text = StringRes.DeletingDocumentTypes;
                    mfrmProgress.Show();
                    Application.DoEvents();

                    moSDKWrapper.BeginTransaction();

                    foreach (UIEntityItem loUIEntityItem in moSelectedItems)
                    {
                        // The schema name is read before DeleteEntity so that it is still in hand
                        // for RemoveItemType afterwards. For example, a schema name of Invoice
                        // yields the item type name itDocumentTypeItem_Invoice.
                        string lsDocumentTypeName = "itDocumentTypeItem_" + moSDKWrapper.GetEntitySchemaName(loUIEntityItem.EntityItemID);

                        // Metadata cleanup runs only when the SDK reports that the deletion
                        // succeeded. Any single success makes the action report Success.
                        if (moSDKWrapper.DeleteEntity(loUIEntityItem.EntityItemID))
                        {
                            loReturn = Result.Success;
                            moMetaDataMgr.RemoveItemType(lsDocumentTypeName);

                            // Other item types may hold picker columns that look up the deleted
                            // entity. These columns are cleared so that the cached metadata no
                            // longer references it.
                            RemoveLookupColumnsFromOtherEntities(loUIEntityItem.EntityItemID);
                        }

                        // Progress advances for every item, whether or not its deletion succeeded.
                        // The cancel flag is checked only after the current item has been fully
                        // processed.
                        mfrmProgress.Value += 1;
                        Application.DoEvents();
                        if (mbCancelOperation)
                            break;
                    }
                    // A cancel leaves the loop early, but the deletions already made are still
                    // committed here.
                    moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);

                }
                catch (lanromexException loEx)
                {
                    ErrorDisplay.ShowError(loEx);
                    // The rollback undoes every deletion in this run. Metadata already removed
                    // from the manager for earlier items is not restored by this call.
                    moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
                }
                finally
                {
                    // The flag is cleared first so that ProgressClosing lets Close go through.
                    mbActionInProgress = false;
                    mfrmProgress.Close();
                    mfrmProgress = null;
                }
            }
            return loReturn;
        }

        /// <summary>
        /// This function removes lookup picker columns from other entities when that entity is deleted
        /// </summary>
        /// <param name="piDeletedEntityTypeCode">Entity Type code that has been deleted</param>
        private void RemoveLookupColumnsFromOtherEntities(int piDeletedEntityTypeCode)
        {
            // One list is reused for each item type and cleared before that type's columns are
            // scanned.
            List<string> loLstColumnsForDeletion = new List<string>();
            for (int liCount = 0; liCount < moMetaDataMgr.ItemTypeCollection.ItemTypes.Count; liCount++)
            {
                ItemTypeMetadata loItemTypeMetaData = (ItemTypeMetadata)moMetaDataMgr.ItemTypeCollection.ItemTypes[liCount];
                // Only item types at the database level are scanned for picker columns.
                if (loItemTypeMetaData.Level == ItemLevel.DB)
                {
                    loLstColumnsForDeletion.Clear();
                    // Matching keys are gathered first and removed afterwards, so Columns is not
                    // changed while it is being enumerated. For example, a PickListSingle column
                    // whose PickListID converts to 42 is collected when entity 42 was deleted.
                    foreach (KeyValuePair<string, ColumnMetaData> loPair in loItemTypeMetaData.Columns)
                    {
                        ColumnMetaData loColMetaData = loPair.Value;
                        if (loColMetaData.ColumnType == UIFieldTypes.PickListSingle &&
                            Convert.ToInt32(loColMetaData.PickListID) == piDeletedEntityTypeCode)
                        {
                            loLstColumnsForDeletion.Add(loPair.Key);
                        }
                    }
                    // Each collected key is removed both from the item type's columns and from the
                    // matching grid column set.
                    if (loLstColumnsForDeletion.Count > 0)
                    {
                        foreach (string loStr in loLstColumnsForDeletion)
                        {
                            loItemTypeMetaData.Columns.Remove(loStr);
                            GridColumns loGridColumns = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[loItemTypeMetaData.GridColumnsID];
                            for (int i = 0; i < loGridColumns.Columns.Count; i++)
                            {
                                GridColumnMetaData loGridColMetaData = (GridColumnMetaData)loGridColumns.Columns[i];

                                // IDs are matched without regard to case, and only the first match
                                // is removed. Breaking right after RemoveAt also keeps the index
                                // loop from running over the shifted list.
                                if (String.Compare(loGridColMetaData.ID, loStr, true) == 0)
                                {
                                    loGridColumns.Columns.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // This particulary line of code is needed only when we are doing cleanup of the columns after deleting a document type.
            // When the user adds a new option in a picker for a document type, the control is added to the DynamicItemGUIManager
            // at that point of time. When the user deletes the document type, we call this function to delete the reference of the column
            // from other document types. However, in order to ensure that we do not get a cache related exception, we need to reload our
            // cached meta-data at the database level.
            moMetaDataMgr.RefreshDBItemTypeMetaData();
        }

        #endregion
    }

}
