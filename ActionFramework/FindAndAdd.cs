/*
 * Drives a dialog that finds files on disk, lists them with check boxes, and adds the checked ones
 * to the document repository through the SDK wrapper. Initialize must run before Load: it builds
 * the form, the file-exception helper and the destination panel, and wires the control events to
 * the handlers here. A search walks folders into the list view. The add step applies the
 * destination panel's settings to each checked file inside one transaction, committing at the end
 * or rolling back on an error outside the per-file add. The shared flags mbCancelAction,
 * mbSearchInProgress and mbAddFilesInProgress let Stop and form closing interrupt those loops,
 * which pump messages with Application.DoEvents on the UI thread.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RENRATO.DMS.ActionFramework
{
    public class FindAndAdd : IDisposable
    {
        #region Private fields
        private MetaDataFramework.MetaDataManager moMetaDataMgr;
        private SDK.SDKWrapper moSDKWrapper;
        /// <summary>
        /// The dialog this class drives; every handler below reads and writes its controls
        /// directly.
        /// </summary>
        private frmFindAndAdd mfrmFindAndAdd;
        /// <summary>
        /// Supplies the dialog opened by the Exceptions button.
        /// </summary>
        private FileExceptions moFileExceptions;
        /// <summary>
        /// Holds the destination settings (folder, tags, document type, stack, links, sharing,
        /// assignment, label) that AddFilesToDB reads for each added file.
        /// </summary>
        private FileTarget.FileTargetPanel moFileTargetPanel;
        /// <summary>
        /// Set once closing starts so check-state changes no longer refresh the status bar.
        /// </summary>
        private bool IsUnloading;
        /// <summary>
        /// Cancel request shared by StopSearch, the closing handler, FindFilesInFolder and the add
        /// loop; each loop checks it between files and after DoEvents.
        /// </summary>
        private bool mbCancelAction;
        /// <summary>
        /// True while FindFilesInFolder runs, so the status text keeps showing the folder being
        /// searched and closing is held off.
        /// </summary>
        private bool mbSearchInProgress;
        /// <summary>
        /// True while AddFilesToDB loops, so closing is held off and per-item check-state events
        /// skip the status refresh.
        /// </summary>
        private bool mbAddFilesInProgress;
        private bool mbUseFileExceptions;
        private int miDstVirtualFolderID;
        private string msDstTags;
        /// <summary>
        /// Running count of files added in this session, shown in status panel 4;
        /// RollbackAddedFiles subtracts a rolled-back batch.
        /// </summary>
        private int miTotalFilesAdded;
        #endregion
        #region Private properties
        /// <summary>
        /// Rows of file name and failure message from AddDocument, shown after an add batch and
        /// then cleared.
        /// </summary>
        private DataTable mdtErrorLog;
        #endregion

        /// <summary>
        /// Leaves every collaborator null; nothing works until Initialize has run.
        /// </summary>
        public FindAndAdd()
        {
            moMetaDataMgr = null;
            moSDKWrapper = null;
            mfrmFindAndAdd = null;
            moFileExceptions = null;
            moFileTargetPanel = null;
            IsUnloading = false;
            mbCancelAction = false;
            mbSearchInProgress = false;
            mbAddFilesInProgress = false;
            miTotalFilesAdded = 0;
        }

        /// <summary>
        /// Order matters: the form must exist before the target panel is placed in its
        /// pnlDestination and before handlers are attached, and the error-log table must exist
        /// before any add runs.
        /// </summary>
        public void Initialize(MetaDataFramework.MetaDataManager poMetaDataMgr, SDK.SDKWrapper poSDKWrapper)
        {
            this.moMetaDataMgr = poMetaDataMgr;
            this.moSDKWrapper = poSDKWrapper;
            this.mfrmFindAndAdd = new frmFindAndAdd();
            this.mfrmFindAndAdd.FormClosing += this.mfrmFindAndAdd_FormClosing;
            this.mfrmFindAndAdd.FormClosed += this.mfrmFindAndAdd_FormClosed;
            this.moFileExceptions = new FileExceptions();
            this.moFileExceptions.Initialize(this.moMetaDataMgr);
            this.moFileTargetPanel = new FileTarget.FileTargetPanel();
            this.moFileTargetPanel.Initialize(this.moMetaDataMgr, this.moSDKWrapper, this.mfrmFindAndAdd.pnlDestination, false);
            // Starts the destination panel from a profile built with an empty name.
            this.moFileTargetPanel.Load(new Globals.DestinationProfile(this.moSDKWrapper, string.Empty));
            this.InitializeErrorLogDataTable();
            this.mfrmFindAndAdd.ubtnExceptions.Click += this.ubtnExceptions_Click;
            this.mfrmFindAndAdd.ubtnAdd.Click += this.ubtnAdd_Click;
            this.mfrmFindAndAdd.ubtnClose.Click += this.ubtnClose_Click;
            this.mfrmFindAndAdd.utxtLookIn.EditorButtonClick += this.utxtLookIn_EditorButtonClick;
            // ControlAdded and ControlRemoved track the editor's embedded text box, which switches
            // folder auto-complete on and off.
            this.mfrmFindAndAdd.utxtLookIn.ControlAdded += this.utxtLookIn_ControlAdded;
            this.mfrmFindAndAdd.utxtLookIn.ControlRemoved += this.utxtLookIn_ControlRemoved;
            this.mfrmFindAndAdd.utxtSearchFor.EditorButtonClick += this.utxtSearchFor_EditorButtonClick;
            this.mfrmFindAndAdd.utxtSearchFor.KeyDown += this.utxtSearchFor_KeyDown;
            this.mfrmFindAndAdd.ubtnSelectAll.Click += this.ubtnSelectAll_Click;
            this.mfrmFindAndAdd.ubtnSelectNone.Click += this.ubtnSelectNone_Click;
            this.mfrmFindAndAdd.ubtnBrowseAdd.Click += this.ubtnBrowseAdd_Click;
            this.mfrmFindAndAdd.ubtnHelp.Click += this.ubtnHelp_Click;
            this.mfrmFindAndAdd.ulsvFiles.ItemCheckStateChanged += this.ulsvFiles_ItemCheckStateChanged;
            // Applies images and colours last, once the form's controls exist.
            this.InitControls();
        }

        /// <summary>
        /// Shows the FindAndAdd form.
        /// </summary>
        public void Load()
        {
            // ShowDialog blocks the caller until the form closes, so all searching and adding
            // happens inside this call.
            this.mfrmFindAndAdd.ShowDialog();
        }

        public void Unload()
        {
            // Close raises FormClosing, which can cancel the close while a search or add is still
            // running.
            this.mfrmFindAndAdd.Close();
            this.Dispose();
        }
        #region Private methods

        /// <summary>
        /// Two string columns, "File Name" and "Reason", matching the rows AddFilesToDB writes and
        /// frmErrorLog displays.
        /// </summary>
        private void InitializeErrorLogDataTable()
        {
            this.mdtErrorLog = new DataTable("Error-Log");
            this.mdtErrorLog.Columns.Add("File Name", typeof(string));
            this.mdtErrorLog.Columns.Add("Reason", typeof(string));
        }

        /// <summary>
        /// Cosmetic setup only: list icons, group-box gradient and button images from Images16.
        /// </summary>
        private void InitControls()
        {
            this.mfrmFindAndAdd.ulsvFiles.ViewSettingsDetails.ImageList = Globals.Desktop.Images16;
            this.mfrmFindAndAdd.ugpbxFileList.Appearance.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientLight;
            this.mfrmFindAndAdd.ugpbxFileList.Appearance.BackColor2 = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneGroupHeaderGradientDark;
            this.mfrmFindAndAdd.ugpbxFileList.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop50;
            this.mfrmFindAndAdd.utxtLookIn.ButtonsRight[0].Appearance.Image = Globals.Desktop.Images16.Images["icSearch.png"];
            this.mfrmFindAndAdd.utxtSearchFor.ButtonsRight[0].Appearance.Image = Globals.Desktop.Images16.Images["icSearch.png"];
            this.mfrmFindAndAdd.uddbtnView.Appearance.Image = Globals.Desktop.Images16.Images["icThumbnail.png"];
        }

        /// <summary>
        /// Runs the search synchronously on the UI thread; Application.DoEvents calls inside the
        /// walk keep the form responsive and let Stop and closing set mbCancelAction.
        /// </summary>
        private void StartSearch()
        {
            try
            {
                // Cleared first so a Stop from an earlier search does not end this one at once.
                this.mbCancelAction = false;
                this.mfrmFindAndAdd.pcbLoading.Image = Image.FromStream(System.IO.File.OpenRead(Globals.Global.AppImagesFolder + "\\_other\\loading.gif"));
                this.mfrmFindAndAdd.ustbFindAdd.Panels[0].Visible = true;
                this.mfrmFindAndAdd.ustbFindAdd.Panels[2].Text = Globals.StringRes.Searching + ": ";
                // Button 0 is the Search button and button 1 the Stop button; they are swapped
                // here and swapped back in finally.
                this.mfrmFindAndAdd.utxtSearchFor.ButtonsRight[0].Visible = false;
                this.mfrmFindAndAdd.utxtSearchFor.ButtonsRight[1].Visible = true;
                // Pumps messages so the loading image and Stop button show before the walk begins.
                Application.DoEvents();

                // The return happens inside try, so finally still restores the buttons and hides
                // the loading panel when validation fails.
                if (!this.ValidateSearch()) { return; }

                string sRootFolder = this.mfrmFindAndAdd.utxtLookIn.Text.Trim();
                string sSearchTerm = this.mfrmFindAndAdd.utxtSearchFor.Text.Trim();
                // An empty term searches for every file.
                if (string.IsNullOrEmpty(sSearchTerm)) { sSearchTerm = "*"; }
                // A plain term becomes a contains-match: "report" turns into "*report*", while
                // "*.pdf" or "a?c" are used as typed.
                if (!sSearchTerm.Contains("*") && !sSearchTerm.Contains("?")) { sSearchTerm = "*" + sSearchTerm + "*"; }

                // Without Replace Search Results the new hits are appended; AddFileToList skips
                // paths already listed.
                if (this.mfrmFindAndAdd.uchkReplaceSearchResults.Checked) { this.mfrmFindAndAdd.ulsvFiles.Items.Clear(); }

                DirectoryInfo moDirInfo = new DirectoryInfo(sRootFolder);
                this.mbSearchInProgress = true;
                // If the search throws, the exception is swallowed and the list keeps whatever was
                // added before the failure. For example, GetFiles can throw on a root folder that
                // cannot be read; a subfolder that cannot be read is skipped in FindFilesInFolder.
                this.FindFilesInFolder(moDirInfo, sSearchTerm, this.mfrmFindAndAdd.uchkIncludeSubFolders.Checked);
            }
            catch (Exception)
            {
                // Do not need to show errors to the user - the list is just not added to
            }
            finally
            {
                // Reset in finally so a search that throws or returns early never leaves the form
                // unable to close.
                this.mbSearchInProgress = false;
                this.mfrmFindAndAdd.utxtSearchFor.ButtonsRight[0].Visible = true;
                this.mfrmFindAndAdd.utxtSearchFor.ButtonsRight[1].Visible = false;
                this.mfrmFindAndAdd.ustbFindAdd.Panels[0].Visible = false;
                this.mfrmFindAndAdd.pcbLoading.Image = null;
                // Refreshes the counts once at the end, since the status text shows the folder
                // path while searching.
                this.UpdateFileSelectionStatus();
            }
        }

        /// <summary>
        /// Only raises the flag; the search loop, still on the call stack beneath this DoEvents,
        /// sees it at its next check and unwinds.
        /// </summary>
        private void StopSearch()
        {
            this.mbCancelAction = true;
            Application.DoEvents();
        }

        /// <summary>
        /// Recursive, depth first: files of this folder first, then each subfolder in the order
        /// GetDirectories returns them.
        /// </summary>
        private void FindFilesInFolder(DirectoryInfo poDirInfo, string psSearchTerm, bool pbIncludeSubFolders)
        {
            int iRemainder = -1;
            FileInfo[] FileCollection;
            int i, j;

            // Checked on entry so a cancel stops further recursion as well as the file loop.
            if (this.mbCancelAction) { return; }

            this.mfrmFindAndAdd.ustbFindAdd.Panels[2].Text = Globals.StringRes.Searching + ": " + poDirInfo.FullName;
            Application.DoEvents();

            // Only this folder's level; subfolders are reached through the recursion below, so
            // each unreadable folder can be skipped on its own.
            FileCollection = poDirInfo.GetFiles(psSearchTerm, SearchOption.TopDirectoryOnly);
            if (FileCollection.Length > 0)
            {
                j = 0;
                foreach (FileInfo File in FileCollection)
                {
                    // Skips any file whose Hidden or System attribute bit is set.
                    if ((File.Attributes & FileAttributes.Hidden) <= 0
                        && (File.Attributes & FileAttributes.System) <= 0)
                    {
                        this.AddFileToList(File.FullName);
                        // j counts only files added, not hidden or system ones skipped.
                        j += 1;

                        // Pumps messages after every tenth added file: j of 10, 20, 30 gives
                        // remainder 0, while j of 7 gives 7 and does not.
                        i = Math.DivRem(j, 10, out iRemainder);
                        if (iRemainder == 0)
                        {
                            Application.DoEvents();
                        }

                        // A cancel seen here returns at once, skipping subfolders too.
                        if (this.mbCancelAction) { return; }
                    }
                }
                // One more pump after the loop so the last files show even when fewer than ten
                // were added.
                Application.DoEvents();
            }

            if (pbIncludeSubFolders)
            {
                DirectoryInfo[] DirCollection;

                DirCollection = poDirInfo.GetDirectories();
                if (DirCollection.Length > 0)
                {
                    foreach (DirectoryInfo Dir in DirCollection)
                    {
                        // break ends this level; callers up the stack check the flag too, so the
                        // whole walk unwinds.
                        if (this.mbCancelAction) { break; }
                        // A subfolder that cannot be read is left out, and the search goes on with the next.
                        try
                        {
                            this.FindFilesInFolder(Dir, psSearchTerm, pbIncludeSubFolders);
                        }
                        catch (UnauthorizedAccessException) { }
                        catch (IOException) { }
                    }
                }
            }
        }

        /// <summary>
        /// The full path is the item key, so a path already in the list is not added twice.
        /// </summary>
        private void AddFileToList(string psFileName)
        {
            if (this.mfrmFindAndAdd.ulsvFiles.Items.Exists(psFileName)) { return; }

            UltraListViewItem oLVItem = null;
            string[] sSubItemValues = new string[4];

            FileInfo oFileInfo = new FileInfo(psFileName);
            // Sub-item columns in order: folder, size text, extension, last-write time.
            sSubItemValues[0] = oFileInfo.DirectoryName;
            sSubItemValues[1] = Globals.Global.GetFileSizeText(oFileInfo.Length);
            sSubItemValues[2] = oFileInfo.Extension;
            sSubItemValues[3] = oFileInfo.LastWriteTime.ToString();

            oLVItem = new UltraListViewItem(Path.GetFileName(psFileName), sSubItemValues);
            oLVItem.Appearance.Image = Globals.FileFolderIcon.GetFileIcon(psFileName, Globals.IconSize.Small);
            oLVItem.Key = psFileName;

            int index = this.mfrmFindAndAdd.ulsvFiles.Items.Add(oLVItem);
            // New items start checked, so search hits and browsed files are selected for adding by
            // default.
            this.mfrmFindAndAdd.ulsvFiles.Items[index].CheckState = CheckState.Checked;
        }

        /// <summary>
        /// Returns true only when the batch is committed; false on failed validation or after a
        /// rollback.
        /// </summary>
        private bool AddFilesToDB()
        {
            bool bRetVal = false;
            // Stops before the transaction when the list or its checked set is empty.
            if (!this.ValidateAddFiles()) { return bRetVal; }

            this.mbUseFileExceptions = this.mfrmFindAndAdd.uchkUseExceptions.Checked;
            this.miDstVirtualFolderID = this.moFileTargetPanel.VirtualFolder.EntityItemID;
            this.msDstTags = this.moFileTargetPanel.Tags;

            Infragistics.Win.UltraWinStatusBar.ProgressBarInfo oProgressBarInfo;
            // The items this batch added and took out of the list, to put back if it is rolled back.
            List<UltraListViewItem> oAddedItems = new List<UltraListViewItem>();

            try
            {
                oProgressBarInfo = this.mfrmFindAndAdd.ustbFindAdd.Panels[3].ProgressBarInfo;
                oProgressBarInfo.Value = 0;
                oProgressBarInfo.Minimum = 0;
                // One step per checked item at the start; each pass of the loop adds one step,
                // capped at this maximum.
                oProgressBarInfo.Maximum = this.mfrmFindAndAdd.ulsvFiles.CheckedItems.Count;
                this.mfrmFindAndAdd.ustbFindAdd.Panels[3].Visible = true;
                Application.DoEvents();

                bool bContinue = true;
                string sFileName = string.Empty;
                int iDocumentOID = 0;
                this.mbCancelAction = false;
                this.mbAddFilesInProgress = true;
                int iPosition = 0;

                // BeginUpdate holds repainting while items are removed; EndUpdate in finally runs
                // on every path.
                this.mfrmFindAndAdd.ulsvFiles.BeginUpdate();
                // All repository calls for the batch run in this one transaction; it ends with a
                // commit after the loop or a rollback in the catches.
                this.moSDKWrapper.BeginTransaction();

                // CheckedItems shrinks as added items are removed, so iPosition only moves on
                // skipped or failed items. Example with three checked items where the second
                // fails: pass 1 adds index 0 (count 2, position 0), pass 2 fails at index 0
                // (position 1), pass 3 adds index 1 (count 1), and the loop ends.
                while (this.mfrmFindAndAdd.ulsvFiles.CheckedItems.Count > iPosition)
                {
                    // Cancel breaks out, and the commit below still runs for files already added.
                    if (this.mbCancelAction) { break; }
                    UltraListViewItem oLVItem = this.mfrmFindAndAdd.ulsvFiles.CheckedItems[iPosition];
                    sFileName = oLVItem.Key;

                    bContinue = true;
                    // With exceptions enabled, IsValidFile decides; otherwise every checked file
                    // is tried.
                    if (this.mbUseFileExceptions)
                    { bContinue = this.IsValidFile(sFileName); }

                    if (!bContinue)
                    {
                        //Skip the file - but move the iPosition
                        iPosition++;
                    }
                    else
                    {
                        // Reset so an OID from the previous file cannot be reused when AddDocument
                        // throws.
                        iDocumentOID = 0;
                        try
                        {
                            // Add file to repository
                            iDocumentOID = this.moSDKWrapper.AddDocument(sFileName, 2, "disk");
                        }
                        catch (Exception ex)
                        {
                            // Add log entry
                            string[] sItemArray = new string[] { sFileName, ex.Message };
                            // A failed add is logged and the loop goes on; the file stays checked
                            // in the list.
                            this.mdtErrorLog.Rows.Add(sItemArray);
                        }

                        // Every step below runs for this one document; an exception from any of
                        // them leaves this try and reaches the outer catches.
                        if (iDocumentOID > 0)
                        {
                            // Read here so the linking step can use the document's OID, title and
                            // type code.
                            idms20.IDocument oCDocument = this.moSDKWrapper.GetDocument(iDocumentOID);

                            //Assign virtual folder
                            if (this.moFileTargetPanel.VirtualFolder.EntityItemID > 0)
                            {
                                this.moSDKWrapper.MoveDocumentToFolder(iDocumentOID, this.moFileTargetPanel.VirtualFolder.EntityItemID);
                            }

                            //Assign all manual tags
                            if (!string.IsNullOrEmpty(this.moFileTargetPanel.Tags))
                            {
                                this.moSDKWrapper.UpdateDocumentTags(iDocumentOID, this.moFileTargetPanel.Tags);
                            }

                            //Link to document type
                            if ((this.moFileTargetPanel.DocumentType > 0)
                                 && !this.moSDKWrapper.EntitiesWithRequiredFields.Contains(this.moFileTargetPanel.DocumentType))
                            {
                                //Only link to document types that have no required fields.
                                idms20.CDocType oCDocType = this.moSDKWrapper.LinkDocumentToDocumentType(iDocumentOID, this.moFileTargetPanel.DocumentType);
                                this.moSDKWrapper.SaveDocumentTypeItem(oCDocType);
                            }

                            //Link to Stack
                            if (this.moFileTargetPanel.Stack.EntityTypeCode > 0)
                            {
                                this.moSDKWrapper.SetDocumentRegarding(iDocumentOID, this.moFileTargetPanel.Stack.EntityTypeCode, this.moFileTargetPanel.Stack.EntityItemID, this.moFileTargetPanel.Stack.EntityItemIDName);
                            }

                            //Process linked document and stacks
                            Globals.UIEntityItem oAssociatedItem = new Globals.UIEntityItem();
                            oAssociatedItem.EntityItemID = oCDocument.OID;
                            oAssociatedItem.EntityItemIDName = oCDocument.DocumentTitle;
                            // Fills the UIEntityItem that describes this document to
                            // LinkDocumentTo for each linked document and stack.
                            oAssociatedItem.EntityTypeCode = oCDocument.DocumentTypeCode.Value;
                            oAssociatedItem.EntityTypeCodeName = oCDocument.DocumentTypeCode.Label;

                            if (this.moFileTargetPanel.LinkedDocuments.Count > 0)
                            {
                                foreach (Globals.UIEntityItem oDocument in this.moFileTargetPanel.LinkedDocuments)
                                {
                                    this.moSDKWrapper.LinkDocumentTo(oAssociatedItem, oDocument);
                                }
                            }

                            if (this.moFileTargetPanel.LinkedStacks.Count > 0)
                            {
                                foreach (Globals.UIEntityItem oStack in this.moFileTargetPanel.LinkedStacks)
                                {
                                    this.moSDKWrapper.LinkDocumentTo(oAssociatedItem, oStack);
                                }
                            }

                            //Share, Restrict and Assign document
                            foreach (idms20.CAce oCAce in this.moFileTargetPanel.ShareWith)
                            {
                                this.moSDKWrapper.Share(2, iDocumentOID, oCAce.SecurityPrincipal.ID, oCAce.SecurityPrincipal.PrincipalType, (idms20.PermissionEnum)oCAce.PermissionBitMask);
                            }

                            foreach (idms20.CAce oCAce in this.moFileTargetPanel.RestrictFrom)
                            {
                                this.moSDKWrapper.Restrict(2, iDocumentOID, oCAce);
                            }

                            if (this.moFileTargetPanel.AssignTo.EntityItemID > 0)
                            {
                                idms20.SecurityPrincipalTypeEnum iPrincipalType = idms20.SecurityPrincipalTypeEnum.User;
                                // An AssignTo type code of 1 is assigned as a Group; every other
                                // code as a User.
                                if (this.moFileTargetPanel.AssignTo.EntityTypeCode == 1) { iPrincipalType = idms20.SecurityPrincipalTypeEnum.Group; }

                                this.moSDKWrapper.Assign(2, iDocumentOID, this.moFileTargetPanel.AssignTo.EntityItemID, iPrincipalType);
                            }

                            //Apply security label
                            if (this.moFileTargetPanel.SecurityLabel > 0)
                            {
                                this.moSDKWrapper.SetSecurityLabel(this.moFileTargetPanel.SecurityLabel, 2, iDocumentOID);
                            }

                            //In theory we dont need to move to the next item
                            this.mfrmFindAndAdd.ulsvFiles.Items.Remove(oLVItem);
                            this.miTotalFilesAdded += 1;
                            oAddedItems.Add(oLVItem);
                        }
                        else
                        {
                            // Move to next item
                            iPosition = iPosition + 1;
                        }
                    }

                    // Guarded so the bar never passes its maximum.
                    if (oProgressBarInfo.Value < oProgressBarInfo.Maximum) { oProgressBarInfo.Value += 1; }
                    // Lets Stop or closing set mbCancelAction before the next file.
                    System.Windows.Forms.Application.DoEvents();
                }
                // Reached after the loop ends normally or by cancel, so a cancelled batch keeps
                // what was added before the cancel.
                this.moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
                bRetVal = true;
            }
            catch (Globals.lanromexException Ex1)
            {
                Globals.ErrorDisplay.ShowError(Ex1);
                // Ex1 is shown as thrown; any other exception is wrapped as Critical first, and
                // both paths roll the batch back.
                this.RollbackAddedFiles(oAddedItems);
            }
            catch (Exception Ex)
            {
                Globals.lanromexException Ex1 = new Globals.lanromexException(Ex.Message, Ex.Source, Ex, 0, false, Globals.ErrorLevel.Critical);
                Globals.ErrorDisplay.ShowError(Ex1);
                // Any exception from the linking, sharing or tagging calls lands in one of these
                // two catches and rolls back the whole batch, so its files go back in the list.
                this.RollbackAddedFiles(oAddedItems);

            }
            finally
            {
                this.mbAddFilesInProgress = false;
                this.mfrmFindAndAdd.ulsvFiles.EndUpdate();
                this.mfrmFindAndAdd.ustbFindAdd.Panels[3].Visible = false;
                // One refresh after the batch, since ItemCheckStateChanged skipped it while
                // mbAddFilesInProgress was set.
                this.UpdateFileSelectionStatus();
            }
            // Runs after finally, so AddDocument failures are shown even after a rollback, then
            // cleared so the next batch starts empty.
            if (this.mdtErrorLog.Rows.Count > 0)
            {
                this.ShowErrorLog();
                this.mdtErrorLog.Rows.Clear();
            }
            return bRetVal;
        }

        /// <summary>
        /// Rolls back the batch's transaction and puts the files it had added back in the list,
        /// checked, and out of the count of files added.
        /// </summary>
        private void RollbackAddedFiles(List<UltraListViewItem> poAddedItems)
        {
            // Ends the transaction as a rollback before the items go back, so the list and count
            // match what was kept.
            this.moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.RollbackTransaction);
            foreach (UltraListViewItem oLVItem in poAddedItems)
            {
                this.mfrmFindAndAdd.ulsvFiles.Items.Add(oLVItem);
                oLVItem.CheckState = CheckState.Checked;
            }
            // Subtracts exactly what this batch added, leaving earlier batches in the total.
            this.miTotalFilesAdded -= poAddedItems.Count;
        }

        /**********************************************************************************************
         * This method checks the blocked and allowed filter to see if the file is Valid.
         * Returns true if the file is allowed or does not match a blocked filter
         *         false if the file is blocked or does not match an allowed filter.
         * *********************************************************************************************/
        private bool IsValidFile(string psFileName)
        {
            // Starts true, so with both lists empty every file is valid.
            bool bRetVal = true;

            // Check files blocked in the repository - return false if it matches.
            if (this.moMetaDataMgr.ExcludedFleTypeList.Count > 0)
            {
                // Every excluded pattern is tried; any match sets the result to false.
                foreach (string Pattern in this.moMetaDataMgr.ExcludedFleTypeList)
                {
                    if (Globals.WinAPI.PathMatchSpec(psFileName, Pattern)) { bRetVal = false; }
                }
            }

            // Check files allowed in the repository - return true if it matches
            if (this.moMetaDataMgr.IncludedFileTypeList.Count > 0)
            {
                // A non-empty allowed list overrides the exclusion result: the file is valid only
                // if it matches an allowed pattern. For example, with "*.tmp" excluded and "*.*"
                // allowed, "a.tmp" returns true.
                bRetVal = false;

                foreach (string Pattern in this.moMetaDataMgr.IncludedFileTypeList)
                {
                    if (Globals.WinAPI.PathMatchSpec(psFileName, Pattern)) { return true; }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Panel 1 shows the total count, panel 2 the checked count when idle, and panel 4 the
        /// session total of files added.
        /// </summary>
        private void UpdateFileSelectionStatus()
        {
            int iCount = this.mfrmFindAndAdd.ulsvFiles.Items.Count;
            if (iCount == 0)
            {
                this.mfrmFindAndAdd.ustbFindAdd.Panels[1].Text = Globals.Global.R1(Globals.StringRes.Files1, iCount);
                if (!this.mbSearchInProgress)
                { this.mfrmFindAndAdd.ustbFindAdd.Panels[2].Text = string.Empty; }
                // With an empty list there is nothing to replace, so the option is cleared and
                // disabled until items exist.
                this.mfrmFindAndAdd.uchkReplaceSearchResults.Checked = false;
                this.mfrmFindAndAdd.uchkReplaceSearchResults.Enabled = false;
            }
            else
            {
                this.mfrmFindAndAdd.ustbFindAdd.Panels[1].Text = Globals.Global.R1(Globals.StringRes.Files1, iCount);
                if (!this.mbSearchInProgress)
                { this.mfrmFindAndAdd.ustbFindAdd.Panels[2].Text = Globals.Global.R1(Globals.StringRes.FilesSelected1, this.mfrmFindAndAdd.ulsvFiles.CheckedItems.Count); }
                this.mfrmFindAndAdd.uchkReplaceSearchResults.Enabled = true;
            }
            if (!this.mbSearchInProgress)
            { this.mfrmFindAndAdd.ustbFindAdd.Panels[4].Text = Globals.Global.R1(Globals.StringRes.FilesRecentlyAdded1, this.miTotalFilesAdded); }
        }

        /// <summary>
        /// Shows a message and returns false for an empty or non-existent folder, which ends
        /// StartSearch early.
        /// </summary>
        private bool ValidateSearch()
        {
            string sRootFolder = this.mfrmFindAndAdd.utxtLookIn.Text.Trim();
            if (string.IsNullOrEmpty(sRootFolder))
            {
                MessageBox.Show(this.mfrmFindAndAdd, Globals.StringRes.SelectFolderToSearch, Globals.Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            DirectoryInfo moDirInfo = new DirectoryInfo(sRootFolder);
            if (!moDirInfo.Exists)
            {
                MessageBox.Show(this.mfrmFindAndAdd, Globals.StringRes.SearchFolderDoesNotExist, Globals.Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The two checks show the same message: one for an empty list, one for a list with nothing
        /// checked.
        /// </summary>
        private bool ValidateAddFiles()
        {
            if (this.mfrmFindAndAdd.ulsvFiles.Items.Count == 0)
            {
                MessageBox.Show(this.mfrmFindAndAdd, Globals.StringRes.SelectFilesToAdd, Globals.Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (this.mfrmFindAndAdd.ulsvFiles.CheckedItems.Count == 0)
            {
                MessageBox.Show(this.mfrmFindAndAdd, Globals.StringRes.SelectFilesToAdd, Globals.Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            return true;
        }

        private void ShowErrorLog()
        {
            UtilityDialogs.frmErrorLog frmErrorLog = new UtilityDialogs.frmErrorLog(this.mdtErrorLog);
            frmErrorLog.ShowDialog(this.mfrmFindAndAdd);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Raising the cancel flag and pumping messages lets a running loop see it; the close is
        /// cancelled while the loop is still marked in progress, so the user closes again once it
        /// has stopped.
        /// </summary>
        private void mfrmFindAndAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((this.mbSearchInProgress) || (this.mbAddFilesInProgress))
            {
                this.mbCancelAction = true;
                Application.DoEvents();
            }

            if ((this.mbSearchInProgress) || (this.mbAddFilesInProgress)) { e.Cancel = true; }

            // Set before clearing so the check-state handler skips status refreshes from here on.
            this.IsUnloading = true;
            this.mfrmFindAndAdd.ulsvFiles.Items.Clear();
        }

        /// <summary>
        /// Dispose clears the exceptions helper and target panel references; Unload calls it as
        /// well.
        /// </summary>
        private void mfrmFindAndAdd_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            this.AddFilesToDB();
        }

        /// <summary>
        /// The form closes through this button only when AddFilesToDB returns true, so after a
        /// validation message or a rollback it stays open.
        /// </summary>
        private void ubtnClose_Click(object sender, EventArgs e)
        {
            if (this.AddFilesToDB())
            {
                this.Unload();
            }
        }

        private void ubtnExceptions_Click(object sender, EventArgs e)
        {
            this.moFileExceptions.ShowDialog(this.mfrmFindAndAdd);
        }

        private void utxtLookIn_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            UltraTextEditor oUltraTextEditor = (UltraTextEditor)sender;
            FolderBrowserDialog oFolderBrowserDialog = new FolderBrowserDialog();
            oFolderBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            oFolderBrowserDialog.ShowNewFolderButton = true;
            DialogResult diaResult = oFolderBrowserDialog.ShowDialog(this.mfrmFindAndAdd);
            if (diaResult == System.Windows.Forms.DialogResult.OK)
            { oUltraTextEditor.Text = oFolderBrowserDialog.SelectedPath; }
            oFolderBrowserDialog = null;
        }

        /// <summary>
        /// Fires when the editor's embedded edit box appears, which is when folder-path suggestions
        /// can be turned on.
        /// </summary>
        private void utxtLookIn_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control.GetType() == typeof(EmbeddableTextBoxWithUIPermissions))
            {
                EmbeddableTextBoxWithUIPermissions oTextBox = (EmbeddableTextBoxWithUIPermissions)e.Control;
                oTextBox.AutoCompleteSource = AutoCompleteSource.FileSystemDirectories;
                oTextBox.AutoCompleteMode = AutoCompleteMode.Suggest;
            }
        }

        /// <summary>
        /// Turns suggestions off as the embedded box is removed.
        /// </summary>
        private void utxtLookIn_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (e.Control.GetType() == typeof(EmbeddableTextBoxWithUIPermissions))
            {
                EmbeddableTextBoxWithUIPermissions oTextBox = (EmbeddableTextBoxWithUIPermissions)e.Control;
                oTextBox.AutoCompleteMode = AutoCompleteMode.None;
            }
        }

        private void utxtSearchFor_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Retrieve the UltraTextEditor that raised the event.
            UltraTextEditor ultraTextEditor = (UltraTextEditor)sender;
            // Button keys "Search" and "Stop" match the Search and Stop buttons that StartSearch
            // swaps in ButtonsRight.
            if (e.Button.Key == "Search")
            {
                this.StartSearch();
            }
            else if (e.Button.Key == "Stop")
            {
                this.StopSearch();
            }
        }

        private void utxtSearchFor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.StartSearch();
                // Keeps the Enter key from reaching the editor after the search has run.
                e.SuppressKeyPress = true;
            }
        }

        private void ubtnBrowseAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog oFileDlg = new OpenFileDialog();
            oFileDlg.CheckFileExists = true;
            oFileDlg.Filter = Globals.StringRes.AllFiles + " (*.*)|*.*";
            oFileDlg.Multiselect = true;
            oFileDlg.ShowReadOnly = false;
            oFileDlg.Title = Globals.StringRes.SelectFiles;

            // Chosen files go through AddFileToList, so paths already listed are skipped and new
            // ones arrive checked.
            if (oFileDlg.ShowDialog() == DialogResult.OK)
            {
                foreach (string psFileName in oFileDlg.FileNames)
                {
                    this.AddFileToList(psFileName);
                }
            }
            this.UpdateFileSelectionStatus();
        }

        private void ubtnSelectNone_Click(object sender, EventArgs e)
        {
            this.mfrmFindAndAdd.ulsvFiles.Items.SetCheckState(CheckState.Unchecked);
        }

        private void ubtnSelectAll_Click(object sender, EventArgs e)
        {
            this.mfrmFindAndAdd.ulsvFiles.Items.SetCheckState(CheckState.Checked);
        }

        private void ulsvFiles_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            // Skipped while closing or while an add batch runs; AddFilesToDB refreshes once in its
            // finally block.
            if ((!this.IsUnloading) && (!this.mbAddFilesInProgress))
            { this.UpdateFileSelectionStatus(); }
        }

        private void ubtnHelp_Click(object sender, EventArgs e)
        {
            // Opens the application help file at its index.
            System.Windows.Forms.Help.ShowHelp(null, Globals.Global.AppHelpFile, System.Windows.Forms.HelpNavigator.Index);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Only drops the references to the exceptions helper and target panel; it does not close
        /// or dispose the form.
        /// </summary>
        public void Dispose()
        {
            this.moFileExceptions = null;
            this.moFileTargetPanel = null;
        }
        #endregion
    }
}
