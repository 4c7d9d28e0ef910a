namespace RENRATO.DMS.SingleItemView {
    public class frmGroup : RENRATO.DMS.Globals.frmBase {
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmGroup_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmGroup_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmGroup_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmGroup_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl utcNavigation;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ulblGroupName;
        private Infragistics.Win.Misc.UltraLabel ulblDescription;
        public Infragistics.Win.Misc.UltraGroupBox ugpbxMemberToolBox;
        public Infragistics.Win.Misc.UltraButton ubtnAddMember;
        public Infragistics.Win.Misc.UltraButton ubtnRemoveMember;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtGroupName;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor utxtDescription;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utmToolbars;
        public System.Windows.Forms.Panel pnlUserList;

        public frmGroup() {
            InitializeComponent();
            this.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utxtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.utxtGroupName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulblGroupName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlUserList = new System.Windows.Forms.Panel();
            this.ugpbxMemberToolBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubtnRemoveMember = new Infragistics.Win.Misc.UltraButton();
            this.ubtnAddMember = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utmToolbars = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmGroup_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmGroup_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmGroup_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmGroup_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utcNavigation = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtGroupName)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxMemberToolBox)).BeginInit();
            this.ugpbxMemberToolBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).BeginInit();
            this.utcNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.utxtDescription);
            this.ultraTabPageControl1.Controls.Add(this.ulblDescription);
            this.ultraTabPageControl1.Controls.Add(this.utxtGroupName);
            this.ultraTabPageControl1.Controls.Add(this.ulblGroupName);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(92, 1);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(367, 370);
            // 
            // utxtDescription
            // 
            this.utxtDescription.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtDescription.Location = new System.Drawing.Point(83, 40);
            this.utxtDescription.Multiline = true;
            this.utxtDescription.Name = "utxtDescription";
            this.utxtDescription.Size = new System.Drawing.Size(271, 65);
            this.utxtDescription.TabIndex = 3;
            // 
            // ulblDescription
            // 
            appearance1.TextHAlignAsString = "Right";
            this.ulblDescription.Appearance = appearance1;
            this.ulblDescription.AutoSize = true;
            this.ulblDescription.Location = new System.Drawing.Point(13, 43);
            this.ulblDescription.Name = "ulblDescription";
            this.ulblDescription.Size = new System.Drawing.Size(64, 15);
            this.ulblDescription.TabIndex = 2;
            this.ulblDescription.Text = "Description:";
            // 
            // utxtGroupName
            // 
            this.utxtGroupName.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.utxtGroupName.Location = new System.Drawing.Point(83, 12);
            this.utxtGroupName.Name = "utxtGroupName";
            this.utxtGroupName.Size = new System.Drawing.Size(271, 22);
            this.utxtGroupName.TabIndex = 1;
            // 
            // ulblGroupName
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Right";
            this.ulblGroupName.Appearance = appearance2;
            this.ulblGroupName.AutoSize = true;
            this.ulblGroupName.Location = new System.Drawing.Point(5, 15);
            this.ulblGroupName.Name = "ulblGroupName";
            this.ulblGroupName.Size = new System.Drawing.Size(71, 15);
            this.ulblGroupName.TabIndex = 0;
            this.ulblGroupName.Text = "Group Name:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.pnlUserList);
            this.ultraTabPageControl2.Controls.Add(this.ugpbxMemberToolBox);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(367, 370);
            // 
            // pnlUserList
            // 
            this.pnlUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUserList.Location = new System.Drawing.Point(0, 26);
            this.pnlUserList.Name = "pnlUserList";
            this.pnlUserList.Size = new System.Drawing.Size(367, 344);
            this.pnlUserList.TabIndex = 1;
            // 
            // ugpbxMemberToolBox
            // 
            this.ugpbxMemberToolBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.ugpbxMemberToolBox.Controls.Add(this.ubtnRemoveMember);
            this.ugpbxMemberToolBox.Controls.Add(this.ubtnAddMember);
            this.ugpbxMemberToolBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugpbxMemberToolBox.Location = new System.Drawing.Point(0, 0);
            this.ugpbxMemberToolBox.Margin = new System.Windows.Forms.Padding(0);
            this.ugpbxMemberToolBox.Name = "ugpbxMemberToolBox";
            this.ugpbxMemberToolBox.Size = new System.Drawing.Size(367, 26);
            this.ugpbxMemberToolBox.TabIndex = 0;
            // 
            // ubtnRemoveMember
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ubtnRemoveMember.Appearance = appearance4;
            this.ubtnRemoveMember.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ubtnRemoveMember.Location = new System.Drawing.Point(96, 1);
            this.ubtnRemoveMember.Name = "ubtnRemoveMember";
            this.ubtnRemoveMember.Size = new System.Drawing.Size(115, 24);
            this.ubtnRemoveMember.TabIndex = 1;
            this.ubtnRemoveMember.Text = "Remove Member";
            this.ubtnRemoveMember.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ubtnAddMember
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ubtnAddMember.Appearance = appearance5;
            this.ubtnAddMember.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            this.ubtnAddMember.Location = new System.Drawing.Point(2, 1);
            this.ubtnAddMember.Name = "ubtnAddMember";
            this.ubtnAddMember.Size = new System.Drawing.Size(93, 24);
            this.ubtnAddMember.TabIndex = 0;
            this.ubtnAddMember.Text = "Add Member";
            this.ubtnAddMember.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(365, 370);
            // 
            // utmToolbars
            // 
            this.utmToolbars.DesignerFlags = 1;
            this.utmToolbars.DockWithinContainer = this;
            this.utmToolbars.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this._frmGroup_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmGroup_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._frmGroup_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmGroup_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmGroup_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._frmGroup_Toolbars_Dock_Area_Left.Name = "_frmGroup_Toolbars_Dock_Area_Left";
            this._frmGroup_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 372);
            this._frmGroup_Toolbars_Dock_Area_Left.ToolbarsManager = this.utmToolbars;
            this._frmGroup_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmGroup_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._frmGroup_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmGroup_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmGroup_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(460, 0);
            this._frmGroup_Toolbars_Dock_Area_Right.Name = "_frmGroup_Toolbars_Dock_Area_Right";
            this._frmGroup_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 372);
            this._frmGroup_Toolbars_Dock_Area_Right.ToolbarsManager = this.utmToolbars;
            this._frmGroup_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmGroup_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._frmGroup_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmGroup_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmGroup_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmGroup_Toolbars_Dock_Area_Top.Name = "_frmGroup_Toolbars_Dock_Area_Top";
            this._frmGroup_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(460, 0);
            this._frmGroup_Toolbars_Dock_Area_Top.ToolbarsManager = this.utmToolbars;
            this._frmGroup_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmGroup_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._frmGroup_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmGroup_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmGroup_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 372);
            this._frmGroup_Toolbars_Dock_Area_Bottom.Name = "_frmGroup_Toolbars_Dock_Area_Bottom";
            this._frmGroup_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(460, 0);
            this._frmGroup_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utmToolbars;
            // 
            // utcNavigation
            // 
            this.utcNavigation.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl1);
            this.utcNavigation.Controls.Add(this.ultraTabPageControl2);
            this.utcNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcNavigation.Location = new System.Drawing.Point(0, 0);
            this.utcNavigation.Name = "utcNavigation";
            this.utcNavigation.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcNavigation.Size = new System.Drawing.Size(460, 372);
            this.utcNavigation.SpaceBeforeTabs = new Infragistics.Win.DefaultableInteger(0);
            this.utcNavigation.TabIndex = 4;
            this.utcNavigation.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Information";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Group Members";
            this.utcNavigation.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.utcNavigation.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.utcNavigation.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.VisualStudio2005;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(367, 370);
            // 
            // frmGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 372);
            this.Controls.Add(this.utcNavigation);
            this.Controls.Add(this._frmGroup_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmGroup_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmGroup_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmGroup_Toolbars_Dock_Area_Bottom);
            this.Name = "frmGroup";
            this.Text = "Group";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtGroupName)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugpbxMemberToolBox)).EndInit();
            this.ugpbxMemberToolBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utmToolbars)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcNavigation)).EndInit();
            this.utcNavigation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
    
    
}
