namespace RENRATO.DMS.SIViewControllerFramework
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using RENRATO.DMS.ClassFactory;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.InterfaceManager;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;

    #endregion

    /// <summary>
    /// Hosts the single-item views of the main window: one docked view, in the details pane the
    /// controller is initialized with, and any number of undocked views, each in a window of its
    /// own and listed in Desktop.UndockedSIViews. Views are made by SIViewClassFactory; an ID the
    /// factory does not know loads nothing.
    /// </summary>
    public class SingleItemViewController : ISingleItemViewController
    {
        #region Data Members

        private const string C_ID = "SingleItemViewController";

        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private Control moParentControl;

        private ISingleItemView moDockedSIView;
        private string msDockedSIViewID = string.Empty;
        private bool mbLoadDockedSIView = true;
        private ViewStates meViewState = ViewStates.Restored;

        #endregion Data Members

        #region Events

        public event EventHandler MovePrevious;
        public event EventHandler MoveNext;
        public event EventHandler<ItemRefreshEventArgs> ItemAdded;
        public event EventHandler<ItemRefreshEventArgs> ItemModified;
        public event EventHandler<ItemRefreshEventArgs> ItemDeleted;

        #endregion Events

        #region Properties

        public string ID
        {
            get { return C_ID; }
        }

        /// <summary>
        /// Passed on to the docked view.
        /// </summary>
        public List<int> ItemIDList
        {
            set
            {
                if (moDockedSIView != null) moDockedSIView.ItemIDList = value;
            }
        }

        public int ParentEntityID
        {
            set
            {
                if (moDockedSIView != null) moDockedSIView.ParentEntityID = value;
            }
        }

        public ViewStates ViewState
        {
            get { return meViewState; }
            set { meViewState = value; }
        }

        /// <summary>
        /// False keeps LoadDocked from loading a view into the details pane.
        /// </summary>
        public bool LoadDockedSIView
        {
            get { return mbLoadDockedSIView; }
            set { mbLoadDockedSIView = value; }
        }

        #endregion Properties

        #region Public Methods

        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moParentControl = (Control)poParentControl;
        }

        /// <summary>
        /// Loads the items into the docked view of the ID, replacing a docked view of another ID.
        /// </summary>
        public void LoadDocked(string psSIViewID, List<int> palItemIDs, int piParentEntityID)
        {
            if (!mbLoadDockedSIView) return;

            if (moDockedSIView == null || msDockedSIViewID != psSIViewID)
            {
                Unload();

                moDockedSIView = CreateSIView(psSIViewID, moParentControl);
                if (moDockedSIView == null) return;
                msDockedSIViewID = psSIViewID;
            }

            moDockedSIView.Load(piParentEntityID, palItemIDs);
        }

        /// <summary>
        /// Shows the selected item in an undocked view of its own. An item already shown undocked
        /// in a view of the same ID is brought to the front instead; a new item (no ID yet) always
        /// gets a view of its own.
        /// </summary>
        public void LoadUndocked(string psSIViewID, List<int> palItemIDs, int piParentEntityID, int piSelectedItemIndex)
        {
            int liItemID = (piSelectedItemIndex >= 0 && piSelectedItemIndex < palItemIDs.Count) ? palItemIDs[piSelectedItemIndex] : 0;
            string lsKey = psSIViewID + liItemID.ToString();

            if (liItemID > 0 && Desktop.UndockedSIViews.Contains(lsKey))
            {
                ((ISingleItemView)Desktop.UndockedSIViews[lsKey]).BringToFront();
                return;
            }

            frmBase lfrmView = new frmBase();
            lfrmView.Text = Global.AppName;
            lfrmView.StartPosition = FormStartPosition.CenterParent;
            lfrmView.Size = new System.Drawing.Size(800, 850);

            ISingleItemView loSIView = CreateSIView(psSIViewID, lfrmView);
            if (loSIView == null)
            {
                lfrmView.Dispose();
                return;
            }

            Desktop.AddToGlobalUndockedSIViewList(psSIViewID, liItemID, loSIView);
            lfrmView.FormClosed += delegate(object sender, FormClosedEventArgs e)
            {
                loSIView.Unload();
                Desktop.DeleteFromGlobalUndockedSIViewList(psSIViewID, liItemID);
            };

            loSIView.Load(piParentEntityID, palItemIDs);
            loSIView.Paint(piSelectedItemIndex);
            lfrmView.Show(Desktop.MainForm);
        }

        public void PaintDocked(int piSelectedItemIndex, int piPageNumber)
        {
            if (moDockedSIView != null)
            {
                moDockedSIView.Paint(piSelectedItemIndex);
            }
        }

        /// <summary>
        /// True when there is no docked view or its changes are saved (or given up by the user).
        /// </summary>
        public bool SaveDockedSIView()
        {
            if (moDockedSIView == null) return true;

            return moDockedSIView.ValidateSavedStatus(true);
        }

        public void MovePreviousItem()
        {
            if (MovePrevious != null) MovePrevious(this, EventArgs.Empty);
        }

        public void MoveNextItem()
        {
            if (MoveNext != null) MoveNext(this, EventArgs.Empty);
        }

        public void Unload()
        {
            if (moDockedSIView != null)
            {
                moDockedSIView.Unload();
                moDockedSIView = null;
            }
            msDockedSIViewID = string.Empty;
        }

        public void Hide(bool pbClearContent)
        {
            if (pbClearContent && moDockedSIView != null)
            {
                moDockedSIView.ClearDisplay();
            }
            if (moParentControl != null) moParentControl.Visible = false;
        }

        public void Show()
        {
            if (moParentControl != null && moDockedSIView != null) moParentControl.Visible = true;
        }

        #endregion Public Methods

        #region Private Methods

        private ISingleItemView CreateSIView(string psSIViewID, Control poParentControl)
        {
            ISingleItemView loSIView = SIViewClassFactory.CreateSingleItemView(psSIViewID);
            if (loSIView == null) return null;

            loSIView.Initialize(this, moMetaDataMgr, moSDKWrapper, poParentControl);
            loSIView.ItemAdded += new EventHandler<ItemRefreshEventArgs>(SIView_ItemAdded);
            loSIView.ItemModified += new EventHandler<ItemRefreshEventArgs>(SIView_ItemModified);
            loSIView.ItemDeleted += new EventHandler<ItemRefreshEventArgs>(SIView_ItemDeleted);

            return loSIView;
        }

        #endregion Private Methods

        #region View Events

        private void SIView_ItemAdded(object sender, ItemRefreshEventArgs e)
        {
            if (ItemAdded != null) ItemAdded(this, e);
        }

        private void SIView_ItemModified(object sender, ItemRefreshEventArgs e)
        {
            if (ItemModified != null) ItemModified(this, e);
        }

        private void SIView_ItemDeleted(object sender, ItemRefreshEventArgs e)
        {
            if (ItemDeleted != null) ItemDeleted(this, e);
        }

        #endregion View Events
    }
}
