// Stand-in for the Infragistics Windows Forms core namespace `Infragistics.Win`: appearances, font data,
// value lists and their items, the shared enums, the Office 2007 colour table, the embedded text box of
// the editors, and the UI-element creation/draw filter interfaces. Written from the project's callers;
// the controls that use these live in the sibling files of this folder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    #region Enums

    public enum DefaultableBoolean { Default = 0, True = 1, False = 2 }

    public enum EmbeddableElementDisplayStyle { Default = 0, Standard, Office2000, Office2003, Office2007, VisualStudio2005, System }

    public enum UIElementBorderStyle { Default = 0, None, Solid, Dotted, Dashed, Raised, RaisedSoft, Inset, InsetSoft, Rounded1, Rounded4, TwoColor, WindowsVista, SolidAutoColor }

    public enum UIElementButtonStyle { Default = 0, Flat, FlatBorderless, Button3D, Borderless, ListItem, WindowsXPCommandButton, WindowsVista, Office2007 }

    public enum DropDownStyle { Default = 0, DropDown, DropDownList }

    public enum GlyphStyle { Default = 0, Standard, Office2007, Chiseled, CheckBox, CheckBox3D, RegularCheckBox, RadioButton, Nav2003 }

    public enum HAlign { Default = 0, Left, Center, Right }

    public enum VAlign { Default = 0, Top, Middle, Bottom }

    public enum GradientStyle { Default = 0, None, Vertical, Horizontal, VerticalBump, HorizontalBump, GlassTop50 }

    public enum GradientAlignment { Default = 0, Element, Client, Form, Container }

    public enum ButtonDisplayStyle { Always = 0, OnMouseEnter, OnMouseHover, OnFocus, Never }

    public enum TextRenderingMode { Default = 0, GDI, GDIPlus }

    public enum Alpha { Default = 0, UseAlphaLevel, Opaque, Transparent }

    public enum AlphaBlendMode { Default = 0, Disabled, Optimized, Standard }

    public enum TextTrimming { Default = 0, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public enum HeaderStyle { Default = 0, Standard, XPThemed, WindowsXPCommand, WindowsVista }

    public enum ValueListDisplayStyle { Default = 0, DisplayText, Picture, DisplayTextAndPicture }

    public enum ScaleImage { Default = 0, Never, OnlyWhenNeeded, Always }

    public enum DropDownListAlignment { Default = 0, Left, Center, Right }

    public enum Office2007ColorScheme { Blue = 0, Black, Silver }

    public enum ToolTipDisplayStyle { Default = 0, Standard, BalloonTip, Office2007 }

    public enum ToolTipImage { Default = 0, None, Info, Warning, Error }

    [Flags]
    public enum DrawPhase
    {
        None = 0,
        BeforeDrawElement = 1,
        BeforeDrawBackColor = 2,
        AfterDrawBackColor = 4,
        BeforeDrawImage = 8,
        AfterDrawImage = 16,
        BeforeDrawForeground = 32,
        AfterDrawForeground = 64,
        AfterDrawElement = 128
    }

    #endregion

    #region DefaultableInteger

    /// <summary>An integer that may be left at its default.</summary>
    public struct DefaultableInteger
    {
        private readonly int miValue;
        private readonly bool mbIsSet;

        public DefaultableInteger(int piValue)
        {
            miValue = piValue;
            mbIsSet = true;
        }

        public int Value { get { return miValue; } }
        public bool IsDefault { get { return !mbIsSet; } }
    }

    #endregion

    #region FontData / Appearance

    /// <summary>Font settings of an appearance; unset members keep the owner's font.</summary>
    public class FontData
    {
        private DefaultableBoolean moBold, moItalic, moUnderline;
        private string msName;
        private float mfSizeInPoints;

        internal event EventHandler Changed;

        private void Raise() { Changed?.Invoke(this, EventArgs.Empty); }

        public DefaultableBoolean Bold { get { return moBold; } set { moBold = value; Raise(); } }
        public DefaultableBoolean Italic { get { return moItalic; } set { moItalic = value; Raise(); } }
        public DefaultableBoolean Underline { get { return moUnderline; } set { moUnderline = value; Raise(); } }
        public string Name { get { return msName; } set { msName = value; Raise(); } }
        public float SizeInPoints { get { return mfSizeInPoints; } set { mfSizeInPoints = value; Raise(); } }

        public string BoldAsString { get { return moBold.ToString(); } set { Bold = ParseDefaultable(value); } }
        public string UnderlineAsString { get { return moUnderline.ToString(); } set { Underline = ParseDefaultable(value); } }

        internal static DefaultableBoolean ParseDefaultable(string ps)
        {
            if (string.IsNullOrEmpty(ps)) return DefaultableBoolean.Default;
            return (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), ps.Trim(), true);
        }

        /// <summary>True when no member is set, so the owner's font stays as it is.</summary>
        public bool IsEmpty
        {
            get
            {
                return moBold == DefaultableBoolean.Default && moItalic == DefaultableBoolean.Default
                    && moUnderline == DefaultableBoolean.Default
                    && string.IsNullOrEmpty(msName) && mfSizeInPoints <= 0f;
            }
        }

        /// <summary>The font that results from applying these settings over <paramref name="poBase"/>.</summary>
        public Font ToFont(Font poBase)
        {
            if (poBase == null) poBase = Control.DefaultFont;
            if (IsEmpty) return poBase;
            FontStyle loStyle = poBase.Style;
            loStyle = Apply(loStyle, FontStyle.Bold, moBold);
            loStyle = Apply(loStyle, FontStyle.Italic, moItalic);
            loStyle = Apply(loStyle, FontStyle.Underline, moUnderline);
            string lsName = string.IsNullOrEmpty(msName) ? poBase.FontFamily.Name : msName;
            float lfSize = mfSizeInPoints > 0f ? mfSizeInPoints : poBase.SizeInPoints;
            return new Font(lsName, lfSize, loStyle, GraphicsUnit.Point);
        }

        private static FontStyle Apply(FontStyle poStyle, FontStyle poFlag, DefaultableBoolean poValue)
        {
            if (poValue == DefaultableBoolean.True) return poStyle | poFlag;
            if (poValue == DefaultableBoolean.False) return poStyle & ~poFlag;
            return poStyle;
        }
    }

    /// <summary>
    /// The look of an element: colours, font, image and alignment. Owners listen to <see cref="Changed"/>
    /// and apply it to the WinForms control they stand on (<see cref="ApplyTo"/>).
    /// </summary>
    public class Appearance
    {
        private Color moBackColor = Color.Empty, moBackColor2 = Color.Empty, moBackColorDisabled = Color.Empty;
        private Color moForeColor = Color.Empty, moBorderColor = Color.Empty;
        private object moImage;
        private HAlign moTextHAlign, moImageHAlign;
        private VAlign moTextVAlign, moImageVAlign;
        private readonly FontData moFontData = new FontData();

        public Appearance()
        {
            moFontData.Changed += delegate { Raise(); };
        }

        /// <summary>Raised when any setting changes.</summary>
        public event EventHandler Changed;

        private void Raise() { Changed?.Invoke(this, EventArgs.Empty); }

        public Color BackColor { get { return moBackColor; } set { moBackColor = value; Raise(); } }
        public Color BackColor2 { get { return moBackColor2; } set { moBackColor2 = value; Raise(); } }
        public Color BackColorDisabled { get { return moBackColorDisabled; } set { moBackColorDisabled = value; Raise(); } }
        public Color ForeColor { get { return moForeColor; } set { moForeColor = value; Raise(); } }
        public Color BorderColor { get { return moBorderColor; } set { moBorderColor = value; Raise(); } }
        /// <summary>
        /// Infragistics notifies an appearance's owners whenever any of its properties is set. In
        /// this stub these five auto-properties raise no Changed, so a change to gradient style,
        /// gradient alignment, border alpha, trimming or cursor does not make an AppearanceBinding
        /// apply again.
        /// </summary>
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Alpha BorderAlpha { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public Cursor Cursor { get; set; }
        public FontData FontData { get { return moFontData; } }

        /// <summary>An <see cref="System.Drawing.Image"/> (callers also pass image-list keys and indexes).</summary>
        public object Image { get { return moImage; } set { moImage = value; Raise(); } }

        public void ResetImage() { Image = null; }
        public void ResetForeColor() { ForeColor = Color.Empty; }

        public HAlign TextHAlign { get { return moTextHAlign; } set { moTextHAlign = value; Raise(); } }
        public VAlign TextVAlign { get { return moTextVAlign; } set { moTextVAlign = value; Raise(); } }
        public HAlign ImageHAlign { get { return moImageHAlign; } set { moImageHAlign = value; Raise(); } }
        public VAlign ImageVAlign { get { return moImageVAlign; } set { moImageVAlign = value; Raise(); } }

        public string TextHAlignAsString
        {
            get { return moTextHAlign.ToString(); }
            set { TextHAlign = string.IsNullOrEmpty(value) ? HAlign.Default : (HAlign)Enum.Parse(typeof(HAlign), value.Trim(), true); }
        }

        public string TextVAlignAsString
        {
            get { return moTextVAlign.ToString(); }
            set { TextVAlign = string.IsNullOrEmpty(value) ? VAlign.Default : (VAlign)Enum.Parse(typeof(VAlign), value.Trim(), true); }
        }

        /// <summary>The image as a drawable <see cref="System.Drawing.Image"/>, or null (keys/indexes have no image list here).</summary>
        public Image GetImage()
        {
            return moImage as Image;
        }

        /// <summary>The WinForms alignment of the text, or <paramref name="poDefault"/> when neither part is set.</summary>
        public ContentAlignment GetTextAlign(ContentAlignment poDefault)
        {
            return ToContentAlignment(moTextHAlign, moTextVAlign, poDefault);
        }

        public ContentAlignment GetImageAlign(ContentAlignment poDefault)
        {
            return ToContentAlignment(moImageHAlign, moImageVAlign, poDefault);
        }

        internal static ContentAlignment ToContentAlignment(HAlign poH, VAlign poV, ContentAlignment poDefault)
        {
            if (poH == HAlign.Default && poV == VAlign.Default) return poDefault;
            int liCol = poH == HAlign.Left ? 0 : poH == HAlign.Right ? 2 : poH == HAlign.Center ? 1 : ColumnOf(poDefault);
            int liRow = poV == VAlign.Top ? 0 : poV == VAlign.Bottom ? 2 : poV == VAlign.Middle ? 1 : RowOf(poDefault);
            return (ContentAlignment)(1 << (liRow * 4 + liCol));
        }

        private static int ColumnOf(ContentAlignment po)
        {
            int li = (int)po;
            if ((li & 0x111) != 0) return 0;
            if ((li & 0x222) != 0) return 1;
            return 2;
        }

        private static int RowOf(ContentAlignment po)
        {
            int li = (int)po;
            if (li < 0x10) return 0;
            if (li < 0x100) return 1;
            return 2;
        }

        /// <summary>
        /// Puts the colours and font of this appearance on a control (unset ones are left alone). A see-through
        /// back colour is left to the owner, since most WinForms controls refuse one.
        /// </summary>
        public void ApplyTo(Control poControl)
        {
            if (poControl == null) return;
            if (!moBackColor.IsEmpty && moBackColor.A == 255) poControl.BackColor = moBackColor;
            if (!moForeColor.IsEmpty) poControl.ForeColor = moForeColor;
            if (!moFontData.IsEmpty) poControl.Font = moFontData.ToFont(poControl.Parent != null ? poControl.Parent.Font : poControl.Font);
        }
    }

    /// <summary>
    /// Keeps a control showing an appearance: colours, font (over the control's own font, which may be set
    /// before or after) and whatever else the owner applies in its callback (alignment, image).
    /// </summary>
    public sealed class AppearanceBinding
    {
        private readonly Control moControl;
        private readonly Action<Appearance> moApplyMore;
        private Appearance moAppearance;
        private Font moBaseFont;
        private bool mbApplying;

        public AppearanceBinding(Control poControl, Action<Appearance> poApplyMore)
        {
            moControl = poControl;
            moApplyMore = poApplyMore;
            moControl.FontChanged += Control_FontChanged;
        }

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
                Apply();
            }
        }

        private void Appearance_Changed(object sender, EventArgs e) { Apply(); }

        private void Control_FontChanged(object sender, EventArgs e)
        {
            if (mbApplying) return;
            moBaseFont = moControl.Font;
            if (moAppearance != null && !moAppearance.FontData.IsEmpty) Apply();
        }

        public void Apply()
        {
            if (moAppearance == null || mbApplying) return;
            mbApplying = true;
            try
            {
                if (!moAppearance.BackColor.IsEmpty) moControl.BackColor = moAppearance.BackColor;
                if (!moAppearance.ForeColor.IsEmpty) moControl.ForeColor = moAppearance.ForeColor;
                if (!moAppearance.FontData.IsEmpty) moControl.Font = moAppearance.FontData.ToFont(moBaseFont ?? moControl.Font);
                if (moApplyMore != null) moApplyMore(moAppearance);
            }
            finally
            {
                mbApplying = false;
            }
        }
    }

    #endregion

    #region Value lists

    /// <summary>An entry of a value list: a data value shown under a display text.</summary>
    public class ValueListItem
    {
        private object moDataValue;
        private string msDisplayText;
        private Appearance moAppearance;

        public ValueListItem() { }

        public ValueListItem(object poDataValue) { moDataValue = poDataValue; }

        public ValueListItem(object poDataValue, string psDisplayText)
        {
            moDataValue = poDataValue;
            msDisplayText = psDisplayText;
        }

        public object DataValue { get { return moDataValue; } set { moDataValue = value; } }

        /// <summary>The text shown; the data value's text when none was given.</summary>
        public string DisplayText
        {
            get { return msDisplayText ?? (moDataValue == null ? string.Empty : moDataValue.ToString()); }
            set { msDisplayText = value; }
        }

        public Appearance Appearance
        {
            get { if (moAppearance == null) moAppearance = new Appearance(); return moAppearance; }
            set { moAppearance = value; }
        }

        public bool HasAppearance { get { return moAppearance != null; } }

        /// <summary>The list that holds this item, if any.</summary>
        public ValueList ValueList { get; internal set; }

        public override string ToString() { return DisplayText; }
    }

    /// <summary>The items of a value list (also what a combo editor's and an option set's <c>Items</c> give).</summary>
    public class ItemsCollection : IList<ValueListItem>, IList
    {
        private readonly List<ValueListItem> moItems = new List<ValueListItem>();
        private readonly ValueList moOwner;

        internal ItemsCollection(ValueList poOwner) { moOwner = poOwner; }

        /// <summary>Raised after the list changes (add, insert, remove, clear).</summary>
        public event EventHandler ListChanged;

        private void Raise() { ListChanged?.Invoke(this, EventArgs.Empty); }

        /// <summary>The value list these items belong to.</summary>
        public ValueList ValueList { get { return moOwner; } }

        public int Count { get { return moItems.Count; } }

        public ValueListItem this[int piIndex]
        {
            get { return moItems[piIndex]; }
            set { Detach(moItems[piIndex]); moItems[piIndex] = Attach(value); Raise(); }
        }

        private ValueListItem Attach(ValueListItem poItem)
        {
            if (poItem == null) throw new ArgumentNullException("poItem");
            poItem.ValueList = moOwner;
            return poItem;
        }

        private void Detach(ValueListItem poItem)
        {
            if (poItem != null && poItem.ValueList == moOwner) poItem.ValueList = null;
        }

        /// <summary>Adds the item and gives its index.</summary>
        public int Add(ValueListItem poItem)
        {
            moItems.Add(Attach(poItem));
            Raise();
            return moItems.Count - 1;
        }

        public ValueListItem Add(object poDataValue, string psDisplayText)
        {
            ValueListItem loItem = new ValueListItem(poDataValue, psDisplayText);
            Add(loItem);
            return loItem;
        }

        public int Add(object poDataValue)
        {
            ValueListItem loItem = poDataValue as ValueListItem;
            return Add(loItem ?? new ValueListItem(poDataValue));
        }

        public void AddRange(ValueListItem[] poItems)
        {
            if (poItems == null) return;
            foreach (ValueListItem loItem in poItems) moItems.Add(Attach(loItem));
            Raise();
        }

        public void Insert(int piIndex, ValueListItem poItem)
        {
            moItems.Insert(piIndex, Attach(poItem));
            Raise();
        }

        public ValueListItem Insert(int piIndex, object poDataValue, string psDisplayText)
        {
            ValueListItem loItem = new ValueListItem(poDataValue, psDisplayText);
            Insert(piIndex, loItem);
            return loItem;
        }

        public void RemoveAt(int piIndex)
        {
            Detach(moItems[piIndex]);
            moItems.RemoveAt(piIndex);
            Raise();
        }

        public bool Remove(ValueListItem poItem)
        {
            int li = moItems.IndexOf(poItem);
            if (li < 0) return false;
            RemoveAt(li);
            return true;
        }

        public void Clear()
        {
            foreach (ValueListItem loItem in moItems) Detach(loItem);
            moItems.Clear();
            Raise();
        }

        public int IndexOf(ValueListItem poItem) { return moItems.IndexOf(poItem); }
        public bool Contains(ValueListItem poItem) { return moItems.Contains(poItem); }
        public void CopyTo(ValueListItem[] poArray, int piIndex) { moItems.CopyTo(poArray, piIndex); }
        public IEnumerator<ValueListItem> GetEnumerator() { return moItems.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return moItems.GetEnumerator(); }
        bool ICollection<ValueListItem>.IsReadOnly { get { return false; } }
        void ICollection<ValueListItem>.Add(ValueListItem poItem) { Add(poItem); }

        #region IList (non-generic, for data binding and list controls)
        object IList.this[int piIndex] { get { return moItems[piIndex]; } set { this[piIndex] = (ValueListItem)value; } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object po) { return Add(po); }
        bool IList.Contains(object po) { return moItems.Contains(po as ValueListItem); }
        int IList.IndexOf(object po) { return moItems.IndexOf(po as ValueListItem); }
        void IList.Insert(int piIndex, object po) { Insert(piIndex, po as ValueListItem ?? new ValueListItem(po)); }
        void IList.Remove(object po) { Remove(po as ValueListItem); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        void ICollection.CopyTo(Array poArray, int piIndex) { ((ICollection)moItems).CopyTo(poArray, piIndex); }
        #endregion
    }

    /// <summary>A list of data values with display texts, searched by value or text.</summary>
    public class ValueList
    {
        private readonly ItemsCollection moItems;

        public ValueList()
        {
            moItems = new ItemsCollection(this);
        }

        public ItemsCollection ValueListItems { get { return moItems; } }
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ScaleImage ScaleItemImage { get; set; }
        public DropDownListAlignment DropDownListAlignment { get; set; }

        /// <summary>Width of the drop-down list: 0 the owner's width, -1 the widest item.</summary>
        public int DropDownListWidth { get; set; }
        /// <summary>The first item whose data value equals <paramref name="poDataValue"/>, or null.</summary>
        public ValueListItem FindByDataValue(object poDataValue)
        {
            foreach (ValueListItem loItem in moItems)
            {
                if (ValuesEqual(loItem.DataValue, poDataValue)) return loItem;
            }
            return null;
        }

        /// <summary>Values match when equal, or when both are numbers of the same value (an int 3 finds a long 3).</summary>
        internal static bool ValuesEqual(object po1, object po2)
        {
            if (po1 == null || po2 == null) return po1 == null && po2 == null;
            if (po1.Equals(po2)) return true;
            if (IsNumber(po1) && IsNumber(po2))
            {
                return Convert.ToDecimal(po1) == Convert.ToDecimal(po2);
            }
            return false;
        }

        private static bool IsNumber(object po)
        {
            switch (Type.GetTypeCode(po.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return !po.GetType().IsEnum;
            }
            return false;
        }
    }

    #endregion

    #region Colour tables

    /// <summary>Named colours of a Microsoft-style colour scheme.</summary>
    public class MicrosoftColorTable
    {
        private readonly Office2007ColorScheme moScheme;

        internal MicrosoftColorTable(Office2007ColorScheme poScheme) { moScheme = poScheme; }

        private Color Pick(Color poBlue, Color poBlack, Color poSilver)
        {
            switch (moScheme)
            {
                case Office2007ColorScheme.Black: return poBlack;
                case Office2007ColorScheme.Silver: return poSilver;
                default: return poBlue;
            }
        }

        public Color OutlookNavPaneSplitterGradientLight { get { return Pick(Color.FromArgb(227, 239, 255), Color.FromArgb(240, 240, 240), Color.FromArgb(242, 244, 247)); } }
        public Color OutlookNavPaneSplitterGradientDark { get { return Pick(Color.FromArgb(173, 209, 255), Color.FromArgb(190, 190, 190), Color.FromArgb(205, 210, 218)); } }
        public Color OutlookNavPaneGroupHeaderGradientLight { get { return Pick(Color.FromArgb(227, 239, 255), Color.FromArgb(230, 230, 230), Color.FromArgb(245, 246, 248)); } }
        public Color OutlookNavPaneGroupHeaderGradientDark { get { return Pick(Color.FromArgb(176, 207, 247), Color.FromArgb(170, 170, 170), Color.FromArgb(212, 216, 224)); } }
        public Color OutlookNavPaneGroupHeaderForecolor { get { return Pick(Color.FromArgb(21, 66, 139), Color.Black, Color.FromArgb(60, 60, 60)); } }
        public Color OutlookNavPaneBorder { get { return Pick(Color.FromArgb(101, 147, 207), Color.FromArgb(76, 83, 92), Color.FromArgb(111, 112, 116)); } }
        public Color GroupBoxBorderColorDark { get { return Pick(Color.FromArgb(158, 190, 245), Color.FromArgb(128, 128, 128), Color.FromArgb(165, 172, 181)); } }
    }

    /// <summary>The Office 2007 colour scheme in use and its colours.</summary>
    public static class Office2007ColorTable
    {
        private static Office2007ColorScheme moScheme = Office2007ColorScheme.Blue;
        private static MicrosoftColorTable moColors = new MicrosoftColorTable(Office2007ColorScheme.Blue);

        public static Office2007ColorScheme ColorScheme
        {
            get { return moScheme; }
            set
            {
                if (moScheme == value) return;
                moScheme = value;
                moColors = new MicrosoftColorTable(value);
            }
        }

        public static MicrosoftColorTable Colors { get { return moColors; } }
    }

    #endregion

    #region Embedded text box

    /// <summary>The text box that an editor puts inside itself while it is edited.</summary>
    public class EmbeddableTextBoxWithUIPermissions : TextBox
    {
    }

    #endregion

    #region UI elements and filters

    /// <summary>A drawn part of a control, with its rectangle, parent and children.</summary>
    public class UIElement
    {
        private readonly UIElementsCollection moChildren;

        public UIElement(UIElement poParent)
        {
            Parent = poParent;
            moChildren = new UIElementsCollection(this);
        }

        public UIElement Parent { get; internal set; }
        public UIElementsCollection ChildElements { get { return moChildren; } }
        public Rectangle Rect { get; set; }
        public Control Control { get; set; }

        /// <summary>Draws this element, giving a draw filter the first say, then its children.</summary>
        public virtual void Draw(Graphics poGraphics, IUIElementDrawFilter poFilter)
        {
            UIElementDrawParams loParams = new UIElementDrawParams(this, poGraphics);
            bool lbDone = false;
            // This stub offers the filter only the BeforeDrawElement phase. Infragistics also
            // calls DrawElement for the other phases that GetPhasesToFilter asks for, such as back
            // colour, image, foreground and AfterDrawElement, so requests for those phases have no
            // effect here.
            if (poFilter != null && (poFilter.GetPhasesToFilter(ref loParams) & DrawPhase.BeforeDrawElement) != 0)
            {
                lbDone = poFilter.DrawElement(DrawPhase.BeforeDrawElement, ref loParams);
            }
            if (!lbDone) DrawDefault(poGraphics);
            foreach (UIElement loChild in moChildren.ToArray()) loChild.Draw(poGraphics, poFilter);
        }

        /// <summary>Default drawing of this element alone.</summary>
        protected virtual void DrawDefault(Graphics poGraphics) { }

        /// <summary>Builds the children anew, letting a creation filter skip or adjust it.</summary>
        public void CreateChildElements(IUIElementCreationFilter poFilter)
        {
            if (poFilter != null && poFilter.BeforeCreateChildElements(this)) return;
            PositionChildElements();
            foreach (UIElement loChild in moChildren.ToArray()) loChild.CreateChildElements(poFilter);
            if (poFilter != null) poFilter.AfterCreateChildElements(this);
        }

        /// <summary>Default creation of children; none for a plain element.</summary>
        protected virtual void PositionChildElements() { }
    }

    /// <summary>The children of a UI element.</summary>
    public class UIElementsCollection : IEnumerable<UIElement>
    {
        private readonly List<UIElement> moList = new List<UIElement>();
        private readonly UIElement moOwner;

        internal UIElementsCollection(UIElement poOwner) { moOwner = poOwner; }

        public int Count { get { return moList.Count; } }
        public UIElement this[int piIndex] { get { return moList[piIndex]; } }

        public void Add(UIElement poElement)
        {
            poElement.Parent = moOwner;
            moList.Add(poElement);
        }

        public void Remove(UIElement poElement)
        {
            if (moList.Remove(poElement) && poElement.Parent == moOwner) poElement.Parent = null;
        }

        public void Clear() { moList.Clear(); }
        public UIElement[] ToArray() { return moList.ToArray(); }
        public IEnumerator<UIElement> GetEnumerator() { return moList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return moList.GetEnumerator(); }
    }

    /// <summary>What a draw filter gets: the element and the graphics it is drawn on.</summary>
    public struct UIElementDrawParams
    {
        private readonly UIElement moElement;
        private readonly Graphics moGraphics;

        public UIElementDrawParams(UIElement poElement, Graphics poGraphics)
        {
            moElement = poElement;
            moGraphics = poGraphics;
        }

        public UIElement Element { get { return moElement; } }
        public Graphics Graphics { get { return moGraphics; } }
    }

    /// <summary>Lets code draw elements in place of the control's own drawing.</summary>
    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    /// <summary>Lets code change the child elements a control creates.</summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);
        bool BeforeCreateChildElements(UIElement parent);
    }

    #endregion
}

namespace Infragistics.Shared
{
    /// <summary>Placeholder so that <c>using Infragistics.Shared;</c> resolves (no type of it is used).</summary>
    public static class NamespaceAnchor { }
}

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>Placeholder so that <c>using Infragistics.Win.UltraWinDataSource;</c> resolves (no type of it is used).</summary>
    public static class NamespaceAnchor { }
}
