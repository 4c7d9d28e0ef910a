namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// ClassInterface 0 means no class interface is generated, so callers reach members only
    /// through the listed interfaces. TypeLibType 2 marks the coclass as creatable. ComImport makes
    /// every extern member a COM call the runtime forwards, so these declarations carry no managed
    /// body.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), ComImport, Guid("50D26456-A627-40F8-877A-B64C6E1244EB")]
    public class CCommentClass : _CComment, CComment, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// DispId pins the dispatch number that late-bound callers use. Changing it breaks
        /// IDispatch lookups even when the name stays the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern void BindToEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        /// <summary>
        /// Passed by ref in and out, so the COM side may replace the arguments object the caller
        /// holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern string Comment { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern _ISecurityPrincipal CommentBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
