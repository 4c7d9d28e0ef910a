namespace RENRATO.DMS.ThemesFramework
{
	public class frmThemesEditor : RENRATO.DMS.Globals.frmBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox ugpbColumnData;
        private Infragistics.Win.Misc.UltraGroupBox ugpbRowThemes;
        private Infragistics.Win.Misc.UltraLabel ulblColumnHeaderRowColor;
        private Infragistics.Win.Misc.UltraLabel ulblColumnHeaderRowFont;
        private Infragistics.Win.Misc.UltraLabel ulblColumnHeaderFontColor;
        private Infragistics.Win.Misc.UltraLabel ulblDataRowColorStyle;
        private Infragistics.Win.Misc.UltraLabel ulblDataRowFontColor;
        private Infragistics.Win.Misc.UltraLabel ulblDataRowFont;
        private Infragistics.Win.Misc.UltraLabel ulblRowLineColor;
        public Infragistics.Win.Misc.UltraLabel ulblRowColorOdd;
        public Infragistics.Win.Misc.UltraLabel ulblRowColorEven;
        private Infragistics.Win.Misc.UltraButton ubtnClose;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbThemesList;
        private Infragistics.Win.Misc.UltraLabel ulblThemes;
        public Infragistics.Win.UltraWinEditors.UltraColorPicker ucpHeaderBackColor;
        public Infragistics.Win.UltraWinEditors.UltraColorPicker ucpHeaderFontColor;
        public Infragistics.Win.UltraWinEditors.UltraFontNameEditor utxtHeaderFont;
        public Infragistics.Win.UltraWinEditors.UltraColorPicker ucpRowFontColor;
        public Infragistics.Win.UltraWinEditors.UltraColorPicker ucpRowColorEven;
        public Infragistics.Win.UltraWinEditors.UltraColorPicker ucpRowColorOdd;
        public Infragistics.Win.UltraWinEditors.UltraColorPicker ucpLineColor;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDataRowColorStyle;
        public Infragistics.Win.UltraWinEditors.UltraFontNameEditor utxtDataRowFont;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkShowColumnLines;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkShowRowLines;

		public frmThemesEditor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("Save");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugpbColumnData = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtHeaderFont = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
            this.ucpHeaderFontColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpHeaderBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ulblColumnHeaderRowColor = new Infragistics.Win.Misc.UltraLabel();
            this.ulblColumnHeaderRowFont = new Infragistics.Win.Misc.UltraLabel();
            this.ulblColumnHeaderFontColor = new Infragistics.Win.Misc.UltraLabel();
            this.ugpbRowThemes = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkShowRowLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkShowColumnLines = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtDataRowFont = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
            this.ucmbDataRowColorStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ucpLineColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ulblRowLineColor = new Infragistics.Win.Misc.UltraLabel();
            this.ucpRowFontColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpRowColorEven = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ucpRowColorOdd = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ulblDataRowFont = new Infragistics.Win.Misc.UltraLabel();
            this.ulblRowColorOdd = new Infragistics.Win.Misc.UltraLabel();
            this.ulblRowColorEven = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDataRowFontColor = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDataRowColorStyle = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            this.ucmbThemesList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblThemes = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbColumnData)).BeginInit();
            this.ugpbColumnData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHeaderFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHeaderFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHeaderBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbRowThemes)).BeginInit();
            this.ugpbRowThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDataRowFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDataRowColorStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpRowFontColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpRowColorEven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpRowColorOdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbThemesList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(290, 243);
            // 
            // ugpbColumnData
            // 
            this.ugpbColumnData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbColumnData.Controls.Add(this.utxtHeaderFont);
            this.ugpbColumnData.Controls.Add(this.ucpHeaderFontColor);
            this.ugpbColumnData.Controls.Add(this.ucpHeaderBackColor);
            this.ugpbColumnData.Controls.Add(this.ulblColumnHeaderRowColor);
            this.ugpbColumnData.Controls.Add(this.ulblColumnHeaderRowFont);
            this.ugpbColumnData.Controls.Add(this.ulblColumnHeaderFontColor);
            this.ugpbColumnData.Location = new System.Drawing.Point(9, 82);
            this.ugpbColumnData.Name = "ugpbColumnData";
            this.ugpbColumnData.Size = new System.Drawing.Size(477, 150);
            this.ugpbColumnData.TabIndex = 0;
            this.ugpbColumnData.Text = "Column Header Themes";
            // 
            // utxtHeaderFont
            // 
            editorButton1.Text = " ...";
            this.utxtHeaderFont.ButtonsRight.Add(editorButton1);
            this.utxtHeaderFont.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtHeaderFont.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.utxtHeaderFont.Location = new System.Drawing.Point(165, 64);
            this.utxtHeaderFont.Name = "utxtHeaderFont";
            this.utxtHeaderFont.Size = new System.Drawing.Size(272, 22);
            this.utxtHeaderFont.TabIndex = 15;
            // 
            // ucpHeaderFontColor
            // 
            this.ucpHeaderFontColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucpHeaderFontColor.Color = System.Drawing.Color.Empty;
            this.ucpHeaderFontColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucpHeaderFontColor.HideSelection = false;
            this.ucpHeaderFontColor.Location = new System.Drawing.Point(165, 108);
            this.ucpHeaderFontColor.Name = "ucpHeaderFontColor";
            this.ucpHeaderFontColor.Size = new System.Drawing.Size(272, 22);
            this.ucpHeaderFontColor.TabIndex = 5;
            // 
            // ucpHeaderBackColor
            // 
            this.ucpHeaderBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucpHeaderBackColor.Color = System.Drawing.Color.Empty;
            this.ucpHeaderBackColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucpHeaderBackColor.HideSelection = false;
            this.ucpHeaderBackColor.Location = new System.Drawing.Point(165, 20);
            this.ucpHeaderBackColor.Name = "ucpHeaderBackColor";
            this.ucpHeaderBackColor.Size = new System.Drawing.Size(272, 22);
            this.ucpHeaderBackColor.TabIndex = 4;
            // 
            // ulblColumnHeaderRowColor
            // 
            appearance1.TextHAlignAsString = "Right";
            this.ulblColumnHeaderRowColor.Appearance = appearance1;
            this.ulblColumnHeaderRowColor.AutoSize = true;
            this.ulblColumnHeaderRowColor.Location = new System.Drawing.Point(35, 24);
            this.ulblColumnHeaderRowColor.Name = "ulblColumnHeaderRowColor";
            this.ulblColumnHeaderRowColor.Size = new System.Drawing.Size(118, 15);
            this.ulblColumnHeaderRowColor.TabIndex = 3;
            this.ulblColumnHeaderRowColor.Text = "Column Header Color :";
            // 
            // ulblColumnHeaderRowFont
            // 
            appearance2.TextHAlignAsString = "Right";
            this.ulblColumnHeaderRowFont.Appearance = appearance2;
            this.ulblColumnHeaderRowFont.AutoSize = true;
            this.ulblColumnHeaderRowFont.Location = new System.Drawing.Point(44, 68);
            this.ulblColumnHeaderRowFont.Name = "ulblColumnHeaderRowFont";
            this.ulblColumnHeaderRowFont.Size = new System.Drawing.Size(115, 15);
            this.ulblColumnHeaderRowFont.TabIndex = 1;
            this.ulblColumnHeaderRowFont.Text = "Column Header Font :";
            // 
            // ulblColumnHeaderFontColor
            // 
            appearance3.TextHAlignAsString = "Right";
            this.ulblColumnHeaderFontColor.Appearance = appearance3;
            this.ulblColumnHeaderFontColor.AutoSize = true;
            this.ulblColumnHeaderFontColor.Location = new System.Drawing.Point(15, 112);
            this.ulblColumnHeaderFontColor.Name = "ulblColumnHeaderFontColor";
            this.ulblColumnHeaderFontColor.Size = new System.Drawing.Size(144, 15);
            this.ulblColumnHeaderFontColor.TabIndex = 0;
            this.ulblColumnHeaderFontColor.Text = "Column Header Font Color :";
            // 
            // ugpbRowThemes
            // 
            this.ugpbRowThemes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbRowThemes.Controls.Add(this.uchkShowRowLines);
            this.ugpbRowThemes.Controls.Add(this.uchkShowColumnLines);
            this.ugpbRowThemes.Controls.Add(this.utxtDataRowFont);
            this.ugpbRowThemes.Controls.Add(this.ucmbDataRowColorStyle);
            this.ugpbRowThemes.Controls.Add(this.ucpLineColor);
            this.ugpbRowThemes.Controls.Add(this.ulblRowLineColor);
            this.ugpbRowThemes.Controls.Add(this.ucpRowFontColor);
            this.ugpbRowThemes.Controls.Add(this.ucpRowColorEven);
            this.ugpbRowThemes.Controls.Add(this.ucpRowColorOdd);
            this.ugpbRowThemes.Controls.Add(this.ulblDataRowFont);
            this.ugpbRowThemes.Controls.Add(this.ulblRowColorOdd);
            this.ugpbRowThemes.Controls.Add(this.ulblRowColorEven);
            this.ugpbRowThemes.Controls.Add(this.ulblDataRowFontColor);
            this.ugpbRowThemes.Controls.Add(this.ulblDataRowColorStyle);
            this.ugpbRowThemes.Location = new System.Drawing.Point(9, 238);
            this.ugpbRowThemes.Name = "ugpbRowThemes";
            this.ugpbRowThemes.Size = new System.Drawing.Size(477, 290);
            this.ugpbRowThemes.TabIndex = 1;
            this.ugpbRowThemes.Text = "Row Themes";
            // 
            // uchkShowRowLines
            // 
            this.uchkShowRowLines.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            this.uchkShowRowLines.Location = new System.Drawing.Point(317, 217);
            this.uchkShowRowLines.Name = "uchkShowRowLines";
            this.uchkShowRowLines.Size = new System.Drawing.Size(120, 20);
            this.uchkShowRowLines.TabIndex = 16;
            this.uchkShowRowLines.Text = "Show Row Lines";
            // 
            // uchkShowColumnLines
            // 
            this.uchkShowColumnLines.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            this.uchkShowColumnLines.Location = new System.Drawing.Point(165, 217);
            this.uchkShowColumnLines.Name = "uchkShowColumnLines";
            this.uchkShowColumnLines.Size = new System.Drawing.Size(120, 20);
            this.uchkShowColumnLines.TabIndex = 15;
            this.uchkShowColumnLines.Text = "Show Column Lines";
            // 
            // utxtDataRowFont
            // 
            editorButton2.Text = " ...";
            this.utxtDataRowFont.ButtonsRight.Add(editorButton2);
            this.utxtDataRowFont.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtDataRowFont.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.utxtDataRowFont.Location = new System.Drawing.Point(165, 180);
            this.utxtDataRowFont.Name = "utxtDataRowFont";
            this.utxtDataRowFont.Size = new System.Drawing.Size(272, 22);
            this.utxtDataRowFont.TabIndex = 14;
            // 
            // ucmbDataRowColorStyle
            // 
            this.ucmbDataRowColorStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucmbDataRowColorStyle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbDataRowColorStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbDataRowColorStyle.HideSelection = false;
            this.ucmbDataRowColorStyle.Location = new System.Drawing.Point(165, 20);
            this.ucmbDataRowColorStyle.Name = "ucmbDataRowColorStyle";
            this.ucmbDataRowColorStyle.Size = new System.Drawing.Size(272, 22);
            this.ucmbDataRowColorStyle.TabIndex = 13;
            // 
            // ucpLineColor
            // 
            this.ucpLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucpLineColor.Color = System.Drawing.Color.Empty;
            this.ucpLineColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucpLineColor.HideSelection = false;
            this.ucpLineColor.Location = new System.Drawing.Point(165, 252);
            this.ucpLineColor.Name = "ucpLineColor";
            this.ucpLineColor.Size = new System.Drawing.Size(272, 22);
            this.ucpLineColor.TabIndex = 12;
            // 
            // ulblRowLineColor
            // 
            appearance4.TextHAlignAsString = "Right";
            this.ulblRowLineColor.Appearance = appearance4;
            this.ulblRowLineColor.AutoSize = true;
            this.ulblRowLineColor.Location = new System.Drawing.Point(84, 256);
            this.ulblRowLineColor.Name = "ulblRowLineColor";
            this.ulblRowLineColor.Size = new System.Drawing.Size(62, 15);
            this.ulblRowLineColor.TabIndex = 11;
            this.ulblRowLineColor.Text = "Line Color :";
            // 
            // ucpRowFontColor
            // 
            this.ucpRowFontColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucpRowFontColor.Color = System.Drawing.Color.Empty;
            this.ucpRowFontColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucpRowFontColor.HideSelection = false;
            this.ucpRowFontColor.Location = new System.Drawing.Point(165, 140);
            this.ucpRowFontColor.Name = "ucpRowFontColor";
            this.ucpRowFontColor.Size = new System.Drawing.Size(272, 22);
            this.ucpRowFontColor.TabIndex = 9;
            // 
            // ucpRowColorEven
            // 
            this.ucpRowColorEven.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucpRowColorEven.Color = System.Drawing.Color.Empty;
            this.ucpRowColorEven.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucpRowColorEven.HideSelection = false;
            this.ucpRowColorEven.Location = new System.Drawing.Point(165, 100);
            this.ucpRowColorEven.Name = "ucpRowColorEven";
            this.ucpRowColorEven.Size = new System.Drawing.Size(272, 22);
            this.ucpRowColorEven.TabIndex = 8;
            // 
            // ucpRowColorOdd
            // 
            this.ucpRowColorOdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucpRowColorOdd.Color = System.Drawing.Color.Empty;
            this.ucpRowColorOdd.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucpRowColorOdd.HideSelection = false;
            this.ucpRowColorOdd.Location = new System.Drawing.Point(165, 60);
            this.ucpRowColorOdd.Name = "ucpRowColorOdd";
            this.ucpRowColorOdd.Size = new System.Drawing.Size(272, 22);
            this.ucpRowColorOdd.TabIndex = 7;
            // 
            // ulblDataRowFont
            // 
            appearance5.TextHAlignAsString = "Right";
            this.ulblDataRowFont.Appearance = appearance5;
            this.ulblDataRowFont.AutoSize = true;
            this.ulblDataRowFont.Location = new System.Drawing.Point(66, 184);
            this.ulblDataRowFont.Name = "ulblDataRowFont";
            this.ulblDataRowFont.Size = new System.Drawing.Size(86, 15);
            this.ulblDataRowFont.TabIndex = 6;
            this.ulblDataRowFont.Text = "Data Row Font :";
            // 
            // ulblRowColorOdd
            // 
            appearance6.TextHAlignAsString = "Right";
            this.ulblRowColorOdd.Appearance = appearance6;
            this.ulblRowColorOdd.AutoSize = true;
            this.ulblRowColorOdd.Location = new System.Drawing.Point(62, 64);
            this.ulblRowColorOdd.Name = "ulblRowColorOdd";
            this.ulblRowColorOdd.Size = new System.Drawing.Size(90, 15);
            this.ulblRowColorOdd.TabIndex = 5;
            this.ulblRowColorOdd.Text = "Data Row Color :";
            // 
            // ulblRowColorEven
            // 
            appearance7.TextHAlignAsString = "Right";
            this.ulblRowColorEven.Appearance = appearance7;
            this.ulblRowColorEven.AutoSize = true;
            this.ulblRowColorEven.Location = new System.Drawing.Point(5, 104);
            this.ulblRowColorEven.Name = "ulblRowColorEven";
            this.ulblRowColorEven.Size = new System.Drawing.Size(147, 15);
            this.ulblRowColorEven.TabIndex = 4;
            this.ulblRowColorEven.Text = "Data Row Color (Alternate) :";
            // 
            // ulblDataRowFontColor
            // 
            appearance8.TextHAlignAsString = "Right";
            this.ulblDataRowFontColor.Appearance = appearance8;
            this.ulblDataRowFontColor.AutoSize = true;
            this.ulblDataRowFontColor.Location = new System.Drawing.Point(30, 144);
            this.ulblDataRowFontColor.Name = "ulblDataRowFontColor";
            this.ulblDataRowFontColor.Size = new System.Drawing.Size(115, 15);
            this.ulblDataRowFontColor.TabIndex = 3;
            this.ulblDataRowFontColor.Text = "Data Row Font Color :";
            // 
            // ulblDataRowColorStyle
            // 
            appearance9.TextHAlignAsString = "Right";
            this.ulblDataRowColorStyle.Appearance = appearance9;
            this.ulblDataRowColorStyle.AutoSize = true;
            this.ulblDataRowColorStyle.Location = new System.Drawing.Point(35, 24);
            this.ulblDataRowColorStyle.Name = "ulblDataRowColorStyle";
            this.ulblDataRowColorStyle.Size = new System.Drawing.Size(117, 15);
            this.ulblDataRowColorStyle.TabIndex = 2;
            this.ulblDataRowColorStyle.Text = "Data Row Color Style :";
            // 
            // ubtnClose
            // 
            this.ubtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnClose.Location = new System.Drawing.Point(411, 534);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.TabIndex = 6;
            this.ubtnClose.Text = "Close";
            // 
            // ucmbThemesList
            // 
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton3.Appearance = appearance10;
            editorButton3.Key = "Save";
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton4.Appearance = appearance11;
            editorButton4.Key = "Delete";
            this.ucmbThemesList.ButtonsRight.Add(editorButton3);
            this.ucmbThemesList.ButtonsRight.Add(editorButton4);
            this.ucmbThemesList.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbThemesList.DropDownListWidth = -1;
            this.ucmbThemesList.Location = new System.Drawing.Point(91, 31);
            this.ucmbThemesList.Name = "ucmbThemesList";
            this.ucmbThemesList.Size = new System.Drawing.Size(364, 22);
            this.ucmbThemesList.TabIndex = 10;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ulblThemes);
            this.ultraGroupBox1.Controls.Add(this.ucmbThemesList);
            this.ultraGroupBox1.Location = new System.Drawing.Point(9, 3);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(477, 73);
            this.ultraGroupBox1.TabIndex = 9;
            this.ultraGroupBox1.Text = "Themes Selector";
            // 
            // ulblThemes
            // 
            this.ulblThemes.AutoSize = true;
            this.ulblThemes.Location = new System.Drawing.Point(34, 35);
            this.ulblThemes.Name = "ulblThemes";
            this.ulblThemes.Size = new System.Drawing.Size(51, 15);
            this.ulblThemes.TabIndex = 12;
            this.ulblThemes.Text = "Themes :";
            // 
            // frmThemesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.ubtnClose;
            this.ClientSize = new System.Drawing.Size(494, 568);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ugpbRowThemes);
            this.Controls.Add(this.ubtnClose);
            this.Controls.Add(this.ugpbColumnData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmThemesEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Themes Editor";
            ((System.ComponentModel.ISupportInitialize)(this.ugpbColumnData)).EndInit();
            this.ugpbColumnData.ResumeLayout(false);
            this.ugpbColumnData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtHeaderFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHeaderFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpHeaderBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbRowThemes)).EndInit();
            this.ugpbRowThemes.ResumeLayout(false);
            this.ugpbRowThemes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDataRowFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDataRowColorStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpRowFontColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpRowColorEven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpRowColorOdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbThemesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
