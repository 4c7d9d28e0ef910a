using System;
namespace idms20
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBEnumerable20;
    using dmsHelper;

#if !IDMS20_ENGINE
    /// <summary>
    /// Runtime callable wrapper for a COM coclass: ComImport with extern InternalCall members means
    /// every call goes through COM, and the method order must match the vtable.
    /// DefaultMember("Item") makes Item the indexer for late-bound callers, matching DispId 0.
    /// </summary>
    [Guid("877FCCE8-BDF1-4266-BF83-E8F695F2FFCB"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport, DefaultMember("Item")]
    public class CRelatedDocumentListClass : _CRelatedDocumentList, CRelatedDocumentList, IObjectRepository, _IEntityIterator, IVBEnumerable, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DispId 0 makes this the default member, so list(key) in VB resolves here. The key is
        /// passed as a VARIANT and may be a number or a string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern CRelatedDocument Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// The COM enumerator is DISPID_NEWENUM (-4) and is hidden (0x40), so VB callers see it
        /// only through For Each. The custom marshaler wraps the returned IEnumVARIANT as a .NET
        /// IEnumerator, so foreach in C# works over it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The defaults, -1 for the reference ID, no caching and an empty object space ID, are
        /// applied by the C# compiler at the call site. Changing them here does not affect code
        /// that was already compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([MarshalAs(UnmanagedType.Interface), In] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern IQuery get_Filter();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// The cursor protocol is Reset, then loop while IsDone is false, calling CurrentItem and
        /// then GetNext. Calling CurrentItem after IsDone returns true is not covered by this
        /// declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern _IEntity CurrentItem();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int plSkipCount);
        /// <summary>
        /// This overload returns an HRESULT-style int instead of throwing, and hands the item back
        /// through the ref VARIANT. It is a separate overload from the void GetNext that advances
        /// the _IEntityIterator cursor.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        /// <summary>
        /// Explicit implementations of IVBEnumerable return the raw int status. They do not clash
        /// with the public void Reset and Skip of _IEntityIterator, which share these names.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IVBEnumerable.Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IVBEnumerable.Skip([In, MarshalAs(UnmanagedType.I4)] int plSkipItemCount);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// This coclass has no DefaultMember and no enumerator. It is a single persisted object with
    /// the same Insert, Update, Delete and Load surface as the entity classes below.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), ComImport, Guid("56C549C0-1AAE-45F5-B8FE-F733B2E0D6FD")]
    public class CRelationshipClass : _CRelationship, CRelationship, _IRelationalView, IPersist
    {
        /// <summary>
        /// By default the object is validated before it is written. Passing false skips Validate,
        /// so the caller then owns data consistency.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// The arguments object is passed by ref as [In, Out], so the COM side may replace the
        /// caller's reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        /// <summary>
        /// Marshaled as I4 rather than bool, so callers must compare against zero. Under COM
        /// conventions a true value may be -1, not 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPersistContext get_PersistContext();
        /// <summary>
        /// The setter takes the context by ref because the type library declares it that way. The
        /// callee may change the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        /// <summary>
        /// The enum crosses the boundary as a 32-bit int, so the ObjectStatus values must match the
        /// COM enum exactly.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public virtual extern ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        [DispId(1610809600)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern string PrimaryEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern string RelatedEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// The reminder is both a persisted object (IPersist) and an _IEntity, so it can be returned as
    /// CurrentItem from reminder iterators.
    /// </summary>
    [TypeLibType((short) 2), ClassInterface((short) 0), ComImport, Guid("C34691A8-63D4-42F8-B197-0E8C68FA65AD")]
    public class CReminderClass : _CReminder, CReminder, IPersist, _IEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.I4)]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPersistContext get_PersistContext();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public virtual extern ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// This is a link between a reminder and another record. The linked record is exposed only as
    /// _IEntity, so its concrete type must be found by cast or by query.
    /// </summary>
    [Guid("7E1A403B-C9B4-44A0-9DA9-AC2DA351A4FF"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport]
    public class CReminderEntityLinkClass : _CReminderEntityLink, CReminderEntityLink, IPersist, _IEntity
    {
        /// <summary>
        /// The getter and setter share DispId 0x6803000b, so late-bound callers see them as one
        /// Entity property.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000b), SpecialName]
        public virtual extern _IEntity get_Entity();
        /// <summary>
        /// The linked entity is passed by ref as [In, Out], so the callee may replace the caller's
        /// reference.
        /// </summary>
        [DispId(0x6803000b), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Entity([In, Out, MarshalAs(UnmanagedType.Interface)] ref _IEntity p0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.I4)]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPersistContext get_PersistContext();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public virtual extern ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// This list's iterator surface is declared before Init and the Filter property, unlike
    /// CRelatedDocumentListClass. Keep this order, because the extern order follows the COM vtable
    /// layout.
    /// </summary>
    [ClassInterface((short) 0), TypeLibType((short) 2), Guid("D1259ABF-943B-4BA6-9DAA-39C89714DE59"), DefaultMember("Item"), ComImport]
    public class CReminderEntityListClass : _CReminderEntityList, CReminderEntityList, _IEntityIterator, IVBEnumerable, IObjectRepository, IEnumerable
    {
        /// <summary>
        /// Exist has DispId 0x60030003 here but 0x60030005 on CRelatedDocumentListClass. Late-bound
        /// calls depend on the dispatch ID of each coclass, so these IDs must not be unified.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CReminderEntityLink Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DISPID_NEWENUM (-4), hidden from the type library browser, and the custom marshaler
        /// turns the COM IEnumVARIANT into a .NET IEnumerator so foreach works here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern _IEntity CurrentItem();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int plSkipCount);
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IVBEnumerable.Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IVBEnumerable.Skip([In, MarshalAs(UnmanagedType.I4)] int plSkipItemCount);
        /// <summary>
        /// Init must be called with a persist context before the list is used. The defaults are
        /// compiled into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IQuery get_Filter();
        /// <summary>
        /// The filter is an IQuery set by reference, not copied in this declaration. It restricts
        /// what the list returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
    }
#endif

#if !IDMS20_ENGINE
    [Guid("C02FFF95-0532-442B-9DB1-B832A46A0F6A"), ClassInterface((short) 0), TypeLibType((short) 2), ComImport, DefaultMember("Item")]
    public class CRemindersClass : _CReminders, CReminders, _IEntityIterator, IVBEnumerable, IObjectRepository, IEnumerable
    {
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CReminder Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DISPID_NEWENUM (-4) and hidden; the custom marshaler adapts the COM IEnumVARIANT to
        /// IEnumerator so foreach works on this list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern _IEntity CurrentItem();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] int plSkipCount);
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IVBEnumerable.Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IVBEnumerable.Skip([In, MarshalAs(UnmanagedType.I4)] int plSkipItemCount);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IQuery get_Filter();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Besides IPersist and _IEntity, a role also implements _ISecurityPrincipal, so it can be
    /// passed wherever a security principal is expected.
    /// </summary>
    [TypeLibType((short) 2), ClassInterface((short) 0), ComImport, Guid("504F2C15-F5B8-4AF1-815A-FFAD5FDE7D54")]
    public class CRoleClass : _CRole, CRole, _IEntity, IPersist, _ISecurityPrincipal
    {
        /// <summary>
        /// Validation runs before the insert unless false is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPersistContext get_PersistContext();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_ID();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.I4)]
        public virtual extern ObjectStatus get_Status();
        /// <summary>
        /// Returns the validation result as bool. Insert and Update call it implicitly when their
        /// flag is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        extern int _ISecurityPrincipal.ID { get; }
        extern string _ISecurityPrincipal.Name { get; }
        extern SecurityPrincipalTypeEnum _ISecurityPrincipal.PrincipalType { get; }
        [DispId(1610809600)]
        public virtual extern DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        public virtual extern DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
