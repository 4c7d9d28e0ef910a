using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.Guid("C8CD5DA0-5645-47FB-90A9-7BC436B46A98")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class COptionClass : _COption, COption, dmsHelper.IPersist
{
    /// <summary>
    /// Members of this class are extern with InternalCall, so each call is forwarded to the COM
    /// object's vtable slot; signatures, attribute order and parameter marshaling must match the
    /// type library or calls land on the wrong slot.
    /// </summary>
    [System.Runtime.InteropServices.DispId(1610809352)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void BindToAttribute([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] _IEntity poAttribute);

    /// <summary>
    /// The pbValidate argument defaults to true; passing false asks the COM object to skip its own
    /// validation before inserting, so callers take on that check.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Insert([System.Runtime.InteropServices.In()] bool pbValidate = true);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update([System.Runtime.InteropServices.In()] bool pbValidate = true);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Delete();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Load([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

    /// <summary>
    /// The dirty flag comes back as an int rather than a bool, so compare against zero instead of
    /// treating it as a .NET boolean.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName()]
    public virtual extern int get_IsDirty();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void ResetDirty();

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName()]
    public virtual extern dmsHelper.IPersistContext get_PersistContext();

    /// <summary>
    /// The context is passed by reference as a COM interface, so the COM side may replace the
    /// caller's reference when the call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName()]
    public virtual extern void set_PersistContext([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName()]
    public virtual extern string get_ID();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.CompilerServices.SpecialName()]
    public virtual extern dmsHelper.ObjectStatus get_Status();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern bool Validate();

    [DispId(1610809600)]
    public virtual extern string ListLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    [DispId(1610809601)]
    public virtual extern int ListValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
#endif
