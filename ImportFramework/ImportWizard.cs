using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// Wraps the wizard form so callers can open the import wizard without referring to the form
    /// type.
    /// </summary>
    public class ImportWizard
    {
        private frmImportWizard mfrmImportWizard;

        /// <summary>
        /// Constructor to generate the Import wizard for a user driven import of a delimited text
        /// file.
        /// </summary>
        /// <param name="peAddOnInitiator">Whether the wizard is started by the main application
        /// (its open database is used) or on its own (the user logs in first).</param>
        /// <param name="poMetaDataMgr">Reference to the MetaData store</param>
        /// <param name="poSDKWrapper">Reference to the SDK Wrapper object</param>
        public ImportWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr,
            SDKWrapper poSDKWrapper)
        {
            mfrmImportWizard = new frmImportWizard(poSDKWrapper, peAddOnInitiator);
        }

        /// <summary>
        /// Function to display the Import wizard.
        /// </summary>
        public void Show()
        {
            // Shown modally, as the export wizard is: the form's Cancel/Close button closes it through
            // its DialogResult, which closes only a modal form.
            mfrmImportWizard.ShowDialog();
        }
    }
}
