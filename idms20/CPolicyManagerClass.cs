namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.Guid("AD2DBF8D-86B5-42E0-803C-E4A22D7D92BC")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CPolicyManagerClass : _CPolicyManager, CPolicyManager
{
    /// <summary>
    /// The returned collection is typed through the CPolicies interface; the method name is spelled
    /// as the COM type library defines it and must not be corrected.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809346)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern CPolicies RetrivePoliciesByCategory([System.Runtime.InteropServices.In()] PolicyCategoryEnum peCategory);

    /// <summary>
    /// Saving requires a ticket; the int return is a COM status code rather than an exception.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809347)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int SavePolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CTicket poTicket, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CPolicy poPolicy);
}
#endif
