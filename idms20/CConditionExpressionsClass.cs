namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// DefaultMember "Item" together with Item's DispId(0) gives late-bound callers indexer syntax
    /// over the expressions.
    /// </summary>
    [DefaultMember("Item"), TypeLibType((short) 2), Guid("E47F9A19-324F-4DC8-B37A-9D3E34075E59"), ClassInterface((short) 0), ComImport]
    public class CConditionExpressionsClass : _CConditionExpressions, CConditionExpressions, IEnumerable
    {
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] ConditionExpression poConditionExp);
        /// <summary>
        /// The key is passed as a VARIANT, and calling Exist first avoids relying on Item's
        /// behaviour for a missing key.
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ConditionExpression Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Remove takes the same VARIANT key form as Item and Exist.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// The returned IEnumVARIANT is adapted to IEnumerator by the custom marshaler. DispId -4
        /// is the new-enumerator id that foreach depends on.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(0x40)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
