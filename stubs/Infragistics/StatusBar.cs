// Stand-in for the Infragistics status bar `Infragistics.Win.UltraWinStatusBar`: UltraStatusBar is a
// bar docked at the bottom that lays out its panels from left to right: text panels as labels,
// progress panels as WinForms progress bars, control-container panels hold the control given. Panels
// size to their text (Automatic/AutoSize), keep their width, or share what is left (Spring).
// Written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;


namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Default = 0, Fixed, Automatic, AutoSize, Spring, Adjustable }
    public enum PanelStyle { Default = 0, Text, AutoStatusText, Progress, ProgressBar, ControlContainer, Control, Button, StateButton, Date, Time, KeyState, MDIList, Marquee }
    public enum ViewStyle { Default = 0, Standard, Office2003, Office2007, VisualStudio2005 }

    /// <summary>The progress shown by a progress panel.</summary>
    public class ProgressBarInfo
    {
        private readonly ProgressBar moBar = new ProgressBar();

        internal ProgressBarInfo() { moBar.Minimum = 0; moBar.Maximum = 100; }

        internal ProgressBar Bar { get { return moBar; } }

        public int Minimum { get { return moBar.Minimum; } set { moBar.Minimum = value; } }
        public int Maximum { get { return moBar.Maximum; } set { moBar.Maximum = value; } }

        /// <summary>The value, kept between Minimum and Maximum.</summary>
        public int Value
        {
            get { return moBar.Value; }
            set { moBar.Value = Math.Max(moBar.Minimum, Math.Min(moBar.Maximum, value)); }
        }

        public Infragistics.Win.UltraWinProgressBar.ProgressBarStyle Style { get; set; }
        /// <summary>
        /// Style and ShowLabel are only stored and never change the WinForms bar, so no label is
        /// shown, unlike Infragistics.
        /// </summary>
        public bool ShowLabel { get; set; }
    }

    /// <summary>A panel of the status bar.</summary>
    public class UltraStatusPanel
    {
        private readonly Label moLabel = new Label();
        private readonly ProgressBarInfo moProgress = new ProgressBarInfo();
        private PanelStyle moStyle;
        private Control moControl;
        private bool mbVisible = true;
        private int miWidth = 100;
        private PanelSizingMode moSizingMode;
        private Appearance moAppearance;

        public UltraStatusPanel()
        {
            moLabel.AutoSize = false;
            moLabel.TextAlign = ContentAlignment.MiddleLeft;
            moLabel.AutoEllipsis = true;
        }

        internal UltraStatusBar Owner { get; set; }

        public string Key { get; set; }
        public string Text { get { return moLabel.Text; } set { moLabel.Text = value ?? string.Empty; Changed(); } }
        public ProgressBarInfo ProgressBarInfo { get { return moProgress; } }
        public DefaultableBoolean WrapText { get; set; }
        public int MinWidth { get; set; }
        public int Width { get { return miWidth; } set { miWidth = value; Changed(); } }
        public PanelSizingMode SizingMode { get { return moSizingMode; } set { moSizingMode = value; Changed(); } }
        public PanelStyle Style { get { return moStyle; } set { moStyle = value; Changed(); } }
        public Control Control { get { return moControl; } set { moControl = value; Changed(); } }
        public bool Visible { get { return mbVisible; } set { mbVisible = value; Changed(); } }

        public Appearance Appearance
        {
            get
            {
                if (moAppearance == null) Appearance = new Appearance();
                return moAppearance;
            }
            set
            {
                moAppearance = value;
                if (value != null)
                {
                    value.Changed += delegate { value.ApplyTo(moLabel); };
                    value.ApplyTo(moLabel);
                }
            }
        }

        /// <summary>The control that shows this panel on the bar.</summary>
        internal Control View
        {
            get
            {
                if (moStyle == PanelStyle.Progress || moStyle == PanelStyle.ProgressBar) return moProgress.Bar;
                if ((moStyle == PanelStyle.ControlContainer || moStyle == PanelStyle.Control) && moControl != null) return moControl;
                // Every other style, including Date, Time, Button and KeyState, shows the plain
                // Text label, whereas Infragistics fills those panels with their own content.
                return moLabel;
            }
        }

        internal int PreferredWidth
        {
            get
            {
                if (View == moLabel && (moSizingMode == PanelSizingMode.Automatic || moSizingMode == PanelSizingMode.AutoSize))
                {
                    return Math.Max(MinWidth, TextRenderer.MeasureText(moLabel.Text, moLabel.Font).Width + 8);
                }
                // Adjustable and every mode other than Automatic, AutoSize and Spring keeps the
                // set width, and users cannot drag a panel wider as they can in Infragistics.
                return Math.Max(MinWidth, miWidth);
            }
        }

        private void Changed() { if (Owner != null) Owner.Relayout(); }
    }

    public class UltraStatusPanelsCollection : IEnumerable<UltraStatusPanel>
    {
        private readonly UltraStatusBar moOwner;
        private readonly List<UltraStatusPanel> moList = new List<UltraStatusPanel>();

        internal UltraStatusPanelsCollection(UltraStatusBar poOwner) { moOwner = poOwner; }

        public int Count { get { return moList.Count; } }
        public UltraStatusPanel this[int piIndex] { get { return moList[piIndex]; } }

        public UltraStatusPanel this[string psKey]
        {
            get
            {
                foreach (UltraStatusPanel lo in moList)
                {
                    if (lo.Key == psKey) return lo;
                }
                throw new ArgumentException("Key not found: " + psKey, "psKey");
            }
        }

        public UltraStatusPanel Add(string psKey)
        {
            UltraStatusPanel lo = new UltraStatusPanel();
            lo.Key = psKey;
            Add(lo);
            return lo;
        }

        public int Add(UltraStatusPanel poPanel)
        {
            poPanel.Owner = moOwner;
            moList.Add(poPanel);
            moOwner.Relayout();
            return moList.Count - 1;
        }

        public void AddRange(UltraStatusPanel[] poPanels)
        {
            foreach (UltraStatusPanel lo in poPanels)
            {
                lo.Owner = moOwner;
                moList.Add(lo);
            }
            moOwner.Relayout();
        }

        public IEnumerator<UltraStatusPanel> GetEnumerator() { return moList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The status bar control.</summary>
    public class UltraStatusBar : Control, ISupportInitialize
    {
        private readonly UltraStatusPanelsCollection moPanels;

        public UltraStatusBar()
        {
            moPanels = new UltraStatusPanelsCollection(this);
            Dock = DockStyle.Bottom;
            Height = 23;
        }

        public UltraStatusPanelsCollection Panels { get { return moPanels; } }
        public ViewStyle ViewStyle { get; set; }

        /// <summary>Shows the visible panels' controls and hides the others.</summary>
        internal void Relayout()
        {
            foreach (UltraStatusPanel lo in moPanels)
            {
                Control loView = lo.View;
                if (loView.Parent != this) Controls.Add(loView);
                loView.Visible = lo.Visible;
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int liFixed = 0, liSprings = 0;
            foreach (UltraStatusPanel lo in moPanels)
            {
                if (!lo.Visible) continue;
                if (lo.SizingMode == PanelSizingMode.Spring) liSprings++;
                else liFixed += lo.PreferredWidth;
            }
            int liSpare = Math.Max(0, ClientSize.Width - liFixed);
            int x = 0;
            foreach (UltraStatusPanel lo in moPanels)
            {
                if (!lo.Visible) continue;
                int liWidth = lo.SizingMode == PanelSizingMode.Spring ? Math.Max(lo.MinWidth, liSpare / Math.Max(1, liSprings)) : lo.PreferredWidth;
                lo.View.Bounds = new Rectangle(x + 1, 2, Math.Max(0, liWidth - 2), Math.Max(0, ClientSize.Height - 4));
                x += liWidth;
            }
        }

        public void BeginInit() { }
        public void EndInit() { Relayout(); }
    }
}
