using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper for a role privilege; the runtime creates the underlying COM object, and
    /// every member forwards to it through the interfaces listed, so member order and signatures
    /// must match the type library.
    /// </summary>
    [ComImport, Guid("57646B7D-1D08-4653-A878-DBC6E342305B"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CRolePrivilegeClass : _CRolePrivilege, CRolePrivilege, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// With the default true the object is validated before it is written; pass false only when
        /// Validate has already been called.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// The arguments object is passed by reference, so the COM side may replace or fill it
        /// while loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface), Out] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Returned as an int rather than bool, so treat any nonzero value as changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        /// <summary>
        /// Takes the context by reference, matching the type library's property-put signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern dmsHelper.ObjectStatus get_Status();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern int PrivilegeID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern PrivilegeLevelEnum PrivilegeLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        public virtual extern int RoleID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
