namespace RENRATO.DMS.ImportFramework
{
    internal class ucErrorCorrection : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        public Infragistics.Win.UltraWinListView.UltraListView ulsvSelectedImportColumns;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet uosEmptyValue;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet uosInvalidValue;

        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtEmptyDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceEmptyDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbEmptyDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneEmptyDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtEmptyDefaultValue;

        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udtInvalidDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneInvalidDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbInvalidDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceInvalidDefaultValue;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInvalidDefaultValue;

        public RENRATO.DMS.Globals.RENRATOTagsTextBox ittEmptyDefaultValue;
        public RENRATO.DMS.Globals.RENRATOTagsTextBox ittInvalidDefaultValue;
        public System.Windows.Forms.Panel pnlEmptyDefaultValue;
        public System.Windows.Forms.Panel pnlInvalidDefaultValue;

        public ucErrorCorrection()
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ulsvColum = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Type");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ulsvColum2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("DBFieldName");
            Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem ultraListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ultraListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ultraListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem ultraListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ultraListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ultraListItem6 = new Infragistics.Win.ValueListItem();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulsvSelectedImportColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlEmptyDefaultValue = new System.Windows.Forms.Panel();
            this.utxtEmptyDefaultValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.udtEmptyDefaultValue = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uneEmptyDefaultValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucmbEmptyDefaultValue = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceEmptyDefaultValue = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.ittEmptyDefaultValue = new RENRATO.DMS.Globals.RENRATOTagsTextBox(this.components);
            this.uosEmptyValue = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlInvalidDefaultValue = new System.Windows.Forms.Panel();
            this.utxtInvalidDefaultValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.udtInvalidDefaultValue = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uneInvalidDefaultValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucmbInvalidDefaultValue = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceInvalidDefaultValue = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.ittInvalidDefaultValue = new RENRATO.DMS.Globals.RENRATOTagsTextBox(this.components);
            this.uosInvalidValue = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvSelectedImportColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pnlEmptyDefaultValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmptyDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtEmptyDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEmptyDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbEmptyDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceEmptyDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosEmptyValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.pnlInvalidDefaultValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInvalidDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtInvalidDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInvalidDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbInvalidDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceInvalidDefaultValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosInvalidValue)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(13, 13);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(127, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Columns to be imported:";
            // 
            // ulsvSelectedImportColumns
            // 
            this.ulsvSelectedImportColumns.ItemSettings.HideSelection = false;
            this.ulsvSelectedImportColumns.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulsvSelectedImportColumns.Location = new System.Drawing.Point(13, 33);
            this.ulsvSelectedImportColumns.MainColumn.Text = "Column Name";
            this.ulsvSelectedImportColumns.MainColumn.VisiblePositionInDetailsView = 0;
            this.ulsvSelectedImportColumns.MainColumn.Width = 150;
            this.ulsvSelectedImportColumns.Name = "ulsvSelectedImportColumns";
            this.ulsvSelectedImportColumns.Size = new System.Drawing.Size(449, 177);
            ulsvColum.Key = "Type";
            ulsvColum.Text = "Type";
            ulsvColum.VisiblePositionInDetailsView = 2;
            ulsvColum.Width = 140;
            ulsvColum2.Key = "DBFieldName";
            ulsvColum2.Text = "DB Field Name";
            ulsvColum2.VisiblePositionInDetailsView = 1;
            ulsvColum2.Width = 150;
            this.ulsvSelectedImportColumns.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ulsvColum,
            ulsvColum2});
            this.ulsvSelectedImportColumns.TabIndex = 1;
            this.ulsvSelectedImportColumns.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ulsvSelectedImportColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulsvSelectedImportColumns.ViewSettingsDetails.AllowColumnMoving = false;
            this.ulsvSelectedImportColumns.ViewSettingsDetails.AllowColumnSorting = false;
            this.ulsvSelectedImportColumns.ViewSettingsDetails.FullRowSelect = true;
            this.ulsvSelectedImportColumns.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.pnlEmptyDefaultValue);
            this.ultraGroupBox1.Controls.Add(this.uosEmptyValue);
            Appearance1.FontData.BoldAsString = "True";
            this.ultraGroupBox1.HeaderAppearance = Appearance1;
            this.ultraGroupBox1.Location = new System.Drawing.Point(13, 216);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(449, 110);
            this.ultraGroupBox1.TabIndex = 2;
            this.ultraGroupBox1.Text = "When an empty value is encountered for this field";
            this.ultraGroupBox1.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // pnlEmptyDefaultValue
            // 
            this.pnlEmptyDefaultValue.Controls.Add(this.utxtEmptyDefaultValue);
            this.pnlEmptyDefaultValue.Controls.Add(this.udtEmptyDefaultValue);
            this.pnlEmptyDefaultValue.Controls.Add(this.uneEmptyDefaultValue);
            this.pnlEmptyDefaultValue.Controls.Add(this.ucmbEmptyDefaultValue);
            this.pnlEmptyDefaultValue.Controls.Add(this.uceEmptyDefaultValue);
            this.pnlEmptyDefaultValue.Controls.Add(this.ittEmptyDefaultValue);
            this.pnlEmptyDefaultValue.Location = new System.Drawing.Point(122, 49);
            this.pnlEmptyDefaultValue.Name = "pnlEmptyDefaultValue";
            this.pnlEmptyDefaultValue.Size = new System.Drawing.Size(201, 27);
            this.pnlEmptyDefaultValue.TabIndex = 1;
            // 
            // utxtEmptyDefaultValue
            // 
            this.utxtEmptyDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtEmptyDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.utxtEmptyDefaultValue.Name = "utxtEmptyDefaultValue";
            this.utxtEmptyDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.utxtEmptyDefaultValue.TabIndex = 0;
            // 
            // udtEmptyDefaultValue
            // 
            this.udtEmptyDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.udtEmptyDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.udtEmptyDefaultValue.Name = "udtEmptyDefaultValue";
            this.udtEmptyDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.udtEmptyDefaultValue.TabIndex = 4;
            this.udtEmptyDefaultValue.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // uneEmptyDefaultValue
            // 
            this.uneEmptyDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.uneEmptyDefaultValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uneEmptyDefaultValue.Name = "uneEmptyDefaultValue";
            this.uneEmptyDefaultValue.PromptChar = ' ';
            this.uneEmptyDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.uneEmptyDefaultValue.TabIndex = 3;
            // 
            // ucmbEmptyDefaultValue
            // 
            this.ucmbEmptyDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbEmptyDefaultValue.DropDownListWidth = -1;
            this.ucmbEmptyDefaultValue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbEmptyDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.ucmbEmptyDefaultValue.Name = "ucmbEmptyDefaultValue";
            this.ucmbEmptyDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.ucmbEmptyDefaultValue.TabIndex = 2;
            // 
            // uceEmptyDefaultValue
            // 
            this.uceEmptyDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uceEmptyDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.uceEmptyDefaultValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uceEmptyDefaultValue.MaskInput = "{currency:-9.2:c}";
            this.uceEmptyDefaultValue.Name = "uceEmptyDefaultValue";
            this.uceEmptyDefaultValue.PromptChar = ' ';
            this.uceEmptyDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.uceEmptyDefaultValue.TabIndex = 1;
            // 
            // ittEmptyDefaultValue
            // 
            this.ittEmptyDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ittEmptyDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.ittEmptyDefaultValue.Name = "ittEmptyDefaultValue";
            this.ittEmptyDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.ittEmptyDefaultValue.TabIndex = 5;
            this.ittEmptyDefaultValue.Value = "";
            // 
            // uosEmptyValue
            // 
            this.uosEmptyValue.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraListItem1.DataValue = "Default Item";
            ultraListItem1.DisplayText = "Import as empty value";
            ultraListItem2.DataValue = "ValueListItem1";
            ultraListItem2.DisplayText = "Use default value";
            ultraListItem3.DataValue = "ValueListItem2";
            ultraListItem3.DisplayText = "Do not import the record";
            this.uosEmptyValue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            ultraListItem1,
            ultraListItem2,
            ultraListItem3});
            this.uosEmptyValue.ItemSpacingVertical = 15;
            this.uosEmptyValue.Location = new System.Drawing.Point(7, 20);
            this.uosEmptyValue.Name = "uosEmptyValue";
            this.uosEmptyValue.Size = new System.Drawing.Size(152, 84);
            this.uosEmptyValue.TabIndex = 0;
            this.uosEmptyValue.TextIndentation = 5;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.pnlInvalidDefaultValue);
            this.ultraGroupBox2.Controls.Add(this.uosInvalidValue);
            Appearance2.FontData.BoldAsString = "True";
            this.ultraGroupBox2.HeaderAppearance = Appearance2;
            this.ultraGroupBox2.Location = new System.Drawing.Point(13, 332);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(449, 110);
            this.ultraGroupBox2.TabIndex = 3;
            this.ultraGroupBox2.Text = "When an invalid value is encountered for this field";
            this.ultraGroupBox2.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // pnlInvalidDefaultValue
            // 
            this.pnlInvalidDefaultValue.Controls.Add(this.utxtInvalidDefaultValue);
            this.pnlInvalidDefaultValue.Controls.Add(this.udtInvalidDefaultValue);
            this.pnlInvalidDefaultValue.Controls.Add(this.uneInvalidDefaultValue);
            this.pnlInvalidDefaultValue.Controls.Add(this.ucmbInvalidDefaultValue);
            this.pnlInvalidDefaultValue.Controls.Add(this.uceInvalidDefaultValue);
            this.pnlInvalidDefaultValue.Controls.Add(this.ittInvalidDefaultValue);
            this.pnlInvalidDefaultValue.Location = new System.Drawing.Point(123, 51);
            this.pnlInvalidDefaultValue.Name = "pnlInvalidDefaultValue";
            this.pnlInvalidDefaultValue.Size = new System.Drawing.Size(200, 27);
            this.pnlInvalidDefaultValue.TabIndex = 2;
            // 
            // utxtInvalidDefaultValue
            // 
            this.utxtInvalidDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtInvalidDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.utxtInvalidDefaultValue.Name = "utxtInvalidDefaultValue";
            this.utxtInvalidDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.utxtInvalidDefaultValue.TabIndex = 0;
            // 
            // udtInvalidDefaultValue
            // 
            this.udtInvalidDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.udtInvalidDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.udtInvalidDefaultValue.Name = "udtInvalidDefaultValue";
            this.udtInvalidDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.udtInvalidDefaultValue.TabIndex = 4;
            this.udtInvalidDefaultValue.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            // 
            // uneInvalidDefaultValue
            // 
            this.uneInvalidDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.uneInvalidDefaultValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uneInvalidDefaultValue.Name = "uneInvalidDefaultValue";
            this.uneInvalidDefaultValue.PromptChar = ' ';
            this.uneInvalidDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.uneInvalidDefaultValue.TabIndex = 3;
            // 
            // ucmbInvalidDefaultValue
            // 
            this.ucmbInvalidDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbInvalidDefaultValue.DropDownListWidth = -1;
            this.ucmbInvalidDefaultValue.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbInvalidDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.ucmbInvalidDefaultValue.Name = "ucmbInvalidDefaultValue";
            this.ucmbInvalidDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.ucmbInvalidDefaultValue.TabIndex = 2;
            // 
            // uceInvalidDefaultValue
            // 
            this.uceInvalidDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uceInvalidDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.uceInvalidDefaultValue.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uceInvalidDefaultValue.MaskInput = "{currency:-9.2:c}";
            this.uceInvalidDefaultValue.Name = "uceInvalidDefaultValue";
            this.uceInvalidDefaultValue.PromptChar = ' ';
            this.uceInvalidDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.uceInvalidDefaultValue.TabIndex = 1;
            // 
            // ittInvalidDefaultValue
            // 
            this.ittInvalidDefaultValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ittInvalidDefaultValue.Location = new System.Drawing.Point(3, 3);
            this.ittInvalidDefaultValue.Name = "ittInvalidDefaultValue";
            this.ittInvalidDefaultValue.Size = new System.Drawing.Size(194, 21);
            this.ittInvalidDefaultValue.TabIndex = 6;
            this.ittInvalidDefaultValue.Value = "";
            // 
            // uosInvalidValue
            // 
            this.uosInvalidValue.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ultraListItem4.DataValue = "Default Item";
            ultraListItem4.DisplayText = "Import as empty value";
            ultraListItem5.DataValue = "ValueListItem1";
            ultraListItem5.DisplayText = "Use default value";
            ultraListItem6.DataValue = "ValueListItem2";
            ultraListItem6.DisplayText = "Do not import the record";
            this.uosInvalidValue.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            ultraListItem4,
            ultraListItem5,
            ultraListItem6});
            this.uosInvalidValue.ItemSpacingVertical = 15;
            this.uosInvalidValue.Location = new System.Drawing.Point(7, 20);
            this.uosInvalidValue.Name = "uosInvalidValue";
            this.uosInvalidValue.Size = new System.Drawing.Size(152, 84);
            this.uosInvalidValue.TabIndex = 0;
            this.uosInvalidValue.TextIndentation = 5;
            // 
            // ucErrorCorrection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.ulsvSelectedImportColumns);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "ucErrorCorrection";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            ((System.ComponentModel.ISupportInitialize)(this.ulsvSelectedImportColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.pnlEmptyDefaultValue.ResumeLayout(false);
            this.pnlEmptyDefaultValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmptyDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtEmptyDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEmptyDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbEmptyDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceEmptyDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosEmptyValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.pnlInvalidDefaultValue.ResumeLayout(false);
            this.pnlInvalidDefaultValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInvalidDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udtInvalidDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneInvalidDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbInvalidDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceInvalidDefaultValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosInvalidValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
