using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.ExportFramework
{
    /// <summary>
    /// Wraps the wizard form so callers can open the export wizard without referring to the form
    /// type.
    /// </summary>
    public class ExportWizard
    {
        private frmExportWizard mfrmExportWizard;

        /// <summary>
        /// Constructor to generate the Export wizard for user driven export process for 
        /// the whole data in the specified item type.
        /// </summary>
        /// <param name="peAddOnInitiator">Specified the export process is initiated either
        /// from the Navigation Tree or from the Details Window or from the List Window.</param>
        /// <param name="poMetaDataMgr">Reference to the MetaData store</param>
        /// <param name="poSDKWrapper">Reference to the SDK Wrapper object</param>
        public ExportWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr, 
            SDKWrapper poSDKWrapper)
        {
            // No item type, filter or page is passed, so the wizard works on the whole data of the
            // chosen item type.
            mfrmExportWizard = new frmExportWizard(peAddOnInitiator, poMetaDataMgr, poSDKWrapper);
        }

        /// <summary>
        /// Constructor to generate the Export wizard for user driven export process for 
        /// the data in the specified item type as per the UIFilter criteria.
        /// </summary>
        /// <param name="peAddOnInitiator">Specified the export process is initiated either
        /// from the Navigation Tree or from the Details Window or from the List Window.</param>
        /// <param name="poMetaDataMgr">Reference to the MetaData store</param>
        /// <param name="poSDKWrapper">Reference to the SDK Wrapper object</param>
        /// <param name="psItemTypeID">The item type ID for whose data the export process is to 
        /// be performed.</param>
        /// <param name="psGridColumnsID">The column display profile to use for the given item 
        /// type.</param>
        /// <param name="poUIFilter">The search criteria</param>
        /// <param name="psRelatedItemTypeID">The related item type ID to limit the search results.</param>
        /// <param name="piRelatedItemID">The related item whose related items is to be displayed</param>
        /// <param name="piPageNumber">The page number out of the search results to export.</param>
        public ExportWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr,
            SDKWrapper poSDKWrapper, string psItemTypeID, string psGridColumnsID, UIFilter poUIFilter,
            string psRelatedItemTypeID, int piRelatedItemID, int piPageNumber)
        {
            // The filter, related item and page number are passed to the form, limiting what the
            // wizard can export to those search results.
            mfrmExportWizard = new frmExportWizard(peAddOnInitiator, poMetaDataMgr, poSDKWrapper, 
                psItemTypeID, psGridColumnsID, poUIFilter, psRelatedItemTypeID, piRelatedItemID, 
                piPageNumber);
        }

        /// <summary>
        /// Function to display the Export wizard for user driven export process.
        /// </summary>
        public void Show()
        {
            // Shown modally, so Show does not return until the user closes the wizard.
            mfrmExportWizard.ShowDialog();
        }
    }
}
