namespace idms20
{
    using dmsHelper;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM class wrapper for an integer field value; the GUID ties it to the registered coclass, so
    /// it must not change.
    /// </summary>
    [Guid("579ACC92-AD04-4A74-881B-A7D79303D2DC"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport]
    public class CIntegerValueClass : _CIntegerValue, CIntegerValue, _IFieldValue, dmsHelper.ISerializable, _IObjectContext
    {
        /// <summary>
        /// The arguments object is passed by reference, so the component may replace the caller's
        /// reference on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
        extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
        extern bool _IFieldValue.IsNullValue { get; }
        extern string _IFieldValue.SchemaName { get; }
        [DispId(1610809600)]
        public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
