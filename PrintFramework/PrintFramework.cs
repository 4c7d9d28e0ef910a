/*
 * Two Infragistics-based WinForms user controls: a login panel and a printer settings panel. Both
 * are 475 by 455 pixels. InitializeComponent only builds and lays out controls and attaches no
 * events. The host works through the public fields, reading their values, filling the combos and
 * handling button clicks. The private labels and group boxes are layout only.
 */
using System;

namespace RENRATO.DMS.PrintFramework
{
    /// <summary>
    /// Has no event handlers of its own. The hosting screen reads the text editors and handles the
    /// login button's clicks.
    /// </summary>
    internal class ucLogin : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.Misc.UltraLabel ulblPassword;
        private Infragistics.Win.Misc.UltraLabel ulblUserName;
        private Infragistics.Win.Misc.UltraLabel ulblPageTitle;
        /// <summary>
        /// Tab order runs user name (14), then password (15), then this button (16).
        /// </summary>
        public Infragistics.Win.Misc.UltraButton ubtnLogin;
        /// <summary>
        /// Input is masked with '*' in InitializeComponent.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbPassword;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbUserName;

        public ucLogin()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null unless a
                // designer-added component creates it. The check keeps Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and SuspendLayout come before any property is set, and the matching EndInit
        /// and ResumeLayout come last. Layout is therefore held until all six controls are added,
        /// then forced once by PerformLayout.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ubtnLogin = new Infragistics.Win.Misc.UltraButton();
            this.utxbPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxbUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblPassword = new Infragistics.Win.Misc.UltraLabel();
            this.ulblUserName = new Infragistics.Win.Misc.UltraLabel();
            this.ulblPageTitle = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.utxbPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbUserName)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtnLogin
            // 
            this.ubtnLogin.Location = new System.Drawing.Point(318, 109);
            this.ubtnLogin.Name = "ubtnLogin";
            this.ubtnLogin.Size = new System.Drawing.Size(75, 23);
            this.ubtnLogin.TabIndex = 16;
            this.ubtnLogin.Text = "Login";
            // 
            // utxbPassword
            // 
            this.utxbPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.utxbPassword.Location = new System.Drawing.Point(125, 82);
            this.utxbPassword.Name = "utxbPassword";
            this.utxbPassword.PasswordChar = '*';
            this.utxbPassword.Size = new System.Drawing.Size(268, 21);
            this.utxbPassword.TabIndex = 15;
            // 
            // utxbUserName
            // 
            this.utxbUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.utxbUserName.Location = new System.Drawing.Point(125, 53);
            this.utxbUserName.Name = "utxbUserName";
            this.utxbUserName.Size = new System.Drawing.Size(268, 21);
            this.utxbUserName.TabIndex = 14;
            // 
            // ulblPassword
            // 
            this.ulblPassword.AutoSize = true;
            this.ulblPassword.Location = new System.Drawing.Point(59, 86);
            this.ulblPassword.Name = "ulblPassword";
            this.ulblPassword.Size = new System.Drawing.Size(60, 14);
            this.ulblPassword.TabIndex = 13;
            this.ulblPassword.Text = "Password :";
            // 
            // ulblUserName
            // 
            this.ulblUserName.AutoSize = true;
            this.ulblUserName.Location = new System.Drawing.Point(52, 57);
            this.ulblUserName.Name = "ulblUserName";
            this.ulblUserName.Size = new System.Drawing.Size(67, 14);
            this.ulblUserName.TabIndex = 12;
            this.ulblUserName.Text = "User Name :";
            // 
            // ulblPageTitle
            // 
            appearance2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ulblPageTitle.Appearance = appearance2;
            this.ulblPageTitle.AutoSize = true;
            this.ulblPageTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblPageTitle.Location = new System.Drawing.Point(17, 16);
            this.ulblPageTitle.Name = "ulblPageTitle";
            this.ulblPageTitle.Size = new System.Drawing.Size(46, 21);
            this.ulblPageTitle.TabIndex = 17;
            this.ulblPageTitle.Text = "Login";
            // 
            // ucLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ulblPageTitle);
            this.Controls.Add(this.ubtnLogin);
            this.Controls.Add(this.utxbPassword);
            this.Controls.Add(this.utxbUserName);
            this.Controls.Add(this.ulblPassword);
            this.Controls.Add(this.ulblUserName);
            this.Name = "ucLogin";
            this.Size = new System.Drawing.Size(475, 455);
            ((System.ComponentModel.ISupportInitialize)(this.utxbPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbUserName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

    /// <summary>
    /// Printer Settings tab
    /// </summary>
    internal class ucPrinterSettings : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.Misc.UltraLabel ulblFooter;
        private Infragistics.Win.Misc.UltraLabel ulblHeader;
        private Infragistics.Win.Misc.UltraLabel ulblLineSpacing;
        private Infragistics.Win.Misc.UltraLabel ulblPrinterList;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxPrinter;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFormat;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraGroupBox ugpbSaveExport;
        /// <summary>
        /// Unlike the printer and line spacing combos, this one is not set to DropDownList, so it
        /// keeps the editor's default style. Its right-hand editor button has no text, only a
        /// centred image alignment.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbSaveProfile;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ulblSaveSettingsTo;
        /// <summary>
        /// Header and footer editors are read-only, so only code can set their text.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbFooter;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbHeader;
        /// <summary>
        /// No Click handler is attached here.
        /// </summary>
        public Infragistics.Win.Misc.UltraButton ubtnPrintPreview;
        /// <summary>
        /// DropDownList limits the choice to listed items. The "Settings..." editor button does
        /// nothing until the host handles its click.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbPrinterList;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkWrapText;
        /// <summary>
        /// Paired with uneColumnSpan to read "Span columns across [n page(s)]". Nothing here
        /// enables or disables the numeric editor when this box is toggled.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkAutoFit;
        /// <summary>
        /// Limited to 1–9, shown as e.g. "3 page(s)". The "#" mask takes one digit, so raising
        /// MaxValue also needs a wider mask.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneColumnSpan;
        /// <summary>
        /// No items are added here. The host must fill it, as with ucmbPrinterList.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbLineSpacing;

        public ucPrinterSettings()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Group boxes stack down the panel. The printer box spans y 13 to 143 (13 + 130), the
        /// format box starts at 149 and ends at 338, and the save box starts at 347. Child
        /// locations are relative to their group box. Only the save box is anchored on all four
        /// sides, so it is the one that stretches with the control.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.uchkAutoFit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneColumnSpan = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.utxbFooter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxbHeader = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblFooter = new Infragistics.Win.Misc.UltraLabel();
            this.ulblHeader = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnPrintPreview = new Infragistics.Win.Misc.UltraButton();
            this.ucmbLineSpacing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblLineSpacing = new Infragistics.Win.Misc.UltraLabel();
            this.uchkWrapText = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucmbPrinterList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblPrinterList = new Infragistics.Win.Misc.UltraLabel();
            this.ugpbxPrinter = new Infragistics.Win.Misc.UltraGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ugpbxFormat = new Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ugpbSaveExport = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbSaveProfile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblSaveSettingsTo = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uneColumnSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbLineSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbPrinterList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxPrinter)).BeginInit();
            this.ugpbxPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFormat)).BeginInit();
            this.ugpbxFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSaveExport)).BeginInit();
            this.ugpbSaveExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSaveProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // uchkAutoFit
            // 
            this.uchkAutoFit.Location = new System.Drawing.Point(24, 153);
            this.uchkAutoFit.Name = "uchkAutoFit";
            this.uchkAutoFit.Size = new System.Drawing.Size(131, 20);
            this.uchkAutoFit.TabIndex = 37;
            this.uchkAutoFit.Text = "Span columns across ";
            // 
            // uneColumnSpan
            // 
            this.uneColumnSpan.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.uneColumnSpan.FormatString = "# page(s)";
            this.uneColumnSpan.Location = new System.Drawing.Point(161, 152);
            this.uneColumnSpan.MaskInput = "#";
            this.uneColumnSpan.MaxValue = 9;
            this.uneColumnSpan.MinValue = 1;
            this.uneColumnSpan.Name = "uneColumnSpan";
            this.uneColumnSpan.PromptChar = ' ';
            this.uneColumnSpan.Size = new System.Drawing.Size(115, 21);
            this.uneColumnSpan.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneColumnSpan.TabIndex = 35;
            this.uneColumnSpan.Value = 1;
            // 
            // utxbFooter
            // 
            appearance8.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance8;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ListItem;
            editorButton1.Text = "Custom Footer";
            editorButton1.Width = 105;
            this.utxbFooter.ButtonsRight.Add(editorButton1);
            this.utxbFooter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.utxbFooter.Location = new System.Drawing.Point(306, 76);
            this.utxbFooter.Name = "utxbFooter";
            this.utxbFooter.ReadOnly = true;
            this.utxbFooter.Size = new System.Drawing.Size(108, 21);
            this.utxbFooter.TabIndex = 34;
            // 
            // utxbHeader
            // 
            appearance1.TextHAlignAsString = "Center";
            editorButton3.Appearance = appearance1;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ListItem;
            editorButton3.Text = "Custom Header";
            editorButton3.Width = 105;
            this.utxbHeader.ButtonsRight.Add(editorButton3);
            this.utxbHeader.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.utxbHeader.Location = new System.Drawing.Point(151, 76);
            this.utxbHeader.Name = "utxbHeader";
            this.utxbHeader.ReadOnly = true;
            this.utxbHeader.Size = new System.Drawing.Size(108, 21);
            this.utxbHeader.TabIndex = 33;
            // 
            // ulblFooter
            // 
            this.ulblFooter.AutoSize = true;
            this.ulblFooter.Location = new System.Drawing.Point(306, 51);
            this.ulblFooter.Name = "ulblFooter";
            this.ulblFooter.Size = new System.Drawing.Size(43, 14);
            this.ulblFooter.TabIndex = 32;
            this.ulblFooter.Text = "Footer :";
            // 
            // ulblHeader
            // 
            this.ulblHeader.AutoSize = true;
            this.ulblHeader.Location = new System.Drawing.Point(151, 56);
            this.ulblHeader.Name = "ulblHeader";
            this.ulblHeader.Size = new System.Drawing.Size(47, 14);
            this.ulblHeader.TabIndex = 31;
            this.ulblHeader.Text = "Header :";
            // 
            // ubtnPrintPreview
            // 
            this.ubtnPrintPreview.AutoSize = true;
            this.ubtnPrintPreview.Location = new System.Drawing.Point(339, 98);
            this.ubtnPrintPreview.Name = "ubtnPrintPreview";
            this.ubtnPrintPreview.Size = new System.Drawing.Size(90, 24);
            this.ubtnPrintPreview.TabIndex = 30;
            this.ubtnPrintPreview.Text = "Print Preview...";
            // 
            // ucmbLineSpacing
            // 
            this.ucmbLineSpacing.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucmbLineSpacing.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbLineSpacing.Location = new System.Drawing.Point(24, 76);
            this.ucmbLineSpacing.Name = "ucmbLineSpacing";
            this.ucmbLineSpacing.Size = new System.Drawing.Size(76, 21);
            this.ucmbLineSpacing.TabIndex = 28;
            // 
            // ulblLineSpacing
            // 
            this.ulblLineSpacing.AutoSize = true;
            this.ulblLineSpacing.Location = new System.Drawing.Point(24, 56);
            this.ulblLineSpacing.Name = "ulblLineSpacing";
            this.ulblLineSpacing.Size = new System.Drawing.Size(76, 14);
            this.ulblLineSpacing.TabIndex = 27;
            this.ulblLineSpacing.Text = "Line Spacing :";
            // 
            // uchkWrapText
            // 
            this.uchkWrapText.Location = new System.Drawing.Point(24, 117);
            this.uchkWrapText.Name = "uchkWrapText";
            this.uchkWrapText.Size = new System.Drawing.Size(80, 20);
            this.uchkWrapText.TabIndex = 26;
            this.uchkWrapText.Text = "Wrap Text";
            // 
            // ucmbPrinterList
            // 
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.ListItem;
            editorButton2.Text = "  Settings...";
            this.ucmbPrinterList.ButtonsRight.Add(editorButton2);
            this.ucmbPrinterList.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucmbPrinterList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbPrinterList.Location = new System.Drawing.Point(24, 71);
            this.ucmbPrinterList.Name = "ucmbPrinterList";
            this.ucmbPrinterList.Size = new System.Drawing.Size(405, 21);
            this.ucmbPrinterList.TabIndex = 25;
            // 
            // ulblPrinterList
            // 
            this.ulblPrinterList.AutoSize = true;
            this.ulblPrinterList.Location = new System.Drawing.Point(24, 51);
            this.ulblPrinterList.Name = "ulblPrinterList";
            this.ulblPrinterList.Size = new System.Drawing.Size(44, 14);
            this.ulblPrinterList.TabIndex = 24;
            this.ulblPrinterList.Text = "Printer :";
            // 
            // ugpbxPrinter
            // 
            this.ugpbxPrinter.Controls.Add(this.label2);
            this.ugpbxPrinter.Controls.Add(this.ulblPrinterList);
            this.ugpbxPrinter.Controls.Add(this.ucmbPrinterList);
            this.ugpbxPrinter.Controls.Add(this.ubtnPrintPreview);
            this.ugpbxPrinter.Location = new System.Drawing.Point(13, 13);
            this.ugpbxPrinter.Name = "ugpbxPrinter";
            this.ugpbxPrinter.Size = new System.Drawing.Size(449, 130);
            this.ugpbxPrinter.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(20, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "Choose a printer";
            // 
            // ugpbxFormat
            // 
            this.ugpbxFormat.Controls.Add(this.label1);
            this.ugpbxFormat.Controls.Add(this.ulblLineSpacing);
            this.ugpbxFormat.Controls.Add(this.uchkAutoFit);
            this.ugpbxFormat.Controls.Add(this.ucmbLineSpacing);
            this.ugpbxFormat.Controls.Add(this.uneColumnSpan);
            this.ugpbxFormat.Controls.Add(this.ulblHeader);
            this.ugpbxFormat.Controls.Add(this.ulblFooter);
            this.ugpbxFormat.Controls.Add(this.uchkWrapText);
            this.ugpbxFormat.Controls.Add(this.utxbFooter);
            this.ugpbxFormat.Controls.Add(this.utxbHeader);
            this.ugpbxFormat.Location = new System.Drawing.Point(13, 149);
            this.ugpbxFormat.Name = "ugpbxFormat";
            this.ugpbxFormat.Size = new System.Drawing.Size(449, 189);
            this.ugpbxFormat.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(20, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Format the page";
            // 
            // ugpbSaveExport
            // 
            this.ugpbSaveExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbSaveExport.Controls.Add(this.ucmbSaveProfile);
            this.ugpbSaveExport.Controls.Add(this.ultraLabel2);
            this.ugpbSaveExport.Controls.Add(this.ulblSaveSettingsTo);
            this.ugpbSaveExport.Location = new System.Drawing.Point(16, 347);
            this.ugpbSaveExport.Margin = new System.Windows.Forms.Padding(6);
            this.ugpbSaveExport.Name = "ugpbSaveExport";
            this.ugpbSaveExport.Size = new System.Drawing.Size(443, 99);
            this.ugpbSaveExport.TabIndex = 40;
            // 
            // ucmbSaveProfile
            // 
            this.ucmbSaveProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton4.Appearance = appearance10;
            this.ucmbSaveProfile.ButtonsRight.Add(editorButton4);
            this.ucmbSaveProfile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ucmbSaveProfile.DropDownListWidth = -1;
            this.ucmbSaveProfile.Location = new System.Drawing.Point(30, 62);
            this.ucmbSaveProfile.Name = "ucmbSaveProfile";
            this.ucmbSaveProfile.Size = new System.Drawing.Size(384, 21);
            this.ucmbSaveProfile.TabIndex = 42;
            // 
            // ultraLabel2
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ultraLabel2.Location = new System.Drawing.Point(30, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(133, 21);
            this.ultraLabel2.TabIndex = 41;
            this.ultraLabel2.Text = "Save Print Profile";
            // 
            // ulblSaveSettingsTo
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ulblSaveSettingsTo.Appearance = appearance5;
            this.ulblSaveSettingsTo.AutoSize = true;
            this.ulblSaveSettingsTo.Location = new System.Drawing.Point(30, 42);
            this.ulblSaveSettingsTo.Name = "ulblSaveSettingsTo";
            this.ulblSaveSettingsTo.Size = new System.Drawing.Size(96, 14);
            this.ulblSaveSettingsTo.TabIndex = 16;
            this.ulblSaveSettingsTo.Text = "Save Settings To :";
            // 
            // ucPrinterSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugpbSaveExport);
            this.Controls.Add(this.ugpbxFormat);
            this.Controls.Add(this.ugpbxPrinter);
            this.Name = "ucPrinterSettings";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            ((System.ComponentModel.ISupportInitialize)(this.uneColumnSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbLineSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbPrinterList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxPrinter)).EndInit();
            this.ugpbxPrinter.ResumeLayout(false);
            this.ugpbxPrinter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFormat)).EndInit();
            this.ugpbxFormat.ResumeLayout(false);
            this.ugpbxFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSaveExport)).EndInit();
            this.ugpbSaveExport.ResumeLayout(false);
            this.ugpbSaveExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSaveProfile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
