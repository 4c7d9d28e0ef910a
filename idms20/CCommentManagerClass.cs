namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    [ClassInterface((short) 0), ComImport, TypeLibType((short) 2), Guid("C020D561-6DEA-45AB-B8F6-B4A055A1DECC")]
    public class CCommentManagerClass : _CCommentManager, CCommentManager
    {
        /// <summary>
        /// Returns a bool result instead of throwing, so callers must check the result themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern bool Delete([In, MarshalAs(UnmanagedType.Interface)] _IEntity poComment);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CComments BulkRetrive([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CComment Retrive([In] int plCommentID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern int Save([In, MarshalAs(UnmanagedType.Interface)] CComment poComment);
        [DispId(1610809600)]
        public virtual extern object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
