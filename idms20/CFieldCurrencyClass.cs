using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM class bound to this CLSID. Constructing it asks COM to create the registered object, and
    /// the constructor throws if that class is not registered. The members have no managed bodies,
    /// so every call is forwarded to the COM object through the interfaces listed.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("71C7A21A-3125-4178-B2DF-84774417B497")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CFieldCurrencyClass : _CFieldCurrency, CFieldCurrency, _IField, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// The DispId must match the type library entry for this member, because late-bound callers
        /// look the member up by that number. Numbering differs per field class: ResetMaxValue is
        /// 1610809413 here and 1610809412 on the decimal field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        public virtual extern void ResetMaxValue();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        public virtual extern void ResetMinValue();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809415)]
        public virtual extern void ResetDefaultValue();

        /// <summary>
        /// A null group name reaches the object as a null BSTR. The returned group is a
        /// runtime-callable wrapper that holds a COM reference until it is released or
        /// garbage-collected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        /// <summary>
        /// The default of true is compiled into each calling assembly. Changing it here does not
        /// change callers that are already built.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// Marshalled both in and out, so after the call the caller's variable may point to a
        /// different arguments object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Declared as an int, not a bool, so test it against zero instead of comparing it with a
        /// fixed true value.
        /// </summary>
        public virtual extern int IsDirty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        public virtual extern dmsHelper.IPersistContext PersistContext {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        public virtual extern string ID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        public virtual extern dmsHelper.ObjectStatus Status {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A failing HRESULT is thrown as an exception rather than returned as false, because no
        /// member preserves the native signature.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        extern bool _IField.CanEnterData { get; }
        extern bool _IField.CanModifyData { get; }
        extern bool _IField.CanViewData { get; }
        extern string _IField.Description { get; }
        extern int _IField.DisplayMask { get; }
        extern string _IField.FieldName { get; }
        extern DBFieldTypeEnum _IField.FieldType { get; }
        extern bool _IField.IsCustomField { get; }
        extern bool _IField.IsPrimaryKey { get; }
        extern bool _IField.IsRecommended { get; }
        extern bool _IField.IsRequired { get; }
        extern bool _IField.IsUnique { get; }
        extern bool _IField.IsVirtual { get; }
        extern string _IField.SchemaName { get; }

        [DispId(1610809600)]
        public virtual extern decimal DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        public virtual extern string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        public virtual extern int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        public virtual extern bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809605)]
        public virtual extern bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        public virtual extern bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809607)]
        public virtual extern bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809608)]
        public virtual extern bool IsUnique { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        public virtual extern double MaxValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809610)]
        public virtual extern bool MaxValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809611)]
        public virtual extern double MinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809612)]
        public virtual extern bool MinValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
