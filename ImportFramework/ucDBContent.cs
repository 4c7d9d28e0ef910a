/*
 * Windows Forms user control that only builds a layout for choosing a database and the content of
 * an import file. It shows a database combo box above a five-choice option set, plus two hidden
 * group boxes with combos for an existing document type and an existing stack type. Nothing here
 * fills the combos, reads the choice or makes the hidden boxes visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win.Misc;

namespace RENRATO.DMS.ImportFramework
{
    class ucDBContent:UserControl
    {
        private IContainer components;      


        #region Windows Controls Methods
        /// <summary>
        /// Constructor for Document control library class
        /// </summary>
        public ucDBContent()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Disposes Initialized components
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      
        #endregion

        #region Declaration

        private UltraGroupBox ugpbxImportType;
        private UltraLabel ulblImportFileInfo;
        private UltraLabel ultraLabel1;
        private UltraGroupBox ultraGroupBox1;
        private UltraLabel ultraLabel2;
        public UltraComboEditor ucmbDBList;
        public UltraOptionSet uosDataContent;
        public UltraGroupBox ugpbxExistingDocType;
        private UltraLabel ulblExistingDocType;
        public UltraGroupBox ugpbxExistingDataList;
        private UltraLabel ulblExistingDataList;  public UltraComboEditor ucmbExistingDoctype;
        public UltraComboEditor ucmbExistingDataList;

        /// <summary>
        /// BeginInit and SuspendLayout calls pair with the EndInit and ResumeLayout calls at the
        /// end, so layout runs once after all properties are set. The option items are added in the
        /// order 1, 2, 3, 5, 4, so the last shown choice, "Documents", has DataValue
        /// "ValueListItem3".
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ugpbxImportType = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugpbxExistingDataList = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbExistingDataList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblExistingDataList = new Infragistics.Win.Misc.UltraLabel();
            this.ugpbxExistingDocType = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbExistingDoctype = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblExistingDocType = new Infragistics.Win.Misc.UltraLabel();
            this.uosDataContent = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ulblImportFileInfo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbDBList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxImportType)).BeginInit();
            this.ugpbxImportType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxExistingDataList)).BeginInit();
            this.ugpbxExistingDataList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbExistingDataList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxExistingDocType)).BeginInit();
            this.ugpbxExistingDocType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbExistingDoctype)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDataContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDBList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugpbxImportType
            // 
            this.ugpbxImportType.Controls.Add(this.ugpbxExistingDataList);
            this.ugpbxImportType.Controls.Add(this.ugpbxExistingDocType);
            this.ugpbxImportType.Controls.Add(this.uosDataContent);
            this.ugpbxImportType.Controls.Add(this.ulblImportFileInfo);
            this.ugpbxImportType.Location = new System.Drawing.Point(13, 153);
            this.ugpbxImportType.Name = "ugpbxImportType";
            this.ugpbxImportType.Size = new System.Drawing.Size(449, 203);
            this.ugpbxImportType.TabIndex = 4;
            // 
            // ugpbxExistingDataList
            // 
            this.ugpbxExistingDataList.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ugpbxExistingDataList.Controls.Add(this.ucmbExistingDataList);
            this.ugpbxExistingDataList.Controls.Add(this.ulblExistingDataList);
            this.ugpbxExistingDataList.Location = new System.Drawing.Point(241, 120);
            this.ugpbxExistingDataList.Name = "ugpbxExistingDataList";
            this.ugpbxExistingDataList.Size = new System.Drawing.Size(200, 67);
            this.ugpbxExistingDataList.TabIndex = 10;
            this.ugpbxExistingDataList.Visible = false;
            // 
            // ucmbExistingDataList
            // 
            this.ucmbExistingDataList.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbExistingDataList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbExistingDataList.Location = new System.Drawing.Point(6, 35);
            this.ucmbExistingDataList.Name = "ucmbExistingDataList";
            this.ucmbExistingDataList.Size = new System.Drawing.Size(189, 21);
            this.ucmbExistingDataList.TabIndex = 12;
            // 
            // ulblExistingDataList
            // 
            this.ulblExistingDataList.AutoSize = true;
            this.ulblExistingDataList.Location = new System.Drawing.Point(5, 14);
            this.ulblExistingDataList.Name = "ulblExistingDataList";
            this.ulblExistingDataList.Size = new System.Drawing.Size(142, 14);
            this.ulblExistingDataList.TabIndex = 11;
            this.ulblExistingDataList.Text = "Choose existing stack type:";
            // 
            // ugpbxExistingDocType
            // 
            this.ugpbxExistingDocType.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ugpbxExistingDocType.Controls.Add(this.ucmbExistingDoctype);
            this.ugpbxExistingDocType.Controls.Add(this.ulblExistingDocType);
            this.ugpbxExistingDocType.Location = new System.Drawing.Point(241, 47);
            this.ugpbxExistingDocType.Name = "ugpbxExistingDocType";
            this.ugpbxExistingDocType.Size = new System.Drawing.Size(200, 67);
            this.ugpbxExistingDocType.TabIndex = 7;
            this.ugpbxExistingDocType.Visible = false;
            // 
            // ucmbExistingDoctype
            // 
            this.ucmbExistingDoctype.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbExistingDoctype.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbExistingDoctype.Location = new System.Drawing.Point(6, 35);
            this.ucmbExistingDoctype.Name = "ucmbExistingDoctype";
            this.ucmbExistingDoctype.Size = new System.Drawing.Size(189, 21);
            this.ucmbExistingDoctype.TabIndex = 19;
            //  
            // ulblExistingDocType
            // 
            this.ulblExistingDocType.AutoSize = true;
            this.ulblExistingDocType.Location = new System.Drawing.Point(5, 14);
            this.ulblExistingDocType.Name = "ulblExistingDocType";
            this.ulblExistingDocType.Size = new System.Drawing.Size(165, 14);
            this.ulblExistingDocType.TabIndex = 8;
            this.ulblExistingDocType.Text = "Choose existing document type:";
            // 
            // uosDataContent
            // 
            this.uosDataContent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Documents and Document Type Info";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Documents and DocumentType Name";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "Documents and Stack Type Info";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "StackType Info";
            valueListItem4.DataValue = "ValueListItem3";
            valueListItem4.DisplayText = "Documents";
            this.uosDataContent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem5,
            valueListItem4});
            this.uosDataContent.ItemSpacingVertical = 15;
            this.uosDataContent.Location = new System.Drawing.Point(20, 47);
            this.uosDataContent.Name = "uosDataContent";
            this.uosDataContent.Size = new System.Drawing.Size(217, 145);
            this.uosDataContent.TabIndex = 6;
            this.uosDataContent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblImportFileInfo
            // 
            this.ulblImportFileInfo.AutoSize = true;
            this.ulblImportFileInfo.Location = new System.Drawing.Point(20, 14);
            this.ulblImportFileInfo.Name = "ulblImportFileInfo";
            this.ulblImportFileInfo.Size = new System.Drawing.Size(318, 14);
            this.ulblImportFileInfo.TabIndex = 5;
            this.ulblImportFileInfo.Text = "The import file contains columns with the following information:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(20, 62);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Choose DB :";
            // 
            // ucmbDBList
            // 
            this.ucmbDBList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.ucmbDBList.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbDBList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbDBList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucmbDBList.Location = new System.Drawing.Point(20, 82);
            this.ucmbDBList.Name = "ucmbDBList";
            this.ucmbDBList.Size = new System.Drawing.Size(401, 21);
            this.ucmbDBList.TabIndex = 3;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Controls.Add(this.ucmbDBList);
            this.ultraGroupBox1.Location = new System.Drawing.Point(13, 13);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(449, 134);
            this.ultraGroupBox1.TabIndex = 0;
            // 
            // ultraLabel2
            // 
            appearance1.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(20, 19);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(159, 21);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Choose DB to Import";
            // 
            // ucDBContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugpbxImportType);
            this.Controls.Add(this.ultraGroupBox1);
            this.Name = "ucDBContent";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxImportType)).EndInit();
            this.ugpbxImportType.ResumeLayout(false);
            this.ugpbxImportType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxExistingDataList)).EndInit();
            this.ugpbxExistingDataList.ResumeLayout(false);
            this.ugpbxExistingDataList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbExistingDataList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxExistingDocType)).EndInit();
            this.ugpbxExistingDocType.ResumeLayout(false);
            this.ugpbxExistingDocType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbExistingDoctype)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDataContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDBList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
