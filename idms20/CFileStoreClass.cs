using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass for a file store; it also takes part in the persistence interfaces, so Insert,
    /// Update and Delete act on its stored record.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1816EDF8-B84A-45B3-A9A2-CEF63369B85D"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CFileStoreClass : _CFileStore, CFileStore, dmsHelper.IPersist, _IEntity
    {
        // Methods

        [DispId(1610809371), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Mount();
        /// <summary>
        /// Mount and Unmount report failure by returning false, not by throwing, so check the
        /// result.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Unmount();
        /// <summary>
        /// poParentDirectory sets where the new directory goes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809375)]
        public virtual extern CDirectory CreateDirectory([In, MarshalAs(UnmanagedType.Interface)] CDirectory poParentDirectory, [MarshalAs(UnmanagedType.BStr), In] string psDirectoryName);
        [DispId(1610809376), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RenameDirectory([MarshalAs(UnmanagedType.BStr), In] string psOldName, [MarshalAs(UnmanagedType.BStr), In] string psNewName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809377)]
        public virtual extern bool RenameFile([MarshalAs(UnmanagedType.BStr), In] string psOldName, [In, MarshalAs(UnmanagedType.BStr)] string psNewName);
        [DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DeleteFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);
        [DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DeleteDirectory([In, MarshalAs(UnmanagedType.Interface)] CDirectory poDirectory);
        [DispId(1610809380), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FileExists([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);
        /// <summary>
        /// psDstDirectory is optional and defaults to an empty string when the caller leaves it
        /// out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809381)]
        public virtual extern CFile PutFile([In, MarshalAs(UnmanagedType.Interface)] CImage poUnmanagedFile, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string psDstDirectory);
        [DispId(1610809382)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CImage GetFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);
        /// <summary>
        /// Optional with DefaultParameterValue(true): leaving the argument out means validation is
        /// on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface), Out] ref dmsHelper.IArguments poArgument);
        /// <summary>
        /// As with the field class, IsDirty comes back as an int, not a bool.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern int AutoCreateDirectoryThreshold { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern AutoCreateDirectoryTypeMaskEnum AutoCreateDirectoryTypeMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        public virtual extern bool AutoCreateSubDirectories { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        public virtual extern string FileStoreName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        public virtual extern bool IsDefaultFileStore { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809605)]
        public virtual extern bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809606)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809607)]
        public virtual extern CDirectory StorageLocation { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
