namespace RENRATO.DMS.Globals
{
    partial class ucMultiSelectCombo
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
            Infragistics.Win.UltraWinTree.Override ultraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton dropDownEditorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            this.pnlControls = new System.Windows.Forms.Panel();
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            this.utrvValues = new Infragistics.Win.UltraWinTree.UltraTree();
            this.utxtMultiValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utrvValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMultiValue)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.AutoSize = true;
            this.pnlControls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlControls.BackColor = System.Drawing.Color.White;
            this.pnlControls.Controls.Add(this.ubtnClose);
            this.pnlControls.Controls.Add(this.utrvValues);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControls.Location = new System.Drawing.Point(0, 21);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(100, 154);
            this.pnlControls.TabIndex = 2;
            this.pnlControls.Visible = false;
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnClose.Location = new System.Drawing.Point(22, 128);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.TabIndex = 2;
            this.ubtnClose.Text = "Close";
            this.ubtnClose.Click += new System.EventHandler(this.ubtnClose_Click);
            // 
            // utrvValues
            // 
            this.utrvValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utrvValues.Location = new System.Drawing.Point(3, 3);
            this.utrvValues.Name = "utrvValues";
            ultraTreeOverride1.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBox;
            this.utrvValues.Override = ultraTreeOverride1;
            this.utrvValues.ShowRootLines = false;
            this.utrvValues.Size = new System.Drawing.Size(94, 119);
            this.utrvValues.TabIndex = 1;
            this.utrvValues.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
            this.utrvValues.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.utrvValues_AfterCheck);
            // 
            // utxtMultiValue
            // 
            dropDownEditorButton1.Control = this.pnlControls;
            this.utxtMultiValue.ButtonsRight.Add(dropDownEditorButton1);
            this.utxtMultiValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.utxtMultiValue.Location = new System.Drawing.Point(0, 0);
            this.utxtMultiValue.Name = "utxtMultiValue";
            this.utxtMultiValue.Size = new System.Drawing.Size(100, 21);
            this.utxtMultiValue.TabIndex = 0;
            // 
            // ucMultiSelectCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.utxtMultiValue);
            this.Name = "ucMultiSelectCombo";
            this.Size = new System.Drawing.Size(100, 22);
            this.Resize += new System.EventHandler(this.ucMultiSelectCombo_Resize);
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utrvValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMultiValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlControls;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtMultiValue;
        public Infragistics.Win.UltraWinTree.UltraTree utrvValues;
        private Infragistics.Win.Misc.UltraButton ubtnClose;



    }
}
