namespace RENRATO.DMS.SDK
{
    using System.Collections.Generic;
    using idms20;
    using RENRATO.DMS.Globals;

    public partial class SDKWrapper
    {
        #region Properties

        /// <summary>
        /// The entities of the open database's schema; null when no database is open.
        /// </summary>
        public CDBEntityList UserDefinedEntities
        {
            get
            {
                CDBSchemaManager loMngr = this.GetSchemaManager(EntitySchemaType.UserDefined);
                return loMngr == null ? null : loMngr.Entities;
            }
        }

        /// <summary>
        /// The entity type codes of the open database's types that have required fields.
        /// </summary>
        public List<int> EntitiesWithRequiredFields
        {
            get { return this.moEntitiesWithRequiredFields; }
        }

        /// <summary>
        /// The stack types of the open database: name by entity type code.
        /// </summary>
        public Dictionary<int, string> StackEntityList
        {
            get { return this.moStackEntityList; }
        }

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
