/*
 * Shows a file store in an frmFileStore form that serves as the view itself, and saves its name,
 * default flag, sub-folder creation and file threshold. ShowItem loads the store by ID, or blanks
 * the form for a new one. SaveItem checks the name and folder. It then either fetches the stored
 * store or has a new one created at the typed folder, and copies the form's values onto it.
 */
using System;
using System.Windows.Forms;

using dmsHelper;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a file store (sivFileStore) on frmFileStore: its name, folder, default
    /// flag and sub-folder creation. A new store is made in the folder typed in.
    /// </summary>
    public class FileStoreView : ItemView
    {
        private frmFileStore mfrmFileStore;

        public override string ID
        {
            get { return "sivFileStore"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.FILESTOREENTITY; }
        }

        protected override Control CreateView()
        {
            mfrmFileStore = new frmFileStore();
            WatchChanges(mfrmFileStore.utxtFileStoreName, mfrmFileStore.utxtFolderPath, mfrmFileStore.uneFiles);
            // Both check boxes report changes through their own CheckedChanged handlers rather
            // than WatchChanges.
            mfrmFileStore.uchkDefaultFileStore.CheckedChanged += new EventHandler(Control_Changed);
            mfrmFileStore.uchkCreateSubFolders.CheckedChanged += new EventHandler(Control_Changed);
            return mfrmFileStore;
        }

        protected override void ShowItem(int piItemID)
        {
            idms20.CFileStore loStore = (piItemID > 0) ? moSDKWrapper.GetFileStore(piItemID) : null;

            mfrmFileStore.utxtFileStoreName.Text = (loStore != null) ? loStore.FileStoreName : string.Empty;
            mfrmFileStore.utxtFolderPath.Text = (loStore != null) ? loStore.StorageLocation.Path : string.Empty;
            // The folder is fixed for a stored store, since SaveItem reads it only when creating a
            // new one.
            mfrmFileStore.utxtFolderPath.ReadOnly = (loStore != null);
            mfrmFileStore.uchkDefaultFileStore.Checked = (loStore != null) && loStore.IsDefaultFileStore;
            mfrmFileStore.uchkCreateSubFolders.Checked = (loStore != null) && loStore.AutoCreateSubDirectories;
            mfrmFileStore.uchkReadOnly.Checked = (loStore != null) && loStore.IsReadonly;
            mfrmFileStore.uneFiles.Value = (loStore != null) ? loStore.AutoCreateDirectoryThreshold : 0;
        }

        protected override int SaveItem()
        {
            if (!IsFilled(mfrmFileStore.utxtFileStoreName.Text, "File Store Name") || !IsFilled(mfrmFileStore.utxtFolderPath.Text, "Folder Path"))
            {
                return 0;
            }

            // A null store from either call ends the save with 0 and nothing written.
            idms20.CFileStore loStore = (miItemID > 0) ? moSDKWrapper.GetFileStore(miItemID) : moSDKWrapper.CreateNewFileStore(mfrmFileStore.utxtFolderPath.Text);
            if (loStore == null)
            {
                return 0;
            }

            loStore.FileStoreName = mfrmFileStore.utxtFileStoreName.Text;
            loStore.IsDefaultFileStore = mfrmFileStore.uchkDefaultFileStore.Checked;
            loStore.AutoCreateSubDirectories = mfrmFileStore.uchkCreateSubFolders.Checked;
            // The numeric editor's Value goes through Convert.ToInt32, which turns a null Value
            // into 0.
            loStore.AutoCreateDirectoryThreshold = Convert.ToInt32(mfrmFileStore.uneFiles.Value);

            return moSDKWrapper.SaveFileStore(loStore);
        }
    }
}
