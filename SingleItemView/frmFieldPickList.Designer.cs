using RENRATO.DMS.Globals;


namespace RENRATO.DMS.SingleItemView
{
    partial class frmFieldPickList
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
            this.ubtnDelete = new Infragistics.Win.Misc.UltraButton();
            this.ulblNewValue = new Infragistics.Win.Misc.UltraLabel();
            this.utxtNewValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblValieList = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnDeleteAll = new Infragistics.Win.Misc.UltraButton();
            this.ulsvValueList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ubtnPaste = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNewValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvValueList)).BeginInit();
            this.SuspendLayout();
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnClose.Location = new System.Drawing.Point(262, 303);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.TabIndex = 7;
            this.ubtnClose.Text = "&Close";
            this.ubtnClose.Click += new System.EventHandler(this.ubtnClose_Click);
            // 
            // ubtnAdd
            // 
            this.ubtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnAdd.Location = new System.Drawing.Point(262, 33);
            this.ubtnAdd.Name = "ubtnAdd";
            this.ubtnAdd.Size = new System.Drawing.Size(75, 23);
            this.ubtnAdd.TabIndex = 2;
            this.ubtnAdd.Text = "&Add";
            this.ubtnAdd.Click += new System.EventHandler(this.ubtnAdd_Click);
            // 
            // ubtnDelete
            // 
            this.ubtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnDelete.Location = new System.Drawing.Point(262, 84);
            this.ubtnDelete.Name = "ubtnDelete";
            this.ubtnDelete.Size = new System.Drawing.Size(75, 23);
            this.ubtnDelete.TabIndex = 5;
            this.ubtnDelete.Text = "&Delete";
            this.ubtnDelete.Click += new System.EventHandler(this.ubtnDelete_Click);
            // 
            // ulblNewValue
            // 
            this.ulblNewValue.AutoSize = true;
            this.ulblNewValue.Location = new System.Drawing.Point(12, 12);
            this.ulblNewValue.Name = "ulblNewValue";
            this.ulblNewValue.Size = new System.Drawing.Size(98, 15);
            this.ulblNewValue.TabIndex = 0;
            this.ulblNewValue.Text = "Enter a new value:";
            // 
            // utxtNewValue
            // 
            this.utxtNewValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtNewValue.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtNewValue.Location = new System.Drawing.Point(12, 34);
            this.utxtNewValue.Name = "utxtNewValue";
            this.utxtNewValue.Size = new System.Drawing.Size(244, 22);
            this.utxtNewValue.TabIndex = 1;
            this.utxtNewValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.utxtNewValue_KeyDown);
            // 
            // ulblValieList
            // 
            this.ulblValieList.AutoSize = true;
            this.ulblValieList.Location = new System.Drawing.Point(13, 63);
            this.ulblValieList.Name = "ulblValieList";
            this.ulblValieList.Size = new System.Drawing.Size(74, 15);
            this.ulblValieList.TabIndex = 3;
            this.ulblValieList.Text = "List of values:";
            // 
            // ubtnDeleteAll
            // 
            this.ubtnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnDeleteAll.Location = new System.Drawing.Point(262, 113);
            this.ubtnDeleteAll.Name = "ubtnDeleteAll";
            this.ubtnDeleteAll.Size = new System.Drawing.Size(75, 23);
            this.ubtnDeleteAll.TabIndex = 6;
            this.ubtnDeleteAll.Text = "Delete &All";
            this.ubtnDeleteAll.Click += new System.EventHandler(this.ubtnDeleteAll_Click);
            // 
            // ulsvValueList
            // 
            this.ulsvValueList.ItemSettings.HideSelection = false;
            this.ulsvValueList.Location = new System.Drawing.Point(12, 84);
            this.ulsvValueList.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.ulsvValueList.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.ulsvValueList.MainColumn.Text = "Pick List Value";
            this.ulsvValueList.Name = "ulsvValueList";
            this.ulsvValueList.Size = new System.Drawing.Size(242, 240);
            this.ulsvValueList.TabIndex = 4;
            this.ulsvValueList.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ulsvValueList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulsvValueList.ViewSettingsDetails.ColumnsShowSortIndicators = false;
            this.ulsvValueList.ViewSettingsDetails.FullRowSelect = true;
            this.ulsvValueList.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // ubtnPaste
            // 
            this.ubtnPaste.Location = new System.Drawing.Point(260, 272);
            this.ubtnPaste.Name = "ubtnPaste";
            this.ubtnPaste.Size = new System.Drawing.Size(75, 23);
            this.ubtnPaste.TabIndex = 8;
            this.ubtnPaste.Text = "&Paste";
            this.ubtnPaste.Click += new System.EventHandler(this.ubtnPaste_Click);
            // 
            // frmFieldPickList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(347, 336);
            this.Controls.Add(this.ubtnPaste);
            this.Controls.Add(this.ulsvValueList);
            this.Controls.Add(this.ubtnDeleteAll);
            this.Controls.Add(this.ulblValieList);
            this.Controls.Add(this.utxtNewValue);
            this.Controls.Add(this.ulblNewValue);
            this.Controls.Add(this.ubtnAdd);
            this.Controls.Add(this.ubtnDelete);
            this.Controls.Add(this.ubtnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(355, 370);
            this.Name = "frmFieldPickList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pick List Values";
            this.Load += new System.EventHandler(this.frmFieldPickList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.utxtNewValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvValueList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Infragistics.Win.Misc.UltraButton ubtnClose;
        public Infragistics.Win.Misc.UltraButton ubtnAdd;
        public Infragistics.Win.Misc.UltraButton ubtnDelete;
        private Infragistics.Win.Misc.UltraLabel ulblNewValue;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utxtNewValue;
        private Infragistics.Win.Misc.UltraLabel ulblValieList;
        public Infragistics.Win.Misc.UltraButton ubtnDeleteAll;
        private Infragistics.Win.UltraWinListView.UltraListView ulsvValueList;
        private Infragistics.Win.Misc.UltraButton ubtnPaste;
    }
}
