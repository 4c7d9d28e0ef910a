/*
 * Builds only the layout of the template manager; its controls are public for the driving code to
 * fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// The template manager window: a toolbar, one tab per template kind (the grid view sits on the
    /// tabs' shared page) and a stamp preview at the right. TemplateManager drives it.
    /// </summary>
    public class frmTemplateManager : frmBase
    {
        #region Designer Members

        public UltraToolbarsManager utmToolbars;
        public UltraTabControl utcNavigation;
        public UltraGroupBox ugpbxStampPreview;
        public PictureBox pcbStampPreview;
        private Panel pnlClient;

        #endregion Designer Members

        #region Constructors

        public frmTemplateManager()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Designer

        /// <summary>
        /// The toolbars dock along the form's edges and pnlClient fills the rest. The preview box,
        /// added after the tab control, is docked first at the right, so the tabs take the
        /// remaining space. Tab keys such as "DocumentType" let code find a tab whatever its
        /// caption says.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlClient = new Panel();
            this.utmToolbars = new UltraToolbarsManager();
            this.utcNavigation = new UltraTabControl();
            this.ugpbxStampPreview = new UltraGroupBox();
            this.pcbStampPreview = new PictureBox();
            this.SuspendLayout();
            // 
            // pnlClient
            // 
            this.pnlClient.Dock = DockStyle.Fill;
            this.pnlClient.Controls.Add(this.utcNavigation);
            this.pnlClient.Controls.Add(this.ugpbxStampPreview);
            // 
            // utmToolbars
            // 
            this.utmToolbars.DockWithinContainer = this;
            // 
            // utcNavigation
            // 
            this.utcNavigation.Dock = DockStyle.Fill;
            this.utcNavigation.SharedControlsPage = new UltraTabSharedControlsPage();
            this.utcNavigation.Tabs.Add("DocumentType", "Document Type");
            this.utcNavigation.Tabs.Add("StackType", "Stack Type");
            this.utcNavigation.Tabs.Add("File", "File");
            this.utcNavigation.Tabs.Add("Stamp", "Stamp");
            this.utcNavigation.Tabs.Add("Email", "Email");
            // 
            // ugpbxStampPreview
            // 
            this.ugpbxStampPreview.Dock = DockStyle.Right;
            this.ugpbxStampPreview.Size = new Size(220, 400);
            this.ugpbxStampPreview.Text = "Stamp Preview";
            this.ugpbxStampPreview.Controls.Add(this.pcbStampPreview);
            // 
            // pcbStampPreview
            // 
            this.pcbStampPreview.Dock = DockStyle.Fill;
            this.pcbStampPreview.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // frmTemplateManager
            // 
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.pnlClient);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Template Manager";
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
