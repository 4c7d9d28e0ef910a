namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// One COM object exposes the field-value, serialization and object-context roles, so a cast
    /// between these interfaces reaches the same instance.
    /// </summary>
    [ClassInterface((short) 0), Guid("4C45014B-CF72-41BC-B188-A3E1017F7415"), TypeLibType((short) 2), ComImport]
    public class CCurrencyValueClass : _CCurrencyValue, CCurrencyValue, _IFieldValue, dmsHelper.ISerializable, _IObjectContext
    {
        /// <summary>
        /// The arguments object is passed by ref, so the callee may replace the caller's reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
        extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
        extern bool _IFieldValue.IsNullValue { get; }
        extern string _IFieldValue.SchemaName { get; }
        [DispId(1610809600)]
        public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern decimal Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
