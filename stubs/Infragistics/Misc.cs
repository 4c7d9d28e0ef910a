// Stand-in for the Infragistics Windows Forms miscellaneous controls (`Infragistics.Win.Misc`): label,
// button, drop-down button and group box, built on the WinForms Label, Button and GroupBox, with their
// appearances applied. Written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    #region Enums

    public enum GroupBoxBorderStyle
    {
        Default = 0, None, Solid, Flat, FlatWithShadow, Etched, HeaderSolid, HeaderDoubleSolid, Rounded3, Rounded4, Rounded7,
        RoundedSoft, RoundedSolid, RoundedOffice2007, RoundControl, AlphaBlendSolid, OverThemeButtonBorder, WindowsXPCommand
    }

    public enum GroupBoxHeaderPosition { Default = 0, TopInsideBorder, TopOnBorder, TopOutsideBorder, BottomInsideBorder, BottomOnBorder, BottomOutsideBorder }

    public enum GroupBoxViewStyle { Default = 0, Standard, Office2003, Office2007, XP, VisualStudio2005 }

    public enum GroupBoxVerticalTextOrientation { Default = 0, BottomToTop, TopToBottom, LeftToRight }

    public enum SplitButtonDisplayStyle { Default = 0, Split, DropDownButtonOnly }

    #endregion

    /// <summary>A label showing its appearance (colours, font, alignment, image).</summary>
    public class UltraLabel : Label
    {
        private readonly AppearanceBinding moBinding;
        private bool mbWrapText = true;

        public UltraLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            moBinding = new AppearanceBinding(this, ApplyMore);
        }

        public Appearance Appearance { get { return moBinding.Appearance; } set { moBinding.Appearance = value; } }

        private void ApplyMore(Appearance poAppearance)
        {
            TextAlign = poAppearance.GetTextAlign(TextAlign);
            Image loImage = poAppearance.GetImage();
            if (loImage != null)
            {
                Image = loImage;
                ImageAlign = poAppearance.GetImageAlign(ContentAlignment.MiddleLeft);
            }
            Invalidate();
        }

        public TextRenderingMode TextRenderingMode { get; set; }
        public UIElementBorderStyle BorderStyleOuter { get; set; }

        /// <summary>Whether long text wraps onto more lines (an auto-sized label then stays one line).</summary>
        public bool WrapText
        {
            get { return mbWrapText; }
            set { mbWrapText = value; AutoEllipsis = !value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Appearance loAppearance = Appearance;
            if (!loAppearance.BackColor2.IsEmpty && !loAppearance.BackColor.IsEmpty && ClientSize.Width > 0 && ClientSize.Height > 0)
            {
                // Only the two vertical gradient styles are told apart, and every other gradient
                // style paints a plain left-to-right blend, whereas Infragistics draws each
                // gradient style its own way.
                bool lbVertical = loAppearance.BackGradientStyle == GradientStyle.Vertical || loAppearance.BackGradientStyle == GradientStyle.VerticalBump;
                using (System.Drawing.Drawing2D.LinearGradientBrush loBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    ClientRectangle, loAppearance.BackColor, loAppearance.BackColor2, lbVertical ? 90f : 0f))
                {
                    e.Graphics.FillRectangle(loBrush, ClientRectangle);
                }
            }
            base.OnPaint(e);
            // Any border style other than None or Default gives the same one-pixel rectangle in
            // BorderColor, unlike Infragistics, which draws each border style differently.
            if (BorderStyleOuter != UIElementBorderStyle.None && BorderStyleOuter != UIElementBorderStyle.Default && !loAppearance.BorderColor.IsEmpty)
            {
                using (Pen loPen = new Pen(loAppearance.BorderColor))
                {
                    e.Graphics.DrawRectangle(loPen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }

    /// <summary>A push button showing its appearance.</summary>
    public class UltraButton : Button
    {
        private readonly AppearanceBinding moBinding;
        private Size moImageSize = Size.Empty;

        public UltraButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            moBinding = new AppearanceBinding(this, ApplyMore);
        }

        public Appearance Appearance { get { return moBinding.Appearance; } set { moBinding.Appearance = value; } }

        private void ApplyMore(Appearance poAppearance)
        {
            TextAlign = poAppearance.GetTextAlign(ContentAlignment.MiddleCenter);
            Image loImage = poAppearance.GetImage();
            if (loImage != null && moImageSize.Width > 0 && moImageSize.Height > 0 && loImage.Size != moImageSize)
            {
                loImage = new Bitmap(loImage, moImageSize);
            }
            Image = loImage;
            if (loImage != null)
            {
                ImageAlign = poAppearance.GetImageAlign(string.IsNullOrEmpty(Text) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft);
                TextImageRelation = string.IsNullOrEmpty(Text) ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }

        /// <summary>Size the image is drawn at; empty keeps the image's own size.</summary>
        public Size ImageSize
        {
            get { return moImageSize; }
            set { moImageSize = value; moBinding.Apply(); }
        }

        /// <summary>
        /// ButtonStyle, UseOsThemes, ShowOutline and AlphaBlendMode are only stored here and never
        /// change how the button is drawn, unlike Infragistics.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public bool ShowFocusRect { get; set; }
        public bool ShowOutline { get; set; }
        public AlphaBlendMode AlphaBlendMode { get; set; }

        protected override bool ShowFocusCues { get { return ShowFocusRect && base.ShowFocusCues; } }
    }

    /// <summary>A button with a drop-down part.</summary>
    public class UltraDropDownButton : UltraButton
    {
        /// <summary>
        /// Style is only stored: this stub draws no drop-down arrow or split part and opens
        /// nothing, unlike Infragistics.
        /// </summary>
        public SplitButtonDisplayStyle Style { get; set; }
    }

    /// <summary>A group box with a header, holding child controls.</summary>
    public class UltraGroupBox : GroupBox, ISupportInitialize
    {
        private readonly AppearanceBinding moBinding;
        private Appearance moHeaderAppearance;

        public UltraGroupBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            moBinding = new AppearanceBinding(this, null);
        }

        public Appearance Appearance { get { return moBinding.Appearance; } set { moBinding.Appearance = value; } }

        /// <summary>
        /// The header appearance is kept but never used in painting, so the header is the plain
        /// GroupBox caption, unlike Infragistics.
        /// </summary>
        public Appearance HeaderAppearance
        {
            get { if (moHeaderAppearance == null) moHeaderAppearance = new Appearance(); return moHeaderAppearance; }
            set { moHeaderAppearance = value; Invalidate(); }
        }

        public GroupBoxBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle HeaderBorderStyle { get; set; }
        public GroupBoxHeaderPosition HeaderPosition { get; set; }
        public GroupBoxViewStyle ViewStyle { get; set; }
        public GroupBoxVerticalTextOrientation VerticalTextOrientation { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public bool WrapText { get; set; }
        public bool UseMnemonic { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The minimum size scales with the box, as .NET scales it (Mono keeps the designed one).</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            MinimumSize = new Size((int)Math.Round(MinimumSize.Width * factor.Width), (int)Math.Round(MinimumSize.Height * factor.Height));
        }
    }
}
