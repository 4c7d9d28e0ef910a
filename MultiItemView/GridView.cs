using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using RENRATO.DMS.DataFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.NavigationFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.MultiItemView
{
    /// <summary>
    /// Shows the items of one item type as rows of a grid, one column for each column of the item
    /// type's grid columns. The rows come from a DataFetcher; the grid is bound to the table it
    /// fills, so items the fetcher adds, modifies or deletes show at once. The rows come a page at
    /// a time (the user's items per page; -1 for all), in the order of the grid columns' sort
    /// columns, which a click on a column's header sets; a strip under the grid pages.
    /// </summary>
    public class GridView : IMultiItemView
    {
        #region Data Members

        private const string C_ID = "mivGrid";

        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private IMainToolbarController moParentToolbarController;
        private DataFetcher moDataFetcher;
        private UltraGrid mugGrid;
        private ToolStrip mtsPager;
        private ToolStripLabel mtslPage;
        private ToolStripButton mtsbFirst;
        private ToolStripButton mtsbPrevious;
        private ToolStripButton mtsbNext;
        private ToolStripButton mtsbLast;
        private bool mbShowActivityIndicator;

        // The parameters of the last Load, which LoadData reuses.
        private string msPrimaryItemTypeID;
        private string msGridColumnsID;
        private UIFilter moUIMainFilter;
        private string msRelatedItemTypeID;
        private int miRelatedItemID;
        private ItemTypeMetadata moItemTypeMetadata;

        private DataTable mdtData;
        private List<int> maItemIDList = new List<int>();
        private MIViewDisplayStyle meDisplayStyle = MIViewDisplayStyle.List;
        private int miCurrentPage;
        // The page the next fetch asks for; 0 asks for the last page.
        private int miRequestedPage = 1;
        private int miSelectedIndex = -1;
        private bool mbIsBusy;
        private bool mbSelecting;
        private Rectangle moDragStart = Rectangle.Empty;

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

        /// <summary>
        /// The IDs of the loaded items, in the order the fetcher loaded them.
        /// </summary>
        public List<int> ItemIDList
        {
            get { return maItemIDList; }
        }

        public bool IsBusy
        {
            get { return mbIsBusy; }
        }

        /// <summary>
        /// A grid shows its items as a list whatever style is set.
        /// </summary>
        public MIViewDisplayStyle DisplayStyle
        {
            get { return meDisplayStyle; }
            set { meDisplayStyle = value; }
        }

        /// <summary>
        /// The entity type code of the item type loaded; 0 before the first Load.
        /// </summary>
        public int ParentEntityTypeCode
        {
            get { return (moItemTypeMetadata == null) ? 0 : moItemTypeMetadata.EntityTypeCode; }
        }

        public int CurrentPage
        {
            get { return miCurrentPage; }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Puts the grid into the parent control (a Panel or a tab page), filling it. The toolbar
        /// controller, when given, supplies the item type's context menu.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl, IMainToolbarController poParentToolbarController, bool pbShowActivityIndicator)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moParentToolbarController = poParentToolbarController;
            mbShowActivityIndicator = pbShowActivityIndicator;

            moDataFetcher = new DataFetcher(moMetaDataMgr, moSDKWrapper);

            mugGrid = new UltraGrid();
            mugGrid.Dock = DockStyle.Fill;
            mugGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            mugGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            mugGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            mugGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            mugGrid.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            // The rows are sorted by the query, not in the grid, so that they stay in the order of
            // ItemIDList and of the pages.
            mugGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.ExternalSortSingle;

            mugGrid.AfterSelectChange += new AfterSelectChangeEventHandler(mugGrid_AfterSelectChange);
            mugGrid.DoubleClickRow += new DoubleClickRowEventHandler(mugGrid_DoubleClickRow);
            mugGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(mugGrid_ColumnHeaderMouseClick);
            mugGrid.MouseDown += new MouseEventHandler(mugGrid_MouseDown);
            mugGrid.MouseMove += new MouseEventHandler(mugGrid_MouseMove);
            mugGrid.AllowDrop = true;
            mugGrid.DragOver += new DragEventHandler(mugGrid_DragOver);
            mugGrid.DragDrop += new DragEventHandler(mugGrid_DragDrop);
            mugGrid.QueryContinueDrag += new QueryContinueDragEventHandler(mugGrid_QueryContinueDrag);
            mugGrid.KeyDown += new KeyEventHandler(mugGrid_KeyDown);
            mugGrid.KeyPress += new KeyPressEventHandler(mugGrid_KeyPress);
            mugGrid.KeyUp += new KeyEventHandler(mugGrid_KeyUp);

            mtsPager = new ToolStrip();
            mtsPager.Dock = DockStyle.Bottom;
            mtsPager.GripStyle = ToolStripGripStyle.Hidden;
            mtsPager.Visible = false;
            mtsbFirst = new ToolStripButton("First", null, new EventHandler(mtsbPage_Click));
            mtsbPrevious = new ToolStripButton("Previous", null, new EventHandler(mtsbPage_Click));
            mtslPage = new ToolStripLabel();
            mtsbNext = new ToolStripButton("Next", null, new EventHandler(mtsbPage_Click));
            mtsbLast = new ToolStripButton("Last", null, new EventHandler(mtsbPage_Click));
            mtsPager.Items.AddRange(new ToolStripItem[] { mtsbFirst, mtsbPrevious, mtslPage, mtsbNext, mtsbLast });

            ((Control)poParentControl).Controls.Add(mugGrid);
            ((Control)poParentControl).Controls.Add(mtsPager);
            mugGrid.BringToFront();
        }

        /// <summary>
        /// Loads the items of an item type, optionally those related to one item of another type.
        /// An empty grid-columns ID takes the item type's own grid columns.
        /// </summary>
        public void Load(string psPrimaryItemTypeID, string psGridColumnsID, UIFilter poUIMainFilter, string psRelatedItemTypeID, int psRelatedItemID, LoadMode peLoadMode)
        {
            msPrimaryItemTypeID = psPrimaryItemTypeID;
            msGridColumnsID = psGridColumnsID;
            moUIMainFilter = poUIMainFilter;
            msRelatedItemTypeID = psRelatedItemTypeID;
            miRelatedItemID = psRelatedItemID;
            moItemTypeMetadata = moMetaDataMgr.ItemTypeCollection[psPrimaryItemTypeID];
            miRequestedPage = 1;
            // A new list is no page change: the Observer selects its first row once the item
            // type's details view is docked.
            miCurrentPage = 0;

            if (moParentToolbarController != null && !string.IsNullOrEmpty(moItemTypeMetadata.ContextMenuID))
            {
                moParentToolbarController.SetContextMenu(mugGrid, moItemTypeMetadata.ContextMenuID);
            }

            LoadData(peLoadMode);
        }

        /// <summary>
        /// Fetches again with the parameters of the last Load: DataOnly requeries the rows of the
        /// page shown (or of the last page when it has gone), ColumnsOnly and ColumnAndData lay
        /// out the columns again too. A page holds the logged-in user's items per page.
        /// </summary>
        public void LoadData(LoadMode peLoadMode)
        {
            if (msPrimaryItemTypeID == null) return;

            Cursor loCursor = Cursor.Current;
            mbIsBusy = true;
            try
            {
                if (mbShowActivityIndicator) Cursor.Current = Cursors.WaitCursor;

                int liPreviousPage = miCurrentPage;
                mbSelecting = true;
                mdtData = moDataFetcher.FetchData(msPrimaryItemTypeID, msGridColumnsID, msRelatedItemTypeID, miRelatedItemID, moUIMainFilter, miRequestedPage, PageSize(), peLoadMode);

                if (peLoadMode != LoadMode.DataOnly || mugGrid.DataSource != mdtData)
                {
                    mugGrid.DataSource = null;
                    mugGrid.DataSource = mdtData;
                    LayoutColumns();
                }
                mugGrid.ClearSelection();
                mbSelecting = false;
                miSelectedIndex = -1;

                maItemIDList = moDataFetcher.ItemIDList;
                miCurrentPage = moDataFetcher.CurrentPageNumber;
                miRequestedPage = (miCurrentPage > 0) ? miCurrentPage : 1;
                ShowPager();
                if (miCurrentPage != liPreviousPage && liPreviousPage > 0 && PageChanged != null)
                {
                    MIViewPageChangedEventArgs loArgs = new MIViewPageChangedEventArgs(miCurrentPage);
                    loArgs.PreviousPage = liPreviousPage;
                    PageChanged(this, loArgs);
                }
            }
            finally
            {
                mbSelecting = false;
                mbIsBusy = false;
                if (mbShowActivityIndicator) Cursor.Current = loCursor;
            }
        }

        /// <summary>
        /// All takes the columns away as well as the rows; ContentOnly leaves the columns.
        /// </summary>
        public void Clear(ClearMode peClearMode)
        {
            // Rows going raise no selection change (at logout the item types are gone).
            mbSelecting = true;
            if (mdtData != null)
            {
                mdtData.Rows.Clear();
            }
            maItemIDList.Clear();
            miSelectedIndex = -1;

            if (peClearMode == ClearMode.All && mugGrid != null)
            {
                mugGrid.DataSource = null;
            }
            mbSelecting = false;
        }

        /// <summary>
        /// Takes the grid and its pager out of their parent.
        /// </summary>
        public void Unload()
        {
            if (mugGrid == null) return;

            if (moParentToolbarController != null)
            {
                moParentToolbarController.ResetContextMenu(mugGrid);
            }
            if (mugGrid.Parent != null)
            {
                mugGrid.Parent.Controls.Remove(mugGrid);
            }
            mugGrid.Dispose();
            mugGrid = null;
            if (mtsPager.Parent != null)
            {
                mtsPager.Parent.Controls.Remove(mtsPager);
            }
            mtsPager.Dispose();
        }

        public void MovePrevious()
        {
            if (miSelectedIndex > 0) SelectItem(miSelectedIndex - 1);
        }

        public void MoveNext()
        {
            if (miSelectedIndex + 1 < mugGrid.Rows.Count) SelectItem(miSelectedIndex + 1);
        }

        public void AddItem(int piEntityTypeCode, int piEntityItemID)
        {
            // An item goes only into a list of its kind: its entity type code is the list's, or it
            // is a document of a document type (itDocumentTypeItem_…) and the list holds documents.
            if (piEntityTypeCode != ParentEntityTypeCode && !(ParentEntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY
                && moMetaDataMgr.GetItemTypeIDForEntity(piEntityTypeCode).StartsWith("itDocumentTypeItem_"))) return;

            // The fetcher adds the row at the end of its table; the ID goes at the end of the list.
            if (moDataFetcher.AddItem(piEntityTypeCode, piEntityItemID))
            {
                maItemIDList.Add(piEntityItemID);
            }
        }

        public void ModifyItem(int piEntityTypeCode, int piEntityItemID)
        {
            moDataFetcher.ModifyItem(piEntityTypeCode, piEntityItemID);
        }

        public void DeleteItem(int piEntityTypeCode, int piEntityItemID)
        {
            // The fetcher leaves its ID list as it is: the ID goes from the same place as the row.
            if (mdtData == null) return;
            DataRow loRow = mdtData.Rows.Find(piEntityItemID);
            int liRowIndex = (loRow == null) ? -1 : mdtData.Rows.IndexOf(loRow);
            if (moDataFetcher.DeleteItem(piEntityTypeCode, piEntityItemID) && liRowIndex >= 0 && liRowIndex < maItemIDList.Count)
            {
                maItemIDList.RemoveAt(liRowIndex);
            }
        }

        /// <summary>
        /// Selects the row at the index (in the order shown) alone and makes it the active row.
        /// An index out of range leaves nothing selected. A handler of ItemSelectionChanging may
        /// cancel.
        /// </summary>
        public void SelectItem(int piIndex)
        {
            if (ItemSelectionChanging != null)
            {
                CancelEventArgs loArgs = new CancelEventArgs();
                ItemSelectionChanging(this, loArgs);
                if (loArgs.Cancel) return;
            }

            mbSelecting = true;
            try
            {
                mugGrid.ClearSelection();
                if (piIndex >= 0 && piIndex < mugGrid.Rows.Count)
                {
                    UltraGridRow loRow = mugGrid.Rows[piIndex];
                    loRow.Activate();
                    loRow.Selected = true;
                }
            }
            finally
            {
                mbSelecting = false;
            }
            OnSelectionChanged();
        }

        public void ReselectItem()
        {
            SelectItem(miSelectedIndex);
        }

        /// <summary>
        /// One item for each selected row, in the order shown: the item type's entity type code
        /// and the item's ID. For connected users the item's name is the session's ticket, which
        /// disconnecting takes.
        /// </summary>
        public SelectedItems GetSelectedItems()
        {
            SelectedItems loSelectedItems = new SelectedItems();
            if (mugGrid == null || mdtData == null) return loSelectedItems;

            loSelectedItems.ContentEntityTypeCode = ParentEntityTypeCode;
            foreach (UltraGridRow loRow in mugGrid.Selected.Rows)
            {
                DataRowView loRowView = loRow.ListObject as DataRowView;
                if (loRowView == null) continue;

                UIEntityItem loItem = new UIEntityItem();
                loItem.EntityTypeCode = ParentEntityTypeCode;
                loItem.EntityTypeCodeName = msPrimaryItemTypeID;

                int liRowIndex = mdtData.Rows.IndexOf(loRowView.Row);
                if (liRowIndex >= 0 && liRowIndex < maItemIDList.Count)
                {
                    loItem.EntityItemID = maItemIDList[liRowIndex];
                }

                // The key cell of a connected user holds its index in the fetcher's list of
                // sessions.
                DataColumn loKeyColumn = KeyColumn();
                if (moDataFetcher.UserConnectionList != null && loKeyColumn != null && loRowView.Row[loKeyColumn] != DBNull.Value)
                {
                    string lsTicketID;
                    if (moDataFetcher.UserConnectionList.TryGetValue(Convert.ToInt32(loRowView.Row[loKeyColumn]), out lsTicketID))
                    {
                        loItem.EntityItemIDName = lsTicketID;
                    }
                }

                loSelectedItems.Add(loItem);
            }

            return loSelectedItems;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The table column the fetcher marked as the key (its IsPK extended property).
        /// </summary>
        private DataColumn KeyColumn()
        {
            foreach (DataColumn loColumn in mdtData.Columns)
            {
                if (loColumn.ExtendedProperties.ContainsKey("IsPK") && (bool)loColumn.ExtendedProperties["IsPK"])
                {
                    return loColumn;
                }
            }
            return null;
        }

        /// <summary>
        /// Each grid column takes its caption from the table, its visibility and width from the
        /// grid columns of the item type, and its header shows the order it is sorted in.
        /// </summary>
        private void LayoutColumns()
        {
            if (mdtData == null || moItemTypeMetadata == null) return;

            GridColumns loGridColumns = CurrentGridColumns();

            foreach (UltraGridColumn loColumn in mugGrid.DisplayLayout.Bands[0].Columns)
            {
                if (mdtData.Columns.Contains(loColumn.Key))
                {
                    loColumn.Header.Caption = mdtData.Columns[loColumn.Key].Caption;
                }
                if (loGridColumns != null && loGridColumns.Columns.Contains(loColumn.Key))
                {
                    GridColumnMetaData loMetaData = (GridColumnMetaData)loGridColumns.Columns[loColumn.Key];
                    loColumn.Hidden = !loMetaData.IsVisible;
                    if (loMetaData.Width > 0)
                    {
                        loColumn.Width = loMetaData.Width;
                    }
                }
            }
            ShowSortGlyphs();
        }

        /// <summary>
        /// The logged-in user's items per page; -1 (all on one page) when there is none.
        /// </summary>
        private int PageSize()
        {
            if (moMetaDataMgr.LoggedInUserSystemOptions == null || moMetaDataMgr.LoggedInUserSystemOptions.ItemsPerPage <= 0)
            {
                return -1;
            }
            return moMetaDataMgr.LoggedInUserSystemOptions.ItemsPerPage;
        }

        /// <summary>
        /// The pager shows when there is more than one page, with the buttons that lead somewhere.
        /// </summary>
        private void ShowPager()
        {
            bool lbNext = moDataFetcher.NextPageExists;
            mtsPager.Visible = PageSize() > 0 && (miCurrentPage > 1 || lbNext);
            mtslPage.Text = "Page " + miCurrentPage.ToString();
            mtsbFirst.Enabled = miCurrentPage > 1;
            mtsbPrevious.Enabled = miCurrentPage > 1;
            mtsbNext.Enabled = lbNext;
            mtsbLast.Enabled = lbNext;
        }

        /// <summary>
        /// The grid columns the items are loaded with: those of the Load, else the item type's.
        /// </summary>
        private GridColumns CurrentGridColumns()
        {
            string lsGridColumnsID = string.IsNullOrEmpty(msGridColumnsID) ? moItemTypeMetadata.GridColumnsID : msGridColumnsID;
            GridColumns loGridColumns;
            moMetaDataMgr.GridColumnsManager.GridColumnsCollection.TryGetValue(lsGridColumnsID, out loGridColumns);
            return loGridColumns;
        }

        /// <summary>
        /// The header of each sorted column shows its order.
        /// </summary>
        private void ShowSortGlyphs()
        {
            GridColumns loGridColumns = CurrentGridColumns();
            foreach (DataGridViewColumn loColumn in mugGrid.Columns)
            {
                UIColumnSortOrder leOrder;
                if (loGridColumns != null && loGridColumns.SortedColumns.TryGetValue(loColumn.Name, out leOrder))
                {
                    loColumn.HeaderCell.SortGlyphDirection = (leOrder == UIColumnSortOrder.Ascending) ? SortOrder.Ascending : SortOrder.Descending;
                }
                else
                {
                    loColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        private void OnSelectionChanged()
        {
            miSelectedIndex = (mugGrid.ActiveRow != null && mugGrid.ActiveRow.Selected) ? mugGrid.ActiveRow.Index : -1;
            if (miSelectedIndex < 0 && mugGrid.Selected.Rows.Count > 0)
            {
                miSelectedIndex = mugGrid.Selected.Rows[0].Index;
            }

            if (ItemSelectionChanged != null)
            {
                MIViewItemSelectionEventArgs loArgs = new MIViewItemSelectionEventArgs();
                foreach (UltraGridRow loRow in mugGrid.Selected.Rows)
                {
                    loArgs.SelectedItemIndexes.Add(loRow.Index);
                }
                ItemSelectionChanged(this, loArgs);
            }

            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, new SelectedIndexChangedEventArgs(miSelectedIndex, miCurrentPage));
            }
        }

        #endregion Private Methods

        #region Grid Events

        private void mugGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Selections made by the view itself raise the events once, when they are done.
            if (mbSelecting || e.Type != typeof(UltraGridRow)) return;
            OnSelectionChanged();
        }

        private void mugGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (ItemDoubleClicked != null)
            {
                ItemDoubleClicked(this, new SelectedIndexChangedEventArgs(e.Row.Index, miCurrentPage));
            }
        }

        /// <summary>
        /// A click on a column's header sorts the items by that column, ascending first and the
        /// other way on the next click, from the first page. Image columns do not sort.
        /// </summary>
        private void mugGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || mdtData == null || moItemTypeMetadata == null) return;

            string lsColumnKey = mugGrid.DisplayLayout.Bands[0].Columns[e.ColumnIndex].Key;
            ColumnMetaData loColumn;
            if (!moItemTypeMetadata.Columns.TryGetValue(lsColumnKey, out loColumn) || loColumn.DisplayStyle == ColumnDisplayStyle.Image) return;

            GridColumns loGridColumns = CurrentGridColumns();
            if (loGridColumns == null) return;

            UIColumnSortOrder leOrder;
            if (loGridColumns.SortedColumns.TryGetValue(lsColumnKey, out leOrder) && leOrder == UIColumnSortOrder.Ascending)
            {
                leOrder = UIColumnSortOrder.Descending;
            }
            else
            {
                leOrder = UIColumnSortOrder.Ascending;
            }
            loGridColumns.SortedColumns.Clear();
            loGridColumns.SortedColumns.Add(lsColumnKey, leOrder);

            miRequestedPage = 1;
            LoadData(LoadMode.DataOnly);
            ShowSortGlyphs();

            if (SortChanged != null) SortChanged(this, EventArgs.Empty);
        }

        private void mtsbPage_Click(object sender, EventArgs e)
        {
            if (sender == mtsbFirst) miRequestedPage = 1;
            else if (sender == mtsbPrevious) miRequestedPage = Math.Max(1, miCurrentPage - 1);
            else if (sender == mtsbNext) miRequestedPage = miCurrentPage + 1;
            else miRequestedPage = 0;

            LoadData(LoadMode.DataOnly);
        }

        /// <summary>
        /// Pressing the left button on a selected row and moving the mouse past the drag size
        /// drags the selection, unless a handler of SelectionDrag cancels.
        /// </summary>
        private void mugGrid_MouseDown(object sender, MouseEventArgs e)
        {
            moDragStart = Rectangle.Empty;
            if (e.Button != MouseButtons.Left || SelectionDrag == null) return;

            DataGridView.HitTestInfo loHit = mugGrid.HitTest(e.X, e.Y);
            if (loHit.Type != DataGridViewHitTestType.Cell || !mugGrid.Rows[loHit.RowIndex].Selected) return;

            Size loDragSize = SystemInformation.DragSize;
            moDragStart = new Rectangle(new Point(e.X - loDragSize.Width / 2, e.Y - loDragSize.Height / 2), loDragSize);
        }

        private void mugGrid_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || moDragStart == Rectangle.Empty || moDragStart.Contains(e.X, e.Y)) return;
            moDragStart = Rectangle.Empty;

            CancelEventArgs loArgs = new CancelEventArgs();
            SelectionDrag(this, loArgs);
            if (!loArgs.Cancel)
            {
                // The navigation tree and the document list take the selection as an ItemBundle.
                mugGrid.DoDragDrop(new ItemBundle(ParentEntityTypeCode, GetSelectedItems()), DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
            }
        }

        private void mugGrid_DragOver(object sender, DragEventArgs e)
        {
            if (DragOver != null) DragOver(this, e);
        }

        private void mugGrid_DragDrop(object sender, DragEventArgs e)
        {
            if (DragDrop != null) DragDrop(this, e);
        }

        private void mugGrid_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (QueryContinueDrag != null) QueryContinueDrag(this, e);
        }

        private void mugGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(this, e);
        }

        private void mugGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPress != null) KeyPress(this, e);
        }

        private void mugGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null) KeyUp(this, e);
        }

        #endregion Grid Events
    }
}
