using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Runtime.CompilerServices;
using VBEnumerable20;
using dmsHelper;
using System.Collections;

namespace idms20;

#if !IDMS20_ENGINE
/// <summary>
/// Runtime-callable wrapper for a COM collection of security labels; member order and signatures
/// must match the COM vtable.
/// </summary>
[Guid("47FE73BF-A8F2-402D-8B02-7C367F124A87")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
[DefaultMember("Item")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CSecurityLabelsClass : _CSecurityLabels, CSecurityLabels, IVBEnumerable, _IEntityIterator, IObjectRepository, IEnumerable
{
    /// <summary>
    /// Tests for a key without fetching the item.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809347)]
    public virtual extern bool Exist([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

    /// <summary>
    /// Default member, so the collection can be indexed by key.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    public virtual extern CSecurityLabel Item([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

    /// <summary>
    /// DispId -4 marks the COM enumerator; the marshaler adapts IEnumVARIANT to IEnumerator for
    /// foreach.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [DispId(-4)]
    public virtual extern IEnumerator GetEnumerator();
    /// <summary>
    /// Returns an int status; the label comes back through the ref argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetNext([In][Out][MarshalAs(UnmanagedType.Struct)] ref object NextItem);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Reset();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Skip([In] int plSkipItemCount);
    /// <summary>
    /// Explicit implementation separates this void Reset from the int-returning Reset above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void _IEntityIterator.Reset();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetNext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsDone();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern _IEntity CurrentItem();
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void _IEntityIterator.Skip([In] int plSkipCount);
    /// <summary>
    /// Call before use; the defaults are reference -1, no caching and an empty object space.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Init([In][MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In][MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IQuery get_Filter();
    /// <summary>
    /// The query assigned here restricts which labels are listed.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Filter([In][MarshalAs(UnmanagedType.Interface)] IQuery poQuery);

    [DispId(1610809600)]
    public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
#endif
