/*
 * Exposes a COM collection of CEntityAccessAce entries. Entries are looked up or tested by a key
 * passed as a VARIANT, counted with Count, and walked with foreach through the enumerator
 * marshaler.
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
    [Guid("6A240E0C-4C61-413D-AFF3-058B367AA0AC")]
    [ComImport]
    [DefaultMember("Item")]
    public interface _CEntityAccessAces : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityAccessAce Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

        /// <summary>
        /// new hides IEnumerable's GetEnumerator. The custom marshaler wraps the COM enumerator
        /// this call returns, so foreach works directly on the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
