namespace RENRATO.DMS.ImportFramework
{
    internal partial class ucDataFormat
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtOtherDelimiter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uchkOther = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkSpace = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkComma = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkSemicolon = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkTab = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uneStartImportRow = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucmbTextQualifier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblStartImportRow = new Infragistics.Win.Misc.UltraLabel();
            this.ulblTextQualifier = new Infragistics.Win.Misc.UltraLabel();
            this.uchkFirstRowFieldNames = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkConsecutiveDelimiters = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulblData = new Infragistics.Win.Misc.UltraLabel();
            this.ugDataPreview = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOtherDelimiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneStartImportRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbTextQualifier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDataPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.utxtOtherDelimiter);
            this.ultraGroupBox1.Controls.Add(this.uchkOther);
            this.ultraGroupBox1.Controls.Add(this.uchkSpace);
            this.ultraGroupBox1.Controls.Add(this.uchkComma);
            this.ultraGroupBox1.Controls.Add(this.uchkSemicolon);
            this.ultraGroupBox1.Controls.Add(this.uchkTab);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(13, 13);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(451, 73);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // utxtOtherDelimiter
            // 
            this.utxtOtherDelimiter.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtOtherDelimiter.Enabled = false;
            this.utxtOtherDelimiter.Location = new System.Drawing.Point(395, 34);
            this.utxtOtherDelimiter.MaxLength = 1;
            this.utxtOtherDelimiter.Name = "utxtOtherDelimiter";
            this.utxtOtherDelimiter.Size = new System.Drawing.Size(42, 21);
            this.utxtOtherDelimiter.TabIndex = 7;
            // 
            // uchkOther
            // 
            appearance4.TextHAlignAsString = "Center";
            this.uchkOther.Appearance = appearance4;
            this.uchkOther.Location = new System.Drawing.Point(334, 34);
            this.uchkOther.Name = "uchkOther";
            this.uchkOther.Size = new System.Drawing.Size(55, 20);
            this.uchkOther.TabIndex = 6;
            this.uchkOther.Text = "Other:";
            // 
            // uchkSpace
            // 
            this.uchkSpace.Location = new System.Drawing.Point(255, 34);
            this.uchkSpace.Name = "uchkSpace";
            this.uchkSpace.Size = new System.Drawing.Size(58, 20);
            this.uchkSpace.TabIndex = 5;
            this.uchkSpace.Text = "Space";
            // 
            // uchkComma
            // 
            this.uchkComma.Checked = true;
            this.uchkComma.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uchkComma.Location = new System.Drawing.Point(170, 34);
            this.uchkComma.Name = "uchkComma";
            this.uchkComma.Size = new System.Drawing.Size(64, 20);
            this.uchkComma.TabIndex = 4;
            this.uchkComma.Text = "Comma";
            // 
            // uchkSemicolon
            // 
            this.uchkSemicolon.Location = new System.Drawing.Point(73, 34);
            this.uchkSemicolon.Name = "uchkSemicolon";
            this.uchkSemicolon.Size = new System.Drawing.Size(76, 20);
            this.uchkSemicolon.TabIndex = 3;
            this.uchkSemicolon.Text = "Semicolon";
            // 
            // uchkTab
            // 
            this.uchkTab.Location = new System.Drawing.Point(7, 34);
            this.uchkTab.Name = "uchkTab";
            this.uchkTab.Size = new System.Drawing.Size(45, 20);
            this.uchkTab.TabIndex = 2;
            this.uchkTab.Text = "Tab";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(240, 14);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Choose the delimiter that separates your fields:";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.uneStartImportRow);
            this.ultraGroupBox2.Controls.Add(this.ucmbTextQualifier);
            this.ultraGroupBox2.Controls.Add(this.ulblStartImportRow);
            this.ultraGroupBox2.Controls.Add(this.ulblTextQualifier);
            this.ultraGroupBox2.Controls.Add(this.uchkFirstRowFieldNames);
            this.ultraGroupBox2.Controls.Add(this.uchkConsecutiveDelimiters);
            this.ultraGroupBox2.Location = new System.Drawing.Point(13, 92);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(451, 85);
            this.ultraGroupBox2.TabIndex = 8;
            // 
            // uneStartImportRow
            // 
            this.uneStartImportRow.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneStartImportRow.Location = new System.Drawing.Point(340, 46);
            this.uneStartImportRow.MaskInput = "nnnnnnnn";
            this.uneStartImportRow.MinValue = 1;
            this.uneStartImportRow.Name = "uneStartImportRow";
            this.uneStartImportRow.PromptChar = ' ';
            this.uneStartImportRow.Size = new System.Drawing.Size(97, 21);
            this.uneStartImportRow.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneStartImportRow.TabIndex = 14;
            this.uneStartImportRow.Value = 1;
            // 
            // ucmbTextQualifier
            // 
            this.ucmbTextQualifier.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            valueListItem10.DataValue = "ValueListItem0";
            valueListItem10.DisplayText = "\"";
            valueListItem11.DataValue = "ValueListItem1";
            valueListItem11.DisplayText = "\'";
            this.ucmbTextQualifier.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11});
            this.ucmbTextQualifier.Location = new System.Drawing.Point(340, 11);
            this.ucmbTextQualifier.Name = "ucmbTextQualifier";
            this.ucmbTextQualifier.Size = new System.Drawing.Size(51, 21);
            this.ucmbTextQualifier.TabIndex = 12;
            // 
            // ulblStartImportRow
            // 
            appearance9.TextHAlignAsString = "Right";
            this.ulblStartImportRow.Appearance = appearance9;
            this.ulblStartImportRow.AutoSize = true;
            this.ulblStartImportRow.Location = new System.Drawing.Point(213, 50);
            this.ulblStartImportRow.Name = "ulblStartImportRow";
            this.ulblStartImportRow.Size = new System.Drawing.Size(118, 14);
            this.ulblStartImportRow.TabIndex = 13;
            this.ulblStartImportRow.Text = "Start import at row no.:";
            // 
            // ulblTextQualifier
            // 
            appearance10.TextHAlignAsString = "Right";
            this.ulblTextQualifier.Appearance = appearance10;
            this.ulblTextQualifier.AutoSize = true;
            this.ulblTextQualifier.Location = new System.Drawing.Point(262, 15);
            this.ulblTextQualifier.Name = "ulblTextQualifier";
            this.ulblTextQualifier.Size = new System.Drawing.Size(72, 14);
            this.ulblTextQualifier.TabIndex = 11;
            this.ulblTextQualifier.Text = "Text qualifier:";
            // 
            // uchkFirstRowFieldNames
            // 
            this.uchkFirstRowFieldNames.Location = new System.Drawing.Point(7, 47);
            this.uchkFirstRowFieldNames.Name = "uchkFirstRowFieldNames";
            this.uchkFirstRowFieldNames.Size = new System.Drawing.Size(200, 20);
            this.uchkFirstRowFieldNames.TabIndex = 10;
            this.uchkFirstRowFieldNames.Text = "First row contains field names";
            // 
            // uchkConsecutiveDelimiters
            // 
            this.uchkConsecutiveDelimiters.Location = new System.Drawing.Point(7, 12);
            this.uchkConsecutiveDelimiters.Name = "uchkConsecutiveDelimiters";
            this.uchkConsecutiveDelimiters.Size = new System.Drawing.Size(200, 20);
            this.uchkConsecutiveDelimiters.TabIndex = 9;
            this.uchkConsecutiveDelimiters.Text = "Treat consecutive delimiters as one";
            // 
            // ulblData
            // 
            this.ulblData.AutoSize = true;
            this.ulblData.Location = new System.Drawing.Point(13, 184);
            this.ulblData.Name = "ulblData";
            this.ulblData.Size = new System.Drawing.Size(75, 14);
            this.ulblData.TabIndex = 15;
            this.ulblData.Text = "Data Preview:";
            // 
            // ugDataPreview
            // 
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugDataPreview.DisplayLayout.Appearance = appearance11;
            this.ugDataPreview.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDataPreview.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDataPreview.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDataPreview.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.ugDataPreview.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDataPreview.DisplayLayout.GroupByBox.Hidden = true;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDataPreview.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.ugDataPreview.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDataPreview.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDataPreview.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDataPreview.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.ugDataPreview.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDataPreview.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugDataPreview.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugDataPreview.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDataPreview.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDataPreview.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugDataPreview.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.ugDataPreview.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugDataPreview.DisplayLayout.Override.CellAppearance = appearance18;
            this.ugDataPreview.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugDataPreview.DisplayLayout.Override.CellPadding = 0;
            this.ugDataPreview.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugDataPreview.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDataPreview.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.ugDataPreview.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.ugDataPreview.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.ugDataPreview.DisplayLayout.Override.RowAppearance = appearance21;
            this.ugDataPreview.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDataPreview.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugDataPreview.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.ugDataPreview.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDataPreview.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDataPreview.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugDataPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDataPreview.Location = new System.Drawing.Point(13, 204);
            this.ugDataPreview.Name = "ugDataPreview";
            this.ugDataPreview.Size = new System.Drawing.Size(451, 240);
            this.ugDataPreview.TabIndex = 16;
            this.ugDataPreview.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // ucDataFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDataPreview);
            this.Controls.Add(this.ulblData);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "ucDataFormat";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(477, 457);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtOtherDelimiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneStartImportRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbTextQualifier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugDataPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraLabel ulblTextQualifier;
        private Infragistics.Win.Misc.UltraLabel ulblStartImportRow;
        private Infragistics.Win.Misc.UltraLabel ulblData;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkTab;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkSemicolon;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkComma;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkSpace;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkOther;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtOtherDelimiter;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkConsecutiveDelimiters;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkFirstRowFieldNames;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbTextQualifier;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneStartImportRow;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDataPreview;

    }
}
