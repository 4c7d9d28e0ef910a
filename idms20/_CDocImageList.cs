/*
 * Exposes a COM collection of CDocImage objects. A key passed as a VARIANT finds an entry or tests
 * for it, Count gives the size, and foreach walks the list through a marshaler that wraps the COM
 * enumerator. A failing HRESULT from any call surfaces as an exception.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.CustomMarshalers;

namespace idms20
{
    [TypeLibType(4304)]
    [DefaultMember("Item")]
    [Guid("EB84FE77-0638-4ABE-8832-A3C00A766E9A")]
    [ComImport]
    public interface _CDocImageList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        /// DispId 0 together with DefaultMember makes Item the default member, so late-bound
        /// callers can index the list without naming Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDocImage Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
