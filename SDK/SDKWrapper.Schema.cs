namespace RENRATO.DMS.SDK
{
    using idms20;
    using System.Collections.Generic;

    /// <summary>
    /// The entity schema of the current database as the SDK's callers read it: the entities, the
    /// document types and stack types, and the types that have required fields.
    /// </summary>
    public partial class SDKWrapper
    {
        #region Properties

        /// <summary>
        /// The entities of the current (user) database, null while none is open
        /// </summary>
        public CDBEntityList UserDefinedEntities
        {
            get { return (this.moDB == null) ? null : this.moDB.Schema.Entities; }
        }

        /// <summary>
        /// Display names of the entities of the master and the current database, by type code
        /// </summary>
        public Dictionary<int, string> EntityDisplayNameList
        {
            get { return this.moEntityDisplayNameList; }
        }

        /// <summary>
        /// Names of the document types of the current database, by entity type code
        /// </summary>
        public Dictionary<int, string> DocTypeEntityList
        {
            get { return this.moDocTypeEntityList; }
        }

        /// <summary>
        /// Names of the stack types of the current database, by entity type code
        /// </summary>
        public Dictionary<int, string> StackEntityList
        {
            get { return this.moStackEntityList; }
        }

        /// <summary>
        /// Type codes of the document and stack types that have a required field
        /// </summary>
        public List<int> EntitiesWithRequiredFields
        {
            get { return this.moEntitiesWithRequiredFields; }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Fills the document type, stack type and required field lists of the current database
        /// </summary>
        private void LoadDBSchemaLists()
        {
            this.FillDocTypeEntityList();
            this.FillStackEntityList();
            this.RefreshRequiredFieldEntityList();
        }

        #endregion
    }
}
