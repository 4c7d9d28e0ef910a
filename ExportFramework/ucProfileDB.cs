/*
 * Builds the first export page in two group boxes. The top box lists saved profiles in a combo
 * that has a Delete editor button, and offers an Export Saved Profile button plus a verify label
 * and progress bar that both start hidden. The bottom box starts a new export with a database
 * combo that has a Browse... editor button and an item-type combo. Every combo uses DropDownList
 * style, so a user can only pick items the host adds. The interactive controls are public because
 * this class fills no lists and wires no events.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinProgressBar;
using System.Drawing;


namespace RENRATO.DMS.ExportFramework
{
    public class ucProfileDB : UserControl
    {
        #region --- MAIN
        public ucProfileDB()
        {
            this.InitializeComponent();
        }
        #endregion

        #region  --- Form_Designer_generated_code ---
        ///   Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        public UltraButton ubtnExportSaveProfile;
        /// <summary>
        /// The Browse... editor button has no Key set, unlike the Delete button on
        /// ucmbSavedProfiles, so a ButtonClick handler must identify it another way.
        /// </summary>
        public UltraComboEditor ucmbDB;
        public UltraComboEditor ucmbItemType;
        /// <summary>
        /// Its editor button has Key "Delete", which a ButtonClick handler can test.
        /// </summary>
        public UltraComboEditor ucmbSavedProfiles;
        /// <summary>
        /// This bar and ulblVerifyProfile are both built with Visible false, and nothing in this
        /// class shows them again.
        /// </summary>
        public UltraProgressBar upbVerifyProfile;
        public UltraLabel ulblVerifyProfile;
        private Infragistics.Win.Misc.UltraGroupBox ugpbSavedProfile;
        private Infragistics.Win.Misc.UltraLabel ulblChooseSavedProfile;
        private Label label2;
        private Infragistics.Win.Misc.UltraGroupBox ugpbExportSettings;
        private Infragistics.Win.Misc.UltraLabel ulblChooseDB;
        private Infragistics.Win.Misc.UltraLabel ulblChooseItemType;
        private Label label1;

        #region --- General_Controls_Create ---

        /// This method is required for Windows Form Designer support.
        ///The contents of this method cannot be modified by the code editor..

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton ucmbSavedProfiles_Delete = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton ucmbDB_Browse = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance ucmbDB_Browse_Appearance = new Infragistics.Win.Appearance();

            this.ugpbSavedProfile = new Infragistics.Win.Misc.UltraGroupBox();
            this.upbVerifyProfile = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ulblVerifyProfile = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbSavedProfiles = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblChooseSavedProfile = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.ubtnExportSaveProfile = new Infragistics.Win.Misc.UltraButton();
            this.ugpbExportSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblChooseDB = new Infragistics.Win.Misc.UltraLabel();
            this.ulblChooseItemType = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbDB = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.ucmbItemType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSavedProfile)).BeginInit();
            this.ugpbSavedProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSavedProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExportSettings)).BeginInit();
            this.ugpbExportSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbItemType)).BeginInit();
            this.SuspendLayout();
            // 
            // ugpbSavedProfile
            // 
            this.ugpbSavedProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbSavedProfile.Controls.Add(this.upbVerifyProfile);
            this.ugpbSavedProfile.Controls.Add(this.ulblVerifyProfile);
            this.ugpbSavedProfile.Controls.Add(this.ucmbSavedProfiles);
            this.ugpbSavedProfile.Controls.Add(this.ulblChooseSavedProfile);
            this.ugpbSavedProfile.Controls.Add(this.label2);
            this.ugpbSavedProfile.Controls.Add(this.ubtnExportSaveProfile);
            this.ugpbSavedProfile.Location = new System.Drawing.Point(13, 13);
            this.ugpbSavedProfile.Name = "ugpbSavedProfile";
            this.ugpbSavedProfile.Size = new System.Drawing.Size(449, 192);
            this.ugpbSavedProfile.TabIndex = 7;
            // 
            // upbVerifyProfile
            // 
            this.upbVerifyProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upbVerifyProfile.Location = new System.Drawing.Point(24, 161);
            this.upbVerifyProfile.Name = "upbVerifyProfile";
            this.upbVerifyProfile.Size = new System.Drawing.Size(401, 19);
            this.upbVerifyProfile.TabIndex = 12;
            this.upbVerifyProfile.Text = "[Formatted]";
            this.upbVerifyProfile.Visible = false;
            // 
            // ulblVerifyProfile
            // 
            this.ulblVerifyProfile.AutoSize = true;
            this.ulblVerifyProfile.Location = new System.Drawing.Point(24, 141);
            this.ulblVerifyProfile.Name = "ulblVerifyProfile";
            this.ulblVerifyProfile.Size = new System.Drawing.Size(208, 14);
            this.ulblVerifyProfile.TabIndex = 11;
            this.ulblVerifyProfile.Text = "Verifying the export profile, please wait...";
            this.ulblVerifyProfile.Visible = false;
            // 
            // ucmbSavedProfiles
            // 
            this.ucmbSavedProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            ucmbSavedProfiles_Delete.Appearance = appearance1;
            ucmbSavedProfiles_Delete.Key = "Delete";
            this.ucmbSavedProfiles.ButtonsRight.Add(ucmbSavedProfiles_Delete);
            this.ucmbSavedProfiles.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbSavedProfiles.DropDownListWidth = -1;
            this.ucmbSavedProfiles.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbSavedProfiles.Location = new System.Drawing.Point(24, 91);
            this.ucmbSavedProfiles.Name = "ucmbSavedProfiles";
            this.ucmbSavedProfiles.Size = new System.Drawing.Size(397, 21);
            this.ucmbSavedProfiles.TabIndex = 10;
            // 
            // ulblChooseSavedProfile
            // 
            this.ulblChooseSavedProfile.AutoSize = true;
            this.ulblChooseSavedProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblChooseSavedProfile.Location = new System.Drawing.Point(24, 71);
            this.ulblChooseSavedProfile.Name = "ulblChooseSavedProfile";
            this.ulblChooseSavedProfile.Size = new System.Drawing.Size(78, 14);
            this.ulblChooseSavedProfile.TabIndex = 9;
            this.ulblChooseSavedProfile.Text = "Saved Profile :";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(20, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(294, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Choose a previously saved Export Profile";
            // 
            // ubtnExportSaveProfile
            // 
            this.ubtnExportSaveProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnExportSaveProfile.AutoSize = true;
            this.ubtnExportSaveProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnExportSaveProfile.Location = new System.Drawing.Point(304, 118);
            this.ubtnExportSaveProfile.Name = "ubtnExportSaveProfile";
            this.ubtnExportSaveProfile.Size = new System.Drawing.Size(117, 24);
            this.ubtnExportSaveProfile.TabIndex = 6;
            this.ubtnExportSaveProfile.Text = "Export Saved Profile";
            // 
            // ugpbExportSettings
            // 
            this.ugpbExportSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbExportSettings.Controls.Add(this.ulblChooseDB);
            this.ugpbExportSettings.Controls.Add(this.ulblChooseItemType);
            this.ugpbExportSettings.Controls.Add(this.ucmbDB);
            this.ugpbExportSettings.Controls.Add(this.label1);
            this.ugpbExportSettings.Controls.Add(this.ucmbItemType);
            this.ugpbExportSettings.Location = new System.Drawing.Point(13, 211);
            this.ugpbExportSettings.Name = "ugpbExportSettings";
            this.ugpbExportSettings.Size = new System.Drawing.Size(449, 192);
            this.ugpbExportSettings.TabIndex = 6;
            // 
            // ulblChooseDB
            // 
            this.ulblChooseDB.AutoSize = true;
            this.ulblChooseDB.Location = new System.Drawing.Point(24, 60);
            this.ulblChooseDB.Name = "ulblChooseDB";
            this.ulblChooseDB.Size = new System.Drawing.Size(68, 14);
            this.ulblChooseDB.TabIndex = 9;
            this.ulblChooseDB.Text = "Choose DB :";
            // 
            // ulblChooseItemType
            // 
            this.ulblChooseItemType.AutoSize = true;
            this.ulblChooseItemType.Location = new System.Drawing.Point(24, 125);
            this.ulblChooseItemType.Name = "ulblChooseItemType";
            this.ulblChooseItemType.Size = new System.Drawing.Size(103, 14);
            this.ulblChooseItemType.TabIndex = 8;
            this.ulblChooseItemType.Text = "Choose Item Type :";
            // 
            // ucmbDB
            // 
            this.ucmbDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ucmbDB_Browse.AccessibleName = "";
            ucmbDB_Browse_Appearance.TextHAlignAsString = "Center";
            ucmbDB_Browse.Appearance = ucmbDB_Browse_Appearance;
            ucmbDB_Browse.Text = "Browse...";
            this.ucmbDB.ButtonsRight.Add(ucmbDB_Browse);
            this.ucmbDB.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbDB.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmbDB.Location = new System.Drawing.Point(24, 80);
            this.ucmbDB.Name = "ucmbDB";
            this.ucmbDB.Size = new System.Drawing.Size(397, 21);
            this.ucmbDB.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Start a new Export";
            // 
            // ucmbItemType
            // 
            this.ucmbItemType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ucmbItemType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbItemType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbItemType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmbItemType.Location = new System.Drawing.Point(24, 145);
            this.ucmbItemType.Name = "ucmbItemType";
            this.ucmbItemType.Size = new System.Drawing.Size(397, 21);
            this.ucmbItemType.TabIndex = 6;
            // 
            // ucProfileDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugpbSavedProfile);
            this.Controls.Add(this.ugpbExportSettings);
            this.Name = "ucProfileDB";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSavedProfile)).EndInit();
            this.ugpbSavedProfile.ResumeLayout(false);
            this.ugpbSavedProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSavedProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExportSettings)).EndInit();
            this.ugpbExportSettings.ResumeLayout(false);
            this.ugpbExportSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbItemType)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
