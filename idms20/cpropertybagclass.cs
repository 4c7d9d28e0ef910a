using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Runtime-callable wrapper for a COM class; the GUID must match the registered class or
    /// activation fails. DefaultMember makes Item the indexer seen by late-bound callers.
    /// </summary>
    [ComImport, Guid("175B46E6-3F95-4DE6-8A13-3A7D8B01896B"), ClassInterface((short) 0), DefaultMember("Item"), TypeLibType((short) 2)]
    public class CPropertyBagClass : _CPropertyBag, CPropertyBag, _IXMLSerializer, IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the member COM treats as the enumerator, and the custom marshaler adapts
        /// the returned IEnumVARIANT so foreach works over the bag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 64)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 makes this the default member; the key travels as a VARIANT, so either a name
        /// or a position may be passed.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CProperty Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// The name is marshaled as a BSTR and the value comes back as text, whatever the property
        /// holds.
        /// </summary>
        [DispId(0x60090002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetValue([In, MarshalAs(UnmanagedType.BStr)] string psPropertyName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60090001)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// The third argument is passed straight to the COM method as a 32-bit integer.
        /// </summary>
        [DispId(0x60090003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SetValue([In, MarshalAs(UnmanagedType.BStr)] string psPropertyName, [In, MarshalAs(UnmanagedType.BStr)] string pValue, [In] int pAttribute);
        /// <summary>
        /// Serialize and Deserialize come from _IXMLSerializer and carry the bag as XML text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string psXML);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Serialize();
    }
#endif
}
