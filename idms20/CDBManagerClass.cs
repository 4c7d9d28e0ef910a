namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using dmsHelper;

#if !IDMS20_ENGINE
    /// <summary>
    /// Manager for database connectors; ComImport creates the registered COM object by its GUID.
    /// </summary>
    [ComImport, Guid("846083BC-B564-43F3-B1B1-7056A08C1E8C"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class CDBManagerClass : _CDBManager, CDBManager
    {
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDBConnectors BulkRetriveDBConnector([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        /// <summary>
        /// The connector is passed through the generic _IEntity interface together with a reason
        /// string.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteConnector([In, MarshalAs(UnmanagedType.Interface)] _IEntity poConnector, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        /// <summary>
        /// Saving the master connector needs the session context, unlike SaveConnector.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveMasterDBConnector([In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx, [In, MarshalAs(UnmanagedType.Interface)] CDBConnector poConnector);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveConnector([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poConnector);
        /// <summary>
        /// Retrieves a connector by its integer ID.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDBConnector Retrive([In] int plDBConnectorID);
        [DispId(1610809600)]
        public virtual extern CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
