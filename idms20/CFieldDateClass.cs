using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// Creatable COM class for date fields. Every member is extern and runs inside the COM object,
    /// so any behaviour change has to be made there, not in this wrapper.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("2B9E4349-8B53-48F6-BAF1-435162268EC3")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class CFieldDateClass : _CFieldDate, CFieldDate, _IField, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// This DispId is 1610809412, while ResetMaxDate on the date-time field uses 1610809413.
        /// Entries cannot be copied between classes, because each DispId must match this class's
        /// type library.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809412)]
        public virtual extern void ResetMaxDate();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809413)]
        public virtual extern void ResetMinDate();

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1610809414)]
        public virtual extern void ResetDefaultValue();

        /// <summary>
        /// The name is marshalled as a BSTR copy of the managed string. The group wrapper that
        /// comes back keeps the COM object alive until it is released.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        /// <summary>
        /// The optional pbValidate value is fixed at each call site when that caller is compiled,
        /// not read from here at run time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Insert([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Update([global::System.Runtime.InteropServices.InAttribute()] bool pbValidate = true);

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// The ref parameter is required because the interface pointer is marshalled in both
        /// directions. Pass a variable, not a temporary value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

        public virtual extern int IsDirty {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        /// <summary>
        /// The getter returns a wrapper around the object's current context. The setter hands the
        /// same interface reference to the COM object.
        /// </summary>
        public virtual extern dmsHelper.IPersistContext PersistContext {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.InAttribute()]
            [param: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// The returned BSTR is copied into a managed string, so later changes on the COM side are
        /// not reflected in that string.
        /// </summary>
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
        /// Errors from the object arrive as exceptions (COMException or a mapped type). Only a
        /// successful call returns true or false.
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
        public virtual extern DateTime DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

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
        public virtual extern DateTime MaxDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        public virtual extern bool MaxDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809610)]
        public virtual extern DateTime MinDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        public virtual extern bool MinDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809612)]
        public virtual extern bool SetSystemDateAsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
