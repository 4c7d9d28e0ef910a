using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper: creating it with new activates the registered class by this GUID
    /// through COM, and every extern member forwards to the native object, so no logic here can be
    /// changed in C#. ClassInterfaceType.None means callers reach it only through the listed
    /// interfaces.
    /// </summary>
    [ComImport, Guid("D22FC761-3749-40E4-9766-751F008AB1BA")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CFieldYesNoClass : _CFieldYesNo, CFieldYesNo, dmsHelper.IPersist, _IField
    {
        // Methods

        [DispId(1610809398)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetBitMask([In] bool pbBitValue);
        /// <summary>
        /// Returns a string like GetBitMask does while taking a new mask, so read the result rather
        /// than assuming the call only stores psBitMask.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809399)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SetBitMask([In] bool pbBitValue, [MarshalAs(UnmanagedType.BStr), In] string psBitMask);
        /// <summary>
        /// DispId values must match the type library; renumbering breaks late-bound callers that
        /// dispatch by ID.
        /// </summary>
        [DispId(1610809400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDefaultValue();
        /// <summary>
        /// pbValidate defaults to true here in C#; passing false skips whatever checking the native
        /// side does on insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface), Out] ref dmsHelper.IArguments poArgument);
        /// <summary>
        /// The property getter keeps its raw accessor form, so IsDirty comes back as an int, not a
        /// bool; compare it with zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        /// <summary>
        /// The context is passed by ref as COM declares it, so the caller's variable may be
        /// replaced by the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern string get_ID();
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        /// <summary>
        /// Returns the group as an interface; the group name travels as a BSTR, so a null string
        /// reaches the native side as a null BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);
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
        public virtual extern bool DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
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
        public virtual extern bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
