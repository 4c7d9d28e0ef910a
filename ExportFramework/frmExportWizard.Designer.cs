namespace RENRATO.DMS.ExportFramework
{
    partial class frmExportWizard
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.ubtnPrevious = new Infragistics.Win.Misc.UltraButton();
            this.ubtnNext = new Infragistics.Win.Misc.UltraButton();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.ubtnExport = new Infragistics.Win.Misc.UltraButton();
            this.pnlPages = new System.Windows.Forms.Panel();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.ubtnPrevious);
            this.pnlFooter.Controls.Add(this.ubtnNext);
            this.pnlFooter.Controls.Add(this.ubtnHelp);
            this.pnlFooter.Controls.Add(this.ubtnCancel);
            this.pnlFooter.Controls.Add(this.ubtnExport);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 455);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(475, 50);
            this.pnlFooter.TabIndex = 2;
            // 
            // ubtnPrevious
            // 
            this.ubtnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnPrevious.Location = new System.Drawing.Point(226, 15);
            this.ubtnPrevious.Name = "ubtnPrevious";
            this.ubtnPrevious.Size = new System.Drawing.Size(75, 23);
            this.ubtnPrevious.TabIndex = 3;
            this.ubtnPrevious.Text = "&Previous";
            this.ubtnPrevious.Click += new System.EventHandler(this.ubtnPrevious_Click);
            // 
            // ubtnNext
            // 
            this.ubtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnNext.Location = new System.Drawing.Point(307, 15);
            this.ubtnNext.Name = "ubtnNext";
            this.ubtnNext.Size = new System.Drawing.Size(75, 23);
            this.ubtnNext.TabIndex = 2;
            this.ubtnNext.Text = "Ne&xt";
            this.ubtnNext.Click += new System.EventHandler(this.ubtnNext_Click);
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ubtnHelp.Location = new System.Drawing.Point(12, 15);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 1;
            this.ubtnHelp.Text = "&Help";
            this.ubtnHelp.Click += new System.EventHandler(this.ubtnHelp_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(388, 15);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 0;
            this.ubtnCancel.Text = "&Cancel";
            // 
            // ubtnExport
            // 
            this.ubtnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnExport.Location = new System.Drawing.Point(307, 15);
            this.ubtnExport.Name = "ubtnExport";
            this.ubtnExport.Size = new System.Drawing.Size(75, 23);
            this.ubtnExport.TabIndex = 4;
            this.ubtnExport.Text = "E&xport";
            this.ubtnExport.Visible = false;
            this.ubtnExport.Click += new System.EventHandler(this.ubtnExport_Click);
            // 
            // pnlPages
            // 
            this.pnlPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPages.Location = new System.Drawing.Point(0, 0);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new System.Drawing.Size(475, 455);
            this.pnlPages.TabIndex = 3;
            // 
            // frmExportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(475, 505);
            this.Controls.Add(this.pnlPages);
            this.Controls.Add(this.pnlFooter);
            this.MinimumSize = new System.Drawing.Size(483, 539);
            this.Name = "frmExportWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export Wizard";
            this.Load += new System.EventHandler(this.frmExportWizard_Load);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFooter;
        private Infragistics.Win.Misc.UltraButton ubtnPrevious;
        private Infragistics.Win.Misc.UltraButton ubtnNext;
        private Infragistics.Win.Misc.UltraButton ubtnHelp;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.Misc.UltraButton ubtnExport;
        public System.Windows.Forms.Panel pnlPages;
    }
}
