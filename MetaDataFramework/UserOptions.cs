/*
 * Holds one user's navigation, display, checkout, scanning, OCR and PDF-viewing preferences as a
 * plain mutable object. The constructor sets the defaults, and each property then reads or writes
 * exactly one private field with no validation, so any value assigned, including null strings, is
 * kept as given.
 */
using System;
using RENRATO.DMS.Globals;
using RENRATO.DMS.PickListFramework;
   
namespace RENRATO.DMS.MetaDataFramework
{
    public class UserOptions
    {
        /// <summary>
        /// Not set by the constructor, so it starts false.
        /// </summary>
        private bool mbUseLastSelectedNode;
        private string msDefaultNavigationNode;
        private string msCheckoutFolder;
        /// <summary>
        /// Not set by the constructor, so it starts at 0 until something assigns it.
        /// </summary>
        private int miItemsPerPage;
        private bool mbShowDetailsPane;
        private bool mbAutoPreviewDocuments;
        private string msDefaultScanDevice;
        private OCREngine meOCREngine;
        private PDFViewingOptions mePDFViewingOption;


        public UserOptions()
        {
            msDefaultNavigationNode = "niAllDocuments";
            // Built from the user's Documents folder plus "<AppName> documents"; the user's settings
            // make it when they take this default.
            msCheckoutFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), Global.AppName + " documents");
            mbShowDetailsPane = true;
            mbAutoPreviewDocuments = true;
            // An empty string rather than null, so string members can be called on it before a
            // device is chosen.
            msDefaultScanDevice = string.Empty;
            meOCREngine = OCREngine.BuiltIn;
            mePDFViewingOption = PDFViewingOptions.ShowOnlyAppCreatedPDFInViewer;
        }
         
        public bool UseLastSelectedNode
        {
            get{ return mbUseLastSelectedNode; }
            set{ mbUseLastSelectedNode = value; }
        }


        /// <summary>
        /// Stores any string, including null; nothing checks it against known node names.
        /// </summary>
        public string DefaultNavigationNode
        {
            get{return msDefaultNavigationNode;}
            set{msDefaultNavigationNode=value;}
        }

        /// <summary>
        /// No range check, so zero or negative counts are stored as given.
        /// </summary>
        public int ItemsPerPage
        {
            get{return miItemsPerPage;}
            set{ miItemsPerPage=value;}
        }

        
        public bool ShowDetailsPane
        {
            get { return mbShowDetailsPane; }
            set { mbShowDetailsPane = value; }
        }

        public bool AutoPreviewDocuments
        {
            get { return mbAutoPreviewDocuments; }
            set { mbAutoPreviewDocuments = value; }            
        }

        /// <summary>
        /// The setter does not check that the path exists or is rooted.
        /// </summary>
        public string CheckoutFolder
        {
            get { return msCheckoutFolder; }
            set { msCheckoutFolder = value; }
        }

        public string DefaultScanDevice
        {
            get { return msDefaultScanDevice; }
            set { msDefaultScanDevice = value; }
        }

        public OCREngine OCREngineToUse
        {
            get { return meOCREngine; }
            set { meOCREngine = value; }
        }

        /// <summary>
        /// Defaults to the constructor's ShowOnlyAppCreatedPDFInViewer value until assigned.
        /// </summary>
        public PDFViewingOptions PDFViewingOption
        {
            get { return mePDFViewingOption; }
            set { mePDFViewingOption = value; }
        }
    }
}
