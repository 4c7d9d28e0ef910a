namespace RENRATO.DMS.SingleItemView
{
    public class frmStampTemplate : RENRATO.DMS.Globals.frmBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
		private System.Windows.Forms.Panel pnlMainContainer;
		private Infragistics.Win.Misc.UltraLabel ulblTemplateName;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTemplateName;
		public Infragistics.Win.Misc.UltraGroupBox ugpbxStampPreview;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtImageFile;
		public System.Windows.Forms.PictureBox pcbStampPreview;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmStampTemplate_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmStampTemplate_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmStampTemplate_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmStampTemplate_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.TableLayoutPanel tblpnlTemplate;
        public System.Windows.Forms.Panel pnlStampFile;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlStampToolbars_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlStampToolbars_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlStampToolbars_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlStampToolbars_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmStampEditorToolbars;
        public System.Windows.Forms.Panel pnlStampToolbars;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbStampSource;
        private Infragistics.Win.Misc.UltraLabel ulblStampText;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtStampText;
        public System.Windows.Forms.TableLayoutPanel tblpnlStamptext;
        public Infragistics.Win.Misc.UltraLabel ulblStampSource;
        public Infragistics.Win.Misc.UltraLabel ulblImageFile;
        public Infragistics.Win.Misc.UltraLabel ulblStampType;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbStampType;

        public frmStampTemplate()
        {
            InitializeComponent();
            pnlMainContainer.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
        }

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.tblpnlTemplate = new System.Windows.Forms.TableLayoutPanel();
            this.ugpbxStampPreview = new Infragistics.Win.Misc.UltraGroupBox();
            this.pcbStampPreview = new System.Windows.Forms.PictureBox();
            this.pnlStampFile = new System.Windows.Forms.Panel();
            this.ulblImageFile = new Infragistics.Win.Misc.UltraLabel();
            this.utxtImageFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblTemplateName = new Infragistics.Win.Misc.UltraLabel();
            this.tblpnlStamptext = new System.Windows.Forms.TableLayoutPanel();
            this.ulblStampText = new Infragistics.Win.Misc.UltraLabel();
            this.utxtStampText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlStampToolbars = new System.Windows.Forms.Panel();
            this._pnlStampToolbars_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmStampEditorToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._pnlStampToolbars_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlStampToolbars_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utxtTemplateName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucmbStampSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblStampSource = new Infragistics.Win.Misc.UltraLabel();
            this.ulblStampType = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbStampType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._frmStampTemplate_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmStampTemplate_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmStampTemplate_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlMainContainer.SuspendLayout();
            this.tblpnlTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxStampPreview)).BeginInit();
            this.ugpbxStampPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbStampPreview)).BeginInit();
            this.pnlStampFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImageFile)).BeginInit();
            this.tblpnlStamptext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStampText)).BeginInit();
            this.pnlStampToolbars.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmStampEditorToolbars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbStampSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbStampType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainContainer
            // 
            this.pnlMainContainer.Controls.Add(this.tblpnlTemplate);
            this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.pnlMainContainer.Size = new System.Drawing.Size(465, 427);
            this.pnlMainContainer.TabIndex = 4;
            // 
            // tblpnlTemplate
            // 
            this.tblpnlTemplate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblpnlTemplate.ColumnCount = 1;
            this.tblpnlTemplate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlTemplate.Controls.Add(this.ugpbxStampPreview, 0, 8);
            this.tblpnlTemplate.Controls.Add(this.pnlStampFile, 0, 6);
            this.tblpnlTemplate.Controls.Add(this.ulblTemplateName, 0, 0);
            this.tblpnlTemplate.Controls.Add(this.tblpnlStamptext, 0, 7);
            this.tblpnlTemplate.Controls.Add(this.utxtTemplateName, 0, 1);
            this.tblpnlTemplate.Controls.Add(this.ucmbStampSource, 0, 5);
            this.tblpnlTemplate.Controls.Add(this.ulblStampSource, 0, 4);
            this.tblpnlTemplate.Controls.Add(this.ulblStampType, 0, 2);
            this.tblpnlTemplate.Controls.Add(this.ucmbStampType, 0, 3);
            this.tblpnlTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlTemplate.Location = new System.Drawing.Point(0, 0);
            this.tblpnlTemplate.Name = "tblpnlTemplate";
            this.tblpnlTemplate.RowCount = 9;
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlTemplate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlTemplate.Size = new System.Drawing.Size(465, 427);
            this.tblpnlTemplate.TabIndex = 22;
            // 
            // ugpbxStampPreview
            // 
            this.ugpbxStampPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance29.BackColor = System.Drawing.Color.Transparent;
            this.ugpbxStampPreview.Appearance = appearance29;
            this.ugpbxStampPreview.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ugpbxStampPreview.Controls.Add(this.pcbStampPreview);
            this.ugpbxStampPreview.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugpbxStampPreview.Location = new System.Drawing.Point(3, 276);
            this.ugpbxStampPreview.Name = "ugpbxStampPreview";
            this.ugpbxStampPreview.Size = new System.Drawing.Size(459, 148);
            this.ugpbxStampPreview.TabIndex = 6;
            this.ugpbxStampPreview.Text = "Preview";
            // 
            // pcbStampPreview
            // 
            this.pcbStampPreview.BackColor = System.Drawing.Color.White;
            this.pcbStampPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcbStampPreview.Location = new System.Drawing.Point(1, 17);
            this.pcbStampPreview.Name = "pcbStampPreview";
            this.pcbStampPreview.Size = new System.Drawing.Size(457, 130);
            this.pcbStampPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pcbStampPreview.TabIndex = 0;
            this.pcbStampPreview.TabStop = false;
            // 
            // pnlStampFile
            // 
            this.pnlStampFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStampFile.Controls.Add(this.ulblImageFile);
            this.pnlStampFile.Controls.Add(this.utxtImageFile);
            this.pnlStampFile.Location = new System.Drawing.Point(0, 147);
            this.pnlStampFile.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStampFile.Name = "pnlStampFile";
            this.pnlStampFile.Size = new System.Drawing.Size(465, 51);
            this.pnlStampFile.TabIndex = 23;
            // 
            // ulblImageFile
            // 
            this.ulblImageFile.AutoSize = true;
            this.ulblImageFile.Location = new System.Drawing.Point(3, 3);
            this.ulblImageFile.Name = "ulblImageFile";
            this.ulblImageFile.Size = new System.Drawing.Size(198, 15);
            this.ulblImageFile.TabIndex = 20;
            this.ulblImageFile.Text = "Select an image file to use as a stamp:";
            // 
            // utxtImageFile
            // 
            this.utxtImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance31.TextHAlignAsString = "Center";
            editorButton1.Appearance = appearance31;
            editorButton1.Text = "Browse...";
            this.utxtImageFile.ButtonsRight.Add(editorButton1);
            this.utxtImageFile.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtImageFile.Location = new System.Drawing.Point(3, 21);
            this.utxtImageFile.Name = "utxtImageFile";
            this.utxtImageFile.ReadOnly = true;
            this.utxtImageFile.Size = new System.Drawing.Size(459, 22);
            this.utxtImageFile.TabIndex = 21;
            // 
            // ulblTemplateName
            // 
            this.ulblTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ulblTemplateName.AutoSize = true;
            this.ulblTemplateName.Location = new System.Drawing.Point(3, 3);
            this.ulblTemplateName.Name = "ulblTemplateName";
            this.ulblTemplateName.Size = new System.Drawing.Size(87, 15);
            this.ulblTemplateName.TabIndex = 0;
            this.ulblTemplateName.Text = "Template Name:";
            // 
            // tblpnlStamptext
            // 
            this.tblpnlStamptext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblpnlStamptext.ColumnCount = 2;
            this.tblpnlStamptext.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tblpnlStamptext.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tblpnlStamptext.Controls.Add(this.ulblStampText, 0, 0);
            this.tblpnlStamptext.Controls.Add(this.utxtStampText, 0, 1);
            this.tblpnlStamptext.Controls.Add(this.pnlStampToolbars, 1, 1);
            this.tblpnlStamptext.Location = new System.Drawing.Point(0, 198);
            this.tblpnlStamptext.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlStamptext.Name = "tblpnlStamptext";
            this.tblpnlStamptext.RowCount = 3;
            this.tblpnlStamptext.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlStamptext.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblpnlStamptext.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlStamptext.Size = new System.Drawing.Size(465, 75);
            this.tblpnlStamptext.TabIndex = 24;
            // 
            // ulblStampText
            // 
            this.ulblStampText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ulblStampText.AutoSize = true;
            this.ulblStampText.Location = new System.Drawing.Point(3, 3);
            this.ulblStampText.Name = "ulblStampText";
            this.ulblStampText.Size = new System.Drawing.Size(66, 15);
            this.ulblStampText.TabIndex = 24;
            this.ulblStampText.Text = "Stamp Text:";
            // 
            // utxtStampText
            // 
            this.utxtStampText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtStampText.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtStampText.Location = new System.Drawing.Point(3, 21);
            this.utxtStampText.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.utxtStampText.Multiline = true;
            this.utxtStampText.Name = "utxtStampText";
            this.utxtStampText.NullText = "Enter stamp text here";
            appearance32.ForeColor = System.Drawing.Color.Silver;
            this.utxtStampText.NullTextAppearance = appearance32;
            this.utxtStampText.Size = new System.Drawing.Size(183, 53);
            this.utxtStampText.TabIndex = 25;
            // 
            // pnlStampToolbars
            // 
            this.pnlStampToolbars.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStampToolbars.Controls.Add(this._pnlStampToolbars_Toolbars_Dock_Area_Left);
            this.pnlStampToolbars.Controls.Add(this._pnlStampToolbars_Toolbars_Dock_Area_Right);
            this.pnlStampToolbars.Controls.Add(this._pnlStampToolbars_Toolbars_Dock_Area_Top);
            this.pnlStampToolbars.Controls.Add(this._pnlStampToolbars_Toolbars_Dock_Area_Bottom);
            this.pnlStampToolbars.Location = new System.Drawing.Point(186, 21);
            this.pnlStampToolbars.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.pnlStampToolbars.Name = "pnlStampToolbars";
            this.pnlStampToolbars.Size = new System.Drawing.Size(276, 53);
            this.pnlStampToolbars.TabIndex = 23;
            // 
            // _pnlStampToolbars_Toolbars_Dock_Area_Left
            // 
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.Name = "_pnlStampToolbars_Toolbars_Dock_Area_Left";
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 53);
            this._pnlStampToolbars_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmStampEditorToolbars;
            // 
            // utmStampEditorToolbars
            // 
            this.utmStampEditorToolbars.DesignerFlags = 1;
            this.utmStampEditorToolbars.DockWithinContainer = this.pnlStampToolbars;
            this.utmStampEditorToolbars.ShowFullMenusDelay = 500;
            // 
            // _pnlStampToolbars_Toolbars_Dock_Area_Right
            // 
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(276, 0);
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.Name = "_pnlStampToolbars_Toolbars_Dock_Area_Right";
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 53);
            this._pnlStampToolbars_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmStampEditorToolbars;
            // 
            // _pnlStampToolbars_Toolbars_Dock_Area_Top
            // 
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.Name = "_pnlStampToolbars_Toolbars_Dock_Area_Top";
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(276, 0);
            this._pnlStampToolbars_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmStampEditorToolbars;
            // 
            // _pnlStampToolbars_Toolbars_Dock_Area_Bottom
            // 
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 53);
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.Name = "_pnlStampToolbars_Toolbars_Dock_Area_Bottom";
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(276, 0);
            this._pnlStampToolbars_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmStampEditorToolbars;
            // 
            // utxtTemplateName
            // 
            this.utxtTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtTemplateName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtTemplateName.Location = new System.Drawing.Point(3, 24);
            this.utxtTemplateName.Name = "utxtTemplateName";
            this.utxtTemplateName.Size = new System.Drawing.Size(459, 22);
            this.utxtTemplateName.TabIndex = 1;
            // 
            // ucmbStampSource
            // 
            this.ucmbStampSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ucmbStampSource.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbStampSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbStampSource.Location = new System.Drawing.Point(3, 122);
            this.ucmbStampSource.Name = "ucmbStampSource";
            this.ucmbStampSource.Size = new System.Drawing.Size(459, 22);
            this.ucmbStampSource.TabIndex = 5;
            // 
            // ulblStampSource
            // 
            this.ulblStampSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ulblStampSource.AutoSize = true;
            this.ulblStampSource.Location = new System.Drawing.Point(3, 101);
            this.ulblStampSource.Name = "ulblStampSource";
            this.ulblStampSource.Size = new System.Drawing.Size(78, 15);
            this.ulblStampSource.TabIndex = 4;
            this.ulblStampSource.Text = "Stamp Source:";
            // 
            // ulblStampType
            // 
            this.ulblStampType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ulblStampType.AutoSize = true;
            this.ulblStampType.Location = new System.Drawing.Point(3, 52);
            this.ulblStampType.Name = "ulblStampType";
            this.ulblStampType.Size = new System.Drawing.Size(68, 15);
            this.ulblStampType.TabIndex = 25;
            this.ulblStampType.Text = "Stamp Type:";
            // 
            // ucmbStampType
            // 
            this.ucmbStampType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ucmbStampType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbStampType.DropDownListWidth = -1;
            this.ucmbStampType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbStampType.Location = new System.Drawing.Point(3, 73);
            this.ucmbStampType.Name = "ucmbStampType";
            this.ucmbStampType.Size = new System.Drawing.Size(459, 22);
            this.ucmbStampType.TabIndex = 26;
            // 
            // _frmStampTemplate_Toolbars_Dock_Area_Left
            // 
            this._frmStampTemplate_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmStampTemplate_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmStampTemplate_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmStampTemplate_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmStampTemplate_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmStampTemplate_Toolbars_Dock_Area_Left.Name = "_frmStampTemplate_Toolbars_Dock_Area_Left";
            this._frmStampTemplate_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 427);
            this._frmStampTemplate_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.utmToolbars.ShowFullMenusDelay = 500;
            // 
            // _frmStampTemplate_Toolbars_Dock_Area_Right
            // 
            this._frmStampTemplate_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmStampTemplate_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmStampTemplate_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmStampTemplate_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmStampTemplate_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(465, 0);
            this._frmStampTemplate_Toolbars_Dock_Area_Right.Name = "_frmStampTemplate_Toolbars_Dock_Area_Right";
            this._frmStampTemplate_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 427);
            this._frmStampTemplate_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            // 
            // _frmStampTemplate_Toolbars_Dock_Area_Top
            // 
            this._frmStampTemplate_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmStampTemplate_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmStampTemplate_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmStampTemplate_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmStampTemplate_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmStampTemplate_Toolbars_Dock_Area_Top.Name = "_frmStampTemplate_Toolbars_Dock_Area_Top";
            this._frmStampTemplate_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(465, 0);
            this._frmStampTemplate_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _frmStampTemplate_Toolbars_Dock_Area_Bottom
            // 
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 427);
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.Name = "_frmStampTemplate_Toolbars_Dock_Area_Bottom";
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(465, 0);
            this._frmStampTemplate_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // frmStampTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(465, 427);
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this._frmStampTemplate_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmStampTemplate_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmStampTemplate_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmStampTemplate_Toolbars_Dock_Area_Bottom);
            this.Name = "frmStampTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stamp Template";
            this.pnlMainContainer.ResumeLayout(false);
            this.tblpnlTemplate.ResumeLayout(false);
            this.tblpnlTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxStampPreview)).EndInit();
            this.ugpbxStampPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbStampPreview)).EndInit();
            this.pnlStampFile.ResumeLayout(false);
            this.pnlStampFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtImageFile)).EndInit();
            this.tblpnlStamptext.ResumeLayout(false);
            this.tblpnlStamptext.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStampText)).EndInit();
            this.pnlStampToolbars.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmStampEditorToolbars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbStampSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbStampType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
