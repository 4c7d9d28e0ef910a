namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Reflection.DefaultMember("Item")]
[System.Runtime.InteropServices.Guid("3E70C375-5154-4BD8-A0FC-5ABB730D13A4")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class COrderExpressionListClass : _COrderExpressionList, COrderExpressionList, System.Collections.IEnumerable
{
    /// <summary>
    /// The DispId values identify members for late-bound callers; changing one breaks script or
    /// dispatch clients that call through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809345)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Add([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] COrderExpression poOrderExp);

    [System.Runtime.InteropServices.DispId(1610809346)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool Exist([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

    /// <summary>
    /// DispId 0 together with DefaultMember("Item") makes Item the default member, so indexer-style
    /// access from COM clients routes here.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0)]
    [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FUiDefault)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern COrderExpression Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

    /// <summary>
    /// DispId -4 is the standard COM enumeration member; the custom marshaler wraps the returned
    /// IEnumVARIANT so foreach works on this collection.
    /// </summary>
    [System.Runtime.InteropServices.DispId(-4)]
    [System.Runtime.InteropServices.TypeLibFunc(0x0040)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
}
#endif
