namespace RENRATO.DMS.ActionFramework
{
	partial class frmDocumentCheckoutProgress
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
	 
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
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            this.uchkCloseDialog = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ulblCheckoutFolder = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnCheckoutFolder = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugSourceData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulblList = new Infragistics.Win.Misc.UltraLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugSourceData)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnClose.Location = new System.Drawing.Point(330, 49);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.TabIndex = 0;
            this.ubtnClose.Text = "&Close";
            this.ubtnClose.Click += new System.EventHandler(this.ubtnClose_Click);
            // 
            // uchkCloseDialog
            // 
            this.uchkCloseDialog.Location = new System.Drawing.Point(12, 50);
            this.uchkCloseDialog.Name = "uchkCloseDialog";
            this.uchkCloseDialog.Size = new System.Drawing.Size(328, 20);
            this.uchkCloseDialog.TabIndex = 1;
            this.uchkCloseDialog.Text = "Close this dialog after all documents have been checkedout";
            // 
            // ulblCheckoutFolder
            // 
            this.ulblCheckoutFolder.AutoSize = true;
            this.ulblCheckoutFolder.Location = new System.Drawing.Point(12, 15);
            this.ulblCheckoutFolder.Name = "ulblCheckoutFolder";
            this.ulblCheckoutFolder.Size = new System.Drawing.Size(87, 15);
            this.ulblCheckoutFolder.TabIndex = 2;
            this.ulblCheckoutFolder.Text = "Checkout folder:";
            // 
            // ubtnCheckoutFolder
            // 
            this.ubtnCheckoutFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance13.ImageVAlign = Infragistics.Win.VAlign.Top;
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.ubtnCheckoutFolder.Appearance = appearance13;
            this.ubtnCheckoutFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ubtnCheckoutFolder.Location = new System.Drawing.Point(105, 10);
            this.ubtnCheckoutFolder.Name = "ubtnCheckoutFolder";
            this.ubtnCheckoutFolder.Size = new System.Drawing.Size(300, 23);
            this.ubtnCheckoutFolder.TabIndex = 3;
            this.ubtnCheckoutFolder.Text = "Open";
            this.ubtnCheckoutFolder.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubtnCheckoutFolder.Click += new System.EventHandler(this.ubtnCheckoutFolder_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ugpbxFooter);
            this.panel1.Controls.Add(this.ulblCheckoutFolder);
            this.panel1.Controls.Add(this.ubtnCheckoutFolder);
            this.panel1.Controls.Add(this.ubtnClose);
            this.panel1.Controls.Add(this.uchkCloseDialog);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 284);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(417, 83);
            this.panel1.TabIndex = 4;
            // 
            // ugpbxFooter
            // 
            this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.ugpbxFooter.Location = new System.Drawing.Point(12, 42);
            this.ugpbxFooter.Name = "ugpbxFooter";
            this.ugpbxFooter.Size = new System.Drawing.Size(410, 1);
            this.ugpbxFooter.TabIndex = 4;
            // 
            // ugSourceData
            // 
            this.ugSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugSourceData.DisplayLayout.Appearance = appearance14;
            this.ugSourceData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugSourceData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance15.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSourceData.DisplayLayout.GroupByBox.Appearance = appearance15;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSourceData.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ugSourceData.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugSourceData.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSourceData.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ugSourceData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSourceData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugSourceData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugSourceData.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugSourceData.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugSourceData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.SolidAutoColor;
            this.ugSourceData.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.ugSourceData.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisPath;
            this.ugSourceData.DisplayLayout.Override.CellAppearance = appearance19;
            this.ugSourceData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugSourceData.DisplayLayout.Override.CellPadding = 0;
            this.ugSourceData.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugSourceData.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSourceData.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            appearance21.TextHAlignAsString = "Left";
            this.ugSourceData.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.ugSourceData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugSourceData.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ugSourceData.DisplayLayout.Override.MultiCellSelectionMode = Infragistics.Win.UltraWinGrid.MultiCellSelectionMode.Standard;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.ugSourceData.DisplayLayout.Override.RowAppearance = appearance22;
            this.ugSourceData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugSourceData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugSourceData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance23.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugSourceData.DisplayLayout.Override.TemplateAddRowAppearance = appearance23;
            this.ugSourceData.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.ugSourceData.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSourceData.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSourceData.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugSourceData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugSourceData.Location = new System.Drawing.Point(12, 35);
            this.ugSourceData.Name = "ugSourceData";
            this.ugSourceData.Size = new System.Drawing.Size(393, 233);
            this.ugSourceData.TabIndex = 7;
            this.ugSourceData.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // ulblList
            // 
            this.ulblList.AutoSize = true;
            this.ulblList.Location = new System.Drawing.Point(13, 13);
            this.ulblList.Name = "ulblList";
            this.ulblList.Size = new System.Drawing.Size(157, 15);
            this.ulblList.TabIndex = 8;
            this.ulblList.Text = "List of checkedout documents:";
            // 
            // frmDocumentCheckoutProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(417, 367);
            this.Controls.Add(this.ulblList);
            this.Controls.Add(this.ugSourceData);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(425, 200);
            this.Name = "frmDocumentCheckoutProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checkedout documents";
            this.Shown += new System.EventHandler(this.frmDocumentCheckoutProgress_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDocumentCheckoutProgress_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugSourceData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private Infragistics.Win.Misc.UltraButton ubtnClose;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkCloseDialog;
        private Infragistics.Win.Misc.UltraLabel ulblCheckoutFolder;
        private Infragistics.Win.Misc.UltraButton ubtnCheckoutFolder;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugSourceData;
        private Infragistics.Win.Misc.UltraLabel ulblList;

	}
}
