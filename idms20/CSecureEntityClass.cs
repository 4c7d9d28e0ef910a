using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper for a secured entity; all members forward to the COM object, so
    /// signatures must stay in type-library order.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("406551A9-2388-43A0-9456-B535A7EF59A6")]
    public class CSecureEntityClass : _CSecureEntity, CSecureEntity, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// With the default true the object validates before it is stored; false skips that check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// The arguments object is passed by reference and may be filled or replaced by the COM
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Returns an int, not a bool; any nonzero value means the object has unsaved changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        /// <summary>
        /// Takes the context by reference to match the property-put signature.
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
