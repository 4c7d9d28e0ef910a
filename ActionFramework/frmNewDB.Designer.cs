namespace RENRATO.DMS.ActionFramework {
	partial class frmNewDB {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton ucmbDBTypeEditorButton = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton utxtFileStoreLocationBrowseEditorButton = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.ulblDBName = new Infragistics.Win.Misc.UltraLabel();
			this.utxtDBName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulblDescription = new Infragistics.Win.Misc.UltraLabel();
			this.utxtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulblDBType = new Infragistics.Win.Misc.UltraLabel();
			this.ucmbDBType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ulblFileStore = new Infragistics.Win.Misc.UltraLabel();
			this.utxtFileStoreLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uchkMultiUser = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
			this.ubtnCreate = new Infragistics.Win.Misc.UltraButton();
			this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.utxtDBName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbDBType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtFileStoreLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
			this.SuspendLayout();
			// 
			// ulblDBName
			// 
			appearance1.TextHAlignAsString = "Right";
			this.ulblDBName.Appearance = appearance1;
			this.ulblDBName.AutoSize = true;
			this.ulblDBName.Location = new System.Drawing.Point(57, 44);
			this.ulblDBName.Name = "ulblDBName";
			this.ulblDBName.Size = new System.Drawing.Size(55, 15);
			this.ulblDBName.TabIndex = 2;
			this.ulblDBName.Text = "DB Name:";
			// 
			// utxtDBName
			// 
			this.utxtDBName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtDBName.Location = new System.Drawing.Point(118, 40);
			this.utxtDBName.Name = "utxtDBName";
			this.utxtDBName.Size = new System.Drawing.Size(282, 22);
			this.utxtDBName.TabIndex = 3;
			this.utxtDBName.ValueChanged += new System.EventHandler(this.utxtDBName_ValueChanged);
			// 
			// ulblDescription
			// 
			appearance2.TextHAlignAsString = "Right";
			this.ulblDescription.Appearance = appearance2;
			this.ulblDescription.AutoSize = true;
			this.ulblDescription.Location = new System.Drawing.Point(48, 68);
			this.ulblDescription.Name = "ulblDescription";
			this.ulblDescription.Size = new System.Drawing.Size(64, 15);
			this.ulblDescription.TabIndex = 4;
			this.ulblDescription.Text = "Description:";
			// 
			// utxtDescription
			// 
			this.utxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtDescription.Location = new System.Drawing.Point(118, 68);
			this.utxtDescription.MaxLength = 255;
			this.utxtDescription.Multiline = true;
			this.utxtDescription.Name = "utxtDescription";
			this.utxtDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.utxtDescription.Size = new System.Drawing.Size(282, 78);
			this.utxtDescription.TabIndex = 5;
			this.utxtDescription.ValueChanged += new System.EventHandler(this.utxtDescription_ValueChanged);
			// 
			// ulblDBType
			// 
			appearance3.TextHAlignAsString = "Right";
			this.ulblDBType.Appearance = appearance3;
			this.ulblDBType.AutoSize = true;
			this.ulblDBType.Location = new System.Drawing.Point(61, 16);
			this.ulblDBType.Name = "ulblDBType";
			this.ulblDBType.Size = new System.Drawing.Size(51, 15);
			this.ulblDBType.TabIndex = 0;
			this.ulblDBType.Text = "DB Type:";
			// 
			// ucmbDBType
			// 
			appearance4.TextHAlignAsString = "Center";
			ucmbDBTypeEditorButton.Appearance = appearance4;
			ucmbDBTypeEditorButton.Text = "...";
			this.ucmbDBType.ButtonsRight.Add(ucmbDBTypeEditorButton);
			this.ucmbDBType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbDBType.DropDownListWidth = -1;
			this.ucmbDBType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ucmbDBType.Location = new System.Drawing.Point(118, 12);
			this.ucmbDBType.Name = "ucmbDBType";
			this.ucmbDBType.Size = new System.Drawing.Size(282, 22);
			this.ucmbDBType.TabIndex = 1;
			this.ucmbDBType.AfterCloseUp += new System.EventHandler(this.ucmbDBType_AfterCloseUp);
			this.ucmbDBType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ucmbDBType_EditorButtonClick);
			// 
			// ulblFileStore
			// 
			appearance5.TextHAlignAsString = "Right";
			this.ulblFileStore.Appearance = appearance5;
			this.ulblFileStore.AutoSize = true;
			this.ulblFileStore.Location = new System.Drawing.Point(12, 156);
			this.ulblFileStore.Name = "ulblFileStore";
			this.ulblFileStore.Size = new System.Drawing.Size(100, 15);
			this.ulblFileStore.TabIndex = 6;
			this.ulblFileStore.Text = "File Store Location:";
			// 
			// utxtFileStoreLocation
			// 
			appearance6.TextHAlignAsString = "Center";
			utxtFileStoreLocationBrowseEditorButton.Appearance = appearance6;
			utxtFileStoreLocationBrowseEditorButton.Text = "Browse...";
			this.utxtFileStoreLocation.ButtonsRight.Add(utxtFileStoreLocationBrowseEditorButton);
			this.utxtFileStoreLocation.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtFileStoreLocation.Location = new System.Drawing.Point(118, 152);
			this.utxtFileStoreLocation.Name = "utxtFileStoreLocation";
			this.utxtFileStoreLocation.Size = new System.Drawing.Size(282, 22);
			this.utxtFileStoreLocation.TabIndex = 7;
			this.utxtFileStoreLocation.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.utxtFileStoreLocation_ControlAdded);
			this.utxtFileStoreLocation.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.utxtFileStoreLocation_ControlRemoved);
			this.utxtFileStoreLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtFileStoreLocation_EditorButtonClick);
			// 
			// uchkMultiUser
			// 
			this.uchkMultiUser.GlyphStyle = Infragistics.Win.GlyphStyle.RegularCheckBox;
			this.uchkMultiUser.Location = new System.Drawing.Point(118, 189);
			this.uchkMultiUser.Name = "uchkMultiUser";
			this.uchkMultiUser.Size = new System.Drawing.Size(169, 20);
			this.uchkMultiUser.TabIndex = 8;
			this.uchkMultiUser.Text = "Make this DB multi-user";
			this.uchkMultiUser.Visible = false;
			// 
			// ugpbxFooter
			// 
			this.ugpbxFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			this.ugpbxFooter.Location = new System.Drawing.Point(7, 186);
			this.ugpbxFooter.Name = "ugpbxFooter";
			this.ugpbxFooter.Size = new System.Drawing.Size(398, 1);
			this.ugpbxFooter.TabIndex = 9;
			// 
			// ubtnCreate
			// 
			this.ubtnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCreate.Location = new System.Drawing.Point(244, 193);
			this.ubtnCreate.Name = "ubtnCreate";
			this.ubtnCreate.Size = new System.Drawing.Size(75, 23);
			this.ubtnCreate.TabIndex = 10;
			this.ubtnCreate.Text = "Create";
			this.ubtnCreate.Click += new System.EventHandler(this.ubtnCreate_Click);
			// 
			// ubtnCancel
			// 
			this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Location = new System.Drawing.Point(325, 193);
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
			this.ubtnCancel.TabIndex = 11;
			this.ubtnCancel.Text = "&Cancel";
			// 
			// ubtnHelp
			// 
			this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ubtnHelp.Location = new System.Drawing.Point(12, 193);
			this.ubtnHelp.Name = "ubtnHelp";
			this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
			this.ubtnHelp.TabIndex = 12;
			this.ubtnHelp.Text = "&Help";
			this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
			// 
			// frmNewDB
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubtnCancel;
			this.ClientSize = new System.Drawing.Size(412, 228);
			this.Controls.Add(this.ubtnHelp);
			this.Controls.Add(this.ubtnCancel);
			this.Controls.Add(this.ubtnCreate);
			this.Controls.Add(this.ugpbxFooter);
			this.Controls.Add(this.uchkMultiUser);
			this.Controls.Add(this.utxtFileStoreLocation);
			this.Controls.Add(this.ulblFileStore);
			this.Controls.Add(this.ucmbDBType);
			this.Controls.Add(this.ulblDBType);
			this.Controls.Add(this.utxtDescription);
			this.Controls.Add(this.ulblDescription);
			this.Controls.Add(this.utxtDBName);
			this.Controls.Add(this.ulblDBName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewDB";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New DB";
			this.Load += new System.EventHandler(this.frmNewDB_Load);
			((System.ComponentModel.ISupportInitialize)(this.utxtDBName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucmbDBType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utxtFileStoreLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel ulblDBName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDBName;
		private Infragistics.Win.Misc.UltraLabel ulblDescription;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDescription;
		private Infragistics.Win.Misc.UltraLabel ulblDBType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDBType;
		private Infragistics.Win.Misc.UltraLabel ulblFileStore;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFileStoreLocation;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkMultiUser;
		private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
		private Infragistics.Win.Misc.UltraButton ubtnCreate;
		private Infragistics.Win.Misc.UltraButton ubtnCancel;
		private Infragistics.Win.Misc.UltraButton ubtnHelp;
	}
}
