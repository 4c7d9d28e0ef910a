namespace RENRATO.DMS.Imaging
{
    partial class frmSavePrompt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSavePrompt));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.pcbIcon = new System.Windows.Forms.PictureBox();
            this.ubtnCancel = new Infragistics.Win.Misc.UltraButton();
            this.uflblErrorMessage = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.uosSaveOptions = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ubtnOK = new Infragistics.Win.Misc.UltraButton();
            this.ugpbxFooter = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosSaveOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).BeginInit();
            this.SuspendLayout();
            // 
            // pcbIcon
            // 
            resources.ApplyResources(this.pcbIcon, "pcbIcon");
            this.pcbIcon.Name = "pcbIcon";
            this.pcbIcon.TabStop = false;
            // 
            // ubtnCancel
            // 
            resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Name = "ubtnCancel";
            // 
            // uflblErrorMessage
            // 
            resources.ApplyResources(this.uflblErrorMessage, "uflblErrorMessage");
            this.uflblErrorMessage.Name = "uflblErrorMessage";
            this.uflblErrorMessage.TabStop = true;
            // 
            // uosSaveOptions
            // 
            this.uosSaveOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosSaveOptions.CheckedIndex = 0;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            this.uosSaveOptions.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uosSaveOptions.ItemSpacingVertical = 7;
            resources.ApplyResources(this.uosSaveOptions, "uosSaveOptions");
            this.uosSaveOptions.Name = "uosSaveOptions";
            // 
            // ubtnOK
            // 
            resources.ApplyResources(this.ubtnOK, "ubtnOK");
            this.ubtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOK.Name = "ubtnOK";
            this.ubtnOK.Click += new System.EventHandler(this.ubtnOK_Click);
            // 
            // ugpbxFooter
            // 
            this.ugpbxFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.OverThemeButtonBorder;
            resources.ApplyResources(this.ugpbxFooter, "ugpbxFooter");
            this.ugpbxFooter.Name = "ugpbxFooter";
            this.ugpbxFooter.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // frmSavePrompt
            // 
            this.AcceptButton = this.ubtnOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.ubtnCancel;
            this.Controls.Add(this.ugpbxFooter);
            this.Controls.Add(this.ubtnOK);
            this.Controls.Add(this.uosSaveOptions);
            this.Controls.Add(this.uflblErrorMessage);
            this.Controls.Add(this.pcbIcon);
            this.Controls.Add(this.ubtnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSavePrompt";
            this.Load += new System.EventHandler(this.frmSavePrompt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcbIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosSaveOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFooter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.PictureBox pcbIcon;
        private Infragistics.Win.Misc.UltraButton ubtnCancel;
        public Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uflblErrorMessage;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosSaveOptions;
        private Infragistics.Win.Misc.UltraButton ubtnOK;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxFooter;
    }
}
