using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.FileViewerFramework
{
    /// <summary>
    /// Shown for a file that no viewer can show: says so, with a link that opens the file in the
    /// application associated with it.
    /// </summary>
    public class frmUnSupportedFileViewer : frmBase
    {
        public Label lblNoPreview;
        public LinkLabel lnklblApp;

        public frmUnSupportedFileViewer()
        {
            this.lblNoPreview = new Label();
            this.lnklblApp = new LinkLabel();
            this.SuspendLayout();
            this.lblNoPreview.AutoSize = true;
            this.lblNoPreview.Location = new Point(12, 12);
            this.lblNoPreview.Name = "lblNoPreview";
            this.lblNoPreview.Text = "No preview is available for this file.";
            this.lnklblApp.AutoSize = true;
            this.lnklblApp.Location = new Point(12, 36);
            this.lnklblApp.Name = "lnklblApp";
            this.lnklblApp.Text = "Open the file in its application";
            this.Controls.Add(this.lblNoPreview);
            this.Controls.Add(this.lnklblApp);
            this.ClientSize = new Size(640, 480);
            this.Name = "frmUnSupportedFileViewer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
