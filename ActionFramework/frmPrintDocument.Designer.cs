namespace RENRATO.DMS.ActionFramework
{
    partial class frmPrintDocument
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.UltraWinEditors.EditorButton ultraToolTipInfo1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			this.ulblSelectedFaxPrinter = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbPrinterList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
			this.ugpbxPageRange = new Infragistics.Win.Misc.UltraGroupBox();
			this.ulblPageRangeNote = new Infragistics.Win.Misc.UltraLabel();
			this.utxtPageRange = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uosPageRange = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.uchkPrintAnnotations = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
			this.ulblSelectUser = new Infragistics.Win.Misc.UltraLabel();
			this.ugpbxAnnotations = new Infragistics.Win.Misc.UltraGroupBox();
			this.uchkIncludeUserInfo = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ulsvUsers = new Infragistics.Win.UltraWinListView.UltraListView();
			((System.ComponentModel.ISupportInitialize)(this.ucmbPrinterList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxPageRange)).BeginInit();
			this.ugpbxPageRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtPageRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosPageRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxAnnotations)).BeginInit();
			this.ugpbxAnnotations.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ulsvUsers)).BeginInit();
			this.SuspendLayout();
			// 
			// ulblSelectedFaxPrinter
			// 
			this.ulblSelectedFaxPrinter.AutoSize = true;
			this.ulblSelectedFaxPrinter.Location = new System.Drawing.Point(12, 12);
			this.ulblSelectedFaxPrinter.Name = "ulblSelectedFaxPrinter";
			this.ulblSelectedFaxPrinter.Size = new System.Drawing.Size(87, 15);
			this.ulblSelectedFaxPrinter.TabIndex = 0;
			this.ulblSelectedFaxPrinter.Text = "Selected Printer:";
			// 
			// ucmbPrinterList
			// 
			this.ucmbPrinterList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.TextHAlignAsString = "Center";
			ultraToolTipInfo1.Appearance = appearance1;
			ultraToolTipInfo1.Text = "Properties...";
			this.ucmbPrinterList.ButtonsRight.Add(ultraToolTipInfo1);
			this.ucmbPrinterList.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbPrinterList.DropDownListWidth = -1;
			this.ucmbPrinterList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ucmbPrinterList.Location = new System.Drawing.Point(12, 33);
			this.ucmbPrinterList.Name = "ucmbPrinterList";
			this.ucmbPrinterList.Size = new System.Drawing.Size(514, 22);
			this.ucmbPrinterList.TabIndex = 1;
			this.ucmbPrinterList.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ucmbPrinterList_EditorButtonClick);
			// 
			// ubtnOK
			// 
			this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnOK.Location = new System.Drawing.Point(370, 286);
			this.ubtnOK.Name = "ubtnOK";
			this.ubtnOK.Size = new System.Drawing.Size(75, 23);
			this.ubtnOK.TabIndex = 2;
			this.ubtnOK.Text = "&OK";
			this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(451, 286);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 3;
			this.ubtnCancel.Text = "&Cancel";
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ubtnHelp.Location = new System.Drawing.Point(12, 286);
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
			this.ubtnHelp.TabIndex = 4;
			this.ubtnHelp.Text = "&Help";
			this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
			// 
			// ugpbxPageRange
			// 
			this.ugpbxPageRange.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
			this.ugpbxPageRange.Controls.Add(this.ulblPageRangeNote);
			this.ugpbxPageRange.Controls.Add(this.utxtPageRange);
			this.ugpbxPageRange.Controls.Add(this.uosPageRange);
			this.ugpbxPageRange.Location = new System.Drawing.Point(12, 66);
			this.ugpbxPageRange.Name = "ugpbxPageRange";
			this.ugpbxPageRange.Size = new System.Drawing.Size(254, 207);
			this.ugpbxPageRange.TabIndex = 6;
			this.ugpbxPageRange.Text = "Page Range";
			// 
			// ulblPageRangeNote
			// 
			this.ulblPageRangeNote.Location = new System.Drawing.Point(30, 79);
			this.ulblPageRangeNote.Name = "ulblPageRangeNote";
			this.ulblPageRangeNote.Size = new System.Drawing.Size(209, 59);
			this.ulblPageRangeNote.TabIndex = 2;
			this.ulblPageRangeNote.Text = "Type page numbers and/or page ranges separated by commas counting from the start" +
				" of the document. For example, type 1, 3, 5-12";
			// 
			// utxtPageRange
			// 
			this.utxtPageRange.Enabled = false;
			this.utxtPageRange.Location = new System.Drawing.Point(73, 47);
			this.utxtPageRange.Name = "utxtPageRange";
			this.utxtPageRange.Size = new System.Drawing.Size(166, 22);
			this.utxtPageRange.TabIndex = 1;
			// 
			// uosPageRange
			// 
			appearance2.BackColor = System.Drawing.Color.Transparent;
			appearance2.BackColorDisabled = System.Drawing.Color.Transparent;
			this.uosPageRange.Appearance = appearance2;
			this.uosPageRange.BackColor = System.Drawing.Color.Transparent;
			this.uosPageRange.BackColorInternal = System.Drawing.Color.Transparent;
			this.uosPageRange.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosPageRange.CheckedIndex = 0;
			valueListItem1.DataValue = "Default Item";
			valueListItem1.DisplayText = "All";
			valueListItem2.DataValue = "ValueListItem3";
			valueListItem2.DisplayText = "Pages:";
			this.uosPageRange.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.uosPageRange.ItemSpacingVertical = 10;
			this.uosPageRange.Location = new System.Drawing.Point(14, 20);
			this.uosPageRange.Name = "uosPageRange";
			this.uosPageRange.Size = new System.Drawing.Size(165, 53);
			this.uosPageRange.TabIndex = 0;
			this.uosPageRange.Text = "All";
			this.uosPageRange.TextIndentation = 3;
			this.uosPageRange.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.uosPageRange.ValueChanged += new System.EventHandler(this.uosPageRange_ValueChanged);
			// 
			// uchkPrintAnnotations
			// 
			this.uchkPrintAnnotations.Location = new System.Drawing.Point(5, 20);
			this.uchkPrintAnnotations.Name = "uchkPrintAnnotations";
			this.uchkPrintAnnotations.Size = new System.Drawing.Size(138, 20);
			this.uchkPrintAnnotations.TabIndex = 7;
			this.uchkPrintAnnotations.Text = "Print with annotations";
			this.uchkPrintAnnotations.CheckedChanged += new System.EventHandler(this.uchkPrintAnnotations_CheckedChanged);
			// 
			// ugpbxFooter
			// 
			this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
			this.ugpbxFooter.Location = new System.Drawing.Point(4, 279);
			this.ugpbxFooter.Name = "ugpbxFooter";
			this.ugpbxFooter.Size = new System.Drawing.Size(531, 1);
			this.ugpbxFooter.TabIndex = 8;
			// 
			// ulblSelectUser
			// 
			this.ulblSelectUser.AutoSize = true;
			this.ulblSelectUser.Location = new System.Drawing.Point(25, 48);
			this.ulblSelectUser.Name = "ulblSelectUser";
			this.ulblSelectUser.Size = new System.Drawing.Size(104, 15);
			this.ulblSelectUser.TabIndex = 10;
			this.ulblSelectUser.Text = "Use annotations by:";
			// 
			// ugpbxAnnotations
			// 
			this.ugpbxAnnotations.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
			this.ugpbxAnnotations.Controls.Add(this.uchkIncludeUserInfo);
			this.ugpbxAnnotations.Controls.Add(this.ulsvUsers);
			this.ugpbxAnnotations.Controls.Add(this.ulblSelectUser);
			this.ugpbxAnnotations.Controls.Add(this.uchkPrintAnnotations);
			this.ugpbxAnnotations.Location = new System.Drawing.Point(272, 66);
			this.ugpbxAnnotations.Name = "ugpbxAnnotations";
			this.ugpbxAnnotations.Size = new System.Drawing.Size(254, 207);
			this.ugpbxAnnotations.TabIndex = 12;
			this.ugpbxAnnotations.Text = "Annotations";
			// 
			// uchkIncludeUserInfo
			// 
			this.uchkIncludeUserInfo.Enabled = false;
			this.uchkIncludeUserInfo.Location = new System.Drawing.Point(25, 182);
			this.uchkIncludeUserInfo.Name = "uchkIncludeUserInfo";
			this.uchkIncludeUserInfo.Size = new System.Drawing.Size(219, 20);
			this.uchkIncludeUserInfo.TabIndex = 13;
			this.uchkIncludeUserInfo.Text = "Include User Information";
			// 
			// ulsvUsers
			// 
			this.ulsvUsers.Enabled = false;
			this.ulsvUsers.ItemSettings.HideSelection = false;
			this.ulsvUsers.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.ulsvUsers.Location = new System.Drawing.Point(25, 69);
			this.ulsvUsers.MainColumn.Text = "User Name";
			this.ulsvUsers.Name = "ulsvUsers";
			this.ulsvUsers.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ulsvUsers.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.ulsvUsers.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
			this.ulsvUsers.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
			this.ulsvUsers.Size = new System.Drawing.Size(219, 107);
			this.ulsvUsers.TabIndex = 12;
			this.ulsvUsers.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.ulsvUsers_ItemCheckStateChanged);
			// 
			// frmPrintDocument
			// 
			this.AcceptButton = this.ubtnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.CancelButton = this.ubtnCancel;
			this.ClientSize = new System.Drawing.Size(538, 321);
			this.Controls.Add(this.ugpbxAnnotations);
			this.Controls.Add(this.ugpbxFooter);
			this.Controls.Add(this.ugpbxPageRange);
			this.Controls.Add(this.ubtnHelp);
			this.Controls.Add(this.ubtnCancel);
			this.Controls.Add(this.ubtnOK);
			this.Controls.Add(this.ucmbPrinterList);
			this.Controls.Add(this.ulblSelectedFaxPrinter);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintDocument";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Print Document";
			this.Load += new System.EventHandler(this.frmPrintDocument_Load);
			((System.ComponentModel.ISupportInitialize)(this.ucmbPrinterList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxPageRange)).EndInit();
			this.ugpbxPageRange.ResumeLayout(false);
			this.ugpbxPageRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtPageRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosPageRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxAnnotations)).EndInit();
			this.ugpbxAnnotations.ResumeLayout(false);
			this.ugpbxAnnotations.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ulsvUsers)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ulblSelectedFaxPrinter;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbPrinterList;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnHelp;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxPageRange;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPageRange;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPageRange;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkPrintAnnotations;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
        private Infragistics.Win.Misc.UltraLabel ulblSelectUser;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxAnnotations;
        private Infragistics.Win.Misc.UltraLabel ulblPageRangeNote;
        private Infragistics.Win.UltraWinListView.UltraListView ulsvUsers;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkIncludeUserInfo;
    }
}
