using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.Guid("6FEC0A76-9E7D-40A2-AD60-DBDF3888902D")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CPrivilegeClass : _CPrivilege, CPrivilege, dmsHelper.ISerializable
{
    /// <summary>
    /// The parameter name is spelled as the type library defines it; the result reports whether the
    /// privilege allows the given level.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809348)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool AllowedPrivilegeLevel([System.Runtime.InteropServices.In()] PrivilegeLevelEnum pePrivilage);

    /// <summary>
    /// Deserialize takes the argument object by reference both ways, so the caller's reference may
    /// be replaced.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Deserialize([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string Serialize();

    [DispId(1610809600)]
    public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
#endif
