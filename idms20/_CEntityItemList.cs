/*
 * Exposes a COM collection of _IEntity objects to .NET through a dual interface, so it can be
 * called both early-bound and through IDispatch. Items are fetched by a key marshalled as a
 * VARIANT, and the collection can be walked with foreach. Declaration order sets the vtable slots,
 * so reordering members breaks early-bound calls.
 */
namespace idms20 {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("6897148D-2F2B-4EFF-9DC7-E1F09624EDB2")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface _CEntityItemList : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        bool Exist([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId 0 makes this the default member, matching DefaultMember("Item"), so late-bound
        /// callers can index the list without naming Item.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity Item([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId -4 is the COM new-enumerator slot. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new IEnumerator GetEnumerator();
    }
}
