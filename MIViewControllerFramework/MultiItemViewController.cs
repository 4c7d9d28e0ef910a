namespace RENRATO.DMS.MIViewControllerFramework
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using RENRATO.DMS.ClassFactory;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.InterfaceManager;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.NavigationFramework;
    using RENRATO.DMS.SDK;
    using RENRATO.DMS.UIFilterFramework;

    #endregion

    /// <summary>
    /// Hosts the multi-item views of the main window in its parent control. Each view ID gets one
    /// view, made by MIViewClassFactory on first use and kept in a panel of its own that fills the
    /// parent; only the active view's panel is visible. The view's events are passed on with the
    /// controller as sender.
    /// </summary>
    public class MultiItemViewController : IMultiItemViewController
    {
        #region Data Members

        private const string C_ID = "MultiItemViewController";

        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private Control moParentControl;
        private IMainToolbarController moParentToolbarController;

        private Dictionary<string, IMultiItemView> moViews = new Dictionary<string, IMultiItemView>();
        private Dictionary<string, Panel> moViewPanels = new Dictionary<string, Panel>();
        private IMultiItemView moActiveView;
        private string msActiveMIView = string.Empty;
        private bool mbVisible = true;

        // The parameters of the last Paint, which ChangeView loads the new view with.
        private string msPrimaryItemTypeID;
        private UIFilter moUIMainFilter;
        private string msRelatedItemTypeID;
        private int miRelatedItemID;

        #endregion Data Members

        #region Events

        public event EventHandler<CancelEventArgs> ItemSelectionChanging;
        public event EventHandler<MIViewItemSelectionEventArgs> ItemSelectionChanged;
        public event EventHandler<SelectedIndexChangedEventArgs> ItemDoubleClicked;
        public event EventHandler SortChanged;
        public event EventHandler<SelectedIndexChangedEventArgs> SelectedIndexChanged;
        public event EventHandler<CancelEventArgs> SelectionDrag;
        public event EventHandler<MIViewPageChangedEventArgs> PageChanged;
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
        /// The IDs of the active view's items; empty when no view is active.
        /// </summary>
        public List<int> ItemIDList
        {
            get { return moActiveView == null ? new List<int>() : moActiveView.ItemIDList; }
        }

        public string ActiveMIView
        {
            get { return msActiveMIView; }
        }

        public int CurrentPage
        {
            get { return moActiveView == null ? 0 : moActiveView.CurrentPage; }
        }

        public int ParentEntityTypeCode
        {
            get { return moActiveView == null ? 0 : moActiveView.ParentEntityTypeCode; }
        }

        #endregion Properties

        #region Public Methods

        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl, IMainToolbarController poParentToolbarController)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moParentControl = (Control)poParentControl;
            moParentToolbarController = poParentToolbarController;
        }

        /// <summary>
        /// Loads the items of the item type into its default multi-item view, with the item type's
        /// grid columns. An item type whose view the factory does not make (the control panel)
        /// leaves no view active.
        /// </summary>
        public void Paint(string psPrimaryItemTypeID, UIFilter poUIMainFilter, string psRelatedItemTypeID, int piRelatedItemID, LoadMode peLoadMode)
        {
            msPrimaryItemTypeID = psPrimaryItemTypeID;
            moUIMainFilter = poUIMainFilter;
            msRelatedItemTypeID = psRelatedItemTypeID;
            miRelatedItemID = piRelatedItemID;

            ItemTypeMetadata loItemType = moMetaDataMgr.ItemTypeCollection[psPrimaryItemTypeID];
            Activate(loItemType.DefaultMIView);
            LoadActiveView(loItemType, peLoadMode);
        }

        public void Clear()
        {
            if (moActiveView != null)
            {
                moActiveView.Clear(ClearMode.All);
            }
        }

        /// <summary>
        /// Makes another view active and loads it with the items of the last Paint.
        /// </summary>
        public void ChangeView(string psMIViewID)
        {
            if (psMIViewID == msActiveMIView) return;

            Activate(psMIViewID);
            if (!string.IsNullOrEmpty(msPrimaryItemTypeID))
            {
                LoadActiveView(moMetaDataMgr.ItemTypeCollection[msPrimaryItemTypeID], LoadMode.ColumnAndData);
            }
        }

        public void ChangeDisplayStyle(MIViewDisplayStyle peDisplayStyle)
        {
            if (moActiveView != null)
            {
                moActiveView.DisplayStyle = peDisplayStyle;
            }
        }

        public void Hide()
        {
            mbVisible = false;
            ShowActivePanel();
        }

        public void Show()
        {
            mbVisible = true;
            ShowActivePanel();
        }

        public void MovePrevious()
        {
            if (moActiveView != null) moActiveView.MovePrevious();
        }

        public void MoveNext()
        {
            if (moActiveView != null) moActiveView.MoveNext();
        }

        public void AddItem(int piEntityTypeCode, int piEntityItemID)
        {
            if (moActiveView != null) moActiveView.AddItem(piEntityTypeCode, piEntityItemID);
        }

        public void ModifyItem(int piEntityTypeCode, int piEntityItemID)
        {
            if (moActiveView != null) moActiveView.ModifyItem(piEntityTypeCode, piEntityItemID);
        }

        public void DeleteItem(int piEntityTypeCode, int piEntityItemID)
        {
            if (moActiveView != null) moActiveView.DeleteItem(piEntityTypeCode, piEntityItemID);
        }

        public void SelectItem(int piIndex)
        {
            if (moActiveView != null) moActiveView.SelectItem(piIndex);
        }

        public void ReselectItem()
        {
            if (moActiveView != null) moActiveView.ReselectItem();
        }

        /// <summary>
        /// The active view's selection; an empty list when no view is active.
        /// </summary>
        public SelectedItems GetSelectedItems()
        {
            return moActiveView == null ? new SelectedItems() : moActiveView.GetSelectedItems();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Makes the view of the ID the active one, creating it on first use.
        /// </summary>
        private void Activate(string psMIViewID)
        {
            msActiveMIView = psMIViewID;
            moActiveView = null;

            if (!string.IsNullOrEmpty(psMIViewID))
            {
                if (!moViews.TryGetValue(psMIViewID, out moActiveView))
                {
                    moActiveView = MIViewClassFactory.CreateMultiItemView(psMIViewID);
                    if (moActiveView != null)
                    {
                        Panel lpnlView = new Panel();
                        lpnlView.Dock = DockStyle.Fill;
                        lpnlView.Visible = false;
                        moParentControl.Controls.Add(lpnlView);
                        lpnlView.BringToFront();

                        moActiveView.Initialize(moMetaDataMgr, moSDKWrapper, lpnlView, moParentToolbarController, true);
                        SubscribeView(moActiveView);

                        moViews.Add(psMIViewID, moActiveView);
                        moViewPanels.Add(psMIViewID, lpnlView);
                    }
                }
            }

            ShowActivePanel();
        }

        private void LoadActiveView(ItemTypeMetadata poItemType, LoadMode peLoadMode)
        {
            if (moActiveView == null) return;

            // The item type's context menu, which the view hangs on its list, is painted first.
            if (moParentToolbarController != null && !string.IsNullOrEmpty(poItemType.ContextMenuID)) moParentToolbarController.Paint(new string[] { poItemType.ContextMenuID }, string.Empty);
            moActiveView.Load(poItemType.ID, poItemType.GridColumnsID, moUIMainFilter, msRelatedItemTypeID, miRelatedItemID, peLoadMode);
        }

        private void ShowActivePanel()
        {
            foreach (KeyValuePair<string, Panel> loPanel in moViewPanels)
            {
                loPanel.Value.Visible = mbVisible && loPanel.Key == msActiveMIView;
            }
        }

        private void SubscribeView(IMultiItemView poView)
        {
            poView.ItemSelectionChanging += new EventHandler<CancelEventArgs>(View_ItemSelectionChanging);
            poView.ItemSelectionChanged += new EventHandler<MIViewItemSelectionEventArgs>(View_ItemSelectionChanged);
            poView.ItemDoubleClicked += new EventHandler<SelectedIndexChangedEventArgs>(View_ItemDoubleClicked);
            poView.SortChanged += new EventHandler(View_SortChanged);
            poView.SelectedIndexChanged += new EventHandler<SelectedIndexChangedEventArgs>(View_SelectedIndexChanged);
            poView.SelectionDrag += new EventHandler<CancelEventArgs>(View_SelectionDrag);
            poView.PageChanged += new EventHandler<MIViewPageChangedEventArgs>(View_PageChanged);
            poView.KeyDown += new EventHandler<KeyEventArgs>(View_KeyDown);
            poView.KeyPress += new EventHandler<KeyPressEventArgs>(View_KeyPress);
            poView.KeyUp += new EventHandler<KeyEventArgs>(View_KeyUp);
        }

        #endregion Private Methods

        #region View Events

        // Only the active view's events are passed on.

        private void View_ItemSelectionChanging(object sender, CancelEventArgs e)
        {
            if (sender == moActiveView && ItemSelectionChanging != null) ItemSelectionChanging(this, e);
        }

        private void View_ItemSelectionChanged(object sender, MIViewItemSelectionEventArgs e)
        {
            if (sender == moActiveView && ItemSelectionChanged != null) ItemSelectionChanged(this, e);
        }

        private void View_ItemDoubleClicked(object sender, SelectedIndexChangedEventArgs e)
        {
            if (sender == moActiveView && ItemDoubleClicked != null) ItemDoubleClicked(this, e);
        }

        private void View_SortChanged(object sender, EventArgs e)
        {
            if (sender == moActiveView && SortChanged != null) SortChanged(this, e);
        }

        private void View_SelectedIndexChanged(object sender, SelectedIndexChangedEventArgs e)
        {
            if (sender == moActiveView && SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }

        private void View_SelectionDrag(object sender, CancelEventArgs e)
        {
            if (sender == moActiveView && SelectionDrag != null) SelectionDrag(this, e);
        }

        private void View_PageChanged(object sender, MIViewPageChangedEventArgs e)
        {
            if (sender == moActiveView && PageChanged != null) PageChanged(this, e);
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == moActiveView && KeyDown != null) KeyDown(this, e);
        }

        private void View_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (sender == moActiveView && KeyPress != null) KeyPress(this, e);
        }

        private void View_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender == moActiveView && KeyUp != null) KeyUp(this, e);
        }

        #endregion View Events
    }
}
