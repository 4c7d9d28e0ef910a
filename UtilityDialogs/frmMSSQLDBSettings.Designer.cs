namespace RENRATO.DMS.UtilityDialogs
{
    partial class frmMSSQLDBSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkRememberPassword;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnHelp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtInstanceName;
        private Infragistics.Win.Misc.UltraLabel ulblInstanceName;
        private Infragistics.Win.Misc.UltraLabel ulblConnectionType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbConnectionType;
        private Infragistics.Win.Misc.UltraLabel ulblPort;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPort;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxAuthentication;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtPassword;
        private Infragistics.Win.Misc.UltraLabel ulblPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtUserName;
        private Infragistics.Win.Misc.UltraLabel ulblUserName;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosAuthentication;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
        private Infragistics.Win.Misc.UltraButton ubtnTest;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbMachineName;
        private Infragistics.Win.Misc.UltraLabel ulblMachineName;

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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ulblMachineName = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbMachineName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblInstanceName = new Infragistics.Win.Misc.UltraLabel();
            this.utxtInstanceName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblConnectionType = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbConnectionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblPort = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ugpbxAuthentication = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblPassword = new Infragistics.Win.Misc.UltraLabel();
            this.utxtUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblUserName = new Infragistics.Win.Misc.UltraLabel();
            this.uosAuthentication = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.uchkRememberPassword = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ubtnTest = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbMachineName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInstanceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxAuthentication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosAuthentication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
            this.SuspendLayout();
            // 
            // ulblMachineName
            // 
            this.ulblMachineName.AutoSize = true;
            this.ulblMachineName.Location = new System.Drawing.Point(12, 12);
            this.ulblMachineName.Name = "ulblMachineName";
            this.ulblMachineName.Size = new System.Drawing.Size(182, 15);
            this.ulblMachineName.TabIndex = 0;
            this.ulblMachineName.Text = "Choose or type in a machine name:";
            // 
            // ucmbMachineName
            // 
            this.ucmbMachineName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbMachineName.DropDownListWidth = -1;
            this.ucmbMachineName.Location = new System.Drawing.Point(12, 32);
            this.ucmbMachineName.Name = "ucmbMachineName";
            this.ucmbMachineName.Size = new System.Drawing.Size(182, 22);
            this.ucmbMachineName.TabIndex = 1;
            this.ucmbMachineName.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.ucmbMachineName_BeforeDropDown);
            // 
            // ulblInstanceName
            // 
            this.ulblInstanceName.AutoSize = true;
            this.ulblInstanceName.Location = new System.Drawing.Point(200, 12);
            this.ulblInstanceName.Name = "ulblInstanceName";
            this.ulblInstanceName.Size = new System.Drawing.Size(84, 15);
            this.ulblInstanceName.TabIndex = 2;
            this.ulblInstanceName.Text = "Instance Name:";
            // 
            // utxtInstanceName
            // 
            this.utxtInstanceName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtInstanceName.Location = new System.Drawing.Point(200, 32);
            this.utxtInstanceName.Name = "utxtInstanceName";
            this.utxtInstanceName.Size = new System.Drawing.Size(182, 22);
            this.utxtInstanceName.TabIndex = 3;
            // 
            // ulblConnectionType
            // 
            this.ulblConnectionType.AutoSize = true;
            this.ulblConnectionType.Location = new System.Drawing.Point(12, 59);
            this.ulblConnectionType.Name = "ulblConnectionType";
            this.ulblConnectionType.Size = new System.Drawing.Size(92, 15);
            this.ulblConnectionType.TabIndex = 4;
            this.ulblConnectionType.Text = "Connection Type:";
            // 
            // ucmbConnectionType
            // 
            this.ucmbConnectionType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbConnectionType.DropDownListWidth = -1;
            this.ucmbConnectionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbConnectionType.Location = new System.Drawing.Point(12, 79);
            this.ucmbConnectionType.Name = "ucmbConnectionType";
            this.ucmbConnectionType.Size = new System.Drawing.Size(182, 22);
            this.ucmbConnectionType.TabIndex = 5;
            this.ucmbConnectionType.SelectionChangeCommitted += new System.EventHandler(this.ucmbConnectionType_SelectionChangeCommitted);
            // 
            // ulblPort
            // 
            this.ulblPort.AutoSize = true;
            this.ulblPort.Enabled = false;
            this.ulblPort.Location = new System.Drawing.Point(200, 59);
            this.ulblPort.Name = "ulblPort";
            this.ulblPort.Size = new System.Drawing.Size(28, 15);
            this.ulblPort.TabIndex = 6;
            this.ulblPort.Text = "Port:";
            // 
            // utxtPort
            // 
            this.utxtPort.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtPort.Enabled = false;
            this.utxtPort.Location = new System.Drawing.Point(200, 79);
            this.utxtPort.Name = "utxtPort";
            this.utxtPort.Size = new System.Drawing.Size(182, 22);
            this.utxtPort.TabIndex = 7;
            this.utxtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtPort_KeyPress);
            // 
            // ugpbxAuthentication
            // 
            this.ugpbxAuthentication.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded7;
            this.ugpbxAuthentication.Location = new System.Drawing.Point(12, 110);
            this.ugpbxAuthentication.Name = "ugpbxAuthentication";
            this.ugpbxAuthentication.Size = new System.Drawing.Size(370, 1);
            this.ugpbxAuthentication.TabIndex = 8;
            // 
            // utxtPassword
            // 
            this.utxtPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtPassword.Enabled = false;
            this.utxtPassword.Location = new System.Drawing.Point(200, 175);
            this.utxtPassword.Name = "utxtPassword";
            this.utxtPassword.PasswordChar = '*';
            this.utxtPassword.Size = new System.Drawing.Size(182, 22);
            this.utxtPassword.TabIndex = 13;
            // 
            // ulblPassword
            // 
            this.ulblPassword.AutoSize = true;
            this.ulblPassword.Enabled = false;
            this.ulblPassword.Location = new System.Drawing.Point(200, 155);
            this.ulblPassword.Name = "ulblPassword";
            this.ulblPassword.Size = new System.Drawing.Size(55, 15);
            this.ulblPassword.TabIndex = 12;
            this.ulblPassword.Text = "Password:";
            // 
            // utxtUserName
            // 
            this.utxtUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtUserName.Enabled = false;
            this.utxtUserName.Location = new System.Drawing.Point(12, 175);
            this.utxtUserName.Name = "utxtUserName";
            this.utxtUserName.Size = new System.Drawing.Size(182, 22);
            this.utxtUserName.TabIndex = 11;
            // 
            // ulblUserName
            // 
            this.ulblUserName.AutoSize = true;
            this.ulblUserName.Enabled = false;
            this.ulblUserName.Location = new System.Drawing.Point(12, 155);
            this.ulblUserName.Name = "ulblUserName";
            this.ulblUserName.Size = new System.Drawing.Size(63, 15);
            this.ulblUserName.TabIndex = 10;
            this.ulblUserName.Text = "User Name:";
            // 
            // uosAuthentication
            // 
            this.uosAuthentication.BackColor = System.Drawing.Color.Transparent;
            this.uosAuthentication.BackColorInternal = System.Drawing.Color.Transparent;
            this.uosAuthentication.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosAuthentication.CheckedIndex = 0;
            this.uosAuthentication.GlyphStyle = Infragistics.Win.GlyphStyle.Nav2003;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Windows Authentication";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "MS SQL Server Authentication";
            this.uosAuthentication.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosAuthentication.ItemSpacingHorizontal = 20;
            this.uosAuthentication.Location = new System.Drawing.Point(12, 123);
            this.uosAuthentication.Name = "uosAuthentication";
            this.uosAuthentication.Size = new System.Drawing.Size(359, 15);
            this.uosAuthentication.TabIndex = 9;
            this.uosAuthentication.Text = "Windows Authentication";
            this.uosAuthentication.ValueChanged += new System.EventHandler(this.uosAuthentication_ValueChanged);
            // 
            // ugpbxFooter
            // 
            this.ugpbxFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded7;
            this.ugpbxFooter.Location = new System.Drawing.Point(7, 242);
            this.ugpbxFooter.Name = "ugpbxFooter";
            this.ugpbxFooter.Size = new System.Drawing.Size(380, 1);
            this.ugpbxFooter.TabIndex = 15;
            // 
            // ubtnOK
            // 
            this.ubtnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOK.Location = new System.Drawing.Point(226, 249);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 17;
            this.ubtnOK.Text = "&OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(307, 249);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 18;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ubtnHelp.Location = new System.Drawing.Point(12, 249);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 19;
            this.ubtnHelp.Text = "&Help";
            this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
            // 
            // uchkRememberPassword
            // 
            this.uchkRememberPassword.Enabled = false;
            this.uchkRememberPassword.Location = new System.Drawing.Point(12, 204);
            this.uchkRememberPassword.Name = "uchkRememberPassword";
            this.uchkRememberPassword.Size = new System.Drawing.Size(208, 20);
            this.uchkRememberPassword.TabIndex = 14;
            this.uchkRememberPassword.Text = "Remember user name and password";
            // 
            // ubtnTest
            // 
            this.ubtnTest.Location = new System.Drawing.Point(145, 249);
            this.ubtnTest.Name = "ubtnTest";
            this.ubtnTest.Size = new System.Drawing.Size(75, 23);
            this.ubtnTest.TabIndex = 16;
            this.ubtnTest.Text = "&Test";
            this.ubtnTest.Click += new System.EventHandler(this.ubtnTest_Click);
            // 
            // frmMSSQLDBSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 284);
            this.Controls.Add(this.ubtnTest);
            this.Controls.Add(this.uchkRememberPassword);
            this.Controls.Add(this.ubtnHelp);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ugpbxFooter);
            this.Controls.Add(this.utxtPassword);
            this.Controls.Add(this.ulblPassword);
            this.Controls.Add(this.utxtUserName);
            this.Controls.Add(this.ulblUserName);
            this.Controls.Add(this.uosAuthentication);
            this.Controls.Add(this.ugpbxAuthentication);
            this.Controls.Add(this.utxtPort);
            this.Controls.Add(this.ulblPort);
            this.Controls.Add(this.ucmbConnectionType);
            this.Controls.Add(this.ulblConnectionType);
            this.Controls.Add(this.utxtInstanceName);
            this.Controls.Add(this.ulblInstanceName);
            this.Controls.Add(this.ucmbMachineName);
            this.Controls.Add(this.ulblMachineName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMSSQLDBSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MS SQL Server - Settings";
            this.Load += new System.EventHandler(this.frmMSSQLDBSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ucmbMachineName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtInstanceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxAuthentication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosAuthentication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
