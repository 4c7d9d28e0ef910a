namespace RENRATO.DMS.SingleItemView
{
    public class frmFileStore : RENRATO.DMS.Globals.frmBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.Misc.UltraLabel ulblFileStoreName;
        private Infragistics.Win.Misc.UltraLabel ulblFolderPath;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFileStoreName;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtFolderPath;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkDefaultFileStore;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMinutes;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneFiles;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkCreateSubFolders;
        public Infragistics.Win.UltraWinEditors.UltraOptionSet uosAutoCreateMode;
        public Infragistics.Win.Misc.UltraLabel ulblNewFolderMinutes;
        public Infragistics.Win.Misc.UltraLabel ulblNewSubFolderFiles;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
        public System.Windows.Forms.Panel pnlMainContainer;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkReadOnly;

        public frmFileStore()
        {
            this.InitializeComponent();
            // Seems the panel and everything else conforms to Infragistics.Win.Office2007ColorTable 
            // - so have to manually change the color of the panel only
            this.pnlMainContainer.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
        }
        private string GenerateNewFileStoreName()
        {
            int newFileStoreNameCounter = 1;
            string newFileStoreName = "File Store " + newFileStoreNameCounter.ToString();

            return newFileStoreName;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ulblFileStoreName = new Infragistics.Win.Misc.UltraLabel();
            this.utxtFileStoreName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblFolderPath = new Infragistics.Win.Misc.UltraLabel();
            this.utxtFolderPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uchkDefaultFileStore = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkCreateSubFolders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uosAutoCreateMode = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ulblNewFolderMinutes = new Infragistics.Win.Misc.UltraLabel();
            this.uneMinutes = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblNewSubFolderFiles = new Infragistics.Win.Misc.UltraLabel();
            this.uneFiles = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.uchkReadOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFileStoreName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFolderPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosAutoCreateMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            this.pnlMainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulblFileStoreName
            // 
            this.ulblFileStoreName.AutoSize = true;
            this.ulblFileStoreName.Location = new System.Drawing.Point(13, 13);
            this.ulblFileStoreName.Name = "ulblFileStoreName";
            this.ulblFileStoreName.Size = new System.Drawing.Size(88, 15);
            this.ulblFileStoreName.TabIndex = 0;
            this.ulblFileStoreName.Text = "File Store Name:";
            // 
            // utxtFileStoreName
            // 
            this.utxtFileStoreName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtFileStoreName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtFileStoreName.Location = new System.Drawing.Point(13, 34);
            this.utxtFileStoreName.Name = "utxtFileStoreName";
            this.utxtFileStoreName.Size = new System.Drawing.Size(383, 22);
            this.utxtFileStoreName.TabIndex = 1;
            // 
            // ulblFolderPath
            // 
            this.ulblFolderPath.AutoSize = true;
            this.ulblFolderPath.Location = new System.Drawing.Point(13, 62);
            this.ulblFolderPath.Name = "ulblFolderPath";
            this.ulblFolderPath.Size = new System.Drawing.Size(211, 15);
            this.ulblFolderPath.TabIndex = 2;
            this.ulblFolderPath.Text = "Select or enter the path for the file store:";
            // 
            // utxtFolderPath
            // 
            this.utxtFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance15;
            editorButton1.Text = "Browse...";
            this.utxtFolderPath.ButtonsRight.Add(editorButton1);
            this.utxtFolderPath.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtFolderPath.Location = new System.Drawing.Point(13, 83);
            this.utxtFolderPath.Name = "utxtFolderPath";
            this.utxtFolderPath.Size = new System.Drawing.Size(383, 22);
            this.utxtFolderPath.TabIndex = 3;
            // 
            // uchkDefaultFileStore
            // 
            this.uchkDefaultFileStore.Location = new System.Drawing.Point(13, 122);
            this.uchkDefaultFileStore.Name = "uchkDefaultFileStore";
            this.uchkDefaultFileStore.Size = new System.Drawing.Size(147, 20);
            this.uchkDefaultFileStore.TabIndex = 8;
            this.uchkDefaultFileStore.Text = "Set as default file store";
            // 
            // uchkCreateSubFolders
            // 
            this.uchkCreateSubFolders.Location = new System.Drawing.Point(13, 156);
            this.uchkCreateSubFolders.Name = "uchkCreateSubFolders";
            this.uchkCreateSubFolders.Size = new System.Drawing.Size(314, 20);
            this.uchkCreateSubFolders.TabIndex = 13;
            this.uchkCreateSubFolders.Text = "Automatically create sub-folders under the main folder";
            // 
            // uosAutoCreateMode
            // 
            appearance16.BackColor = System.Drawing.Color.Transparent;
            appearance16.BackColorDisabled = System.Drawing.Color.Transparent;
            this.uosAutoCreateMode.Appearance = appearance16;
            this.uosAutoCreateMode.BackColor = System.Drawing.Color.Transparent;
            this.uosAutoCreateMode.BackColorInternal = System.Drawing.Color.Transparent;
            this.uosAutoCreateMode.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosAutoCreateMode.CheckedIndex = 0;
            this.uosAutoCreateMode.Enabled = false;
            this.uosAutoCreateMode.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            this.uosAutoCreateMode.ItemOrigin = new System.Drawing.Point(0, -20);
            valueListItem1.DataValue = "ValueListItem1";
            valueListItem1.DisplayText = "Time based";
            valueListItem2.DataValue = "Default Item";
            valueListItem2.DisplayText = "File count based";
            this.uosAutoCreateMode.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.uosAutoCreateMode.ItemSpacingVertical = 45;
            this.uosAutoCreateMode.Location = new System.Drawing.Point(32, 192);
            this.uosAutoCreateMode.Name = "uosAutoCreateMode";
            this.uosAutoCreateMode.Size = new System.Drawing.Size(295, 120);
            this.uosAutoCreateMode.TabIndex = 14;
            this.uosAutoCreateMode.Text = "Time based";
            this.uosAutoCreateMode.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ulblNewFolderMinutes
            // 
            this.ulblNewFolderMinutes.AutoSize = true;
            this.ulblNewFolderMinutes.Enabled = false;
            this.ulblNewFolderMinutes.Location = new System.Drawing.Point(47, 217);
            this.ulblNewFolderMinutes.Name = "ulblNewFolderMinutes";
            this.ulblNewFolderMinutes.Size = new System.Drawing.Size(155, 15);
            this.ulblNewFolderMinutes.TabIndex = 15;
            this.ulblNewFolderMinutes.Text = "Create a new sub-folder every";
            // 
            // uneMinutes
            // 
            this.uneMinutes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneMinutes.Enabled = false;
            this.uneMinutes.FormatString = "###### minutes";
            this.uneMinutes.Location = new System.Drawing.Point(208, 213);
            this.uneMinutes.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uneMinutes.MaskInput = "nnnnnn";
            this.uneMinutes.MaxValue = 525600;
            this.uneMinutes.MinValue = 10;
            this.uneMinutes.Name = "uneMinutes";
            this.uneMinutes.PromptChar = ' ';
            this.uneMinutes.Size = new System.Drawing.Size(100, 22);
            this.uneMinutes.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneMinutes.TabIndex = 16;
            this.uneMinutes.Value = 60;
            // 
            // ulblNewSubFolderFiles
            // 
            this.ulblNewSubFolderFiles.AutoSize = true;
            this.ulblNewSubFolderFiles.Enabled = false;
            this.ulblNewSubFolderFiles.Location = new System.Drawing.Point(47, 280);
            this.ulblNewSubFolderFiles.Name = "ulblNewSubFolderFiles";
            this.ulblNewSubFolderFiles.Size = new System.Drawing.Size(155, 15);
            this.ulblNewSubFolderFiles.TabIndex = 17;
            this.ulblNewSubFolderFiles.Text = "Create a new sub-folder every";
            // 
            // uneFiles
            // 
            this.uneFiles.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneFiles.Enabled = false;
            this.uneFiles.FormatString = "#### files";
            this.uneFiles.Location = new System.Drawing.Point(208, 276);
            this.uneFiles.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.uneFiles.MaskInput = "nnnn";
            this.uneFiles.MaxValue = 9999;
            this.uneFiles.MinValue = 10;
            this.uneFiles.Name = "uneFiles";
            this.uneFiles.PromptChar = ' ';
            this.uneFiles.Size = new System.Drawing.Size(100, 22);
            this.uneFiles.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.uneFiles.TabIndex = 18;
            this.uneFiles.Value = 1000;
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(RENRATO.DMS.Globals.frmBase);
            // 
            // _frmBase_Toolbars_Dock_Area_Left
            // 
            this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
            this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 336);
            this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Right
            // 
            this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(409, 0);
            this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
            this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 336);
            this._frmBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Top
            // 
            this._frmBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Top.Name = "_frmBase_Toolbars_Dock_Area_Top";
            this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(409, 0);
            this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Bottom
            // 
            this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 336);
            this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
            this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(409, 0);
            this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Controls.Add(this.uchkReadOnly);
            this.pnlMainContainer.Controls.Add(this.ulblFileStoreName);
            this.pnlMainContainer.Controls.Add(this.uneFiles);
            this.pnlMainContainer.Controls.Add(this.utxtFileStoreName);
            this.pnlMainContainer.Controls.Add(this.ulblNewSubFolderFiles);
            this.pnlMainContainer.Controls.Add(this.ulblFolderPath);
            this.pnlMainContainer.Controls.Add(this.uneMinutes);
            this.pnlMainContainer.Controls.Add(this.utxtFolderPath);
            this.pnlMainContainer.Controls.Add(this.ulblNewFolderMinutes);
            this.pnlMainContainer.Controls.Add(this.uchkDefaultFileStore);
            this.pnlMainContainer.Controls.Add(this.uosAutoCreateMode);
            this.pnlMainContainer.Controls.Add(this.uchkCreateSubFolders);
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnlMainContainer.Size = new System.Drawing.Size(409, 336);
            this.pnlMainContainer.TabIndex = 23;
            // 
            // uchkReadOnly
            // 
            this.uchkReadOnly.Location = new System.Drawing.Point(219, 122);
            this.uchkReadOnly.Name = "uchkReadOnly";
            this.uchkReadOnly.Size = new System.Drawing.Size(147, 20);
            this.uchkReadOnly.TabIndex = 19;
            this.uchkReadOnly.Text = "Set as read-only";
            // 
            // frmFileStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 336);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileStore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Store";
            ((System.ComponentModel.ISupportInitialize)(this.utxtFileStoreName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFolderPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosAutoCreateMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            this.pnlMainContainer.ResumeLayout(false);
            this.pnlMainContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
