/*
 * Builds a form, derived from frmBase, that holds two views over the same area: the Office framer
 * control and a hidden panel with a message and a link. The constructor only creates and lays out
 * the controls. The fields are public, so showing the panel or using the framer is left to the
 * code that holds the form.
 */
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.FileViewerFramework
{
    /// <summary>
    /// Host of the Office file viewer: the Office document host control filling the form, and a
    /// "no preview" panel with a link that opens the file in its application.
    /// </summary>
    public class frmOfficeFileViewer : frmBase
    {
        public DSOFramer.FramerControl axFramer;
        public Panel pnlNoPreview;
        public Label lblNoPreview;
        public LinkLabel lnklblApp;

        public frmOfficeFileViewer()
        {
            this.axFramer = new DSOFramer.FramerControl();
            this.pnlNoPreview = new Panel();
            this.lblNoPreview = new Label();
            this.lnklblApp = new LinkLabel();
            // Layout is suspended while the controls are set up and resumed at the end with false,
            // so no layout pass is forced at that point.
            this.SuspendLayout();
            this.axFramer.Dock = DockStyle.Fill;
            this.axFramer.Name = "axFramer";
            this.lblNoPreview.AutoSize = true;
            this.lblNoPreview.Location = new Point(12, 12);
            this.lblNoPreview.Name = "lblNoPreview";
            this.lblNoPreview.Text = "No preview is available for this file.";
            this.lnklblApp.AutoSize = true;
            this.lnklblApp.Location = new Point(12, 36);
            this.lnklblApp.Name = "lnklblApp";
            this.lnklblApp.Text = "Open the file in its application";
            this.pnlNoPreview.Controls.Add(this.lblNoPreview);
            this.pnlNoPreview.Controls.Add(this.lnklblApp);
            this.pnlNoPreview.Dock = DockStyle.Fill;
            this.pnlNoPreview.Name = "pnlNoPreview";
            // Hidden at start, so the framer is what shows until the panel is made visible.
            this.pnlNoPreview.Visible = false;
            // The panel is added before the framer, so it comes first in the Controls collection
            // and sits in front of it. Both fill the form, so a visible panel covers the framer
            // completely.
            this.Controls.Add(this.pnlNoPreview);
            this.Controls.Add(this.axFramer);
            this.ClientSize = new Size(640, 480);
            this.Name = "frmOfficeFileViewer";
            this.ResumeLayout(false);
        }
    }
}
