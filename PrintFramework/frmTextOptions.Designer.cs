namespace RENRATO.DMS.PrintFramework
{
    partial class frmTextOptions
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.utxbCustomisedTextLeft = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblLeft = new Infragistics.Win.Misc.UltraLabel();
            this.ugpbFormatters = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblFont = new Infragistics.Win.Misc.UltraLabel();
            this.ulblPageNumbers = new Infragistics.Win.Misc.UltraLabel();
            this.ulblDateTime = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnFont = new Infragistics.Win.Misc.UltraButton();
            this.ubtnPage = new Infragistics.Win.Misc.UltraButton();
            this.ubtnTotalPages = new Infragistics.Win.Misc.UltraButton();
            this.ubtnTime = new Infragistics.Win.Misc.UltraButton();
            this.ubtnDate = new Infragistics.Win.Misc.UltraButton();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.utxbCustomisedTextCenter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxbCustomisedTextRight = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblCenter = new Infragistics.Win.Misc.UltraLabel();
            this.ulblRight = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.utxbCustomisedTextLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbFormatters)).BeginInit();
            this.ugpbFormatters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxbCustomisedTextCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbCustomisedTextRight)).BeginInit();
            this.SuspendLayout();
            // 
            // utxbCustomisedTextLeft
            // 
            this.utxbCustomisedTextLeft.Location = new System.Drawing.Point(17, 134);
            this.utxbCustomisedTextLeft.MaxLength = 255;
            this.utxbCustomisedTextLeft.Multiline = true;
            this.utxbCustomisedTextLeft.Name = "utxbCustomisedTextLeft";
            this.utxbCustomisedTextLeft.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.utxbCustomisedTextLeft.Size = new System.Drawing.Size(127, 169);
            this.utxbCustomisedTextLeft.TabIndex = 10;
            this.utxbCustomisedTextLeft.Leave += new System.EventHandler(this.utxbCustomisedTextLeft_Leave);
            this.utxbCustomisedTextLeft.Enter += new System.EventHandler(this.utxbCustomisedTextLeft_Enter);
            // 
            // ulblLeft
            // 
            this.ulblLeft.AutoSize = true;
            this.ulblLeft.Location = new System.Drawing.Point(17, 114);
            this.ulblLeft.Name = "ulblLeft";
            this.ulblLeft.Size = new System.Drawing.Size(69, 15);
            this.ulblLeft.TabIndex = 9;
            this.ulblLeft.Text = "Left section :";
            // 
            // ugpbFormatters
            // 
            this.ugpbFormatters.Controls.Add(this.ulblFont);
            this.ugpbFormatters.Controls.Add(this.ulblPageNumbers);
            this.ugpbFormatters.Controls.Add(this.ulblDateTime);
            this.ugpbFormatters.Controls.Add(this.ubtnFont);
            this.ugpbFormatters.Controls.Add(this.ubtnPage);
            this.ugpbFormatters.Controls.Add(this.ubtnTotalPages);
            this.ugpbFormatters.Controls.Add(this.ubtnTime);
            this.ugpbFormatters.Controls.Add(this.ubtnDate);
            this.ugpbFormatters.Location = new System.Drawing.Point(7, 12);
            this.ugpbFormatters.Name = "ugpbFormatters";
            this.ugpbFormatters.Size = new System.Drawing.Size(441, 92);
            this.ugpbFormatters.TabIndex = 0;
            this.ugpbFormatters.Text = "Formatters ";
            // 
            // ulblFont
            // 
            this.ulblFont.AutoSize = true;
            this.ulblFont.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblFont.Location = new System.Drawing.Point(17, 24);
            this.ulblFont.Name = "ulblFont";
            this.ulblFont.Size = new System.Drawing.Size(29, 16);
            this.ulblFont.TabIndex = 1;
            this.ulblFont.Text = "Font";
            // 
            // ulblPageNumbers
            // 
            this.ulblPageNumbers.AutoSize = true;
            this.ulblPageNumbers.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblPageNumbers.Location = new System.Drawing.Point(134, 24);
            this.ulblPageNumbers.Name = "ulblPageNumbers";
            this.ulblPageNumbers.Size = new System.Drawing.Size(78, 16);
            this.ulblPageNumbers.TabIndex = 3;
            this.ulblPageNumbers.Text = "Page Number";
            // 
            // ulblDateTime
            // 
            this.ulblDateTime.AutoSize = true;
            this.ulblDateTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblDateTime.Location = new System.Drawing.Point(251, 24);
            this.ulblDateTime.Name = "ulblDateTime";
            this.ulblDateTime.Size = new System.Drawing.Size(61, 16);
            this.ulblDateTime.TabIndex = 6;
            this.ulblDateTime.Text = "Date Time";
            // 
            // ubtnFont
            // 
            appearance1.Image = global::RENRATO.DMS.PrintFramework.Properties.Resources.icFont;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubtnFont.Appearance = appearance1;
            this.ubtnFont.Location = new System.Drawing.Point(17, 44);
            this.ubtnFont.Name = "ubtnFont";
            this.ubtnFont.Size = new System.Drawing.Size(24, 24);
            this.ubtnFont.TabIndex = 2;
            this.ubtnFont.TabStop = false;
            this.ubtnFont.Text = " ";
            this.ubtnFont.Click += new System.EventHandler(this.ubtnFont_Click);
            // 
            // ubtnPage
            // 
            appearance2.Image = global::RENRATO.DMS.PrintFramework.Properties.Resources.icPageNumber;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubtnPage.Appearance = appearance2;
            this.ubtnPage.Location = new System.Drawing.Point(161, 44);
            this.ubtnPage.Name = "ubtnPage";
            this.ubtnPage.Size = new System.Drawing.Size(24, 24);
            this.ubtnPage.TabIndex = 4;
            this.ubtnPage.TabStop = false;
            this.ubtnPage.Text = " ";
            this.ubtnPage.Click += new System.EventHandler(this.ubtnPage_Click);
            // 
            // ubtnTotalPages
            // 
            appearance3.Image = global::RENRATO.DMS.PrintFramework.Properties.Resources.icOfPages;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubtnTotalPages.Appearance = appearance3;
            this.ubtnTotalPages.Location = new System.Drawing.Point(190, 44);
            this.ubtnTotalPages.Name = "ubtnTotalPages";
            this.ubtnTotalPages.Size = new System.Drawing.Size(24, 24);
            this.ubtnTotalPages.TabIndex = 5;
            this.ubtnTotalPages.TabStop = false;
            this.ubtnTotalPages.Text = " ";
            this.ubtnTotalPages.Visible = false;
            this.ubtnTotalPages.Click += new System.EventHandler(this.ubtnTotalPages_Click);
            // 
            // ubtnTime
            // 
            appearance4.Image = global::RENRATO.DMS.PrintFramework.Properties.Resources.icAddTime;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubtnTime.Appearance = appearance4;
            this.ubtnTime.Location = new System.Drawing.Point(281, 44);
            this.ubtnTime.Name = "ubtnTime";
            this.ubtnTime.Size = new System.Drawing.Size(24, 24);
            this.ubtnTime.TabIndex = 8;
            this.ubtnTime.TabStop = false;
            this.ubtnTime.Text = " ";
            this.ubtnTime.Click += new System.EventHandler(this.ubtnTime_Click);
            // 
            // ubtnDate
            // 
            appearance5.Image = global::RENRATO.DMS.PrintFramework.Properties.Resources.icAddDate;
            appearance5.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance5.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubtnDate.Appearance = appearance5;
            this.ubtnDate.Location = new System.Drawing.Point(251, 44);
            this.ubtnDate.Name = "ubtnDate";
            this.ubtnDate.Size = new System.Drawing.Size(24, 24);
            this.ubtnDate.TabIndex = 7;
            this.ubtnDate.TabStop = false;
            this.ubtnDate.Text = " ";
            this.ubtnDate.Click += new System.EventHandler(this.ubtnDate_Click);
            // 
            // ubtnOK
            // 
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Location = new System.Drawing.Point(295, 309);
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Size = new System.Drawing.Size(75, 23);
            this.ubtnOK.TabIndex = 15;
            this.ubtnOK.Text = "OK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(373, 309);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 23);
            this.ubtnCancel.TabIndex = 16;
            this.ubtnCancel.Text = "Cancel";
            // 
            // utxbCustomisedTextCenter
            // 
            this.utxbCustomisedTextCenter.Location = new System.Drawing.Point(167, 134);
            this.utxbCustomisedTextCenter.MaxLength = 255;
            this.utxbCustomisedTextCenter.Multiline = true;
            this.utxbCustomisedTextCenter.Name = "utxbCustomisedTextCenter";
            this.utxbCustomisedTextCenter.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.utxbCustomisedTextCenter.Size = new System.Drawing.Size(127, 169);
            this.utxbCustomisedTextCenter.TabIndex = 12;
            this.utxbCustomisedTextCenter.Leave += new System.EventHandler(this.utxbCustomisedTextCenter_Leave);
            this.utxbCustomisedTextCenter.Enter += new System.EventHandler(this.utxbCustomisedTextCenter_Enter);
            // 
            // utxbCustomisedTextRight
            // 
            this.utxbCustomisedTextRight.Location = new System.Drawing.Point(317, 134);
            this.utxbCustomisedTextRight.MaxLength = 255;
            this.utxbCustomisedTextRight.Multiline = true;
            this.utxbCustomisedTextRight.Name = "utxbCustomisedTextRight";
            this.utxbCustomisedTextRight.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.utxbCustomisedTextRight.Size = new System.Drawing.Size(127, 169);
            this.utxbCustomisedTextRight.TabIndex = 14;
            this.utxbCustomisedTextRight.Leave += new System.EventHandler(this.utxbCustomisedTextRight_Leave);
            this.utxbCustomisedTextRight.Enter += new System.EventHandler(this.utxbCustomisedTextRight_Enter);
            // 
            // ulblCenter
            // 
            this.ulblCenter.AutoSize = true;
            this.ulblCenter.Location = new System.Drawing.Point(167, 114);
            this.ulblCenter.Name = "ulblCenter";
            this.ulblCenter.Size = new System.Drawing.Size(83, 15);
            this.ulblCenter.TabIndex = 11;
            this.ulblCenter.Text = "Center section :";
            // 
            // ulblRight
            // 
            this.ulblRight.AutoSize = true;
            this.ulblRight.Location = new System.Drawing.Point(317, 114);
            this.ulblRight.Name = "ulblRight";
            this.ulblRight.Size = new System.Drawing.Size(76, 15);
            this.ulblRight.TabIndex = 13;
            this.ulblRight.Text = "Right section :";
            // 
            // frmTextOptions
            // 
            this.AcceptButton = this.ubtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(460, 336);
            this.Controls.Add(this.ulblRight);
            this.Controls.Add(this.ulblCenter);
            this.Controls.Add(this.utxbCustomisedTextRight);
            this.Controls.Add(this.utxbCustomisedTextCenter);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.ugpbFormatters);
            this.Controls.Add(this.ulblLeft);
            this.Controls.Add(this.utxbCustomisedTextLeft);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTextOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Header/Footer properties";
            this.Load += new System.EventHandler(this.frmTextOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utxbCustomisedTextLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbFormatters)).EndInit();
            this.ugpbFormatters.ResumeLayout(false);
            this.ugpbFormatters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxbCustomisedTextCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxbCustomisedTextRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbCustomisedTextLeft;
        private Infragistics.Win.Misc.UltraLabel ulblLeft;
        private Infragistics.Win.Misc.UltraGroupBox ugpbFormatters;
        private Infragistics.Win.Misc.UltraLabel ulblFont;
        private Infragistics.Win.Misc.UltraLabel ulblPageNumbers;
        private Infragistics.Win.Misc.UltraLabel ulblDateTime;
        private Infragistics.Win.Misc.UltraButton ubtnFont;
        private Infragistics.Win.Misc.UltraButton ubtnPage;
        private Infragistics.Win.Misc.UltraButton ubtnTotalPages;
        private Infragistics.Win.Misc.UltraButton ubtnTime;
        private Infragistics.Win.Misc.UltraButton ubtnDate;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbCustomisedTextCenter;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxbCustomisedTextRight;
        private Infragistics.Win.Misc.UltraLabel ulblCenter;
        private Infragistics.Win.Misc.UltraLabel ulblRight;
    }
}
