namespace RENRATO.DMS.Imaging
{
    partial class frmImageEditor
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("FitImage");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab utabThumb = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rilThumbs = new Leadtools.WinForms.RasterImageList();
            this.ubtnHideTabs = new Infragistics.Win.Misc.UltraButton();
            this.ulblPages = new Infragistics.Win.Misc.UltraLabel();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.pnlImage = new System.Windows.Forms.Panel();
            this._pnlImage_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlImage_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlImage_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlImage_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.spltVertical = new System.Windows.Forms.Splitter();
            this.utcNavigation = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.pnlMainContainer.SuspendLayout();
            this.pnlImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).BeginInit();
            this.utcNavigation.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.rilThumbs);
            this.ultraTabPageControl1.Controls.Add(this.ubtnHideTabs);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(22, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(0, 549);
            // 
            // rilThumbs
            // 
            this.rilThumbs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.rilThumbs.AutoDeselectItems = true;
            this.rilThumbs.AutoDisposeImages = true;
            this.rilThumbs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rilThumbs.DoubleBuffer = true;
            this.rilThumbs.EnableKeyboard = true;
            this.rilThumbs.EnableRubberBandSelection = true;
            this.rilThumbs.ItemBackColor = System.Drawing.SystemColors.Control;
            this.rilThumbs.ItemBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rilThumbs.ItemForeColor = System.Drawing.SystemColors.ControlText;
            this.rilThumbs.ItemImageBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rilThumbs.ItemImageSize = new System.Drawing.Size(95, 95);
            this.rilThumbs.ItemSelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.rilThumbs.ItemSelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.rilThumbs.ItemSize = new System.Drawing.Size(100, 100);
            this.rilThumbs.ItemSpacingSize = new System.Drawing.Size(10, 10);
            this.rilThumbs.Location = new System.Drawing.Point(0, 28);
            this.rilThumbs.Margin = new System.Windows.Forms.Padding(0);
            this.rilThumbs.Name = "rilThumbs";
            this.rilThumbs.ScrollStyle = Leadtools.WinForms.RasterImageListScrollStyle.Both;
            this.rilThumbs.SelectionMode = Leadtools.WinForms.RasterImageListSelectionMode.Single;
            this.rilThumbs.SelectUserImage = null;
            this.rilThumbs.ShowItemText = false;
            this.rilThumbs.Size = new System.Drawing.Size(1, 520);
            this.rilThumbs.Sorting = System.Windows.Forms.SortOrder.None;
            this.rilThumbs.TabIndex = 11;
            this.rilThumbs.TopIndex = 0;
            this.rilThumbs.UseDpi = false;
            this.rilThumbs.ViewStyle = Leadtools.WinForms.RasterImageListViewStyle.Thumbnails;
            // 
            // ubtnHideTabs
            // 
            this.ubtnHideTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ubtnHideTabs.Appearance = appearance2;
            this.ubtnHideTabs.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.ubtnHideTabs.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnHideTabs.Location = new System.Drawing.Point(-19, 3);
            this.ubtnHideTabs.Name = "ubtnHideTabs";
            this.ubtnHideTabs.ShowFocusRect = false;
            this.ubtnHideTabs.ShowOutline = false;
            this.ubtnHideTabs.Size = new System.Drawing.Size(17, 17);
            this.ubtnHideTabs.TabIndex = 15;
            this.ubtnHideTabs.Text = "x";
            this.ubtnHideTabs.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ulblPages
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ulblPages.Appearance = appearance3;
            this.ulblPages.AutoSize = true;
            this.ulblPages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblPages.Location = new System.Drawing.Point(3, 5);
            this.ulblPages.Name = "ulblPages";
            this.ulblPages.Size = new System.Drawing.Size(38, 15);
            this.ulblPages.TabIndex = 16;
            this.ulblPages.Text = "Pages";
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Controls.Add(this.pnlImage);
            this.pnlMainContainer.Controls.Add(this.spltVertical);
            this.pnlMainContainer.Controls.Add(this.utcNavigation);
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMainContainer.Size = new System.Drawing.Size(1992, 557);
            this.pnlMainContainer.TabIndex = 6;
            // 
            // pnlImage
            // 
            this.pnlImage.Controls.Add(this._pnlImage_Toolbars_Dock_Area_Left);
            this.pnlImage.Controls.Add(this._pnlImage_Toolbars_Dock_Area_Right);
            this.pnlImage.Controls.Add(this._pnlImage_Toolbars_Dock_Area_Top);
            this.pnlImage.Controls.Add(this._pnlImage_Toolbars_Dock_Area_Bottom);
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.Location = new System.Drawing.Point(30, 3);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(1959, 551);
            this.pnlImage.TabIndex = 17;
            // 
            // _pnlImage_Toolbars_Dock_Area_Left
            // 
            this._pnlImage_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlImage_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlImage_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlImage_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlImage_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._pnlImage_Toolbars_Dock_Area_Left.Name = "_pnlImage_Toolbars_Dock_Area_Left";
            this._pnlImage_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 551);
            this._pnlImage_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmManager;
            // 
            // utmManager
            // 
            this.utmManager.DesignerFlags = 1;
            this.utmManager.DockWithinContainer = this.pnlImage;
            this.utmManager.MiniToolbar.ToolRowCount = 1;
            optionSet1.AllowAllUp = false;
            this.utmManager.OptionSets.Add(optionSet1);
            this.utmManager.ShowFullMenusDelay = 500;
            this.utmManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003WithSP1;
            this.utmManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.utmManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.utmManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.utmManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            // 
            // _pnlImage_Toolbars_Dock_Area_Right
            // 
            this._pnlImage_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlImage_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlImage_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlImage_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlImage_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1959, 0);
            this._pnlImage_Toolbars_Dock_Area_Right.Name = "_pnlImage_Toolbars_Dock_Area_Right";
            this._pnlImage_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 551);
            this._pnlImage_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmManager;
            // 
            // _pnlImage_Toolbars_Dock_Area_Top
            // 
            this._pnlImage_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlImage_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlImage_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlImage_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlImage_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlImage_Toolbars_Dock_Area_Top.Name = "_pnlImage_Toolbars_Dock_Area_Top";
            this._pnlImage_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1959, 0);
            this._pnlImage_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmManager;
            // 
            // _pnlImage_Toolbars_Dock_Area_Bottom
            // 
            this._pnlImage_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlImage_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlImage_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlImage_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlImage_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 551);
            this._pnlImage_Toolbars_Dock_Area_Bottom.Name = "_pnlImage_Toolbars_Dock_Area_Bottom";
            this._pnlImage_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1959, 0);
            this._pnlImage_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmManager;
            // 
            // spltVertical
            // 
            this.spltVertical.Location = new System.Drawing.Point(26, 3);
            this.spltVertical.Name = "spltVertical";
            this.spltVertical.Size = new System.Drawing.Size(4, 551);
            this.spltVertical.TabIndex = 15;
            this.spltVertical.TabStop = false;
            // 
            // utcNavigation
            // 
            this.utcNavigation.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl1);
            this.utcNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.utcNavigation.Location = new System.Drawing.Point(3, 3);
            this.utcNavigation.Name = "utcNavigation";
            this.utcNavigation.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ubtnHideTabs});
            this.utcNavigation.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcNavigation.Size = new System.Drawing.Size(23, 551);
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.utcNavigation.TabHeaderAreaAppearance = appearance4;
            this.utcNavigation.TabIndex = 14;
            this.utcNavigation.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.VerticalLeftFixed;
            utabThumb.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            utabThumb.TabPage = this.ultraTabPageControl1;
            utabThumb.Text = "Pages";
            this.utcNavigation.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            utabThumb});
            this.utcNavigation.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            this.utcNavigation.Visible = false;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ubtnHideTabs);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(0, 549);
            // 
            // frmImageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1992, 557);
            this.Controls.Add(this.pnlMainContainer);
            this.Name = "frmImageEditor";
            this.Text = "Image Editor";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.pnlMainContainer.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).EndInit();
            this.utcNavigation.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmManager;
        public Leadtools.WinForms.RasterImageList rilThumbs;
        public System.Windows.Forms.Panel pnlMainContainer;
        private Infragistics.Win.Misc.UltraLabel ulblPages;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl utcNavigation;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Bottom;
        public System.Windows.Forms.Panel pnlImage;
        public System.Windows.Forms.Splitter spltVertical;
        public Infragistics.Win.Misc.UltraButton ubtnHideTabs;
    }
}
