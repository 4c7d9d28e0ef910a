namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.Guid("E7B348DD-18A5-4E0B-B93C-FEA477C2BCAC")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CParameterClass : _CParameter, CParameter, _IXMLSerializer
{
    /// <summary>
    /// ResetValue is the only member here with an explicit DispId; the XML members are reached
    /// through the interface implementation.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809357)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ResetValue();

    /// <summary>
    /// The XML text crosses as a BSTR, so the string is copied into COM-allocated memory for the
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Deserialize([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psXML);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string Serialize();
}
#endif
