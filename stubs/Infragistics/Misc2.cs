// Stand-in for the smaller Infragistics namespaces: the progress bar `Infragistics.Win.UltraWinProgressBar`
// (on the WinForms ProgressBar), the tool tip manager `Infragistics.Win.UltraWinToolTip` (on the WinForms
// ToolTip), and the enums of `Infragistics.Win.UltraWinScrollBar` and `Infragistics.Win.UltraWinMaskedEdit`
// that the editors take. Written from the callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinProgressBar
{
    public enum ProgressBarStyle { Default = 0, Segmented, Continuous, SegmentedPartial }

    /// <summary>A progress bar; its value is kept between Minimum and Maximum.</summary>
    public class UltraProgressBar : ProgressBar
    {
        private ProgressBarStyle moStyle;

        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public new ProgressBarStyle Style
        {
            get { return moStyle; }
            set
            {
                moStyle = value;
                base.Style = value == ProgressBarStyle.Continuous ? System.Windows.Forms.ProgressBarStyle.Continuous : System.Windows.Forms.ProgressBarStyle.Blocks;
            }
        }

        public Appearance Appearance { get; set; }
        public Appearance FillAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
    }
}

namespace Infragistics.Win.UltraWinToolTip
{
    /// <summary>The text and title of a control's tool tip.</summary>
    public class UltraToolTipInfo
    {
        public UltraToolTipInfo() { Enabled = DefaultableBoolean.True; }

        public UltraToolTipInfo(string psToolTipText, ToolTipImage peImage, string psTitle, DefaultableBoolean peEnabled)
        {
            ToolTipText = psToolTipText;
            ToolTipImage = peImage;
            ToolTipTitle = psTitle;
            Enabled = peEnabled;
        }

        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public DefaultableBoolean Enabled { get; set; }
    }

    /// <summary>Gives controls tool tips, through a WinForms ToolTip.</summary>
    public class UltraToolTipManager : Component
    {
        private readonly ToolTip moToolTip = new ToolTip();
        private readonly Dictionary<Control, UltraToolTipInfo> moInfos = new Dictionary<Control, UltraToolTipInfo>();

        public UltraToolTipManager() { }

        public UltraToolTipManager(IContainer poContainer) : this() { if (poContainer != null) poContainer.Add(this); }

        public Control ContainingControl { get; set; }
        public ToolTipDisplayStyle DisplayStyle { get; set; }

        public void SetUltraToolTip(Control poControl, UltraToolTipInfo poInfo)
        {
            if (poControl == null) return;
            if (poInfo == null || poInfo.Enabled == DefaultableBoolean.False || string.IsNullOrEmpty(poInfo.ToolTipText))
            {
                moInfos.Remove(poControl);
                moToolTip.SetToolTip(poControl, null);
                return;
            }
            moInfos[poControl] = poInfo;
            // Title and text become one plain string joined by a line break, and the image and
            // DisplayStyle are ignored, whereas Infragistics shows the title as a separate
            // heading.
            string lsText = string.IsNullOrEmpty(poInfo.ToolTipTitle) ? poInfo.ToolTipText : poInfo.ToolTipTitle + Environment.NewLine + poInfo.ToolTipText;
            moToolTip.SetToolTip(poControl, lsText);
        }

        public UltraToolTipInfo GetUltraToolTip(Control poControl)
        {
            UltraToolTipInfo lo;
            if (poControl != null && moInfos.TryGetValue(poControl, out lo)) return lo;
            lo = new UltraToolTipInfo();
            // The new info is stored but not given to the ToolTip, so setting its text shows
            // nothing until SetUltraToolTip is called, unlike Infragistics.
            if (poControl != null) moInfos[poControl] = lo;
            return lo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) moToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarDisplayStyle { Default = 0, Always, Never, Automatic }
    public enum ScrollBarViewStyle { Default = 0, Standard, Office2007, VisualStudio2005 }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskMode { Raw = 0, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }
    public enum MaskedEditTabNavigation { NextControl = 0, NextSection }
}
