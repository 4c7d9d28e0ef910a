namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper: every member is an extern InternalCall, so the runtime forwards each
    /// call to the COM object behind this CLSID. Member order and DispIds must match the type
    /// library, because callers that bind through the interfaces depend on the vtable and dispatch
    /// layout.
    /// </summary>
    [ComImport, DefaultMember("Item"), ClassInterface((short)0), Guid("5FA64C0B-C9B9-4534-A3B0-BB6484F1968E"), TypeLibType((short)2)]
    public class CFieldListClass : _CFieldList, CFieldList, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// DispId 0x60030007 is the dispatch slot for this member. Late-bound callers find it by
        /// this number, so the number must stay stable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DispId 0 makes this the default member, which matches DefaultMember("Item") on the
        /// class. Script and VB callers can therefore index the list directly. The key is a
        /// VARIANT, so any marshalable object may be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IField Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Dispatch IDs in this group are not in source order: ByName is 0x6003000A and ByKey is
        /// 0x6003000B. Keep each ID with its method and do not renumber them by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030009)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IField GetAttributeBySchemaName([In, MarshalAs(UnmanagedType.BStr)] string psSchemaName);
        /// <summary>
        /// The key and the value are sent as two separate BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000B)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IField GetAttributeByKey([In, MarshalAs(UnmanagedType.BStr)] string psKey, [In, MarshalAs(UnmanagedType.BStr)] string psValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000A)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IField GetAttributeByName([In, MarshalAs(UnmanagedType.BStr)] string psName);
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();
        /// <summary>
        /// Overloads the void GetNext above, and the two differ only in parameters. NextItem is
        /// passed by reference as a VARIANT, so the COM side can replace the caller's object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([Out, In, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        /// <summary>
        /// The optional defaults (-1, false and "") are emitted into the caller at compile time.
        /// Changing them here has no effect on assemblies that are already built.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();
        /// <summary>
        /// DispId -4 is the standard COM enumerator slot, which lets foreach work. The custom
        /// marshaler turns the returned IEnumVARIANT into an IEnumerator, and the hidden flag keeps
        /// it out of object browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(0x40)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The SpecialName accessors set_Filter and get_Filter make up the Filter property of the
        /// COM interface. Renaming either one breaks the property binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();
        /// <summary>
        /// This explicit implementation serves callers that hold _IEntityIterator and returns
        /// nothing. The public Reset above returns an int, so the two cannot share one signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Reset();
        /// <summary>
        /// This explicit implementation serves _IEntityIterator callers; the public Skip returns an
        /// int instead. Both reach the same COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern IField PrimaryKey { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// All five field coclasses repeat the same persistence surface: IPersist, _IEntity and the
    /// field-group members. Any signature change must be made consistently in each of them.
    /// </summary>
    [ComImport, ClassInterface((short)0), Guid("07FCCF8E-505C-4722-A7CA-18EF2792A7A6"), TypeLibType((short)2)]
    public class CFieldLookupClass : _CFieldLookup, CFieldLookup, _IField, dmsHelper.IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003003B)]
        public virtual extern void ResetReferencedEntity();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        /// <summary>
        /// When pbValidate is omitted, the compiler supplies true at the call site. Passing false
        /// sends the request without asking for validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        /// <summary>
        /// poArgument is marshaled in both directions. The COM side may replace the caller's
        /// IArguments reference, so the variable passed must be assignable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([Out, In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        /// <summary>
        /// The setter takes its value by reference because the type library declares it that way.
        /// Callers must pass a variable and not an expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        /// <summary>
        /// IsDirty is returned as an int, not a bool, so compare it against zero rather than
        /// relying on a particular true value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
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
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        public virtual extern int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        public virtual extern bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        public virtual extern bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809605)]
        public virtual extern bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809606)]
        public virtual extern int ReferencedEntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType((short)2), Guid("9C954491-26A8-468E-90F8-CA653C8E4891"), ClassInterface((short)0)]
    public class CFieldOwnerClass : _CFieldOwner, CFieldOwner, _IField, dmsHelper.IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([Out, In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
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
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, TypeLibType((short)2), ClassInterface((short)0), Guid("E6727D23-2F87-4CA3-ACE4-7479C4DB8DB1")]
    public class CFieldPicklistClass : _CFieldPicklist, CFieldPicklist, _IField, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// Options is bound as a method with its own DispId, not as a property, so call it with
        /// parentheses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030049)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CListOptions Options();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        /// <summary>
        /// Picklist fields expose a reset only for their default value. Unlike small text and time
        /// fields, they have no reset for bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030040)]
        public virtual extern void ResetDefaultValue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([Out, In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_IsDirty();
        /// <summary>
        /// Attribute order differs from the sibling classes here, which has no effect. SpecialName
        /// still marks this as the PersistContext property getter.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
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
        public virtual extern bool AllowMultiSelect { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern bool CanEnterData { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern bool CanModifyData { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern string DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809605)]
        public virtual extern string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809606)]
        public virtual extern int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809607)]
        public virtual extern bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809608)]
        public virtual extern bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809609)]
        public virtual extern bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, ClassInterface((short)0), Guid("EEEBACD9-A8DC-4696-B973-8187E2C15041"), TypeLibType((short)2)]
    public class CFieldSmallTextClass : _CFieldSmallText, CFieldSmallText, _IField, dmsHelper.IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        /// <summary>
        /// The small text resets use DispIds 0x6003004A to 0x6003004C in declaration order.
        /// Inserting a member between them must not shift these IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004A)]
        public virtual extern void ResetMaxLength();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004B)]
        public virtual extern void ResetMinLength();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003004C)]
        public virtual extern void ResetDefaultValue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([Out, In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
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
        public virtual extern bool AutoGenerate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern string AutoGenerateEditMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        public virtual extern int AutoGenerateIncrementBy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        public virtual extern string AutoGenerateStartValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        public virtual extern string DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809605)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809606)]
        public virtual extern int DisplayMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809607)]
        public virtual extern string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809608)]
        public virtual extern int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809609)]
        public virtual extern bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809610)]
        public virtual extern bool IsPrimaryNameKey { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809611)]
        public virtual extern bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809612)]
        public virtual extern bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809613)]
        public virtual extern bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809614)]
        public virtual extern bool IsUnique { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809615)]
        public virtual extern int MaxLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809616)]
        public virtual extern bool MaxLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809617)]
        public virtual extern int MinLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809618)]
        public virtual extern bool MinLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [TypeLibType((short)2), ClassInterface((short)0), Guid("C9FCF9F4-80C0-493E-8A87-95E7288353BD"), ComImport]
    public class CFieldTimeClass : _CFieldTime, CFieldTime, _IField, dmsHelper.IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
        /// <summary>
        /// The time field resets use DispIds 0x60030044 to 0x60030046 in declaration order: max
        /// date, min date, then default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030044)]
        public virtual extern void ResetMaxDate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030045)]
        public virtual extern void ResetMinDate();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030046)]
        public virtual extern void ResetDefaultValue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([Out, In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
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
        public virtual extern bool SetSystemTimeAsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
