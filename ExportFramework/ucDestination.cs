/*
 * Lays out an export setup page as three stacked group boxes: the file format and destination path
 * at the top, a save-profile combo in the middle, and a read-only summary of database, item and
 * scope at the bottom. The control holds no logic of its own. The combos, the path editor and the
 * value labels are public, so the hosting code fills, enables and reads them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace RENRATO.DMS.ExportFramework
{
    public class ucDestination : UserControl
    {
        private System.ComponentModel.IContainer components;
        private UltraGroupBox ugpbExportDetails;
        private UltraLabel ultraLabel3;
        private UltraLabel ulblDB;
        private UltraLabel ulblScope;
        private UltraLabel ulblItemType;
        private UltraGroupBox ugpbSaveExport;
        private UltraLabel ultraLabel2;
        private UltraLabel ulblSaveSettingsTo;
        private UltraGroupBox ugpbSettings;
        private UltraLabel ultraLabel1;
        private UltraLabel ulblDestinationFile;
        private UltraLabel ulblFileType;
        public UltraComboEditor ucmbExportFormat;
        /// <summary>
        /// Created disabled, with a Browse button, so the host decides when a path can be entered.
        /// </summary>
        public UltraTextEditor utxbDestination;
        public UltraComboEditor ucmbSaveProfile;
        /// <summary>
        /// Each value label shows "#" until the host sets its text.
        /// </summary>
        public UltraLabel ulblScopeValue;
        public UltraLabel ulblItemTypeValue;
        public UltraLabel ulblDBValue;

        public ucDestination()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ugpbExportDetails = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblScopeValue = new Infragistics.Win.Misc.UltraLabel();
            this.ulblItemTypeValue = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDBValue = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDB = new Infragistics.Win.Misc.UltraLabel();
            this.ulblScope = new Infragistics.Win.Misc.UltraLabel();
            this.ulblItemType = new Infragistics.Win.Misc.UltraLabel();
            this.ugpbSaveExport = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbSaveProfile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblSaveSettingsTo = new Infragistics.Win.Misc.UltraLabel();
            this.ugpbSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDestinationFile = new Infragistics.Win.Misc.UltraLabel();
            this.ulblFileType = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbExportFormat = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.utxbDestination = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExportDetails)).BeginInit();
            this.ugpbExportDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSaveExport)).BeginInit();
            this.ugpbSaveExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSaveProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSettings)).BeginInit();
            this.ugpbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbExportFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbDestination)).BeginInit();
            this.SuspendLayout();
            // 
            // ugpbExportDetails
            // 
            this.ugpbExportDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.ugpbExportDetails.Controls.Add(this.ulblScopeValue);
            this.ugpbExportDetails.Controls.Add(this.ulblItemTypeValue);
            this.ugpbExportDetails.Controls.Add(this.ulblDBValue);
            this.ugpbExportDetails.Controls.Add(this.ultraLabel3);
            this.ugpbExportDetails.Controls.Add(this.ulblDB);
            this.ugpbExportDetails.Controls.Add(this.ulblScope);
            this.ugpbExportDetails.Controls.Add(this.ulblItemType);
            this.ugpbExportDetails.Location = new System.Drawing.Point(16, 297);
            this.ugpbExportDetails.Margin = new System.Windows.Forms.Padding(6);
            this.ugpbExportDetails.Name = "ugpbExportDetails";
            this.ugpbExportDetails.Size = new System.Drawing.Size(443, 140);
            this.ugpbExportDetails.TabIndex = 26;
            // 
            // ulblScopeValue
            // 
            appearance22.BackColor = System.Drawing.Color.Transparent;
            appearance22.ForeColor = System.Drawing.Color.Gray;
            this.ulblScopeValue.Appearance = appearance22;
            this.ulblScopeValue.AutoSize = true;
            this.ulblScopeValue.Location = new System.Drawing.Point(138, 104);
            this.ulblScopeValue.Name = "ulblScopeValue";
            this.ulblScopeValue.Size = new System.Drawing.Size(10, 14);
            this.ulblScopeValue.TabIndex = 44;
            this.ulblScopeValue.Text = "#";
            // 
            // ulblItemTypeValue
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.ForeColor = System.Drawing.Color.Gray;
            this.ulblItemTypeValue.Appearance = appearance23;
            this.ulblItemTypeValue.AutoSize = true;
            this.ulblItemTypeValue.Location = new System.Drawing.Point(138, 69);
            this.ulblItemTypeValue.Name = "ulblItemTypeValue";
            this.ulblItemTypeValue.Size = new System.Drawing.Size(10, 14);
            this.ulblItemTypeValue.TabIndex = 43;
            this.ulblItemTypeValue.Text = "#";
            // 
            // ulblDBValue
            // 
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.ForeColor = System.Drawing.Color.Gray;
            this.ulblDBValue.Appearance = appearance24;
            this.ulblDBValue.AutoSize = true;
            this.ulblDBValue.Location = new System.Drawing.Point(138, 37);
            this.ulblDBValue.Name = "ulblDBValue";
            this.ulblDBValue.Size = new System.Drawing.Size(10, 14);
            this.ulblDBValue.TabIndex = 42;
            this.ulblDBValue.Text = "#";
            // 
            // ultraLabel3
            // 
            appearance25.BackColor = System.Drawing.Color.Transparent;
            appearance25.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ultraLabel3.Appearance = appearance25;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ultraLabel3.Location = new System.Drawing.Point(30, 7);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(108, 21);
            this.ultraLabel3.TabIndex = 41;
            this.ultraLabel3.Text = "Export Details";
            // 
            // ulblDB
            // 
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.TextHAlignAsString = "Right";
            this.ulblDB.Appearance = appearance26;
            this.ulblDB.AutoSize = true;
            this.ulblDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblDB.Location = new System.Drawing.Point(73, 37);
            this.ulblDB.Name = "ulblDB";
            this.ulblDB.Size = new System.Drawing.Size(59, 14);
            this.ulblDB.TabIndex = 16;
            this.ulblDB.Text = "Database :";
            // 
            // ulblScope
            // 
            appearance27.BackColor = System.Drawing.Color.Transparent;
            appearance27.TextHAlignAsString = "Right";
            this.ulblScope.Appearance = appearance27;
            this.ulblScope.AutoSize = true;
            this.ulblScope.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblScope.Location = new System.Drawing.Point(90, 104);
            this.ulblScope.Name = "ulblScope";
            this.ulblScope.Size = new System.Drawing.Size(42, 14);
            this.ulblScope.TabIndex = 15;
            this.ulblScope.Text = "Scope :";
            // 
            // ulblItemType
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextHAlignAsString = "Right";
            this.ulblItemType.Appearance = appearance28;
            this.ulblItemType.AutoSize = true;
            this.ulblItemType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblItemType.Location = new System.Drawing.Point(24, 69);
            this.ulblItemType.Name = "ulblItemType";
            this.ulblItemType.Size = new System.Drawing.Size(108, 14);
            this.ulblItemType.TabIndex = 14;
            this.ulblItemType.Text = "Item to be exported :";
            // 
            // ugpbSaveExport
            // 
            this.ugpbSaveExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbSaveExport.Controls.Add(this.ucmbSaveProfile);
            this.ugpbSaveExport.Controls.Add(this.ultraLabel2);
            this.ugpbSaveExport.Controls.Add(this.ulblSaveSettingsTo);
            this.ugpbSaveExport.Location = new System.Drawing.Point(16, 186);
            this.ugpbSaveExport.Margin = new System.Windows.Forms.Padding(6);
            this.ugpbSaveExport.Name = "ugpbSaveExport";
            this.ugpbSaveExport.Size = new System.Drawing.Size(443, 99);
            this.ugpbSaveExport.TabIndex = 25;
            // 
            // ucmbSaveProfile
            // 
            this.ucmbSaveProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance31.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton1.Appearance = appearance31;
            this.ucmbSaveProfile.ButtonsRight.Add(editorButton1);
            this.ucmbSaveProfile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbSaveProfile.DropDownListWidth = -1;
            this.ucmbSaveProfile.Location = new System.Drawing.Point(30, 62);
            this.ucmbSaveProfile.Name = "ucmbSaveProfile";
            this.ucmbSaveProfile.Size = new System.Drawing.Size(384, 21);
            this.ucmbSaveProfile.TabIndex = 42;
            // 
            // ultraLabel2
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            appearance32.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ultraLabel2.Appearance = appearance32;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ultraLabel2.Location = new System.Drawing.Point(30, 7);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(147, 21);
            this.ultraLabel2.TabIndex = 41;
            this.ultraLabel2.Text = "Save Export Profile";
            // 
            // ulblSaveSettingsTo
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ulblSaveSettingsTo.Appearance = appearance2;
            this.ulblSaveSettingsTo.AutoSize = true;
            this.ulblSaveSettingsTo.Location = new System.Drawing.Point(30, 42);
            this.ulblSaveSettingsTo.Name = "ulblSaveSettingsTo";
            this.ulblSaveSettingsTo.Size = new System.Drawing.Size(96, 14);
            this.ulblSaveSettingsTo.TabIndex = 16;
            this.ulblSaveSettingsTo.Text = "Save Settings To :";
            // 
            // ugpbSettings
            // 
            this.ugpbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.AlphaBlendSolid;
            this.ugpbSettings.Controls.Add(this.ultraLabel1);
            this.ugpbSettings.Controls.Add(this.ulblDestinationFile);
            this.ugpbSettings.Controls.Add(this.ulblFileType);
            this.ugpbSettings.Controls.Add(this.ucmbExportFormat);
            this.ugpbSettings.Controls.Add(this.utxbDestination);
            this.ugpbSettings.Location = new System.Drawing.Point(16, 16);
            this.ugpbSettings.Margin = new System.Windows.Forms.Padding(6);
            this.ugpbSettings.Name = "ugpbSettings";
            this.ugpbSettings.Size = new System.Drawing.Size(443, 158);
            this.ugpbSettings.TabIndex = 24;
            // 
            // ultraLabel1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ultraLabel1.Location = new System.Drawing.Point(30, 7);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(285, 21);
            this.ultraLabel1.TabIndex = 40;
            this.ultraLabel1.Text = "Choose Export file format and location";
            // 
            // ulblDestinationFile
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ulblDestinationFile.Appearance = appearance4;
            this.ulblDestinationFile.AutoSize = true;
            this.ulblDestinationFile.Location = new System.Drawing.Point(30, 100);
            this.ulblDestinationFile.Name = "ulblDestinationFile";
            this.ulblDestinationFile.Size = new System.Drawing.Size(163, 14);
            this.ulblDestinationFile.TabIndex = 38;
            this.ulblDestinationFile.Text = "Destination path and file name :";
            // 
            // ulblFileType
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ulblFileType.Appearance = appearance5;
            this.ulblFileType.AutoSize = true;
            this.ulblFileType.Location = new System.Drawing.Point(30, 44);
            this.ulblFileType.Name = "ulblFileType";
            this.ulblFileType.Size = new System.Drawing.Size(65, 14);
            this.ulblFileType.TabIndex = 37;
            this.ulblFileType.Text = "File Format:";
            // 
            // ucmbExportFormat
            // 
            this.ucmbExportFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton2.AccessibleName = "";
            appearance1.TextHAlignAsString = "Center";
            editorButton2.Appearance = appearance1;
            editorButton2.Enabled = false;
            editorButton2.Text = "Options...";
            this.ucmbExportFormat.ButtonsRight.Add(editorButton2);
            this.ucmbExportFormat.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbExportFormat.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbExportFormat.Location = new System.Drawing.Point(30, 64);
            this.ucmbExportFormat.Name = "ucmbExportFormat";
            this.ucmbExportFormat.Size = new System.Drawing.Size(384, 21);
            this.ucmbExportFormat.TabIndex = 36;
            // 
            // utxbDestination
            // 
            this.utxbDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton3.AccessibleName = "";
            appearance6.TextHAlignAsString = "Center";
            editorButton3.Appearance = appearance6;
            editorButton3.Text = "Browse...";
            this.utxbDestination.ButtonsRight.Add(editorButton3);
            this.utxbDestination.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxbDestination.Enabled = false;
            this.utxbDestination.Location = new System.Drawing.Point(30, 120);
            this.utxbDestination.Name = "utxbDestination";
            this.utxbDestination.Size = new System.Drawing.Size(384, 21);
            this.utxbDestination.TabIndex = 34;
            // 
            // ucDestination
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugpbExportDetails);
            this.Controls.Add(this.ugpbSaveExport);
            this.Controls.Add(this.ugpbSettings);
            this.Name = "ucDestination";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExportDetails)).EndInit();
            this.ugpbExportDetails.ResumeLayout(false);
            this.ugpbExportDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSaveExport)).EndInit();
            this.ugpbSaveExport.ResumeLayout(false);
            this.ugpbSaveExport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSaveProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbSettings)).EndInit();
            this.ugpbSettings.ResumeLayout(false);
            this.ugpbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbExportFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbDestination)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
