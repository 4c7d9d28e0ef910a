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
/// Runtime-callable wrapper for a COM collection of security label access entries; every member is
/// implemented by the COM object, so the declaration order and signatures must match its vtable.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("5A2C2265-661D-4533-BADF-0F9D2875CADC")]
[ComImport]
[DefaultMember("Item")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
public class CSecurityLabelAcesClass : _CSecurityLabelAces, CSecurityLabelAces, IVBEnumerable, _IEntityIterator, IObjectRepository, IEnumerable
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809347)]
    public virtual extern bool Exist([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern CSecurityLabelAce Item([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
    
    /// <summary>
    /// DispId -4 is the COM enumerator slot; the custom marshaler turns the returned IEnumVARIANT
    /// into an IEnumerator so foreach works over the collection.
    /// </summary>
    [DispId(-4)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern IEnumerator GetEnumerator();
    
    /// <summary>
    /// Returns an HRESULT-style int rather than throwing; the item comes back through the ref
    /// argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int GetNext([In][Out][MarshalAs(UnmanagedType.Struct)] ref object NextItem);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Reset();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int Skip([In] int plSkipItemCount);
    /// <summary>
    /// Explicit implementation keeps the void iterator Reset apart from the int-returning Reset
    /// declared just above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void _IEntityIterator.Reset();
    /// <summary>
    /// Advances the entity iterator; check IsDone before calling CurrentItem.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetNext();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsDone();
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern _IEntity CurrentItem();
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void _IEntityIterator.Skip([In] int plSkipCount);
    
    /// <summary>
    /// Must run before the collection is used. Omitted arguments take the defaults shown: reference
    /// -1, no caching and an empty object space.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Init([In][MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In][MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IQuery get_Filter();
    /// <summary>
    /// Setting a query limits which entries the collection exposes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Filter([In][MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
}
#endif
