// Stand-in for the Infragistics Windows Forms editors (`Infragistics.Win.UltraWinEditors`): text, combo,
// check, numeric, currency, date-time, colour-picker and font-name editors, the option set, editor
// buttons and their events. Each editor stands on the WinForms control that does the same job (TextBox,
// ComboBox, CheckBox, NumericUpDown, DateTimePicker, RadioButtons), shows and edits real values and raises
// the events the project's code handles. Written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    #region Enums, events

    /// <summary>
    /// Imitates the Infragistics editors on plain WinForms controls. Each editor built on
    /// EditorControlBase wraps one inner control docked to fill it, passes that control's key and
    /// click events on, and raises ValueChanged from the inner control's changes. Buttons added
    /// through ButtonsLeft or ButtonsRight are attached by the owning editor, which makes a
    /// WinForms button for each and routes its click through PerformClick to EditorButtonClick or
    /// to a drop-down. The combo editor and option set rebuild their combo items or radio buttons
    /// whenever their value list's items report a change. Private syncing flags mute the editors'
    /// own events while code sets the inner control, and the numeric and date editors keep an empty
    /// state that their inner controls lack.
    /// </summary>
    public enum NumericType { Integer = 0, Double, Decimal }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    /// <summary>Which editor button was clicked.</summary>
    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase poButton, object poContext)
        {
            Button = poButton;
            Context = poContext;
        }

        public EditorButtonBase Button { get; private set; }
        public object Context { get; private set; }
    }

    /// <summary>An entry the numeric editor could not take.</summary>
    public class ValidationErrorEventArgs : EventArgs
    {
        public ValidationErrorEventArgs(string psInvalidText, string psErrorMessage)
        {
            InvalidText = psInvalidText;
            ErrorMessage = psErrorMessage;
        }

        public string InvalidText { get; private set; }
        public string ErrorMessage { get; set; }
        public bool RetainFocus { get; set; }
    }

    #endregion

    #region Editor buttons

    /// <summary>A button at the side of an editor, shown as a WinForms button.</summary>
    public abstract class EditorButtonBase
    {
        private bool mbEnabled = true, mbVisible = true;
        private int miWidth;
        private Appearance moAppearance;
        internal Button moButton;
        internal EditorControlBase moOwner;

        protected EditorButtonBase() { }
        protected EditorButtonBase(string psKey) { Key = psKey; }

        public string Key { get; set; }
        public object Tag { get; set; }
        public string AccessibleName { get; set; }

        public bool Enabled { get { return mbEnabled; } set { mbEnabled = value; Refresh(); } }
        public bool Visible { get { return mbVisible; } set { mbVisible = value; Refresh(); } }
        public int Width { get { return miWidth; } set { miWidth = value; Refresh(); } }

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
                Refresh();
            }
        }

        private void Appearance_Changed(object sender, EventArgs e) { Refresh(); }

        internal virtual string ButtonText { get { return "..."; } }

        /// <summary>Brings the WinForms button in line with the settings.</summary>
        internal void Refresh()
        {
            if (moButton == null) return;
            moButton.Enabled = mbEnabled;
            moButton.Visible = mbVisible;
            moButton.Width = miWidth > 0 ? miWidth : 20;
            Image loImage = moAppearance == null ? null : moAppearance.GetImage();
            moButton.Image = loImage;
            moButton.Text = loImage == null ? ButtonText : string.Empty;
        }

        internal virtual void PerformClick()
        {
            if (moOwner != null) moOwner.RaiseEditorButtonClick(new EditorButtonEventArgs(this, moOwner));
        }
    }

    /// <summary>A plain editor button; a click raises the editor's <c>EditorButtonClick</c>.</summary>
    public class EditorButton : EditorButtonBase
    {
        private string msText;

        public EditorButton() { }
        public EditorButton(string psKey) : base(psKey) { }

        public string Text { get { return msText; } set { msText = value; Refresh(); } }
        public UIElementButtonStyle ButtonStyle { get; set; }

        internal override string ButtonText { get { return string.IsNullOrEmpty(msText) ? "..." : msText; } }
    }

    /// <summary>A button that drops a control down under the editor.</summary>
    public class DropDownEditorButton : EditorButtonBase
    {
        private ToolStripDropDown moDropDown;

        public DropDownEditorButton() { }

        /// <summary>The control shown in the drop-down.</summary>
        public Control Control { get; set; }

        internal override string ButtonText { get { return "\u25BC"; } }

        public bool IsDroppedDown { get { return moDropDown != null && moDropDown.Visible; } }

        public void DropDown()
        {
            if (Control == null || moOwner == null || IsDroppedDown) return;
            if (moDropDown == null)
            {
                moDropDown = new ToolStripDropDown();
                moDropDown.Padding = Padding.Empty;
                // Mono's host shows the control as it is: one hidden until dropped down is shown, and at the size it
                // had (the multi-select combo's panel, autosized, shrank to nothing around its anchored list).
                Size loSize = Control.Size;
                ToolStripControlHost loHost = new ToolStripControlHost(Control);
                loHost.Margin = Padding.Empty;
                loHost.Padding = Padding.Empty;
                loHost.AutoSize = false;
                loHost.Size = loSize;
                moDropDown.Items.Add(loHost);
            }
            Control.Visible = true;
            moDropDown.Show(moOwner, new Point(0, moOwner.Height));
        }

        /// <summary>Closes the drop-down if it is open.</summary>
        public void CloseUp()
        {
            if (moDropDown != null && moDropDown.Visible) moDropDown.Close();
        }

        internal override void PerformClick()
        {
            if (IsDroppedDown) CloseUp();
            else DropDown();
        }
    }

    /// <summary>The buttons on one side of an editor.</summary>
    public class EditorButtonsCollection : IEnumerable<EditorButtonBase>
    {
        private readonly List<EditorButtonBase> moList = new List<EditorButtonBase>();
        private readonly EditorControlBase moOwner;
        private readonly DockStyle moSide;

        internal EditorButtonsCollection(EditorControlBase poOwner, DockStyle poSide)
        {
            moOwner = poOwner;
            moSide = poSide;
        }

        public int Count { get { return moList.Count; } }
        public EditorButtonBase this[int piIndex] { get { return moList[piIndex]; } }

        public EditorButtonBase this[string psKey]
        {
            get
            {
                foreach (EditorButtonBase loButton in moList)
                {
                    if (string.Equals(loButton.Key, psKey, StringComparison.OrdinalIgnoreCase)) return loButton;
                }
                throw new ArgumentException("No editor button with the key '" + psKey + "'.");
            }
        }

        public int Add(EditorButtonBase poButton)
        {
            moList.Add(poButton);
            moOwner.AttachButton(poButton, moSide);
            return moList.Count - 1;
        }

        public IEnumerator<EditorButtonBase> GetEnumerator() { return moList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return moList.GetEnumerator(); }
    }

    #endregion

    #region Editor base

    /// <summary>
    /// What the editors share: one WinForms control filling the editor, side buttons, an appearance,
    /// <c>ValueChanged</c> and <c>EditorButtonClick</c>. Key events of the inner control are raised on the editor.
    /// </summary>
    public abstract class EditorControlBase : Control, ISupportInitialize
    {
        private readonly Control moInner;
        private readonly EditorButtonsCollection moButtonsLeft, moButtonsRight;
        private Appearance moAppearance;
        private bool mbReadOnly;

        protected EditorControlBase(Control poInner, bool pbAddInner)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Tabbing goes straight to the inner control; Focus() on the editor hands focus on to it.
            SetStyle(ControlStyles.Selectable, false);
            moInner = poInner;
            moInner.Dock = DockStyle.Fill;
            moButtonsLeft = new EditorButtonsCollection(this, DockStyle.Left);
            moButtonsRight = new EditorButtonsCollection(this, DockStyle.Right);
            moInner.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            moInner.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            moInner.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            moInner.Click += delegate(object s, EventArgs e) { OnClick(e); };
            moInner.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            if (pbAddInner) AddInner();
        }

        /// <summary>The WinForms control doing the editing.</summary>
        protected Control InnerControl { get { return moInner; } }

        protected void AddInner()
        {
            if (moInner.Parent == this) return;
            Controls.Add(moInner);
            // Fill is laid out last, so the inner control goes first in the list.
            Controls.SetChildIndex(moInner, 0);
        }

        protected override Size DefaultSize { get { return new Size(100, 21); } }

        /// <summary>
        /// These five settings are only stored, and nothing here reads them. In Infragistics they
        /// change how the editor is drawn, and AlwaysInEditMode keeps it in edit mode while it is
        /// not focused.
        /// </summary>
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public bool AlwaysInEditMode { get; set; }

        public EditorButtonsCollection ButtonsLeft { get { return moButtonsLeft; } }
        public EditorButtonsCollection ButtonsRight { get { return moButtonsRight; } }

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
                ApplyAppearance();
            }
        }

        private void Appearance_Changed(object sender, EventArgs e) { ApplyAppearance(); }

        protected virtual void ApplyAppearance()
        {
            if (moAppearance != null) moAppearance.ApplyTo(moInner);
        }

        public virtual bool ReadOnly
        {
            get { return mbReadOnly; }
            set { mbReadOnly = value; OnReadOnlyChanged(); }
        }

        protected virtual void OnReadOnlyChanged() { moInner.Enabled = !mbReadOnly; }

        public event EditorButtonEventHandler EditorButtonClick;
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e) { ValueChanged?.Invoke(this, e); }

        internal void RaiseEditorButtonClick(EditorButtonEventArgs e) { OnEditorButtonClick(e); }

        protected virtual void OnEditorButtonClick(EditorButtonEventArgs e) { EditorButtonClick?.Invoke(this, e); }

        internal void AttachButton(EditorButtonBase poButton, DockStyle poSide)
        {
            poButton.moOwner = this;
            Button loButton = new Button();
            loButton.Dock = poSide;
            loButton.TabStop = false;
            loButton.Click += delegate { poButton.PerformClick(); };
            poButton.moButton = loButton;
            poButton.Refresh();
            Controls.Add(loButton);
            if (moInner.Parent == this) Controls.SetChildIndex(moInner, 0);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Focus given to the editor itself moves on to the inner control, which enters again.
            if (moInner.Parent == this && moInner.CanFocus && !moInner.ContainsFocus && Focused) return;
            base.OnEnter(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (moInner.Parent == this && moInner.CanFocus) moInner.Focus();
        }

        /// <summary>
        /// A multiline inner box (the text editors') keeps its docked height: Mono sizes a multiline box, as its handle
        /// is made, to the height last set on it (its one-line height), not to the height docking gave it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            TextBox loBox = moInner as TextBox;
            if (loBox != null && loBox.Multiline) loBox.Height = loBox.Height;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    #endregion

    #region Text editor

    /// <summary>A text box with side buttons. The inner text box joins the editor when its window is made.</summary>
    public class UltraTextEditor : EditorControlBase
    {
        private readonly EmbeddableTextBoxWithUIPermissions moBox;
        private Appearance moNullTextAppearance;

        public UltraTextEditor() : this(new EmbeddableTextBoxWithUIPermissions()) { }

        private UltraTextEditor(EmbeddableTextBoxWithUIPermissions poBox) : base(poBox, false)
        {
            moBox = poBox;
            moBox.BorderStyle = BorderStyle.FixedSingle;
            moBox.TextChanged += delegate(object s, EventArgs e)
            {
                OnTextChanged(e);
                OnValueChanged(e);
            };
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AddInner();
        }

        public override string Text
        {
            get { return moBox.Text; }
            set { moBox.Text = value ?? string.Empty; }
        }

        /// <summary>The text as a value; setting null clears it.</summary>
        public object Value
        {
            get { return moBox.Text; }
            set { moBox.Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        public bool Multiline
        {
            get { return moBox.Multiline; }
            set { moBox.Multiline = value; moBox.AcceptsReturn = value; }
        }

        public ScrollBars Scrollbars { get { return moBox.ScrollBars; } set { moBox.ScrollBars = value; } }
        public int MaxLength { get { return moBox.MaxLength; } set { moBox.MaxLength = value; } }
        public char PasswordChar { get { return moBox.PasswordChar; } set { moBox.PasswordChar = value; } }
        /// <summary>
        /// NullText and NullTextAppearance are kept, but an empty editor here shows nothing.
        /// Infragistics shows the null text in the editor while its value is empty.
        /// </summary>
        public string NullText { get; set; }

        public Appearance NullTextAppearance
        {
            get { if (moNullTextAppearance == null) moNullTextAppearance = new Appearance(); return moNullTextAppearance; }
            set { moNullTextAppearance = value; }
        }

        protected override void OnReadOnlyChanged() { moBox.ReadOnly = ReadOnly; }

        public void Clear() { moBox.Clear(); }
        public void SelectAll() { moBox.SelectAll(); }
    }

    #endregion

    #region Combo editor

    /// <summary>A combo box over a value list: items carry a data value and a display text.</summary>
    public class UltraComboEditor : EditorControlBase
    {
        private readonly ComboBox moCombo;
        private readonly ValueList moValueList = new ValueList();
        private DropDownStyle moDropDownStyle;
        private int miDropDownListWidth, miKeyIndex;
        private bool mbSyncing;

        public UltraComboEditor() : this(new ComboBox()) { }

        private UltraComboEditor(ComboBox poCombo) : base(poCombo, true)
        {
            moCombo = poCombo;
            moCombo.DropDownStyle = ComboBoxStyle.DropDown;
            moValueList.ValueListItems.ListChanged += Items_ListChanged;
            moCombo.SelectedIndexChanged += delegate(object s, EventArgs e)
            {
                if (mbSyncing) return;
                SelectionChanged?.Invoke(this, e);
                OnValueChanged(e);
            };
            moCombo.SelectionChangeCommitted += delegate(object s, EventArgs e)
            {
                if (!mbSyncing) SelectionChangeCommitted?.Invoke(this, e);
            };
            // Mono commits only a choice made with the mouse: a key that changes the selection commits it as well.
            moCombo.PreviewKeyDown += delegate(object s, PreviewKeyDownEventArgs e) { miKeyIndex = moCombo.SelectedIndex; };
            moCombo.KeyDown += delegate(object s, KeyEventArgs e) { CommitKeyChoice(); };
            moCombo.TextChanged += delegate(object s, EventArgs e)
            {
                if (mbSyncing) return;
                OnTextChanged(e);
                // Typing in a free-text combo changes the value without changing the selection.
                if (moCombo.DropDownStyle != ComboBoxStyle.DropDownList && moCombo.SelectedIndex < 0) OnValueChanged(e);
            };
            moCombo.DropDown += delegate(object s, EventArgs e)
            {
                CancelEventArgs loArgs = new CancelEventArgs();
                BeforeDropDown?.Invoke(this, loArgs);
                if (loArgs.Cancel || ReadOnly) { moCombo.DroppedDown = false; return; }
                if (miDropDownListWidth < 0) moCombo.DropDownWidth = Math.Max(Width, WidestItem() + SystemInformation.VerticalScrollBarWidth + 4);
            };
            moCombo.DropDownClosed += delegate(object s, EventArgs e) { AfterCloseUp?.Invoke(this, e); };
            moCombo.KeyPress += delegate(object s, KeyPressEventArgs e) { if (ReadOnly) e.Handled = true; CommitKeyChoice(); };
        }

        private void CommitKeyChoice()
        {
            bool lbChanged = moCombo.SelectedIndex != miKeyIndex;
            miKeyIndex = moCombo.SelectedIndex;
            if (lbChanged && !mbSyncing) SelectionChangeCommitted?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler SelectionChanged;
        public event EventHandler SelectionChangeCommitted;
        public event CancelEventHandler BeforeDropDown;
        public event EventHandler AfterCloseUp;

        /// <summary>The items (a view of the editor's value list).</summary>
        public ItemsCollection Items { get { return moValueList.ValueListItems; } }

        /// <summary>Puts the value list's items into the combo box, keeping the selected item where it remains.</summary>
        private void Items_ListChanged(object sender, EventArgs e)
        {
            object loSelected = moCombo.SelectedItem;
            string lsText = moCombo.Text;
            mbSyncing = true;
            try
            {
                moCombo.BeginUpdate();
                moCombo.Items.Clear();
                foreach (ValueListItem loItem in moValueList.ValueListItems) moCombo.Items.Add(loItem);
                moCombo.EndUpdate();
                int liIndex = loSelected == null ? -1 : moCombo.Items.IndexOf(loSelected);
                moCombo.SelectedIndex = liIndex;
                if (liIndex < 0 && moCombo.DropDownStyle != ComboBoxStyle.DropDownList) moCombo.Text = lsText;
            }
            finally
            {
                mbSyncing = false;
            }
            // The value is gone with its item; SelectionChanged is for an item chosen or set, not for none left.
            if (loSelected != null && moCombo.SelectedItem == null) OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// The item shown: Mono's editable combo forgets its index, with no event, on a key that leaves its text
        /// as it is (Enter after a pick with the arrow keys), still showing the item picked.
        /// </summary>
        public int SelectedIndex
        {
            get { return (moCombo.SelectedIndex < 0 && moCombo.Text.Length > 0) ? FindStringExact(moCombo.Text) : moCombo.SelectedIndex; }
            set { moCombo.SelectedIndex = value; }
        }

        public ValueListItem SelectedItem
        {
            get { return SelectedIndex < 0 ? null : moValueList.ValueListItems[SelectedIndex]; }
            set { moCombo.SelectedIndex = value == null ? -1 : moCombo.Items.IndexOf(value); }
        }

        public override string Text
        {
            get { return moCombo.Text; }
            set
            {
                int liIndex = FindStringExact(value);
                if (liIndex >= 0) moCombo.SelectedIndex = liIndex;
                else if (moCombo.DropDownStyle != ComboBoxStyle.DropDownList) moCombo.Text = value ?? string.Empty;
                else moCombo.SelectedIndex = -1;
            }
        }

        public DropDownStyle DropDownStyle
        {
            get { return moDropDownStyle; }
            set
            {
                moDropDownStyle = value;
                moCombo.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        private int WidestItem()
        {
            int liWidest = 0;
            foreach (ValueListItem loItem in moValueList.ValueListItems)
            {
                liWidest = Math.Max(liWidest, TextRenderer.MeasureText(loItem.DisplayText, moCombo.Font).Width);
            }
            return liWidest;
        }

        /// <summary>Width of the list: 0 keeps the editor's width, -1 fits the widest item.</summary>
        public int DropDownListWidth
        {
            get { return miDropDownListWidth; }
            set { miDropDownListWidth = value; if (value > 0) moCombo.DropDownWidth = value; }
        }

        public int MaxLength { get { return moCombo.MaxLength; } set { moCombo.MaxLength = value; } }
        /// <summary>
        /// HideSelection is only stored here. Infragistics uses it to decide whether the selected
        /// text stays highlighted when the editor loses focus.
        /// </summary>
        public bool HideSelection { get; set; }

        protected override void OnReadOnlyChanged() { /* typing and dropping down are refused while read-only */ }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (miDropDownListWidth <= 0) moCombo.DropDownWidth = Math.Max(1, Width);
        }

        /// <summary>Index of the first item whose text starts with <paramref name="psText"/> (any case), or -1.</summary>
        public int FindString(string psText)
        {
            if (psText == null) return -1;
            for (int i = 0; i < moValueList.ValueListItems.Count; i++)
            {
                if (moValueList.ValueListItems[i].DisplayText.StartsWith(psText, StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        /// <summary>Index of the item whose text is <paramref name="psText"/> (any case), or -1.</summary>
        public int FindStringExact(string psText)
        {
            if (psText == null) return -1;
            for (int i = 0; i < moValueList.ValueListItems.Count; i++)
            {
                if (string.Equals(moValueList.ValueListItems[i].DisplayText, psText, StringComparison.CurrentCultureIgnoreCase)) return i;
            }
            return -1;
        }

        /// <summary>Clears the selection and any typed text.</summary>
        public void Clear()
        {
            moCombo.SelectedIndex = -1;
            if (moCombo.DropDownStyle != ComboBoxStyle.DropDownList) moCombo.Text = string.Empty;
        }

        public void SelectAll()
        {
            if (moCombo.DropDownStyle != ComboBoxStyle.DropDownList) moCombo.SelectAll();
        }
    }

    /// <summary>A combo listing the installed font families.</summary>
    public class UltraFontNameEditor : EditorControlBase
    {
        private readonly ComboBox moCombo;

        public UltraFontNameEditor() : this(new ComboBox()) { }

        private UltraFontNameEditor(ComboBox poCombo) : base(poCombo, true)
        {
            moCombo = poCombo;
            moCombo.DropDownStyle = ComboBoxStyle.DropDown;
            foreach (FontFamily loFamily in FontFamily.Families) moCombo.Items.Add(loFamily.Name);
            moCombo.TextChanged += delegate(object s, EventArgs e) { OnTextChanged(e); OnValueChanged(e); };
        }

        public override string Text { get { return moCombo.Text; } set { moCombo.Text = value ?? string.Empty; } }

        /// <summary>
        /// The drop-down button is always shown here, whatever this setting holds. Infragistics
        /// shows or hides it according to the setting.
        /// </summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
    }

    #endregion

    #region Check editor, option set

    /// <summary>A check box.</summary>
    public class UltraCheckEditor : CheckBox
    {
        public UltraCheckEditor()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private Appearance moAppearance;
        private GlyphStyle moGlyphStyle;
        private DefaultableBoolean moUseFlatMode;

        /// <summary>
        /// The glyph style is stored but not used. The check box draws its standard glyph, while
        /// Infragistics draws the glyph of the chosen style.
        /// </summary>
        public GlyphStyle GlyphStyle { get { return moGlyphStyle; } set { moGlyphStyle = value; } }

        /// <summary>The back colour behind the glyph and text.</summary>
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        public DefaultableBoolean UseFlatMode
        {
            get { return moUseFlatMode; }
            set { moUseFlatMode = value; FlatStyle = value == DefaultableBoolean.True ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public Appearance Appearance
        {
            get { if (moAppearance == null) Appearance = new Appearance(); return moAppearance; }
            set
            {
                if (moAppearance != null) moAppearance.Changed -= Appearance_Changed;
                moAppearance = value;
                if (moAppearance != null) moAppearance.Changed += Appearance_Changed;
                Appearance_Changed(this, EventArgs.Empty);
            }
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            if (moAppearance == null) return;
            moAppearance.ApplyTo(this);
            TextAlign = moAppearance.GetTextAlign(TextAlign);
        }
    }

    /// <summary>A group of radio buttons, one per item; the checked one gives the value.</summary>
    public class UltraOptionSet : Control, ISupportInitialize
    {
        private readonly ValueList moValueList = new ValueList();
        private readonly List<RadioButton> moButtons = new List<RadioButton>();
        private Appearance moAppearance;
        private int miCheckedIndex = -1, miPendingIndex = -1;
        private int miItemSpacingVertical, miItemSpacingHorizontal, miTextIndentation;
        private Point moItemOrigin = Point.Empty;
        private bool mbSyncing;

        public UltraOptionSet()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            moValueList.ValueListItems.ListChanged += delegate { RebuildButtons(); };
        }

        protected override Size DefaultSize { get { return new Size(96, 48); } }

        public event EventHandler ValueChanged;

        public ItemsCollection Items { get { return moValueList.ValueListItems; } }
        public ValueList ValueList { get { return moValueList; } }

        /// <summary>
        /// BorderStyle, GlyphStyle and UseFlatMode are only stored on the option set; its radio
        /// buttons are drawn the standard way. In Infragistics these change the drawn border and
        /// glyphs.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
        public GlyphStyle GlyphStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }

        public int ItemSpacingVertical { get { return miItemSpacingVertical; } set { miItemSpacingVertical = value; LayoutButtons(); } }
        public int ItemSpacingHorizontal { get { return miItemSpacingHorizontal; } set { miItemSpacingHorizontal = value; LayoutButtons(); } }
        public int TextIndentation { get { return miTextIndentation; } set { miTextIndentation = value; LayoutButtons(); } }
        public Point ItemOrigin { get { return moItemOrigin; } set { moItemOrigin = value; LayoutButtons(); } }

        public Appearance Appearance
        {
            get { if (moAppearance == null) Appearance = new Appearance(); return moAppearance; }
            set
            {
                if (moAppearance != null) moAppearance.Changed -= Appearance_Changed;
                moAppearance = value;
                if (moAppearance != null) moAppearance.Changed += Appearance_Changed;
                Appearance_Changed(this, EventArgs.Empty);
            }
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            if (moAppearance != null) moAppearance.ApplyTo(this);
        }

        /// <summary>Index of the checked item; -1 when none.</summary>
        public int CheckedIndex
        {
            get { return miCheckedIndex; }
            set
            {
                if (value < -1) throw new ArgumentOutOfRangeException("value");
                // Designer code sets the index before it adds the items: it is applied when they come.
                if (value >= moButtons.Count) { miPendingIndex = value; return; }
                miPendingIndex = -1;
                SetChecked(value);
            }
        }

        public ValueListItem CheckedItem
        {
            get { return miCheckedIndex < 0 ? null : Items[miCheckedIndex]; }
            set { SetChecked(value == null ? -1 : Items.IndexOf(value)); }
        }

        private void SetChecked(int piIndex)
        {
            if (piIndex == miCheckedIndex) return;
            miCheckedIndex = piIndex;
            mbSyncing = true;
            try
            {
                for (int i = 0; i < moButtons.Count; i++) moButtons[i].Checked = i == piIndex;
            }
            finally
            {
                mbSyncing = false;
            }
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RebuildButtons()
        {
            ValueListItem loChecked = miCheckedIndex >= 0 && miCheckedIndex < moButtons.Count ? (ValueListItem)moButtons[miCheckedIndex].Tag : null;
            SuspendLayout();
            foreach (RadioButton loOld in moButtons)
            {
                Controls.Remove(loOld);
                loOld.Dispose();
            }
            moButtons.Clear();
            foreach (ValueListItem loItem in Items)
            {
                RadioButton loButton = new RadioButton();
                loButton.Text = loItem.DisplayText;
                loButton.Tag = loItem;
                loButton.AutoSize = true;
                loButton.AutoCheck = false;
                Image loImage = loItem.HasAppearance ? loItem.Appearance.GetImage() : null;
                if (loImage != null) { loButton.Image = loImage; loButton.TextImageRelation = TextImageRelation.ImageBeforeText; }
                loButton.Click += RadioButton_Click;
                moButtons.Add(loButton);
                Controls.Add(loButton);
            }
            ResumeLayout(false);
            LayoutButtons();
            int liIndex = loChecked == null ? -1 : Items.IndexOf(loChecked);
            if (miPendingIndex >= 0 && miPendingIndex < moButtons.Count)
            {
                liIndex = miPendingIndex;
                miPendingIndex = -1;
            }
            if (liIndex != miCheckedIndex)
            {
                SetChecked(liIndex);
            }
            else
            {
                for (int i = 0; i < moButtons.Count; i++) moButtons[i].Checked = i == liIndex;
            }
        }

        private void RadioButton_Click(object sender, EventArgs e)
        {
            if (mbSyncing) return;
            SetChecked(moButtons.IndexOf((RadioButton)sender));
            ((RadioButton)sender).Checked = true; // Mono's click flips a button whose AutoCheck is off, the checked one too
        }

        /// <summary>Items go down a column; when they do not fit the height they go across a row.</summary>
        private void LayoutButtons()
        {
            if (moButtons.Count == 0) return;
            int liTotal = moItemOrigin.Y;
            foreach (RadioButton loButton in moButtons) liTotal += loButton.PreferredSize.Height + miItemSpacingVertical;
            liTotal -= miItemSpacingVertical;
            bool lbAcross = liTotal > ClientSize.Height && ClientSize.Height > 0;
            int liX = moItemOrigin.X + miTextIndentation, liY = moItemOrigin.Y;
            foreach (RadioButton loButton in moButtons)
            {
                loButton.Location = new Point(liX, liY);
                if (lbAcross) liX += loButton.PreferredSize.Width + Math.Max(miItemSpacingHorizontal, 4);
                else liY += loButton.PreferredSize.Height + miItemSpacingVertical;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutButtons();
        }

        public void BeginInit() { }
        public void EndInit() { LayoutButtons(); }
    }

    #endregion

    #region Numeric, currency, date-time editors

    /// <summary>What the numeric editors share: a spin box whose decimals and range come from the input mask.</summary>
    public abstract class UltraNumericEditorBase : EditorControlBase
    {
        public delegate void ValidationErrorEventHandler(object sender, ValidationErrorEventArgs e);

        protected readonly NumericUpDown moSpin;
        private string msMaskInput;
        private object moMinValue, moMaxValue;
        private bool mbNull;
        private bool mbSyncing;
        private int miSpinChanges;

        protected UltraNumericEditorBase() : this(new SpinBox()) { }

        private UltraNumericEditorBase(SpinBox poSpin) : base(poSpin, true)
        {
            poSpin.moOwner = this;
            moSpin = poSpin;
            moSpin.Minimum = decimal.MinValue;
            moSpin.Maximum = decimal.MaxValue;
            moSpin.ValueChanged += delegate(object s, EventArgs e)
            {
                miSpinChanges++;
                if (mbSyncing) return;
                mbNull = false;
                OnValueChanged(e);
            };
            moSpin.Validating += Spin_Validating;
        }

        public event ValidationErrorEventHandler ValidationError;

        /// <summary>Text typed outside the range raises <c>ValidationError</c>.</summary>
        private void Spin_Validating(object sender, CancelEventArgs e)
        {
            decimal ldValue;
            string lsText = moSpin.Text;
            if (lsText.Trim().Length == 0) return;
            if (!decimal.TryParse(lsText, NumberStyles.Any, CultureInfo.CurrentCulture, out ldValue)
                || ldValue < moSpin.Minimum || ldValue > moSpin.Maximum)
            {
                ValidationErrorEventArgs loArgs = new ValidationErrorEventArgs(lsText, "The value is not valid.");
                ValidationError?.Invoke(this, loArgs);
                if (loArgs.RetainFocus) e.Cancel = true;
            }
        }

        /// <summary>Input mask: "nnnn" (digits), "-nnn" (signed), "{double:-9.2}", "{currency:-9.2:c}".</summary>
        public string MaskInput
        {
            get { return msMaskInput; }
            set { msMaskInput = value; ApplyMask(); }
        }

        /// <summary>
        /// PromptChar and FormatString are kept but never used. In Infragistics, FormatString
        /// formats the shown value when the editor is not in edit mode, and the prompt character
        /// fills the empty positions of the mask.
        /// </summary>
        public char PromptChar { get; set; }
        public string FormatString { get; set; }
        /// <summary>
        /// The spin box always shows its up and down buttons, whatever this setting holds.
        /// Infragistics shows spin buttons only as this setting asks.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
        public bool Nullable { get; set; }

        /// <summary>How the mask shows in display (a masked-edit mode); kept as set.</summary>
        public Enum MaskDisplayMode { get; set; }
        public Enum MaskClipMode { get; set; }
        public Enum TabNavigation { get; set; }

        public object MinValue { get { return moMinValue; } set { moMinValue = value; ApplyRange(); } }
        public object MaxValue { get { return moMaxValue; } set { moMaxValue = value; ApplyRange(); } }

        /// <summary>Number of decimals the mask allows.</summary>
        protected virtual int DefaultDecimals { get { return 0; } }

        private void ApplyMask()
        {
            int liDigits = 0, liDecimals = DefaultDecimals;
            bool lbSigned = false;
            string lsMask = msMaskInput ?? string.Empty;
            if (lsMask.StartsWith("{"))
            {
                // {type:-9.2} or {type:-9.2:c}
                int liColon = lsMask.IndexOf(':');
                if (liColon > 0)
                {
                    string lsSpec = lsMask.Substring(liColon + 1).TrimEnd('}');
                    int liEnd = lsSpec.IndexOf(':');
                    if (liEnd >= 0) lsSpec = lsSpec.Substring(0, liEnd);
                    lbSigned = lsSpec.StartsWith("-");
                    string[] lsParts = lsSpec.TrimStart('-').Split('.');
                    int.TryParse(lsParts[0], out liDigits);
                    if (lsParts.Length > 1) int.TryParse(lsParts[1], out liDecimals);
                }
            }
            else if (lsMask.Length > 0)
            {
                lbSigned = lsMask.StartsWith("-");
                string[] lsParts = lsMask.TrimStart('-').Split('.');
                liDigits = lsParts[0].Length;
                liDecimals = lsParts.Length > 1 ? lsParts[1].Length : 0;
            }
            moSpin.DecimalPlaces = Math.Max(0, Math.Min(liDecimals, 28));
            if (liDigits > 0 && liDigits < 28)
            {
                decimal ldMax = (decimal)Math.Pow(10, liDigits) - 1;
                mdMaskMinimum = lbSigned ? -ldMax : 0;
                mdMaskMaximum = ldMax;
            }
            else
            {
                mdMaskMinimum = lbSigned || liDigits == 0 ? decimal.MinValue : 0;
                mdMaskMaximum = decimal.MaxValue;
            }
            ApplyRange();
        }

        private decimal mdMaskMinimum = decimal.MinValue, mdMaskMaximum = decimal.MaxValue;

        private void ApplyRange()
        {
            decimal ldMin = moMinValue == null ? mdMaskMinimum : Convert.ToDecimal(moMinValue, CultureInfo.InvariantCulture);
            decimal ldMax = moMaxValue == null ? mdMaskMaximum : Convert.ToDecimal(moMaxValue, CultureInfo.InvariantCulture);
            mbSyncing = true;
            try
            {
                moSpin.Minimum = Math.Min(ldMin, ldMax);
                moSpin.Maximum = Math.Max(ldMin, ldMax);
            }
            finally
            {
                mbSyncing = false;
            }
        }

        /// <summary>True when the editor is empty.</summary>
        protected bool IsNull { get { return mbNull || moSpin.Text.Trim().Length == 0; } }

        /// <summary>The spin box, which can stay empty: an emptied box makes the editor's value empty.</summary>
        private sealed class SpinBox : NumericUpDown
        {
            internal UltraNumericEditorBase moOwner;

            protected override void UpdateEditText()
            {
                // Text typed into the empty box (Mono updates it on leaving) is taken first.
                if (moOwner != null && UserEdit) ValidateEditText();
                else if (moOwner != null && moOwner.mbNull) Text = string.Empty;
                else base.UpdateEditText();
            }

            protected override void ValidateEditText()
            {
                if (moOwner == null) { base.ValidateEditText(); return; }
                if (Text.Trim().Length == 0)
                {
                    if (!moOwner.mbNull) { moOwner.mbNull = true; moOwner.OnValueChanged(EventArgs.Empty); }
                    return;
                }
                bool lbWasNull = moOwner.mbNull;
                int liChanges = moOwner.miSpinChanges;
                moOwner.mbNull = false;
                base.ValidateEditText();
                // From empty to the number the box held before: the spin box saw no change.
                if (lbWasNull && moOwner.miSpinChanges == liChanges) moOwner.OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>Sets the number shown (clamped to the range), or empties the editor for null.</summary>
        protected void SetNumber(decimal? pdValue)
        {
            bool lbWasNull = mbNull;
            decimal ldOld = moSpin.Value;
            mbSyncing = true;
            try
            {
                if (pdValue == null)
                {
                    mbNull = true;
                    moSpin.Text = string.Empty;
                }
                else
                {
                    mbNull = false;
                    decimal ld = Math.Max(moSpin.Minimum, Math.Min(moSpin.Maximum, pdValue.Value));
                    moSpin.Value = ld;
                    moSpin.Text = ld.ToString("F" + moSpin.DecimalPlaces, CultureInfo.CurrentCulture);
                }
            }
            finally
            {
                mbSyncing = false;
            }
            if (lbWasNull != mbNull || (!mbNull && ldOld != moSpin.Value)) OnValueChanged(EventArgs.Empty);
        }

        /// <summary>The number shown, read from the typed text when it parses.</summary>
        protected decimal Number
        {
            get
            {
                decimal ld;
                if (decimal.TryParse(moSpin.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out ld)
                    && ld >= moSpin.Minimum && ld <= moSpin.Maximum) return ld;
                return moSpin.Value;
            }
        }

        public override string Text
        {
            get { return moSpin.Text; }
            set
            {
                decimal ld;
                if (string.IsNullOrEmpty(value)) SetNumber(null);
                else if (decimal.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out ld)) SetNumber(ld);
            }
        }

        protected override void OnReadOnlyChanged() { moSpin.ReadOnly = ReadOnly; moSpin.Increment = ReadOnly ? 0 : 1; }

        /// <summary>Empties the editor.</summary>
        public void ResetValue() { SetNumber(null); }

        /// <summary>
        /// The border style is only stored; the spin box keeps its own border.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }

        internal static decimal? ToDecimal(object poValue)
        {
            if (poValue == null || poValue is DBNull) return null;
            string ls = poValue as string;
            if (ls != null)
            {
                decimal ld;
                if (ls.Trim().Length == 0) return null;
                if (decimal.TryParse(ls, NumberStyles.Any, CultureInfo.CurrentCulture, out ld)) return ld;
                return decimal.Parse(ls, NumberStyles.Any, CultureInfo.InvariantCulture);
            }
            return Convert.ToDecimal(poValue, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A numeric editor giving an int or a double after <see cref="NumericType"/>. When empty it gives
    /// DBNull.Value if <see cref="UltraNumericEditorBase.Nullable"/> is set, else null.
    /// </summary>
    public class UltraNumericEditor : UltraNumericEditorBase
    {
        private NumericType moNumericType;

        public NumericType NumericType
        {
            get { return moNumericType; }
            set { moNumericType = value; if (string.IsNullOrEmpty(MaskInput)) moSpin.DecimalPlaces = DefaultDecimals; }
        }

        protected override int DefaultDecimals { get { return moNumericType == NumericType.Integer ? 0 : 2; } }

        public object Value
        {
            get
            {
                if (IsNull) return Nullable ? (object)DBNull.Value : null;
                decimal ld = Number;
                switch (moNumericType)
                {
                    case NumericType.Double: return (double)ld;
                    case NumericType.Decimal: return ld;
                    default: return (int)Math.Round(ld);
                }
            }
            set { SetNumber(ToDecimal(value)); }
        }
    }

    /// <summary>A numeric editor for money amounts.</summary>
    public class UltraCurrencyEditor : UltraNumericEditorBase
    {
        public UltraCurrencyEditor()
        {
            moSpin.DecimalPlaces = 2;
            moSpin.ThousandsSeparator = true;
        }

        protected override int DefaultDecimals { get { return 2; } }

        /// <summary>The amount; 0 when empty.</summary>
        public decimal Value
        {
            get { return IsNull ? 0m : Number; }
            set { SetNumber(value); }
        }
    }

    /// <summary>A date and/or time editor on a DateTimePicker; null when empty.</summary>
    public class UltraDateTimeEditor : EditorControlBase
    {
        private readonly Picker moPicker;
        private string msMaskInput;
        private ButtonDisplayStyle moSpinButtonDisplayStyle;
        private bool mbNull;
        private bool mbSyncing;

        /// <summary>Mono's DateTimePicker, which takes typed digits only into a part picked by a click or the Left and Right keys.</summary>
        private class Picker : DateTimePicker
        {
            /// <summary>Picks the next part (the first when none is picked), as the Right key does.</summary>
            public void PickNextPart() { OnKeyDown(new KeyEventArgs(Keys.Right)); }
        }

        public UltraDateTimeEditor() : this(new Picker()) { }

        private UltraDateTimeEditor(Picker poPicker) : base(poPicker, true)
        {
            moPicker = poPicker;
            ApplyFormat();
            moPicker.ValueChanged += delegate(object s, EventArgs e)
            {
                if (mbSyncing) return;
                SetNull(false);
                OnValueChanged(e);
            };
            // An empty editor has no parts to type into or spin: a digit, Up, Down or the spin buttons first
            // give it the date it holds and pick its first part, which the digit then goes into. Its calendar
            // opens on the earliest date, so that any day picked, Today too, is a change.
            moPicker.KeyDown += delegate(object s, KeyEventArgs e)
            {
                Keys lk = e.KeyCode;
                if (lk >= Keys.D0 && lk <= Keys.D9 || lk >= Keys.NumPad0 && lk <= Keys.NumPad9 || lk == Keys.Up || lk == Keys.Down) Fill();
            };
            // Mono's picker stays in its part at a separator: a typed separator picks the next part, so that a
            // date typed with its separators is taken whole.
            moPicker.KeyPress += delegate(object s, KeyPressEventArgs e)
            {
                if (!char.IsLetterOrDigit(e.KeyChar) && moPicker.CustomFormat.IndexOf(e.KeyChar) >= 0) moPicker.PickNextPart();
            };
            moPicker.MouseDown += delegate(object s, MouseEventArgs e)
            {
                if (moPicker.ShowUpDown && e.X >= moPicker.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2) Fill();
            };
            moPicker.DropDown += delegate
            {
                if (!mbNull) return;
                mbSyncing = true;
                moPicker.Value = moPicker.MinDate;
                mbSyncing = false;
            };
        }

        private void Fill()
        {
            if (!mbNull) return;
            SetNull(false);
            OnValueChanged(EventArgs.Empty);
            moPicker.PickNextPart();
        }

        /// <summary>"{date}", "{time}" or "{date} {time}".</summary>
        public string MaskInput
        {
            get { return msMaskInput; }
            set { msMaskInput = value; ApplyFormat(); }
        }

        /// <summary>
        /// Stored only: the picker's drop-down button is always shown. Only SpinButtonDisplayStyle
        /// changes the picker, and only its Always value turns on the up-down buttons in place of
        /// the calendar.
        /// </summary>
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        public ButtonDisplayStyle SpinButtonDisplayStyle
        {
            get { return moSpinButtonDisplayStyle; }
            set { moSpinButtonDisplayStyle = value; moPicker.ShowUpDown = value == ButtonDisplayStyle.Always; }
        }

        private void ApplyFormat()
        {
            string lsMask = msMaskInput ?? string.Empty;
            bool lbDate = lsMask.Contains("{date}"), lbTime = lsMask.Contains("{time}");
            DateTimeFormatInfo loInfo = CultureInfo.CurrentCulture.DateTimeFormat;
            // The picker keeps a custom format, blank when empty: Mono's picker is made anew on a change of
            // Format, losing the focus and the key being typed.
            moPicker.Format = DateTimePickerFormat.Custom;
            if (mbNull) moPicker.CustomFormat = " ";
            else if (lbDate && lbTime) moPicker.CustomFormat = loInfo.ShortDatePattern + " " + loInfo.LongTimePattern;
            else moPicker.CustomFormat = lbTime ? loInfo.LongTimePattern : loInfo.ShortDatePattern;
        }

        private void SetNull(bool pbNull)
        {
            mbNull = pbNull;
            ApplyFormat();
        }

        /// <summary>The date (a DateTime), or null when empty. Strings are parsed.</summary>
        public object Value
        {
            get { return mbNull ? null : (object)moPicker.Value; }
            set
            {
                if (value == null || value is DBNull || (value is string && ((string)value).Trim().Length == 0))
                {
                    bool lbWas = mbNull;
                    SetNull(true);
                    if (!lbWas) OnValueChanged(EventArgs.Empty);
                    return;
                }
                DateTime = value is string ? System.DateTime.Parse((string)value, CultureInfo.CurrentCulture) : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>The date shown (the picker's date when empty).</summary>
        public DateTime DateTime
        {
            get { return moPicker.Value; }
            set
            {
                bool lbChanged = mbNull || moPicker.Value != value;
                mbSyncing = true;
                try
                {
                    DateTime ld = value < moPicker.MinDate ? moPicker.MinDate : value > moPicker.MaxDate ? moPicker.MaxDate : value;
                    moPicker.Value = ld;
                    SetNull(false);
                }
                finally
                {
                    mbSyncing = false;
                }
                if (lbChanged) OnValueChanged(EventArgs.Empty);
            }
        }

        public override string Text
        {
            get { return mbNull ? string.Empty : moPicker.Text; }
            set { Value = value; }
        }

        /// <summary>Empties the editor.</summary>
        public void ResetValue() { Value = null; }
    }

    #endregion

    #region Colour picker

    /// <summary>A colour field: a swatch with the colour's name; its button opens the colour dialog.</summary>
    public class UltraColorPicker : EditorControlBase
    {
        private readonly Label moSwatch;
        private Color moColor = Color.Black;

        public UltraColorPicker() : this(new Label()) { }

        private UltraColorPicker(Label poSwatch) : base(poSwatch, true)
        {
            moSwatch = poSwatch;
            moSwatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            moSwatch.TextAlign = ContentAlignment.MiddleLeft;
            EditorButton loButton = new EditorButton("Pick");
            ButtonsRight.Add(loButton);
            ShowColor();
        }

        public event EventHandler ColorChanged;

        public bool HideSelection { get; set; }

        public Color Color
        {
            get { return moColor; }
            set
            {
                if (moColor == value) return;
                moColor = value;
                ShowColor();
                ColorChanged?.Invoke(this, EventArgs.Empty);
                OnValueChanged(EventArgs.Empty);
            }
        }

        private void ShowColor()
        {
            moSwatch.BackColor = moColor.IsEmpty ? SystemColors.Window : moColor;
            moSwatch.ForeColor = moColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
            moSwatch.Text = moColor.IsEmpty ? string.Empty : moColor.IsNamedColor ? moColor.Name : ColorTranslator.ToHtml(moColor);
        }

        protected override void OnEditorButtonClick(EditorButtonEventArgs e)
        {
            base.OnEditorButtonClick(e);
            // A click on the button opens the standard WinForms colour dialog here. Infragistics
            // drops down its own colour palette under the editor instead.
            if (ReadOnly) return;
            using (ColorDialog loDialog = new ColorDialog())
            {
                loDialog.Color = moColor;
                if (loDialog.ShowDialog(FindForm()) == DialogResult.OK) Color = loDialog.Color;
            }
        }
    }

    #endregion
}
