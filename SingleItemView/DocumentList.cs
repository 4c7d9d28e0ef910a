/*
 * Hosts a list of documents, or of one document's versions, inside a given container and maps
 * toolbar actions, drag-and-drop and list events onto document actions. Initialize builds the user
 * control, the main toolbar controller and a file view controller. Load then picks a multi-item
 * view by item type ID and wires its events. Paint records the parent entity, builds a filter and
 * calls Refresh, which reloads the view and selects the first row. The parent type code and item
 * ID stored by Paint are shared by the relate, add, scan and version helpers, so Paint must run
 * before toolbar actions that use them. Selection, page and double-click events from the view are
 * re-raised to the owner with this object as sender.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.ComponentModel;

using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.ClassFactory;
using RENRATO.DMS.SDK;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.UtilityDialogs;
using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.FileViewControllerFramework;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Calls must come in the order Initialize, Load, Paint. Load places its view in the panel of
    /// the control made by Initialize, and nearly every other member reads moDocListView, which
    /// exists only after Load.
    /// </summary>
    public class DocumentList
    {
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private ucDocumentList mucDocumentList;

        private IMainToolbarController moMainToolbarController;
        private IFileViewController moFileViewController;
        private ISingleItemViewController moSIViewController;

        /// <summary>
        /// Created by Load: a "mivDocument" view for itDocument, or a "mivGrid" view for
        /// itDocumentVersion. Any other item type ID leaves it unset.
        /// </summary>
        private IMultiItemView moDocListView;

        /// <summary>
        /// Built by Paint for the current parent and reused by every Refresh, so reloads after an
        /// action keep showing the same parent's items.
        /// </summary>
        private UIFilter moUIFilter;

        /// <summary>
        /// Parent entity type code stored by Paint. Document relate, add and scan helpers pass it
        /// as the target stack's type.
        /// </summary>
        private int miParentEntityTypeCode;
        /// <summary>
        /// Parent item ID stored by Paint. For document lists it is the stack that items are
        /// related to. For version lists it is the document ID used by the version filter and by
        /// add, scan and promote.
        /// </summary>
        private int miParentEntityItemID;
        /// <summary>
        /// Metadata of the item type given to Load. Its ID decides the view kind, filter, sort
        /// field, drag rules, delete behavior and double-click behavior.
        /// </summary>
        private ItemTypeMetadata moPrimaryItemTypeMetaData;

        /// <summary>
        /// Only nulls the references; nothing here is usable until Initialize and Load have run.
        /// </summary>
        public DocumentList()
        {
            moMetaDataMgr = null;
            moSDKWrapper = null;
            mucDocumentList = null;

            moMainToolbarController = null;

            moDocListView = null;

            moUIFilter = null;

            moPrimaryItemTypeMetaData = null;
        }

        /// <summary>
        /// Reads the view's selection at the moment of the call; it needs Load to have created the
        /// view.
        /// </summary>
        public SelectedItems SelectedItems
        {
            get
            {
                return moDocListView.GetSelectedItems();
            }
        }

        /// <summary>
        /// IDs of the items the view currently holds, read straight from the view.
        /// </summary>
        public List<Int32> ItemIDList
        {
            get
            {
                return moDocListView.ItemIDList;
            }
        }

        #region "Events"

        public event EventHandler<SelectedIndexChangedEventArgs> SelectedIndexChanged;
        public event EventHandler<MIViewItemSelectionEventArgs> ItemSelectionChanged;
        /// <summary>
        /// For version lists this is never raised, because a double click opens the version in the
        /// internal viewer instead.
        /// </summary>
        public event EventHandler<SelectedIndexChangedEventArgs> ItemDoubleClicked;
        public event EventHandler<CancelEventArgs> SelectionDrag;
        public event EventHandler SortChanged;
        public event EventHandler<MIViewPageChangedEventArgs> PageChanged;
        /// <summary>
        /// Raised after a version is added from disk or by scan, deleted, or promoted. In each case
        /// it fires only on success and only after Refresh has run.
        /// </summary>
        public event EventHandler VersionAdded;
        #endregion

        /// <summary>
        /// Adds a new ucDocumentList filling poContainer, binds the main toolbar controller to that
        /// control's toolbars and subscribes to its clicks. The file view controller made here is
        /// used only by ViewVersion.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper,
            ISingleItemViewController poSIViewController, Control poContainer)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSIViewController = poSIViewController;

            mucDocumentList = new ucDocumentList();
            mucDocumentList.Dock = DockStyle.Fill;
            poContainer.Controls.Add(mucDocumentList);

            moMainToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
            moMainToolbarController.Initialize(moMetaDataMgr, mucDocumentList.utmToolbars);
            moMainToolbarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(moMainToolbarController_ItemClicked);

            moFileViewController = FileViewControllerClassFactory.CreateFileViewController();
            moFileViewController.Initialize(moMetaDataMgr, moSDKWrapper, null);
        }

        /// <summary>
        /// Looks up the item type by ID in the metadata collection, creates the matching view
        /// inside the control's document panel and wires its events. Then it paints the toolbar
        /// with psActionLists and the type's plural caption.
        /// </summary>
        public void Load(String psItemTypeID, String[] psActionLists)
        {
            moPrimaryItemTypeMetaData = moMetaDataMgr.ItemTypeCollection[psItemTypeID];


            // Only these two IDs create a view, and the same two IDs drive every later branch in
            // this class.
            if (moPrimaryItemTypeMetaData.ID == "itDocument")
            {
                moDocListView = MIViewClassFactory.CreateMultiItemView("mivDocument");
            }
            else if (moPrimaryItemTypeMetaData.ID == "itDocumentVersion")
            {
                moDocListView = MIViewClassFactory.CreateMultiItemView("mivGrid");
            }

            moDocListView.Initialize(moMetaDataMgr, moSDKWrapper, mucDocumentList.pnlDocList, moMainToolbarController, false);

            moDocListView.ItemSelectionChanged += new EventHandler<MIViewItemSelectionEventArgs>(moDocListView_ItemSelectionChanged);
            moDocListView.SelectedIndexChanged += new EventHandler<SelectedIndexChangedEventArgs>(moDocListView_SelectedIndexChanged);
            moDocListView.SelectionDrag += new EventHandler<CancelEventArgs>(moDocListView_SelectionDrag);
            moDocListView.ItemDoubleClicked += new EventHandler<SelectedIndexChangedEventArgs>(moDocListView_ItemDoubleClicked);
            moDocListView.PageChanged += new EventHandler<MIViewPageChangedEventArgs>(moDocListView_PageChanged);

            // Drop handling runs through HandleDragOver and HandleDragDrop. QueryContinueDrag
            // reloads the list when a drag from this view ends in a drop.
            moDocListView.DragOver += new EventHandler<DragEventArgs>(moDocListView_DragOver);
            moDocListView.DragDrop += new EventHandler<DragEventArgs>(moDocListView_DragDrop);
            moDocListView.QueryContinueDrag += new EventHandler<QueryContinueDragEventArgs>(moDocListView_QueryContinueDrag);

            moMainToolbarController.Paint(psActionLists, moPrimaryItemTypeMetaData.CaptionPlural);
        }

        /// <summary>
        /// For an itDocument list, Paint(t, 42) builds a filter matching ParentDataEntityTypeCode =
        /// t AND ParentDataEntityObjectID = 42. For an itDocumentVersion list only 42 is used, as
        /// the DocumentID.
        /// </summary>
        public void Paint(Int32 piParentEntityTypeCode, Int32 piParentEntityItemID)
        {
            miParentEntityTypeCode = piParentEntityTypeCode;
            miParentEntityItemID = piParentEntityItemID;
            if ((moPrimaryItemTypeMetaData.ID == "itDocument"))
            {
                moUIFilter = GetDocumentFilter(piParentEntityTypeCode, piParentEntityItemID);
            }
            else if ((moPrimaryItemTypeMetaData.ID == "itDocumentVersion"))
            {
                moUIFilter = GetVersionFilter(piParentEntityItemID);
            }
            // Reloads with the new filter at once, so the view switches to the new parent's items.
            this.Refresh();
        }

        /// <summary>
        /// Reloads columns and data using the filter stored by Paint, then selects row 0. Document
        /// lists sort by "gRelatedDocList"; version lists pass an empty sort field. If Paint has
        /// not run, the null filter is passed as is.
        /// </summary>
        public void Refresh()
        {
            String sSortFIeld = String.Empty;
            if (moPrimaryItemTypeMetaData.ID == "itDocument")
            {
                sSortFIeld = "gRelatedDocList";
            }

            moDocListView.Load(moPrimaryItemTypeMetaData.ID, sSortFIeld, moUIFilter, String.Empty, 0, LoadMode.ColumnAndData);
            moDocListView.SelectItem(0);

        }

        /// <summary>
        /// Does nothing before Load has created a view; otherwise it forwards the mode to the view.
        /// </summary>
        public void Clear(ClearMode peClearMode)
        {
            if (moDocListView != null)
                moDocListView.Clear(peClearMode);
        }
        #region "Private Functions"

        /// <summary>
        /// Matches StackType entities whose parent type code and parent object ID both equal the
        /// arguments. The two conditions are joined with AND, so an item must match both.
        /// </summary>
        private UIFilter GetDocumentFilter(Int32 piParentEntityTypeCode, Int32 piParentEntityItemID)
        {

            UIFilter oUIFilter = new UIFilter();
            oUIFilter.EnityTypeCode = Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.StackType);

            oUIFilter.ConditionExpression.LogicalOperator = UILogicalOperator.ftAnd;
            UIFilterCondition oUIFilterCondition = null;

            oUIFilterCondition = new UIFilterCondition("ParentDataEntityTypeCode",
                UIFieldTypes.Integer, UIConditionOperator.EqualTo);
            oUIFilterCondition.AddNumericValue(piParentEntityTypeCode);
            oUIFilter.ConditionExpression.Conditions.Add(oUIFilterCondition);

            oUIFilterCondition = new UIFilterCondition("ParentDataEntityObjectID",
                UIFieldTypes.Integer, UIConditionOperator.EqualTo);
            oUIFilterCondition.AddNumericValue(piParentEntityItemID);
            oUIFilter.ConditionExpression.Conditions.Add(oUIFilterCondition);

            return oUIFilter;
        }

        /// <summary>
        /// Opens only the first selected item, in an undocked "sivDocument" view, even when several
        /// are selected. With nothing selected it returns without doing anything.
        /// </summary>
        private void OpenDocument()
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();

            if (oSelected.Count == 0)
            {
                return;
            }

            List<Int32> aSelectedItems = new List<int>();
            aSelectedItems.Add(oSelected[0].EntityItemID);
            moSIViewController.LoadUndocked("sivDocument", aSelectedItems, (Int32)dmsHelper.EntityTypeCodeEnum.StackType, 0);
        }

        /// <summary>
        /// Hands the selection to the action with no empty check here. pbUseSelectDialog is true
        /// for acOpenInSelectedApp and false for acOpenInAssociatedApp.
        /// </summary>
        private void DoOpenItem(Boolean pbUseSelectDialog)
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            ActionOpenDocumentInAssociatedApp oAction = new ActionOpenDocumentInAssociatedApp(moSDKWrapper, oSelected, pbUseSelectDialog);
            oAction.Execute();
        }

        /// <summary>
        /// pbPromptForFile is true only for acCheckInDocumentFrom. An empty selection skips the
        /// action.
        /// </summary>
        private void DoCheckIn(Boolean pbPromptForFile)
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            if (oSelected.Count <= 0)
            {
                return;
            }
            ActionCheckInDocument oAction = new ActionCheckInDocument(moMetaDataMgr, moSDKWrapper, oSelected, pbPromptForFile);
            oAction.Execute();
        }

        /// <summary>
        /// pbPromptForFolder is true only for acCheckOutDocumentTo.
        /// </summary>
        private void DoCheckout(Boolean pbPromptForFolder)
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            if (oSelected.Count <= 0)
            {
                return;
            }
            // Checkout errors of any type are wrapped in lanromexException and shown, instead of
            // escaping the toolbar click handler.
            try
            {
                ActionCheckoutDocument oAction = new ActionCheckoutDocument(moMetaDataMgr, moSDKWrapper, oSelected, pbPromptForFolder, false);
                oAction.Execute();
            }
            catch (Exception ex)
            {
                lanromexException oErr = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(oErr);
            }
        }

        /// <summary>
        /// Cancels the checkout of every selected document in one action; an empty selection skips
        /// it.
        /// </summary>
        private void DoCancelCheckout()
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            if (oSelected.Count <= 0)
            {
                return;
            }
            ActionCancelCheckout oAction = new ActionCancelCheckout(moMetaDataMgr, moSDKWrapper, oSelected);
            oAction.Execute();
        }

        /// <summary>
        /// Extracts and indexes text for the selected documents in one action; an empty selection
        /// skips it.
        /// </summary>
        private void DoExtractAndIndex()
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            if (oSelected.Count <= 0)
            {
                return;
            }
            ActionExtractAndIndexDocument oAction = new ActionExtractAndIndexDocument(moMetaDataMgr, moSDKWrapper, oSelected);
            oAction.Execute();
        }

        /// <summary>
        /// This helper and the other single-action helpers down to DoAssign pass the selection with
        /// no empty check and catch no exceptions.
        /// </summary>
        private void ShowExtractedText()
        {
            ActionShowOCRText oAction = new ActionShowOCRText(moSDKWrapper, moDocListView.GetSelectedItems());
            oAction.Execute();
        }

        private void DoEmail()
        {
            ActionEmail oAction = new ActionEmail(moSDKWrapper, moDocListView.GetSelectedItems());
            oAction.Execute();
        }

        private void DoFax()
        {
            ActionFax oAction = new ActionFax(moSDKWrapper, moDocListView.GetSelectedItems());
            oAction.Execute();
        }
        private void DoShare()
        {
            SelectedItems oSelectedItems = moDocListView.GetSelectedItems();
            ActionShare oAction = new ActionShare(moMetaDataMgr, moSDKWrapper, oSelectedItems);
            oAction.Execute();
        }
        private void DoRestrict()
        {
            SelectedItems oSelectedItems = moDocListView.GetSelectedItems();
            ActionRestrict oAction = new ActionRestrict(moMetaDataMgr, moSDKWrapper, oSelectedItems);
            oAction.Execute();
        }
        private void DoAssign()
        {
            ActionAssign oAction = new ActionAssign(moMetaDataMgr, moSDKWrapper, moDocListView.GetSelectedItems());
            oAction.Execute();
        }
        /// <summary>
        /// Runs only when the license key reports the "workflow" feature. It loads
        /// WorkflowFramework.dll from the running assembly's folder, constructs ActionRoute with
        /// the metadata manager, SDK wrapper and selection, and invokes its parameterless Execute
        /// by reflection.
        /// </summary>
        private void DoRoute()
        {
            // A missing workflow DLL raises FileNotFoundException, which is caught, so the click
            // simply does nothing. Other exceptions propagate, including those from Execute, which
            // Invoke wraps in TargetInvocationException.
            try
            {
                if (moSDKWrapper.IsFeatureAvailableInKey("workflow"))
                {
                    // The DLL path is the executing assembly's directory joined with the file name
                    // by a backslash.
                    string sPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    Assembly assembly = Assembly.LoadFile(sPath + @"\" +"WorkflowFramework.dll");
                    Object oRoute = assembly.CreateInstance("RENRATO.DMS.WorkflowFramework.ActionRoute",
                        false,
                        BindingFlags.ExactBinding,
                        null,
                        new object[] { moMetaDataMgr, moSDKWrapper, moDocListView.GetSelectedItems() },
                        null,
                        null);
                    MethodInfo mi = assembly.GetType("RENRATO.DMS.WorkflowFramework.ActionRoute").GetMethod("Execute");
                    mi.Invoke(oRoute, null);
                }
            }
            catch (FileNotFoundException)
            {
            }
        }

        /// <summary>
        /// Applies a label of type ltDocument to the selected items.
        /// </summary>
        private void DoSetSecurityLabel()
        {
            ActionSetSecurityLabel oAction = new ActionSetSecurityLabel(moMetaDataMgr, moSDKWrapper,
                moDocListView.GetSelectedItems(), idms20.LabelTypeEnum.ltDocument);
            oAction.Execute();
        }

        /// <summary>
        /// Opens a lookup with the parent as its source item, accepting documents or folders as
        /// records. Each item the user picks is then related to the parent stack.
        /// </summary>
        private void RelateExistingDocument()
        {
            UIEntityItem oSrcUIEntityItem;

            Lookup oLook = new Lookup();
            oLook.Initialize(moMetaDataMgr, moSDKWrapper, true);

            oSrcUIEntityItem = new UIEntityItem();
            oSrcUIEntityItem.EntityTypeCode = miParentEntityTypeCode;
            oSrcUIEntityItem.EntityItemID = miParentEntityItemID;

            oLook.SrcUIEntityItem = oSrcUIEntityItem;
            DialogResult oDlgResult = oLook.Load(LookupLookFor.Documents | LookupLookFor.Folder, 
                                                LookupContent.Records, null);

            // Only Cancel exits; any other dialog result goes on to relate the lookup's selected
            // items.
            if (oDlgResult == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            // iResult keeps only the last RelateDocumentToStack return. The list refreshes when
            // the final relate returns a positive value, and with no selected items it stays 0, so
            // nothing refreshes.
            Int32 iResult = 0;
            foreach (UIEntityItem oItem in oLook.SelectedItems)
            {
                iResult = moSDKWrapper.RelateDocumentToStack(miParentEntityTypeCode, miParentEntityItemID,
                    oItem.EntityTypeCode, oItem.EntityItemID);
            }

            if (iResult > 0)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Builds a destination profile whose stack is the current parent, then runs the scan
        /// window with that profile.
        /// </summary>
        private void ScanFileAndRelate()
        {
            DestinationProfile oNewDocProfile = new DestinationProfile(moSDKWrapper, String.Empty);
            oNewDocProfile.Stack.EntityTypeCode = miParentEntityTypeCode;
            oNewDocProfile.Stack.EntityItemID = miParentEntityItemID;

            ActionScanWindow oAction = new ActionScanWindow(moMetaDataMgr, moSDKWrapper, oNewDocProfile, true, ScanMode.Normal);
            oAction.Execute();

            // Reloads when the desktop's recently added documents collection is non-empty after
            // the scan.
            if (Desktop.RecentlyAddedDocuments.Count > 0)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Lets the user pick several files, adds each as a document and relates it to the parent
        /// stack. The list reloads once at the end, and only if at least one relate succeeded.
        /// </summary>
        private void AddExistingFileAndRelate()
        {
            Boolean bRefresh = false;

            OpenFileDialog oDialog = new OpenFileDialog();
            oDialog.CheckFileExists = true;
            oDialog.Filter = StringRes.AllFiles + " (*.*)|*.*";
            oDialog.Multiselect = true;
            oDialog.ShowReadOnly = false;
            oDialog.Title = StringRes.SelectFiles;

            if (oDialog.ShowDialog() == DialogResult.OK)
            {
                Int32 iDocID;
                foreach (String sFileName in oDialog.FileNames)
                {
                    // Each file is added as a StackType item with source "disk". A returned ID of
                    // 0 or less skips the relate for that file.
                    iDocID = moSDKWrapper.AddDocument(sFileName, (Int32)dmsHelper.EntityTypeCodeEnum.StackType, "disk");
                    if (iDocID > 0)
                    {
                        if (moSDKWrapper.RelateDocumentToStack(miParentEntityTypeCode, miParentEntityItemID,
                            (Int32)dmsHelper.EntityTypeCodeEnum.StackType, iDocID) > 0)
                        {
                            bRefresh = true;
                        }
                    }
                }

                // Example: with three files where only the second relate returns a positive value,
                // the flag is still set, so one reload covers all three.
                if (bRefresh)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Without Shift the selected documents are unlinked from this stack; with Shift held they
        /// are deleted permanently. The list reloads only when the action returns Success.
        /// </summary>
        private void RemoveDocumentsFromStack(Boolean pbShiftPressed)
        {
            DeleteDocumentAction eDeleteAction = DeleteDocumentAction.UnlinkFromStack;
            if (pbShiftPressed)
            {
                eDeleteAction = DeleteDocumentAction.DeletePermanantly;
            }

            SelectedItems oSelected = moDocListView.GetSelectedItems();
            ActionDeleteDocumentFromStack oAction = new ActionDeleteDocumentFromStack(moSDKWrapper, oSelected, eDeleteAction);
            if (oAction.Execute() == Result.Success)
                Refresh();

        }

        /// <summary>
        /// Walks paths depth first. For a folder it adds the folder's files, then recurses into its
        /// subfolders. For a file it adds a StackType document from "disk" and relates it to the
        /// parent when the new ID is positive. Relate results are ignored and nothing is refreshed
        /// here; the caller refreshes.
        /// </summary>
        private void AddPathsToStack(String[] paPaths)
        {
            String[] aFiles;
            Int32 iDocID;
            foreach (String sFile in paPaths)
            {
                if (Global.IsPathFolder(sFile))
                {
                    // Directory.GetFiles and GetDirectories return only the top level, so deeper
                    // folders are reached through the second recursive call.
                    aFiles = Directory.GetFiles(sFile);
                    if (aFiles.Length > 0)
                    {
                        AddPathsToStack(aFiles);
                    }
                    aFiles = Directory.GetDirectories(sFile);
                    if (aFiles.Length > 0)
                    {
                        AddPathsToStack(aFiles);
                    }
                }
                else
                {
                    // Not Folder
                    iDocID = moSDKWrapper.AddDocument(sFile, (Int32)dmsHelper.EntityTypeCodeEnum.StackType, "disk");
                    if (iDocID > 0)
                    {
                        moSDKWrapper.RelateDocumentToStack(miParentEntityTypeCode, miParentEntityItemID,
                            (Int32)dmsHelper.EntityTypeCodeEnum.StackType, iDocID);
                    }
                }
            }
        }

        #region Document Versions

        /// <summary>
        /// Adds one chosen file as a new version of the parent document (miParentEntityItemID),
        /// with an optional note.
        /// </summary>
        private Boolean AddVersionFromDisk()
        {
            // Only lanromexException is caught and shown. The returned flag is not used by the toolbar
            // handler.
            try
            {
                Boolean bAdded = false;
                // With versioning off, an information box is shown and false is returned before
                // any dialog opens.
                if (moSDKWrapper.DocumentVersioning == false)
                {
                    MessageBox.Show(Desktop.MainForm,
                        StringRes.VersioningFeatureDisabled,
                        Global.AppNameVersion,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return bAdded;

                }

                String sFilePath = String.Empty;
                String sNote = String.Empty;

                OpenFileDialog oDialog = new OpenFileDialog();
                oDialog.CheckFileExists = true;
                oDialog.Filter = StringRes.AllFiles + " (*.*)|*.*";
                oDialog.Multiselect = false;
                oDialog.ShowReadOnly = false;
                oDialog.Title = StringRes.SelectFile;

                // Only Cancel stops here; the chosen path is then used as is.
                if (oDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return bAdded;
                }

                sFilePath = oDialog.FileName;

                ActionFramework.frmVersionNote oSetNoteForm = new ActionFramework.frmVersionNote(NoteContext.NewDocumentVersion);
                // If the note dialog is not confirmed, sNote stays empty and the version is still
                // added.
                if (oSetNoteForm.ShowDialog() == DialogResult.OK)
                {

                    sNote = oSetNoteForm.NoteText;
                }

                bAdded = moSDKWrapper.AddNewVersion(miParentEntityItemID, sFilePath, sNote);

                // Refresh runs before VersionAdded is raised, so subscribers act after the list
                // has been reloaded.
                if (bAdded)
                {
                    Refresh();

                    if (VersionAdded != null)
                    {
                        VersionAdded(this, new EventArgs());
                    }
                }
                return bAdded;
            }
            catch (lanromexException lanromexEx)
            {
                ErrorDisplay.ShowError(lanromexEx);
                return false;
            }
        }

        /// <summary>
        /// Scans a new version for the parent document. On Success it reloads the list and raises
        /// VersionAdded; any other result leaves the list as it is.
        /// </summary>
        private void AddVersionByScan()
        {
            DestinationProfile oDocVersionProfile = new DestinationProfile(moSDKWrapper, String.Empty);
            RENRATO.DMS.ActionFramework.ActionScanAndAddVersion oAction =
                new RENRATO.DMS.ActionFramework.ActionScanAndAddVersion(moMetaDataMgr,
                moSDKWrapper, miParentEntityItemID);
            RENRATO.DMS.Globals.Result eResult = oAction.Execute();
            if (eResult == Result.Success)
            {
                Refresh();

                if (VersionAdded != null)
                {
                    VersionAdded(this, new EventArgs());
                }
            }
        }

        private void DeleteVersions()
        {

            SelectedItems oSelected = moDocListView.GetSelectedItems();
            // Confirmation is asked only when at least one version is selected. The list reloads
            // only when the delete returns Success.
            if (oSelected.Count <= 0)
            {
                return;
            }

            DialogResult eResult = MessageBox.Show(
                    StringRes.ConfirmDeleteVersion,
                    Global.AppNameVersion,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
            // Anything but Yes, including closing the box, leaves the versions untouched.
            if (eResult == DialogResult.Yes)
            {
                ActionDeleteVersion oAction = new ActionDeleteVersion(moSDKWrapper, oSelected);
                if (oAction.Execute() == Result.Success)
                {
                    Refresh();
                    // the document's current version may change, which the view follows as for an added one
                    if (VersionAdded != null) VersionAdded(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Passes the parent document ID with the selection and does no empty check here. The
        /// reload and VersionAdded happen only when the action returns Success.
        /// </summary>
        private void PromoteVersion()
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            ActionPromoteVersion oAction = new ActionPromoteVersion(moSDKWrapper, miParentEntityItemID, oSelected);
            if (oAction.Execute() == Result.Success)
            {
                Refresh();
                if (VersionAdded != null) VersionAdded(this, new EventArgs());
            }
        }

        private void PrintVersions()
        {
            // As with checkout, any error is shown as a lanromexException message rather than escaping
            // the click handler.
            try
            {
                SelectedItems oSelected = moDocListView.GetSelectedItems();
                ActionPrintDocument oAction = new ActionPrintDocument(moMetaDataMgr, moSDKWrapper, oSelected);
                oAction.Execute();
            }
            catch (Exception ex)
            {
                lanromexException oErr = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(oErr);
            }
        }

        /// <summary>
        /// Uses the same catch-and-show wrapping as printing: any exception becomes a Critical
        /// lanromexException shown to the user.
        /// </summary>
        private void ExportVersions()
        {
            try
            {
                SelectedItems oSelected = moDocListView.GetSelectedItems();
                ActionExportDocumentToFolder oAction = new ActionExportDocumentToFolder(moSDKWrapper, oSelected);
                oAction.Execute();
            }
            catch (Exception ex)
            {
                lanromexException oErr = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(oErr);
            }
        }

        /// <summary>
        /// Unlike faxing, printing and exporting, this path catches no exceptions.
        /// </summary>
        private void EmailVersions()
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            ActionEmail oAction = new ActionEmail(moSDKWrapper, oSelected);
            oAction.Execute();
        }

        /// <summary>
        /// Any exception here is wrapped as a Critical lanromexException and shown to the user.
        /// </summary>
        private void FaxVersions()
        {
            try
            {
                SelectedItems oSelected = moDocListView.GetSelectedItems();
                ActionFax oAction = new ActionFax(moSDKWrapper, oSelected);
                oAction.Execute();
            }
            catch (Exception ex)
            {
                lanromexException oErr = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(oErr);
            }
        }

        /// <summary>
        /// Writes the selected versions to CD/DVD through one action; no exception handling here.
        /// </summary>
        private void ExportVersionsToCDDVD()
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            ActionExportToCDDVD oAction = new ActionExportToCDDVD(moSDKWrapper, oSelected);
            oAction.Execute();
        }

        /// <summary>
        /// Fetches the file of the first selected version to a local path, then opens it according
        /// to psActionID: internal viewer, associated application or a chosen application. Any
        /// other ID fetches the file and does nothing more.
        /// </summary>
        private void ViewVersion(String psActionID)
        {
            SelectedItems oSelected = moDocListView.GetSelectedItems();
            if (oSelected.Count == 0)
            {
                return;
            }
            Int32 iVersionStackID = oSelected[0].EntityItemID;
            FileFetcher oGetFile = null;

            oGetFile = new FileFetcher(moSDKWrapper);
            String sFilePath = oGetFile.FetchVersionFile(iVersionStackID, false, String.Empty, String.Empty);
            // The fetcher is disposed right after the fetch; only the returned path is used
            // afterwards.
            oGetFile.Dispose();

            switch (psActionID)
            {
                case "acViewInteralViewer":
                    moFileViewController.Paint(sFilePath, ViewerMode.File, false, true);
                    break;
                case "acViewAssociatedApp":
                    WinAPI.OpenFileInAssociatedApplication(sFilePath);
                    break;
                case "acViewSelectedApp":
                    WinAPI.OpenFileInSelectedApplication(sFilePath);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Matches StackFileRelationshipType entities with DocumentID equal to the argument AND
        /// FileMajorVersion above 0. For example, for document 42, rows with major version 0 are
        /// left out of the list.
        /// </summary>
        private UIFilter GetVersionFilter(Int32 piParentEntityItemID)
        {
            UIFilter oUIFilter = new UIFilter();
            oUIFilter.EnityTypeCode = Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.StackFileRelationshipType);
            oUIFilter.ConditionExpression.LogicalOperator = UILogicalOperator.ftAnd;
            UIFilterCondition oUIFilterCondition = null;

            oUIFilterCondition = new UIFilterCondition("DocumentID",
                UIFieldTypes.Integer, UIConditionOperator.EqualTo);
            oUIFilterCondition.AddNumericValue(piParentEntityItemID);
            oUIFilter.ConditionExpression.Conditions.Add(oUIFilterCondition);

            oUIFilterCondition = new UIFilterCondition("FileMajorVersion",
                UIFieldTypes.Integer, UIConditionOperator.GreaterThan);
            oUIFilterCondition.AddNumericValue(0);
            oUIFilter.ConditionExpression.Conditions.Add(oUIFilterCondition);


            return oUIFilter;
        }

        /// <summary>
        /// Version lists accept no drops. Document lists accept an ItemBundle, checked first, or
        /// Windows file drops; any other data gets None.
        /// </summary>
        private DragDropEffects HandleDragOver(Object sender, DragEventArgs e)
        {
            DragDropEffects oEffect = DragDropEffects.None;

            if (moPrimaryItemTypeMetaData.ID != "itDocumentVersion")
            {
                if (e.Data.GetDataPresent(typeof(ItemBundle)))
                {
                    oEffect = HandleItemBundleDragOver(sender, e);
                }
                else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    oEffect = HandleWindowsFileDragOver(sender, e);
                }
            }
            return oEffect;
        }

        /// <summary>
        /// Performs no item-type check of its own. For version lists, HandleDragOver reports None
        /// for these drops. An ItemBundle is handled ahead of file paths when both are present.
        /// </summary>
        private void HandleDragDrop(Object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ItemBundle)))
            {
                HandleItemBundleDragDrop(sender, e);
            }
            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                HandleWindowsFileDragDrop(sender, e);
            }
        }

        /// <summary>
        /// Move is allowed only when the bundle's content type code equals StackType or is 2000 or
        /// higher. For example, code 2000 qualifies, while 1999 qualifies only if it equals
        /// StackType.
        /// </summary>
        private DragDropEffects HandleItemBundleDragOver(Object sender, DragEventArgs e)
        {
            DragDropEffects oEffect = DragDropEffects.None;

            ItemBundle oItemBundle = (ItemBundle)e.Data.GetData(typeof(ItemBundle));
            Int32 iContentTypeCode = oItemBundle.ContentEntityTypeCode;

            if (iContentTypeCode == (Int32)dmsHelper.EntityTypeCodeEnum.StackType ||
                iContentTypeCode >= 2000)
            {
                oEffect = DragDropEffects.Move;
            }
            return oEffect;
        }

        /// <summary>
        /// Relates every bundled item to the parent stack without checking each result, then
        /// reloads once.
        /// </summary>
        private void HandleItemBundleDragDrop(Object sender, DragEventArgs e)
        {
            ItemBundle oItemBundle = (ItemBundle)e.Data.GetData(typeof(ItemBundle));
            foreach (UIEntityItem oItem in oItemBundle.Items)
            {
                moSDKWrapper.RelateDocumentToStack(miParentEntityTypeCode, miParentEntityItemID,
                    oItem.EntityTypeCode, oItem.EntityItemID);
            }
            this.Refresh();
        }

        /// <summary>
        /// File drops always get Copy; the paths themselves are checked only when dropped.
        /// </summary>
        private DragDropEffects HandleWindowsFileDragOver(Object sender, DragEventArgs e)
        {
            DragDropEffects oEffect = DragDropEffects.None;
            oEffect = DragDropEffects.Copy;
            return oEffect;
        }

        /// <summary>
        /// FileDrop data is a string array of the dropped paths. Folders are expanded recursively
        /// by AddPathsToStack, and the list reloads once after all paths are added.
        /// </summary>
        private void HandleWindowsFileDragDrop(Object sender, DragEventArgs e)
        {
            String[] aData = (String[])e.Data.GetData(DataFormats.FileDrop);
            AddPathsToStack(aData);
            this.Refresh();
        }

        #endregion

        #region "Toolbar Events"

        /// <summary>
        /// Maps toolbar action IDs to the helpers above; unknown IDs are ignored. The "From", "To"
        /// and "SelectedApp" variants share a helper with their plain action and differ only by the
        /// flag passed in.
        /// </summary>
        private void moMainToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
        {
            switch (e.ActionID)
            {
                case "acOpen":
                    OpenDocument();
                    break;
                case "acOpenInAssociatedApp":
                    DoOpenItem(false);
                    break;
                case "acOpenInSelectedApp":
                    DoOpenItem(true);
                    break;
                case "acCheckInDocument":
                    DoCheckIn(false);
                    break;
                case "acCheckInDocumentFrom":
                    DoCheckIn(true);
                    break;
                case "acCancelCheckOut":
                    DoCancelCheckout();
                    break;
                case "acCheckOutDocument":
                    DoCheckout(false);
                    break;
                case "acCheckOutDocumentTo":
                    DoCheckout(true);
                    break;
                case "acExtractAndIndexDocumentText":
                    DoExtractAndIndex();
                    break;
                case "acShowExtractedText":
                    ShowExtractedText();
                    break;
                case "acEmail":
                    DoEmail();
                    break;
                case "acFax":
                    DoFax();
                    break;
                case "acShare":
                    DoShare();
                    break;
                case "acAssign":
                    DoAssign();
                    break;
                case "acRestrict":
                    DoRestrict();
                    break;
                case "acRoute":
                    DoRoute();
                    break;
                case "acSetSecurityLabel":
                    DoSetSecurityLabel();
                    break;
                case "acRelateExistingDocument":
                    RelateExistingDocument();
                    break;
                case "acAddFileFromDiskAndRelate":
                    AddExistingFileAndRelate();
                    break;
                case "acScanAndRelate":
                    ScanFileAndRelate();
                    break;
                case "acDelete":
                    // Deletion from this toolbar works only for document lists; for versions
                    // acDeleteVersion is used instead.
                    if (moPrimaryItemTypeMetaData.ID == "itDocument")
                    {
                        // Control.ModifierKeys reads the keyboard state at the moment of the
                        // click, so Shift must be held while clicking.
                        Boolean bShift = ((Control.ModifierKeys & Keys.Shift) > 0);
                        RemoveDocumentsFromStack(bShift);
                    }
                    break;
                case "acRefresh":
                    Refresh();
                    break;
                // Display style changes are applied to the view directly, with no reload.
                case "acViewList":
                    moDocListView.DisplayStyle = MIViewDisplayStyle.List;
                    break;
                case "acSmallThumbnails":
                    moDocListView.DisplayStyle = MIViewDisplayStyle.SmallThumbnail;
                    break;
                case "acMediumThumbnails":
                    moDocListView.DisplayStyle = MIViewDisplayStyle.MediumThumbnail;
                    break;
                case "acLargeThumbnails":
                    moDocListView.DisplayStyle = MIViewDisplayStyle.LargeThumbnail;
                    break;
                case "acAddDocumentVersionFromDisk":
                    AddVersionFromDisk();
                    break;
                case "acScanDocumentVersion":
                    AddVersionByScan();
                    break;
                case "acPromoteVersion":
                    PromoteVersion();
                    break;
                case "acDeleteVersion":
                    DeleteVersions();
                    break;
                case "acPrintDocument":
                    PrintVersions();
                    break;
                case "acFaxDocument":
                    FaxVersions();
                    break;
                case "acEmailDocuments":
                    EmailVersions();
                    break;
                case "acExportToCDDVD":
                    ExportVersionsToCDDVD();
                    break;
                case "acExportDocuments":
                    ExportVersions();
                    break;
                // The three view IDs share ViewVersion, which branches again on the same ID.
                case "acViewInteralViewer":
                case "acViewAssociatedApp":
                case "acViewSelectedApp":
                    ViewVersion(e.ActionID);
                    break;
            }
        }
        #endregion

        #region "Multiitem View Events"

        /// <summary>
        /// Forwards the view's event unchanged, with this object as sender, when anyone has
        /// subscribed.
        /// </summary>
        private void moDocListView_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
        {
            if (this.SelectedIndexChanged != null)
            {
                this.SelectedIndexChanged(this, e);
            }
        }

        private void moDocListView_ItemSelectionChanged(object sender, MIViewItemSelectionEventArgs e)
        {
            if (this.ItemSelectionChanged != null)
            {
                this.ItemSelectionChanged(this, e);
            }
        }
        /// <summary>
        /// Drag starts are cancelled unless the list shows itDocument items, so versions cannot be
        /// dragged out of this list.
        /// </summary>
        private void moDocListView_SelectionDrag(object sender, CancelEventArgs e)
        {
            e.Cancel = true; // Disable Drag by default
            if (moPrimaryItemTypeMetaData.ID == "itDocument")
            {
                e.Cancel = false;
            }

        }
        /// <summary>
        /// For version lists a double click opens the first selected version in the internal
        /// viewer. For document lists it is re-raised to subscribers.
        /// </summary>
        private void moDocListView_ItemDoubleClicked(object sender, SelectedIndexChangedEventArgs e)
        {

            if (moPrimaryItemTypeMetaData.ID == "itDocumentVersion")
            {
                ViewVersion("acViewInteralViewer");
            }
            else
            {
                if (this.ItemDoubleClicked != null)
                {
                    this.ItemDoubleClicked(this, e);
                }
            }
        }

        private void moDocListView_PageChanged(Object sender, MIViewPageChangedEventArgs e)
        {
            if (this.PageChanged != null)
            {
                this.PageChanged(this, e);
            }
        }

        /// <summary>
        /// The effect from HandleDragOver decides whether the cursor shows Move, Copy or no drop.
        /// </summary>
        private void moDocListView_DragOver(Object sender, DragEventArgs e)
        {
            e.Effect = HandleDragOver(sender, e);
        }

        private void moDocListView_DragDrop(Object sender, DragEventArgs e)
        {
            HandleDragDrop(sender, e);
        }

        /// <summary>
        /// Reloads whenever a drag from this view ends in a drop, wherever the drop lands; continue
        /// and cancel actions are ignored.
        /// </summary>
        private void moDocListView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.Action == DragAction.Drop)
            {
                Refresh();
            }
        }
        #endregion
    }
}
