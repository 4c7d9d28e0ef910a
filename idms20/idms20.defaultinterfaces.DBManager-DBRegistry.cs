/*
 * Declares managed views of COM interfaces for a document-management component. The managers save,
 * delete and retrieve database connectors, schema entities, attributes, enum elements, data-list
 * items and their links. There is also an upgrader for master and data databases, a per-database
 * key store, a document image with annotation and encryption calls, and several indexed
 * collections. None of the interfaces holds code: each call goes through COM interop to the
 * implementing object, with argument and return conversion set by the MarshalAs attributes. The
 * managers reach a database through a settable DB or MasterDB property.
 */
using System.Runtime.CompilerServices;
namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and no InterfaceType attribute, the interface is treated as dual, so calls
    /// bind by vtable slot. Reordering, inserting or removing members changes which COM method
    /// runs, so declarations must follow the type library order.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304)]
    [Guid("C95CB986-5CCC-4F06-90ED-ADD2E65C8A52")]
    public interface _CDBManager
    {
        [DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDBConnectors BulkRetriveDBConnector([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(0x60030003)]
        bool DeleteConnector([In, MarshalAs(UnmanagedType.Interface)] _IEntity poConnector, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(0x60030004)]
        int SaveMasterDBConnector([In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx, [In, MarshalAs(UnmanagedType.Interface)] CDBConnector poConnector);
        [DispId(0x60030005)]
        int SaveConnector([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poConnector);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030006)]
        CDBConnector Retrive([In] int plDBConnectorID);
        [DispId(1610809600)]
        CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Collection of data-list items. DefaultMember names Item, which carries DispId(0), so
    /// late-bound callers can index the object without naming Item.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304)]
    [DefaultMember("Item")]
    [Guid("458EEBE4-2BB7-4205-8649-3D7EF42582CD")]
    public interface _CDataList : IEnumerable
    {
        [DispId(0x60030005)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        CDataListItem Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// The custom marshaler wraps the COM enumerator returned for DispId(-4) as a .NET
        /// IEnumerator. Declaring it with new hides IEnumerable.GetEnumerator, so foreach over the
        /// interface uses this call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc(0x40)]
        new IEnumerator GetEnumerator();
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The upgrade results are returned as BSTR strings. Upgrading a data database also takes a
    /// session context, while the master upgrade takes only the connector.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304)]
    [Guid("F37A740F-CA6F-454C-8EA7-7F06889BF31D")]
    public interface _CDBUpgradeManager
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030000)]
        string UpgradeDataDB([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poDataDBConnector, [In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030001)]
        string UpgradeMasterDB([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poMasterDBConnector);
    }

    /// <summary>
    /// Manages schema metadata: entities, relationships, attributes and enum elements. Each kind
    /// has single retrieval by integer ID and, for most kinds, bulk retrieval by query.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304)]
    [Guid("4EF1BCDC-2888-495D-880D-5D53EA50159A")]
    public interface _CDBSchemaManager
    {
        [DispId(0x60030005)]
        bool DeleteEntity([In, MarshalAs(UnmanagedType.Interface)] CEntity poEntity, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(0x60030006)]
        int SaveEntity([In, MarshalAs(UnmanagedType.Interface)] CEntity poEntity);
        [DispId(0x60030007)]
        bool DeleteRelationship([In, MarshalAs(UnmanagedType.Interface)] CRelationship poRelationship);
        [DispId(0x60030008)]
        int SaveRelationship([In, MarshalAs(UnmanagedType.Interface)] CRelationship poRelationship);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030009)]
        CEntity RetriveEntity([In] int plEntityID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000A)]
        CDBEntityList BulkRetriveEntity([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(0x6003000B)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IField RetriveAttribute([In] int plAttributeID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000C)]
        CFieldList BulkRetriveAttribute([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(0x6003000D)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEnum BulkRetriveEnumElements([In, MarshalAs(UnmanagedType.BStr)] string psEnumTypeName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000E)]
        CElement RetriveEnumElement([In] int plElementID);
        [DispId(0x6003000F)]
        int SaveEnumElement([In, MarshalAs(UnmanagedType.Interface)] CElement poElement);
        [DispId(1610809600)]
        CDBEntityList Entities { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Besides the shared collection members, this collection maps an integer storage ID to a
    /// relative or absolute path string.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304)]
    [DefaultMember("Item")]
    [Guid("B8D6840E-C44D-4F11-82D2-216F5B360F01")]
    public interface _CDirectories : IEnumerable
    {
        [DispId(0x60030003)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDirectory Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc(0x40)]
        new IEnumerator GetEnumerator();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030006)]
        string GetRelativePath([In] int vStorageID);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030007)]
        string GetAbsolutePath([In] int vStorageID);
    }

    [ComImport()]
    [TypeLibType((short)4304)]
    [Guid("DD6150D2-FA68-40F3-B59B-2BAF7599164C")]
    public interface _CDirectory
    {
        /// <summary>
        /// The file count is a method call on the COM object, while Path is a read-only property.
        /// </summary>
        [DispId(0x6003001E)]
        int GetFileCount();
        [DispId(1610809600)]
        string Path { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// A document image: it binds to a document entity, keeps annotations, and can be copied,
    /// decrypted, indexed or encrypted against a database.
    /// </summary>
    [ComImport(), Guid("A379DD10-5062-4B90-8046-2881B3BBC9CB"), TypeLibType((short)4304)]
    public interface _CDocImage
    {
        [DispId(0x6003001B)]
        void BindToDocument([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDoc);
        [DispId(0x6003001C)]
        bool RemoveAnnotation([In, MarshalAs(UnmanagedType.Interface)] CAnnotation poAnnotation);
        [DispId(0x6003001D)]
        int SaveAnnotation([In, MarshalAs(UnmanagedType.Interface)] CAnnotation poAnnotation);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003001E)]
        CImage Copy([In] bool pbCopyToDistribute, [In, MarshalAs(UnmanagedType.BStr)] string psModeOfDistribution, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(0x6003001F)]
        bool Decrypt([In, MarshalAs(UnmanagedType.Interface)] CDB poDB);
        [DispId(0x60030020)]
        bool Index([In, MarshalAs(UnmanagedType.Interface)] CDB poDB);
        /// <summary>
        /// Encryption takes a CEncryption certificate object as well as the database. Decrypt and
        /// Index take only the database.
        /// </summary>
        [DispId(0x60030021)]
        bool Encrypt([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.Interface)] CEncryption poEncryptionCertificate);
        /// <summary>
        /// Comment, File and Source have setters; the remaining properties are get-only, so
        /// assigning them does not compile.
        /// </summary>
        [DispId(1610809600)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        DateTime CreatedOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        CFile File { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        int MajorVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809605)]
        int MinorVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809606)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809607)]
        string Source { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809608)]
        int EntityID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Entity collection with lookups by type code, schema name, display name, or a key and value
    /// pair, in addition to the VARIANT-keyed Item.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304)]
    [DefaultMember("Item")]
    [Guid("BE320E9C-2820-415D-A778-07762CCF1F32")]
    public interface _CDBEntityList : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030005)]
        CEntity GetEntityByTypeCode([In] int plEntityTypeCode);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030006)]
        CEntity GetEntityBySchemaName([In, MarshalAs(UnmanagedType.BStr)] string psSchemaName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030007)]
        CEntity GetEntityByName([In, MarshalAs(UnmanagedType.BStr)] string psName);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030008)]
        CEntity GetEntityByKey([In, MarshalAs(UnmanagedType.BStr)] string psKey, [In, MarshalAs(UnmanagedType.BStr)] string psValue);
        [DispId(0x60030009)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntity Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Manages data-list items and the links between entities through the database set in DB.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304)]
    [Guid("882584FE-0892-435F-8E31-2ADD3F3D4B1A")]
    public interface _CDataManager
    {
        [DispId(0x60030002)]
        int SaveRelatedDocumentLink([In, MarshalAs(UnmanagedType.Interface)] CRelatedDocument poRelatedDocument);
        [DispId(0x60030003)]
        bool RemoveRelatedDocumentLink([In] int plRElatedDocumentID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030004)]
        CDataList BulkRetriveDataListItem([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030005)]
        CDataListItem RetriveDataListItem([In] int plEntityTypeCode, [In] int plDataListItemID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030006)]
        CDataListItem CreateDataListItem([In] int plDataTypeCode);
        [DispId(0x60030007)]
        int SaveDataListItem([In, MarshalAs(UnmanagedType.Interface)] CDataListItem poDataListItem);
        [DispId(0x60030008)]
        bool DeleteDataListItem([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataListItem, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(0x60030009)]
        bool RemoveDataListItemLink([In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntityLink);
        [DispId(0x6003000a)]
        int SaveDataListItemLink([In, MarshalAs(UnmanagedType.Interface)] CEntityLink poEntityLink);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000b)]
        CEntityLinkList LinkedTo([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataListItem);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003000c)]
        CEntityLinkList LinkedFrom([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataListItem);
        [DispId(1610809600)]
        CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Connector collection with the same Exist, Item, enumerator and Count shape as the other
    /// collections.
    /// </summary>
    [ComImport()]
    [TypeLibType((short)4304), DefaultMember("Item"), Guid("A0DB577C-B457-491C-8D3A-E87F6A8751AC")]
    public interface _CDBConnectors : IEnumerable
    {
        [DispId(0x60030003)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        CDBConnector Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(0x40), DispId(-4)]
        new IEnumerator GetEnumerator();
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Reads and writes per-database settings named by DBRegKeysEnum members, with values passed as
    /// BSTR strings. SetDBRegistryKey reports its result as a bool.
    /// </summary>
    [ComImport()]
    [Guid("C6F3A8D3-6637-4599-9DA3-DE4FBCF336CA")]
    [TypeLibType((short)4304)]
    public interface _CDBRegistry
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030003)]
        string GetDBRegistryKey([In] DBRegKeysEnum peRegKey);
        [DispId(0x60030004)]
        bool SetDBRegistryKey([In] DBRegKeysEnum peRegKey, [In, MarshalAs(UnmanagedType.BStr)] string psKeyValue);
        [DispId(1610809600)]
        CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
