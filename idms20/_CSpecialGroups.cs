/*
 * Describes a COM collection of CSpecialGroup objects that .NET code can walk with foreach, index
 * through Item, test with Exist and size with Count. Every member is routed through COM by the
 * runtime.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Collections;

namespace idms20 {
    [ComImport()]
    [Guid("C133BA73-4BDC-4B49-82DA-025F5D89D35E")]
    [TypeLibType(4304)]
    [DefaultMember("Item")]
    public interface _CSpecialGroups : IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId 0 is the COM default member, which matches DefaultMember("Item"); the key is
        /// marshaled as a VARIANT, so whatever object is passed is converted to one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSpecialGroup Item([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum ID; the custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and new hides the inherited IEnumerable method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
