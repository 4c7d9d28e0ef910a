namespace idms20
{
    using ADODB;
    using dmsHelper;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM wrapper for writing storage locations; it also acts as a persist context, exposing
    /// connection, transaction and user members.
    /// </summary>
    [Guid("00E52EEF-4B0F-4BDF-95AA-7BF8300C0B23"), ComImport, TypeLibType((short) 2), ClassInterface((short) 0)]
    public class CLocationDXSWriterClass : _CLocationDXSWriter, CLocationDXSWriter, dmsHelper.IPersistContext
    {
        /// <summary>
        /// Mount binds the writer to a service ticket; call it before Save and pair it with
        /// Unmount.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Mount([In, MarshalAs(UnmanagedType.BStr)] string psServiceTicket);
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Recordset Execute([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ExecuteNonQuery([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteScalar([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, MarshalAs(UnmanagedType.BStr)] string psDefaultValue);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_PrimaryGroupID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_PrimaryGroupName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_PrincipalType();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UserAuditID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UserID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_UserName();
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poDBConnector);
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unmount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginTrans();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [return: MarshalAs(UnmanagedType.Interface)][MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IDBAdaptor Adaptor();
        /// <summary>
        /// Closes a transaction opened by BeginTrans; the enum value decides the outcome, so every
        /// BeginTrans needs a matching EndTrans.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EndTrans([In] TransactionEnum peTransState);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Open();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RetriveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
    }
#endif
}
