/*
 * Shows a read-only grid of documents from a caller-supplied DataTable, plus the checkout folder
 * path on a button that opens it. The constructor stores the folder and the table, then InitGrid
 * binds the table and expects ID, VersionID, DocumentStateEnum, DocumentTitle and Status columns.
 * The designer wires Shown, FormClosing and both button clicks to the handlers here.
 */
using System;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using System.Data;


namespace RENRATO.DMS.ActionFramework
{
    public partial class frmDocumentCheckoutProgress : frmBase
    {
        private string msCheckoutFolderPath;
        private DataTable mdtData;
        public frmDocumentCheckoutProgress(DataTable pdtData, string psCheckoutFolderPath)
            : base()
        {
            InitializeComponent();

            // set background color
            this.BackColor = Infragistics.Win.Office2007ColorTable.Colors.OutlookNavPaneSplitterGradientLight;
            
            // remember checkout folder
            this.msCheckoutFolderPath = psCheckoutFolderPath;
            
            // set controls
            ubtnCheckoutFolder.Appearance.Image = FileFolderIcon.GetFolderIcon( this.msCheckoutFolderPath, IconSize.Small);
            // The designer sets EllipsisPath trimming on this button, so a long path is shortened
            // in the middle rather than cut off.
            ubtnCheckoutFolder.Text = this.msCheckoutFolderPath;
            
         
            // get source of data for processing
            mdtData = pdtData;

            // init grid
            InitGrid();
        }

        private void InitGrid()
        {
            // Binding comes before the caption and Hidden settings, because the Bands[0] columns
            // only exist once the table is bound.
            ugSourceData.DataSource = mdtData;
            ugSourceData.DataBind();

            // set captions
            ugSourceData.DisplayLayout.Bands[0].Columns["ID"].Header.Caption = "ID";
            ugSourceData.DisplayLayout.Bands[0].Columns["VersionID"].Header.Caption = "VersionID";
            ugSourceData.DisplayLayout.Bands[0].Columns["DocumentStateEnum"].Header.Caption = "DocumentStateEnum";
            ugSourceData.DisplayLayout.Bands[0].Columns["DocumentTitle"].Header.Caption = "Document Title";
            ugSourceData.DisplayLayout.Bands[0].Columns["Status"].Header.Caption = "Status";
            

            // hiden sys columns
            ugSourceData.DisplayLayout.Bands[0].Columns["ID"].Hidden = true;
            // These columns stay in the bound table and are only hidden from view.
            ugSourceData.DisplayLayout.Bands[0].Columns["VersionID"].Hidden = true;
            ugSourceData.DisplayLayout.Bands[0].Columns["DocumentStateEnum"].Hidden = true;
        }

        private void frmDocumentCheckoutProgress_Shown(object sender, EventArgs e)
        {
            try
            {
                // Lets pending window messages run so the form paints right after it appears; any
                // error is shown as Critical through ErrorDisplay instead of being rethrown.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                lanromexException ndocex = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(ndocex);
            }
        }

        private void frmDocumentCheckoutProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is never cancelled here, whatever the close reason.
            e.Cancel = false;
        }

        private void ubtnCheckoutFolder_Click(object sender, EventArgs e)
        {
            // open with associated application
            WinAPI.OpenFileInAssociatedApplication(msCheckoutFolderPath);
        }

        private void ubtnClose_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult Cancel; Close ends the form whether
            // or not it was shown modally.
            this.Close();
        }

   
	}
}
