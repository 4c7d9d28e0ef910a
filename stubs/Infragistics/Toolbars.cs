// Stand-in for the Infragistics UltraWinToolbars library (namespace Infragistics.Win.UltraWinToolbars):
// the toolbars manager, its dock areas, toolbars, shared and instance tools, option sets, context menus
// and the tool events. Written from the project's callers on WinForms: each toolbar is a ToolStrip in a
// dock area of the manager's container, popup menus are drop-downs or ContextMenuStrips, and clicking
// a tool raises ToolClick with that tool.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    #region Enums

    /// <summary>
    /// The manager batches layout with an update counter. Changes to toolbars, tools, visibility or
    /// the container call Invalidate, which rebuilds each toolbar's strip and the ribbon. Arrange
    /// then places every strip in the dock area of its side, making that area in
    /// DockWithinContainer when none is registered. Shared root tools live on the manager and
    /// owners hold instances of them, so removing a root also removes its instances and takes it
    /// out of every option set. Toolbars dock only to the four sides, since DockedPosition has no
    /// floating value, unlike Infragistics.
    /// </summary>
    public enum DockedPosition { Top, Bottom, Left, Right }

    public enum ToolbarStyle { Default, Office2003WithSP1, Office2007 }

    public enum RuntimeCustomizationOptions { Default, None }

    public enum FormDisplayStyle { Default, RoundedSizable }

    public enum ToolTipDisplayStyle { Default, Standard }

    public enum ToolDisplayStyle { Default, ImageAndText, ImageOnlyOnToolbars, TextOnlyAlways }

    public enum DropDownArrowStyle { Default, None, Segmented }

    public enum RibbonToolSize { Default, Normal, Large }

    public enum RibbonGroupToolLayoutDirection { Default, Vertical }

    public enum LabelMenuDisplayStyle { Default, AlwaysShow }

    public enum StateButtonMenuDisplayStyle { Default, DisplayToolImage }

    #endregion

    #region Events

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);
    public delegate void ToolKeyPressEventHandler(object sender, ToolKeyPressEventArgs e);
    public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
    public delegate void AfterToolEnterEditModeEventHandler(object sender, AfterToolEnterEditModeEventArgs e);
    public delegate void AfterToolExitEditModeEventHandler(object sender, AfterToolExitEditModeEventArgs e);

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    /// <summary>An item chosen in a list tool (a combo box tool's value list).</summary>
    public class ListToolItem
    {
        internal ListToolItem(object value, string text) { Value = value; Text = text; }
        public object Value { get; private set; }
        public string Text { get; private set; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool, ListToolItem listToolItem) : base(tool) { ListToolItem = listToolItem; }
        public ListToolItem ListToolItem { get; private set; }
    }

    public class ToolKeyEventArgs : ToolEventArgs
    {
        public ToolKeyEventArgs(ToolBase tool, Keys keyData) : base(tool) { KeyData = keyData; }
        public Keys KeyData { get; private set; }
        public Keys KeyCode { get { return KeyData & Keys.KeyCode; } }
        public bool Handled { get; set; }
    }

    public class ToolKeyPressEventArgs : ToolEventArgs
    {
        public ToolKeyPressEventArgs(ToolBase tool, char keyChar) : base(tool) { KeyChar = keyChar; }
        public char KeyChar { get; private set; }
        public bool Handled { get; set; }
    }

    public class ToolDropdownEventArgs : ToolEventArgs
    {
        public ToolDropdownEventArgs(ToolBase tool) : base(tool) { }
    }

    public class BeforeToolDropdownEventArgs : ToolDropdownEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { }
        public bool Cancel { get; set; }
    }

    public class AfterToolEnterEditModeEventArgs : ToolEventArgs
    {
        public AfterToolEnterEditModeEventArgs(ToolBase tool) : base(tool) { }
    }

    public class AfterToolExitEditModeEventArgs : ToolEventArgs
    {
        public AfterToolExitEditModeEventArgs(ToolBase tool) : base(tool) { }
    }

    #endregion

    /// <summary>Something that holds tool instances (toolbar, menu, ribbon group, menu area...).</summary>
    internal interface IToolOwner
    {
        UltraToolbarsManager Manager { get; }
        void ToolsChanged();
    }

    #region UltraToolbarsManager

    /// <summary>
    /// Holds the shared tools and the toolbars, shows the toolbars as ToolStrips in dock areas of
    /// <see cref="DockWithinContainer"/>, the ribbon above them, and popup menus as context menus.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private int miUpdateCount;
        private bool mbDirty;
        private bool mbVisible = true;
        private Control moContainer;
        private readonly List<UltraToolbarsDockArea> moDockAreas = new List<UltraToolbarsDockArea>();
        private readonly Dictionary<string, ContextMenuStrip> moContextMenus = new Dictionary<string, ContextMenuStrip>();
        private Ribbon moRibbon;
        private MiniToolbar moMiniToolbar;

        public UltraToolbarsManager()
        {
            Tools = new RootToolsCollection(this);
            Toolbars = new UltraToolbarsCollection(this);
            OptionSets = new OptionSetCollection(this);
            ToolbarSettings = new ToolbarSettings();
            ImageSizeSmall = new Size(16, 16);
            ImageSizeLarge = new Size(32, 32);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #region Designer properties
        /// <summary>
        /// Apart from the image sizes and lists and UseLargeImagesOnToolbar, which Rebuild and
        /// ResolveImage read, these manager settings take effect nowhere in this file. Style,
        /// FormDisplayStyle, ToolTipDisplayStyle, RuntimeCustomizationOptions, ShowFullMenusDelay
        /// and LockToolbars are only stored, while in Infragistics they set the look, tooltips,
        /// customizing, menu timing and whether toolbars can be moved.
        /// </summary>
        public int DesignerFlags { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }
        public FormDisplayStyle FormDisplayStyle { get; set; }
        public ToolTipDisplayStyle ToolTipDisplayStyle { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public bool LockToolbars { get; set; }
        public bool UseLargeImagesOnToolbar { get; set; }
        public Size ImageSizeSmall { get; set; }
        public Size ImageSizeLarge { get; set; }
        public ImageList ImageListSmall { get; set; }
        public ImageList ImageListLarge { get; set; }
        public ToolbarSettings ToolbarSettings { get; private set; }
        #endregion

        public RootToolsCollection Tools { get; private set; }
        public UltraToolbarsCollection Toolbars { get; private set; }
        public OptionSetCollection OptionSets { get; private set; }

        public Ribbon Ribbon
        {
            get
            {
                if (moRibbon == null) moRibbon = new Ribbon(this);
                return moRibbon;
            }
        }

        public MiniToolbar MiniToolbar
        {
            get
            {
                if (moMiniToolbar == null) moMiniToolbar = new MiniToolbar(this);
                return moMiniToolbar;
            }
        }

        /// <summary>The control whose edges the toolbars dock to.</summary>
        public Control DockWithinContainer
        {
            get { return moContainer; }
            set { moContainer = value; Invalidate(); }
        }

        /// <summary>Shows or hides every toolbar and the ribbon.</summary>
        public bool Visible
        {
            get { return mbVisible; }
            set { mbVisible = value; Invalidate(); }
        }

        #region Events
        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        public event ToolDropdownEventHandler AfterToolCloseup;
        #endregion

        #region Updates
        public void BeginUpdate() { miUpdateCount++; }

        public void EndUpdate()
        {
            if (miUpdateCount > 0) miUpdateCount--;
            if (miUpdateCount == 0 && mbDirty) Invalidate();
        }

        void ISupportInitialize.BeginInit() { BeginUpdate(); }
        void ISupportInitialize.EndInit() { EndUpdate(); }

        /// <summary>Lays the toolbars and the ribbon out again, now or at the end of the update.</summary>
        internal void Invalidate()
        {
            if (miUpdateCount > 0)
            {
                mbDirty = true;
                return;
            }
            mbDirty = false;
            foreach (UltraToolbar loToolbar in Toolbars)
            {
                loToolbar.Rebuild();
            }
            if (moRibbon != null) moRibbon.Rebuild();
            Arrange();
        }

        internal bool IsUpdating { get { return miUpdateCount > 0; } }
        #endregion

        #region Dock areas
        internal void RegisterDockArea(UltraToolbarsDockArea poArea)
        {
            if (!moDockAreas.Contains(poArea)) moDockAreas.Add(poArea);
        }

        internal void UnregisterDockArea(UltraToolbarsDockArea poArea)
        {
            moDockAreas.Remove(poArea);
        }

        /// <summary>The dock area for a side, made in the container when the designer made none.</summary>
        internal UltraToolbarsDockArea GetDockArea(DockedPosition pePosition)
        {
            foreach (UltraToolbarsDockArea loArea in moDockAreas)
            {
                if (loArea.DockedPosition == pePosition && !loArea.IsDisposed) return loArea;
            }
            if (moContainer == null) return null;
            UltraToolbarsDockArea loNew = new UltraToolbarsDockArea();
            loNew.Name = "_Toolbars_Dock_Area_" + pePosition;
            loNew.DockedPosition = pePosition;
            loNew.ToolbarsManager = this;
            moContainer.Controls.Add(loNew);
            return loNew;
        }

        /// <summary>Puts each toolbar's strip into the dock area of its side and sizes the areas.</summary>
        internal void Arrange()
        {
            if (moRibbon != null && moRibbon.Visible && mbVisible)
            {
                UltraToolbarsDockArea loTop = GetDockArea(DockedPosition.Top);
                if (loTop != null) loTop.Place(moRibbon.Strips, true);
            }
            foreach (UltraToolbar loToolbar in Toolbars)
            {
                UltraToolbarsDockArea loArea = GetDockArea(loToolbar.DockedPosition);
                if (loArea != null) loArea.Place(new ToolStrip[] { loToolbar.Strip }, false);
            }
            foreach (UltraToolbarsDockArea loArea in moDockAreas.ToArray())
            {
                loArea.Arrange();
            }
        }
        #endregion

        #region Context menus
        /// <summary>
        /// Shows the popup menu tool with the given key as the context menu of a control; an empty
        /// key removes it.
        /// </summary>
        public void SetContextMenuUltra(Component component, string key)
        {
            Control loControl = component as Control;
            if (loControl == null) return;
            if (string.IsNullOrEmpty(key))
            {
                loControl.ContextMenuStrip = null;
                return;
            }
            ContextMenuStrip loMenu;
            if (!moContextMenus.TryGetValue(key, out loMenu))
            {
                loMenu = new ContextMenuStrip();
                loMenu.Name = key;
                string lsKey = key;
                ContextMenuStrip loThis = loMenu;
                loMenu.Opening += delegate(object sender, CancelEventArgs e)
                {
                    PopupMenuTool loPopup = Tools.Exists(lsKey) ? Tools[lsKey] as PopupMenuTool : null;
                    if (loPopup == null)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (RaiseBeforeToolDropdown(loPopup))
                    {
                        e.Cancel = true;
                        return;
                    }
                    loPopup.FillMenu(loThis.Items);
                    e.Cancel = loThis.Items.Count == 0;
                };
                loMenu.Closed += delegate
                {
                    if (Tools.Exists(lsKey)) RaiseAfterToolCloseup(Tools[lsKey]);
                };
                moContextMenus[key] = loMenu;
            }
            loControl.ContextMenuStrip = loMenu;
        }
        #endregion

        #region Raising events
        internal void RaiseToolClick(ToolBase poTool, ListToolItem poListItem)
        {
            ToolClickEventArgs loArgs = new ToolClickEventArgs(poTool, poListItem);
            poTool.Root.OnToolClick(poTool, loArgs);
            if (ToolClick != null) ToolClick(this, loArgs);
        }

        internal void RaiseToolValueChanged(ToolBase poTool)
        {
            ToolEventArgs loArgs = new ToolEventArgs(poTool);
            poTool.Root.OnToolValueChanged(poTool, loArgs);
            if (ToolValueChanged != null) ToolValueChanged(this, loArgs);
        }

        /// <summary>Raises BeforeToolDropdown; true when a handler cancels the drop-down.</summary>
        internal bool RaiseBeforeToolDropdown(ToolBase poTool)
        {
            BeforeToolDropdownEventArgs loArgs = new BeforeToolDropdownEventArgs(poTool);
            if (BeforeToolDropdown != null) BeforeToolDropdown(this, loArgs);
            return loArgs.Cancel;
        }

        internal void RaiseAfterToolCloseup(ToolBase poTool)
        {
            ToolDropdownEventArgs loArgs = new ToolDropdownEventArgs(poTool);
            poTool.Root.OnAfterToolCloseup(poTool, loArgs);
            if (AfterToolCloseup != null) AfterToolCloseup(this, loArgs);
        }

        /// <summary>An image from a tool appearance: an Image, or a key or index into the image lists.</summary>
        internal Image ResolveImage(object poImage, bool pbLarge)
        {
            if (poImage == null) return null;
            Image loImage = poImage as Image;
            if (loImage != null) return loImage;
            ImageList loList = pbLarge ? (ImageListLarge ?? ImageListSmall) : (ImageListSmall ?? ImageListLarge);
            if (loList == null) return null;
            if (poImage is string)
            {
                string lsKey = (string)poImage;
                return loList.Images.ContainsKey(lsKey) ? loList.Images[lsKey] : null;
            }
            if (poImage is int)
            {
                int liIndex = (int)poImage;
                return liIndex >= 0 && liIndex < loList.Images.Count ? loList.Images[liIndex] : null;
            }
            return null;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ContextMenuStrip loMenu in moContextMenus.Values) loMenu.Dispose();
                moContextMenus.Clear();
                if (moMiniToolbar != null) moMiniToolbar.DisposeDropDown();
            }
            base.Dispose(disposing);
        }
    }

    #endregion

    #region UltraToolbarsDockArea

    /// <summary>A side of the manager's container that holds the toolbars docked there.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        private DockedPosition mePosition;
        private UltraToolbarsManager moManager;
        private readonly List<ToolStrip> moStrips = new List<ToolStrip>();

        public UltraToolbarsDockArea()
        {
            Dock = DockStyle.Top;
        }

        public DockedPosition DockedPosition
        {
            get { return mePosition; }
            set
            {
                mePosition = value;
                switch (value)
                {
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                    default: Dock = DockStyle.Top; break;
                }
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return moManager; }
            set
            {
                if (moManager != null) moManager.UnregisterDockArea(this);
                moManager = value;
                if (moManager != null) moManager.RegisterDockArea(this);
            }
        }

        private bool IsVertical
        {
            get { return mePosition == DockedPosition.Left || mePosition == DockedPosition.Right; }
        }

        /// <summary>Takes the strips in (in order, before the others when first) if they are not here yet.</summary>
        internal void Place(IEnumerable<ToolStrip> poStrips, bool pbFirst)
        {
            int liIndex = 0;
            foreach (ToolStrip loStrip in poStrips)
            {
                if (!moStrips.Contains(loStrip))
                {
                    if (loStrip.Parent is UltraToolbarsDockArea)
                    {
                        ((UltraToolbarsDockArea)loStrip.Parent).Release(loStrip);
                    }
                    moStrips.Insert(pbFirst ? liIndex++ : moStrips.Count, loStrip);
                    loStrip.Dock = DockStyle.None;
                    // Sized by Arrange to the area, so that tools past its edge go to the overflow.
                    loStrip.AutoSize = false;
                    loStrip.LayoutStyle = IsVertical ? ToolStripLayoutStyle.VerticalStackWithOverflow
                                                     : ToolStripLayoutStyle.HorizontalStackWithOverflow;
                    Controls.Add(loStrip);
                }
            }
        }

        internal void Release(ToolStrip poStrip)
        {
            moStrips.Remove(poStrip);
            Controls.Remove(poStrip);
        }

        /// <summary>Stacks the visible strips and sizes the area to them.</summary>
        internal void Arrange()
        {
            moStrips.RemoveAll(s => s.IsDisposed || s.Parent != this);
            int liOffset = 0;
            foreach (ToolStrip loStrip in moStrips)
            {
                if (!loStrip.Visible) continue;
                Size loSize = loStrip.GetPreferredSize(Size.Empty);
                if (IsVertical)
                {
                    loStrip.SetBounds(liOffset, 0, loSize.Width, Height);
                    liOffset += loSize.Width;
                }
                else
                {
                    // Every horizontal strip gets the area's full width and a row of its own,
                    // whatever FillEntireRow says. Infragistics puts toolbars that do not fill
                    // their row side by side.
                    loStrip.SetBounds(0, liOffset, Width, loSize.Height);
                    liOffset += loSize.Height;
                }
            }
            if (IsVertical)
            {
                if (Width != liOffset) Width = liOffset;
            }
            else if (Height != liOffset)
            {
                Height = liOffset;
            }
        }

        /// <summary>
        /// Arrange skips strips that are not visible, and none is while the form is not yet shown:
        /// the toolbars painted before the form shows are stacked again when it does.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) Arrange();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            foreach (ToolStrip loStrip in moStrips)
            {
                if (IsVertical) loStrip.Height = Height; else loStrip.Width = Width;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && moManager != null) moManager.UnregisterDockArea(this);
            base.Dispose(disposing);
        }
    }

    #endregion

    #region Toolbars

    /// <summary>The Allow... and FillEntireRow settings of the manager and of a toolbar.</summary>
    public class ToolbarSettings
    {
        /// <summary>
        /// These settings are only stored. Nothing here lets the user customize, hide or redock a
        /// toolbar, which Infragistics allows as they permit.
        /// </summary>
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
    }

    /// <summary>A toolbar: a ToolStrip holding instances of the manager's tools.</summary>
    public class UltraToolbar : IToolOwner
    {
        private readonly UltraToolbarsManager moManager;
        private DockedPosition mePosition = DockedPosition.Top;
        private bool mbVisible = true;
        internal readonly ToolbarStrip Strip;

        internal UltraToolbar(UltraToolbarsManager poManager, string psKey)
        {
            moManager = poManager;
            Key = psKey;
            Settings = new ToolbarSettings();
            Tools = new ToolsCollection(this);
            Strip = new ToolbarStrip();
            Strip.Name = psKey;
            Strip.Text = psKey;
            // With the grip hidden, and no code here moving a strip, the user cannot drag a
            // toolbar to another side or float it as Infragistics allows.
            Strip.GripStyle = ToolStripGripStyle.Hidden;
        }

        public string Key { get; private set; }
        public ToolbarSettings Settings { get; private set; }
        public ToolsCollection Tools { get; private set; }

        public DockedPosition DockedPosition
        {
            get { return mePosition; }
            set { mePosition = value; moManager.Invalidate(); }
        }

        public bool Visible
        {
            get { return mbVisible; }
            set
            {
                mbVisible = value;
                Strip.Visible = mbVisible && moManager.Visible;
                moManager.Arrange();
            }
        }

        UltraToolbarsManager IToolOwner.Manager { get { return moManager; } }

        void IToolOwner.ToolsChanged()
        {
            if (moManager.IsUpdating)
            {
                moManager.Invalidate();
            }
            else
            {
                Rebuild();
                moManager.Arrange();
            }
        }

        /// <summary>Makes the strip's items again from the tool instances.</summary>
        internal void Rebuild()
        {
            Strip.SuspendLayout();
            Strip.ImageScalingSize = moManager.UseLargeImagesOnToolbar ? moManager.ImageSizeLarge : moManager.ImageSizeSmall;
            ToolBase.FillItems(Strip.Items, Tools, ToolPlace.Toolbar);
            Strip.Visible = mbVisible && moManager.Visible;
            Strip.ResumeLayout(true);
        }

        internal void Detach()
        {
            Tools.Clear();
            if (Strip.Parent != null) Strip.Parent.Controls.Remove(Strip);
            Strip.Dispose();
        }
    }

    /// <summary>A ToolStrip that gives the spare width to its spring tools and opens its overflow as wide as itself.</summary>
    internal class ToolbarStrip : ToolStrip
    {
        private bool mbSpringing;

        public ToolbarStrip()
        {
            OverflowButton.DropDownOpening += OverflowButton_DropDownOpening;
        }

        /// <summary>
        /// Mono lays the overflow out 200 wide, a tool or two a row, so that many tools (the ribbon's
        /// in a 1400 x 900 window) run past the screen's foot: its rows are wrapped at the strip's
        /// width (the screen's at most) instead, and it is sized to them.
        /// </summary>
        private void OverflowButton_DropDownOpening(object sender, EventArgs e)
        {
            ToolStripDropDown loOverflow = OverflowButton.DropDown;
            Padding loPadding = loOverflow.Padding;
            int liWidth = Math.Min(Math.Max(Width, 200), Screen.FromControl(this).WorkingArea.Width);
            int liX = loPadding.Left, liY = loPadding.Top, liRow = 0;
            foreach (ToolStripItem loItem in Items)
            {
                if (loItem.Placement != ToolStripItemPlacement.Overflow || !loItem.Available) continue;
                Size loSize = loItem.GetPreferredSize(Size.Empty) + loItem.Margin.Size;
                if (liX > loPadding.Left && liX + loSize.Width > liWidth - loPadding.Right)
                {
                    liX = loPadding.Left;
                    liY += liRow;
                    liRow = 0;
                }
                liX += loSize.Width;
                liRow = Math.Max(liRow, loSize.Height);
            }
            loOverflow.AutoSize = false;
            loOverflow.Size = new Size(liWidth, liY + liRow + loPadding.Bottom);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!mbSpringing && LayoutStyle == ToolStripLayoutStyle.HorizontalStackWithOverflow)
            {
                mbSpringing = true;
                try
                {
                    List<ToolStripItem> loSprings = new List<ToolStripItem>();
                    int liUsed = Padding.Horizontal;
                    foreach (ToolStripItem loItem in Items)
                    {
                        if (!loItem.Available) continue;
                        ToolBase loTool = loItem.Tag as ToolBase;
                        if (loTool != null && loTool.InstanceProps.Spring == DefaultableBoolean.True)
                        {
                            loSprings.Add(loItem);
                            liUsed += loItem.Margin.Horizontal;
                        }
                        else
                        {
                            liUsed += loItem.Width + loItem.Margin.Horizontal;
                        }
                    }
                    if (loSprings.Count > 0)
                    {
                        int liEach = Math.Max(20, (DisplayRectangle.Width - liUsed) / loSprings.Count - 1);
                        foreach (ToolStripItem loItem in loSprings)
                        {
                            loItem.AutoSize = false;
                            loItem.Width = liEach;
                        }
                    }
                }
                finally { mbSpringing = false; }
            }
            // Mono's layout hands a tool back from the overflow after placing it, and the overflow,
            // laid out as the tool leaves it, moved it to its old place there (over the first tools):
            // the overflow is laid out once, when its own tools are known.
            OverflowButton.DropDown.SuspendLayout();
            base.OnLayout(e);
            OverflowButton.DropDown.ResumeLayout();
        }
    }

    public class UltraToolbarsCollection : IEnumerable<UltraToolbar>
    {
        private readonly UltraToolbarsManager moManager;
        private readonly List<UltraToolbar> moList = new List<UltraToolbar>();

        internal UltraToolbarsCollection(UltraToolbarsManager poManager) { moManager = poManager; }

        public int Count { get { return moList.Count; } }

        public UltraToolbar this[int index] { get { return moList[index]; } }

        public UltraToolbar this[string key]
        {
            get
            {
                UltraToolbar loToolbar = moList.Find(t => t.Key == key);
                if (loToolbar == null) throw new KeyNotFoundException("No toolbar with key '" + key + "'.");
                return loToolbar;
            }
        }

        public bool Exists(string key) { return moList.Exists(t => t.Key == key); }

        public UltraToolbar AddToolbar(string key)
        {
            if (Exists(key)) throw new ArgumentException("A toolbar with key '" + key + "' already exists.");
            UltraToolbar loToolbar = new UltraToolbar(moManager, key);
            moList.Add(loToolbar);
            moManager.Invalidate();
            return loToolbar;
        }

        public void Remove(UltraToolbar toolbar)
        {
            if (moList.Remove(toolbar))
            {
                toolbar.Detach();
                moManager.Arrange();
            }
        }

        public void Clear()
        {
            foreach (UltraToolbar loToolbar in moList.ToArray()) Remove(loToolbar);
        }

        public IEnumerator<UltraToolbar> GetEnumerator() { return moList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    #endregion

    #region Tool collections

    /// <summary>Tools found by key or position; the base of the root and instance collections.</summary>
    public abstract class ToolsCollectionBase : IEnumerable<ToolBase>
    {
        internal readonly List<ToolBase> List = new List<ToolBase>();

        public int Count { get { return List.Count; } }

        public ToolBase this[int index] { get { return List[index]; } }

        public ToolBase this[string key]
        {
            get
            {
                ToolBase loTool = List.Find(t => t.Key == key);
                if (loTool == null) throw new KeyNotFoundException("No tool with key '" + key + "'.");
                return loTool;
            }
        }

        public bool Exists(string key) { return List.Exists(t => t.Key == key); }

        public abstract void Remove(ToolBase tool);

        public void Clear()
        {
            foreach (ToolBase loTool in List.ToArray()) Remove(loTool);
        }

        public IEnumerator<ToolBase> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The manager's shared tools; toolbars and menus hold instances of them.</summary>
    public class RootToolsCollection : ToolsCollectionBase
    {
        private readonly UltraToolbarsManager moManager;

        internal RootToolsCollection(UltraToolbarsManager poManager) { moManager = poManager; }

        public void Add(ToolBase tool)
        {
            if (tool == null) throw new ArgumentNullException("tool");
            if (Exists(tool.Key)) throw new ArgumentException("A tool with key '" + tool.Key + "' already exists.");
            tool.Manager = moManager;
            List.Add(tool);
        }

        /// <summary>Removes a shared tool and every instance of it.</summary>
        public override void Remove(ToolBase tool)
        {
            if (tool == null) return;
            ToolBase loRoot = tool.Root;
            if (!List.Remove(loRoot)) return;
            foreach (ToolBase loInstance in loRoot.Instances.ToArray())
            {
                if (loInstance.OwnerCollection != null) loInstance.OwnerCollection.Remove(loInstance);
            }
            foreach (OptionSet loSet in moManager.OptionSets) loSet.Tools.List.Remove(loRoot);
            loRoot.Manager = null;
        }
    }

    /// <summary>The tools of a toolbar, menu, ribbon group or menu area: instances of shared tools.</summary>
    public class ToolsCollection : ToolsCollectionBase
    {
        internal readonly IToolOwner Owner;

        internal ToolsCollection(IToolOwner poOwner) { Owner = poOwner; }

        /// <summary>Adds an instance of the manager's tool with this key and returns it.</summary>
        public ToolBase AddTool(string key)
        {
            UltraToolbarsManager loManager = Owner.Manager;
            if (loManager == null || !loManager.Tools.Exists(key))
            {
                throw new ArgumentException("The manager has no tool with key '" + key + "'.");
            }
            ToolBase loRoot = loManager.Tools[key];
            if (Owner is OptionSet)
            {
                // An option set groups the shared state buttons themselves.
                if (!List.Contains(loRoot)) List.Add(loRoot);
                loRoot.OptionSet = (OptionSet)Owner;
                return loRoot;
            }
            ToolBase loInstance = loRoot.CreateInstance(this);
            List.Add(loInstance);
            Owner.ToolsChanged();
            return loInstance;
        }

        public override void Remove(ToolBase tool)
        {
            if (tool == null || !List.Remove(tool)) return;
            if (Owner is OptionSet)
            {
                if (tool.OptionSet == Owner) tool.OptionSet = null;
                return;
            }
            tool.Detach();
            Owner.ToolsChanged();
        }
    }

    #endregion

    #region Option sets

    /// <summary>A group of state buttons of which at most one is checked.</summary>
    public class OptionSet : IToolOwner
    {
        public OptionSet(string key)
        {
            Key = key;
            Tools = new ToolsCollection(this);
        }

        public string Key { get; private set; }
        public bool AllowAllUp { get; set; }
        public ToolsCollection Tools { get; private set; }

        internal UltraToolbarsManager Manager { get; set; }

        UltraToolbarsManager IToolOwner.Manager { get { return Manager; } }
        void IToolOwner.ToolsChanged() { }
    }

    public class OptionSetCollection : IEnumerable<OptionSet>
    {
        private readonly UltraToolbarsManager moManager;
        private readonly List<OptionSet> moList = new List<OptionSet>();

        internal OptionSetCollection(UltraToolbarsManager poManager) { moManager = poManager; }

        public int Count { get { return moList.Count; } }

        public OptionSet this[int index] { get { return moList[index]; } }

        public OptionSet this[string key]
        {
            get
            {
                OptionSet loSet = moList.Find(s => s.Key == key);
                if (loSet == null) throw new KeyNotFoundException("No option set with key '" + key + "'.");
                return loSet;
            }
        }

        public bool Exists(string key) { return moList.Exists(s => s.Key == key); }

        public int Add(OptionSet optionSet)
        {
            if (Exists(optionSet.Key)) throw new ArgumentException("An option set with key '" + optionSet.Key + "' already exists.");
            optionSet.Manager = moManager;
            moList.Add(optionSet);
            return moList.Count - 1;
        }

        /// <summary>Adds a new option set with this key; returns its index.</summary>
        public int Add(bool allowAllUp, string key)
        {
            OptionSet loSet = new OptionSet(key);
            loSet.AllowAllUp = allowAllUp;
            return Add(loSet);
        }

        public IEnumerator<OptionSet> GetEnumerator() { return moList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    #endregion
}
