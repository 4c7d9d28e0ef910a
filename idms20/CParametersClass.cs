namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Reflection.DefaultMember("Item")]
[System.Runtime.InteropServices.Guid("BB4ACFEB-2E09-47CC-9521-84BB3F1B57F8")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CParametersClass : _CParameters, CParameters, System.Collections.IEnumerable
{
    /// <summary>
    /// Each parameter is stored under psKey; Exist, Item and Remove take a VARIANT key, so either
    /// that string key or another index form is passed as an object.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809349)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Add([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CParameter poParameter, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psKey);

    [System.Runtime.InteropServices.DispId(1610809350)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool Exist([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

    /// <summary>
    /// The key is marshaled as a VARIANT (UnmanagedType.Struct), so the boxed .NET type decides
    /// which variant type the COM side sees.
    /// </summary>
    [System.Runtime.InteropServices.DispId(0)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern CParameter Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

    [System.Runtime.InteropServices.DispId(1610809351)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Remove([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

    /// <summary>
    /// Enumeration goes through the custom marshaler, which adapts the COM IEnumVARIANT to
    /// System.Collections.IEnumerator.
    /// </summary>
    [System.Runtime.InteropServices.DispId(-4)]
    [System.Runtime.InteropServices.TypeLibFunc(0x0040)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
}
#endif
