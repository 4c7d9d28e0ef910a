namespace RENRATO.DMS.SDK
{
    using System.Collections.Generic;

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
