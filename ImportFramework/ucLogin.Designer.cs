namespace RENRATO.DMS.ImportFramework
{
    partial class ucLogin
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            this.utxbPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxbPassword.Location = new System.Drawing.Point(125, 82);
            this.utxbPassword.Name = "utxbPassword";
            this.utxbPassword.PasswordChar = '*';
            this.utxbPassword.Size = new System.Drawing.Size(268, 21);
            this.utxbPassword.TabIndex = 15;
            // 
            // utxbUserName
            // 
            this.utxbUserName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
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
            appearance1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ulblPageTitle.Appearance = appearance1;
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

        private Infragistics.Win.Misc.UltraLabel ulblPassword;
        private Infragistics.Win.Misc.UltraLabel ulblUserName;
        private Infragistics.Win.Misc.UltraLabel ulblPageTitle;
        public Infragistics.Win.Misc.UltraButton ubtnLogin;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbPassword;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbUserName;
    }
}
