using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper for the service that saves, retrieves, deletes and runs queries.
    /// </summary>
    [TypeLibType((short) 2), ClassInterface((short) 0), ComImport, Guid("7B88B2A9-F247-4F0E-9F59-85487BF483F4")]
    public class CQueryManagerClass : _CQueryManager, CQueryManager
    {
        /// <summary>
        /// Saves a query list item and returns an int result from the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090002)]
        public virtual extern int SaveQuery([In, MarshalAs(UnmanagedType.Interface)] CQueryListItem poQueryList);
        /// <summary>
        /// The method name is spelled as it is in the COM interface; renaming it breaks the
        /// binding.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090004)]
        public virtual extern CQueryList BulkRetriveQueries([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090005)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CQueryListItem RetriveQuery([In] int plQueryID);
        /// <summary>
        /// Returns a bare IUnknown, so the caller must cast it to the expected result type, such as
        /// an ADODB recordset.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090006)]
        public virtual extern object ExecuteQuery([In, MarshalAs(UnmanagedType.Interface)] CQuery poQuery);
        /// <summary>
        /// Returns a single value as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090007)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ExecuteScalarQuery([In, MarshalAs(UnmanagedType.Interface)] CQuery poQuery);
        /// <summary>
        /// Takes any _IEntity together with a reason string, and returns whether the delete
        /// succeeded.
        /// </summary>
        [DispId(0x60090003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DeleteQuery([In, MarshalAs(UnmanagedType.Interface)] _IEntity poQueryList, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(1610809600)]
        public virtual extern object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
