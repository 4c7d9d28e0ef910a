namespace RENRATO.DMS.SDK
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using idms20;

    public partial class SDKWrapper
    {
        #region Properties

        /// <summary>
        /// The display name of each entity of the open database, by entity type code. Its callers
        /// read it by code.
        /// </summary>
        public Dictionary<int, string> EntityDisplayNameList
        {
            get { return this.moEntityDisplayNameList; }
        }

        #endregion

        #region Database List Methods

        /// <summary>
        /// The databases in the master database's list that match the query; all of them when the
        /// query is null. Null when the call fails.
        /// </summary>
        public CDBConnectors GetDBList(CQuery poQuery)
        {
            try
            {
                return this.moDBMgr.BulkRetriveDBConnector((dmsHelper.IQuery)poQuery);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// The connector of one database of the list, by its ID; null when the call fails.
        /// </summary>
        public CDBConnector GetDBConnector(int piDBConnectorID)
        {
            try
            {
                return this.moDBMgr.Retrive(piDBConnectorID);
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        #endregion
    }
}
