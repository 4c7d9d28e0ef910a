/*
 * A WinForms user control that lays out export settings: a theme combo with a Customize button, a
 * read-only preview grid with page navigation, a checkable column list with four arrow buttons,
 * and scope and option groups. The shown code only builds and arranges these controls. Most of
 * them are public fields, so the hosting code reads and drives them directly.
 */
using System;
using System.Windows.Forms;

namespace RENRATO.DMS.ExportFramework
{
    public class ucExportOptions : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlThemes;
        private Infragistics.Win.Misc.UltraLabel ulblThemes;
        private System.Windows.Forms.Panel pnlOtherOptions;
        private Infragistics.Win.Misc.UltraGroupBox ugpbExport;
        /// <summary>
        /// The three scope items show current page, all pages or selected; their data values are
        /// plain strings.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraOptionSet uosScope;
        private System.Windows.Forms.Panel pnlColumns;
        private System.Windows.Forms.Panel pnlNavigation;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbThemes;
        public Infragistics.Win.UltraWinGrid.UltraGrid ugDataPreview;
        /// <summary>
        /// Details view with a checkbox per item, extended multi-selection and no in-place editing.
        /// </summary>
        public Infragistics.Win.UltraWinListView.UltraListView ulsvColumns;
        public Infragistics.Win.Misc.UltraButton ubtnLast;
        public Infragistics.Win.Misc.UltraButton ubtnDown;
        public Infragistics.Win.Misc.UltraButton ubtnUp;
        public Infragistics.Win.Misc.UltraButton ubtnFirst;
        private System.Windows.Forms.Panel pnlPageNavigation;
        /// <summary>
        /// Page number is limited to 1–9999 by the "nnnn" mask and the Min/Max values; its side
        /// buttons are identified by their Key strings.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor unePageNavigation;
        public Infragistics.Win.Misc.UltraLabel ulblSelection;
        private Infragistics.Win.Misc.UltraGroupBox ugpbExportDocuments;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkUseFullPath;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkExportColumnNames;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor uchkExportDocuments;


        public ucExportOptions()
        {
            InitializeComponent();
        }

        private void uchbExportColumnNames_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void uchbExportDocuments_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        private void ubtnUp_Click(object sender, System.EventArgs e)
        {

        }

        private void ubtnFirst_Click(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms docks controls from the end of the Controls collection backwards. Because of
        /// this, the Top and Bottom panels added last claim their edges first, and the Fill grid
        /// added first takes what remains.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton22 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance193 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance194 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance224 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance225 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance226 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance205 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance199 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance231 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("FirstPage");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("PreviousPage");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("NextPage");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("LastPage");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();

            
            
            this.pnlThemes = new System.Windows.Forms.Panel();
            this.ucmbThemes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblThemes = new Infragistics.Win.Misc.UltraLabel();
            this.pnlOtherOptions = new System.Windows.Forms.Panel();
            this.ugpbExportDocuments = new Infragistics.Win.Misc.UltraGroupBox();
            this.uchkUseFullPath = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkExportColumnNames = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkExportDocuments = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugpbExport = new Infragistics.Win.Misc.UltraGroupBox();
            this.uosScope = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pnlColumns = new System.Windows.Forms.Panel();
            this.ulsvColumns = new Infragistics.Win.UltraWinListView.UltraListView();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.ubtnLast = new Infragistics.Win.Misc.UltraButton();
            this.ubtnDown = new Infragistics.Win.Misc.UltraButton();
            this.ubtnUp = new Infragistics.Win.Misc.UltraButton();
            this.ubtnFirst = new Infragistics.Win.Misc.UltraButton();
            this.ugDataPreview = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlPageNavigation = new System.Windows.Forms.Panel();
            this.ulblSelection = new Infragistics.Win.Misc.UltraLabel();
            this.unePageNavigation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.pnlThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbThemes)).BeginInit();
            this.pnlOtherOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExportDocuments)).BeginInit();
            this.ugpbExportDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExport)).BeginInit();
            this.ugpbExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosScope)).BeginInit();
            this.pnlColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulsvColumns)).BeginInit();
            this.pnlNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDataPreview)).BeginInit();
            this.pnlPageNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unePageNavigation)).BeginInit();
            this.SuspendLayout();

            // 
            // pnlThemes
            // 
            this.pnlThemes.Controls.Add(this.ucmbThemes);
            this.pnlThemes.Controls.Add(this.ulblThemes);
            this.pnlThemes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlThemes.Location = new System.Drawing.Point(10, 10);
            this.pnlThemes.Name = "pnlThemes";
            this.pnlThemes.Size = new System.Drawing.Size(455, 51);
            this.pnlThemes.TabIndex = 0;
            // 
            // ucmbThemes
            // 
            appearance193.TextHAlignAsString = "Center";
            editorButton22.Appearance = appearance193;
            editorButton22.Text = "Customize...";
            this.ucmbThemes.ButtonsRight.Add(editorButton22);
            this.ucmbThemes.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbThemes.DropDownListWidth = -1;
            this.ucmbThemes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ucmbThemes.Location = new System.Drawing.Point(69, 13);
            this.ucmbThemes.Name = "ucmbThemes";
            this.ucmbThemes.Size = new System.Drawing.Size(365, 21);
            this.ucmbThemes.TabIndex = 1;
            // 
            // ulblThemes
            // 
            this.ulblThemes.AutoSize = true;
            this.ulblThemes.Location = new System.Drawing.Point(15, 17);
            this.ulblThemes.Name = "ulblThemes";
            this.ulblThemes.Size = new System.Drawing.Size(48, 14);
            this.ulblThemes.TabIndex = 0;
            this.ulblThemes.Text = "Themes:";
            // 
            // pnlOtherOptions
            // 
            this.pnlOtherOptions.Controls.Add(this.ugpbExportDocuments);
            this.pnlOtherOptions.Controls.Add(this.ugpbExport);
            this.pnlOtherOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOtherOptions.Location = new System.Drawing.Point(10, 340);
            this.pnlOtherOptions.Name = "pnlOtherOptions";
            this.pnlOtherOptions.Size = new System.Drawing.Size(455, 105);
            this.pnlOtherOptions.TabIndex = 1;
            // 
            // ugpbExportDocuments
            // 
            this.ugpbExportDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ugpbExportDocuments.Controls.Add(this.uchkUseFullPath);
            this.ugpbExportDocuments.Controls.Add(this.uchkExportColumnNames);
            this.ugpbExportDocuments.Controls.Add(this.uchkExportDocuments);
            this.ugpbExportDocuments.Location = new System.Drawing.Point(224, 4);
            this.ugpbExportDocuments.Name = "ugpbExportDocuments";
            this.ugpbExportDocuments.Size = new System.Drawing.Size(228, 97);
            this.ugpbExportDocuments.TabIndex = 8;
            this.ugpbExportDocuments.Text = "Export Options";
            // 
            // uchkUseFullPath
            // 
            this.uchkUseFullPath.Enabled = false;
            this.uchkUseFullPath.Location = new System.Drawing.Point(37, 68);
            this.uchkUseFullPath.Name = "uchkUseFullPath";
            this.uchkUseFullPath.Size = new System.Drawing.Size(120, 14);
            this.uchkUseFullPath.TabIndex = 2;
            this.uchkUseFullPath.Text = "Use full file path";
            // 
            // uchkExportColumnNames
            // 
            this.uchkExportColumnNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uchkExportColumnNames.Checked = true;
            this.uchkExportColumnNames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uchkExportColumnNames.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            this.uchkExportColumnNames.Location = new System.Drawing.Point(16, 23);
            this.uchkExportColumnNames.Name = "uchkExportColumnNames";
            this.uchkExportColumnNames.Size = new System.Drawing.Size(152, 14);
            this.uchkExportColumnNames.TabIndex = 1;
            this.uchkExportColumnNames.Text = "Export Column Names";
            // 
            // uchkExportDocuments
            // 
            this.uchkExportDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance194.FontData.BoldAsString = "True";
            this.uchkExportDocuments.Appearance = appearance194;
            this.uchkExportDocuments.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            this.uchkExportDocuments.Location = new System.Drawing.Point(16, 47);
            this.uchkExportDocuments.Name = "uchkExportDocuments";
            this.uchkExportDocuments.Size = new System.Drawing.Size(152, 14);
            this.uchkExportDocuments.TabIndex = 0;
            this.uchkExportDocuments.Text = "Export Documents";
            // 
            // ugpbExport
            // 
            this.ugpbExport.Controls.Add(this.uosScope);
            this.ugpbExport.Location = new System.Drawing.Point(3, 4);
            this.ugpbExport.Name = "ugpbExport";
            this.ugpbExport.Size = new System.Drawing.Size(215, 97);
            this.ugpbExport.TabIndex = 7;
            this.ugpbExport.Text = "Scope";
            // 
            // uosScope
            // 
            this.uosScope.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uosScope.GlyphStyle = Infragistics.Win.GlyphStyle.Office2007;
            valueListItem1.DataValue = "Default Item";
            valueListItem1.DisplayText = "Export Current Page";
            valueListItem2.DataValue = "ValueListItem2";
            valueListItem2.DisplayText = "Export All Pages";
            valueListItem3.DataValue = "rdbExportSelected";
            valueListItem3.DisplayText = "Export Selected";
            this.uosScope.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.uosScope.ItemSpacingVertical = 7;
            this.uosScope.Location = new System.Drawing.Point(6, 19);
            this.uosScope.Name = "uosScope";
            this.uosScope.Size = new System.Drawing.Size(203, 69);
            this.uosScope.TabIndex = 0;
            // 
            // pnlColumns
            // 
            this.pnlColumns.Controls.Add(this.ulsvColumns);
            this.pnlColumns.Controls.Add(this.pnlNavigation);
            this.pnlColumns.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlColumns.Location = new System.Drawing.Point(320, 61);
            this.pnlColumns.Name = "pnlColumns";
            this.pnlColumns.Size = new System.Drawing.Size(145, 279);
            this.pnlColumns.TabIndex = 2;
            // 
            // ulsvColumns
            // 
            this.ulsvColumns.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.ulsvColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulsvColumns.GroupHeadersVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulsvColumns.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulsvColumns.ItemSettings.HideSelection = false;
            this.ulsvColumns.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.ulsvColumns.Location = new System.Drawing.Point(0, 30);
            this.ulsvColumns.Name = "ulsvColumns";
            this.ulsvColumns.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.ulsvColumns.ShowGroups = false;
            this.ulsvColumns.Size = new System.Drawing.Size(145, 249);
            this.ulsvColumns.TabIndex = 2;
            this.ulsvColumns.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ulsvColumns.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulsvColumns.ViewSettingsDetails.AllowColumnMoving = false;
            this.ulsvColumns.ViewSettingsDetails.AllowColumnSizing = false;
            this.ulsvColumns.ViewSettingsDetails.AllowColumnSorting = false;
            this.ulsvColumns.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ulsvColumns.ViewSettingsDetails.ColumnHeaderImageSize = new System.Drawing.Size(-1, -1);
            this.ulsvColumns.ViewSettingsDetails.ColumnHeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.ulsvColumns.ViewSettingsDetails.FullRowSelect = true;
            this.ulsvColumns.ViewSettingsDetails.SubItemColumnsVisibleByDefault = false;
            this.ulsvColumns.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ulsvColumns.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulsvColumns.ViewSettingsList.MultiColumn = false;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Controls.Add(this.ubtnLast);
            this.pnlNavigation.Controls.Add(this.ubtnDown);
            this.pnlNavigation.Controls.Add(this.ubtnUp);
            this.pnlNavigation.Controls.Add(this.ubtnFirst);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(145, 30);
            this.pnlNavigation.TabIndex = 1;
            // 
            // ubtnLast
            // 
            appearance224.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance224.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubtnLast.Appearance = appearance224;
            this.ubtnLast.ImageSize = new System.Drawing.Size(12, 12);
            this.ubtnLast.Location = new System.Drawing.Point(64, 3);
            this.ubtnLast.Name = "ubtnLast";
            this.ubtnLast.Size = new System.Drawing.Size(22, 22);
            this.ubtnLast.TabIndex = 6;
            // 
            // ubtnDown
            // 
            appearance225.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance225.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ubtnDown.Appearance = appearance225;
            this.ubtnDown.ImageSize = new System.Drawing.Size(12, 12);
            this.ubtnDown.Location = new System.Drawing.Point(43, 3);
            this.ubtnDown.Name = "ubtnDown";
            this.ubtnDown.Size = new System.Drawing.Size(22, 22);
            this.ubtnDown.TabIndex = 5;
            // 
            // ubtnUp
            // 
            appearance226.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance226.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.ubtnUp.Appearance = appearance226;
            this.ubtnUp.ImageSize = new System.Drawing.Size(12, 12);
            this.ubtnUp.Location = new System.Drawing.Point(22, 3);
            this.ubtnUp.Name = "ubtnUp";
            this.ubtnUp.Size = new System.Drawing.Size(22, 22);
            this.ubtnUp.TabIndex = 4;
            // 
            // ubtnFirst
            // 
            this.ubtnFirst.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            appearance203.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance203.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubtnFirst.Appearance = appearance203;
            this.ubtnFirst.ImageSize = new System.Drawing.Size(12, 12);
            this.ubtnFirst.Location = new System.Drawing.Point(1, 3);
            this.ubtnFirst.Name = "ubtnFirst";
            this.ubtnFirst.Size = new System.Drawing.Size(22, 22);
            this.ubtnFirst.TabIndex = 3;
            this.ubtnFirst.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ugDataPreview
            // 
            appearance204.BackColor = System.Drawing.SystemColors.Window;
            appearance204.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugDataPreview.DisplayLayout.Appearance = appearance204;
            this.ugDataPreview.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDataPreview.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance205.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance205.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance205.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance205.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDataPreview.DisplayLayout.GroupByBox.Appearance = appearance205;
            appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDataPreview.DisplayLayout.GroupByBox.BandLabelAppearance = appearance1;
            this.ugDataPreview.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDataPreview.DisplayLayout.GroupByBox.Hidden = true;
            appearance227.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance227.BackColor2 = System.Drawing.SystemColors.Control;
            appearance227.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance227.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDataPreview.DisplayLayout.GroupByBox.PromptAppearance = appearance227;
            this.ugDataPreview.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDataPreview.DisplayLayout.MaxRowScrollRegions = 1;
            appearance229.BackColor = System.Drawing.SystemColors.Window;
            appearance229.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDataPreview.DisplayLayout.Override.ActiveCellAppearance = appearance229;
            appearance199.BackColor = System.Drawing.SystemColors.Highlight;
            appearance199.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDataPreview.DisplayLayout.Override.ActiveRowAppearance = appearance199;
            this.ugDataPreview.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;

            this.ugDataPreview.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugDataPreview.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugDataPreview.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDataPreview.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDataPreview.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.ugDataPreview.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance231.BackColor = System.Drawing.SystemColors.Window;
            this.ugDataPreview.DisplayLayout.Override.CardAreaAppearance = appearance231;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.ugDataPreview.DisplayLayout.Override.CellAppearance = appearance2;
            this.ugDataPreview.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugDataPreview.DisplayLayout.Override.CellPadding = 0;
            this.ugDataPreview.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.ugDataPreview.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.Button;
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDataPreview.DisplayLayout.Override.GroupByRowAppearance = appearance3;
            appearance230.TextHAlignAsString = "Left";
            this.ugDataPreview.DisplayLayout.Override.HeaderAppearance = appearance230;
            this.ugDataPreview.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance228.BackColor = System.Drawing.SystemColors.Window;
            appearance228.BorderColor = System.Drawing.Color.Silver;
            this.ugDataPreview.DisplayLayout.Override.RowAppearance = appearance228;
            this.ugDataPreview.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDataPreview.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;      

            appearance4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugDataPreview.DisplayLayout.Override.TemplateAddRowAppearance = appearance4;
            this.ugDataPreview.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugDataPreview.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDataPreview.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugDataPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDataPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugDataPreview.Location = new System.Drawing.Point(10, 61);
            this.ugDataPreview.Name = "ugDataPreview";
            this.ugDataPreview.Size = new System.Drawing.Size(310, 250);
            this.ugDataPreview.TabIndex = 5;
            this.ugDataPreview.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            this.ugDataPreview.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            // 
            // pnlPageNavigation
            // 
            this.pnlPageNavigation.Controls.Add(this.ulblSelection);
            this.pnlPageNavigation.Controls.Add(this.unePageNavigation);
            this.pnlPageNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPageNavigation.Location = new System.Drawing.Point(10, 311);
            this.pnlPageNavigation.Name = "pnlPageNavigation";
            this.pnlPageNavigation.Size = new System.Drawing.Size(310, 29);
            this.pnlPageNavigation.TabIndex = 6;
            // 
            // ulblSelection
            // 
            this.ulblSelection.AutoSize = true;
            this.ulblSelection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ulblSelection.Appearance = appearance5;
            this.ulblSelection.Location = new System.Drawing.Point(9, 7);
            this.ulblSelection.Name = "ulblSelection";
            this.ulblSelection.Size = new System.Drawing.Size(81, 14);
            this.ulblSelection.TabIndex = 12;
            this.ulblSelection.Text = "0 of 0 selected";
            // 
            // unePageNavigation
            // 
            this.unePageNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BackColorDisabled = System.Drawing.Color.Transparent;
            this.unePageNavigation.Appearance = appearance6;
            this.unePageNavigation.AutoSize = false;
            this.unePageNavigation.BackColor = System.Drawing.Color.Transparent;
            this.unePageNavigation.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton1.Appearance = appearance10;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButton1.Key = "FirstPage";
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance11.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton2.Appearance = appearance11;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButton2.Key = "PreviousPage";
            this.unePageNavigation.ButtonsLeft.Add(editorButton1);
            this.unePageNavigation.ButtonsLeft.Add(editorButton2);
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton3.Appearance = appearance12;
            editorButton3.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButton3.Key = "NextPage";
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BackColorDisabled = System.Drawing.Color.Transparent;
            appearance13.ImageHAlign = Infragistics.Win.HAlign.Center;
            editorButton4.Appearance = appearance13;
            editorButton4.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            editorButton4.Key = "LastPage";
            this.unePageNavigation.ButtonsRight.Add(editorButton3);
            this.unePageNavigation.ButtonsRight.Add(editorButton4);
            this.unePageNavigation.Location = new System.Drawing.Point(195, 5);
            this.unePageNavigation.MaskInput = "nnnn";
            this.unePageNavigation.MaxValue = 9999;
            this.unePageNavigation.MinValue = 1;
            this.unePageNavigation.Name = "unePageNavigation";
            this.unePageNavigation.PromptChar = ' ';
            this.unePageNavigation.Size = new System.Drawing.Size(109, 18);
            this.unePageNavigation.TabIndex = 11;
            this.unePageNavigation.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.unePageNavigation.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.unePageNavigation.Value = 1;
            // 
            // ucExportOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugDataPreview);
            this.Controls.Add(this.pnlPageNavigation);
            this.Controls.Add(this.pnlColumns);
            this.Controls.Add(this.pnlOtherOptions);
            this.Controls.Add(this.pnlThemes);
            this.Name = "ucExportOptions";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(475, 455);
            this.pnlThemes.ResumeLayout(false);
            this.pnlThemes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbThemes)).EndInit();
            this.pnlOtherOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExportDocuments)).EndInit();
            this.ugpbExportDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbExport)).EndInit();
            this.ugpbExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uosScope)).EndInit();
            this.pnlColumns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulsvColumns)).EndInit();
            this.pnlNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDataPreview)).EndInit();
            this.pnlPageNavigation.ResumeLayout(false);
            this.pnlPageNavigation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unePageNavigation)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
