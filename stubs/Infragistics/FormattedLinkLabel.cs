// Stand-in for the Infragistics Windows Forms formatted link label and formatted text editor
// (`Infragistics.Win.FormattedLinkLabel`). The label stands on the WinForms LinkLabel: the `<a href>`
// anchors of its value become clickable links; the editor stands on a text box. Written from the
// project's callers.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum TreatValueAs { Default = 0, FormattedText, Text, URL }

    public enum UnderlineLink { Default = 0, Always, WhenHovered, Never }

    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    /// <summary>The link that was clicked; the handler says whether it is opened.</summary>
    public class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string psLinkRef, string psLinkText)
        {
            LinkRef = psLinkRef;
            LinkText = psLinkText;
            OpenLink = true;
            AddToVisitedLinks = true;
        }

        public string LinkRef { get; private set; }
        public string LinkText { get; private set; }
        public bool OpenLink { get; set; }
        public bool AddToVisitedLinks { get; set; }
    }

    /// <summary>A label whose value may hold <c>&lt;a href="..."&gt;text&lt;/a&gt;</c> links.</summary>
    public class UltraFormattedLinkLabel : LinkLabel
    {
        /// <summary>
        /// Only anchors whose href is in double quotes become links. ShowValue turns &lt;br&gt;
        /// into a line break and strips every other tag, keeping only its text. The Infragistics
        /// label draws formatting tags such as bold and italic; this stub shows all text plain.
        /// </summary>
        private static readonly Regex moAnchor = new Regex("<a\\b[^>]*?href\\s*=\\s*\"(?<href>[^\"]*)\"[^>]*>(?<text>.*?)</a>",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex moTag = new Regex("<[^>]+>");

        private readonly AppearanceBinding moBinding;
        private Appearance moLinkAppearance;
        private object moValue;
        private TreatValueAs moTreatValueAs;
        private UnderlineLink moUnderlineLinks;

        public UltraFormattedLinkLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            moBinding = new AppearanceBinding(this, ApplyMore);
            base.LinkClicked += Base_LinkClicked;
        }

        public Appearance Appearance { get { return moBinding.Appearance; } set { moBinding.Appearance = value; } }

        public Appearance LinkAppearance
        {
            get { if (moLinkAppearance == null) LinkAppearance = new Appearance(); return moLinkAppearance; }
            set
            {
                if (moLinkAppearance != null) moLinkAppearance.Changed -= LinkAppearance_Changed;
                moLinkAppearance = value;
                if (moLinkAppearance != null) moLinkAppearance.Changed += LinkAppearance_Changed;
                LinkAppearance_Changed(this, EventArgs.Empty);
            }
        }

        private void LinkAppearance_Changed(object sender, EventArgs e)
        {
            if (moLinkAppearance != null && !moLinkAppearance.ForeColor.IsEmpty) LinkColor = moLinkAppearance.ForeColor;
        }

        private void ApplyMore(Appearance poAppearance)
        {
            TextAlign = poAppearance.GetTextAlign(TextAlign);
        }

        public string BaseURL { get; set; }
        /// <summary>
        /// TextRenderingMode is stored but never read; the label always draws with the LinkLabel's
        /// own text rendering.
        /// </summary>
        public TextRenderingMode TextRenderingMode { get; set; }

        /// <summary>Space around the text.</summary>
        public new Size Padding
        {
            get { return new Size(base.Padding.Left, base.Padding.Top); }
            set { base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height); }
        }

        public UnderlineLink UnderlineLinks
        {
            get { return moUnderlineLinks; }
            set
            {
                moUnderlineLinks = value;
                LinkBehavior = value == UnderlineLink.Always ? LinkBehavior.AlwaysUnderline
                    : value == UnderlineLink.WhenHovered ? LinkBehavior.HoverUnderline
                    : value == UnderlineLink.Never ? LinkBehavior.NeverUnderline : LinkBehavior.SystemDefault;
            }
        }

        public TreatValueAs TreatValueAs
        {
            get { return moTreatValueAs; }
            set { moTreatValueAs = value; ShowValue(); }
        }

        /// <summary>The formatted text (or plain text, or a URL, after <see cref="TreatValueAs"/>).</summary>
        public object Value
        {
            get { return moValue; }
            set { moValue = value; ShowValue(); }
        }

        /// <summary>Shows the value's text with its links.</summary>
        private void ShowValue()
        {
            string lsValue = moValue == null || moValue is DBNull ? string.Empty : moValue.ToString();
            Links.Clear();
            if (moTreatValueAs == TreatValueAs.Text)
            {
                Text = lsValue;
                return;
            }
            if (moTreatValueAs == TreatValueAs.URL)
            {
                Text = lsValue;
                if (lsValue.Length > 0) Links.Add(0, lsValue.Length, lsValue);
                return;
            }
            StringBuilder loText = new StringBuilder();
            int liLast = 0;
            System.Collections.Generic.List<LinkLabel.Link> loLinks = new System.Collections.Generic.List<LinkLabel.Link>();
            foreach (Match loMatch in moAnchor.Matches(lsValue))
            {
                loText.Append(PlainText(lsValue.Substring(liLast, loMatch.Index - liLast)));
                string lsLinkText = PlainText(loMatch.Groups["text"].Value);
                loLinks.Add(new LinkLabel.Link(loText.Length, lsLinkText.Length, System.Net.WebUtility.HtmlDecode(loMatch.Groups["href"].Value)));
                loText.Append(lsLinkText);
                liLast = loMatch.Index + loMatch.Length;
            }
            loText.Append(PlainText(lsValue.Substring(liLast)));
            Text = loText.ToString();
            Links.Clear();
            foreach (LinkLabel.Link loLink in loLinks) Links.Add(loLink);
            if (loLinks.Count == 0) LinkArea = new LinkArea(0, 0);
        }

        private static string PlainText(string ps)
        {
            ps = Regex.Replace(ps, "<br\\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
            return System.Net.WebUtility.HtmlDecode(moTag.Replace(ps, string.Empty));
        }

        public new event LinkClickedEventHandler LinkClicked;

        private void Base_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string lsRef = e.Link.LinkData as string ?? string.Empty;
            string lsText = e.Link.Start + e.Link.Length <= Text.Length ? Text.Substring(e.Link.Start, e.Link.Length) : string.Empty;
            if (!string.IsNullOrEmpty(BaseURL) && !lsRef.StartsWith("#") && !Uri.IsWellFormedUriString(lsRef, UriKind.Absolute))
            {
                lsRef = BaseURL.TrimEnd('/') + "/" + lsRef.TrimStart('/');
            }
            LinkClickedEventArgs loArgs = new LinkClickedEventArgs(lsRef, lsText);
            LinkClicked?.Invoke(this, loArgs);
            if (loArgs.AddToVisitedLinks) e.Link.Visited = true;
            if (loArgs.OpenLink && lsRef.Length > 0 && !lsRef.StartsWith("#"))
            {
                try { Process.Start(lsRef); }
                catch (System.ComponentModel.Win32Exception loEx)
                {
                    // No program here opens the link: the label says so and the program goes on.
                    MessageBox.Show(FindForm(), "The link " + lsRef + " can't be opened: " + loEx.Message, lsText, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }

    /// <summary>A text editor for formatted text (an e-mail address or URL here), with side buttons.</summary>
    public class UltraFormattedTextEditor : EditorControlBase
    {
        private readonly TextBox moBox;

        public UltraFormattedTextEditor() : this(new TextBox()) { }

        private UltraFormattedTextEditor(TextBox poBox) : base(poBox, true)
        {
            moBox = poBox;
            moBox.BorderStyle = BorderStyle.FixedSingle;
            moBox.TextChanged += delegate(object s, EventArgs e)
            {
                OnTextChanged(e);
                OnValueChanged(e);
            };
        }

        public override string Text
        {
            get { return moBox.Text; }
            set { moBox.Text = value ?? string.Empty; }
        }

        /// <summary>The text; never null (empty when nothing is entered).</summary>
        public object Value
        {
            get { return moBox.Text; }
            set { moBox.Text = value == null || value is DBNull ? string.Empty : value.ToString(); }
        }

        /// <summary>
        /// TreatValueAs is stored but never read: the editor is a plain text box that shows markup
        /// as typed, while the Infragistics editor renders formatted text.
        /// </summary>
        public TreatValueAs TreatValueAs { get; set; }

        /// <summary>Scroll bar display (a scroll-bar display style); kept as set.</summary>
        public Enum ScrollBarDisplayStyle { get; set; }

        public bool WrapText
        {
            get { return moBox.Multiline && moBox.WordWrap; }
            set { moBox.Multiline = value; moBox.WordWrap = value; moBox.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        protected override void OnReadOnlyChanged() { moBox.ReadOnly = ReadOnly; }
    }
}
