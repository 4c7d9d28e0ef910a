namespace RENRATO.DMS.SDK
{
    using System.Collections.Generic;
    using idms20;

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

        /// <summary>
        /// The permissions that can be granted on documents, with their display names.
        /// </summary>
        public Dictionary<PermissionEnum, string> DocumentPermissionList
        {
            get { return this.moDocumentPermissionList; }
        }

        /// <summary>
        /// The permissions that can be granted on items other than documents.
        /// </summary>
        public Dictionary<PermissionEnum, string> NonDocumentPermissionList
        {
            get { return this.moNonDocumentPermissionList; }
        }

        #endregion
    }
}
