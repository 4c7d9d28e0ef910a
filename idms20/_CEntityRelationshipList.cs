/*
 * Exposes a COM collection of CRelationship objects to .NET through a dual interface. Items are
 * reached by a VARIANT key through Exist and the default Item member, by enumeration, or by
 * GetRelationByAttribute. The collection is IEnumerable, so foreach works through the hidden
 * enumerator slot.
 */
namespace idms20 {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("1408BCA8-48D6-4724-8B7C-43892253D97F")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface _CEntityRelationshipList : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        bool Exist([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId 0 is the default member, so late-bound clients can index with the key alone.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRelationship Item([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot. The custom marshaler adapts IEnumVARIANT
        /// to IEnumerator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Takes four BStr strings, in the order the parameter names give: primary entity, primary
        /// attribute, related entity, related attribute. All four are strings, so swapping
        /// arguments still compiles but sends a different lookup. It is declared last, so it
        /// occupies the final vtable slot.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRelationship GetRelationByAttribute([In] [MarshalAs(UnmanagedType.BStr)] string plPrimaryEntityIDName, [In] [MarshalAs(UnmanagedType.BStr)] string plPrimaryAttributeIDName, [In] [MarshalAs(UnmanagedType.BStr)] string plRelatedEntityIDName, [In] [MarshalAs(UnmanagedType.BStr)] string plRelatedAttributeIDName);
    }
}
