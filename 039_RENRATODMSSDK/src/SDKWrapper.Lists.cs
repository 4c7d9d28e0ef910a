namespace RENRATO.DMS.SDK
{
    using System.Collections.Generic;
    using idms20;
    using RENRATO.DMS.Globals;

    public partial class SDKWrapper
    {
        #region Properties

        /// <summary>
        /// The users' names by user ID.
        /// </summary>
        public Dictionary<int, string> UserNameList
        {
            get { return this.moUserNameList; }
        }

        #endregion
    }
}
