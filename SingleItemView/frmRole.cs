/*
 * Builds a role editing form on top of frmBase, with three tabs down the left side. The
 * Information tab holds a role name box limited to 25 characters and a multiline description
 * limited to 255. The Core Privileges tab holds an entity combo above an editable grid, and the
 * Other Privileges tab holds a second editable grid. The class has no logic beyond layout, so its
 * public fields are how other code reaches the grids, combo, text boxes and toolbars manager.
 */
namespace RENRATO.DMS.SingleItemView 
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	#region using RENRATO_NameSpaces
	using RENRATO.DMS.Globals;
    #endregion 
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

	/// <summary>
	/// Summary description for frmRole.
	/// </summary>
    public class frmRole : RENRATO.DMS.Globals.frmBase
    {
        #region						DESIGNER LOGIC CONTROLS						
        
        /// <summary>
        /// Owns utmToolbars, which is created with it, so disposing this container also disposes
        /// the toolbars manager.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
        private Infragistics.Win.Misc.UltraLabel ulblRoleName;
        private System.Windows.Forms.Panel pnlMainContainer;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl utcNavigation;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        public Infragistics.Win.Misc.UltraGroupBox ugpbxMemberToolBox;
        private Infragistics.Win.Misc.UltraLabel ulblChooseEntity;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugCorePrivileges;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugOtherPrivileges;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtRoleName;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbEntities;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ulblDescription;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDescription;
        /// <summary>
        /// Eight dock areas in two sets of four, named for frmUser and frmBase, are all bound to
        /// utmToolbars.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmUser_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmBase_Toolbars_Dock_Area_Bottom;

        #endregion

        #region 						CONSTRUCTION AND DESTRUCTION

        /// <summary>
        /// Constructor of class
        /// </summary>
        public frmRole()
        {
            InitializeComponent();

            // Set after InitializeComponent, so white replaces any back colour the designer code
            // or frmBase applied.
            this.BackColor = Color.White;
        }

        /// <summary>
        /// This method will cleanup the resources being used.
        /// </summary>
        /// <param name="disposing">true if called from dispose and false if called from Destructor</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit Dispose path, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

		#region						Windows Form Designer generated code
        /// <summary>
        /// Both grids use UpdateMode.OnUpdate, so cell edits reach their data source only when an
        /// update is requested. In the 574x468 privilege page, the core grid fills the 431 pixels
        /// left below the 37 pixel entity strip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utxtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.ulblRoleName = new Infragistics.Win.Misc.UltraLabel();
            this.utxtRoleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugCorePrivileges = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugpbxMemberToolBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucmbEntities = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblChooseEntity = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugOtherPrivileges = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmUser_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmUser_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmUser_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmUser_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.utcNavigation = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRoleName)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCorePrivileges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxMemberToolBox)).BeginInit();
            this.ugpbxMemberToolBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbEntities)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugOtherPrivileges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            this.pnlMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).BeginInit();
            this.utcNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.utxtDescription);
            this.ultraTabPageControl3.Controls.Add(this.ulblDescription);
            this.ultraTabPageControl3.Controls.Add(this.ulblRoleName);
            this.ultraTabPageControl3.Controls.Add(this.utxtRoleName);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(91, 1);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(574, 468);
            // 
            // utxtDescription
            // 
            this.utxtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.utxtDescription.Location = new System.Drawing.Point(96, 58);
            this.utxtDescription.MaxLength = 255;
            this.utxtDescription.Multiline = true;
            this.utxtDescription.Name = "utxtDescription";
            this.utxtDescription.Size = new System.Drawing.Size(467, 76);
            this.utxtDescription.TabIndex = 15;
            // 
            // ulblDescription
            // 
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.TextHAlignAsString = "Right";
            this.ulblDescription.Appearance = appearance28;
            this.ulblDescription.AutoSize = true;
            this.ulblDescription.Location = new System.Drawing.Point(16, 62);
            this.ulblDescription.Name = "ulblDescription";
            this.ulblDescription.Size = new System.Drawing.Size(64, 15);
            this.ulblDescription.TabIndex = 14;
            this.ulblDescription.Text = "Description:";
            // 
            // ulblRoleName
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.TextHAlignAsString = "Right";
            this.ulblRoleName.Appearance = appearance13;
            this.ulblRoleName.AutoSize = true;
            this.ulblRoleName.Location = new System.Drawing.Point(18, 19);
            this.ulblRoleName.Name = "ulblRoleName";
            this.ulblRoleName.Size = new System.Drawing.Size(62, 15);
            this.ulblRoleName.TabIndex = 12;
            this.ulblRoleName.Text = "Role Name:";
            // 
            // utxtRoleName
            // 
            this.utxtRoleName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.utxtRoleName.Location = new System.Drawing.Point(96, 15);
            this.utxtRoleName.MaxLength = 25;
            this.utxtRoleName.Name = "utxtRoleName";
            this.utxtRoleName.Size = new System.Drawing.Size(467, 22);
            this.utxtRoleName.TabIndex = 13;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ugCorePrivileges);
            this.ultraTabPageControl1.Controls.Add(this.ugpbxMemberToolBox);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(574, 468);
            // 
            // ugCorePrivileges
            // 
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugCorePrivileges.DisplayLayout.Appearance = appearance45;
            this.ugCorePrivileges.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCorePrivileges.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance46.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance46.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance46.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance46.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCorePrivileges.DisplayLayout.GroupByBox.Appearance = appearance46;
            appearance47.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCorePrivileges.DisplayLayout.GroupByBox.BandLabelAppearance = appearance47;
            this.ugCorePrivileges.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCorePrivileges.DisplayLayout.GroupByBox.Hidden = true;
            appearance48.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance48.BackColor2 = System.Drawing.SystemColors.Control;
            appearance48.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance48.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCorePrivileges.DisplayLayout.GroupByBox.PromptAppearance = appearance48;
            this.ugCorePrivileges.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCorePrivileges.DisplayLayout.MaxRowScrollRegions = 1;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCorePrivileges.DisplayLayout.Override.ActiveCellAppearance = appearance49;
            appearance50.BackColor = System.Drawing.SystemColors.Highlight;
            appearance50.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCorePrivileges.DisplayLayout.Override.ActiveRowAppearance = appearance50;
            this.ugCorePrivileges.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugCorePrivileges.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugCorePrivileges.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugCorePrivileges.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugCorePrivileges.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            this.ugCorePrivileges.DisplayLayout.Override.CardAreaAppearance = appearance51;
            appearance52.BorderColor = System.Drawing.Color.Silver;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCorePrivileges.DisplayLayout.Override.CellAppearance = appearance52;
            this.ugCorePrivileges.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ugCorePrivileges.DisplayLayout.Override.CellPadding = 0;
            this.ugCorePrivileges.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugCorePrivileges.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance53.BackColor = System.Drawing.SystemColors.Control;
            appearance53.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance53.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance53.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance53.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCorePrivileges.DisplayLayout.Override.GroupByRowAppearance = appearance53;
            appearance54.TextHAlignAsString = "Left";
            this.ugCorePrivileges.DisplayLayout.Override.HeaderAppearance = appearance54;
            this.ugCorePrivileges.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            this.ugCorePrivileges.DisplayLayout.Override.RowAppearance = appearance55;
            this.ugCorePrivileges.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugCorePrivileges.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCorePrivileges.DisplayLayout.Override.TemplateAddRowAppearance = appearance56;
            this.ugCorePrivileges.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugCorePrivileges.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCorePrivileges.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugCorePrivileges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCorePrivileges.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugCorePrivileges.Location = new System.Drawing.Point(0, 37);
            this.ugCorePrivileges.Name = "ugCorePrivileges";
            this.ugCorePrivileges.Size = new System.Drawing.Size(574, 431);
            this.ugCorePrivileges.TabIndex = 3;
            this.ugCorePrivileges.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // ugpbxMemberToolBox
            // 
            this.ugpbxMemberToolBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Solid;
            this.ugpbxMemberToolBox.Controls.Add(this.ucmbEntities);
            this.ugpbxMemberToolBox.Controls.Add(this.ulblChooseEntity);
            this.ugpbxMemberToolBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugpbxMemberToolBox.Location = new System.Drawing.Point(0, 0);
            this.ugpbxMemberToolBox.Margin = new System.Windows.Forms.Padding(0);
            this.ugpbxMemberToolBox.Name = "ugpbxMemberToolBox";
            this.ugpbxMemberToolBox.Size = new System.Drawing.Size(574, 37);
            this.ugpbxMemberToolBox.TabIndex = 1;
            // 
            // ucmbEntities
            // 
            this.ucmbEntities.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbEntities.DropDownListWidth = -1;
            this.ucmbEntities.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbEntities.Location = new System.Drawing.Point(151, 7);
            this.ucmbEntities.Name = "ucmbEntities";
            this.ucmbEntities.Size = new System.Drawing.Size(238, 22);
            this.ucmbEntities.TabIndex = 1;
            // 
            // ulblChooseEntity
            // 
            this.ulblChooseEntity.AutoSize = true;
            this.ulblChooseEntity.Location = new System.Drawing.Point(67, 11);
            this.ulblChooseEntity.Name = "ulblChooseEntity";
            this.ulblChooseEntity.Size = new System.Drawing.Size(77, 15);
            this.ulblChooseEntity.TabIndex = 0;
            this.ulblChooseEntity.Text = "Choose Entity:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ugOtherPrivileges);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(574, 468);
            // 
            // ugOtherPrivileges
            // 
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugOtherPrivileges.DisplayLayout.Appearance = appearance57;
            this.ugOtherPrivileges.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOtherPrivileges.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance58.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance58.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance58.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance58.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOtherPrivileges.DisplayLayout.GroupByBox.Appearance = appearance58;
            appearance59.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOtherPrivileges.DisplayLayout.GroupByBox.BandLabelAppearance = appearance59;
            this.ugOtherPrivileges.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOtherPrivileges.DisplayLayout.GroupByBox.Hidden = true;
            appearance60.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance60.BackColor2 = System.Drawing.SystemColors.Control;
            appearance60.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance60.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOtherPrivileges.DisplayLayout.GroupByBox.PromptAppearance = appearance60;
            this.ugOtherPrivileges.DisplayLayout.MaxColScrollRegions = 1;
            this.ugOtherPrivileges.DisplayLayout.MaxRowScrollRegions = 1;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugOtherPrivileges.DisplayLayout.Override.ActiveCellAppearance = appearance61;
            appearance62.BackColor = System.Drawing.SystemColors.Highlight;
            appearance62.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugOtherPrivileges.DisplayLayout.Override.ActiveRowAppearance = appearance62;
            this.ugOtherPrivileges.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugOtherPrivileges.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugOtherPrivileges.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugOtherPrivileges.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugOtherPrivileges.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance63.BackColor = System.Drawing.SystemColors.Window;
            this.ugOtherPrivileges.DisplayLayout.Override.CardAreaAppearance = appearance63;
            appearance64.BorderColor = System.Drawing.Color.Silver;
            appearance64.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugOtherPrivileges.DisplayLayout.Override.CellAppearance = appearance64;
            this.ugOtherPrivileges.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.ugOtherPrivileges.DisplayLayout.Override.CellPadding = 0;
            this.ugOtherPrivileges.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugOtherPrivileges.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOtherPrivileges.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance24.TextHAlignAsString = "Left";
            this.ugOtherPrivileges.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.ugOtherPrivileges.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.ugOtherPrivileges.DisplayLayout.Override.RowAppearance = appearance1;
            this.ugOtherPrivileges.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugOtherPrivileges.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugOtherPrivileges.DisplayLayout.Override.TemplateAddRowAppearance = appearance2;
            this.ugOtherPrivileges.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugOtherPrivileges.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugOtherPrivileges.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugOtherPrivileges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugOtherPrivileges.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugOtherPrivileges.Location = new System.Drawing.Point(0, 0);
            this.ugOtherPrivileges.Name = "ugOtherPrivileges";
            this.ugOtherPrivileges.Size = new System.Drawing.Size(574, 468);
            this.ugOtherPrivileges.TabIndex = 4;
            this.ugOtherPrivileges.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(RENRATO.DMS.Globals.frmBase);
            this._frmUser_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmUser_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmUser_Toolbars_Dock_Area_Top.Name = "_frmUser_Toolbars_Dock_Area_Top";
            this._frmUser_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(666, 0);
            this._frmUser_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _frmUser_Toolbars_Dock_Area_Bottom
            // 
            this._frmUser_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmUser_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 470);
            this._frmUser_Toolbars_Dock_Area_Bottom.Name = "_frmUser_Toolbars_Dock_Area_Bottom";
            this._frmUser_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(666, 0);
            this._frmUser_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // _frmUser_Toolbars_Dock_Area_Left
            // 
            this._frmUser_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmUser_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmUser_Toolbars_Dock_Area_Left.Name = "_frmUser_Toolbars_Dock_Area_Left";
            this._frmUser_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 470);
            this._frmUser_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // _frmUser_Toolbars_Dock_Area_Right
            // 
            this._frmUser_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmUser_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmUser_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmUser_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmUser_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(666, 0);
            this._frmUser_Toolbars_Dock_Area_Right.Name = "_frmUser_Toolbars_Dock_Area_Right";
            this._frmUser_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 470);
            this._frmUser_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Left
            // 
            this._frmBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmBase_Toolbars_Dock_Area_Left.Name = "_frmBase_Toolbars_Dock_Area_Left";
            this._frmBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 470);
            this._frmBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Right
            // 
            this._frmBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(666, 0);
            this._frmBase_Toolbars_Dock_Area_Right.Name = "_frmBase_Toolbars_Dock_Area_Right";
            this._frmBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 470);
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
            this._frmBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(666, 0);
            this._frmBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _frmBase_Toolbars_Dock_Area_Bottom
            // 
            this._frmBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 470);
            this._frmBase_Toolbars_Dock_Area_Bottom.Name = "_frmBase_Toolbars_Dock_Area_Bottom";
            this._frmBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(666, 0);
            this._frmBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Controls.Add(this.utcNavigation);
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(666, 470);
            this.pnlMainContainer.TabIndex = 13;
            // 
            // utcNavigation
            // 
            this.utcNavigation.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl1);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl2);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl3);
            this.utcNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcNavigation.Location = new System.Drawing.Point(0, 0);
            this.utcNavigation.Name = "utcNavigation";
            this.utcNavigation.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcNavigation.Size = new System.Drawing.Size(666, 470);
            this.utcNavigation.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.utcNavigation.TabIndex = 14;
            this.utcNavigation.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Information";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Core Privileges";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Other Privileges";
            this.utcNavigation.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab1,
            ultraTab2});
            this.utcNavigation.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.utcNavigation.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(574, 468);
            // 
            // frmRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(666, 470);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmUser_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmBase_Toolbars_Dock_Area_Bottom);
            this.Name = "frmRole";
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRoleName)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugCorePrivileges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxMemberToolBox)).EndInit();
            this.ugpbxMemberToolBox.ResumeLayout(false);
            this.ugpbxMemberToolBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbEntities)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugOtherPrivileges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            this.pnlMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).EndInit();
            this.utcNavigation.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
