/*
 * Lets the user choose a file template, fetches it into a working folder, and adds the fetched
 * file as a new document. In the ProfessionalPlus and EnterpriseSuite editions, the working folder
 * is the user's checkout folder and the new document is checked out to that path. In all other
 * editions, a local temp folder is used and the document is reopened from the file store. In every
 * case, the resulting path is opened in the application associated with the file.
 */
using System.Windows.Forms;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.FileManager;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionNewDocumentUsingTemplate : IAction
    {
        private SDKWrapper moSDKWrapper;
        private MetaDataManager moMetaDataMgr;

        public ActionNewDocumentUsingTemplate(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
        }

        #region IAction Members

        public Result Execute()
        {
            Result loReturn = Result.Failure;

            frmFileTemplateList lfrmFileTemplateList = new frmFileTemplateList(moSDKWrapper);

            if (lfrmFileTemplateList.ShowDialog(Desktop.MainForm ) ==  DialogResult.OK)
            {
                string lsFilePath = "";
                string lsTemplateFile = "";

                // The edition decides where the template copy lands. It also decides, further
                // down, whether the document is checked out or read back from the file store.
                if (Global.AppEdition == Editions.ProfessionalPlus || Global.AppEdition == Editions.EnterpriseSuite)
                {
                   lsTemplateFile = moMetaDataMgr.LoggedInUserSystemOptions.CheckoutFolder;
                }
                else
                {
                    lsTemplateFile = Global.LocalTempFolder;
                }

                FileFetcher loFileFetcher = new FileFetcher(moSDKWrapper);
                // The fetcher returns the full path of the copied template file, and that path
                // becomes the file to add.
                lsFilePath = loFileFetcher.FetchFileTemplate(lfrmFileTemplateList.SelectedFileTemplate,
                    lsTemplateFile);

                //add a document
                int liDocID = moSDKWrapper.AddDocument(lsFilePath,
                    (int)DocumentCreationMethodEnum.DiskAdd, "disk");

                // A document ID of zero or less means the add did not succeed, so nothing is
                // opened.
                if (liDocID > 0)
                {
                    if (Global.AppEdition == Editions.ProfessionalPlus || Global.AppEdition == Editions.EnterpriseSuite)
                    {
                        if (moSDKWrapper.CheckoutDocument( liDocID))
                        {
                            // The document is recorded against the local path only when the
                            // checkout succeeds. The same local path is opened either way.
                            moMetaDataMgr.UserCheckedoutFileList.Add(liDocID, lsFilePath);
                        }
                    }
                    else
                    {
                        // In the other editions, the path is replaced with the stored copy's
                        // location, so the file opened is the one in the file store rather than
                        // the temp copy.
                        lsFilePath = moSDKWrapper.GetFileInFileStore(liDocID);
                    }

                    WinAPI.OpenFileInAssociatedApplication(lsFilePath);
                }
            }

            return loReturn;
        }

        #endregion
    }
}
