/*
 * Builds a scanning dialog. The left area is a tab control: the Scan tab holds the profile and
 * scanner pickers and an image panel with toolbar dock areas, and the Settings tab holds feeder,
 * page-splitting and scanner options. A splitter and a right-docked destination panel sit beside
 * it, with a button row and a status bar below. The constructor only builds the controls and sets
 * the form colour. Other code reaches the public controls to fill lists and wire behaviour.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
namespace RENRATO.DMS.ScanFramework
{
    /// <summary>
    /// Form with two tabs, Scan and Settings; the scan profile and scanner controls are shared so
    /// they show on both tabs.
    /// </summary>
    public class frmScanWindow : frmBase
    {
        #region Variables and Properties
        /// <summary>
        /// Owns utmToolbars, which is created with this container, so Dispose releases it through
        /// here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMainContainer;
        private Infragistics.Win.Misc.UltraLabel ulblScanArea;
        /// <summary>
        /// Docks toolbars only inside pnlScanImages. Its four dock areas start at zero width or
        /// height and grow only when toolbars are added.
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
        /// <summary>
        /// Drop-down list with four design-time paper items and an unkeyed "Options..." button on
        /// the right.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbScanArea;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkUseADF;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkScanBothSides;
        private Infragistics.Win.Misc.UltraLabel ulblScanColor;
        private Infragistics.Win.Misc.UltraLabel ulblFileExt;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbScanColor;
        /// <summary>
        /// Drop-down list with no design-time items and an unkeyed "Settings..." button, so a
        /// handler must tell that button apart by position or reference.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbFileType;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxDocPages;
        private Infragistics.Win.Misc.UltraGroupBox ugpbxScannerSettings;
        public System.Windows.Forms.Panel pnlDestination;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlScanImages_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlScanImages_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlScanImages_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlScanImages_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Starts empty, so its items have to be filled at run time before a separator can be
        /// picked.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDocumentSeparator;
        private Infragistics.Win.Misc.UltraLabel ulblDPI;
        /// <summary>
        /// Editable combo capped at 4 typed characters with no items, so the DPI may arrive as free
        /// text.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbDPI;
        /// <summary>
        /// Range is 0 to 99 with a two-digit mask.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneBlankPageThreshold;
        /// <summary>
        /// ActiveX state is loaded from the resource key "EymBarcodeReader.OcxState", so renaming
        /// this field also means renaming that resource.
        /// </summary>
        public AxEYMBARCODEREADERLib.AxEymBarcodeReader EymBarcodeReader;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl utcScanSettings;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraLabel ulblScanProfile;
        /// <summary>
        /// Editable combo shared by both tabs. Its New, Save and Delete buttons start hidden and
        /// are found by those keys.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbScanProfile;
        private Infragistics.Win.Misc.UltraLabel ulblScanner;
        /// <summary>
        /// Drop-down list only, so the user can pick only listed scanners. It is also shared by
        /// both tabs.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbScanner;
        public System.Windows.Forms.Panel pnlButtons;
        public Infragistics.Win.Misc.UltraButton ubtnAdd;
        /// <summary>
        /// UseMnemonic is off so the "&amp;" in "Add &amp; Close" shows literally.
        /// </summary>
        public Infragistics.Win.Misc.UltraButton ubtnClose;
        public Infragistics.Win.Misc.UltraButton ubtnHelp;
        public System.Windows.Forms.Panel pnlScanImages;
        /// <summary>
        /// Range is 2 to 9999 with a four-digit mask, and it starts at 2.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor uneNumberofPages;
        /// <summary>
        /// Items run: all pages to one document, pages per document, separated by. Their data
        /// values don't follow that order, so select by index.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraOptionSet uosPageSeparator;
        public Infragistics.Win.Misc.UltraLabel ulblThreshold;
        /// <summary>
        /// Starts disabled with index 0 checked. uosPageSeparator starts the same way.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraOptionSet uosPages;
        /// <summary>
        /// Four panels: the second springs to fill the spare width, and the third is a progress bar
        /// that stays hidden until shown.
        /// </summary>
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar ustbStatus;
        public Infragistics.Win.Misc.UltraButton ubtnFinalScan;
        /// <summary>
        /// Starts disabled and hidden.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkScanToSeparateDocs;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkShowScannerInterface;
        /// <summary>
        /// Docking takes controls in reverse add order, so the fill tab control added first takes
        /// the space left of this splitter and pnlDestination.
        /// </summary>
        public System.Windows.Forms.Splitter spltVertical;
        /// <summary>
        /// Hidden inside ugpbxDocumentSeparators, so it shows only when both it and that group box
        /// are made visible.
        /// </summary>
        public System.Windows.Forms.Panel pnlBlankPageThreshold;
        public System.Windows.Forms.LinkLabel lnklblPrintDocumentSeparator;
        /// <summary>
        /// Five columns: column 1 takes all spare width and holds nothing, which pushes Help to the
        /// left and Start Scan, Add and Add &amp; Close to the right.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel ulblDocsSparatedBy;
        private Infragistics.Win.Misc.UltraLabel ulblNumberofPagesPerDocument;
        /// <summary>
        /// Sits at the same spot as ugpbxFixedPages and both start hidden, so showing both at once
        /// stacks them.
        /// </summary>
        public Infragistics.Win.Misc.UltraGroupBox ugpbxDocumentSeparators;
        public Infragistics.Win.Misc.UltraGroupBox ugpbxFixedPages;
        #endregion
        #region Initialization
        /// <summary>
        /// Children with a transparent back colour show this colour.
        /// </summary>
        public frmScanWindow()
        {
            // Must come first, since it creates every control the following line colours.
            InitializeComponent();

            // Set the backcolor of components.
            this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
        }
        #endregion
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose; during finalization the managed components may already
            // be gone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the child controls, the barcode reader included.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every container is suspended and every ISupportInitialize control gets BeginInit before
        /// its properties are set, then all are resumed in the same order so layout runs once.
        /// Shared controls go into both the Scan page and the shared page, and off-screen pages at
        /// -10000 are placed by the tab control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("New");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Save");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScanWindow));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uchkShowScannerInterface = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlScanImages = new System.Windows.Forms.Panel();
            this._pnlScanImages_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlScanImages_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlScanImages_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlScanImages_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ulblScanProfile = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbScanProfile = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblScanner = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbScanner = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uchkScanBothSides = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxScannerSettings = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbDPI = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblDPI = new Infragistics.Win.Misc.UltraLabel();
            this.ulblScanColor = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbFileType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblFileExt = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbScanColor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uchkUseADF = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbxDocPages = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugpbxFixedPages = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblNumberofPagesPerDocument = new Infragistics.Win.Misc.UltraLabel();
            this.uneNumberofPages = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uchkScanToSeparateDocs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uosPages = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uosPageSeparator = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ugpbxDocumentSeparators = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulblDocsSparatedBy = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbDocumentSeparator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lnklblPrintDocumentSeparator = new System.Windows.Forms.LinkLabel();
            this.pnlBlankPageThreshold = new System.Windows.Forms.Panel();
            this.ulblThreshold = new Infragistics.Win.Misc.UltraLabel();
            this.uneBlankPageThreshold = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ulblScanArea = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbScanArea = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.utcScanSettings = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.spltVertical = new System.Windows.Forms.Splitter();
            this.pnlDestination = new System.Windows.Forms.Panel();
            this.EymBarcodeReader = new AxEYMBARCODEREADERLib.AxEymBarcodeReader();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ubtnHelp = new Infragistics.Win.Misc.UltraButton();
            this.ubtnFinalScan = new Infragistics.Win.Misc.UltraButton();
            this.ubtnClose = new Infragistics.Win.Misc.UltraButton();
            this.ubtnAdd = new Infragistics.Win.Misc.UltraButton();
            this.ustbStatus = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.ultraTabPageControl1.SuspendLayout();
            this.pnlScanImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanner)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxScannerSettings)).BeginInit();
            this.ugpbxScannerSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbFileType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxDocPages)).BeginInit();
            this.ugpbxDocPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFixedPages)).BeginInit();
            this.ugpbxFixedPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneNumberofPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPageSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxDocumentSeparators)).BeginInit();
            this.ugpbxDocumentSeparators.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDocumentSeparator)).BeginInit();
            this.pnlBlankPageThreshold.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneBlankPageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanArea)).BeginInit();
            this.pnlMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcScanSettings)).BeginInit();
            this.utcScanSettings.SuspendLayout();
            this.ultraTabSharedControlsPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EymBarcodeReader)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.uchkShowScannerInterface);
            this.ultraTabPageControl1.Controls.Add(this.pnlScanImages);
            this.ultraTabPageControl1.Controls.Add(this.ulblScanProfile);
            this.ultraTabPageControl1.Controls.Add(this.ucmbScanProfile);
            this.ultraTabPageControl1.Controls.Add(this.ulblScanner);
            this.ultraTabPageControl1.Controls.Add(this.ucmbScanner);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(513, 477);
            // 
            // uchkShowScannerInterface
            // 
            this.uchkShowScannerInterface.BackColor = System.Drawing.Color.Transparent;
            this.uchkShowScannerInterface.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkShowScannerInterface.Location = new System.Drawing.Point(275, 78);
            this.uchkShowScannerInterface.Name = "uchkShowScannerInterface";
            this.uchkShowScannerInterface.Size = new System.Drawing.Size(226, 20);
            this.uchkShowScannerInterface.TabIndex = 37;
            this.uchkShowScannerInterface.Text = "Show scanner interface before scanning";
            // 
            // pnlScanImages
            // 
            this.pnlScanImages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlScanImages.BackColor = System.Drawing.Color.Transparent;
            this.pnlScanImages.Controls.Add(this._pnlScanImages_Toolbars_Dock_Area_Left);
            this.pnlScanImages.Controls.Add(this._pnlScanImages_Toolbars_Dock_Area_Right);
            this.pnlScanImages.Controls.Add(this._pnlScanImages_Toolbars_Dock_Area_Top);
            this.pnlScanImages.Controls.Add(this._pnlScanImages_Toolbars_Dock_Area_Bottom);
            this.pnlScanImages.Location = new System.Drawing.Point(3, 107);
            this.pnlScanImages.Name = "pnlScanImages";
            this.pnlScanImages.Size = new System.Drawing.Size(505, 365);
            this.pnlScanImages.TabIndex = 26;
            // 
            // _pnlScanImages_Toolbars_Dock_Area_Left
            // 
            this._pnlScanImages_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlScanImages_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlScanImages_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlScanImages_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlScanImages_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._pnlScanImages_Toolbars_Dock_Area_Left.Name = "_pnlScanImages_Toolbars_Dock_Area_Left";
            this._pnlScanImages_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 365);
            this._pnlScanImages_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this.pnlScanImages;
            this.utmToolbars.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.RoundedSizable;
            this.utmToolbars.MiniToolbar.ToolRowCount = 1;
            this.utmToolbars.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utmToolbars.ShowFullMenusDelay = 500;
            this.utmToolbars.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // 
            // _pnlScanImages_Toolbars_Dock_Area_Right
            // 
            this._pnlScanImages_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlScanImages_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlScanImages_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlScanImages_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlScanImages_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(505, 0);
            this._pnlScanImages_Toolbars_Dock_Area_Right.Name = "_pnlScanImages_Toolbars_Dock_Area_Right";
            this._pnlScanImages_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 365);
            this._pnlScanImages_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            // 
            // _pnlScanImages_Toolbars_Dock_Area_Top
            // 
            this._pnlScanImages_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlScanImages_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlScanImages_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlScanImages_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlScanImages_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlScanImages_Toolbars_Dock_Area_Top.Name = "_pnlScanImages_Toolbars_Dock_Area_Top";
            this._pnlScanImages_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(505, 0);
            this._pnlScanImages_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _pnlScanImages_Toolbars_Dock_Area_Bottom
            // 
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 365);
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.Name = "_pnlScanImages_Toolbars_Dock_Area_Bottom";
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(505, 0);
            this._pnlScanImages_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // ulblScanProfile
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ulblScanProfile.Appearance = appearance1;
            this.ulblScanProfile.AutoSize = true;
            this.ulblScanProfile.Location = new System.Drawing.Point(3, 8);
            this.ulblScanProfile.Name = "ulblScanProfile";
            this.ulblScanProfile.Size = new System.Drawing.Size(108, 15);
            this.ulblScanProfile.TabIndex = 31;
            this.ulblScanProfile.Text = "Select a scan profile:";
            // 
            // ucmbScanProfile
            // 
            this.ucmbScanProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton1.Appearance = appearance2;
            editorButton1.Key = "New";
            editorButton1.Visible = false;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton2.Appearance = appearance3;
            editorButton2.Key = "Save";
            editorButton2.Visible = false;
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton3.Appearance = appearance4;
            editorButton3.Key = "Delete";
            editorButton3.Visible = false;
            this.ucmbScanProfile.ButtonsRight.Add(editorButton1);
            this.ucmbScanProfile.ButtonsRight.Add(editorButton2);
            this.ucmbScanProfile.ButtonsRight.Add(editorButton3);
            this.ucmbScanProfile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbScanProfile.DropDownListWidth = -1;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "Color Document";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Color Photo";
            this.ucmbScanProfile.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ucmbScanProfile.Location = new System.Drawing.Point(3, 29);
            this.ucmbScanProfile.Name = "ucmbScanProfile";
            this.ucmbScanProfile.Size = new System.Drawing.Size(505, 22);
            this.ucmbScanProfile.TabIndex = 30;
            // 
            // ulblScanner
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ulblScanner.Appearance = appearance5;
            this.ulblScanner.AutoSize = true;
            this.ulblScanner.Location = new System.Drawing.Point(3, 57);
            this.ulblScanner.Name = "ulblScanner";
            this.ulblScanner.Size = new System.Drawing.Size(90, 15);
            this.ulblScanner.TabIndex = 36;
            this.ulblScanner.Text = "Select a scanner:";
            // 
            // ucmbScanner
            // 
            this.ucmbScanner.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbScanner.DropDownListWidth = -1;
            this.ucmbScanner.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = "ValueListItem0";
            valueListItem3.DisplayText = "HP PrecisionScan Pro 3.0";
            valueListItem4.DataValue = "ValueListItem1";
            valueListItem4.DisplayText = "Canon 2080C";
            this.ucmbScanner.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.ucmbScanner.Location = new System.Drawing.Point(3, 78);
            this.ucmbScanner.Name = "ucmbScanner";
            this.ucmbScanner.Size = new System.Drawing.Size(256, 22);
            this.ucmbScanner.TabIndex = 35;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.uchkScanBothSides);
            this.ultraTabPageControl2.Controls.Add(this.ugpbxScannerSettings);
            this.ultraTabPageControl2.Controls.Add(this.uchkUseADF);
            this.ultraTabPageControl2.Controls.Add(this.ugpbxDocPages);
            this.ultraTabPageControl2.Controls.Add(this.ulblScanArea);
            this.ultraTabPageControl2.Controls.Add(this.ucmbScanArea);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(513, 477);
            // 
            // uchkScanBothSides
            // 
            this.uchkScanBothSides.BackColor = System.Drawing.Color.Transparent;
            this.uchkScanBothSides.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkScanBothSides.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            this.uchkScanBothSides.Location = new System.Drawing.Point(148, 115);
            this.uchkScanBothSides.Name = "uchkScanBothSides";
            this.uchkScanBothSides.Size = new System.Drawing.Size(113, 14);
            this.uchkScanBothSides.TabIndex = 22;
            this.uchkScanBothSides.Text = "Scan both sides";
            // 
            // ugpbxScannerSettings
            // 
            this.ugpbxScannerSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ugpbxScannerSettings.Appearance = appearance6;
            this.ugpbxScannerSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.ugpbxScannerSettings.Controls.Add(this.ucmbDPI);
            this.ugpbxScannerSettings.Controls.Add(this.ulblDPI);
            this.ugpbxScannerSettings.Controls.Add(this.ulblScanColor);
            this.ugpbxScannerSettings.Controls.Add(this.ucmbFileType);
            this.ugpbxScannerSettings.Controls.Add(this.ulblFileExt);
            this.ugpbxScannerSettings.Controls.Add(this.ucmbScanColor);
            this.ugpbxScannerSettings.Location = new System.Drawing.Point(3, 391);
            this.ugpbxScannerSettings.Name = "ugpbxScannerSettings";
            this.ugpbxScannerSettings.Size = new System.Drawing.Size(509, 81);
            this.ugpbxScannerSettings.TabIndex = 1;
            this.ugpbxScannerSettings.Text = "Scanner Settings";
            this.ugpbxScannerSettings.WrapText = false;
            // 
            // ucmbDPI
            // 
            this.ucmbDPI.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbDPI.Location = new System.Drawing.Point(195, 41);
            this.ucmbDPI.MaxLength = 4;
            this.ucmbDPI.Name = "ucmbDPI";
            this.ucmbDPI.Size = new System.Drawing.Size(80, 22);
            this.ucmbDPI.TabIndex = 1;
            // 
            // ulblDPI
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackColor2 = System.Drawing.Color.Transparent;
            this.ulblDPI.Appearance = appearance7;
            this.ulblDPI.AutoSize = true;
            this.ulblDPI.Location = new System.Drawing.Point(195, 20);
            this.ulblDPI.Name = "ulblDPI";
            this.ulblDPI.Size = new System.Drawing.Size(72, 15);
            this.ulblDPI.TabIndex = 0;
            this.ulblDPI.Text = "Set scan DPI:";
            // 
            // ulblScanColor
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ulblScanColor.Appearance = appearance8;
            this.ulblScanColor.AutoSize = true;
            this.ulblScanColor.Location = new System.Drawing.Point(5, 20);
            this.ulblScanColor.Name = "ulblScanColor";
            this.ulblScanColor.Size = new System.Drawing.Size(98, 15);
            this.ulblScanColor.TabIndex = 23;
            this.ulblScanColor.Text = "Select color depth:";
            // 
            // ucmbFileType
            // 
            this.ucmbFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton4.Text = "  Settings...";
            this.ucmbFileType.ButtonsRight.Add(editorButton4);
            this.ucmbFileType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbFileType.DropDownListWidth = -1;
            this.ucmbFileType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbFileType.Location = new System.Drawing.Point(281, 41);
            this.ucmbFileType.Name = "ucmbFileType";
            this.ucmbFileType.Size = new System.Drawing.Size(223, 22);
            this.ucmbFileType.TabIndex = 26;
            // 
            // ulblFileExt
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ulblFileExt.Appearance = appearance9;
            this.ulblFileExt.AutoSize = true;
            this.ulblFileExt.Location = new System.Drawing.Point(281, 20);
            this.ulblFileExt.Name = "ulblFileExt";
            this.ulblFileExt.Size = new System.Drawing.Size(91, 15);
            this.ulblFileExt.TabIndex = 25;
            this.ulblFileExt.Text = "Select a file type:";
            // 
            // ucmbScanColor
            // 
            this.ucmbScanColor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbScanColor.DropDownListWidth = -1;
            this.ucmbScanColor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbScanColor.Location = new System.Drawing.Point(5, 41);
            this.ucmbScanColor.Name = "ucmbScanColor";
            this.ucmbScanColor.Size = new System.Drawing.Size(184, 22);
            this.ucmbScanColor.TabIndex = 24;
            // 
            // uchkUseADF
            // 
            this.uchkUseADF.BackColor = System.Drawing.Color.Transparent;
            this.uchkUseADF.BackColorInternal = System.Drawing.Color.Transparent;
            this.uchkUseADF.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            this.uchkUseADF.Location = new System.Drawing.Point(4, 115);
            this.uchkUseADF.Name = "uchkUseADF";
            this.uchkUseADF.Size = new System.Drawing.Size(138, 14);
            this.uchkUseADF.TabIndex = 16;
            this.uchkUseADF.Text = "Use document feeder";
            // 
            // ugpbxDocPages
            // 
            this.ugpbxDocPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ugpbxDocPages.Appearance = appearance10;
            this.ugpbxDocPages.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.ugpbxDocPages.Controls.Add(this.ugpbxFixedPages);
            this.ugpbxDocPages.Controls.Add(this.uchkScanToSeparateDocs);
            this.ugpbxDocPages.Controls.Add(this.uosPages);
            this.ugpbxDocPages.Controls.Add(this.uosPageSeparator);
            this.ugpbxDocPages.Controls.Add(this.ugpbxDocumentSeparators);
            this.ugpbxDocPages.Location = new System.Drawing.Point(3, 148);
            this.ugpbxDocPages.Name = "ugpbxDocPages";
            this.ugpbxDocPages.Size = new System.Drawing.Size(508, 237);
            this.ugpbxDocPages.TabIndex = 0;
            this.ugpbxDocPages.Text = "Documents and Pages";
            this.ugpbxDocPages.WrapText = false;
            // 
            // ugpbxFixedPages
            // 
            this.ugpbxFixedPages.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.ugpbxFixedPages.Controls.Add(this.ulblNumberofPagesPerDocument);
            this.ugpbxFixedPages.Controls.Add(this.uneNumberofPages);
            this.ugpbxFixedPages.Location = new System.Drawing.Point(227, 113);
            this.ugpbxFixedPages.Name = "ugpbxFixedPages";
            this.ugpbxFixedPages.Size = new System.Drawing.Size(231, 63);
            this.ugpbxFixedPages.TabIndex = 39;
            this.ugpbxFixedPages.Visible = false;
            // 
            // ulblNumberofPagesPerDocument
            // 
            this.ulblNumberofPagesPerDocument.AutoSize = true;
            this.ulblNumberofPagesPerDocument.Location = new System.Drawing.Point(10, 9);
            this.ulblNumberofPagesPerDocument.Name = "ulblNumberofPagesPerDocument";
            this.ulblNumberofPagesPerDocument.Size = new System.Drawing.Size(205, 15);
            this.ulblNumberofPagesPerDocument.TabIndex = 37;
            this.ulblNumberofPagesPerDocument.Text = "Specify number of pages per document:";
            // 
            // uneNumberofPages
            // 
            this.uneNumberofPages.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneNumberofPages.Location = new System.Drawing.Point(10, 30);
            this.uneNumberofPages.MaskInput = "nnnn";
            this.uneNumberofPages.MaxValue = 9999;
            this.uneNumberofPages.MinValue = 2;
            this.uneNumberofPages.Name = "uneNumberofPages";
            this.uneNumberofPages.PromptChar = ' ';
            this.uneNumberofPages.Size = new System.Drawing.Size(71, 22);
            this.uneNumberofPages.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneNumberofPages.TabIndex = 30;
            this.uneNumberofPages.Value = 2;
            // 
            // uchkScanToSeparateDocs
            // 
            this.uchkScanToSeparateDocs.Enabled = false;
            this.uchkScanToSeparateDocs.Location = new System.Drawing.Point(483, 26);
            this.uchkScanToSeparateDocs.Name = "uchkScanToSeparateDocs";
            this.uchkScanToSeparateDocs.Size = new System.Drawing.Size(211, 20);
            this.uchkScanToSeparateDocs.TabIndex = 33;
            this.uchkScanToSeparateDocs.Text = "Scan pages to separate documents";
            this.uchkScanToSeparateDocs.Visible = false;
            // 
            // uosPages
            // 
            this.uosPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColorDisabled = System.Drawing.Color.Transparent;
            this.uosPages.Appearance = appearance11;
            this.uosPages.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosPages.CheckedIndex = 0;
            this.uosPages.Enabled = false;
            this.uosPages.ItemOrigin = new System.Drawing.Point(0, -5);
            valueListItem5.DataValue = "ValueListItem0";
            valueListItem5.DisplayText = "Scan single page documents";
            valueListItem6.DataValue = "ValueListItem1";
            valueListItem6.DisplayText = "Scan multi-page documents";
            this.uosPages.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.uosPages.ItemSpacingVertical = 15;
            this.uosPages.Location = new System.Drawing.Point(10, 26);
            this.uosPages.Name = "uosPages";
            this.uosPages.Size = new System.Drawing.Size(164, 50);
            this.uosPages.TabIndex = 32;
            this.uosPages.Text = "Scan single page documents";
            this.uosPages.TextIndentation = 3;
            // 
            // uosPageSeparator
            // 
            this.uosPageSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColorDisabled = System.Drawing.Color.Transparent;
            this.uosPageSeparator.Appearance = appearance12;
            this.uosPageSeparator.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosPageSeparator.CheckedIndex = 0;
            this.uosPageSeparator.Enabled = false;
            this.uosPageSeparator.ItemOrigin = new System.Drawing.Point(0, -5);
            valueListItem7.DataValue = "ValueListItem2";
            valueListItem7.DisplayText = "Scan all pages to one document";
            valueListItem8.DataValue = "Default Item";
            valueListItem8.DisplayText = "Number of pages per document";
            valueListItem9.DataValue = "ValueListItem1";
            valueListItem9.DisplayText = "Documents are separated by";
            this.uosPageSeparator.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.uosPageSeparator.ItemSpacingHorizontal = 50;
            this.uosPageSeparator.ItemSpacingVertical = 15;
            this.uosPageSeparator.Location = new System.Drawing.Point(27, 87);
            this.uosPageSeparator.Name = "uosPageSeparator";
            this.uosPageSeparator.Size = new System.Drawing.Size(185, 80);
            this.uosPageSeparator.TabIndex = 29;
            this.uosPageSeparator.Text = "Scan all pages to one document";
            this.uosPageSeparator.TextIndentation = 3;
            // 
            // ugpbxDocumentSeparators
            // 
            this.ugpbxDocumentSeparators.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            this.ugpbxDocumentSeparators.Controls.Add(this.ulblDocsSparatedBy);
            this.ugpbxDocumentSeparators.Controls.Add(this.ucmbDocumentSeparator);
            this.ugpbxDocumentSeparators.Controls.Add(this.lnklblPrintDocumentSeparator);
            this.ugpbxDocumentSeparators.Controls.Add(this.pnlBlankPageThreshold);
            this.ugpbxDocumentSeparators.Location = new System.Drawing.Point(227, 113);
            this.ugpbxDocumentSeparators.Name = "ugpbxDocumentSeparators";
            this.ugpbxDocumentSeparators.Size = new System.Drawing.Size(231, 119);
            this.ugpbxDocumentSeparators.TabIndex = 40;
            this.ugpbxDocumentSeparators.Visible = false;
            // 
            // ulblDocsSparatedBy
            // 
            this.ulblDocsSparatedBy.AutoSize = true;
            this.ulblDocsSparatedBy.Location = new System.Drawing.Point(8, 8);
            this.ulblDocsSparatedBy.Name = "ulblDocsSparatedBy";
            this.ulblDocsSparatedBy.Size = new System.Drawing.Size(152, 15);
            this.ulblDocsSparatedBy.TabIndex = 36;
            this.ulblDocsSparatedBy.Text = "Documents are separated by:";
            // 
            // ucmbDocumentSeparator
            // 
            this.ucmbDocumentSeparator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbDocumentSeparator.DropDownListWidth = -1;
            this.ucmbDocumentSeparator.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbDocumentSeparator.Location = new System.Drawing.Point(8, 29);
            this.ucmbDocumentSeparator.Name = "ucmbDocumentSeparator";
            this.ucmbDocumentSeparator.Size = new System.Drawing.Size(201, 22);
            this.ucmbDocumentSeparator.TabIndex = 28;
            // 
            // lnklblPrintDocumentSeparator
            // 
            this.lnklblPrintDocumentSeparator.AutoSize = true;
            this.lnklblPrintDocumentSeparator.Location = new System.Drawing.Point(8, 68);
            this.lnklblPrintDocumentSeparator.Name = "lnklblPrintDocumentSeparator";
            this.lnklblPrintDocumentSeparator.Size = new System.Drawing.Size(220, 13);
            this.lnklblPrintDocumentSeparator.TabIndex = 35;
            this.lnklblPrintDocumentSeparator.TabStop = true;
            this.lnklblPrintDocumentSeparator.Text = "Click here to print Document Separator page";
            this.lnklblPrintDocumentSeparator.Visible = false;
            // 
            // pnlBlankPageThreshold
            // 
            this.pnlBlankPageThreshold.Controls.Add(this.ulblThreshold);
            this.pnlBlankPageThreshold.Controls.Add(this.uneBlankPageThreshold);
            this.pnlBlankPageThreshold.Location = new System.Drawing.Point(8, 57);
            this.pnlBlankPageThreshold.Name = "pnlBlankPageThreshold";
            this.pnlBlankPageThreshold.Size = new System.Drawing.Size(201, 51);
            this.pnlBlankPageThreshold.TabIndex = 34;
            this.pnlBlankPageThreshold.Visible = false;
            // 
            // ulblThreshold
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BackColor2 = System.Drawing.Color.Transparent;
            this.ulblThreshold.Appearance = appearance13;
            this.ulblThreshold.AutoSize = true;
            this.ulblThreshold.Location = new System.Drawing.Point(3, 3);
            this.ulblThreshold.Name = "ulblThreshold";
            this.ulblThreshold.Size = new System.Drawing.Size(113, 15);
            this.ulblThreshold.TabIndex = 2;
            this.ulblThreshold.Text = "Blank page threshold:";
            // 
            // uneBlankPageThreshold
            // 
            this.uneBlankPageThreshold.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.uneBlankPageThreshold.Location = new System.Drawing.Point(3, 24);
            this.uneBlankPageThreshold.MaskInput = "nn";
            this.uneBlankPageThreshold.MaxValue = 99;
            this.uneBlankPageThreshold.MinValue = 0;
            this.uneBlankPageThreshold.Name = "uneBlankPageThreshold";
            this.uneBlankPageThreshold.PromptChar = ' ';
            this.uneBlankPageThreshold.Size = new System.Drawing.Size(113, 22);
            this.uneBlankPageThreshold.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            this.uneBlankPageThreshold.TabIndex = 3;
            // 
            // ulblScanArea
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.ulblScanArea.Appearance = appearance14;
            this.ulblScanArea.AutoSize = true;
            this.ulblScanArea.Location = new System.Drawing.Point(265, 57);
            this.ulblScanArea.Name = "ulblScanArea";
            this.ulblScanArea.Size = new System.Drawing.Size(90, 15);
            this.ulblScanArea.TabIndex = 14;
            this.ulblScanArea.Text = "Select scan area:";
            // 
            // ucmbScanArea
            // 
            this.ucmbScanArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            editorButton5.Text = "  Options...";
            this.ucmbScanArea.ButtonsRight.Add(editorButton5);
            this.ucmbScanArea.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbScanArea.DropDownListWidth = -1;
            this.ucmbScanArea.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem10.DataValue = "ValueListItem0";
            valueListItem10.DisplayText = "A3";
            valueListItem11.DataValue = "ValueListItem1";
            valueListItem11.DisplayText = "A4";
            valueListItem12.DataValue = "ValueListItem2";
            valueListItem12.DisplayText = "A5";
            valueListItem13.DataValue = "ValueListItem3";
            valueListItem13.DisplayText = "Envelope";
            this.ucmbScanArea.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.ucmbScanArea.Location = new System.Drawing.Point(265, 78);
            this.ucmbScanArea.Name = "ucmbScanArea";
            this.ucmbScanArea.Size = new System.Drawing.Size(243, 22);
            this.ucmbScanArea.TabIndex = 11;
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Controls.Add(this.utcScanSettings);
            this.pnlMainContainer.Controls.Add(this.spltVertical);
            this.pnlMainContainer.Controls.Add(this.pnlDestination);
            this.pnlMainContainer.Controls.Add(this.EymBarcodeReader);
            this.pnlMainContainer.Controls.Add(this.pnlButtons);
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 5);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(782, 536);
            this.pnlMainContainer.TabIndex = 4;
            // 
            // utcScanSettings
            // 
            this.utcScanSettings.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcScanSettings.Controls.Add(this.ultraTabPageControl1);
            this.utcScanSettings.Controls.Add(this.ultraTabPageControl2);
            this.utcScanSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcScanSettings.Location = new System.Drawing.Point(0, 0);
            this.utcScanSettings.Name = "utcScanSettings";
            this.utcScanSettings.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ulblScanProfile,
            this.ucmbScanProfile,
            this.ulblScanner,
            this.ucmbScanner});
            this.utcScanSettings.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcScanSettings.Size = new System.Drawing.Size(515, 500);
            this.utcScanSettings.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.utcScanSettings.TabIndex = 31;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Scan";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Settings";
            this.utcScanSettings.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utcScanSettings.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Controls.Add(this.ulblScanProfile);
            this.ultraTabSharedControlsPage1.Controls.Add(this.ucmbScanProfile);
            this.ultraTabSharedControlsPage1.Controls.Add(this.ulblScanner);
            this.ultraTabSharedControlsPage1.Controls.Add(this.ucmbScanner);
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(513, 477);
            // 
            // spltVertical
            // 
            this.spltVertical.Dock = System.Windows.Forms.DockStyle.Right;
            this.spltVertical.Location = new System.Drawing.Point(515, 0);
            this.spltVertical.Name = "spltVertical";
            this.spltVertical.Size = new System.Drawing.Size(4, 500);
            this.spltVertical.TabIndex = 33;
            this.spltVertical.TabStop = false;
            // 
            // pnlDestination
            // 
            this.pnlDestination.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDestination.Location = new System.Drawing.Point(519, 0);
            this.pnlDestination.Name = "pnlDestination";
            this.pnlDestination.Size = new System.Drawing.Size(263, 500);
            this.pnlDestination.TabIndex = 32;
            // 
            // EymBarcodeReader
            // 
            this.EymBarcodeReader.Enabled = true;
            this.EymBarcodeReader.Location = new System.Drawing.Point(511, 404);
            this.EymBarcodeReader.Name = "EymBarcodeReader";
            this.EymBarcodeReader.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("EymBarcodeReader.OcxState")));
            this.EymBarcodeReader.Size = new System.Drawing.Size(41, 39);
            this.EymBarcodeReader.TabIndex = 28;
            this.EymBarcodeReader.Text = "axEymBarcodeReader1";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.tableLayoutPanel1);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 500);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(782, 36);
            this.pnlButtons.TabIndex = 34;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ubtnHelp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubtnFinalScan, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubtnClose, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ubtnAdd, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(782, 36);
            this.tableLayoutPanel1.TabIndex = 42;
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnHelp.Location = new System.Drawing.Point(3, 6);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(75, 23);
            this.ubtnHelp.TabIndex = 2;
            this.ubtnHelp.Text = "Help";
            // 
            // ubtnFinalScan
            // 
            this.ubtnFinalScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ubtnFinalScan.Appearance = appearance15;
            this.ubtnFinalScan.AutoSize = true;
            this.ubtnFinalScan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ubtnFinalScan.Location = new System.Drawing.Point(518, 5);
            this.ubtnFinalScan.Name = "ubtnFinalScan";
            this.ubtnFinalScan.Size = new System.Drawing.Size(73, 25);
            this.ubtnFinalScan.TabIndex = 41;
            this.ubtnFinalScan.Text = "Start Scan";
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnClose.Location = new System.Drawing.Point(678, 6);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(101, 23);
            this.ubtnClose.TabIndex = 1;
            this.ubtnClose.Text = "Add & Close";
            this.ubtnClose.UseMnemonic = false;
            // 
            // ubtnAdd
            // 
            this.ubtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnAdd.Location = new System.Drawing.Point(597, 6);
            this.ubtnAdd.Name = "ubtnAdd";
            this.ubtnAdd.Size = new System.Drawing.Size(75, 23);
            this.ubtnAdd.TabIndex = 0;
            this.ubtnAdd.Text = "Add";
            // 
            // ustbStatus
            // 
            this.ustbStatus.Location = new System.Drawing.Point(0, 541);
            this.ustbStatus.Name = "ustbStatus";
            ultraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel1.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            ultraStatusPanel2.WrapText = Infragistics.Win.DefaultableBoolean.False;
            ultraStatusPanel3.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            ultraStatusPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
            ultraStatusPanel3.Visible = false;
            ultraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            ultraStatusPanel4.WrapText = Infragistics.Win.DefaultableBoolean.False;
            this.ustbStatus.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2,
            ultraStatusPanel3,
            ultraStatusPanel4});
            this.ustbStatus.Size = new System.Drawing.Size(782, 25);
            this.ustbStatus.TabIndex = 5;
            this.ustbStatus.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            // 
            // frmScanWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(782, 566);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this.ustbStatus);
            this.MinimumSize = new System.Drawing.Size(790, 545);
            this.Name = "frmScanWindow";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.Text = "Scan Window";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.pnlScanImages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanner)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxScannerSettings)).EndInit();
            this.ugpbxScannerSettings.ResumeLayout(false);
            this.ugpbxScannerSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbFileType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxDocPages)).EndInit();
            this.ugpbxDocPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxFixedPages)).EndInit();
            this.ugpbxFixedPages.ResumeLayout(false);
            this.ugpbxFixedPages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneNumberofPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosPageSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxDocumentSeparators)).EndInit();
            this.ugpbxDocumentSeparators.ResumeLayout(false);
            this.ugpbxDocumentSeparators.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbDocumentSeparator)).EndInit();
            this.pnlBlankPageThreshold.ResumeLayout(false);
            this.pnlBlankPageThreshold.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneBlankPageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbScanArea)).EndInit();
            this.pnlMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcScanSettings)).EndInit();
            this.utcScanSettings.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.ResumeLayout(false);
            this.ultraTabSharedControlsPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EymBarcodeReader)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
