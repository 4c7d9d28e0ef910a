// Stand-in for the Infragistics explorer bar `Infragistics.Win.UltraWinExplorerBar`, as the project uses
// it: an Outlook-style navigation pane. Each group has a header button (stacked at the bottom) and a
// container panel; the selected group's container fills the rest of the bar. Selecting a group raises
// SelectedGroupChanging (which may cancel) and SelectedGroupChanged. Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// This stub stores the bar's Style, ViewStyle and navigation-pane expansion settings but never
    /// reads them. The bar always shows the selected group's container above the stacked header
    /// buttons. In Infragistics these values change how the bar is laid out and drawn.
    /// </summary>
    public enum UltraExplorerBarStyle { Default = 0, ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum UltraExplorerBarViewStyle { Default = 0, Standard, XP, Office2003, Office2007, VisualStudio2005 }
    public enum GroupStyle { Default = 0, SmallImagesWithText, LargeImagesWithText, ControlContainer, LargeImagesOnly, SmallImagesOnly }
    public enum NavigationPaneExpansionMode { Default = 0, None, OnButtonClick, OnSizeChanged, OnButtonClickOrSizeChanged }

    public delegate void SelectedGroupChangingEventHandler(object sender, CancelableGroupEventArgs e);
    public delegate void SelectedGroupChangedEventHandler(object sender, GroupEventArgs e);

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(UltraExplorerBarGroup poGroup) { Group = poGroup; }
        public UltraExplorerBarGroup Group { get; private set; }
    }

    public class CancelableGroupEventArgs : CancelEventArgs
    {
        public CancelableGroupEventArgs(UltraExplorerBarGroup poGroup) { Group = poGroup; }
        public UltraExplorerBarGroup Group { get; private set; }
    }

    /// <summary>The overflow button area at the foot of a navigation pane, as a creation filter sees it.</summary>
    public class NavigationOverflowButtonAreaUIElement : UIElement
    {
        public NavigationOverflowButtonAreaUIElement(UIElement poParent) : base(poParent) { }
    }

    /// <summary>The appearances of a group in one image size.</summary>
    public class GroupAppearances
    {
        private readonly Appearance moHeaderAppearance = new Appearance();
        internal GroupAppearances(Action poChanged) { moHeaderAppearance.Changed += delegate { poChanged(); }; }
        public Appearance HeaderAppearance { get { return moHeaderAppearance; } }
    }

    /// <summary>Settings of a group (or of every group).</summary>
    public class GroupSettings
    {
        private readonly GroupAppearances moLarge, moSmall;

        internal GroupSettings(Action poChanged)
        {
            moLarge = new GroupAppearances(poChanged);
            moSmall = new GroupAppearances(poChanged);
        }

        /// <summary>
        /// Style is stored but never read. Every group shows its container panel, also for the
        /// image-and-text styles, which in Infragistics list items instead of a container.
        /// NavigationPaneCollapsedGroupAreaText is stored and never shown.
        /// </summary>
        public GroupStyle Style { get; set; }
        public GroupAppearances AppearancesLarge { get { return moLarge; } }
        public GroupAppearances AppearancesSmall { get { return moSmall; } }
        public string NavigationPaneCollapsedGroupAreaText { get; set; }
    }

    /// <summary>The panel a control-container group shows its controls in.</summary>
    public class UltraExplorerBarContainerControl : Panel
    {
        public UltraExplorerBarContainerControl() { Dock = DockStyle.Fill; }
    }

    /// <summary>A group of the bar: a header button and a container.</summary>
    public class UltraExplorerBarGroup
    {
        private readonly Button moButton = new Button();
        private readonly UltraExplorerBarContainerControl moContainer = new UltraExplorerBarContainerControl();
        private readonly GroupSettings moSettings;
        private bool mbVisible = true;

        public UltraExplorerBarGroup()
        {
            moSettings = new GroupSettings(RefreshHeader);
            moButton.Dock = DockStyle.Bottom;
            moButton.Height = 30;
            moButton.TextAlign = ContentAlignment.MiddleLeft;
            moButton.ImageAlign = ContentAlignment.MiddleLeft;
            moButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            moButton.FlatStyle = FlatStyle.Flat;
            moButton.Click += delegate { if (ExplorerBar != null) ExplorerBar.SelectedGroup = this; };
        }

        public UltraExplorerBarGroup(string psKey, string psText) : this()
        {
            Key = psKey;
            Text = psText;
        }

        internal Button HeaderButton { get { return moButton; } }

        public UltraExplorerBar ExplorerBar { get; internal set; }
        public string Key { get; set; }
        public object Tag { get; set; }
        public string Text { get { return moButton.Text; } set { moButton.Text = value ?? string.Empty; } }
        public GroupSettings Settings { get { return moSettings; } }
        public UltraExplorerBarContainerControl Container { get { return moContainer; } }
        public int Index { get { return ExplorerBar != null ? ExplorerBar.Groups.IndexOf(this) : -1; } }
        public bool Selected { get { return ExplorerBar != null && ExplorerBar.SelectedGroup == this; } }

        /// <summary>Expanding a group selects it (a navigation pane shows one group at a time).</summary>
        public bool Expanded
        {
            get { return Selected; }
            set { if (value && ExplorerBar != null) ExplorerBar.SelectedGroup = this; }
        }

        public bool Visible
        {
            get { return mbVisible; }
            set
            {
                mbVisible = value;
                moButton.Visible = value;
            }
        }

        /// <summary>The header image: an image, or a key or index into the bar's image list.</summary>
        internal void RefreshHeader()
        {
            // Only the header appearance's Image is read here. Its colours, fonts and other
            // settings never reach the button, unlike the Infragistics control, which draws the
            // header with them.
            object lo = moSettings.AppearancesSmall.HeaderAppearance.Image ?? moSettings.AppearancesLarge.HeaderAppearance.Image;
            ImageList loList = ExplorerBar != null ? (ExplorerBar.ImageListSmall ?? ExplorerBar.ImageListLarge) : null;
            moButton.Image = null;
            moButton.ImageList = null;
            if (lo is Image) moButton.Image = (Image)lo;
            else if (lo is string && loList != null) { moButton.ImageList = loList; moButton.ImageKey = (string)lo; }
            else if (lo is int && loList != null) { moButton.ImageList = loList; moButton.ImageIndex = (int)lo; }
        }
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar moOwner;
        private readonly List<UltraExplorerBarGroup> moList = new List<UltraExplorerBarGroup>();

        internal GroupsCollection(UltraExplorerBar poOwner) { moOwner = poOwner; }

        public int Count { get { return moList.Count; } }
        public UltraExplorerBarGroup this[int piIndex] { get { return moList[piIndex]; } }

        public UltraExplorerBarGroup this[string psKey]
        {
            get
            {
                foreach (UltraExplorerBarGroup lo in moList)
                {
                    if (lo.Key == psKey) return lo;
                }
                throw new ArgumentException("Key not found: " + psKey, "psKey");
            }
        }

        public bool Exists(string psKey)
        {
            foreach (UltraExplorerBarGroup lo in moList)
            {
                if (lo.Key == psKey) return true;
            }
            return false;
        }

        public int IndexOf(UltraExplorerBarGroup poGroup) { return moList.IndexOf(poGroup); }

        public UltraExplorerBarGroup Add(string psKey, string psText)
        {
            UltraExplorerBarGroup lo = new UltraExplorerBarGroup(psKey, psText);
            Add(lo);
            return lo;
        }

        public UltraExplorerBarGroup Add(string psKey) { return Add(psKey, psKey); }

        public int Add(UltraExplorerBarGroup poGroup)
        {
            poGroup.ExplorerBar = moOwner;
            moList.Add(poGroup);
            moOwner.GroupAdded(poGroup);
            return moList.Count - 1;
        }

        public void RemoveAt(int piIndex) { Remove(moList[piIndex]); }

        public void Remove(UltraExplorerBarGroup poGroup)
        {
            if (!moList.Remove(poGroup)) return;
            moOwner.GroupRemoved(poGroup);
            poGroup.ExplorerBar = null;
        }

        public void Clear()
        {
            while (moList.Count > 0) RemoveAt(moList.Count - 1);
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator() { return moList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The explorer bar control, as a navigation pane.</summary>
    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private readonly GroupsCollection moGroups;
        private readonly GroupSettings moGroupSettings;
        private UltraExplorerBarGroup moSelected;
        private int miUpdating;

        public UltraExplorerBar()
        {
            moGroups = new GroupsCollection(this);
            // Changes to the bar-wide GroupSettings go to an empty callback, so they update no
            // header. Each group reads only its own settings, whereas in Infragistics the bar's
            // GroupSettings act as defaults for all groups.
            moGroupSettings = new GroupSettings(delegate { });
        }

        public GroupsCollection Groups { get { return moGroups; } }
        public GroupSettings GroupSettings { get { return moGroupSettings; } }
        public UltraExplorerBarStyle Style { get; set; }
        public UltraExplorerBarViewStyle ViewStyle { get; set; }
        public NavigationPaneExpansionMode NavigationPaneExpansionMode { get; set; }
        public int NavigationPaneExpansionThreshold { get; set; }
        public ImageList ImageListLarge { get; set; }
        public ImageList ImageListSmall { get; set; }
        public Size ImageSizeLarge { get; set; }
        public Size ImageSizeSmall { get; set; }
        public bool ShowDefaultContextMenu { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        /// <summary>
        /// The creation filter is stored but never called, unlike Infragistics, where it is given
        /// each UI element as the control builds its elements.
        /// </summary>
        public IUIElementCreationFilter CreationFilter { get; set; }

        public event SelectedGroupChangingEventHandler SelectedGroupChanging;
        public event SelectedGroupChangedEventHandler SelectedGroupChanged;

        /// <summary>The group whose container shows; changing it can be cancelled in SelectedGroupChanging.</summary>
        public UltraExplorerBarGroup SelectedGroup
        {
            get { return moSelected; }
            set
            {
                if (value == moSelected || (value != null && value.ExplorerBar != this)) return;
                if (value != null && SelectedGroupChanging != null)
                {
                    CancelableGroupEventArgs loArgs = new CancelableGroupEventArgs(value);
                    SelectedGroupChanging(this, loArgs);
                    if (loArgs.Cancel) return;
                }
                Select(value);
                if (moSelected != null && SelectedGroupChanged != null) SelectedGroupChanged(this, new GroupEventArgs(moSelected));
            }
        }

        internal void GroupAdded(UltraExplorerBarGroup poGroup)
        {
            Controls.Add(poGroup.HeaderButton);
            poGroup.HeaderButton.SendToBack();
            poGroup.RefreshHeader();
            // The first group comes in selected, without the selection events.
            if (moSelected == null) Select(poGroup);
        }

        private void Select(UltraExplorerBarGroup poGroup)
        {
            if (moSelected != null) Controls.Remove(moSelected.Container);
            moSelected = poGroup;
            if (moSelected != null)
            {
                Controls.Add(moSelected.Container);
                moSelected.Container.BringToFront();
            }
            foreach (UltraExplorerBarGroup lo in moGroups) lo.HeaderButton.Font = new Font(Font, lo == moSelected ? FontStyle.Bold : FontStyle.Regular);
        }

        internal void GroupRemoved(UltraExplorerBarGroup poGroup)
        {
            Controls.Remove(poGroup.HeaderButton);
            if (poGroup == moSelected)
            {
                Controls.Remove(poGroup.Container);
                moSelected = null;
                if (moGroups.Count > 0) Select(moGroups[0]);
            }
        }

        public void BeginUpdate() { miUpdating++; SuspendLayout(); }

        public void EndUpdate()
        {
            if (miUpdating > 0) miUpdating--;
            ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
