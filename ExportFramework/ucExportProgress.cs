/*
 * Shows a progress page for an export: a blue "Exporting..." caption above a progress bar that
 * stretches with the control's width. Only the bar is public, so the host drives progress through
 * it while the caption text stays fixed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace RENRATO.DMS.ExportFramework {
    public class ucExportProgress : UserControl {

        private IContainer components;
        private Label lblProgress;
        /// <summary>
        /// Public so the host can set its range and value as the export advances.
        /// </summary>
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbExportProgress;

        public ucExportProgress() {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblProgress = new System.Windows.Forms.Label();
            this.upbExportProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblProgress.Location = new System.Drawing.Point(13, 183);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(73, 16);
            this.lblProgress.TabIndex = 3;
            this.lblProgress.Text = "Exporting...";
            // 
            // upbExportProgress
            // 
            this.upbExportProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.upbExportProgress.Location = new System.Drawing.Point(13, 202);
            this.upbExportProgress.Name = "upbExportProgress";
            this.upbExportProgress.Size = new System.Drawing.Size(449, 19);
            this.upbExportProgress.TabIndex = 5;
            this.upbExportProgress.Text = "[Formatted]";
            // 
            // ucExportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upbExportProgress);
            this.Controls.Add(this.lblProgress);
            this.Name = "ucExportProgress";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
