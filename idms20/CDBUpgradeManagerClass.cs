namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// Upgrades the data and master databases through the COM object.
    /// </summary>
    [ComImport, TypeLibType((short) 2), ClassInterface((short) 0), Guid("01B4AD17-AEDD-4A00-849E-3EC4C7B90380")]
    public class CDBUpgradeManagerClass : _CDBUpgradeManager, CDBUpgradeManager
    {
        /// <summary>
        /// Upgrading the data database needs a session context as well as the connector; the result
        /// is a string.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string UpgradeDataDB([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poDataDBConnector, [In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);
        /// <summary>
        /// Upgrading the master database needs only the master connector.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string UpgradeMasterDB([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poMasterDBConnector);
    }
#endif
}
