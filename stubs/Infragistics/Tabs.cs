// Stand-in for the Infragistics tab control `Infragistics.Win.UltraWinTabControl` (UltraTabControl, its
// tabs, tab pages and shared-controls page) and the shared tab enums of `Infragistics.Win.UltraWinTabs`.
// UltraTabControl is a WinForms TabControl: each UltraTab shows its UltraTabPageControl (a TabPage) as
// a page; a hidden tab's page is taken out; the shared-controls page is a panel that moves onto the
// selected page, so its controls show on every tab. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// Every change to the Tabs collection, a tab's page or a tab's visibility calls SyncPages.
    /// SyncPages rebuilds the TabControl's pages only when they no longer match the visible tabs in
    /// order, then moves the shared-controls panel onto the selected page. SelectedTabChanged fires
    /// once per real change of tab, checked against the last selected tab that EndInit records.
    /// </summary>
    public enum TabOrientation { Default = 0, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom, VerticalLeftFixed }
    public enum TextOrientation { Default = 0, Horizontal, VerticalLeftFacing, VerticalRightFacing, Horizontal180 }
}

namespace Infragistics.Win.UltraWinTabControl
{
    using Infragistics.Win.UltraWinTabs;

    public enum ViewStyle { Default = 0, Standard, Office2003, VisualStudio2005, Office2007, Flat }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void TabPageResizedEventHandler(object sender, TabPageResizedEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab poPreviousTab, UltraTab poTab)
        {
            PreviousSelectedTab = poPreviousTab;
            Tab = poTab;
        }

        public UltraTab PreviousSelectedTab { get; private set; }
        public UltraTab Tab { get; private set; }
    }

    public class TabPageResizedEventArgs : EventArgs
    {
        public TabPageResizedEventArgs(Size poSize) { TabPageSize = poSize; }
        public Size TabPageSize { get; private set; }
    }

    /// <summary>The page of a tab: a TabPage holding the tab's controls.</summary>
    public class UltraTabPageControl : TabPage
    {
        public UltraTab Tab { get; internal set; }
    }

    /// <summary>Controls shown on every tab; it moves onto the selected page.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
        public UltraTabSharedControlsPage() { Dock = DockStyle.Fill; }
    }

    /// <summary>A tab: its key, text and page.</summary>
    public class UltraTab
    {
        private UltraTabPageControl moPage;
        private string msText = string.Empty;
        private bool mbVisible = true;
        private bool mbEnabled = true;

        public UltraTab() { }

        /// <summary>A tab that makes its own page when <paramref name="pbCreatePage"/>.</summary>
        public UltraTab(bool pbCreatePage)
        {
            if (pbCreatePage) TabPage = new UltraTabPageControl();
        }

        public UltraTab(string psKey) : this(psKey, psKey) { }

        public UltraTab(string psKey, string psText)
        {
            Key = psKey;
            Text = psText;
        }

        public UltraTabControl TabControl { get; internal set; }
        public string Key { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// AllowMoving and Appearance are only stored here. In Infragistics the appearance colours
        /// the tab header and AllowMoving lets the user drag the tab.
        /// </summary>
        public DefaultableBoolean AllowMoving { get; set; }
        public Appearance Appearance { get; set; }
        public int Index { get { return TabControl != null ? TabControl.Tabs.IndexOf(this) : -1; } }

        public UltraTabPageControl TabPage
        {
            get { return moPage; }
            set
            {
                moPage = value;
                if (moPage != null)
                {
                    moPage.Tab = this;
                    moPage.Text = msText;
                }
                if (TabControl != null) TabControl.SyncPages();
            }
        }

        public string Text
        {
            get { return msText; }
            set
            {
                msText = value ?? string.Empty;
                if (moPage != null) moPage.Text = msText;
            }
        }

        /// <summary>A hidden tab's page is taken out of the control.</summary>
        public bool Visible
        {
            get { return mbVisible; }
            set
            {
                mbVisible = value;
                if (TabControl != null) TabControl.SyncPages();
            }
        }

        public bool Enabled
        {
            get { return mbEnabled; }
            set
            {
                mbEnabled = value;
                if (moPage != null) moPage.Enabled = value;
            }
        }

        public bool Selected
        {
            get { return TabControl != null && TabControl.SelectedTab == this; }
            set { if (value && TabControl != null) TabControl.SelectedTab = this; }
        }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly UltraTabControl moOwner;
        private readonly List<UltraTab> moList = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl poOwner) { moOwner = poOwner; }

        public int Count { get { return moList.Count; } }
        public UltraTab this[int piIndex] { get { return moList[piIndex]; } }

        public UltraTab this[string psKey]
        {
            get
            {
                foreach (UltraTab lo in moList)
                {
                    if (lo.Key == psKey) return lo;
                }
                throw new ArgumentException("Key not found: " + psKey, "psKey");
            }
        }

        public bool Exists(string psKey)
        {
            foreach (UltraTab lo in moList)
            {
                if (lo.Key == psKey) return true;
            }
            return false;
        }

        public int IndexOf(UltraTab poTab) { return moList.IndexOf(poTab); }

        public UltraTab Add(string psKey, string psText)
        {
            UltraTab lo = new UltraTab(true);
            lo.Key = psKey;
            lo.Text = psText;
            Add(lo);
            return lo;
        }

        public UltraTab Add(string psKey) { return Add(psKey, psKey); }

        public int Add(UltraTab poTab)
        {
            poTab.TabControl = moOwner;
            moList.Add(poTab);
            moOwner.SyncPages();
            return moList.Count - 1;
        }

        public void AddRange(UltraTab[] poTabs)
        {
            foreach (UltraTab lo in poTabs)
            {
                lo.TabControl = moOwner;
                moList.Add(lo);
            }
            moOwner.SyncPages();
        }

        public void Remove(UltraTab poTab)
        {
            if (moList.Remove(poTab))
            {
                poTab.TabControl = null;
                moOwner.SyncPages();
            }
        }

        public void Clear()
        {
            foreach (UltraTab lo in moList) lo.TabControl = null;
            moList.Clear();
            moOwner.SyncPages();
        }

        public IEnumerator<UltraTab> GetEnumerator() { return moList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The tab control, on a TabControl.</summary>
    public class UltraTabControl : TabControl, ISupportInitialize
    {
        private readonly UltraTabsCollection moTabs;
        private UltraTabSharedControlsPage moShared;
        private TabOrientation moTabOrientation;
        private UltraTab moLastSelected;
        private bool mbSyncing;

        public UltraTabControl()
        {
            moTabs = new UltraTabsCollection(this);
        }

        public UltraTabsCollection Tabs { get { return moTabs; } }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return moShared; }
            set
            {
                moShared = value;
                PlaceShared();
            }
        }

        /// <summary>The controls on the shared page.</summary>
        public Control.ControlCollection SharedControls
        {
            get
            {
                if (moShared == null) SharedControlsPage = new UltraTabSharedControlsPage();
                return moShared.Controls;
            }
        }

        public TabOrientation TabOrientation
        {
            get { return moTabOrientation; }
            set
            {
                moTabOrientation = value;
                // Only the side of the tabs follows the orientation. Both variants of a side, such
                // as TopLeft and TopRight, give the same Alignment, and VerticalLeftFixed gives
                // plain left tabs, whereas Infragistics also sets from which end the tabs start.
                switch (value)
                {
                    case TabOrientation.BottomLeft:
                    case TabOrientation.BottomRight: Alignment = TabAlignment.Bottom; break;
                    case TabOrientation.LeftTop:
                    case TabOrientation.LeftBottom:
                    case TabOrientation.VerticalLeftFixed: Alignment = TabAlignment.Left; break;
                    case TabOrientation.RightTop:
                    case TabOrientation.RightBottom: Alignment = TabAlignment.Right; break;
                    default: Alignment = TabAlignment.Top; break;
                }
            }
        }

        /// <summary>
        /// TextOrientation, ViewStyle, SpaceBeforeTabs and both appearances are plain stored values
        /// that change nothing drawn, while Infragistics lays out and paints the tabs by them.
        /// </summary>
        public TextOrientation TextOrientation { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public DefaultableInteger SpaceBeforeTabs { get; set; }
        public Appearance TabHeaderAreaAppearance { get; set; }
        public Appearance Appearance { get; set; }

        public new UltraTab SelectedTab
        {
            get
            {
                UltraTabPageControl lo = base.SelectedTab as UltraTabPageControl;
                return lo != null ? lo.Tab : null;
            }
            set
            {
                if (value != null && value.TabPage != null && TabPages.Contains(value.TabPage)) base.SelectedTab = value.TabPage;
                // Mono moves the selection silently when pages are taken out: a change not yet raised is raised now.
                if (SelectedTab != moLastSelected) OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>The size of the page area; setting it resizes the control around it (-1 keeps a side).</summary>
        public Size TabPageSize
        {
            get { return DisplayRectangle.Size; }
            set
            {
                Rectangle lo = DisplayRectangle;
                int liWidth = value.Width >= 0 ? Width - lo.Width + value.Width : Width;
                int liHeight = value.Height >= 0 ? Height - lo.Height + value.Height : Height;
                Size = new Size(Math.Max(0, liWidth), Math.Max(0, liHeight));
            }
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event TabPageResizedEventHandler TabPageResized;

        /// <summary>Pages are in the order of the visible tabs; a page added as a control waits for its tab.</summary>
        internal void SyncPages()
        {
            if (mbSyncing) return;
            mbSyncing = true;
            try
            {
                TabPage loSelected = base.SelectedTab;
                List<TabPage> loWanted = new List<TabPage>();
                foreach (UltraTab lo in moTabs)
                {
                    if (lo.Visible && lo.TabPage != null) loWanted.Add(lo.TabPage);
                }
                bool lbSame = loWanted.Count == TabPages.Count;
                for (int i = 0; lbSame && i < loWanted.Count; i++) lbSame = TabPages[i] == loWanted[i];
                if (!lbSame)
                {
                    SuspendLayout();
                    TabPages.Clear();
                    foreach (TabPage lo in loWanted) TabPages.Add(lo);
                    if (loSelected != null && loWanted.Contains(loSelected)) base.SelectedTab = loSelected;
                    ResumeLayout();
                }
            }
            finally
            {
                mbSyncing = false;
            }
            PlaceShared();
        }

        private void PlaceShared()
        {
            if (moShared == null) return;
            TabPage lo = base.SelectedTab;
            if (lo == null || moShared.Parent == lo) return;
            lo.Controls.Add(moShared);
            moShared.SendToBack();
        }

        protected override Control.ControlCollection CreateControlsInstance() { return new UltraTabControlCollection(this); }

        /// <summary>Takes tab pages and the shared page added as controls by designer code.</summary>
        private sealed class UltraTabControlCollection : TabControl.ControlCollection
        {
            private readonly UltraTabControl moOwner;

            public UltraTabControlCollection(UltraTabControl poOwner) : base(poOwner) { moOwner = poOwner; }

            public override void Add(Control value)
            {
                UltraTabSharedControlsPage loShared = value as UltraTabSharedControlsPage;
                if (loShared != null)
                {
                    if (moOwner.moShared == null) moOwner.moShared = loShared;
                    moOwner.PlaceShared();
                    return;
                }
                UltraTabPageControl loPage = value as UltraTabPageControl;
                if (loPage != null && !moOwner.mbSyncing)
                {
                    moOwner.SyncPages();
                    return;
                }
                base.Add(value);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            PlaceShared();
            UltraTab loTab = SelectedTab;
            if (loTab == moLastSelected) return;
            UltraTab loPrevious = moLastSelected;
            moLastSelected = loTab;
            if (SelectedTabChanged != null) SelectedTabChanged(this, new SelectedTabChangedEventArgs(loPrevious, loTab));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (TabPageResized != null) TabPageResized(this, new TabPageResizedEventArgs(TabPageSize));
        }

        public void BeginInit() { }

        public void EndInit()
        {
            SyncPages();
            moLastSelected = SelectedTab;
        }
    }
}
