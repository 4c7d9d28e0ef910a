using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using Leadtools.WinForms;
using System.Windows.Forms;




namespace RENRATO.DMS.FileViewerFramework
{
	partial class frmImageViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.OptionSet optionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("FitImage");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rilThumbs = new Leadtools.WinForms.RasterImageList();
            this.ubtnHideTabs = new Infragistics.Win.Misc.UltraButton();
            this.ulblPages = new Infragistics.Win.Misc.UltraLabel();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.pnlImage = new System.Windows.Forms.Panel();
            this.pnlEncryptedPDF = new System.Windows.Forms.Panel();
            this.ulblPDFNote = new Infragistics.Win.Misc.UltraLabel();
            this.ubtnOpenPDF = new Infragistics.Win.Misc.UltraButton();
            this.ulblPDFPassword = new Infragistics.Win.Misc.UltraLabel();
            this.utxtPDFPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uflblViewDocument = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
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
            this.pnlEncryptedPDF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPDFPassword)).BeginInit();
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
            this.rilThumbs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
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
            this.rilThumbs.ScrollStyle = Leadtools.WinForms.RasterImageListScrollStyle.Scroll;
            this.rilThumbs.SelectionMode = Leadtools.WinForms.RasterImageListSelectionMode.Single;
            this.rilThumbs.SelectUserImage = null;
            this.rilThumbs.ShowItemText = false;
            this.rilThumbs.Size = new System.Drawing.Size(1, 520);
            this.rilThumbs.Sorting = System.Windows.Forms.SortOrder.None;
            this.rilThumbs.TabIndex = 11;
            this.rilThumbs.TopIndex = 0;
            this.rilThumbs.UseDpi = false;
            this.rilThumbs.ViewStyle = Leadtools.WinForms.RasterImageListViewStyle.LargeIcons;
            // 
            // ubtnHideTabs
            // 
            this.ubtnHideTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.ubtnHideTabs.Appearance = appearance30;
            this.ubtnHideTabs.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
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
            appearance31.BackColor = System.Drawing.Color.Transparent;
            this.ulblPages.Appearance = appearance31;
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
            this.pnlImage.Controls.Add(this.pnlEncryptedPDF);
            this.pnlImage.Controls.Add(this.uflblViewDocument);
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
            // pnlEncryptedPDF
            // 
            this.pnlEncryptedPDF.Controls.Add(this.ubtnOpenPDF);
            this.pnlEncryptedPDF.Controls.Add(this.ulblPDFNote);
            this.pnlEncryptedPDF.Controls.Add(this.utxtPDFPassword);
            this.pnlEncryptedPDF.Controls.Add(this.ulblPDFPassword);
            this.pnlEncryptedPDF.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEncryptedPDF.Location = new System.Drawing.Point(0, 84);
            this.pnlEncryptedPDF.Name = "pnlEncryptedPDF";
            this.pnlEncryptedPDF.Padding = new System.Windows.Forms.Padding(10);
            this.pnlEncryptedPDF.Size = new System.Drawing.Size(1959, 156);
            this.pnlEncryptedPDF.TabIndex = 21;
            this.pnlEncryptedPDF.Visible = false;
            // 
            // ulblPDFNote
            // 
            appearance32.TextVAlignAsString = "Middle";
            this.ulblPDFNote.Appearance = appearance32;
            this.ulblPDFNote.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulblPDFNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulblPDFNote.Location = new System.Drawing.Point(10, 10);
            this.ulblPDFNote.Name = "ulblPDFNote";
            this.ulblPDFNote.Size = new System.Drawing.Size(1939, 55);
            this.ulblPDFNote.TabIndex = 0;
            this.ulblPDFNote.Text = "This PDF document is password protected. Enter the password in the box below and" +
                " click the Open button to view the document.";
            // 
            // ubtnOpenPDF
            // 
            this.ubtnOpenPDF.Location = new System.Drawing.Point(158, 120);
            this.ubtnOpenPDF.Name = "ubtnOpenPDF";
            this.ubtnOpenPDF.Size = new System.Drawing.Size(75, 23);
            this.ubtnOpenPDF.TabIndex = 3;
            this.ubtnOpenPDF.Text = "Open";
            // 
            // ulblPDFPassword
            // 
            this.ulblPDFPassword.AutoSize = true;
            this.ulblPDFPassword.Location = new System.Drawing.Point(13, 71);
            this.ulblPDFPassword.Name = "ulblPDFPassword";
            this.ulblPDFPassword.Size = new System.Drawing.Size(55, 15);
            this.ulblPDFPassword.TabIndex = 1;
            this.ulblPDFPassword.Text = "Password:";
            // 
            // utxtPDFPassword
            // 
            this.utxtPDFPassword.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtPDFPassword.Location = new System.Drawing.Point(13, 92);
            this.utxtPDFPassword.Name = "utxtPDFPassword";
            this.utxtPDFPassword.PasswordChar = '*';
            this.utxtPDFPassword.Size = new System.Drawing.Size(220, 22);
            this.utxtPDFPassword.TabIndex = 2;
            // 
            // uflblViewDocument
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            appearance33.BackColor2 = System.Drawing.Color.Transparent;
            appearance33.TextHAlignAsString = "Center";
            this.uflblViewDocument.Appearance = appearance33;
            this.uflblViewDocument.AutoSize = true;
            this.uflblViewDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.uflblViewDocument.Location = new System.Drawing.Point(0, 0);
            this.uflblViewDocument.Name = "uflblViewDocument";
            this.uflblViewDocument.Padding = new System.Drawing.Size(0, 35);
            this.uflblViewDocument.Size = new System.Drawing.Size(1959, 84);
            this.uflblViewDocument.TabIndex = 16;
            this.uflblViewDocument.TabStop = true;
            this.uflblViewDocument.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.Text;
            this.uflblViewDocument.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Always;
            this.uflblViewDocument.Value = "Click here to view the document";
            this.uflblViewDocument.Visible = false;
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
            this.utmManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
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
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.utcNavigation.TabHeaderAreaAppearance = appearance3;
            this.utcNavigation.TabIndex = 14;
            this.utcNavigation.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab12.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraTab12.TabPage = this.ultraTabPageControl1;
            ultraTab12.Text = "Pages";
            this.utcNavigation.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab12});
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
            // frmImageViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1992, 557);
            this.Controls.Add(this.pnlMainContainer);
            this.Name = "frmImageViewer";
            this.Text = "Image Viewer";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.pnlMainContainer.ResumeLayout(false);
            this.pnlImage.ResumeLayout(false);
            this.pnlImage.PerformLayout();
            this.pnlEncryptedPDF.ResumeLayout(false);
            this.pnlEncryptedPDF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtPDFPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).EndInit();
            this.utcNavigation.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #region Controls

        #region NavigationToolbar

        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmManager;
        public RasterImageList rilThumbs;
        public System.Windows.Forms.Panel pnlMainContainer;
        private Infragistics.Win.Misc.UltraLabel ulblPages;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        public UltraTabControl utcNavigation;
        public UltraFormattedLinkLabel uflblViewDocument;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlImage_Toolbars_Dock_Area_Bottom;
        public System.Windows.Forms.Panel pnlImage;
        public System.Windows.Forms.Splitter spltVertical;
        public UltraButton ubtnHideTabs;
        private UltraLabel ulblPDFNote;
        private UltraLabel ulblPDFPassword;
        public System.Windows.Forms.Panel pnlEncryptedPDF;
        public UltraTextEditor utxtPDFPassword;
        public UltraButton ubtnOpenPDF;
        #endregion  //NavigationToolbar
        #endregion  //Controls
        #endregion
    }
}
