// Stand-in for the Infragistics UltraWinToolbars ribbon (tabs, groups, contextual tab groups, the
// application menu and the tab item toolbar) and the mini toolbar. Written from the project's callers
// on WinForms: the ribbon is a tab strip (a ToolStrip of tab buttons, with the application menu button
// and the tab item toolbar) over a ToolStrip showing the selected tab's groups; the mini toolbar is a
// ToolStripDropDown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    #region Ribbon

    /// <summary>The manager's ribbon: tabs of groups of tools, an application menu and a tab item toolbar.</summary>
    public class Ribbon
    {
        private readonly UltraToolbarsManager moManager;
        private bool mbVisible;
        private bool mbMinimized;
        private RibbonTab moSelectedTab;
        private Image moMenuImage;
        internal readonly ToolStrip TabStrip;
        internal readonly ToolbarStrip GroupStrip;

        internal Ribbon(UltraToolbarsManager poManager)
        {
            moManager = poManager;
            Tabs = new RibbonTabsCollection(this);
            ContextualTabGroups = new ContextualTabGroupsCollection(this);
            ApplicationMenu = new ApplicationMenu(poManager);
            TabItemToolbar = new RibbonTabItemToolbar(this);
            TabStrip = new ToolStrip();
            TabStrip.Name = "RibbonTabs";
            TabStrip.GripStyle = ToolStripGripStyle.Hidden;
            GroupStrip = new ToolbarStrip();
            GroupStrip.Name = "RibbonGroups";
            GroupStrip.GripStyle = ToolStripGripStyle.Hidden;
            TabStrip.Visible = false;
            GroupStrip.Visible = false;
        }

        internal UltraToolbarsManager Manager { get { return moManager; } }

        public RibbonTabsCollection Tabs { get; private set; }
        public ContextualTabGroupsCollection ContextualTabGroups { get; private set; }
        public ApplicationMenu ApplicationMenu { get; private set; }
        public RibbonTabItemToolbar TabItemToolbar { get; private set; }

        public bool Visible
        {
            get { return mbVisible; }
            set { mbVisible = value; Changed(); }
        }

        /// <summary>A minimized ribbon shows its tabs only.</summary>
        public bool IsMinimized
        {
            get { return mbMinimized; }
            set { mbMinimized = value; Changed(); }
        }

        public Image ApplicationMenuButtonImage
        {
            get { return moMenuImage; }
            set { moMenuImage = value; Changed(); }
        }

        /// <summary>The tab whose groups are shown; the first visible tab when none was chosen.</summary>
        public RibbonTab SelectedTab
        {
            get
            {
                if (moSelectedTab != null && moSelectedTab.Visible && Tabs.Contains(moSelectedTab)) return moSelectedTab;
                foreach (RibbonTab loTab in Tabs)
                {
                    if (loTab.Visible) return loTab;
                }
                return null;
            }
            set { moSelectedTab = value; Changed(); }
        }

        internal IEnumerable<ToolStrip> Strips { get { return new ToolStrip[] { TabStrip, GroupStrip }; } }

        internal void Changed()
        {
            if (moManager.IsUpdating)
            {
                moManager.Invalidate();
                return;
            }
            Rebuild();
            moManager.Arrange();
        }

        /// <summary>Makes the tab strip and the selected tab's group strip again.</summary>
        internal void Rebuild()
        {
            bool lbShown = mbVisible && moManager.Visible;
            TabStrip.Visible = lbShown;
            GroupStrip.Visible = lbShown && !mbMinimized;
            if (!lbShown) return;

            TabStrip.SuspendLayout();
            ToolBase.ClearItems(TabStrip.Items);
            ToolStripDropDownButton loMenuButton = new ToolStripDropDownButton();
            loMenuButton.Name = "ApplicationMenu";
            loMenuButton.Image = moMenuImage;
            loMenuButton.DisplayStyle = moMenuImage != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            loMenuButton.Text = "Menu";
            ApplicationMenu.Fill(loMenuButton.DropDownItems);
            loMenuButton.DropDown.Opening += delegate { ApplicationMenu.Fill(loMenuButton.DropDownItems); };
            TabStrip.Items.Add(loMenuButton);

            RibbonTab loSelected = SelectedTab;
            foreach (RibbonTab loTab in Tabs)
            {
                if (!loTab.Visible) continue;
                RibbonTab loThisTab = loTab;
                ToolStripButton loButton = new ToolStripButton(loTab.Caption ?? loTab.Key);
                loButton.Name = loTab.Key;
                loButton.Checked = loTab == loSelected;
                loButton.Click += delegate { SelectedTab = loThisTab; };
                TabStrip.Items.Add(loButton);
            }
            ToolBase.AppendItems(TabStrip.Items, TabItemToolbar.Tools, ToolPlace.Ribbon, ToolStripItemAlignment.Right);
            TabStrip.ResumeLayout(true);

            GroupStrip.SuspendLayout();
            GroupStrip.ImageScalingSize = moManager.ImageSizeSmall;
            ToolBase.ClearItems(GroupStrip.Items);
            if (loSelected != null)
            {
                foreach (RibbonGroup loGroup in loSelected.Groups)
                {
                    if (!loGroup.Visible) continue;
                    if (GroupStrip.Items.Count > 0) GroupStrip.Items.Add(new ToolStripSeparator());
                    ToolStripLabel loCaption = new ToolStripLabel(loGroup.Caption ?? string.Empty);
                    loCaption.Name = loGroup.Key;
                    loCaption.ForeColor = SystemColors.GrayText;
                    GroupStrip.Items.Add(loCaption);
                    ToolBase.AppendItems(GroupStrip.Items, loGroup.Tools, ToolPlace.Ribbon, ToolStripItemAlignment.Left);
                }
            }
            GroupStrip.ResumeLayout(true);
        }
    }

    public class RibbonTab
    {
        private readonly Ribbon moRibbon;
        private string msCaption;
        private bool mbVisible = true;

        internal RibbonTab(Ribbon poRibbon, string psKey)
        {
            moRibbon = poRibbon;
            Key = psKey;
            Groups = new RibbonGroupsCollection(poRibbon);
        }

        public string Key { get; private set; }
        public object Tag { get; set; }
        public RibbonGroupsCollection Groups { get; private set; }

        public string Caption
        {
            get { return msCaption; }
            set { msCaption = value; moRibbon.Changed(); }
        }

        public bool Visible
        {
            get { return mbVisible; }
            set { mbVisible = value; moRibbon.Changed(); }
        }
    }

    public class RibbonGroup : IToolOwner
    {
        private readonly Ribbon moRibbon;
        private string msCaption;
        private bool mbVisible = true;

        internal RibbonGroup(Ribbon poRibbon, string psKey)
        {
            moRibbon = poRibbon;
            Key = psKey;
            Tools = new ToolsCollection(this);
        }

        public string Key { get; private set; }
        public ToolsCollection Tools { get; private set; }
        /// <summary>
        /// LayoutDirection is only stored here; Rebuild puts every group's tools in one horizontal
        /// run on the group strip, whereas in Infragistics this setting decides how the tools are
        /// arranged inside the group.
        /// </summary>
        public RibbonGroupToolLayoutDirection LayoutDirection { get; set; }

        public string Caption
        {
            get { return msCaption; }
            set { msCaption = value; moRibbon.Changed(); }
        }

        public bool Visible
        {
            get { return mbVisible; }
            set { mbVisible = value; moRibbon.Changed(); }
        }

        UltraToolbarsManager IToolOwner.Manager { get { return moRibbon.Manager; } }
        void IToolOwner.ToolsChanged() { moRibbon.Changed(); }
    }

    /// <summary>A list of keyed ribbon items.</summary>
    public abstract class RibbonKeyedCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> List = new List<T>();
        internal abstract string KeyOf(T poItem);

        public int Count { get { return List.Count; } }

        public T this[int index] { get { return List[index]; } }

        public T this[string key]
        {
            get
            {
                foreach (T loItem in List)
                {
                    if (KeyOf(loItem) == key) return loItem;
                }
                throw new KeyNotFoundException("No item with key '" + key + "'.");
            }
        }

        public bool Exists(string key) { return List.Exists(i => KeyOf(i) == key); }

        internal bool Contains(T poItem) { return List.Contains(poItem); }

        public IEnumerator<T> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RibbonTabsCollection : RibbonKeyedCollection<RibbonTab>
    {
        private readonly Ribbon moRibbon;

        internal RibbonTabsCollection(Ribbon poRibbon) { moRibbon = poRibbon; }

        internal override string KeyOf(RibbonTab poItem) { return poItem.Key; }

        public RibbonTab Add(string key)
        {
            if (Exists(key)) throw new ArgumentException("A tab with key '" + key + "' already exists.");
            RibbonTab loTab = new RibbonTab(moRibbon, key);
            List.Add(loTab);
            moRibbon.Changed();
            return loTab;
        }

        public void RemoveAt(int index)
        {
            List.RemoveAt(index);
            foreach (ContextualTabGroup loGroup in moRibbon.ContextualTabGroups) loGroup.Tabs.List.RemoveAll(t => !List.Contains(t));
            moRibbon.Changed();
        }
    }

    public class RibbonGroupsCollection : RibbonKeyedCollection<RibbonGroup>
    {
        private readonly Ribbon moRibbon;

        internal RibbonGroupsCollection(Ribbon poRibbon) { moRibbon = poRibbon; }

        internal override string KeyOf(RibbonGroup poItem) { return poItem.Key; }

        public RibbonGroup Add(string key)
        {
            if (Exists(key)) throw new ArgumentException("A group with key '" + key + "' already exists.");
            RibbonGroup loGroup = new RibbonGroup(moRibbon, key);
            List.Add(loGroup);
            moRibbon.Changed();
            return loGroup;
        }

        public void RemoveAt(int index)
        {
            List[index].Tools.Clear();
            List.RemoveAt(index);
            moRibbon.Changed();
        }
    }

    /// <summary>Tabs shown together for a context; the tabs also belong to the ribbon's Tabs.</summary>
    public class ContextualTabGroup
    {
        public ContextualTabGroup(string key)
        {
            Key = key;
            Tabs = new ContextualTabGroupTabsCollection();
        }

        public string Key { get; private set; }
        /// <summary>
        /// Caption is only stored; the stub draws no header for contextual tab groups, so their
        /// tabs appear as plain tab buttons, unlike Infragistics, which shows the group's caption
        /// above its tabs.
        /// </summary>
        public string Caption { get; set; }
        public ContextualTabGroupTabsCollection Tabs { get; private set; }
    }

    public class ContextualTabGroupTabsCollection : RibbonKeyedCollection<RibbonTab>
    {
        internal override string KeyOf(RibbonTab poItem) { return poItem.Key; }

        public void Add(RibbonTab tab)
        {
            if (!List.Contains(tab)) List.Add(tab);
        }
    }

    public class ContextualTabGroupsCollection : RibbonKeyedCollection<ContextualTabGroup>
    {
        private readonly Ribbon moRibbon;

        internal ContextualTabGroupsCollection(Ribbon poRibbon) { moRibbon = poRibbon; }

        internal override string KeyOf(ContextualTabGroup poItem) { return poItem.Key; }

        public void Add(ContextualTabGroup group)
        {
            List.Add(group);
            moRibbon.Changed();
        }

        public void Clear()
        {
            List.Clear();
            moRibbon.Changed();
        }
    }

    /// <summary>The tools at the right of the ribbon's tab strip.</summary>
    public class RibbonTabItemToolbar : IToolOwner
    {
        private readonly Ribbon moRibbon;

        internal RibbonTabItemToolbar(Ribbon poRibbon)
        {
            moRibbon = poRibbon;
            Tools = new ToolsCollection(this);
        }

        public ToolsCollection Tools { get; private set; }

        UltraToolbarsManager IToolOwner.Manager { get { return moRibbon.Manager; } }
        void IToolOwner.ToolsChanged() { moRibbon.Changed(); }
    }

    #endregion

    #region Application menu

    /// <summary>The drop-down of the ribbon's menu button: a left area, a right area and a footer.</summary>
    public class ApplicationMenu
    {
        internal ApplicationMenu(UltraToolbarsManager poManager)
        {
            ToolAreaLeft = new ApplicationMenuArea(poManager);
            ToolAreaRight = new ApplicationMenuArea(poManager);
            FooterToolbar = new ApplicationMenuArea(poManager);
        }

        public ApplicationMenuArea ToolAreaLeft { get; private set; }
        public ApplicationMenuArea ToolAreaRight { get; private set; }
        public ApplicationMenuArea FooterToolbar { get; private set; }

        internal void Fill(ToolStripItemCollection poItems)
        {
            ToolBase.ClearItems(poItems);
            foreach (ApplicationMenuArea loArea in new ApplicationMenuArea[] { ToolAreaLeft, ToolAreaRight, FooterToolbar })
            {
                if (loArea.Tools.Count == 0) continue;
                if (poItems.Count > 0) poItems.Add(new ToolStripSeparator());
                ToolBase.AppendItems(poItems, loArea.Tools, ToolPlace.Menu, ToolStripItemAlignment.Left);
            }
        }
    }

    public class ApplicationMenuAreaSettings
    {
        /// <summary>
        /// None of these settings is read anywhere in this stub, and ApplicationMenu.Fill adds the
        /// area's tools the same way whatever they hold, while in Infragistics they change how the
        /// area's tools and labels are drawn.
        /// </summary>
        public DefaultableBoolean ShowIconArea { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
        public LabelMenuDisplayStyle LabelDisplayStyle { get; set; }
    }

    public class ApplicationMenuArea : IToolOwner
    {
        private readonly UltraToolbarsManager moManager;

        internal ApplicationMenuArea(UltraToolbarsManager poManager)
        {
            moManager = poManager;
            Tools = new ToolsCollection(this);
            Settings = new ApplicationMenuAreaSettings();
        }

        public ToolsCollection Tools { get; private set; }
        public ApplicationMenuAreaSettings Settings { get; private set; }
        /// <summary>
        /// MaxWidth is only stored; nothing in this stub limits the width of the menu's drop-down.
        /// </summary>
        public int MaxWidth { get; set; }

        UltraToolbarsManager IToolOwner.Manager { get { return moManager; } }
        void IToolOwner.ToolsChanged() { }
    }

    #endregion

    #region Mini toolbar

    public class MiniToolbarSettings
    {
        public DefaultableBoolean ShowToolTips { get; set; }
    }

    /// <summary>A small floating toolbar shown at a screen point.</summary>
    public class MiniToolbar : IToolOwner
    {
        private readonly UltraToolbarsManager moManager;
        private ToolStripDropDown moDropDown;

        internal MiniToolbar(UltraToolbarsManager poManager)
        {
            moManager = poManager;
            Tools = new ToolsCollection(this);
            Settings = new MiniToolbarSettings();
            ToolRowCount = 1;
        }

        public ToolsCollection Tools { get; private set; }
        public MiniToolbarSettings Settings { get; private set; }
        /// <summary>
        /// ToolRowCount is only stored; Fill always lays the tools out in a single unwrapped row,
        /// while in Infragistics it sets how many rows the mini toolbar's tools take.
        /// </summary>
        public int ToolRowCount { get; set; }

        public int Height
        {
            get
            {
                Fill();
                return moDropDown.GetPreferredSize(Size.Empty).Height;
            }
        }

        public void Show(Point location)
        {
            Fill();
            moDropDown.ShowItemToolTips = Settings.ShowToolTips != DefaultableBoolean.False;
            moDropDown.Show(location);
        }

        private void Fill()
        {
            if (moDropDown == null)
            {
                moDropDown = new ToolStripDropDown();
                // One row, left to right: Mono's drop-down has no overflow button, and its horizontal stack layout throws for want of one.
                moDropDown.LayoutStyle = ToolStripLayoutStyle.Flow;
                ((FlowLayoutSettings)moDropDown.LayoutSettings).FlowDirection = FlowDirection.LeftToRight;
                ((FlowLayoutSettings)moDropDown.LayoutSettings).WrapContents = false;
            }
            if (!moDropDown.Visible)
            {
                moDropDown.ImageScalingSize = moManager.ImageSizeSmall;
                ToolBase.FillItems(moDropDown.Items, Tools, ToolPlace.Toolbar);
            }
        }

        internal void DisposeDropDown()
        {
            if (moDropDown != null) moDropDown.Dispose();
            moDropDown = null;
        }

        UltraToolbarsManager IToolOwner.Manager { get { return moManager; } }

        void IToolOwner.ToolsChanged()
        {
            if (moDropDown != null && moDropDown.Visible) ToolBase.FillItems(moDropDown.Items, Tools, ToolPlace.Toolbar);
        }
    }

    #endregion
}
