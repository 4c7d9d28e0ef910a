using System.Resources;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinStatusBar;

using RENRATO.DMS.FileManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.ScanFramework;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// This class is a form that allows a user to add files and folders that match a searching criteria to the destination panel.
	/// </summary>
	public partial class frmFindAndAdd : frmBase
	{

		public frmFindAndAdd()
		{
			InitializeComponent();
			// Applied after InitializeComponent so this Office 2007 palette color replaces the
			// form's default background color.
			this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
		}

	}
}
