namespace RENRATO.DMS.SingleItemView
{
    public class frmDataTemplate : RENRATO.DMS.Globals.frmBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmDataTemplate_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmDataTemplate_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmDataTemplate_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmDataTemplate_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
        private System.Windows.Forms.Panel pnlTemplate;
        private Infragistics.Win.Misc.UltraLabel ulblDescription;
        private Infragistics.Win.Misc.UltraLabel ulblTemplateName;
        private Infragistics.Win.Misc.UltraLabel ulblSelectEntity;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDescription;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtTemplateName;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor ucmbSelectEntity;
        public System.Windows.Forms.Panel pnlIndexControls;
        public Infragistics.Win.UltraWinToolTip.UltraToolTipManager uttmToolTips;
        public frmDataTemplate()
        {
            InitializeComponent();
            pnlTemplate.BackColor = System.Drawing.Color.White;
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
            this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmDataTemplate_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmDataTemplate_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmDataTemplate_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlTemplate = new System.Windows.Forms.Panel();
            this.pnlIndexControls = new System.Windows.Forms.Panel();
            this.utxtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.utxtTemplateName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblTemplateName = new Infragistics.Win.Misc.UltraLabel();
            this.ucmbSelectEntity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulblSelectEntity = new Infragistics.Win.Misc.UltraLabel();
            this.uttmToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            this.pnlTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplateName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSelectEntity)).BeginInit();
            this.SuspendLayout();
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            // 
            // _frmDataTemplate_Toolbars_Dock_Area_Left
            // 
            this._frmDataTemplate_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmDataTemplate_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmDataTemplate_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmDataTemplate_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmDataTemplate_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmDataTemplate_Toolbars_Dock_Area_Left.Name = "_frmDataTemplate_Toolbars_Dock_Area_Left";
            this._frmDataTemplate_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 366);
            this._frmDataTemplate_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            // 
            // _frmDataTemplate_Toolbars_Dock_Area_Right
            // 
            this._frmDataTemplate_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmDataTemplate_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmDataTemplate_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmDataTemplate_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmDataTemplate_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(292, 0);
            this._frmDataTemplate_Toolbars_Dock_Area_Right.Name = "_frmDataTemplate_Toolbars_Dock_Area_Right";
            this._frmDataTemplate_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 366);
            this._frmDataTemplate_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            // 
            // _frmDataTemplate_Toolbars_Dock_Area_Top
            // 
            this._frmDataTemplate_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmDataTemplate_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmDataTemplate_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmDataTemplate_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmDataTemplate_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmDataTemplate_Toolbars_Dock_Area_Top.Name = "_frmDataTemplate_Toolbars_Dock_Area_Top";
            this._frmDataTemplate_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(292, 0);
            this._frmDataTemplate_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            // 
            // _frmDataTemplate_Toolbars_Dock_Area_Bottom
            // 
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 366);
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.Name = "_frmDataTemplate_Toolbars_Dock_Area_Bottom";
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(292, 0);
            this._frmDataTemplate_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // pnlTemplate
            // 
            this.pnlTemplate.Controls.Add(this.pnlIndexControls);
            this.pnlTemplate.Controls.Add(this.utxtDescription);
            this.pnlTemplate.Controls.Add(this.ulblDescription);
            this.pnlTemplate.Controls.Add(this.utxtTemplateName);
            this.pnlTemplate.Controls.Add(this.ulblTemplateName);
            this.pnlTemplate.Controls.Add(this.ucmbSelectEntity);
            this.pnlTemplate.Controls.Add(this.ulblSelectEntity);
            this.pnlTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTemplate.Location = new System.Drawing.Point(0, 0);
            this.pnlTemplate.Name = "pnlTemplate";
            this.pnlTemplate.Size = new System.Drawing.Size(292, 366);
            this.pnlTemplate.TabIndex = 15;
            // 
            // pnlIndexControls
            // 
            this.pnlIndexControls.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right;
            this.pnlIndexControls.AutoScroll = true;
            this.pnlIndexControls.Location = new System.Drawing.Point(12, 153);
            this.pnlIndexControls.Name = "pnlIndexControls";
            this.pnlIndexControls.Size = new System.Drawing.Size(268, 201);
            this.pnlIndexControls.TabIndex = 17;
            // 
            // utxtDescription
            // 
            this.utxtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtDescription.Location = new System.Drawing.Point(12, 126);
            this.utxtDescription.Name = "utxtDescription";
            this.utxtDescription.Size = new System.Drawing.Size(268, 21);
            this.utxtDescription.TabIndex = 16;
            // 
            // ulblDescription
            // 
            this.ulblDescription.AutoSize = true;
            this.ulblDescription.Location = new System.Drawing.Point(12, 106);
            this.ulblDescription.Name = "ulblDescription";
            this.ulblDescription.Size = new System.Drawing.Size(64, 14);
            this.ulblDescription.TabIndex = 15;
            this.ulblDescription.Text = "Description:";
            // 
            // utxtTemplateName
            // 
            this.utxtTemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.utxtTemplateName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtTemplateName.Location = new System.Drawing.Point(12, 79);
            this.utxtTemplateName.Name = "utxtTemplateName";
            this.utxtTemplateName.Size = new System.Drawing.Size(268, 21);
            this.utxtTemplateName.TabIndex = 14;
            // 
            // ulblTemplateName
            // 
            this.ulblTemplateName.AutoSize = true;
            this.ulblTemplateName.Location = new System.Drawing.Point(12, 59);
            this.ulblTemplateName.Name = "ulblTemplateName";
            this.ulblTemplateName.Size = new System.Drawing.Size(88, 14);
            this.ulblTemplateName.TabIndex = 13;
            this.ulblTemplateName.Text = "Template Name:";
            // 
            // ucmbSelectEntity
            // 
            this.ucmbSelectEntity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucmbSelectEntity.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ucmbSelectEntity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucmbSelectEntity.Location = new System.Drawing.Point(12, 32);
            this.ucmbSelectEntity.Name = "ucmbSelectEntity";
            this.ucmbSelectEntity.Size = new System.Drawing.Size(268, 21);
            this.ucmbSelectEntity.TabIndex = 12;
            // 
            // ulblSelectEntity
            // 
            this.ulblSelectEntity.AutoSize = true;
            this.ulblSelectEntity.Location = new System.Drawing.Point(12, 12);
            this.ulblSelectEntity.Name = "ulblSelectEntity";
            this.ulblSelectEntity.Size = new System.Drawing.Size(39, 14);
            this.ulblSelectEntity.TabIndex = 11;
            this.ulblSelectEntity.Text = "Select:";
            // 
            // uttmToolTips
            // 
            this.uttmToolTips.ContainingControl = this;
            // 
            // frmDataTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 366);
            this.Controls.Add(this.pnlTemplate);
            this.Controls.Add(this._frmDataTemplate_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmDataTemplate_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmDataTemplate_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmDataTemplate_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(300, 400);
            this.Name = "frmDataTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Template";
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            this.pnlTemplate.ResumeLayout(false);
            this.pnlTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtTemplateName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucmbSelectEntity)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
