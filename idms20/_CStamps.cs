/*
 * Describes a COM collection of CStamp objects, with keyed lookup through Item, an Exist check, a
 * read-only Count and foreach support. Every call goes through COM.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Collections;

namespace idms20 {
    [ComImport()]
    [Guid("1E8EEB2E-05B6-4778-847E-0901267DA0E8")]
    [TypeLibType(4304)]
    [DefaultMember("Item")]
    public interface _CStamps : IEnumerable {
        /// <summary>
        /// Exist takes the same VARIANT key as Item, so callers can test a key before fetching it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CStamp Item([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// The marshaler turns the COM enumerator into a .NET IEnumerator, which lets foreach
        /// iterate the stamps.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Count has only a getter, so the collection size cannot be assigned from managed code.
        /// </summary>
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
