namespace idms20
{
    using ADODB;
    using dmsHelper;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// This one object serves as the database wrapper and also as the IPersistContext handed to
    /// entity Init and Load calls.
    /// </summary>
    [Guid("83AF9D1A-7421-4C51-953C-589D7B058CE4"), TypeLibType((short) 2), ClassInterface((short) 0), ComImport]
    public class CDBClass : _CDB, CDB, _IDB, IPersistContext
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001a)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CheckDBVersion();
        [DispId(0x6003001b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Compact();
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Mount([In, MarshalAs(UnmanagedType.Interface)] _IDBConnector poConnector, [In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001d)]
        public virtual extern void Unmount();
        /// <summary>
        /// The public method and the explicit _IDB version below map to the same COM call, and only
        /// the public one carries a DispId for late binding.
        /// </summary>
        [DispId(0x60030020), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsFeatureEnabled([In] FeatureTypeEnum peFeature);
        /// <summary>
        /// Returns an int rather than a bool, so treat any nonzero value as the result the COM side
        /// reports.
        /// </summary>
        [DispId(0x60030021), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int IsEventAudited([In, MarshalAs(UnmanagedType.BStr)] string psEventCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Open();
        /// <summary>
        /// This is an explicit _IDB implementation that is reachable only through an _IDB
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool _IDB.IsFeatureEnabled([In] FeatureTypeEnum peFeature);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int _IDB.IsEventAudited([In, MarshalAs(UnmanagedType.BStr)] string psEventCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        /// <summary>
        /// Returns an ADODB Recordset, which is a COM object, so its lifetime and closing are the
        /// caller's responsibility.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Recordset Execute([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ExecuteNonQuery([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        /// <summary>
        /// The result comes back as a BSTR, and psDefaultValue is supplied alongside the query for
        /// the case where there is no value to return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteScalar([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery, [In, MarshalAs(UnmanagedType.BStr)] string psDefaultValue);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_UserID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_UserName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_PrincipalType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_PrimaryGroupID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PrimaryGroupName();
        /// <summary>
        /// BeginTrans is matched with EndTrans, whose TransactionEnum argument selects how the
        /// transaction is finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginTrans();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndTrans([In] TransactionEnum peTransState);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDBAdaptor Adaptor();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_UserAuditID();
        /// <summary>
        /// The blob is passed by ref as IDispatch, so the COM side may replace the caller's object,
        /// and peBlobType describes how to treat it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveBlob([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
        /// <summary>
        /// The result is delivered through the ref blob argument rather than a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RetriveBlob([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
        [DispId(1610809600)]
        public virtual extern CDBConnector DBConnector { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern string GUID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern CDBSchemaManager Schema { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        public virtual extern DBStateEnum State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
