namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.Guid("8DC39622-625C-45CB-825A-A61E85C6DE58")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CPassThroughQueryClass : _CPassThroughQuery, CPassThroughQuery, dmsHelper.IQuery
{
    /// <summary>
    /// These are explicit implementations of IQuery, so MaxRows and EntityTypeCode are only
    /// reachable through an IQuery reference; both are read-only here.
    /// </summary>
    extern int dmsHelper.IQuery.MaxRows
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }

    extern int dmsHelper.IQuery.EntityTypeCode
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
    }
}
#endif
