namespace idms20
{
    using dmsHelper;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM wrapper for a lookup field value; the GUID must match the registered coclass.
    /// </summary>
    [Guid("FA2C4557-8461-46B1-B40C-CAB5219CEBD3"), ClassInterface((short) 0), ComImport, TypeLibType((short) 2)]
    public class CLookupValueClass : _CLookupValue, CLookupValue, _IFieldValue, dmsHelper.ISerializable, _IObjectContext
    {
        /// <summary>
        /// Arguments are passed by reference; the component may replace the caller's reference.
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
        public virtual extern CEntityProxy Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
