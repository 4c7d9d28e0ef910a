namespace RENRATO.DMS.SDK
{
    using idms20;

    public partial class SDKWrapper
    {
        #region Properties

        /// <summary>
        /// The current (user) database, null while none is open. Its callers read IsReadonly and
        /// DBConnector.
        /// </summary>
        public CDB DB
        {
            get { return this.moDB; }
        }

        #endregion
    }
}
