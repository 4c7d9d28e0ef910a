using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Creatable COM class for decimal-number fields. Calls are forwarded to the COM object through
    /// the interfaces listed, and the CLSID must match the registered class.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("97D4071C-A629-4A6C-BFF2-5A3F39F0AC79")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CFieldDoubleClass : _CFieldDouble, CFieldDouble, _IField, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// DispId 1610809412 belongs to this class's ResetMaxValue. The currency field uses
        /// 1610809413 for the same name, so the two must not be mixed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        public virtual extern void ResetMaxValue();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        public virtual extern void ResetMinValue();

        /// <summary>
        /// The DispId must track the type library, because dispatch callers invoke this member by
        /// number, not by name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        public virtual extern void ResetDefaultValue();

        /// <summary>
        /// The group name is marshalled as a BSTR, and a null string becomes a null BSTR. The
        /// returned wrapper holds a COM reference until it is released.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        /// <summary>
        /// The default true for pbValidate is baked into each compiled caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// The argument reference is marshalled both ways, so read it again after the call instead
        /// of relying on an earlier copy.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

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
            // The setter passes the interface reference to the COM object, which then holds its
            // own reference to the context.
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
        /// A failing HRESULT is raised as an exception. Only a successful call yields a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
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
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern double DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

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

        [DispId(1610809613)]
        public virtual extern int PrecisionValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
