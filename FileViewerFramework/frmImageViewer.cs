/*
 * Builds the viewer window from its designer layout, then tints the main container with an Office
 * 2007 color.
 */
using System.Windows.Forms;

using Leadtools;
using Leadtools.Codecs;
using Leadtools.WinForms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabs;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.FileViewerFramework
{
    public partial class frmImageViewer :frmBase
    {
        public frmImageViewer()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates pnlMainContainer.
            pnlMainContainer.BackColor = Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
        }
    }
}
