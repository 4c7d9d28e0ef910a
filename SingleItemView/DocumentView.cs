using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;

using RENRATO.DMS.ToolbarControllerFramework;
using RENRATO.DMS.FileViewControllerFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a document (sivDocument): its properties, the fields of its document
    /// type through IndexingControls (with their pick lists and validation), its notes through
    /// Notes, the documents linked to it through Links, its events through EventLog, and its versions through DocumentList (whose file view controller previews a
    /// version), and the document itself in the file viewer docked at its right.
    /// Changed field values are saved with the document type item. A new item (-1) takes its
    /// document type (the parent's, else the one chosen, or a plain document), that type's fields
    /// and its file, and Save adds the document; item 0 shows nothing.
    /// </summary>
    public class DocumentView : ItemView
    {
        #region -------------------- VARIABLE DECLARATION / INITIALISATION ZONE

        private UltraLabel mlblProperties;
        private UltraComboEditor mcmbDocType;
        private UltraTextEditor mtxtFile;
        private TableLayoutPanel mtblNewDocument;
        private DocumentList moVersionList;
        private Notes moNotes;
        private Links moLinks;
        private EventLog moEventLog;
        private IndexingControls moIndexingControls;
        private IFileViewController moFileViewController;
        private int miDocTypeCode;
        private Control[] maDocumentParts;

        #endregion ---------------- VARIABLE DECLARATION / INITIALISATION ZONE

        public override string ID
        {
            get { return "sivDocument"; }
        }

        protected override int EntityTypeCode
        {
            get { return miDocTypeCode; }
        }

        protected override Control CreateView()
        {
            Panel lpnlView = new Panel();
            lpnlView.BackColor = System.Drawing.Color.White;

            Panel lpnlIndexControls = new Panel();
            lpnlIndexControls.Dock = DockStyle.Fill;
            lpnlIndexControls.AutoScroll = true;
            lpnlView.Controls.Add(lpnlIndexControls);

            Panel lpnlVersions = new Panel();
            lpnlVersions.Dock = DockStyle.Bottom;
            lpnlVersions.Height = 150;
            lpnlView.Controls.Add(lpnlVersions);
            moVersionList = new DocumentList();
            moVersionList.Initialize(moMetaDataMgr, moSDKWrapper, moParentController, lpnlVersions);
            moVersionList.Load("itDocumentVersion", new string[] { "alDocVersions" });
            moVersionList.VersionAdded += new EventHandler(moVersionList_VersionAdded);

            Panel lpnlNotes = new Panel();
            lpnlNotes.Dock = DockStyle.Bottom;
            lpnlNotes.Height = 120;
            lpnlView.Controls.Add(lpnlNotes);
            moNotes = new Notes();
            moNotes.Initialize(moMetaDataMgr, moSDKWrapper, null, lpnlNotes);
            moNotes.Load();

            Panel lpnlLinks = new Panel();
            lpnlLinks.Dock = DockStyle.Bottom;
            lpnlLinks.Height = 100;
            lpnlView.Controls.Add(lpnlLinks);
            UltraToolbarsManager loLinksToolbars = new UltraToolbarsManager();
            loLinksToolbars.DockWithinContainer = lpnlLinks;
            IMainToolbarController loLinksToolbarController = ToolbarControllerClassFactory.CreateMainToolbarController();
            loLinksToolbarController.Initialize(moMetaDataMgr, loLinksToolbars);
            loLinksToolbarController.Paint(new string[] { "alContextLinkDocs" }, string.Empty);
            loLinksToolbarController.ItemClicked += new EventHandler<ActionListItemClickedEventArgs>(LinksToolbarController_ItemClicked);
            moLinks = new Links();
            moLinks.Initialize(moMetaDataMgr, moSDKWrapper, idms20.EntityTypeEnum.esdkDocTypeID, loLinksToolbarController, lpnlLinks);
            moLinks.Load();

            Panel lpnlEventLog = new Panel();
            lpnlEventLog.Dock = DockStyle.Bottom;
            lpnlEventLog.Height = 120;
            lpnlView.Controls.Add(lpnlEventLog);
            moEventLog = new EventLog();
            moEventLog.Initialize(moMetaDataMgr, moSDKWrapper, lpnlEventLog);
            moEventLog.Load();
            maDocumentParts = new Control[] { lpnlVersions, lpnlNotes, lpnlLinks };

            mcmbDocType = new UltraComboEditor();
            mcmbDocType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            mcmbDocType.SelectionChanged += new EventHandler(mcmbDocType_SelectionChanged);
            mtxtFile = new UltraTextEditor();
            mtxtFile.Name = "utxtFile";
            mtxtFile.ButtonsRight.Add(new EditorButton("Browse"));
            mtxtFile.EditorButtonClick += new EditorButtonEventHandler(mtxtFile_EditorButtonClick);
            WatchChanges(mtxtFile);
            mtblNewDocument = CreateFieldPanel(StringRes.DocumentType + ":", mcmbDocType, "File:", mtxtFile);
            mtblNewDocument.Dock = DockStyle.Top;
            mtblNewDocument.Height = 60;

            mlblProperties = new UltraLabel();
            mlblProperties.Dock = DockStyle.Top;
            mlblProperties.Height = 70;
            lpnlView.Controls.Add(mlblProperties);
            lpnlView.Controls.Add(mtblNewDocument);

            Splitter lsplPreview = new Splitter();
            lsplPreview.Dock = DockStyle.Right;
            lpnlView.Controls.Add(lsplPreview);
            Panel lpnlPreview = new Panel();
            lpnlPreview.Dock = DockStyle.Right;
            lpnlView.Controls.Add(lpnlPreview);
            // Half the view, so that in a small undocked window no part is left without width; set as the
            // view is laid out, before its docked parts, but for the splitter's own drag (a hosted form left
            // at none width for a moment, as the vertical layout did, and given width again, made Mono crash).
            lpnlView.Layout += delegate(object s, LayoutEventArgs e) { if (e.AffectedControl != lpnlPreview) lpnlPreview.Width = lpnlView.Width / 2; };
            moFileViewController = FileViewControllerClassFactory.CreateFileViewController();
            moFileViewController.Initialize(moMetaDataMgr, moSDKWrapper, lpnlPreview);

            moIndexingControls = new IndexingControls(moMetaDataMgr, moSDKWrapper, new UltraToolTipManager(), lpnlIndexControls);
            moIndexingControls.DataChanged += new EventHandler(Control_Changed);

            return lpnlView;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.IDocument loDocument = (piItemID > 0) ? moSDKWrapper.GetDocument(piItemID) : null;
            mtblNewDocument.Visible = (piItemID < 0);
            // the versions, notes and links wait for the document, as the user view's groups and roles wait for the user
            foreach (Control loPart in maDocumentParts) loPart.Enabled = (loDocument != null);

            if (loDocument == null)
            {
                // a new item keeps its -1
                miItemID = Math.Min(piItemID, 0);
                miDocTypeCode = 0;
                mlblProperties.Text = string.Empty;
                moIndexingControls.Clear(ClearMode.Controls);
                moVersionList.Clear(ClearMode.ContentOnly);
                moNotes.Clear();
                moLinks.Clear(ClearMode.ContentOnly);
                moEventLog.Clear();
                moFileViewController.Clear();
                if (piItemID < 0)
                {
                    mtxtFile.Text = string.Empty;
                    mcmbDocType.Items.Clear();
                    mcmbDocType.Items.Add((int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, StringRes.Document);
                    // Home > New with a document type's node selected gives that type as the parent
                    int liSelected = 0;
                    foreach (KeyValuePair<int, string> loType in moSDKWrapper.DocTypeEntityList)
                    {
                        if (loType.Key == miParentEntityID) liSelected = mcmbDocType.Items.Count;
                        mcmbDocType.Items.Add(loType.Key, loType.Value);
                    }
                    mcmbDocType.SelectedIndex = liSelected;
                }
                return;
            }

            miDocTypeCode = loDocument.DocumentTypeCode.Value;

            PaintHeader(loDocument);

            moVersionList.Paint((int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, piItemID);
            moNotes.Paint((int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, piItemID);
            moLinks.Paint(miDocTypeCode, piItemID, loDocument.DocumentTitle);
            moEventLog.Paint((int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, piItemID);
            moFileViewController.Paint(piItemID.ToString(), ViewerMode.Document, true, true);
            PaintFields(piItemID);
        }

        private void PaintHeader(idms20.IDocument poDocument)
        {
            mlblProperties.Text = poDocument.DocumentTitle + Environment.NewLine
                + poDocument.DocumentTypeCode.Label + Environment.NewLine
                + "v" + poDocument.MajorVersion + "." + poDocument.MinorVersion + Environment.NewLine
                + poDocument.CreatedDate.ToString() + " / " + poDocument.ModifiedDate.ToString();
        }

        /// <summary>The fields of the document type, of the item or (-1) of a new one in New mode.</summary>
        private void PaintFields(int piItemID)
        {
            // Only typed documents (codes above 2) have fields of their own.
            if (miDocTypeCode > 2)
            {
                moIndexingControls.Load(miDocTypeCode);
                moIndexingControls.PaintData(piItemID);
            }
            else
            {
                moIndexingControls.Clear(ClearMode.Controls);
            }
        }

        /// <summary>A new document's type: its fields are shown.</summary>
        private void mcmbDocType_SelectionChanged(object sender, EventArgs e)
        {
            if (mcmbDocType.SelectedItem != null)
            {
                miDocTypeCode = (int)mcmbDocType.SelectedItem.DataValue;
                PaintFields(-1);
            }
        }

        private void mtxtFile_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            using (OpenFileDialog loDialog = new OpenFileDialog())
            {
                loDialog.Title = StringRes.SelectFile;
                if (loDialog.ShowDialog() == DialogResult.OK)
                {
                    mtxtFile.Text = loDialog.FileName;
                }
            }
        }

        /// <summary>A version added, promoted or deleted in the versions list changes the document's current one: the header and preview show it.</summary>
        private void moVersionList_VersionAdded(object sender, EventArgs e)
        {
            PaintHeader(moSDKWrapper.GetDocument(miItemID));
            moFileViewController.Paint(miItemID.ToString(), ViewerMode.Document, true, true);
        }

        /// <summary>
        /// IndexingControls validates the entries (showing its own message for an empty required
        /// field) and fills the values; the document type item is then saved.
        /// </summary>
        protected override int SaveItem()
        {
            // A new document: from its file, a plain one, or of its type with its fields (made as Import makes it)
            if (miItemID < 0)
            {
                if (!IsFilled(mtxtFile.Text, "File"))
                {
                    return 0;
                }

                if (miDocTypeCode <= 2)
                {
                    return moSDKWrapper.AddDocument(mtxtFile.Text, miDocTypeCode, "disk");
                }

                idms20.CDocType loNew = moSDKWrapper.CreateNewDocTypeItem(miDocTypeCode);
                if (!moIndexingControls.Save(loNew.Columns))
                {
                    return 0;
                }

                moSDKWrapper.AttachFileToDocType(mtxtFile.Text, ref loNew, "disk");
                return moSDKWrapper.SaveDocumentTypeItem(loNew);
            }

            if (miItemID == 0 || miDocTypeCode <= 2)
            {
                return miItemID;
            }

            idms20.CDocType loDocType = moSDKWrapper.GetDocumentTypeItem(miDocTypeCode, miItemID);

            if (!moIndexingControls.Save(loDocType.Columns))
            {
                return 0;
            }

            return moSDKWrapper.SaveDocumentTypeItem(loDocType);
        }

        /// <summary>
        /// The links grid's context menu: Link Existing Document links the documents picked in a
        /// lookup to this one.
        /// </summary>
        private void LinksToolbarController_ItemClicked(object sender, ActionListItemClickedEventArgs e)
        {
            if (e.ActionID == "acLinkExistingDocument")
            {
                moLinks.LinkExistingDataDocument();
            }
            else if (e.ActionID == "acRemoveDocumentLink" && miItemID > 0)
            {
                // DeLink removes the selected rows' links but does not repaint the grid.
                moLinks.DeLink();
                moLinks.Paint(miDocTypeCode, miItemID, moSDKWrapper.GetDocument(miItemID).DocumentTitle);
            }
            else if (e.ActionID == "acRefresh" && miItemID > 0)
            {
                moLinks.Paint(miDocTypeCode, miItemID, moSDKWrapper.GetDocument(miItemID).DocumentTitle);
            }
        }

        public override void Unload()
        {
            moIndexingControls.Dispose();
            moNotes.Dispose();
            base.Unload();
        }
    }
}
