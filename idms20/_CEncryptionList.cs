/*
 * Exposes a COM collection of CEncryption entries. Exist and Item look up by a key passed as a
 * VARIANT, Count reports the size, and foreach walks the list through the enumerator marshaler.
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
    [Guid("8EEB3F2E-D453-4FA5-8044-E8AF8C9EEB64")]
    [ComImport]
    public interface _CEncryptionList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        /// DispId 0 together with DefaultMember makes Item the default member, so late-bound code
        /// can index the list without naming Item.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEncryption Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        [TypeLibFunc(64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
