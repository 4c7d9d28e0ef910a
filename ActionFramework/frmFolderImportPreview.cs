/*
 * Shows a caller-built folder tree in a dialog. The constructor adds the given node as the tree's
 * root, gives it a folder icon and bold text, and expands it. InitializeComponent sets up a tree
 * with label editing off and a Close button that cancels the dialog.
 */
using System.Windows.Forms;
using System.ComponentModel;
using RENRATO.DMS.Globals;
using RENRATO.DMS.ExportFramework;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;
using idms20;

namespace RENRATO.DMS.ActionFramework
{
    public class frmFolderImportPreview : frmBase
    {
        private IContainer components;
        public Infragistics.Win.UltraWinTree.UltraTree utrvFolders;
        private UltraButton ubtnClose;

        public frmFolderImportPreview(UltraTreeNode poRootNode)
        {
            // This must run first because it creates utrvFolders. Touching the tree before this
            // call would throw a NullReferenceException.
            this.InitializeComponent();
            this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            utrvFolders.DrawFilter = new CustomExpansionIndicator();

            // Add a root node
            int iRootNode  = utrvFolders.Nodes.Add(poRootNode);
            UltraTreeNode oRootNode = utrvFolders.Nodes[iRootNode];
            oRootNode.Override.NodeAppearance.Image = Desktop.Images18.Images["icFolder.png"];
            oRootNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;               
            // Expanding the root shows its first level of child folders as soon as the dialog
            // opens.
            oRootNode.Expanded = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.Override ultraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            this.utrvFolders = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ubtnClose = new UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.utrvFolders)).BeginInit();
            this.SuspendLayout();
            // 
            // utrvFolders
            // 
            this.utrvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.utrvFolders.HideSelection = false;
            this.utrvFolders.ImagePadding = 0;
            this.utrvFolders.Location = new System.Drawing.Point(12, 12);
            this.utrvFolders.Name = "utrvFolders";
            this.utrvFolders.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Solid;
            ultraTreeOverride1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            ultraTreeOverride1.NodeSpacingAfter = 2;
            ultraTreeOverride1.NodeSpacingBefore = 2;
            ultraTreeOverride1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            this.utrvFolders.Override = ultraTreeOverride1;
            this.utrvFolders.ShowLines = false;
            this.utrvFolders.ShowRootLines = false;
            this.utrvFolders.Size = new System.Drawing.Size(311, 321);
            this.utrvFolders.TabIndex = 1;
            // 
            // ubtnClose
            // 
            this.ubtnClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.ubtnClose.DialogResult = DialogResult.Cancel;
            this.ubtnClose.Location = new System.Drawing.Point(248, 339);
            this.ubtnClose.Name = "ubtnClose";
            this.ubtnClose.Size = new System.Drawing.Size(75, 23);
            this.ubtnClose.TabIndex = 2;
            this.ubtnClose.Text = "&Close";
            // 
            // frmFolderImportPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnClose;
            this.ClientSize = new System.Drawing.Size(335, 374);
            this.Controls.Add(this.ubtnClose);
            this.Controls.Add(this.utrvFolders);
            this.MinimumSize = new System.Drawing.Size(250, 335);
            this.Name = "frmFolderImportPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Folder Import Preview";
            ((System.ComponentModel.ISupportInitialize)(this.utrvFolders)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
