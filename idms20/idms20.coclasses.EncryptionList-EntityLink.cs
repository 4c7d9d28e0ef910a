#pragma warning disable 1591

namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper: members are extern and forwarded by the runtime to the COM object, so
    /// signatures, DispIds and marshalling attributes must match the type library exactly or calls
    /// fail at run time.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8F70AC69-2B19-4D3D-A1BF-9E555889FCEC")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    public class CEncryptionListClass : _CEncryptionList, CEncryptionList, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// The index key is marshalled as a VARIANT, so any type the COM side accepts as a key can
        /// be passed.
        /// </summary>
        [DispId(1610809347)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern CEncryption Item([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        /// <summary>
        /// DispId -4 is the COM enumerator slot; the custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so foreach works over the list.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the raw status code rather than throwing; the fetched element comes back through
        /// the by-ref VARIANT, so callers must check the return value before using NextItem.
        /// </summary>
        public virtual extern int GetNext([MarshalAs(UnmanagedType.Struct), In, Out] ref object NextItem);
        public virtual extern int Reset();
        public virtual extern int Skip([In] int plSkipItemCount);
        /// <summary>
        /// Explicit implementation: the _IEntityIterator Reset returns nothing, unlike the public
        /// Reset that returns a status code, so the two cannot share one method.
        /// </summary>
        extern void _IEntityIterator.Reset();
        /// <summary>
        /// Iterator-style traversal: call GetNext to advance, IsDone to test the end, and
        /// CurrentItem to read the element; this is separate from the VB-style GetNext with a
        /// by-ref argument.
        /// </summary>
        public virtual extern void GetNext();
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        /// <summary>
        /// Explicit for the same reason as the Reset above: this Skip returns nothing, while the
        /// public Skip returns a status code.
        /// </summary>
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        /// <summary>
        /// Defaults are a reference ID of -1, no caching and an empty object space ID; omitted
        /// optional arguments from C# take these values.
        /// </summary>
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [MarshalAs(UnmanagedType.BStr), In] string psObjectSpaceID = "");
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();
        /// <summary>
        /// The filter is a dmsHelper.IQuery; the getter and setter are exposed as plain methods, so
        /// the Filter property has to be called through them.
        /// </summary>
        [SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("39707605-74ED-4097-B715-BA22523A9609")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEncryptionManagerClass : _CEncryptionManager, CEncryptionManager
    {
        /// <summary>
        /// Returns a list of encryption settings matching the query in one call, instead of one
        /// RetriveEncryptionDetails call per ID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809345)]
        public virtual extern CEncryptionList BulkRetriveEncryptionDetails([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEncryption RetriveEncryptionDetails([In] int plEncryptionDetailID);
        /// <summary>
        /// Takes the generic _IEntity, so any entity wrapper can be passed; the result reports
        /// whether the deletion took place.
        /// </summary>
        [DispId(1610809347)]
        public virtual extern bool DeleteEncryption([MarshalAs(UnmanagedType.Interface), In] _IEntity poEncryption);
        /// <summary>
        /// The int result comes straight from the COM method and is passed through unchanged.
        /// </summary>
        [DispId(1610809348)]
        public virtual extern int SaveEncryption([MarshalAs(UnmanagedType.Interface), In] CEncryption poEncryption);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809349)]
        public virtual extern CEncryption DefaultEncryption();
        [DispId(1610809600)]
        public virtual extern object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D70DC0B5-B882-4CC7-A975-BCF38CC707CA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEntityAccessAceClass : _CEntityAccessAce, CEntityAccessAce, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// Attaches this access-control entry to the entity it governs; bind it before Insert so
        /// the entry has a target when saved.
        /// </summary>
        [DispId(1610809360)]
        public virtual extern void BindToTarget([MarshalAs(UnmanagedType.Interface), In] _IEntity poTarget);
        /// <summary>
        /// Validation runs by default; pass false only when the caller has already validated the
        /// object.
        /// </summary>
        public virtual extern void Insert([In] bool pbValidate = true);
        public virtual extern void Update([In] bool pbValidate = true);
        public virtual extern void Delete();
        /// <summary>
        /// The arguments object is passed by reference, so the COM side may replace the caller's
        /// instance.
        /// </summary>
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);
        /// <summary>
        /// Returned as an int rather than a bool, so compare it against zero instead of treating it
        /// as a flag.
        /// </summary>
        [SpecialName]
        public virtual extern int get_IsDirty();
        public virtual extern void ResetDirty();
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        /// <summary>
        /// The value is passed by reference to match the type library signature, so the caller must
        /// supply a variable.
        /// </summary>
        [SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);
        /// <summary>
        /// The ID is a BSTR string, not a number, even though attribute and encryption IDs
        /// elsewhere are ints.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_ID();
        [SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern AceTypeEnum AceTypeMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern CAce PrincipalAccess { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("34E3607A-FDF5-486F-82A9-1622D5C13794")]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEntityAccessAcesClass : _CEntityAccessAces, CEntityAccessAces, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        [DispId(1610809347)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityAccessAce Item([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern IEnumerator GetEnumerator();
        public virtual extern int GetNext([MarshalAs(UnmanagedType.Struct), In, Out] ref object NextItem);
        public virtual extern int Reset();
        public virtual extern int Skip([In] int plSkipItemCount);
        extern void _IEntityIterator.Reset();
        public virtual extern void GetNext();
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [MarshalAs(UnmanagedType.BStr), In] string psObjectSpaceID = "");
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern dmsHelper.IQuery get_Filter();
        [SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("51DE2B1D-8D60-4906-9B66-F2A7EA6146E8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEntityClass : _CEntity, CEntity, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// Clears the mask that IsLinked tests against; call it before re-evaluating the links so
        /// earlier results do not remain set.
        /// </summary>
        [DispId(1610809424)]
        public virtual extern void ResetAssociatedEntityLinkMask();
        [DispId(1610809425)]
        public virtual extern bool IsLinked([In] AssociatedEntityLinkMaskEnum peAssociatedEntityLink);
        /// <summary>
        /// Deletion requires a reason string along with the attribute ID; the result reports
        /// whether the attribute was removed.
        /// </summary>
        [DispId(1610809427)]
        public virtual extern bool DeleteAttribute([In] int plAttributeID, [MarshalAs(UnmanagedType.BStr), In] string psReason);
        /// <summary>
        /// Accepts any _IField and returns the saved attribute's int result.
        /// </summary>
        [DispId(1610809428)]
        public virtual extern int SaveAttribute([MarshalAs(UnmanagedType.Interface), In] _IField poAttribute);
        public virtual extern void Insert([In] bool pbValidate = true);
        public virtual extern void Update([In] bool pbValidate = true);
        public virtual extern void Delete();
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);
        [SpecialName]
        public virtual extern int get_IsDirty();
        public virtual extern void ResetDirty();
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_ID();
        [SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern string Alias { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern CFieldList Attributes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern string CollectionName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        public virtual extern EntityTypeEnum EntityType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809605)]
        public virtual extern int EntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809606)]
        public virtual extern bool IsCustomEntity { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809607)]
        public virtual extern bool IsHidden { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809608)]
        public virtual extern bool IsSecured { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809609)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809610)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809611)]
        public virtual extern CEntityRelationshipList Relationship { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809612)]
        public virtual extern string SchemaName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809613)]
        public virtual extern AssociatedEntityLinkMaskEnum SetAssociatedEntityLinkBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("51D8D4C9-7CDC-45FF-AAC3-68334AF5048D")]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEntityItemListClass : _CEntityItemList, CEntityItemList, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        [DispId(1610809350)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        /// <summary>
        /// Unlike the typed lists, items here come back as the generic _IEntity, so callers cast to
        /// the concrete wrapper they expect.
        /// </summary>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity Item([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        public virtual extern int GetNext([MarshalAs(UnmanagedType.Struct), In, Out] ref object NextItem);
        public virtual extern int Reset();
        public virtual extern int Skip([In] int plSkipItemCount);
        extern void _IEntityIterator.Reset();
        public virtual extern void GetNext();
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [MarshalAs(UnmanagedType.BStr), In] string psObjectSpaceID = "");
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern dmsHelper.IQuery get_Filter();
        [SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport]
    [Guid("FABDA618-D3DF-4883-97F6-171BB123A4A7")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEntityLinkClass : _CEntityLink, CEntityLink, dmsHelper.IPersist, _IEntity
    {
        /// <summary>
        /// A link joins two entities; set both the from and the to ends before Insert.
        /// </summary>
        [DispId(1610809361)]
        public virtual extern void SetLinkFromEntity([MarshalAs(UnmanagedType.Interface), In] _IEntity poLinkFrom);
        [DispId(1610809362)]
        public virtual extern void SetLinkToEntity([MarshalAs(UnmanagedType.Interface), In] _IEntity poLinkTo);
        public virtual extern void Insert([In] bool pbValidate = true);
        public virtual extern void Update([In] bool pbValidate = true);
        public virtual extern void Delete();
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);
        [SpecialName]
        public virtual extern int get_IsDirty();
        public virtual extern void ResetDirty();
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_ID();
        [SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern IEntity LinkFrom { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern IEntity LinkTo { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
