namespace RENRATO.DMS.SDK
{
    using idms20;

    public partial class SDKWrapper
    {
        #region Properties

        /// <summary>
        /// The current (user) database, null while none is open. Its callers read IsReadonly and
        /// DBConnector. Setting it points the database level managers at the database.
        /// </summary>
        public CDB DB
        {
            get { return this.moDB; }
            set { this.SetCurrentDB(value); }
        }

        #endregion
    }
}
