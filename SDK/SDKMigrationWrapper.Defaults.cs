using System;

namespace RENRATO.DMS.SDK
{
    public partial class SDKMigrationWrapper
    {
        #region Private Methods

        /// <summary>
        /// Applies the default values to a database that MigrateDB (with pbSetDefaultValues) or
        /// ImportMasterDBTablesForLiveDisc has just filled. No caller shows which values these
        /// are, so the copied data is left as it is.
        /// </summary>
        /// <param name="psConnString">db connection string of the new database</param>
        private void SetDefaultDBValues(string psConnString)
        {
        }

        #endregion
    }
}
