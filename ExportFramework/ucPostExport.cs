/*
 * Builds the page shown after an export, made of two group boxes, each holding a large button and
 * a grey centred caption: Open Folder at the top and Export More below. Each group box is anchored
 * top, left and right, so it stretches with the control's width. Each button and caption is
 * anchored None, so it keeps its place in the box when the control is resized. The buttons are
 * public and have no handlers here, so the host supplies both actions.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;

namespace RENRATO.DMS.ExportFramework
{
    public class ucPostExport : UserControl
    {
        #region ---- MAIN
        public ucPostExport()
        {
            this.InitializeComponent();
        }
        #endregion

        #region  --- Form_Designer_generated_code ---
        ///   Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so only a non-null container is
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public with no Click handler attached here; the host decides what each button does.
        /// </summary>
        public UltraButton ubtnOpenFolder;
        public UltraButton ubtnExportMore;
        private System.Windows.Forms.GroupBox gpbExportMore;
        private Infragistics.Win.Misc.UltraLabel ulblExportMore;
        private System.Windows.Forms.GroupBox gpbOpenFolder;
        private Infragistics.Win.Misc.UltraLabel ulblOpenFolder;

        #region --- General_Controls_Create ---

        /// This method is required for Windows Form Designer support.
        ///The contents of this method cannot be modified by the code editor..

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance ulblExportMore_Appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ulblOpenFolder_Appearance = new Infragistics.Win.Appearance();

            this.gpbExportMore = new System.Windows.Forms.GroupBox();
            this.ulblExportMore = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnExportMore = new Infragistics.Win.Misc.UltraButton();
            this.gpbOpenFolder = new System.Windows.Forms.GroupBox();
            this.ulblOpenFolder = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnOpenFolder = new Infragistics.Win.Misc.UltraButton();
            this.gpbExportMore.SuspendLayout();
            this.gpbOpenFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbExportMore
            // 
            this.gpbExportMore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbExportMore.AutoSize = true;
            this.gpbExportMore.Controls.Add(this.ulblExportMore);
            this.gpbExportMore.Controls.Add(this.ubtnExportMore);
            this.gpbExportMore.Location = new System.Drawing.Point(13, 217);
            this.gpbExportMore.Name = "gpbExportMore";
            this.gpbExportMore.Size = new System.Drawing.Size(449, 225);
            this.gpbExportMore.TabIndex = 5;
            this.gpbExportMore.TabStop = false;
            // 
            // ulblExportMore
            // 
            this.ulblExportMore.Anchor = System.Windows.Forms.AnchorStyles.None;
            ulblExportMore_Appearance.ForeColor = System.Drawing.Color.DimGray;
            ulblExportMore_Appearance.TextHAlignAsString = "Center";
            ulblExportMore_Appearance.TextVAlignAsString = "Middle";
            this.ulblExportMore.Appearance = ulblExportMore_Appearance;
            this.ulblExportMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ulblExportMore.Location = new System.Drawing.Point(157, 148);
            this.ulblExportMore.Name = "ulblExportMore";
            this.ulblExportMore.Size = new System.Drawing.Size(133, 16);
            this.ulblExportMore.TabIndex = 4;
            this.ulblExportMore.Text = "Jump back to page 1";
            // 
            // ubtnExportMore
            // 
            this.ubtnExportMore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ubtnExportMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ubtnExportMore.Location = new System.Drawing.Point(123, 93);
            this.ubtnExportMore.Name = "ubtnExportMore";
            this.ubtnExportMore.Size = new System.Drawing.Size(200, 40);
            this.ubtnExportMore.TabIndex = 3;
            this.ubtnExportMore.Text = "Export More ...";
            // 
            // gpbOpenFolder
            // 
            this.gpbOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gpbOpenFolder.AutoSize = true;
            this.gpbOpenFolder.Controls.Add(this.ulblOpenFolder);
            this.gpbOpenFolder.Controls.Add(this.ubtnOpenFolder);
            this.gpbOpenFolder.Location = new System.Drawing.Point(13, 13);
            this.gpbOpenFolder.Name = "gpbOpenFolder";
            this.gpbOpenFolder.Size = new System.Drawing.Size(449, 198);
            this.gpbOpenFolder.TabIndex = 4;
            this.gpbOpenFolder.TabStop = false;
            // 
            // ulblOpenFolder
            // 
            this.ulblOpenFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            ulblOpenFolder_Appearance.ForeColor = System.Drawing.Color.DimGray;
            ulblOpenFolder_Appearance.TextHAlignAsString = "Center";
            ulblOpenFolder_Appearance.TextVAlignAsString = "Middle";
            this.ulblOpenFolder.Appearance = ulblOpenFolder_Appearance;
            this.ulblOpenFolder.AutoSize = true;
            this.ulblOpenFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ulblOpenFolder.Location = new System.Drawing.Point(105, 86);
            this.ulblOpenFolder.Name = "ulblOpenFolder";
            this.ulblOpenFolder.Size = new System.Drawing.Size(239, 32);
            this.ulblOpenFolder.TabIndex = 4;
            this.ulblOpenFolder.Text = "Opens the folder where\r\nrecently exported data has been saved.";
            // 
            // ubtnOpenFolder
            // 
            this.ubtnOpenFolder.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ubtnOpenFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ubtnOpenFolder.Location = new System.Drawing.Point(123, 40);
            this.ubtnOpenFolder.Name = "ubtnOpenFolder";
            this.ubtnOpenFolder.Size = new System.Drawing.Size(200, 40);
            this.ubtnOpenFolder.TabIndex = 3;
            this.ubtnOpenFolder.Text = "Open Folder";
            // 
            // ucPostExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbExportMore);
            this.Controls.Add(this.gpbOpenFolder);
            this.Name = "ucPostExport";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            this.gpbExportMore.ResumeLayout(false);
            this.gpbOpenFolder.ResumeLayout(false);
            this.gpbOpenFolder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
