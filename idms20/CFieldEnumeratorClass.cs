namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Creatable COM class for option-list fields. Every member forwards to the COM object through
    /// the listed interfaces, and Options is the only member not shared with the other field
    /// classes.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("3182EFF2-E12E-46E5-AC58-D3D7C3AECE3E")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CFieldEnumeratorClass : _CFieldEnumerator, CFieldEnumerator, _IField, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// This is a method, not a property, so every use is a separate COM call that returns an
        /// interface wrapper. DispId 1610809414 must match the type library entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CEnum Options();

        /// <summary>
        /// The group name is marshalled as a BSTR, and null becomes a null BSTR. The returned group
        /// wrapper holds a COM reference until it is released.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        /// <summary>
        /// The default of true is compiled into each caller. Changing it here only affects callers
        /// that are rebuilt.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// The ref parameter is marshalled in and out, so the object may replace the argument
        /// reference the caller passed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

        /// <summary>
        /// Exposed as an int, so callers compare it with zero instead of treating it as a bool.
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
            // The assigned interface reference is handed to the COM object as is.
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
        /// A failing HRESULT becomes an exception. A returned false always comes from a completed
        /// call.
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
    }
#endif
}
