// Stand-in for the Infragistics UltraWinToolbars tools (button, state button, label, text box, combo box,
// font list, popup menu, popup color picker, control container) and their shared and instance
// properties. Written from the project's callers on WinForms ToolStrip items: a shared tool lives in
// the manager's Tools, each toolbar, menu or ribbon group holds an instance of it shown as one item.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Where a tool instance is shown; decides the kind of item and its image.</summary>
    internal enum ToolPlace { Toolbar, Menu, Ribbon }

    #region Tool properties

    /// <summary>The appearance a tool uses for its small or large image.</summary>
    public class ToolAppearances
    {
        private readonly ToolBase moTool;
        private Appearance moAppearance;

        internal ToolAppearances(ToolBase poTool) { moTool = poTool; }

        public Appearance Appearance
        {
            get
            {
                if (moAppearance == null) Appearance = new Appearance();
                return moAppearance;
            }
            set
            {
                if (moAppearance != null) moAppearance.Changed -= Appearance_Changed;
                moAppearance = value;
                if (moAppearance != null) moAppearance.Changed += Appearance_Changed;
                moTool.Sync();
            }
        }

        private void Appearance_Changed(object sender, EventArgs e) { moTool.Sync(); }

        internal Appearance Peek { get { return moAppearance; } }
    }

    /// <summary>Properties shared by every instance of a tool.</summary>
    public class ToolSharedProps
    {
        private readonly ToolBase moTool;
        private string msCaption;
        private bool mbEnabled = true;
        private bool mbVisible = true;
        private string msToolTipText;
        private string msToolTipTitle;
        private string msToolTipTextFormatted;
        private int miWidth;
        private ToolDisplayStyle meDisplayStyle;

        internal ToolSharedProps(ToolBase poTool)
        {
            moTool = poTool;
            AppearancesSmall = new ToolAppearances(poTool);
            AppearancesLarge = new ToolAppearances(poTool);
        }

        public string Caption { get { return msCaption; } set { msCaption = value; moTool.Sync(); } }
        public bool Enabled { get { return mbEnabled; } set { mbEnabled = value; moTool.Sync(); } }
        public bool Visible { get { return mbVisible; } set { mbVisible = value; moTool.Sync(); } }
        public string ToolTipText { get { return msToolTipText; } set { msToolTipText = value; moTool.Sync(); } }
        public string ToolTipTitle { get { return msToolTipTitle; } set { msToolTipTitle = value; moTool.Sync(); } }
        public string ToolTipTextFormatted { get { return msToolTipTextFormatted; } set { msToolTipTextFormatted = value; moTool.Sync(); } }
        public int Width { get { return miWidth; } set { miWidth = value; moTool.Sync(); } }
        public ToolDisplayStyle DisplayStyle { get { return meDisplayStyle; } set { meDisplayStyle = value; moTool.Sync(); } }
        public object Tag { get; set; }
        public ToolAppearances AppearancesSmall { get; private set; }
        public ToolAppearances AppearancesLarge { get; private set; }
        /// <summary>The tool's instances on toolbars, menus and groups.</summary>
        public IList<ToolBase> ToolInstances { get { return moTool.Instances.AsReadOnly(); } }
    }

    /// <summary>Properties of one instance of a tool (on one toolbar, menu or group).</summary>
    public class ToolInstanceProps
    {
        private readonly ToolBase moTool;
        private string msCaption;
        private DefaultableBoolean meVisible;
        private bool mbIsFirstInGroup;
        private DefaultableBoolean meSpring;
        private ToolDisplayStyle meDisplayStyle;
        private RibbonToolSize mePreferredSize;

        internal ToolInstanceProps(ToolBase poTool)
        {
            moTool = poTool;
            AppearancesSmall = new ToolAppearances(poTool);
        }

        public string Caption { get { return msCaption; } set { msCaption = value; moTool.SyncItem(); } }
        public DefaultableBoolean Visible { get { return meVisible; } set { meVisible = value; moTool.SyncItem(); } }
        public bool IsFirstInGroup { get { return mbIsFirstInGroup; } set { mbIsFirstInGroup = value; moTool.SyncItem(); } }
        public DefaultableBoolean Spring { get { return meSpring; } set { meSpring = value; moTool.SyncItem(); } }
        public ToolDisplayStyle DisplayStyle { get { return meDisplayStyle; } set { meDisplayStyle = value; moTool.SyncItem(); } }
        public RibbonToolSize PreferredSizeOnRibbon { get { return mePreferredSize; } set { mePreferredSize = value; moTool.SyncItem(); } }
        /// <summary>
        /// This stub only stores ButtonGroup and changes nothing shown. In Infragistics, tools in a
        /// ribbon group that share a ButtonGroup are drawn together as one button group.
        /// </summary>
        public string ButtonGroup { get; set; }
        public object Tag { get; set; }
        public ToolAppearances AppearancesSmall { get; private set; }
    }

    #endregion

    #region ToolBase

    /// <summary>
    /// A tool. The one in the manager's Tools is the shared (root) tool; AddTool on a toolbar, menu
    /// or group makes an instance that shares the root's properties, state and events.
    /// </summary>
    public abstract class ToolBase
    {
        private UltraToolbarsManager moManager;
        private ToolSharedProps moSharedProps;
        private OptionSet moOptionSet;
        private Color mcAppliedFore = Color.Empty;
        private bool mbAppliedBold;

        internal ToolBase Root;
        internal List<ToolBase> Instances;
        internal ToolsCollection OwnerCollection;
        internal ToolStripItem Item;
        internal ToolStripSeparator Separator;
        internal ToolPlace Place;

        private ToolClickEventHandler mdToolClick;
        private ToolEventHandler mdToolValueChanged;
        private ToolKeyEventHandler mdToolKeyDown;
        private ToolKeyPressEventHandler mdToolKeyPress;
        private ToolDropdownEventHandler mdAfterToolCloseup;
        private AfterToolEnterEditModeEventHandler mdAfterToolEnterEditMode;
        private AfterToolExitEditModeEventHandler mdAfterToolExitEditMode;

        protected ToolBase(string key)
        {
            Key = key;
            Root = this;
            Instances = new List<ToolBase>();
            moSharedProps = new ToolSharedProps(this);
            InstanceProps = new ToolInstanceProps(this);
        }

        public string Key { get; private set; }
        public ToolSharedProps SharedProps { get { return Root.moSharedProps; } }
        public ToolInstanceProps InstanceProps { get; private set; }

        internal UltraToolbarsManager Manager
        {
            get { return Root.moManager; }
            set { Root.moManager = value; }
        }

        internal OptionSet OptionSet
        {
            get { return Root.moOptionSet; }
            set { Root.moOptionSet = value; }
        }

        #region Owners
        private IToolOwner Owner { get { return OwnerCollection == null ? null : OwnerCollection.Owner; } }

        public bool OwnerIsMenu { get { return Owner is PopupMenuTool; } }
        public bool OwnerIsToolbar { get { return Owner is UltraToolbar; } }
        public bool OwnerIsRibbonGroup { get { return Owner is RibbonGroup; } }
        public PopupMenuTool OwningMenu { get { return Owner as PopupMenuTool; } }
        public UltraToolbar OwningToolbar { get { return Owner as UltraToolbar; } }
        public RibbonGroup OwningRibbonGroup { get { return Owner as RibbonGroup; } }
        #endregion

        #region Events (kept on the shared tool, raised with the acting instance as sender)
        public event ToolClickEventHandler ToolClick { add { Root.mdToolClick += value; } remove { Root.mdToolClick -= value; } }
        public event ToolEventHandler ToolValueChanged { add { Root.mdToolValueChanged += value; } remove { Root.mdToolValueChanged -= value; } }
        public event ToolKeyEventHandler ToolKeyDown { add { Root.mdToolKeyDown += value; } remove { Root.mdToolKeyDown -= value; } }
        public event ToolKeyPressEventHandler ToolKeyPress { add { Root.mdToolKeyPress += value; } remove { Root.mdToolKeyPress -= value; } }
        public event ToolDropdownEventHandler AfterToolCloseup { add { Root.mdAfterToolCloseup += value; } remove { Root.mdAfterToolCloseup -= value; } }
        public event AfterToolEnterEditModeEventHandler AfterToolEnterEditMode { add { Root.mdAfterToolEnterEditMode += value; } remove { Root.mdAfterToolEnterEditMode -= value; } }
        public event AfterToolExitEditModeEventHandler AfterToolExitEditMode { add { Root.mdAfterToolExitEditMode += value; } remove { Root.mdAfterToolExitEditMode -= value; } }

        internal void OnToolClick(ToolBase poSender, ToolClickEventArgs e) { if (mdToolClick != null) mdToolClick(poSender, e); }
        internal void OnToolValueChanged(ToolBase poSender, ToolEventArgs e) { if (mdToolValueChanged != null) mdToolValueChanged(poSender, e); }
        internal void OnAfterToolCloseup(ToolBase poSender, ToolDropdownEventArgs e) { if (mdAfterToolCloseup != null) mdAfterToolCloseup(poSender, e); }

        /// <summary>Hooks the key and edit-mode events of a hosted text or combo box to this instance.</summary>
        internal void HookEditEvents(Control poControl)
        {
            poControl.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                ToolKeyEventArgs loArgs = new ToolKeyEventArgs(this, e.KeyData);
                if (Root.mdToolKeyDown != null) Root.mdToolKeyDown(this, loArgs);
                if (loArgs.Handled) e.Handled = true;
            };
            poControl.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                ToolKeyPressEventArgs loArgs = new ToolKeyPressEventArgs(this, e.KeyChar);
                if (Root.mdToolKeyPress != null) Root.mdToolKeyPress(this, loArgs);
                if (loArgs.Handled) e.Handled = true;
            };
            poControl.Enter += delegate
            {
                if (Root.mdAfterToolEnterEditMode != null) Root.mdAfterToolEnterEditMode(this, new AfterToolEnterEditModeEventArgs(this));
            };
            poControl.Leave += delegate
            {
                if (Root.mdAfterToolExitEditMode != null) Root.mdAfterToolExitEditMode(this, new AfterToolExitEditModeEventArgs(this));
            };
        }
        #endregion

        #region Instances and items
        internal ToolBase CreateInstance(ToolsCollection poCollection)
        {
            ToolBase loInstance = (ToolBase)MemberwiseClone();
            loInstance.Root = Root;
            loInstance.Instances = null;
            loInstance.InstanceProps = new ToolInstanceProps(loInstance);
            loInstance.OwnerCollection = poCollection;
            loInstance.Item = null;
            loInstance.Separator = null;
            loInstance.mcAppliedFore = Color.Empty;
            loInstance.mbAppliedBold = false;
            Root.Instances.Add(loInstance);
            return loInstance;
        }

        internal void Detach()
        {
            if (Root.Instances != null) Root.Instances.Remove(this);
            OwnerCollection = null;
            Item = null;
            Separator = null;
        }

        /// <summary>Makes the items of a strip or menu from a collection of tool instances.</summary>
        internal static void FillItems(ToolStripItemCollection poItems, ToolsCollection poTools, ToolPlace pePlace)
        {
            ClearItems(poItems);
            AppendItems(poItems, poTools, pePlace, ToolStripItemAlignment.Left);
        }

        internal static void ClearItems(ToolStripItemCollection poItems)
        {
            ToolStripItem[] laOld = new ToolStripItem[poItems.Count];
            poItems.CopyTo(laOld, 0);
            poItems.Clear();
            foreach (ToolStripItem loOld in laOld) loOld.Dispose();
        }

        internal static void AppendItems(ToolStripItemCollection poItems, ToolsCollection poTools, ToolPlace pePlace,
                                         ToolStripItemAlignment peAlignment)
        {
            bool lbFirst = true;
            foreach (ToolBase loTool in poTools)
            {
                loTool.Place = pePlace;
                loTool.Separator = null;
                if (!lbFirst)
                {
                    loTool.Separator = new ToolStripSeparator();
                    loTool.Separator.Alignment = peAlignment;
                    poItems.Add(loTool.Separator);
                }
                lbFirst = false;
                ToolStripItem loItem = loTool.CreateItem(pePlace);
                loItem.Name = loTool.Key;
                loItem.Tag = loTool;
                loItem.Alignment = peAlignment;
                loTool.Item = loItem;
                poItems.Add(loItem);
                loTool.SyncItem();
            }
        }

        /// <summary>The item that shows this instance; a button (or menu item) unless overridden.</summary>
        internal virtual ToolStripItem CreateItem(ToolPlace pePlace)
        {
            ToolStripItem loItem = pePlace == ToolPlace.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            loItem.Click += delegate
            {
                // A button in a strip's overflow closes it first, as a menu closes before its command runs.
                ToolStripDropDown loOverflow = loItem.IsOnOverflow ? loItem.GetCurrentParent() as ToolStripDropDown : null;
                if (loOverflow != null) loOverflow.Close();
                OnItemClick();
            };
            return loItem;
        }

        internal virtual void OnItemClick()
        {
            if (Manager != null) Manager.RaiseToolClick(this, null);
        }

        /// <summary>Shows the shared state on every instance's item.</summary>
        internal void Sync()
        {
            if (Root.Instances == null) return;
            foreach (ToolBase loInstance in Root.Instances.ToArray()) loInstance.SyncItem();
        }

        internal string Caption
        {
            get { return InstanceProps.Caption ?? SharedProps.Caption ?? string.Empty; }
        }

        internal bool IsLargeOnRibbon
        {
            get { return Place == ToolPlace.Ribbon && InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large; }
        }

        internal Image GetImage()
        {
            UltraToolbarsManager loManager = Manager;
            if (loManager == null) return null;
            bool lbLarge = IsLargeOnRibbon || (Place == ToolPlace.Toolbar && loManager.UseLargeImagesOnToolbar);
            Appearance loInstance = InstanceProps.AppearancesSmall.Peek;
            if (loInstance != null && loInstance.Image != null) return loManager.ResolveImage(loInstance.Image, lbLarge);
            Appearance loShared = (lbLarge ? SharedProps.AppearancesLarge : SharedProps.AppearancesSmall).Peek;
            if (loShared == null || loShared.Image == null)
            {
                loShared = (lbLarge ? SharedProps.AppearancesSmall : SharedProps.AppearancesLarge).Peek;
            }
            return loShared == null ? null : loManager.ResolveImage(loShared.Image, lbLarge);
        }

        internal virtual void SyncItem()
        {
            ToolStripItem loItem = Item;
            if (loItem == null) return;
            bool lbVisible = SharedProps.Visible && InstanceProps.Visible != DefaultableBoolean.False;
            loItem.Available = lbVisible;
            if (Separator != null) Separator.Available = lbVisible && InstanceProps.IsFirstInGroup;
            loItem.Enabled = SharedProps.Enabled;
            loItem.ToolTipText = ToolTip();
            if (!(loItem is ToolStripControlHost))
            {
                loItem.Text = Caption;
                Image loImage = GetImage();
                loItem.Image = loImage;
                ToolDisplayStyle leStyle = InstanceProps.DisplayStyle != ToolDisplayStyle.Default ? InstanceProps.DisplayStyle : SharedProps.DisplayStyle;
                if (leStyle == ToolDisplayStyle.TextOnlyAlways || loImage == null)
                {
                    loItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }
                else if (leStyle == ToolDisplayStyle.ImageAndText || Place != ToolPlace.Toolbar)
                {
                    loItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    loItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
                if (IsLargeOnRibbon)
                {
                    loItem.TextImageRelation = TextImageRelation.ImageAboveText;
                    loItem.ImageScaling = ToolStripItemImageScaling.None;
                }
            }
            if (InstanceProps.Spring != DefaultableBoolean.True && !loItem.AutoSize && !(loItem is ToolStripControlHost))
            {
                loItem.AutoSize = true;
            }
            SyncAppearance(loItem);
            if (loItem.Owner != null) loItem.Owner.PerformLayout();
        }

        /// <summary>Shows the fore colour, boldness and alignment of the tool's appearances.</summary>
        internal void SyncAppearance(ToolStripItem poItem)
        {
            Appearance loInstance = InstanceProps.AppearancesSmall.Peek;
            Appearance loShared = SharedProps.AppearancesSmall.Peek;
            Color lcFore = Color.Empty;
            if (loInstance != null && !loInstance.ForeColor.IsEmpty) lcFore = loInstance.ForeColor;
            else if (loShared != null && !loShared.ForeColor.IsEmpty) lcFore = loShared.ForeColor;
            if (lcFore != mcAppliedFore)
            {
                mcAppliedFore = lcFore;
                if (lcFore.IsEmpty) poItem.ResetForeColor(); else poItem.ForeColor = lcFore;
            }
            bool lbBold = (loInstance != null && loInstance.FontData.Bold == DefaultableBoolean.True)
                       || (loShared != null && loShared.FontData.Bold == DefaultableBoolean.True);
            if (lbBold != mbAppliedBold)
            {
                mbAppliedBold = lbBold;
                poItem.Font = new Font(poItem.Font, lbBold ? FontStyle.Bold : FontStyle.Regular);
            }
            Appearance loAlign = (loInstance != null && loInstance.TextHAlign != default(HAlign)) ? loInstance : loShared;
            if (loAlign != null)
            {
                ToolStripTextBox loBox = poItem as ToolStripTextBox;
                if (loAlign.TextHAlign == HAlign.Left)
                {
                    if (loBox != null) loBox.TextBox.TextAlign = HorizontalAlignment.Left; else poItem.TextAlign = ContentAlignment.MiddleLeft;
                }
                else if (loAlign.TextHAlign == HAlign.Center)
                {
                    if (loBox != null) loBox.TextBox.TextAlign = HorizontalAlignment.Center; else poItem.TextAlign = ContentAlignment.MiddleCenter;
                }
            }
        }

        private string ToolTip()
        {
            string lsText = SharedProps.ToolTipText;
            // This stub shows a formatted tooltip as plain text: tags are dropped, only line
            // breaks are kept, and the title becomes its first line. Infragistics instead renders
            // the markup's formatting and shows the title as a separate heading.
            if (string.IsNullOrEmpty(lsText) && !string.IsNullOrEmpty(SharedProps.ToolTipTextFormatted))
            {
                // The formatted text is markup; its line breaks and plain text are shown.
                lsText = Regex.Replace(SharedProps.ToolTipTextFormatted, "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
                lsText = Regex.Replace(lsText, "<[^>]*>", string.Empty).Replace("&nbsp;", " ");
            }
            if (!string.IsNullOrEmpty(SharedProps.ToolTipTitle))
            {
                lsText = string.IsNullOrEmpty(lsText) ? SharedProps.ToolTipTitle : SharedProps.ToolTipTitle + Environment.NewLine + lsText;
            }
            return lsText ?? string.Empty;
        }

        /// <summary>
        /// Sets the width of a hosted control from SharedProps.Width. Mono's strip layout sizes a
        /// hosted control by its preferred size (a text box's: its text's), so the width is also
        /// its least and most.
        /// </summary>
        internal void SyncWidth(ToolStripControlHost poHost)
        {
            if (SharedProps.Width > 0 && poHost.Width != SharedProps.Width)
            {
                poHost.AutoSize = false;
                poHost.Control.MinimumSize = new Size(SharedProps.Width, 0);
                poHost.Control.MaximumSize = new Size(SharedProps.Width, 0);
                poHost.Width = SharedProps.Width;
            }
        }
        #endregion
    }

    #endregion

    #region Tools

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class ControlContainerTool : ToolBase
    {
        /// <summary>
        /// This stub hosts no control. With no CreateItem override, the tool is shown as a plain
        /// button (a menu item in menus) that raises ToolClick. The Infragistics
        /// ControlContainerTool instead places a hosted control on the toolbar.
        /// </summary>
        public ControlContainerTool(string key) : base(key) { }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }

        internal override ToolStripItem CreateItem(ToolPlace pePlace)
        {
            // a label (a caption, a header) raises no ToolClick
            return new ToolStripLabel();
        }
    }

    /// <summary>A button that stays pressed; in an option set, checking it unchecks the others.</summary>
    public class StateButtonTool : ToolBase
    {
        private bool mbChecked;

        public StateButtonTool(string key) : base(key) { }

        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        public bool Checked
        {
            get { return ((StateButtonTool)Root).mbChecked; }
            set
            {
                StateButtonTool loRoot = (StateButtonTool)Root;
                loRoot.mbChecked = value;
                if (value && OptionSet != null)
                {
                    foreach (ToolBase loOther in OptionSet.Tools)
                    {
                        StateButtonTool loButton = loOther as StateButtonTool;
                        if (loButton != null && loButton.Root != loRoot && loButton.Checked)
                        {
                            ((StateButtonTool)loButton.Root).mbChecked = false;
                            loButton.Sync();
                        }
                    }
                }
                Sync();
            }
        }

        internal override void OnItemClick()
        {
            bool lbChecked = !Checked;
            if (!lbChecked && OptionSet != null && !OptionSet.AllowAllUp) lbChecked = true;
            Checked = lbChecked;
            base.OnItemClick();
        }

        internal override void SyncItem()
        {
            base.SyncItem();
            ToolStripButton loButton = Item as ToolStripButton;
            if (loButton != null) loButton.Checked = Checked;
            ToolStripMenuItem loMenuItem = Item as ToolStripMenuItem;
            if (loMenuItem != null)
            {
                loMenuItem.Checked = Checked;
                if (((StateButtonTool)Root).MenuDisplayStyle != StateButtonMenuDisplayStyle.DisplayToolImage) loMenuItem.Image = null;
            }
        }
    }

    /// <summary>A text box on a toolbar.</summary>
    public class TextBoxTool : ToolBase
    {
        private string msText = string.Empty;
        private bool mbSetting;

        public TextBoxTool(string key) : base(key) { }

        public string Text
        {
            get { return ((TextBoxTool)Root).msText; }
            set
            {
                ((TextBoxTool)Root).msText = value ?? string.Empty;
                Sync();
            }
        }

        internal override ToolStripItem CreateItem(ToolPlace pePlace)
        {
            ToolStripTextBox loBox = new ToolStripTextBox();
            loBox.TextChanged += delegate
            {
                TextBoxTool loRoot = (TextBoxTool)Root;
                if (loRoot.mbSetting || loBox.Text == loRoot.msText) return;
                loRoot.msText = loBox.Text;
                if (Manager != null) Manager.RaiseToolValueChanged(this);
            };
            HookEditEvents(loBox.TextBox);
            return loBox;
        }

        internal override void SyncItem()
        {
            base.SyncItem();
            ToolStripTextBox loBox = Item as ToolStripTextBox;
            if (loBox == null) return;
            SyncWidth(loBox);
            TextBoxTool loRoot = (TextBoxTool)Root;
            if (loBox.Text != loRoot.msText)
            {
                loRoot.mbSetting = true;
                try { loBox.Text = loRoot.msText; }
                finally { loRoot.mbSetting = false; }
            }
        }
    }

    /// <summary>A combo box on a toolbar, listing a value list.</summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList moValueList;
        private object moValue;
        private bool mbSetting;

        public ComboBoxTool(string key) : base(key) { }

        public DropDownStyle DropDownStyle { get; set; }

        public ValueList ValueList
        {
            get
            {
                ComboBoxTool loRoot = (ComboBoxTool)Root;
                if (loRoot.moValueList == null) loRoot.moValueList = new ValueList();
                return loRoot.moValueList;
            }
            set { ((ComboBoxTool)Root).moValueList = value; Sync(); }
        }

        public object Value
        {
            get { return ((ComboBoxTool)Root).moValue; }
            set { ((ComboBoxTool)Root).moValue = value; Sync(); }
        }

        public int SelectedIndex
        {
            get
            {
                var loItems = ValueList.ValueListItems;
                for (int i = 0; i < loItems.Count; i++)
                {
                    if (object.Equals(loItems[i].DataValue, Value)) return i;
                }
                return -1;
            }
            set
            {
                var loItems = ValueList.ValueListItems;
                Value = value >= 0 && value < loItems.Count ? loItems[value].DataValue : null;
            }
        }

        /// <summary>A value list item in the combo, shown by its display text.</summary>
        private class Entry
        {
            internal readonly ValueListItem Item;
            internal Entry(ValueListItem poItem) { Item = poItem; }
            public override string ToString() { return Item.DisplayText ?? Convert.ToString(Item.DataValue); }
        }

        internal virtual void FillValueList() { }

        internal override ToolStripItem CreateItem(ToolPlace pePlace)
        {
            FillValueList();
            ToolStripComboBox loCombo = new ToolStripComboBox();
            loCombo.DropDownStyle = ((ComboBoxTool)Root).DropDownStyle == DropDownStyle.DropDownList
                                  ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            loCombo.SelectedIndexChanged += delegate
            {
                ComboBoxTool loRoot = (ComboBoxTool)Root;
                Entry loEntry = loCombo.SelectedItem as Entry;
                if (loRoot.mbSetting || loEntry == null) return;
                loRoot.moValue = loEntry.Item.DataValue;
                if (Manager == null) return;
                Manager.RaiseToolValueChanged(this);
                Manager.RaiseToolClick(this, new ListToolItem(loEntry.Item.DataValue, loEntry.ToString()));
            };
            loCombo.TextUpdate += delegate
            {
                ComboBoxTool loRoot = (ComboBoxTool)Root;
                if (loRoot.mbSetting) return;
                loRoot.moValue = loCombo.Text;
                if (Manager != null) Manager.RaiseToolValueChanged(this);
            };
            loCombo.DropDown += delegate { FillCombo(loCombo); };
            loCombo.DropDownClosed += delegate { if (Manager != null) Manager.RaiseAfterToolCloseup(this); };
            HookEditEvents(loCombo.ComboBox);
            return loCombo;
        }

        /// <summary>Shows the value list and the value in the combo, changing only what differs.</summary>
        private void FillCombo(ToolStripComboBox poCombo)
        {
            ComboBoxTool loRoot = (ComboBoxTool)Root;
            loRoot.mbSetting = true;
            try
            {
                var loItems = ValueList.ValueListItems;
                bool lbSame = poCombo.Items.Count == loItems.Count;
                for (int i = 0; lbSame && i < loItems.Count; i++)
                {
                    lbSame = ((Entry)poCombo.Items[i]).Item == loItems[i];
                }
                if (!lbSame)
                {
                    poCombo.Items.Clear();
                    for (int i = 0; i < loItems.Count; i++) poCombo.Items.Add(new Entry(loItems[i]));
                }
                int liIndex = SelectedIndex;
                if (liIndex >= 0)
                {
                    if (poCombo.SelectedIndex != liIndex) poCombo.SelectedIndex = liIndex;
                }
                else if (poCombo.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    string lsText = Convert.ToString(Value);
                    if (poCombo.Text != lsText) poCombo.Text = lsText;
                }
            }
            finally { loRoot.mbSetting = false; }
        }

        internal override void SyncItem()
        {
            base.SyncItem();
            ToolStripComboBox loCombo = Item as ToolStripComboBox;
            if (loCombo == null) return;
            SyncWidth(loCombo);
            if (!loCombo.DroppedDown) FillCombo(loCombo);
        }
    }

    /// <summary>A combo box tool listing the installed font families.</summary>
    public class FontListTool : ComboBoxTool
    {
        public FontListTool(string key) : base(key) { DropDownStyle = DropDownStyle.DropDownList; }

        internal override void FillValueList()
        {
            if (ValueList.ValueListItems.Count > 0) return;
            foreach (FontFamily loFamily in FontFamily.Families)
            {
                ValueList.ValueListItems.Add(loFamily.Name, loFamily.Name);
            }
        }
    }

    /// <summary>A drop-down of colours; choosing one sets SelectedColor and raises ToolValueChanged.</summary>
    public class PopupColorPickerTool : ToolBase
    {
        private static readonly Color[] maColors =
        {
            Color.Black, Color.White, Color.Gray, Color.Silver, Color.Red, Color.Maroon, Color.Yellow, Color.Olive,
            Color.Lime, Color.Green, Color.Cyan, Color.Teal, Color.Blue, Color.Navy, Color.Magenta, Color.Purple
        };

        private Color mcSelectedColor = Color.Black;

        public PopupColorPickerTool(string key) : base(key) { }

        public Color SelectedColor
        {
            get { return ((PopupColorPickerTool)Root).mcSelectedColor; }
            set { ((PopupColorPickerTool)Root).mcSelectedColor = value; Sync(); }
        }

        private static Bitmap Swatch(Color pcColor)
        {
            Bitmap loBitmap = new Bitmap(16, 16);
            using (Graphics loGraphics = Graphics.FromImage(loBitmap))
            using (SolidBrush loBrush = new SolidBrush(pcColor))
            {
                loGraphics.FillRectangle(loBrush, 1, 1, 14, 14);
                loGraphics.DrawRectangle(Pens.DimGray, 1, 1, 13, 13);
            }
            return loBitmap;
        }

        private void Choose(Color pcColor)
        {
            SelectedColor = pcColor;
            if (Manager != null) Manager.RaiseToolValueChanged(this);
        }

        internal override ToolStripItem CreateItem(ToolPlace pePlace)
        {
            ToolStripDropDownItem loItem = pePlace == ToolPlace.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            foreach (Color lcColor in maColors)
            {
                Color lcChosen = lcColor;
                loItem.DropDownItems.Add(lcColor.Name, Swatch(lcColor), delegate { Choose(lcChosen); });
            }
            loItem.DropDownItems.Add("...", null, delegate
            {
                using (ColorDialog loDialog = new ColorDialog())
                {
                    loDialog.Color = SelectedColor;
                    if (loDialog.ShowDialog() == DialogResult.OK) Choose(loDialog.Color);
                }
            });
            return loItem;
        }

        internal override void SyncItem()
        {
            base.SyncItem();
            if (Item == null) return;
            if (Item.Image == null)
            {
                Item.Image = Swatch(SelectedColor);
                if (Item.DisplayStyle == ToolStripItemDisplayStyle.Text) Item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
        }
    }

    /// <summary>A menu of tools: a drop-down (or split) button on toolbars, a sub-menu in menus.</summary>
    public class PopupMenuTool : ToolBase, IToolOwner
    {
        private ToolsCollection moTools;

        public PopupMenuTool(string key) : base(key) { moTools = new ToolsCollection(this); }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        /// <summary>The tools of the menu, shared by every instance of it.</summary>
        public ToolsCollection Tools { get { return ((PopupMenuTool)Root).moTools; } }

        UltraToolbarsManager IToolOwner.Manager { get { return Manager; } }
        void IToolOwner.ToolsChanged() { }

        internal void FillMenu(ToolStripItemCollection poItems)
        {
            FillItems(poItems, Tools, ToolPlace.Menu);
        }

        internal override ToolStripItem CreateItem(ToolPlace pePlace)
        {
            ToolStripDropDownItem loItem;
            DropDownArrowStyle leArrow = ((PopupMenuTool)Root).DropDownArrowStyle;
            if (pePlace == ToolPlace.Menu)
            {
                loItem = new ToolStripMenuItem();
            }
            else if (leArrow == DropDownArrowStyle.Segmented)
            {
                ToolStripSplitButton loSplit = new ToolStripSplitButton();
                loSplit.ButtonClick += delegate { if (Manager != null) Manager.RaiseToolClick(this, null); };
                loItem = loSplit;
            }
            else
            {
                ToolStripDropDownButton loButton = new ToolStripDropDownButton();
                loButton.ShowDropDownArrow = leArrow != DropDownArrowStyle.None;
                loItem = loButton;
            }
            FillMenu(loItem.DropDownItems);
            // The drop-down opens only if it has items: they are made before the check (a menu emptied at its start gets some later).
            loItem.DropDownOpening += delegate { FillMenu(loItem.DropDownItems); };
            // An item clicked in the menu of a tool in a strip's overflow closes the overflow too, as a button there does.
            loItem.DropDownItemClicked += delegate
            {
                ToolStripDropDown loOverflow = loItem.IsOnOverflow ? loItem.GetCurrentParent() as ToolStripDropDown : null;
                if (loOverflow != null) loOverflow.Close();
            };
            loItem.DropDown.Opening += delegate(object sender, System.ComponentModel.CancelEventArgs e)
            {
                if (Manager == null || Manager.RaiseBeforeToolDropdown(this))
                {
                    e.Cancel = true;
                    return;
                }
                FillMenu(loItem.DropDownItems);
                e.Cancel = loItem.DropDownItems.Count == 0;
            };
            loItem.DropDown.Closed += delegate { if (Manager != null) Manager.RaiseAfterToolCloseup(this); };
            return loItem;
        }

        internal override void OnItemClick() { }
    }

    #endregion
}
