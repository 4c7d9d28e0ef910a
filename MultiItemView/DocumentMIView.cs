using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using RENRATO.DMS.DMSCache;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;

using idms20;

namespace RENRATO.DMS.MultiItemView
{
    /// <summary>
    /// The view of documents: those of a folder, a document type, a tag or a search, as the Load
    /// names them. The List style shows them in a grid view (details, one column for each grid
    /// column); the thumbnail styles show each document's first page, from the thumbnail cache,
    /// in a list over the grid, with the document's title under it. The grid view fetches, pages
    /// and sorts for both.
    /// </summary>
    public class DocumentMIView : IMultiItemView
    {
        #region Data Members

        private const string C_ID = "mivDocument";

        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private IMainToolbarController moParentToolbarController;
        private GridView moGridView;
        private ListView mlvThumbnails;
        private ImageList milThumbnails;
        private IThumbnailCache moThumbnailCache;
        private object moThumbnailCacheDB;
        private string msPrimaryItemTypeID;
        private MIViewDisplayStyle meDisplayStyle = MIViewDisplayStyle.List;
        private bool mbLoading;
        private bool mbSelecting;

        #endregion Data Members

        #region Events

        public event EventHandler<CancelEventArgs> ItemSelectionChanging;
        public event EventHandler<MIViewItemSelectionEventArgs> ItemSelectionChanged;
        public event EventHandler<SelectedIndexChangedEventArgs> ItemDoubleClicked;
        public event EventHandler SortChanged;
        public event EventHandler<SelectedIndexChangedEventArgs> SelectedIndexChanged;
        public event EventHandler<CancelEventArgs> SelectionDrag;
        public event EventHandler<MIViewPageChangedEventArgs> PageChanged;
        public event EventHandler<DragEventArgs> DragOver;
        public event EventHandler<DragEventArgs> DragDrop;
        public event EventHandler<QueryContinueDragEventArgs> QueryContinueDrag;
        public event EventHandler<KeyEventArgs> KeyDown;
        public event EventHandler<KeyPressEventArgs> KeyPress;
        public event EventHandler<KeyEventArgs> KeyUp;

        #endregion Events

        #region Properties

        public string ID
        {
            get { return C_ID; }
        }

        public List<int> ItemIDList
        {
            get { return moGridView.ItemIDList; }
        }

        public bool IsBusy
        {
            get { return mbLoading || moGridView.IsBusy; }
        }

        /// <summary>
        /// List shows the grid; the thumbnail styles show the thumbnails of that size, made when
        /// the style is set.
        /// </summary>
        public MIViewDisplayStyle DisplayStyle
        {
            get { return meDisplayStyle; }
            set
            {
                meDisplayStyle = value;
                ShowDisplayStyle();
            }
        }

        public int ParentEntityTypeCode
        {
            get { return moGridView.ParentEntityTypeCode; }
        }

        public int CurrentPage
        {
            get { return moGridView.CurrentPage; }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Puts the grid view into the parent control, and the thumbnail list over it.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl, IMainToolbarController poParentToolbarController, bool pbShowActivityIndicator)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moParentToolbarController = poParentToolbarController;

            moGridView = new GridView();
            moGridView.Initialize(poMetaDataMgr, poSDKWrapper, poParentControl, poParentToolbarController, pbShowActivityIndicator);
            moGridView.ItemSelectionChanging += new EventHandler<CancelEventArgs>(moGridView_ItemSelectionChanging);
            moGridView.ItemSelectionChanged += new EventHandler<MIViewItemSelectionEventArgs>(moGridView_ItemSelectionChanged);
            moGridView.ItemDoubleClicked += new EventHandler<SelectedIndexChangedEventArgs>(moGridView_ItemDoubleClicked);
            moGridView.SortChanged += new EventHandler(moGridView_SortChanged);
            moGridView.SelectedIndexChanged += new EventHandler<SelectedIndexChangedEventArgs>(moGridView_SelectedIndexChanged);
            moGridView.SelectionDrag += new EventHandler<CancelEventArgs>(moGridView_SelectionDrag);
            moGridView.PageChanged += new EventHandler<MIViewPageChangedEventArgs>(moGridView_PageChanged);
            moGridView.DragOver += new EventHandler<DragEventArgs>(View_DragOver);
            moGridView.DragDrop += new EventHandler<DragEventArgs>(View_DragDrop);
            moGridView.QueryContinueDrag += new EventHandler<QueryContinueDragEventArgs>(View_QueryContinueDrag);
            moGridView.KeyDown += new EventHandler<KeyEventArgs>(View_KeyDown);
            moGridView.KeyPress += new EventHandler<KeyPressEventArgs>(View_KeyPress);
            moGridView.KeyUp += new EventHandler<KeyEventArgs>(View_KeyUp);

            milThumbnails = new ImageList();
            milThumbnails.ColorDepth = ColorDepth.Depth32Bit;

            mlvThumbnails = new ListView();
            mlvThumbnails.Dock = DockStyle.Fill;
            mlvThumbnails.View = View.LargeIcon;
            mlvThumbnails.LargeImageList = milThumbnails;
            mlvThumbnails.HideSelection = false;
            mlvThumbnails.Visible = false;
            mlvThumbnails.SelectedIndexChanged += new EventHandler(mlvThumbnails_SelectedIndexChanged);
            mlvThumbnails.DoubleClick += new EventHandler(mlvThumbnails_DoubleClick);
            mlvThumbnails.ItemDrag += new ItemDragEventHandler(mlvThumbnails_ItemDrag);
            mlvThumbnails.AllowDrop = true;
            mlvThumbnails.DragOver += new DragEventHandler(mlvThumbnails_DragOver);
            mlvThumbnails.DragDrop += new DragEventHandler(mlvThumbnails_DragDrop);
            mlvThumbnails.QueryContinueDrag += new QueryContinueDragEventHandler(mlvThumbnails_QueryContinueDrag);
            mlvThumbnails.KeyDown += new KeyEventHandler(mlvThumbnails_KeyDown);
            mlvThumbnails.KeyPress += new KeyPressEventHandler(mlvThumbnails_KeyPress);
            mlvThumbnails.KeyUp += new KeyEventHandler(mlvThumbnails_KeyUp);

            ((Control)poParentControl).Controls.Add(mlvThumbnails);
            mlvThumbnails.BringToFront();
        }

        /// <summary>
        /// Loads the grid view; the thumbnails get the item type's context menu, as the grid does.
        /// </summary>
        public void Load(string psPrimaryItemTypeID, string psGridColumnsID, UIFilter poUIMainFilter, string psRelatedItemTypeID, int psRelatedItemID, LoadMode peLoadMode)
        {
            msPrimaryItemTypeID = psPrimaryItemTypeID;
            string lsContextMenuID = moMetaDataMgr.ItemTypeCollection[psPrimaryItemTypeID].ContextMenuID;
            if (moParentToolbarController != null && !string.IsNullOrEmpty(lsContextMenuID))
            {
                moParentToolbarController.SetContextMenu(mlvThumbnails, lsContextMenuID);
            }
            mbLoading = true;
            try
            {
                moGridView.Load(psPrimaryItemTypeID, psGridColumnsID, poUIMainFilter, psRelatedItemTypeID, psRelatedItemID, peLoadMode);
            }
            finally
            {
                mbLoading = false;
            }
            FillThumbnails();
        }

        public void LoadData(LoadMode peLoadMode)
        {
            mbLoading = true;
            try
            {
                moGridView.LoadData(peLoadMode);
            }
            finally
            {
                mbLoading = false;
            }
            FillThumbnails();
        }

        public void Clear(ClearMode peClearMode)
        {
            moGridView.Clear(peClearMode);
            mlvThumbnails.Items.Clear();
            milThumbnails.Images.Clear();
        }

        public void Unload()
        {
            moGridView.Unload();
            if (moParentToolbarController != null)
            {
                moParentToolbarController.ResetContextMenu(mlvThumbnails);
            }
            if (mlvThumbnails.Parent != null)
            {
                mlvThumbnails.Parent.Controls.Remove(mlvThumbnails);
            }
            mlvThumbnails.Dispose();
            milThumbnails.Dispose();
            if (moThumbnailCache != null)
            {
                moThumbnailCache.Dispose();
                moThumbnailCache = null;
            }
        }

        public void MovePrevious()
        {
            moGridView.MovePrevious();
        }

        public void MoveNext()
        {
            moGridView.MoveNext();
        }

        public void AddItem(int piEntityTypeCode, int piEntityItemID)
        {
            moGridView.AddItem(piEntityTypeCode, piEntityItemID);
            FillThumbnails();
        }

        public void ModifyItem(int piEntityTypeCode, int piEntityItemID)
        {
            moGridView.ModifyItem(piEntityTypeCode, piEntityItemID);
            FillThumbnails();
        }

        public void DeleteItem(int piEntityTypeCode, int piEntityItemID)
        {
            moGridView.DeleteItem(piEntityTypeCode, piEntityItemID);
            FillThumbnails();
        }

        /// <summary>
        /// Selects the item in the grid, and its thumbnail alone.
        /// </summary>
        public void SelectItem(int piIndex)
        {
            moGridView.SelectItem(piIndex);
        }

        public void ReselectItem()
        {
            moGridView.ReselectItem();
        }

        /// <summary>
        /// The selected rows of the grid, or in a thumbnail style the selected thumbnails: the
        /// documents' entity type code and IDs.
        /// </summary>
        public SelectedItems GetSelectedItems()
        {
            if (meDisplayStyle == MIViewDisplayStyle.List)
            {
                return moGridView.GetSelectedItems();
            }

            SelectedItems loSelectedItems = new SelectedItems();
            loSelectedItems.ContentEntityTypeCode = ParentEntityTypeCode;
            foreach (int liIndex in mlvThumbnails.SelectedIndices)
            {
                if (liIndex >= ItemIDList.Count) continue;

                UIEntityItem loItem = new UIEntityItem();
                loItem.EntityTypeCode = ParentEntityTypeCode;
                loItem.EntityTypeCodeName = msPrimaryItemTypeID;
                loItem.EntityItemID = ItemIDList[liIndex];
                loSelectedItems.Add(loItem);
            }
            return loSelectedItems;
        }

        #endregion Public Methods

        #region Private Methods

        private bool ShowsThumbnails
        {
            get { return meDisplayStyle == MIViewDisplayStyle.SmallThumbnail || meDisplayStyle == MIViewDisplayStyle.MediumThumbnail || meDisplayStyle == MIViewDisplayStyle.LargeThumbnail; }
        }

        private void ShowDisplayStyle()
        {
            mlvThumbnails.Visible = ShowsThumbnails;
            FillThumbnails();
        }

        /// <summary>
        /// In a thumbnail style, one thumbnail for each loaded document in the order of the grid,
        /// the selected ones selected. A document without a thumbnail shows its file type's icon.
        /// </summary>
        private void FillThumbnails()
        {
            mlvThumbnails.BeginUpdate();
            mbSelecting = true;
            try
            {
                mlvThumbnails.Items.Clear();
                milThumbnails.Images.Clear();
                if (!ShowsThumbnails || moGridView.ItemIDList.Count == 0) return;

                ThumbnailSizeEum leThumbSize = ThumbnailSizeEum.Large;
                Size loBox = Global.ThumbSizeLarge;
                if (meDisplayStyle == MIViewDisplayStyle.SmallThumbnail)
                {
                    leThumbSize = ThumbnailSizeEum.Small;
                    loBox = Global.ThumbSizeSmall;
                }
                else if (meDisplayStyle == MIViewDisplayStyle.MediumThumbnail)
                {
                    leThumbSize = ThumbnailSizeEum.Medium;
                    loBox = Global.ThumbSizeMedium;
                }
                milThumbnails.ImageSize = new Size(Math.Min(256, Math.Max(16, loBox.Width)), Math.Min(256, Math.Max(16, loBox.Height)));

                // The cache is the open database's: another database opened since gets its own.
                if (moThumbnailCache == null || moThumbnailCacheDB != moSDKWrapper.DB)
                {
                    if (moThumbnailCache != null) moThumbnailCache.Dispose();
                    moThumbnailCache = new ThumbnailCache();
                    moThumbnailCache.Initialize(moMetaDataMgr, moSDKWrapper);
                    moThumbnailCacheDB = moSDKWrapper.DB;
                }

                List<int> loSelected = new List<int>();
                foreach (UIEntityItem loItem in moGridView.GetSelectedItems())
                {
                    loSelected.Add(loItem.EntityItemID);
                }

                for (int liIndex = 0; liIndex < moGridView.ItemIDList.Count; liIndex++)
                {
                    int liDocumentID = moGridView.ItemIDList[liIndex];
                    IDocument loDocument = moSDKWrapper.GetDocument(liDocumentID);
                    string lsTitle = (loDocument == null) ? liDocumentID.ToString() : loDocument.DocumentTitle;

                    milThumbnails.Images.Add(ThumbnailImage(liDocumentID, loDocument, leThumbSize));
                    ListViewItem loListItem = new ListViewItem(lsTitle, liIndex);
                    loListItem.Tag = liDocumentID;
                    mlvThumbnails.Items.Add(loListItem);
                    loListItem.Selected = loSelected.Contains(liDocumentID);
                }
            }
            finally
            {
                mbSelecting = false;
                mlvThumbnails.EndUpdate();
            }
        }

        /// <summary>
        /// The document's first page from the thumbnail cache, centred in the image list's box; the
        /// file type's icon when the cache has none for it.
        /// </summary>
        private Image ThumbnailImage(int piDocumentID, IDocument poDocument, ThumbnailSizeEum peThumbSize)
        {
            Bitmap loBox = new Bitmap(milThumbnails.ImageSize.Width, milThumbnails.ImageSize.Height);
            Image loImage = null;
            try
            {
                int liTotalPages;
                Stream loStream = moThumbnailCache.GetThumbnail(piDocumentID, peThumbSize, out liTotalPages);
                if (loStream != null)
                {
                    loStream.Position = 0;
                    loImage = Image.FromStream(loStream);
                }
            }
            catch (Exception)
            {
                loImage = null;
            }
            if (loImage == null && poDocument != null)
            {
                loImage = FileFolderIcon.GetFileIconFromExtension(Path.GetExtension(poDocument.CurrentVersion.File.FileName), IconSize.Large);
            }
            if (loImage == null) return loBox;

            using (Graphics loGraphics = Graphics.FromImage(loBox))
            {
                loGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                float lfRatio = Math.Min(1f, Math.Min((float)loBox.Width / loImage.Width, (float)loBox.Height / loImage.Height));
                int liWidth = (int)(loImage.Width * lfRatio);
                int liHeight = (int)(loImage.Height * lfRatio);
                loGraphics.DrawImage(loImage, (loBox.Width - liWidth) / 2, (loBox.Height - liHeight) / 2, liWidth, liHeight);
            }
            return loBox;
        }

        #endregion Private Methods

        #region Grid View Events

        private void moGridView_ItemSelectionChanging(object sender, CancelEventArgs e)
        {
            if (ItemSelectionChanging != null) ItemSelectionChanging(this, e);
        }

        private void moGridView_ItemSelectionChanged(object sender, MIViewItemSelectionEventArgs e)
        {
            // The thumbnails follow the grid's selection.
            if (ShowsThumbnails)
            {
                mbSelecting = true;
                try
                {
                    foreach (ListViewItem loListItem in mlvThumbnails.Items)
                    {
                        loListItem.Selected = e.SelectedItemIndexes.Contains(loListItem.Index);
                    }
                }
                finally
                {
                    mbSelecting = false;
                }
            }
            if (ItemSelectionChanged != null) ItemSelectionChanged(this, e);
        }

        private void moGridView_ItemDoubleClicked(object sender, SelectedIndexChangedEventArgs e)
        {
            if (ItemDoubleClicked != null) ItemDoubleClicked(this, e);
        }

        private void moGridView_SortChanged(object sender, EventArgs e)
        {
            FillThumbnails();
            if (SortChanged != null) SortChanged(this, e);
        }

        private void moGridView_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }

        private void moGridView_SelectionDrag(object sender, CancelEventArgs e)
        {
            if (SelectionDrag != null) SelectionDrag(this, e);
        }

        /// <summary>
        /// A page turned by the grid's pager shows its thumbnails; a Load fills them when done.
        /// </summary>
        private void moGridView_PageChanged(object sender, MIViewPageChangedEventArgs e)
        {
            if (!mbLoading) FillThumbnails();
            if (PageChanged != null) PageChanged(this, e);
        }

        private void View_DragOver(object sender, DragEventArgs e)
        {
            if (DragOver != null) DragOver(this, e);
        }

        private void View_DragDrop(object sender, DragEventArgs e)
        {
            if (DragDrop != null) DragDrop(this, e);
        }

        private void View_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (QueryContinueDrag != null) QueryContinueDrag(this, e);
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(this, e);
        }

        private void View_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPress != null) KeyPress(this, e);
        }

        private void View_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null) KeyUp(this, e);
        }

        #endregion Grid View Events

        #region Thumbnail Events

        /// <summary>
        /// A selection made in the thumbnails raises the selection events as the grid does: the
        /// selected indexes, then the first of them.
        /// </summary>
        private void mlvThumbnails_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbSelecting) return;

            MIViewItemSelectionEventArgs loArgs = new MIViewItemSelectionEventArgs();
            foreach (int liIndex in mlvThumbnails.SelectedIndices)
            {
                loArgs.SelectedItemIndexes.Add(liIndex);
            }
            if (ItemSelectionChanged != null) ItemSelectionChanged(this, loArgs);

            int liSelectedIndex = (loArgs.SelectedItemIndexes.Count > 0) ? (int)loArgs.SelectedItemIndexes[0] : -1;
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, new SelectedIndexChangedEventArgs(liSelectedIndex, CurrentPage));
        }

        private void mlvThumbnails_DoubleClick(object sender, EventArgs e)
        {
            if (mlvThumbnails.SelectedIndices.Count > 0 && ItemDoubleClicked != null)
            {
                ItemDoubleClicked(this, new SelectedIndexChangedEventArgs(mlvThumbnails.SelectedIndices[0], CurrentPage));
            }
        }

        /// <summary>
        /// Dragging thumbnails drags the selection as an ItemBundle, as the grid does, unless a
        /// handler of SelectionDrag cancels.
        /// </summary>
        private void mlvThumbnails_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (SelectionDrag == null) return;

            CancelEventArgs loArgs = new CancelEventArgs();
            SelectionDrag(this, loArgs);
            if (!loArgs.Cancel)
            {
                mlvThumbnails.DoDragDrop(new ItemBundle(ParentEntityTypeCode, GetSelectedItems()), DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
            }
        }

        private void mlvThumbnails_DragOver(object sender, DragEventArgs e)
        {
            if (DragOver != null) DragOver(this, e);
        }

        private void mlvThumbnails_DragDrop(object sender, DragEventArgs e)
        {
            if (DragDrop != null) DragDrop(this, e);
        }

        private void mlvThumbnails_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (QueryContinueDrag != null) QueryContinueDrag(this, e);
        }

        private void mlvThumbnails_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(this, e);
        }

        private void mlvThumbnails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPress != null) KeyPress(this, e);
        }

        private void mlvThumbnails_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null) KeyUp(this, e);
        }

        #endregion Thumbnail Events
    }
}
