using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass for managing file stores, their directories and their files.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("67310A5B-A717-4679-A348-44B3AE6BCDD3")]
    public class CFileStoreManagerClass : _CFileStoreManager, CFileStoreManager
    {
        // Methods

        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CFiles BulkRetriveFiles([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CFileStores BulkRetriveFileStore([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CDirectories BulkRetriveDirectories([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        /// <summary>
        /// Looks up a single store by its numeric ID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CFileStore RetriveFileStore([In] int plFileStoreID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809352)]
        public virtual extern CDirectory RetriveDirectory([In] int plStorageLocationID);
        /// <summary>
        /// Takes the target store through its _IEntity interface, so a CFileStoreClass can be
        /// passed directly; the file comes back as the return value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809353), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CFile MoveFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poFilestore);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809354)]
        public virtual extern bool DeleteFileStore([In, MarshalAs(UnmanagedType.Interface)] _IEntity poFilestore, [MarshalAs(UnmanagedType.BStr), In] string psReason);
        /// <summary>
        /// Returns an int from the native side, not a bool, so check it rather than assuming
        /// success.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809355)]
        public virtual extern int SaveFileStore([In, MarshalAs(UnmanagedType.Interface)] CFileStore poFilestore);
        [DispId(1610809600)]
        public virtual extern object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
