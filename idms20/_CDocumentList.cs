/*
 * Exposes a COM collection of _IDocument objects with the same shape as the other lists. Exist and
 * Item take a key passed as a VARIANT, Count gives the size, and GetEnumerator feeds foreach.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace idms20
{
    [TypeLibType(4304)]
    [DefaultMember("Item")]
    [Guid("1E4695D0-2F93-41E1-9DD6-7FD36764E961")]
    [ComImport]
    public interface _CDocumentList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IDocument Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        /// The custom marshaler wraps the COM enumerator as an IEnumerator, and new hides
        /// IEnumerable's method so that foreach binds to this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
