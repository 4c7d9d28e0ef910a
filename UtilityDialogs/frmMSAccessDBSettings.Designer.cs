namespace RENRATO.DMS.UtilityDialogs
{
    partial class frmMSAccessDBSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ulblDBLocation = new Infragistics.Win.Misc.UltraLabel();
            this.utxtDBLocation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblPasswordProtect = new Infragistics.Win.Misc.UltraLabel();
            this.uosPasswordProtect = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ulblPassword = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtConfirmPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblConfirmPassword = new Infragistics.Win.Misc.UltraLabel();
            this.uchkRememberPassword = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDBLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPasswordProtect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
            this.SuspendLayout();
            // 
            // ulblDBLocation
            // 
            this.ulblDBLocation.AutoSize = true;
            this.ulblDBLocation.Location = new System.Drawing.Point(12, 13);
            this.ulblDBLocation.Name = "ulblDBLocation";
            this.ulblDBLocation.Size = new System.Drawing.Size(176, 15);
            this.ulblDBLocation.TabIndex = 0;
            this.ulblDBLocation.Text = "Choose or type in the DB location:";
            // 
            // utxtDBLocation
            // 
            appearance1.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance1;
            editorButton1.Text = "Browse...";
            this.utxtDBLocation.ButtonsRight.Add(editorButton1);
            this.utxtDBLocation.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtDBLocation.Location = new System.Drawing.Point(12, 34);
            this.utxtDBLocation.Name = "utxtDBLocation";
            this.utxtDBLocation.Size = new System.Drawing.Size(342, 22);
            this.utxtDBLocation.TabIndex = 1;
            this.utxtDBLocation.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.utxtDBLocation_ControlAdded);
            this.utxtDBLocation.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.utxtDBLocation_ControlRemoved);
            this.utxtDBLocation.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDBLocation_EditorButtonClick);
            // 
            // ulblPasswordProtect
            // 
            this.ulblPasswordProtect.AutoSize = true;
            this.ulblPasswordProtect.Location = new System.Drawing.Point(12, 73);
            this.ulblPasswordProtect.Name = "ulblPasswordProtect";
            this.ulblPasswordProtect.Size = new System.Drawing.Size(215, 15);
            this.ulblPasswordProtect.TabIndex = 2;
            this.ulblPasswordProtect.Text = "Do you want to password protect this DB?";
            this.ulblPasswordProtect.Visible = false;
            // 
            // uosPasswordProtect
            // 
            this.uosPasswordProtect.BackColor = System.Drawing.Color.Transparent;
            this.uosPasswordProtect.BackColorInternal = System.Drawing.Color.Transparent;
            this.uosPasswordProtect.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosPasswordProtect.CheckedIndex = 1;
            this.uosPasswordProtect.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Yes";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "No";
            this.uosPasswordProtect.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosPasswordProtect.ItemSpacingHorizontal = 20;
            this.uosPasswordProtect.Location = new System.Drawing.Point(12, 94);
            this.uosPasswordProtect.Name = "uosPasswordProtect";
            this.uosPasswordProtect.Size = new System.Drawing.Size(124, 17);
            this.uosPasswordProtect.TabIndex = 3;
            this.uosPasswordProtect.Text = "No";
            this.uosPasswordProtect.Visible = false;
            this.uosPasswordProtect.ValueChanged += new System.EventHandler(this.uosPasswordProtect_ValueChanged);
            // 
            // ulblPassword
            // 
            this.ulblPassword.AutoSize = true;
            this.ulblPassword.Enabled = false;
            this.ulblPassword.Location = new System.Drawing.Point(12, 129);
            this.ulblPassword.Name = "ulblPassword";
            this.ulblPassword.Size = new System.Drawing.Size(105, 15);
            this.ulblPassword.TabIndex = 4;
            this.ulblPassword.Text = "Type in a password:";
            this.ulblPassword.Visible = false;
            // 
            // utxtPassword
            // 
            this.utxtPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtPassword.Enabled = false;
            this.utxtPassword.Location = new System.Drawing.Point(12, 150);
            this.utxtPassword.Name = "utxtPassword";
            this.utxtPassword.PasswordChar = '*';
            this.utxtPassword.Size = new System.Drawing.Size(156, 22);
            this.utxtPassword.TabIndex = 5;
            this.utxtPassword.Visible = false;
            // 
            // utxtConfirmPassword
            // 
            this.utxtConfirmPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtConfirmPassword.Enabled = false;
            this.utxtConfirmPassword.Location = new System.Drawing.Point(198, 150);
            this.utxtConfirmPassword.Name = "utxtConfirmPassword";
            this.utxtConfirmPassword.PasswordChar = '*';
            this.utxtConfirmPassword.Size = new System.Drawing.Size(156, 22);
            this.utxtConfirmPassword.TabIndex = 6;
            this.utxtConfirmPassword.Visible = false;
            // 
            // ulblConfirmPassword
            // 
            this.ulblConfirmPassword.AutoSize = true;
            this.ulblConfirmPassword.Enabled = false;
            this.ulblConfirmPassword.Location = new System.Drawing.Point(198, 129);
            this.ulblConfirmPassword.Name = "ulblConfirmPassword";
            this.ulblConfirmPassword.Size = new System.Drawing.Size(98, 15);
            this.ulblConfirmPassword.TabIndex = 7;
            this.ulblConfirmPassword.Text = "Confirm Password:";
            this.ulblConfirmPassword.Visible = false;
            // 
            // uchkRememberPassword
            // 
            this.uchkRememberPassword.Enabled = false;
            this.uchkRememberPassword.Location = new System.Drawing.Point(12, 186);
            this.uchkRememberPassword.Name = "uchkRememberPassword";
            this.uchkRememberPassword.Size = new System.Drawing.Size(156, 20);
            this.uchkRememberPassword.TabIndex = 8;
            this.uchkRememberPassword.Text = "Remember Password";
            this.uchkRememberPassword.Visible = false;
            // 
            // ugpbxFooter
            // 
            this.ugpbxFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderDoubleSolid;
            this.ugpbxFooter.Location = new System.Drawing.Point(6, 69);
            this.ugpbxFooter.Name = "ugpbxFooter";
            this.ugpbxFooter.Size = new System.Drawing.Size(355, 1);
            this.ugpbxFooter.TabIndex = 9;
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOK.Location = new System.Drawing.Point(198, 76);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 10;
            this.ubtnOK.Text = "&OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(279, 76);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 11;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ubtnHelp.Location = new System.Drawing.Point(12, 76);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 12;
            this.ubtnHelp.Text = "&Help";
            this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
            // 
            // frmMSAccessDBSettings
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(366, 111);
            this.Controls.Add(this.ubtnHelp);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ugpbxFooter);
            this.Controls.Add(this.uchkRememberPassword);
            this.Controls.Add(this.ulblConfirmPassword);
            this.Controls.Add(this.utxtConfirmPassword);
            this.Controls.Add(this.utxtPassword);
            this.Controls.Add(this.ulblPassword);
            this.Controls.Add(this.uosPasswordProtect);
            this.Controls.Add(this.ulblPasswordProtect);
            this.Controls.Add(this.utxtDBLocation);
            this.Controls.Add(this.ulblDBLocation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMSAccessDBSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MS Access - Settings";
            this.Load += new System.EventHandler(this.frmMSAccessDBSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utxtDBLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPasswordProtect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ulblDBLocation;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDBLocation;
        private Infragistics.Win.Misc.UltraLabel ulblPasswordProtect;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosPasswordProtect;
        private Infragistics.Win.Misc.UltraLabel ulblPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtConfirmPassword;
        private Infragistics.Win.Misc.UltraLabel ulblConfirmPassword;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkRememberPassword;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnHelp;
    }
}
