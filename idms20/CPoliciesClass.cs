namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Reflection.DefaultMember("Item")]
[System.Runtime.InteropServices.Guid("B646B3AE-D42F-4C46-9F25-99F93C4C5912")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CPoliciesClass : _CPolicies, CPolicies, dmsHelper.IObjectRepository, VBEnumerable20.IVBEnumerable, System.Collections.IEnumerable
{
    /// <summary>
    /// This repository is read through Exist, Item and the enumerator; Init must supply the persist
    /// context before any of them are used.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809346)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool Exist([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

    [System.Runtime.InteropServices.DispId(0)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern CPolicy Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

    [System.Runtime.InteropServices.DispId(-4)]
    [System.Runtime.InteropServices.TypeLibFunc(0x0040)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// The defaults are plReferenceID = -1, CacheObject = false and an empty object space ID;
    /// callers that omit them get exactly those values passed across COM.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Init([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [System.Runtime.InteropServices.In()] dmsHelper.DependencyTypeEnum peDependencyType, [System.Runtime.InteropServices.In()] int plReferenceID = -1, [System.Runtime.InteropServices.In()] bool CacheObject = false, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psObjectSpaceID = "");

    /// <summary>
    /// The filter is an IQuery; assigning one through set_Filter changes which policies the
    /// repository returns.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName()]
    public virtual extern dmsHelper.IQuery get_Filter();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName()]
    public virtual extern void set_Filter([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

    /// <summary>
    /// GetNext fills NextItem through a VARIANT passed by reference and returns an int status code
    /// instead of throwing, so callers must check the result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int GetNext([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object NextItem);

    /// <summary>
    /// Reset and Skip also return int status codes, matching GetNext, for walking the repository
    /// manually rather than through foreach.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int Reset();

    /// <summary>
    /// plSkipItemCount is an int; the result is a status code rather than the number of items
    /// skipped.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int Skip([System.Runtime.InteropServices.In()] int plSkipItemCount);
}
#endif
