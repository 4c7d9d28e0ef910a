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
    /// fills, so items the fetcher adds, modifies or deletes show at once.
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
            mugGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

            mugGrid.AfterSelectChange += new AfterSelectChangeEventHandler(mugGrid_AfterSelectChange);
            mugGrid.DoubleClickRow += new DoubleClickRowEventHandler(mugGrid_DoubleClickRow);
            mugGrid.Sorted += new EventHandler(mugGrid_Sorted);
            mugGrid.MouseDown += new MouseEventHandler(mugGrid_MouseDown);
            mugGrid.MouseMove += new MouseEventHandler(mugGrid_MouseMove);
            mugGrid.DragOver += new DragEventHandler(mugGrid_DragOver);
            mugGrid.DragDrop += new DragEventHandler(mugGrid_DragDrop);
            mugGrid.QueryContinueDrag += new QueryContinueDragEventHandler(mugGrid_QueryContinueDrag);
            mugGrid.KeyDown += new KeyEventHandler(mugGrid_KeyDown);
            mugGrid.KeyPress += new KeyPressEventHandler(mugGrid_KeyPress);
            mugGrid.KeyUp += new KeyEventHandler(mugGrid_KeyUp);

            ((Control)poParentControl).Controls.Add(mugGrid);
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

            if (moParentToolbarController != null && !string.IsNullOrEmpty(moItemTypeMetadata.ContextMenuID))
            {
                moParentToolbarController.SetContextMenu(mugGrid, moItemTypeMetadata.ContextMenuID);
            }

            LoadData(peLoadMode);
        }

        /// <summary>
        /// Fetches again with the parameters of the last Load: DataOnly requeries the rows,
        /// ColumnsOnly and ColumnAndData lay out the columns again too. All rows come on one page
        /// (page 1, -1 rows a page).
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
                mdtData = moDataFetcher.FetchData(msPrimaryItemTypeID, msGridColumnsID, msRelatedItemTypeID, miRelatedItemID, moUIMainFilter, 1, -1, peLoadMode);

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
                if (miCurrentPage != liPreviousPage && PageChanged != null)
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
        }

        /// <summary>
        /// Takes the grid out of its parent.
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
            moDataFetcher.AddItem(piEntityTypeCode, piEntityItemID);
        }

        public void ModifyItem(int piEntityTypeCode, int piEntityItemID)
        {
            moDataFetcher.ModifyItem(piEntityTypeCode, piEntityItemID);
        }

        public void DeleteItem(int piEntityTypeCode, int piEntityItemID)
        {
            moDataFetcher.DeleteItem(piEntityTypeCode, piEntityItemID);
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
        /// Each grid column takes its caption from the table and its visibility and width from the
        /// grid columns of the item type.
        /// </summary>
        private void LayoutColumns()
        {
            if (mdtData == null || moItemTypeMetadata == null) return;

            string lsGridColumnsID = string.IsNullOrEmpty(msGridColumnsID) ? moItemTypeMetadata.GridColumnsID : msGridColumnsID;
            GridColumns loGridColumns = moMetaDataMgr.GridColumnsManager.GridColumnsCollection[lsGridColumnsID];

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

        private void mugGrid_Sorted(object sender, EventArgs e)
        {
            if (SortChanged != null) SortChanged(this, e);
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
                mugGrid.DoDragDrop(GetSelectedItems(), DragDropEffects.Copy | DragDropEffects.Move);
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
