/*
 * Exposes a COM collection of CFieldGroup objects to .NET, which is the type BulkRetrive returns.
 * A caller can test a VARIANT key with Exist, fetch through the default Item member, or enumerate
 * with foreach. Declaration order fixes the vtable layout, so members must keep their positions.
 */
namespace idms20 {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("37EA569D-9BB1-4847-B426-57D7E65F3ECC")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface _CFieldGroups : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId 0 makes Item the default member, so late-bound code can index the collection
        /// directly.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup Item([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId -4 is the COM enumerator slot. The marshaler turns the returned IEnumVARIANT into
        /// an IEnumerator.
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
