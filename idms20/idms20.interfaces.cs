namespace idms20
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using dmsHelper;

    // The abstract interfaces that the engine's classes implement (_IEntity, _IField ...), the query
    // objects and the event interfaces of the data and document managers. Written from their
    // implementers in this folder and from their callers.

    /// <summary>
    /// Identity of any stored object: its ID and display name, and the code and name of its type.
    /// </summary>
    [ComImport, Guid("89FA7A91-2B73-5F54-9B8B-639217F3686D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IEntity
    {
        int EntityID { get; }

        string EntityIDName { get; }

        int EntityTypeCode { get; }

        string EntityTypeName { get; }
    }

    [ComImport, Guid("89FA7A91-2B73-5F54-9B8B-639217F3686D")]
    public interface IEntity : _IEntity
    {
    }

    /// <summary>
    /// Forward iteration over a collection of entities: GetNext, IsDone and CurrentItem.
    /// </summary>
    [ComImport, Guid("240EC470-0FB0-532A-AE12-FAA356789ABB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IEntityIterator
    {
        void GetNext();

        bool IsDone();

        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity CurrentItem();

        void Reset();

        void Skip([In] int plSkipCount);
    }

    [ComImport, Guid("240EC470-0FB0-532A-AE12-FAA356789ABB")]
    public interface IEntityIterator : _IEntityIterator
    {
    }

    /// <summary>
    /// A schema field of an entity, whatever its type.
    /// </summary>
    [ComImport, Guid("C4FFE0EC-BDAA-5C3B-AB07-8462ED78ED21"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IField
    {
        string SchemaName { get; }

        string FieldName { get; }

        string Description { get; }

        DBFieldTypeEnum FieldType { get; }

        int DisplayMask { get; }

        bool IsRequired { get; }

        bool IsRecommended { get; }

        bool IsUnique { get; }

        bool IsPrimaryKey { get; }

        bool IsCustomField { get; }

        bool IsVirtual { get; }

        bool CanViewData { get; }

        bool CanEnterData { get; }

        bool CanModifyData { get; }
    }

    [ComImport, Guid("C4FFE0EC-BDAA-5C3B-AB07-8462ED78ED21")]
    public interface IField : _IField
    {
    }

    /// <summary>
    /// The value one field holds on one entity.
    /// </summary>
    [ComImport, Guid("6DEEECDC-9631-5DB1-B507-D442DC97FF9E"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IFieldValue
    {
        string SchemaName { get; }

        DBFieldTypeEnum FieldType { get; }

        FieldValueTypeEnum FieldValueType { get; }

        bool IsNullValue { get; }
    }

    [ComImport, Guid("6DEEECDC-9631-5DB1-B507-D442DC97FF9E")]
    public interface IFieldValue : _IFieldValue
    {
    }

    /// <summary>
    /// A user, group, role or special group that permissions are given to.
    /// </summary>
    [ComImport, Guid("26138CFD-B7C0-5E14-8AFA-23A897898063"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ISecurityPrincipal
    {
        int ID { get; }

        string Name { get; }

        SecurityPrincipalTypeEnum PrincipalType { get; }
    }

    [ComImport, Guid("26138CFD-B7C0-5E14-8AFA-23A897898063")]
    public interface ISecurityPrincipal : _ISecurityPrincipal
    {
    }

    /// <summary>
    /// A stored document: its file, versions, type, state, owner and dates.
    /// </summary>
    [ComImport, Guid("2416519B-B36D-5B58-A035-20679351982E"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IDocument
    {
        void BindToFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);

        void BindToDataEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataEntity);

        int OID { get; }

        string DocumentTitle { get; }

        CEnumValue DocumentTypeCode { get; }

        CEnumValue DocumentState { get; }

        CDocImage CurrentVersion { get; }

        _CDocImageList Versions { get; }

        int MajorVersion { get; }

        int MinorVersion { get; }

        CUser Owner { get; }

        CUser Creator { get; }

        CUser ModifiedBy { get; }

        DateTime CreatedDate { get; }

        DateTime ModifiedDate { get; }

        CSecurityLabel SecurityLabel { get; }

        CTags Tags { get; }

        CEntityProxy DataEntity { get; }

        int Position { get; }

        bool IsInWorkflow { get; }
    }

    [ComImport, Guid("2416519B-B36D-5B58-A035-20679351982E")]
    public interface IDocument : _IDocument
    {
    }

    /// <summary>
    /// A mounted database, master or data.
    /// </summary>
    [ComImport, Guid("DB845181-A7A1-5B1D-ACC7-990528B12202"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IDB
    {
        int IsEventAudited([In, MarshalAs(UnmanagedType.BStr)] string psEventCode);

        bool IsFeatureEnabled([In] FeatureTypeEnum peFeature);
    }

    [ComImport, Guid("DB845181-A7A1-5B1D-ACC7-990528B12202")]
    public interface IDB : _IDB
    {
    }

    /// <summary>
    /// The connection settings of one database.
    /// </summary>
    [ComImport, Guid("A8473368-EFE6-5D2E-8FBE-428CCC7FD904"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IDBConnector
    {
        bool TestConnection();
    }

    [ComImport, Guid("A8473368-EFE6-5D2E-8FBE-428CCC7FD904")]
    public interface IDBConnector : _IDBConnector
    {
    }

    /// <summary>
    /// The provider-specific adaptor of a mounted database.
    /// </summary>
    [ComImport, Guid("6E7AFEC9-C78A-5717-ADCC-0D109C6B1CE6")]
    public interface IDBAdaptor
    {
    }

    /// <summary>
    /// An object that holds its own child objects and can drop them.
    /// </summary>
    [ComImport, Guid("6A6FBDE4-E712-5273-8E0A-E5A002F9B56E"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IObjectContext
    {
        void Reset();
    }

    [ComImport, Guid("6A6FBDE4-E712-5273-8E0A-E5A002F9B56E")]
    public interface IObjectContext : _IObjectContext
    {
    }

    /// <summary>
    /// Credentials handed to the authentication manager.
    /// </summary>
    [ComImport, Guid("8AFCC915-731F-50CF-A171-2F1416AF8BEA"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ICredentials
    {
        string UserName { get; }

        string Password { get; }

        AppTypeEnum AppType { get; }

        string AppName { get; }

        string MachineName { get; }
    }

    /// <summary>
    /// An object that writes itself to XML and reads itself back.
    /// </summary>
    [ComImport, Guid("CEEF9743-4B9F-5802-8E62-0B5E79AB3343"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IXMLSerializer
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        string Serialize();

        void Deserialize([In, MarshalAs(UnmanagedType.BStr)] string psXML);
    }

    /// <summary>
    /// Checks credentials against an account store.
    /// </summary>
    [ComImport, Guid("4C585891-7631-51CE-8E41-267130C0427B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IAuthenticationAdaptor
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        CUserAccount AuthenticateUser([In, MarshalAs(UnmanagedType.Interface)] _ICredentials poCredentials);

        void Init([In, MarshalAs(UnmanagedType.Interface)] CAccountManagementService poAccountMgrSrv, [In, MarshalAs(UnmanagedType.Interface)] CPolicyManagementService poPolicyMgrSrv);
    }

    /// <summary>
    /// A stream that text or bytes are written to between Mount and Unmount.
    /// </summary>
    [ComImport, Guid("2D5C99FE-5683-5984-8BC4-99E20EE3002A"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IdmsFileStream
    {
        void Mount();

        void Unmount();

        int WriteText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string psText);

        int WriteBinary([In, Out] ref Array psBytes, [In] int plByteCount);
    }

    [ComImport, Guid("2D5C99FE-5683-5984-8BC4-99E20EE3002A"), CoClass(typeof(IdmsFileStreamClass))]
    public interface IdmsFileStream : _IdmsFileStream
    {
    }

    /// <summary>
    /// A relation between two entities.
    /// </summary>
    [ComImport, Guid("88ADB91E-ED27-5CA8-AA8B-E5A0DB8A12FF"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _IRelationalView
    {
    }

    /// <summary>
    /// One condition of a query: attribute, operator and value.
    /// </summary>
    [ComImport, Guid("93127896-942B-5DBA-9D57-1D390CE6309D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Condition
    {
        string AttributeName { get; set; }

        ConditionOperatorEnum Operator { get; set; }

        object Value { get; set; }
    }

    [ComImport, Guid("93127896-942B-5DBA-9D57-1D390CE6309D"), CoClass(typeof(ConditionClass))]
    public interface Condition : _Condition
    {
    }

#if !IDMS20_ENGINE
    [ComImport, Guid("D08162EA-062E-52E4-9A6E-9A889AA74838"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ConditionClass : _Condition, Condition
    {
        public virtual extern string AttributeName { get; set; }

        public virtual extern ConditionOperatorEnum Operator { get; set; }

        public virtual extern object Value { get; set; }
    }
#endif

    /// <summary>
    /// The conditions of a condition expression.
    /// </summary>
    [ComImport, Guid("022307B4-7A45-550B-A0EB-80A205CD816F"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Conditions : IEnumerable
    {
        void Add([In, MarshalAs(UnmanagedType.Interface)] Condition poCondition);

        int Count { get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        Condition Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Conditions and child expressions joined by one logical operator.
    /// </summary>
    [ComImport, Guid("DA4E3924-9C80-5F26-B22C-6F924AF9D83F"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ConditionExpression
    {
        _Conditions Conditions { get; }

        CConditionExpressions ConditionExpressions { get; }

        LogicalOperatorEnum LogicalOperator { get; set; }
    }

    [ComImport, Guid("DA4E3924-9C80-5F26-B22C-6F924AF9D83F"), CoClass(typeof(ConditionExpressionClass))]
    public interface ConditionExpression : _ConditionExpression
    {
    }

#if !IDMS20_ENGINE
    [ComImport, Guid("EAA192DE-58AC-526F-98F9-2B12E85F4951"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ConditionExpressionClass : _ConditionExpression, ConditionExpression
    {
        public virtual extern _Conditions Conditions { get; }

        public virtual extern CConditionExpressions ConditionExpressions { get; }

        public virtual extern LogicalOperatorEnum LogicalOperator { get; set; }
    }
#endif

    /// <summary>
    /// One sort key of a query.
    /// </summary>
    [ComImport, Guid("734E7F0C-13FF-5AE5-96CF-BFE8666C828A"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _COrderExpression
    {
        string AttributeName { get; set; }

        SortOrderEnum SortOrder { get; set; }
    }

    [ComImport, Guid("734E7F0C-13FF-5AE5-96CF-BFE8666C828A"), CoClass(typeof(COrderExpressionClass))]
    public interface COrderExpression : _COrderExpression
    {
    }

#if !IDMS20_ENGINE
    [ComImport, Guid("DDB8155A-A94E-59A5-A691-5523B8877A15"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class COrderExpressionClass : _COrderExpression, COrderExpression
    {
        public virtual extern string AttributeName { get; set; }

        public virtual extern SortOrderEnum SortOrder { get; set; }
    }
#endif

    [ComImport, Guid("621A9B73-B9BA-4C57-989E-4B8FBEF8307F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __CDataManager
    {
        [DispId(1)]
        void Completed([In] int status, [In, Out] ref bool cancel);
    }

    [ComEventInterface(typeof(__CDataManager), typeof(__CDataManager_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __CDataManager_Event
    {
        event __CDataManager_CompletedEventHandler Completed;
    }

    [ComVisible(false)]
    public delegate void __CDataManager_CompletedEventHandler(int status, ref bool cancel);

    [ComImport, Guid("F107CE8E-C97E-4A70-94F8-E94A13E21759"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __CDocumentManager
    {
        [DispId(1)]
        void Completed([In] int status, [In, Out] ref bool cancel);
    }

    [ComEventInterface(typeof(__CDocumentManager), typeof(__CDocumentManager_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface __CDocumentManager_Event
    {
        event __CDocumentManager_CompletedEventHandler Completed;
    }

    [ComVisible(false)]
    public delegate void __CDocumentManager_CompletedEventHandler(int status, ref bool cancel);

}
