using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using dmsHelper;

namespace idms20
{
#if !IDMS20_ENGINE
    [ComImport]
    [DefaultMember("Item")]
    [Guid("88A630A9-025D-4B0A-9A0B-BEB81519D9F6")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CDataListClass : _CDataList, CDataList, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// The key is passed as a VARIANT, so it may hold a number or a string; check Exist before
        /// Item when a missing key must not raise a COM error.
        /// </summary>
        [DispId(0x60020005)]
        public virtual extern bool Exist(
            [MarshalAs(UnmanagedType.Struct), In] 
            object pvIndexKey);
        /// <summary>
        /// DispId 0 makes this the default member, matching DefaultMember("Item"), so late-bound
        /// callers can index the list directly with a key.
        /// </summary>
        [DispId(0)]
        public virtual extern CDataListItem Item(
            [MarshalAs(UnmanagedType.Struct), In] 
            object pvIndexKey);
        /// <summary>
        /// Hands .NET callers an IEnumerator over the COM IEnumVARIANT; the custom marshaler
        /// bridges the two, so foreach works on this list without calling GetNext or Skip by hand.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc(64)]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// These three belong to the VB-style enumerable contract and return an int status; the
        /// void Reset and Skip below belong to _IEntityIterator and are implemented explicitly so
        /// both signatures can coexist.
        /// </summary>
        public virtual extern int GetNext(
            [In, Out, MarshalAs(UnmanagedType.Struct)] 
            ref object NextItem);
        public virtual extern int Reset();
        public virtual extern int Skip(
            [In] int plSkipItemCount);
        /// <summary>
        /// Explicit implementation because Reset is also declared with an int result above; reach
        /// this overload only through an _IEntityIterator reference.
        /// </summary>
        extern void _IEntityIterator.Reset();
        public virtual extern void GetNext();
        public virtual extern bool IsDone();
        public virtual extern _IEntity CurrentItem();
        extern void _IEntityIterator.Skip(
            [In] int plSkipCount);
        /// <summary>
        /// Call before use. plReferenceID defaults to -1, CacheObject to false and psObjectSpaceID
        /// to an empty BSTR when omitted.
        /// </summary>
        public virtual extern void Init(
            [MarshalAs(UnmanagedType.Interface), In] 
            IPersistContext poPersistContext, 
            [In] DependencyTypeEnum peDependencyType, 
            [Optional, DefaultParameterValue(-1), In] 
            int plReferenceID, 
            [Optional, DefaultParameterValue(false), In] 
            bool CacheObject, 
            [Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue(""), In] 
            string psObjectSpaceID);
        /// <summary>
        /// Query applied to the list; set it before Init or enumeration so it takes effect on the
        /// items returned.
        /// </summary>
        public virtual extern IQuery Filter { get; set; }
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Default member is Columns, so indexing an item without a member name reaches its columns.
    /// </summary>
    [ComImport, Guid("D4A6E96A-A4A7-410B-9CF1-3867CAC29138"), DefaultMember("Columns"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CDataListItemClass : _CDataListItem, CDataListItem, IPersist, _IEntity, _IObjectContext
    {
        /// <summary>
        /// Validation runs unless pbValidate is passed as false.
        /// </summary>
        public virtual extern void Insert(
            [Optional, DefaultParameterValue(true), In] 
            bool pbValidate);
        public virtual extern void Update(
            [Optional, DefaultParameterValue(true), In] 
            bool pbValidate);
        public virtual extern void Delete();
        public virtual extern void Load(
            [In, Out, MarshalAs(UnmanagedType.Interface)] 
            ref IArguments poArgument);
        /// <summary>
        /// Returned as int rather than bool, so compare against zero instead of true.
        /// </summary>
        public virtual extern int IsDirty { get; }
        public virtual extern void ResetDirty();
        /// <summary>
        /// Accessor pair kept as methods because the setter takes the context by reference.
        /// </summary>
        public virtual extern IPersistContext get_PersistContext();
        public virtual extern void set_PersistContext(
            [In, MarshalAs(UnmanagedType.Interface)] 
            ref IPersistContext Value);
        public virtual extern string ID { get; }
        public virtual extern ObjectStatus Status { get; }
        public virtual extern bool Validate();
        public virtual extern void Reset();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern CFieldValueList Columns { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern _ISecurityPrincipal ModifiedBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        public virtual extern DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809605)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809606)]
        public virtual extern _ISecurityPrincipal Owner { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Raises events through __CDataManager; the doubled trailing nulls are the terminated list
    /// format ComSourceInterfaces expects.
    /// </summary>
    [Guid("512F1422-3ADD-4EE5-92E2-2992A7F77CB6"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("idms20.__CDataManager\0\0"), ComImport]
    public class CDataManagerClass : _CDataManager, CDataManager, __CDataManager_Event
    {
        [DispId(0x60020002)]
        public virtual extern int SaveRelatedDocumentLink(
            [In, MarshalAs(UnmanagedType.Interface)] 
            CRelatedDocument poRelatedDocument);
        [DispId(0x60020003)]
        public virtual extern bool RemoveRelatedDocumentLink(
            [In] int plRElatedDocumentID);
        [DispId(0x60020004)]
        public virtual extern CDataList BulkRetriveDataListItem(
            [MarshalAs(UnmanagedType.Interface), In] 
            IQuery poQuery);
        /// <summary>
        /// The entity type code and the item ID together locate one item.
        /// </summary>
        [DispId(0x60020005)]
        public virtual extern CDataListItem RetriveDataListItem(
            [In] int plEntityTypeCode, 
            [In] int plDataListItemID);
        [DispId(0x60020006)]
        public virtual extern CDataListItem CreateDataListItem(
            [In] int plDataTypeCode);
        [DispId(0x60020007)]
        public virtual extern int SaveDataListItem(
            [MarshalAs(UnmanagedType.Interface), In] 
            CDataListItem poDataListItem);
        /// <summary>
        /// psReason is sent as a BSTR together with the deletion.
        /// </summary>
        [DispId(0x60020008)]
        public virtual extern bool DeleteDataListItem(
            [MarshalAs(UnmanagedType.Interface), In] 
            _IEntity poDataListItem, 
            [MarshalAs(UnmanagedType.BStr), In] 
            string psReason);
        [DispId(0x60020009)]
        public virtual extern bool RemoveDataListItemLink(
            [MarshalAs(UnmanagedType.Interface), In] 
            _IEntity poEntityLink);
        [DispId(0x6002000A)]
        public virtual extern int SaveDataListItemLink(
            [MarshalAs(UnmanagedType.Interface), In] 
            CEntityLink poEntityLink);
        /// <summary>
        /// LinkedTo and LinkedFrom return links in opposite directions for the same item; swapping
        /// them inverts the relationship.
        /// </summary>
        [DispId(0x6002000B)]
        public virtual extern CEntityLinkList LinkedTo(
            [MarshalAs(UnmanagedType.Interface), In] 
            _IEntity poDataListItem);
        [DispId(0x6002000C)]
        public virtual extern CEntityLinkList LinkedFrom(
            [MarshalAs(UnmanagedType.Interface), In] 
            _IEntity poDataListItem);
        public virtual extern event __CDataManager_CompletedEventHandler Completed;
        [DispId(1610809600)]
        public virtual extern CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [Guid("BF16DDAE-AC72-4A59-97AF-36A2607EFB2D"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class CDateTimeValueClass : _CDateTimeValue, CDateTimeValue, ISerializable, _IFieldValue, _IObjectContext
    {
        public virtual extern void Deserialize(
            [In, Out, MarshalAs(UnmanagedType.Interface)] 
            ref IArguments poArgument);
        public virtual extern string Serialize();
        public virtual extern void Reset();
        extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
        extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
        extern bool _IFieldValue.IsNullValue { get; }
        extern string _IFieldValue.SchemaName { get; }
        [DispId(1610809600)]
        public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [Guid("29FC9401-C1AD-4638-9181-B194538792E7"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class CDateValueClass : _CDateValue, CDateValue, ISerializable, _IFieldValue, _IObjectContext
    {
        public virtual extern void Deserialize(
            [In, Out, MarshalAs(UnmanagedType.Interface)] 
            ref IArguments poArgument);
        public virtual extern string Serialize();
        public virtual extern void Reset();
        extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
        extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
        extern bool _IFieldValue.IsNullValue { get; }
        extern string _IFieldValue.SchemaName { get; }
        [DispId(1610809600)]
        public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Same dual-iterator layout as CDataListClass; the two Reset and Skip signatures coexist for
    /// the same reason.
    /// </summary>
    [Guid("97231A64-FE31-4A9E-8520-4D135E6F60A0"), DefaultMember("Item"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CDirectoriesClass : _CDirectories, CDirectories, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        [DispId(0x60020003)]
        public virtual extern bool Exist(
            [MarshalAs(UnmanagedType.Struct), In] 
            object pvIndexKey);
        [DispId(0)]
        public virtual extern CDirectory Item(
            [MarshalAs(UnmanagedType.Struct), In] 
            object pvIndexKey);
        /// <summary>
        /// Attribute order differs from CDataListClass but the effect is the same: DISPID_NEWENUM,
        /// hidden from browsers, bridged to IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        [DispId(-4)]
        [TypeLibFunc(64)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Both path methods take a storage ID; the relative and absolute forms come from the same
        /// ID.
        /// </summary>
        [DispId(0x60020006)]
        public virtual extern string GetRelativePath(
            [In] int vStorageID);
        [DispId(0x60020007)]
        public virtual extern string GetAbsolutePath(
            [In] int vStorageID);
        public virtual extern int GetNext(
            [In, Out, MarshalAs(UnmanagedType.Struct)] 
            ref object NextItem);
        public virtual extern int Reset();
        public virtual extern int Skip(
            [In] int plSkipItemCount);
        /// <summary>
        /// Explicit because the int-returning Reset above shares its name.
        /// </summary>
        extern void _IEntityIterator.Reset();
        public virtual extern void GetNext();
        public virtual extern bool IsDone();
        public virtual extern _IEntity CurrentItem();
        extern void _IEntityIterator.Skip(
            [In] int plSkipCount);
        /// <summary>
        /// Same defaults as CDataListClass.Init: -1, false and an empty BSTR.
        /// </summary>
        public virtual extern void Init(
            [In, MarshalAs(UnmanagedType.Interface)] 
            IPersistContext poPersistContext, 
            [In] DependencyTypeEnum peDependencyType, 
            [Optional, DefaultParameterValue(-1), In] 
            int plReferenceID, 
            [DefaultParameterValue(false), Optional, In] 
            bool CacheObject, 
            [MarshalAs(UnmanagedType.BStr), Optional, DefaultParameterValue(""), In] 
            string psObjectSpaceID);
        public virtual extern IQuery Filter { get; set; }
    }
#endif

#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("921CAC3C-E7A2-48FB-A4F9-DE26A17E6A1B"), ComImport]
    public class CDirectoryClass : _CDirectory, CDirectory, _IEntity, IPersist
    {
        /// <summary>
        /// Only this member carries an explicit DispId in this class; the others resolve through
        /// the interface.
        /// </summary>
        [DispId(0x6002001E)]
        public virtual extern int GetFileCount();
        public virtual extern void Insert(
            [DefaultParameterValue(true), In, Optional] 
            bool pbValidate);
        public virtual extern void Update(
            [Optional, DefaultParameterValue(true), In] 
            bool pbValidate);
        public virtual extern void Delete();
        public virtual extern void Load(
            [In, Out, MarshalAs(UnmanagedType.Interface)] 
            ref IArguments poArgument);
        public virtual extern int IsDirty { get; }
        public virtual extern void ResetDirty();
        public virtual extern IPersistContext get_PersistContext();
        public virtual extern void set_PersistContext(
            [In, MarshalAs(UnmanagedType.Interface)] 
            ref IPersistContext Value);
        public virtual extern string ID { get; }
        public virtual extern ObjectStatus Status { get; }
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern string Path { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Both adaptors share _IAuthenticationAdaptor, so callers can swap one for the other.
    /// </summary>
    [Guid("2A10E31A-A1FC-449D-89E1-ABA85DE27910"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class CDmsEnterpriseAuthenticationClass : _CDmsEnterpriseAuthentication, CDmsEnterpriseAuthentication, _IAuthenticationAdaptor
    {
        public virtual extern CUserAccount AuthenticateUser(
            [MarshalAs(UnmanagedType.Interface), In] 
            _ICredentials poCredentials);
        /// <summary>
        /// Supply both services here before calling AuthenticateUser.
        /// </summary>
        public virtual extern void Init(
            [In, MarshalAs(UnmanagedType.Interface)] 
            CAccountManagementService poAccountMgrSrv, 
            [MarshalAs(UnmanagedType.Interface), In] 
            CPolicyManagementService poPolicyMgrSrv);
    }
#endif

#if !IDMS20_ENGINE
    [Guid("822C3CE0-2B3F-40EC-9539-6E960762F856"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CDmsProfessionalAuthenticationClass : _CDmsProfessionalAuthentication, CDmsProfessionalAuthentication, _IAuthenticationAdaptor
    {
        public virtual extern CUserAccount AuthenticateUser(
            [In, MarshalAs(UnmanagedType.Interface)] 
            _ICredentials poCredentials);
        public virtual extern void Init(
            [MarshalAs(UnmanagedType.Interface), In] 
            CAccountManagementService poAccountMgrSrv, 
            [In, MarshalAs(UnmanagedType.Interface)] 
            CPolicyManagementService poPolicyMgrSrv);
    }
#endif
}
