/*
 * Lays out a login panel: a blue title label, a user-name editor, a password editor whose typed
 * text shows as asterisks, and a Login button. The constructor builds every control through
 * InitializeComponent, and Dispose releases the components container when it exists. The class
 * wires no events itself, so the button and both editors are public for the containing code to
 * read and handle.
 */
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.ExportFramework
{
    internal class ucLogin : UserControl
    {
        #region --- MAIN

        #region  CONSTRUCTOR
        public ucLogin()
        {
            this.InitializeComponent();
        }

        #endregion
        #endregion

        #region  --- Form_Designer_generated_code ---
        ///   Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // No code here assigns components, so this null check stops Dispose from throwing;
            // base.Dispose still disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so the host can attach the Click handler, since this class adds none.
        /// </summary>
        public UltraButton ubtnLogin;
        /// <summary>
        /// PasswordChar only masks what is shown on screen; Text still returns the typed value.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbPassword;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxbUserName;
        private Infragistics.Win.Misc.UltraLabel ulblPassword;
        private Infragistics.Win.Misc.UltraLabel ulblUserName;
        private Infragistics.Win.Misc.UltraLabel ulblPageTitle;

        #region --- General_Controls_Create ---

        /// This method is required for Windows Form Designer support.
        ///The contents of this method cannot be modified by the code editor..

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance ulblPageTitle_Appearance = new Infragistics.Win.Appearance();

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
            ulblPageTitle_Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ulblPageTitle.Appearance = ulblPageTitle_Appearance;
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
        #endregion
        
    }
}
