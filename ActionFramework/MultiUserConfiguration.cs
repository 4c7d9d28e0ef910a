/*
 * Converts a database's storage folders to shared network (UNC) paths and then marks the database
 * as multi-user. Configure drives the whole run. It builds the folder list, then checks each
 * folder: whether it exists, whether it is already a UNC path, whether it has a share, and whether
 * that share can be written to. If manual configuration was requested or any check fails, a wizard
 * edits the list before ProcessFolders repoints each local folder through the SDK wrapper. The
 * folder list is state shared across these steps: CompileFolderListTobeConverted fills it, the
 * verify loop annotates it, the wizard may change it, and ProcessFolders consumes it.
 */
using RENRATO.DMS.Globals;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using idms20;


namespace RENRATO.DMS.ActionFramework {
    /// <summary>
    /// Runs one multi-user conversion per Configure call, showing progress in its own form, which
    /// is created once in the constructor and reused.
    /// </summary>
    public class MultiUserConfig {
        private SDK.SDKWrapper moSDKWrapper;
        private frmMultiUserConfiguration mfrmMultiUserProgress;
        private bool mbPerformManualConfiguration;
        /// <summary>
        /// Entries with FolderID 0 stand for the database location itself; all others carry a file
        /// store OID.
        /// </summary>
        private List<MultiUserFolderInfo> moFolderList;

        public MultiUserConfig(SDK.SDKWrapper poSDKWrapper, bool pbManualConfiguration) {
            this.moSDKWrapper = poSDKWrapper;
            this.mbPerformManualConfiguration = pbManualConfiguration;
            this.mfrmMultiUserProgress = new frmMultiUserConfiguration();
        }
        
        /// <summary>
        /// Returns true only when every step completes; returns false if the wizard is cancelled or
        /// an exception is caught.
        /// </summary>
        public bool Configure() {
            try
            {
                // Starts from the caller's manual flag, and any failed folder check later forces
                // it to true so the wizard always runs when something needs fixing.
                bool bLaunchWizard = this.mbPerformManualConfiguration;

                this.mfrmMultiUserProgress.Show(Desktop.MainForm);

                // The Close button stays disabled while the work runs; the finally block
                // re-enables it on every exit path, including cancel and errors.
                mfrmMultiUserProgress.ubtnClose.Enabled = false;
                // The work runs on the UI thread, so DoEvents is what lets the progress form
                // repaint between steps.
                Application.DoEvents();
                this.mfrmMultiUserProgress.ulblStatus.Text = "Compiling list of folders...";
                this.mfrmMultiUserProgress.utxtLog.Text += "Compiling list of folders to be configured...";
                this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                Application.DoEvents();

                this.CompileFolderListTobeConverted();

                // Each folder advances the bar once during verification and once in
                // ProcessFolders, so 3 folders give a maximum of 6.
                this.mfrmMultiUserProgress.upbStatus.Maximum = moFolderList.Count * 2;

                foreach (MultiUserFolderInfo oFolder1 in this.moFolderList)
                {
                    this.mfrmMultiUserProgress.utxtLog.Text += oFolder1.CurrentFolderPath;
                    this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                }

                this.mfrmMultiUserProgress.ulblStatus.Text = "Verifying folders...";
                this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                this.mfrmMultiUserProgress.utxtLog.Text += "Verifying folders...";
                this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                Application.DoEvents();

                for (int i = 0; i < moFolderList.Count; i++)
                {
                    MultiUserFolderInfo oFolder = this.moFolderList[i];
                    this.mfrmMultiUserProgress.upbStatus.Value += 1;
                    Application.DoEvents();

                    string sFolderPath = oFolder.CurrentFolderPath;
                    this.mfrmMultiUserProgress.utxtLog.Text += "Folder: " + sFolderPath;
                    this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;

                    this.mfrmMultiUserProgress.utxtLog.Text += "Exists: ";

                    if (Directory.Exists(sFolderPath) == false)
                    {
                        this.mfrmMultiUserProgress.utxtLog.Text += "NO";
                        this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                        oFolder.AlreadyConfigured = false;
                        // Each changed entry is written back into the list, which is required for
                        // the change to persist if MultiUserFolderInfo is a value type.
                        moFolderList[i] = oFolder;
                        bLaunchWizard = true;
                        continue;
                    }

                    this.mfrmMultiUserProgress.utxtLog.Text += "YES";
                    this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;

                    // A path already starting with \\ needs no conversion, so its new path is set
                    // to the current one and ProcessFolders will skip it.
                    if (sFolderPath.StartsWith(@"\\") == true)
                    {
                        this.mfrmMultiUserProgress.utxtLog.Text += "Already configured.";
                        this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                        oFolder.AlreadyConfigured = true;
                        oFolder.NewFolderPath = sFolderPath;
                        this.moFolderList[i] = oFolder;
                        continue;
                    }

                    this.mfrmMultiUserProgress.utxtLog.Text += "Network Path: ";

                    // GetUNCPath returns an empty string when the folder has no usable share,
                    // which is the only case handled as Not Shared.
                    string sNetworkPath = this.GetUNCPath(sFolderPath);

                    if (string.IsNullOrEmpty(sNetworkPath) == true)
                    {
                        this.mfrmMultiUserProgress.utxtLog.Text += "Not Shared";
                        this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                        oFolder.AlreadyConfigured = false;
                        this.moFolderList[i] = oFolder;
                        bLaunchWizard = true;
                        continue;
                    }

                    // The write probe runs against the UNC path rather than the local one, so both
                    // share and folder permissions are exercised.
                    if (this.IsFolderWritable(sNetworkPath) == false)
                    {
                        this.mfrmMultiUserProgress.utxtLog.Text += "Share permissions or folder permissions required";
                        this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                        oFolder.AlreadyConfigured = false;
                        this.moFolderList[i] = oFolder;
                        bLaunchWizard = true;
                        continue;
                    }

                    // A folder that passes every check is still marked not configured, with its
                    // UNC path staged as the new path for ProcessFolders.
                    oFolder.AlreadyConfigured = false;
                    oFolder.NewFolderPath = sNetworkPath;
                    this.moFolderList[i] = oFolder;
                    this.mfrmMultiUserProgress.utxtLog.Text += sNetworkPath;
                    this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                }

                if (bLaunchWizard == true)
                {
                    // The list is passed by ref, so whatever the wizard leaves in the field is
                    // what ProcessFolders acts on.
                    frmMultiUserWizard oWizard = new frmMultiUserWizard(ref this.moFolderList);

                    // Cancelling here returns before any path or database attribute has been
                    // changed.
                    if (oWizard.ShowDialog(this.mfrmMultiUserProgress) == DialogResult.Cancel)
                    {
                        this.mfrmMultiUserProgress.ulblStatus.Text = "Configuration cancelled.";
                        this.mfrmMultiUserProgress.utxtLog.Text += "Configuration cancelled.";
                        return false;
                    }
                }

                this.mfrmMultiUserProgress.ulblStatus.Text = "Processing folders...";
                this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                this.mfrmMultiUserProgress.utxtLog.Text += "Processing folders...";
                this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                Application.DoEvents();

                this.ProcessFolders(this.moFolderList);

                // Compares the database GUIDs case-insensitively. When the open database is the
                // master database, the multi-user bit is set and saved on the master connector
                // through SaveMasterDB; otherwise it is set and saved on the current connector.
                if (string.Compare(moSDKWrapper.DB.DBConnector.DBGUID, this.moSDKWrapper.SessionContext.MasterDB.DBGUID, true) == 0)
                {
                    CDBConnector oMasterDB = this.moSDKWrapper.SessionContext.MasterDB.DBConnector;
                    oMasterDB.SetDBAttributeBit = DBAttributeMaskEnum.DBAttMask_MultiUser;
                    this.moSDKWrapper.SaveMasterDB(oMasterDB);
                }
                else
                {
                    this.moSDKWrapper.DB.DBConnector.SetDBAttributeBit = DBAttributeMaskEnum.DBAttMask_MultiUser;
                    this.moSDKWrapper.SaveDB(this.moSDKWrapper.DB.DBConnector);
                }

                this.mfrmMultiUserProgress.ulblStatus.Text = "Configuration completed.";
                this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;
                this.mfrmMultiUserProgress.utxtLog.Text += "Configuration completed successfully.";

                return true;
            }
            catch (lanromexException doqex)
            {
                ErrorDisplay.ShowError(doqex);
                return false;
            }
            catch (Exception ex)
            {
                lanromexException doqex = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                return false;
            }
            finally
            {
                mfrmMultiUserProgress.ubtnClose.Enabled = true;
            }
        }

        /// <summary>
        /// Clears and rebuilds the list on every call, so repeated runs never carry over stale
        /// entries. The database location is added only for FileStd databases, followed by one
        /// entry per file store in the order the store collection returns them.
        /// </summary>
        private void CompileFolderListTobeConverted() {
            if (this.moFolderList == null) {
                this.moFolderList = new List<MultiUserFolderInfo>();
            }

            this.moFolderList.Clear();

            if (moSDKWrapper.DB.DBConnector.DBType == DBTypeEnum.FileStd) {
                MultiUserFolderInfo oFolder = new MultiUserFolderInfo();
                oFolder.FolderID = 0;
                oFolder.CurrentFolderPath = moSDKWrapper.DB.DBConnector.DBLocation;
                this.moFolderList.Add(oFolder);
            }

            CFileStores oFileStores = this.moSDKWrapper.GetFileStores();

            for (int i = 0; i < oFileStores.Count; i++) {
                CFileStore oFileStore = oFileStores.Item(i);
                MultiUserFolderInfo oFolder = new MultiUserFolderInfo();
                oFolder.FolderID = oFileStore.OID;
                oFolder.CurrentFolderPath = oFileStore.StorageLocation.Path;
                this.moFolderList.Add(oFolder);
            }
        }

        private void ChangeDBPath(int piDBID, string psNewPath) {
            moSDKWrapper.ChangeDBLocation(piDBID, psNewPath, true);
        }

        private void ChangeFolderPath(int piFileStoreID, string psNewPath) {
            this.moSDKWrapper.ChangeFileStorePath(piFileStoreID, psNewPath);
        }

        /// <summary>
        /// Iterates the moFolderList field and skips every entry whose current path already starts
        /// with \\. Folder ID 0 moves the database location; any other ID moves that file store.
        /// </summary>
        private void ProcessFolders(List<MultiUserFolderInfo> poFolderList) {
            for (int i = 0; i < moFolderList.Count; i++) {
                MultiUserFolderInfo oFolder = this.moFolderList[i];
                this.mfrmMultiUserProgress.upbStatus.Value += 1;
                Application.DoEvents();

                if (oFolder.CurrentFolderPath.StartsWith(@"\\") == false) {
                    if (oFolder.FolderID == 0) {
                        this.mfrmMultiUserProgress.utxtLog.Text += "Converting " + oFolder.CurrentFolderPath + " to " + oFolder.NewFolderPath;
                        this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;

                        ChangeDBPath(this.moSDKWrapper.DB.DBConnector.OID, oFolder.NewFolderPath);

                        // When the converted database is also the master database, the master
                        // connector's stored location is updated as well, so both records point at
                        // the new path.
                        if (string.Compare(moSDKWrapper.DB.DBConnector.DBGUID, this.moSDKWrapper.SessionContext.MasterDB.DBGUID, true) == 0)
                        {
                            CDBConnector oMasterDB = this.moSDKWrapper.SessionContext.MasterDB.DBConnector;
                            oMasterDB.DBLocation = oFolder.NewFolderPath;
                            oMasterDB.SetDBAttributeBit = DBAttributeMaskEnum.DBAttMask_MultiUser;
                            this.moSDKWrapper.SaveMasterDB(oMasterDB);
                        }
                    }
                    else {
                        this.mfrmMultiUserProgress.utxtLog.Text += "Converting " + oFolder.CurrentFolderPath + " to " + oFolder.NewFolderPath;
                        this.mfrmMultiUserProgress.utxtLog.Text += Environment.NewLine;

                        ChangeFolderPath(oFolder.FolderID, oFolder.NewFolderPath);
                    }
                }
            }

            // After all folders are handled, a MultiUserEnabled entry is recorded in the database
            // cache.
            this.moSDKWrapper.SetDBCacheValue("MultiUserEnabled", "0", String.Empty, "1");
        }

        /// <summary>
        /// Paths that already start with \\ are returned unchanged. A local path is looked up as a
        /// share, and if the share type is Special the result is empty. Any result that does not
        /// begin with \\ is also turned into an empty string, so callers only need to test for
        /// empty.
        /// </summary>
        private string GetUNCPath(string psLocalPath) {
            string sNetworkPath = psLocalPath;

            if (psLocalPath.StartsWith(@"\\") == false) {
                NetworkShare oShare = NetworkShareCollection.PathToShare(psLocalPath);
                if (oShare.ShareType == NetworkShare.Types.Special) {
                    sNetworkPath = string.Empty;
                }
                else {
                    sNetworkPath = NetworkShareCollection.PathToUnc(psLocalPath);
                }
                
                if (sNetworkPath.StartsWith(@"\\") == false) {
                    sNetworkPath = string.Empty;
                }
            }

            return sNetworkPath;
        }

        /// <summary>
        /// Probes writability by creating test.tmp in the folder, which overwrites any existing
        /// file of that name, then closing and deleting it. Only security and access-denied
        /// exceptions produce false. Other failures, such as IOException, propagate to Configure's
        /// general catch, which ends the run with false.
        /// </summary>
        private bool IsFolderWritable(string psFolderPath) {
            string sFilePath = psFolderPath + @"\test.tmp";

            FileStream oFS = null;

            try
            {
                oFS = new FileStream(sFilePath, FileMode.Create, FileAccess.ReadWrite);
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            try
            {
                oFS.Close();
                File.Delete(sFilePath);
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Button set options with explicit values 1, 3 and 4, so any code that stores these values or
    /// compares them as integers depends on those numbers.
    /// </summary>
    public enum ActionConfirmButtons
    {
        OKCancel = 1,
        YesNoCancel = 3,
        YesNo = 4,
    }
}
