using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.PrintFramework
{
    /// <summary>
    /// Wraps the wizard form so callers can open the print wizard without referring to the form
    /// type.
    /// </summary>
    public class PrintWizard
    {
        private frmPrintWizard mfrmPrintWizard;

        /// <summary>
        /// Constructor to generate the Print wizard for the whole data of an item type that the
        /// user picks in the wizard.
        /// </summary>
        /// <param name="peAddOnInitiator">Where the print process is started from.</param>
        /// <param name="poMetaDataMgr">Reference to the MetaData store</param>
        /// <param name="poSDKWrapper">Reference to the SDK Wrapper object</param>
        public PrintWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr,
            SDKWrapper poSDKWrapper)
        {
            mfrmPrintWizard = new frmPrintWizard(peAddOnInitiator, poMetaDataMgr, poSDKWrapper);
        }

        /// <summary>
        /// Constructor to generate the Print wizard for the data of the specified item type as per
        /// the UIFilter criteria.
        /// </summary>
        /// <param name="peAddOnInitiator">Where the print process is started from.</param>
        /// <param name="poMetaDataMgr">Reference to the MetaData store</param>
        /// <param name="poSDKWrapper">Reference to the SDK Wrapper object</param>
        /// <param name="psItemTypeID">The item type ID whose data is to be printed.</param>
        /// <param name="psGridColumnsID">The column display profile to use for the given item
        /// type.</param>
        /// <param name="poUIFilter">The search criteria</param>
        /// <param name="psRelatedItemTypeID">The related item type ID to limit the search results.</param>
        /// <param name="piRelatedItemID">The related item whose related items are to be printed</param>
        /// <param name="piPageNumber">The page number out of the search results to show first.</param>
        public PrintWizard(AddOnInitiator peAddOnInitiator, MetaDataManager poMetaDataMgr,
            SDKWrapper poSDKWrapper, string psItemTypeID, string psGridColumnsID, UIFilter poUIFilter,
            string psRelatedItemTypeID, int piRelatedItemID, int piPageNumber)
        {
            mfrmPrintWizard = new frmPrintWizard(peAddOnInitiator, poMetaDataMgr, poSDKWrapper,
                psItemTypeID, psGridColumnsID, poUIFilter, psRelatedItemTypeID, piRelatedItemID,
                piPageNumber);
        }

        /// <summary>
        /// Function to display the Print wizard.
        /// </summary>
        public void Show()
        {
            // Shown modally, as the wizard's Cancel button closes it through its DialogResult.
            mfrmPrintWizard.ShowDialog();
        }
    }
}
