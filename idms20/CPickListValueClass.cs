using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20;

#if !IDMS20_ENGINE
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.Guid("1EB0256A-2A5E-4022-9E15-9F85ECC5ABCE")]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
[System.Runtime.InteropServices.ComImport()]
public partial class CPickListValueClass : _CPickListValue, CPickListValue, dmsHelper.ISerializable, _IFieldValue, _IObjectContext
{
    /// <summary>
    /// Deserialize takes the argument object by reference in both directions, so the COM side may
    /// swap the caller's reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Deserialize([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern string Serialize();

    /// <summary>
    /// Reset belongs to one of the implemented interfaces and is called through the COM object like
    /// the other externs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Reset();
    extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
    extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
    extern bool _IFieldValue.IsNullValue { get; }
    extern string _IFieldValue.SchemaName { get; }

    [DispId(1610809600)]
    public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

    [DispId(1610809601)]
    public virtual extern string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
}
#endif
