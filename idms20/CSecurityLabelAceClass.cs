using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper for a security label entry; it must be bound to its label before it is
    /// persisted.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("83EDB294-B525-4AEA-A834-828D0C9EB312")]
    public class CSecurityLabelAceClass : _CSecurityLabelAce, CSecurityLabelAce, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// Has a fixed DISPID so late-bound callers reach it; pass the owning label entity before
        /// Insert or Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
        public virtual extern void BindToSecurityLabel([In, MarshalAs(UnmanagedType.Interface)] _IEntity poSecurityLabel);

        /// <summary>
        /// With the default true the entry validates before it is written; false skips validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// The arguments object is passed by reference, so the COM side may change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Returns an int; treat any nonzero value as dirty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        /// <summary>
        /// Takes the context by reference to match the type library's put signature.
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
    }
#endif
}
