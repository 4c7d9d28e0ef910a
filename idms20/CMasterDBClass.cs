namespace idms20
{
    using ADODB;
    using dmsHelper;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM wrapper for the master database; it implements _IDB both explicitly and publicly,
    /// sharing one component implementation.
    /// </summary>
    [Guid("2F4E1807-04EC-4D45-8193-9D8F2C047816"), TypeLibType((short) 2), ClassInterface((short) 0), ComImport]
    public class CMasterDBClass : _CMasterDB, CMasterDB, _IDB, dmsHelper.IPersistContext
    {
        /// <summary>
        /// Explicit _IDB implementation; it is reached only through an _IDB reference, while the
        /// public IsEventAudited serves class-typed callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int _IDB.IsEventAudited([In, MarshalAs(UnmanagedType.BStr)] string psEventCode);
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckDBVersion();
        /// <summary>
        /// Mount needs both a connector and a session context; call it before queries and pair it
        /// with Unmount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030016)]
        public virtual extern void Mount([In, MarshalAs(UnmanagedType.Interface)] _IDBConnector poConnector, [In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);
        [DispId(0x60030017), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unmount();
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IsEventAudited([In, MarshalAs(UnmanagedType.BStr)] string psEventCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginTrans();
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDBAdaptor Adaptor();
        /// <summary>
        /// Ends a transaction begun by BeginTrans; the enum value selects the outcome, so calls
        /// must be paired.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndTrans([In] TransactionEnum peTransState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsFeatureEnabled([In] FeatureTypeEnum peFeature);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Open();
        /// <summary>
        /// The blob is passed by reference as IDispatch; the component fills or replaces it
        /// according to the blob type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RetriveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recordset Execute([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        /// <summary>
        /// The default value is returned when the query yields no value, so callers can avoid null
        /// checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteScalar([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, MarshalAs(UnmanagedType.BStr)] string psDefaultValue);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_PrimaryGroupID();
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_PrimaryGroupName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_PrincipalType();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UserAuditID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UserID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_UserName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ExecuteNonQuery([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
        [DispId(1610809600)]
        public virtual extern CDBConnector DBConnector { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern string DBGUID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern CDBSchemaManager Schema { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
