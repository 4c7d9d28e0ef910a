namespace RENRATO.DMS.ImportFramework
{
    partial class ucSourceProfile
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
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ugpbSavedProfile = new Infragistics.Win.Misc.UltraGroupBox();
			this.upbVerifyImportProfile = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
			this.ucmbSavedProfile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ulblVeirfyProfile = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ulblChooseSavedProfile = new Infragistics.Win.Misc.UltraLabel();
			this.ubtnExportSaveProfile = new Infragistics.Win.Misc.UltraButton();
			this.ugpbxImportFile = new Infragistics.Win.Misc.UltraGroupBox();
			this.utxtSourceDataFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ulblSelectFile = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.ugpbSavedProfile)).BeginInit();
			this.ugpbSavedProfile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbSavedProfile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxImportFile)).BeginInit();
			this.ugpbxImportFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtSourceDataFile)).BeginInit();
			this.SuspendLayout();
			// 
			// ugpbSavedProfile
			// 
			this.ugpbSavedProfile.Controls.Add(this.upbVerifyImportProfile);
			this.ugpbSavedProfile.Controls.Add(this.ucmbSavedProfile);
			this.ugpbSavedProfile.Controls.Add(this.ulblVeirfyProfile);
			this.ugpbSavedProfile.Controls.Add(this.ultraLabel1);
			this.ugpbSavedProfile.Controls.Add(this.ulblChooseSavedProfile);
			this.ugpbSavedProfile.Controls.Add(this.ubtnExportSaveProfile);
			this.ugpbSavedProfile.Location = new System.Drawing.Point(13, 153);
			this.ugpbSavedProfile.Name = "ugpbSavedProfile";
			this.ugpbSavedProfile.Size = new System.Drawing.Size(449, 226);
			this.ugpbSavedProfile.TabIndex = 4;
			// 
			// upbVerifyImportProfile
			// 
			this.upbVerifyImportProfile.Location = new System.Drawing.Point(20, 186);
			this.upbVerifyImportProfile.Name = "upbVerifyImportProfile";
			this.upbVerifyImportProfile.Size = new System.Drawing.Size(401, 19);
			this.upbVerifyImportProfile.TabIndex = 10;
			this.upbVerifyImportProfile.Text = "[Formatted]";
			this.upbVerifyImportProfile.Visible = false;
			// 
			// ucmbSavedProfile
			// 
			this.ucmbSavedProfile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.ucmbSavedProfile.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.ucmbSavedProfile.Location = new System.Drawing.Point(20, 83);
			this.ucmbSavedProfile.Name = "ucmbSavedProfile";
			this.ucmbSavedProfile.Size = new System.Drawing.Size(401, 21);
			this.ucmbSavedProfile.TabIndex = 7;
			// 
			// ulblVeirfyProfile
			// 
			this.ulblVeirfyProfile.AutoSize = true;
			this.ulblVeirfyProfile.Location = new System.Drawing.Point(20, 166);
			this.ulblVeirfyProfile.Name = "ulblVeirfyProfile";
			this.ulblVeirfyProfile.Size = new System.Drawing.Size(208, 14);
			this.ulblVeirfyProfile.TabIndex = 9;
			this.ulblVeirfyProfile.Text = "Verifying the import profile, please wait...";
			this.ulblVeirfyProfile.Visible = false;
			// 
			// ultraLabel1
			// 
			appearance5.ForeColor = System.Drawing.Color.DodgerBlue;
			this.ultraLabel1.Appearance = appearance5;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(20, 19);
			this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(306, 21);
			this.ultraLabel1.TabIndex = 5;
			this.ultraLabel1.Text = "Choose a previously saved Import Profile";
			// 
			// ulblChooseSavedProfile
			// 
			this.ulblChooseSavedProfile.AutoSize = true;
			this.ulblChooseSavedProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ulblChooseSavedProfile.Location = new System.Drawing.Point(20, 63);
			this.ulblChooseSavedProfile.Name = "ulblChooseSavedProfile";
			this.ulblChooseSavedProfile.Size = new System.Drawing.Size(120, 14);
			this.ulblChooseSavedProfile.TabIndex = 6;
			this.ulblChooseSavedProfile.Text = "Choose Saved Profile :";
			// 
			// ubtnExportSaveProfile
			// 
			this.ubtnExportSaveProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ubtnExportSaveProfile.AutoSize = true;
			this.ubtnExportSaveProfile.Enabled = false;
			this.ubtnExportSaveProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ubtnExportSaveProfile.Location = new System.Drawing.Point(304, 110);
			this.ubtnExportSaveProfile.Name = "ubtnExportSaveProfile";
			this.ubtnExportSaveProfile.Size = new System.Drawing.Size(117, 24);
			this.ubtnExportSaveProfile.TabIndex = 8;
			this.ubtnExportSaveProfile.Text = "Import Saved Profile";
			// 
			// ugpbxImportFile
			// 
			this.ugpbxImportFile.Controls.Add(this.utxtSourceDataFile);
			this.ugpbxImportFile.Controls.Add(this.ulblSelectFile);
			this.ugpbxImportFile.Controls.Add(this.ultraLabel2);
			this.ugpbxImportFile.Location = new System.Drawing.Point(13, 13);
			this.ugpbxImportFile.Name = "ugpbxImportFile";
			this.ugpbxImportFile.Size = new System.Drawing.Size(449, 134);
			this.ugpbxImportFile.TabIndex = 0;
			// 
			// utxtSourceDataFile
			// 
			appearance6.TextHAlignAsString = "Center";
			editorButton1.Appearance = appearance6;
			editorButton1.Text = "Browse...";
			this.utxtSourceDataFile.ButtonsRight.Add(editorButton1);
			this.utxtSourceDataFile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
			this.utxtSourceDataFile.Location = new System.Drawing.Point(20, 82);
			this.utxtSourceDataFile.Name = "utxtSourceDataFile";
			this.utxtSourceDataFile.Size = new System.Drawing.Size(401, 21);
			this.utxtSourceDataFile.TabIndex = 3;
			// 
			// ulblSelectFile
			// 
			this.ulblSelectFile.AutoSize = true;
			this.ulblSelectFile.Location = new System.Drawing.Point(20, 62);
			this.ulblSelectFile.Name = "ulblSelectFile";
			this.ulblSelectFile.Size = new System.Drawing.Size(221, 14);
			this.ulblSelectFile.TabIndex = 2;
			this.ulblSelectFile.Text = "Select the file you want to import data from:";
			// 
			// ultraLabel2
			// 
			appearance1.ForeColor = System.Drawing.Color.DodgerBlue;
			this.ultraLabel2.Appearance = appearance1;
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel2.Location = new System.Drawing.Point(20, 19);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(257, 21);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Choose the text file to import from:";
			// 
			// ucSourceProfile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugpbxImportFile);
			this.Controls.Add(this.ugpbSavedProfile);
			this.Name = "ucSourceProfile";
			this.Padding = new System.Windows.Forms.Padding(10);
			this.Size = new System.Drawing.Size(475, 455);
			((System.ComponentModel.ISupportInitialize)(this.ugpbSavedProfile)).EndInit();
			this.ugpbSavedProfile.ResumeLayout(false);
			this.ugpbSavedProfile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ucmbSavedProfile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugpbxImportFile)).EndInit();
			this.ugpbxImportFile.ResumeLayout(false);
			this.ugpbxImportFile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.utxtSourceDataFile)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ugpbSavedProfile;
        private Infragistics.Win.Misc.UltraLabel ulblChooseSavedProfile;
        public Infragistics.Win.Misc.UltraButton ubtnExportSaveProfile;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxImportFile;
        private Infragistics.Win.Misc.UltraLabel ulblSelectFile;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtSourceDataFile;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbSavedProfile;
    }
}
