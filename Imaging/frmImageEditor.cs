/*
 * Builds the image editor's layout, then tints the main container with the Office 2007 light
 * Outlook navigation-pane color.
 */
using System.Windows.Forms;

using RENRATO.DMS.Globals;

using Leadtools;
using Leadtools.WinForms;


namespace RENRATO.DMS.Imaging
{
    public partial class frmImageEditor : RENRATO.DMS.Globals.frmBase
    {
        public frmImageEditor()
        {
            InitializeComponent();
            pnlMainContainer.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
        }
    }
}
