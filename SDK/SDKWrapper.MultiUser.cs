namespace RENRATO.DMS.SDK
{
    using System.Runtime.InteropServices;
    using idms20;

    /// <summary>
    /// What the multi-user setup calls: moving the database and its file stores to network paths
    /// and saving the master database's entry.
    /// </summary>
    public partial class SDKWrapper
    {
        #region Multi-user

        /// <summary>All file stores of the current database.</summary>
        public CFileStores GetFileStores()
        {
            return this.GetFileStores(null);
        }

        /// <summary>
        /// Saves the master database's own connector (its location and attribute bits); gives its
        /// ID (0 on error).
        /// </summary>
        public int SaveMasterDB(CDBConnector poDBConnector)
        {
            try
            {
                return this.moDBMgr.SaveMasterDBConnector(this.moSessionContext, poDBConnector);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return 0;
            }
        }

        /// <summary>
        /// Points the database's list entry at a new folder (the same files reached through
        /// another path). With pbUpdateOpenDB the open database's connector takes the new
        /// location too when it is that database, so a later save of it keeps the change.
        /// </summary>
        public void ChangeDBLocation(int piDBID, string psNewLocation, bool pbUpdateOpenDB)
        {
            CDBConnector oConnector = this.GetDBConnector(piDBID);

            oConnector.DBLocation = psNewLocation;
            this.SaveDB(oConnector);

            if (pbUpdateOpenDB && this.moDB != null && this.moDB.DBConnector.OID == piDBID)
            {
                this.moDB.DBConnector.DBLocation = psNewLocation;
            }
        }

        /// <summary>Points a file store at a new folder and saves it.</summary>
        public void ChangeFileStorePath(int piFileStoreID, string psNewPath)
        {
            try
            {
                CFileStore oFileStore = this.GetFileStore(piFileStoreID);
                if (oFileStore == null) return;

                oFileStore.CreateDirectory(null, psNewPath);
                this.SaveFileStore(oFileStore);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
            }
        }

        #endregion
    }
}
