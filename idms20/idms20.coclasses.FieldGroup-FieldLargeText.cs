using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{

#if !IDMS20_ENGINE
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8628C735-341F-4458-8D48-3B03D205D33C")]
    public class CFieldGroupClass : _CFieldGroup, CFieldGroup, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// Attaches this group to the given entity; the entity is passed as a COM interface, so any
        /// object implementing _IEntity is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809361)]
        public virtual extern void BindToEntity([MarshalAs(UnmanagedType.Interface), In] _IEntity poEntity);

        /// <summary>
        /// Links a field, passed as its _IEntity view, to this group; the int result comes straight
        /// from the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809362)]
        public virtual extern int LinkField([MarshalAs(UnmanagedType.Interface), In] _IEntity poEntity);

        /// <summary>
        /// With pbValidate left at true the object is validated before the insert; passing false
        /// sends it without that check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern int get_IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("684CEE51-5B79-4AFC-8EFA-BD7B58312892")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CFieldGroupManagerClass : _CFieldGroupManager, CFieldGroupManager
    {
        /// <summary>
        /// Deletes the group given as _IEntity and passes psReason along with it; the bool result
        /// reports the outcome from the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809345)]
        public virtual extern bool Delete([MarshalAs(UnmanagedType.Interface), In] _IEntity poFieldGroup, [MarshalAs(UnmanagedType.BStr), In] string psReason);

        /// <summary>
        /// Saves the given group; the int result comes straight from the COM call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809346)]
        public virtual extern int Save([MarshalAs(UnmanagedType.Interface), In] CFieldGroup poFieldGroup);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddFieldGroupLink([MarshalAs(UnmanagedType.BStr), In] string psFieldGroup, [MarshalAs(UnmanagedType.Interface), In] _IField poField);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern bool RemoveFieldGroupLink([MarshalAs(UnmanagedType.BStr), In] string psFieldGroup, [MarshalAs(UnmanagedType.Interface), In] _IField poField);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroups BulkRetrive([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup Retrive([In] int plFieldGroupID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup RetriveByName([MarshalAs(UnmanagedType.BStr), In] string psFieldGroupName, [In] int plEntityID);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport()]
    [Guid("8861414D-B2FD-4B03-A259-099529E676A3")]
    [DefaultMember("Item")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CFieldGroupsClass : _CFieldGroups, CFieldGroups, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, System.Collections.IEnumerable
    {
        /// <summary>
        /// Use Exist before Item when the key may be absent, since it reports presence as a bool
        /// instead of requiring a lookup on an unknown key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);

        /// <summary>
        /// DispId 0 makes Item the default member, matching DefaultMember("Item") on the class, so
        /// late-bound callers can index the collection directly. The key is passed as a VARIANT, so
        /// either a position or a name-like key may be given, as the COM side accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup Item([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);

        /// <summary>
        /// DispId -4 is the COM enumerator slot, and the custom marshaler wraps the returned
        /// enumerator as a .NET IEnumerator, which is what lets foreach run over this collection.
        /// Changing the marshaler string or the DispId breaks that path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Enumerator-style step: the next element is written into NextItem and the int result
        /// carries the status, so check the result before using NextItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int GetNext([MarshalAs(UnmanagedType.Struct), In, Out] ref object NextItem);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Reset();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Skip([In] int plSkipItemCount);

        /// <summary>
        /// Explicit implementation of _IEntityIterator.Reset; it shares its name with the public
        /// Reset above, which returns int, so the void variant is reachable only through an
        /// _IEntityIterator reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Reset();

        /// <summary>
        /// The parameterless GetNext belongs to the _IEntityIterator protocol and moves the cursor
        /// without returning an item; read the item with CurrentItem and stop when IsDone returns
        /// true. Don't mix it with the ref-object GetNext on the same pass, since both move through
        /// the same collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetNext();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool IsDone();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();

        /// <summary>
        /// Explicit implementation of _IEntityIterator.Skip; the public Skip above returns int and
        /// takes a differently named count, so callers holding the class type get that one, not
        /// this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Skip([In] int plSkipCount);

        /// <summary>
        /// Must be called before the collection is used. plReferenceID defaults to -1, CacheObject
        /// to false and psObjectSpaceID to an empty string when left out; these defaults are sent
        /// over COM as written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In, Optional, DefaultParameterValue(-1)] int plReferenceID, [In, Optional, DefaultParameterValue(false)] bool CacheObject, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string psObjectSpaceID);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();

        /// <summary>
        /// Setting Filter replaces the query that limits which groups the collection holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport()]
    [Guid("5B2C89CA-1A50-4B1C-9A38-2418A384178C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CFieldIdentityClass : _CFieldIdentity, CFieldIdentity, _IField, dmsHelper.IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern int get_IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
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

#if !IDMS20_ENGINE
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("148DB7C6-51D0-4584-B5C1-78296C415C94")]
    public class CFieldIntegerClass : _CFieldInteger, CFieldInteger, _IField, dmsHelper.IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809417)]
        public virtual extern void ResetStartValue();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809418)]
        public virtual extern void ResetMaxValue();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809419)]
        public virtual extern void ResetMinValue();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809420)]
        public virtual extern void ResetDefaultValue();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern int get_IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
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
        public virtual extern bool AutoGenerate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern int AutoGenerateIncrementBy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        public virtual extern int AutoGenerateStartValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        public virtual extern int DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809605)]
        public virtual extern string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        public virtual extern int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809607)]
        public virtual extern bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809608)]
        public virtual extern bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        public virtual extern bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809610)]
        public virtual extern bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        public virtual extern bool IsUnique { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809612)]
        public virtual extern string LastAutoGenerateValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809613)]
        public virtual extern int MaxValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809614)]
        public virtual extern bool MaxValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809615)]
        public virtual extern int MinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809616)]
        public virtual extern bool MinValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport()]
    [Guid("A2252B46-BB22-4ADE-82DE-0B486DFBE225")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CFieldLargeTextClass : _CFieldLargeText, CFieldLargeText, _IField, dmsHelper.IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809410)]
        public virtual extern void ResetMaxLength();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809411)]
        public virtual extern void ResetMinLength();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809412)]
        public virtual extern void ResetDefaultValue();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern int get_IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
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
        public virtual extern string DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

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
        public virtual extern int MaxLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        public virtual extern bool MaxLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809610)]
        public virtual extern int MinLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        public virtual extern bool MinLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

}
