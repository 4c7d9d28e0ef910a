namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.Guid("CBCA9F5F-0D16-4F58-9E0A-9C463A6A25E8")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CPolicyManagementServiceClass : _CPolicyManagementService, CPolicyManagementService
{
    [System.Runtime.InteropServices.DispId(1610809344)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool StartService([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psServiceTicket);

    [System.Runtime.InteropServices.DispId(1610809345)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool StopService();

    /// <summary>
    /// Each Enforce method returns an int result code from the COM service rather than a bool, so
    /// callers must interpret the code themselves.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809349)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int EnforceMinPswLengthPolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psNewPassword);

    /// <summary>
    /// The attempt count and the super-admin flag are both passed in, so the caller is responsible
    /// for tracking logon attempts between calls.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809350)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int EnforceMaxLogonAttempPolicy([System.Runtime.InteropServices.In()] bool pbAuthenticationFailed, [System.Runtime.InteropServices.In()] int plLogonAttempts, [System.Runtime.InteropServices.In()] bool pbIsInSuperAdminRole);

    /// <summary>
    /// The DateTime is marshaled as a COM DATE, so precision finer than the OLE automation date
    /// format may be lost.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809351)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int EnforcePasswordAgePolicy([System.Runtime.InteropServices.In()] System.DateTime pdPasswordLastModified, [System.Runtime.InteropServices.In()] bool pbIsInSuperAdminRole);

    [System.Runtime.InteropServices.DispId(1610809352)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int EnforceFullAccessLICAsViewOnlyPolicy();

    /// <summary>
    /// plObjVersionLimit is passed together with the database object the policy is applied against.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809353)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int EnforceVersioningPolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CDB poDB, [System.Runtime.InteropServices.In()] int plObjVersionLimit);

    /// <summary>
    /// The policy value always comes back as a BSTR string, whatever the policy's kind, so callers
    /// parse it themselves.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809354)]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string PolicyValue([System.Runtime.InteropServices.In()] PolicyEnum peSystemDefinedPolicy);
}
#endif
