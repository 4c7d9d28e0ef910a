using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using dmsHelper;

namespace idms20;

#if !IDMS20_ENGINE
/// <summary>
/// Runtime-callable wrapper for one COM security label entity; all behaviour lives in the COM
/// object.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[Guid("E9B0E59B-AA73-4362-BD21-6209D5541D27")]
public class CSecurityLabelClass : _CSecurityLabel, CSecurityLabel, IPersist, _IEntity
{
    /// <summary>
    /// Validation runs first by default; passing false skips it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Insert([In] bool pbValidate = true);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Update([In] bool pbValidate = true);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Delete();

    /// <summary>
    /// The arguments are passed by reference, so the COM side may replace the object the caller
    /// holds.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Load([In][Out][MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);

    /// <summary>
    /// Returns an int rather than a bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int get_IsDirty();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void ResetDirty();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IPersistContext get_PersistContext();
    /// <summary>
    /// The context is passed by reference, matching the COM signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_PersistContext([In][MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern string get_ID();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern ObjectStatus get_Status();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool Validate();
    extern int _IEntity.EntityID { get; }
    extern string _IEntity.EntityIDName { get; }
    extern int _IEntity.EntityTypeCode { get; }
    extern string _IEntity.EntityTypeName { get; }

    [DispId(1610809600)]
    public virtual extern DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610809601)]
    public virtual extern bool Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610809602)]
    public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809603)]
    public virtual extern LabelTypeEnum LabelType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610809604)]
    public virtual extern DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610809605)]
    public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809606)]
    public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610809607)]
    public virtual extern string EntityIDName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
#endif
