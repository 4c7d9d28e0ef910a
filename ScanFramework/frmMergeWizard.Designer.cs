using Infragistics.Win;

namespace RENRATO.DMS.ScanFramework
{
    partial class frmMergeWizard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraGroupBox ugpbxPages;
        private Infragistics.Win.Misc.UltraLabel ulblMergeMode;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosMergeMode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbMergeFile;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ugpbxPages = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblMergeMode = new Infragistics.Win.Misc.UltraLabel();
            this.uosMergeMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ucmbMergeFile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxPages)).BeginInit();
            this.ugpbxPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosMergeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbMergeFile)).BeginInit();
            this.SuspendLayout();
            // 
            // ugpbxPages
            // 
            appearance1.FontData.BoldAsString = "True";
            this.ugpbxPages.Appearance = appearance1;
            this.ugpbxPages.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ugpbxPages.Controls.Add(this.ucmbMergeFile);
            this.ugpbxPages.Controls.Add(this.uosMergeMode);
            this.ugpbxPages.Controls.Add(this.ulblMergeMode);
            this.ugpbxPages.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugpbxPages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugpbxPages.Location = new System.Drawing.Point(0, 0);
            this.ugpbxPages.Name = "ugpbxPages";
            this.ugpbxPages.Size = new System.Drawing.Size(340, 221);
            this.ugpbxPages.TabIndex = 0;
            this.ugpbxPages.Text = "Select Merge Mode";
            this.ugpbxPages.VerticalTextOrientation = Infragistics.Win.Misc.GroupBoxVerticalTextOrientation.LeftToRight;
            this.ugpbxPages.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ulblMergeMode
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ulblMergeMode.Appearance = appearance2;
            this.ulblMergeMode.AutoSize = true;
            this.ulblMergeMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblMergeMode.Location = new System.Drawing.Point(6, 62);
            this.ulblMergeMode.Name = "ulblMergeMode";
            this.ulblMergeMode.Size = new System.Drawing.Size(150, 15);
            this.ulblMergeMode.TabIndex = 0;
            this.ulblMergeMode.Text = "Merge the selected files...";
            // 
            // uosMergeMode
            // 
            this.uosMergeMode.BackColor = System.Drawing.Color.Transparent;
            this.uosMergeMode.BackColorInternal = System.Drawing.Color.Transparent;
            this.uosMergeMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosMergeMode.CheckedIndex = 1;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "To create a new file";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "To one of the selected files";
            this.uosMergeMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosMergeMode.ItemSpacingVertical = 10;
            this.uosMergeMode.Location = new System.Drawing.Point(22, 83);
            this.uosMergeMode.Name = "uosMergeMode";
            this.uosMergeMode.Size = new System.Drawing.Size(172, 49);
            this.uosMergeMode.TabIndex = 1;
            this.uosMergeMode.Text = "To one of the selected files";
            this.uosMergeMode.TextIndentation = 3;
            // 
            // ucmbMergeFile
            // 
            this.ucmbMergeFile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbMergeFile.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbMergeFile.Location = new System.Drawing.Point(42, 139);
            this.ucmbMergeFile.Name = "ucmbMergeFile";
            this.ucmbMergeFile.Size = new System.Drawing.Size(144, 22);
            this.ucmbMergeFile.TabIndex = 2;
            // 
            // frmMergeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 282);
            this.Controls.Add(this.ugpbxPages);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmMergeWizard";
            this.Text = "Merge Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxPages)).EndInit();
            this.ugpbxPages.ResumeLayout(false);
            this.ugpbxPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosMergeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbMergeFile)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
