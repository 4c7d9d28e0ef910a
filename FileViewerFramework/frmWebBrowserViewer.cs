using System.Windows.Forms;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.FileViewerFramework
{
    /// <summary>
    /// Host of the web browser viewer: a WebBrowser filling the form, which WebBrowserViewer
    /// navigates to the file.
    /// </summary>
    public class frmWebBrowserViewer : frmBase
    {
        public WebBrowser webViewer;

        public frmWebBrowserViewer()
        {
            this.webViewer = new WebBrowser();
            this.SuspendLayout();
            this.webViewer.Dock = DockStyle.Fill;
            this.webViewer.Name = "webViewer";
            this.Controls.Add(this.webViewer);
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "frmWebBrowserViewer";
            this.ResumeLayout(false);
        }
    }
}
