/*
 * Checks out the selected documents into a local folder and downloads each one. Execute settles
 * the folder, either from a folder browser or from the configured checkout folder with a prompt
 * when that folder is missing. It then creates the folder and calls StartCheckout. StartCheckout
 * copies each document into a DataTable, can show that table in a progress form, and walks the
 * rows inside one SDK transaction. It updates each row's Status text as it goes and records each
 * fetched file against its document ID in the metadata manager's checked-out list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.FileManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionCheckoutDocument : IAction
    {
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private bool mbPromptForFolder;
        private SelectedItems moSelectedItems;
        private bool mbShowProgress;

        public ActionCheckoutDocument(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, SelectedItems poSelectedItems, bool pbPromptForFolder, bool pbShowProgress)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moSelectedItems = poSelectedItems;
            mbPromptForFolder = pbPromptForFolder;
            mbShowProgress = pbShowProgress;
        }

        //-----------------------------------------------
        // Get folder selection from user,
        // and get the files from the server
        //-----------------------------------------------
        public Result Execute()
        {
            Result oResult = Result.Failure;

            //Get folder where user wants to checkout the doc.
            string sCheckoutFolder = moMetaDataMgr.LoggedInUserSystemOptions.CheckoutFolder;

            // With prompting on, cancelling the folder browser ends the action with Failure before
            // any folder is created or any document is touched.
            if (mbPromptForFolder == true)
            {
                //Prompt user for the folder 
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.RootFolder = Environment.SpecialFolder.Desktop;
                // The configured checkout folder is the browser's starting selection.
                dlg.SelectedPath = sCheckoutFolder;
                dlg.ShowNewFolderButton = true;
                DialogResult dlgResult = dlg.ShowDialog();
                if (dlgResult == DialogResult.OK)
                    sCheckoutFolder = dlg.SelectedPath;
                else
                    return Result.Failure;
                dlg = null;
            }
            else
            {
                // Without prompting, a missing configured folder brings up a prompt form; Cancel
                // ends with Failure, otherwise the folder chosen there is used.
                if (Directory.Exists(sCheckoutFolder) == false)
                {
                    frmCheckoutPrompt dlgChkoutPrompr = new frmCheckoutPrompt(sCheckoutFolder);
                    if (dlgChkoutPrompr.ShowDialog() == DialogResult.Cancel)
                    { return Result.Failure; }
                    sCheckoutFolder = dlgChkoutPrompr.SelectedFolderPath;
                    dlgChkoutPrompr.Dispose();
                    dlgChkoutPrompr = null;
                }
            }

            // Processes pending window messages before the blocking checkout starts.
            Application.DoEvents();

            //Create folder
            if (!Directory.Exists(sCheckoutFolder))
            {
                // This runs after either path, so a folder typed into the browser or prompt that
                // does not exist yet is made here.
                Directory.CreateDirectory(sCheckoutFolder);
            }

            try
            {
                StartCheckout(sCheckoutFolder);
                oResult = Result.Success;
            }
            catch (Exception oExcep)
            {
                // Any exception escaping the checkout is wrapped as a critical error and shown,
                // and the result stays Failure.
                lanromexException oDMSExcep = new lanromexException(oExcep.Message, oExcep.Source, oExcep, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(oDMSExcep);
            }

            return oResult;
        }

        //-----------------------------------------
        // Checkout selected documents
        //-----------------------------------------
        private void StartCheckout(string psCheckoutFolder)
        {
            FileFetcher oFileFetcher = new FileFetcher(moSDKWrapper);
            //Prepare documents to checkout
            DataTable dt = new DataTable("Checkout");
            // Row values are read once up front, so the loop below acts on each document's state
            // as it was when the table was filled, not re-read per row.
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("VersionID", typeof(int));
            dt.Columns.Add("DocumentStateEnum", typeof(idms20.CEnumValue));
            dt.Columns.Add("DocumentTitle", typeof(string));
            dt.Columns.Add("Status", typeof(string));

            foreach (UIEntityItem oItem in moSelectedItems)
            {
                idms20.IDocument oDocument = this.moSDKWrapper.GetDocument(oItem.EntityItemID);
                // Each row starts as "Please wait..." so every document is listed before work
                // begins.
                object[] oRowValues = { oDocument.OID, oDocument.CurrentVersion.OID, oDocument.DocumentState, oDocument.DocumentTitle, "Please wait..." };

                dt.Rows.Add(oRowValues);
            }

            if (this.mbShowProgress == true)
            {
                // The progress form gets the same DataTable, so it can show the Status values the
                // loop writes into its rows.
                frmDocumentCheckoutProgress progressDlg = new frmDocumentCheckoutProgress(dt, psCheckoutFolder);
                progressDlg.Show();
                Application.DoEvents();
            }

            this.moSDKWrapper.BeginTransaction();

            try
            {
                foreach (DataRow row in dt.Rows)
                {
                    row["Status"] = "Processing...";
                    Application.DoEvents();

                    int iDocumentID = Convert.ToInt32(row["ID"]);
                    int iDocVersionID = Convert.ToInt32(row["VersionID"]);
                    idms20.CEnumValue oDocumentState = (idms20.CEnumValue)row["DocumentStateEnum"];

                    // Only rows whose state value is 1 are checked out; every other state keeps
                    // this status.
                    string sStatus = "Already checked out";

                    if (oDocumentState.Value == 1)
                    {
                        bool bCheckedOut = false;
                        try
                        {
                            // A false return leaves the status "Already checked out", and no file
                            // is fetched or recorded.
                            bCheckedOut = this.moSDKWrapper.CheckoutDocument(iDocumentID);
                            if (bCheckedOut == true)
                            {
                                // The returned path is what gets recorded against the document ID.
                                string sWriteTo = oFileFetcher.FetchFile(iDocumentID, psCheckoutFolder, false, string.Empty, string.Empty);
                                //Add info to checkout table
                                this.moMetaDataMgr.UserCheckedoutFileList.Add(iDocumentID, sWriteTo);
                                sStatus = "Checked out";
                            }
                        }
                        catch (lanromexException oLanromexExcep)
                        {
                            // A permission error only marks this row and the loop goes on. Any
                            // other SDK error is shown and stops the loop, so this row keeps
                            // "Processing..." and later rows keep "Please wait...".
                            if (oLanromexExcep.ErrLevel != ErrorLevel.PermissionDenied)
                            {
                                ErrorDisplay.ShowError(oLanromexExcep);
                                break;
                            }
                            else
                                sStatus = "Permission Denied";
                        }
                    }

                    row["Status"] = sStatus;
                    Application.DoEvents();
                }
            }
            finally
            {
                // The commit runs even after an error broke the loop or escaped it (a disk error
                // writing the file), so documents checked out before the failure stay checked out
                // and no transaction is left open.
                this.moSDKWrapper.EndTransaction(dmsHelper.TransactionEnum.CommitTransaction);
            }
        }
    }
}
