namespace RENRATO.DMS.SDK
{
    using System.Collections.Generic;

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
    }
}
