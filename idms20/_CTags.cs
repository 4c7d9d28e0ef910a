/*
 * Describes a COM collection of CTag objects, such as the one BulkRetrive on the tag manager
 * returns. It supports keyed lookup through Item, an Exist check, a read-only Count and foreach
 * enumeration.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Collections;

namespace idms20 {
    [ComImport()]
    [Guid("45296F3E-6CF2-4323-8E0A-C735B92B8397")]
    [TypeLibType(4304)]
    [DefaultMember("Item")]
    public interface _CTags : IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// As the default member with DispId 0, Item is also what COM late binding calls for an
        /// indexed read, and its key is marshaled as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CTag Item([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// The custom marshaler adapts the COM IEnumVARIANT returned under DispId -4 into an
        /// IEnumerator for foreach.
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
