namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using ADODB;
    using dmsHelper;

    // Coclass interfaces: each shares its default interface's Guid, so "new CXxx()" creates CXxxClass.
    [ComVisible(true), CoClass(typeof(CAccountManagementServiceClass)), ComImport, Guid("8839C1DF-BC11-44D8-8D4B-9F67D0563D94")]
    public interface CAccountManagementService : _CAccountManagementService
    {
    }

    [ComVisible(true), CoClass(typeof(CAceClass)), ComImport, Guid("75728BB0-7809-4027-B364-2382637C2B31")]
    public interface CAce : _CAce
    {
    }

    [ComVisible(true), CoClass(typeof(CAddressClass)), ComImport, Guid("39BCD671-4F68-428E-9F8C-1645A3D66E9A")]
    public interface CAddress : _CAddress
    {
    }

    [ComVisible(true), CoClass(typeof(CAnnotationClass)), ComImport, Guid("67E4A0E5-6B65-4D07-AEE7-167E7FB40CA4")]
    public interface CAnnotation : _CAnnotation
    {
    }

    [ComVisible(true), CoClass(typeof(CAnnotationManagerClass)), ComImport, Guid("94DB5587-7A26-4315-9EA2-0C0500A0CFE5")]
    public interface CAnnotationManager : _CAnnotationManager
    {
    }

    [ComVisible(true), CoClass(typeof(CAnnotationsClass)), ComImport, DefaultMember("Item"), Guid("7A57C8C3-75DD-445A-AE1C-302F3B2137E9")]
    public interface CAnnotations : _CAnnotations
    {
    }

    [ComVisible(true), CoClass(typeof(CAppSettingsClass)), ComImport, Guid("D2B76565-B396-47FA-8FA6-ABF871F9B46B")]
    public interface CAppSettings : _CAppSettings
    {
    }

    [ComVisible(true), CoClass(typeof(CAuditEventClass)), ComImport, Guid("27C785E8-CDD8-425E-9CF9-3B0A24A25882")]
    public interface CAuditEvent : _CAuditEvent
    {
    }

    [ComVisible(true), CoClass(typeof(CAuditEventListClass)), ComImport, DefaultMember("Item"), Guid("7D476ABC-4903-4109-A805-AFD2ADD23B44")]
    public interface CAuditEventList : _CAuditEventList
    {
    }

    [ComVisible(true), CoClass(typeof(CAuditManagerClass)), ComImport, Guid("04FD51F8-1AE9-4A66-88AF-F34FA5DD4BB4")]
    public interface CAuditManager : _CAuditManager
    {
    }

    [ComVisible(true), CoClass(typeof(CAuditRecordClass)), ComImport, Guid("8DF53E90-3BB9-4401-A03C-517082CA11BE")]
    public interface CAuditRecord : _CAuditRecord
    {
    }

    [ComVisible(true), CoClass(typeof(CAuditTrailClass)), ComImport, DefaultMember("Item"), Guid("B888504B-B3A6-4859-A04E-A30C86080869")]
    public interface CAuditTrail : _CAuditTrail
    {
    }

    [ComVisible(true), CoClass(typeof(CBitMaskValueClass)), ComImport, Guid("EE996C27-7BFD-4C95-830D-B5FB84B40512")]
    public interface CBitMaskValue : _CBitMaskValue
    {
    }

    [ComVisible(true), CoClass(typeof(CCacheItemClass)), ComImport, Guid("805EBF08-D0AF-48B4-9C9F-F4074522F2CD")]
    public interface CCacheItem : _CCacheItem
    {
    }

    [ComVisible(true), CoClass(typeof(CConnectedUserClass)), ComImport, Guid("CE36138E-E1AB-4CAF-88A9-2F6BE9BDD6DD")]
    public interface CConnectedUser : _CConnectedUser
    {
    }

    [ComVisible(true), CoClass(typeof(CCurrencyValueClass)), ComImport, Guid("7ED96ED2-8950-4DDA-969C-882300734045")]
    public interface CCurrencyValue : _CCurrencyValue
    {
    }

    [ComVisible(true), CoClass(typeof(CDBConnectorsClass)), ComImport, DefaultMember("Item"), Guid("A0DB577C-B457-491C-8D3A-E87F6A8751AC")]
    public interface CDBConnectors : _CDBConnectors
    {
    }

    [ComVisible(true), CoClass(typeof(CDBEntityListClass)), ComImport, DefaultMember("Item"), Guid("BE320E9C-2820-415D-A778-07762CCF1F32")]
    public interface CDBEntityList : _CDBEntityList
    {
    }

    [ComVisible(true), CoClass(typeof(CDBFileIOClass)), ComImport, Guid("A3AB6272-BB35-4016-98FD-1479AAE473D8")]
    public interface CDBFileIO : _CDBFileIO
    {
    }

    [ComVisible(true), CoClass(typeof(CDBManagerClass)), ComImport, Guid("C95CB986-5CCC-4F06-90ED-ADD2E65C8A52")]
    public interface CDBManager : _CDBManager
    {
    }

    [ComVisible(true), CoClass(typeof(CDBRegistryClass)), ComImport, Guid("C6F3A8D3-6637-4599-9DA3-DE4FBCF336CA")]
    public interface CDBRegistry : _CDBRegistry
    {
    }

    [ComVisible(true), CoClass(typeof(CDBSchemaManagerClass)), ComImport, Guid("4EF1BCDC-2888-495D-880D-5D53EA50159A")]
    public interface CDBSchemaManager : _CDBSchemaManager
    {
    }

    [ComVisible(true), CoClass(typeof(CDBUpgradeManagerClass)), ComImport, Guid("F37A740F-CA6F-454C-8EA7-7F06889BF31D")]
    public interface CDBUpgradeManager : _CDBUpgradeManager
    {
    }

    [ComVisible(true), CoClass(typeof(CDataListClass)), ComImport, DefaultMember("Item"), Guid("458EEBE4-2BB7-4205-8649-3D7EF42582CD")]
    public interface CDataList : _CDataList
    {
    }

    [ComVisible(true), CoClass(typeof(CDataListItemClass)), ComImport, Guid("201F7044-15E2-43EF-B230-9E1FC1E18206")]
    public interface CDataListItem : _CDataListItem
    {
    }

    [ComVisible(true), CoClass(typeof(CDataManagerClass)), ComImport, Guid("882584FE-0892-435F-8E31-2ADD3F3D4B1A")]
    public interface CDataManager : _CDataManager
    {
    }

    [ComVisible(true), CoClass(typeof(CDateTimeValueClass)), ComImport, Guid("60CAE191-DEBC-4F08-ABE4-761DAC9B2036")]
    public interface CDateTimeValue : _CDateTimeValue
    {
    }

    [ComVisible(true), CoClass(typeof(CDateValueClass)), ComImport, Guid("DF643D8C-49DC-4405-AE47-E0C78838600E")]
    public interface CDateValue : _CDateValue
    {
    }

    [ComVisible(true), CoClass(typeof(CDirectoriesClass)), ComImport, DefaultMember("Item"), Guid("B8D6840E-C44D-4F11-82D2-216F5B360F01")]
    public interface CDirectories : _CDirectories
    {
    }

    [ComVisible(true), CoClass(typeof(CDirectoryClass)), ComImport, Guid("DD6150D2-FA68-40F3-B59B-2BAF7599164C")]
    public interface CDirectory : _CDirectory
    {
    }

    [ComVisible(true), CoClass(typeof(CDmsEnterpriseAuthenticationClass)), ComImport, Guid("C0C1FE2A-9B8B-45D4-9E47-161CAB09B5CC")]
    public interface CDmsEnterpriseAuthentication : _CDmsEnterpriseAuthentication
    {
    }

    [ComVisible(true), CoClass(typeof(CDmsProfessionalAuthenticationClass)), ComImport, Guid("49AC3418-DDE2-48E5-B698-4ACCBD9FB2F5")]
    public interface CDmsProfessionalAuthentication : _CDmsProfessionalAuthentication
    {
    }

    [ComVisible(true), CoClass(typeof(CDocImageClass)), ComImport, Guid("A379DD10-5062-4B90-8046-2881B3BBC9CB")]
    public interface CDocImage : _CDocImage
    {
    }

    [ComVisible(true), CoClass(typeof(CDocImageListClass)), ComImport, DefaultMember("Item"), Guid("EB84FE77-0638-4ABE-8832-A3C00A766E9A")]
    public interface CDocImageList : _CDocImageList
    {
    }

    [ComVisible(true), CoClass(typeof(CDocTypeClass)), ComImport, Guid("F64C0090-286A-46EE-9952-53A91B9C2CFE")]
    public interface CDocType : _CDocType
    {
    }

    [ComVisible(true), CoClass(typeof(CDocumentClass)), ComImport, Guid("F5CE8DC2-E7A3-4958-BFDC-97AA9A3CC6C8")]
    public interface CDocument : _CDocument
    {
    }

    [ComVisible(true), CoClass(typeof(CDocumentListClass)), ComImport, DefaultMember("Item"), Guid("1E4695D0-2F93-41E1-9DD6-7FD36764E961")]
    public interface CDocumentList : _CDocumentList
    {
    }

    [ComVisible(true), CoClass(typeof(CDocumentManagerClass)), ComImport, Guid("D96102DC-BB27-4DE9-A587-0CD104C4CB89")]
    public interface CDocumentManager : _CDocumentManager
    {
    }

    [ComVisible(true), CoClass(typeof(CDoubleValueClass)), ComImport, Guid("8894D345-AC76-416F-91A5-5DB3AE72E6C9")]
    public interface CDoubleValue : _CDoubleValue
    {
    }

    [ComVisible(true), CoClass(typeof(CElementClass)), ComImport, Guid("DA055AA5-5AAC-4ED7-B3DE-BCD6051E26A5")]
    public interface CElement : _CElement
    {
    }

    [ComVisible(true), CoClass(typeof(CEncryptionClass)), ComImport, Guid("5C57D7D6-0FB9-4E80-B3AF-8AE24374AC8D")]
    public interface CEncryption : _CEncryption
    {
    }

    [ComVisible(true), CoClass(typeof(CEncryptionListClass)), ComImport, DefaultMember("Item"), Guid("8EEB3F2E-D453-4FA5-8044-E8AF8C9EEB64")]
    public interface CEncryptionList : _CEncryptionList
    {
    }

    [ComVisible(true), CoClass(typeof(CEncryptionManagerClass)), ComImport, Guid("6DF9ECC2-112D-4F4B-B2A6-79D555F96B00")]
    public interface CEncryptionManager : _CEncryptionManager
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityClass)), ComImport, Guid("AC7A90CE-C523-47FA-80F8-533F09CDF595")]
    public interface CEntity : _CEntity
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityAccessAceClass)), ComImport, Guid("9FD57912-27FD-4C04-85BA-43E25833B580")]
    public interface CEntityAccessAce : _CEntityAccessAce
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityAccessAcesClass)), ComImport, DefaultMember("Item"), Guid("6A240E0C-4C61-413D-AFF3-058B367AA0AC")]
    public interface CEntityAccessAces : _CEntityAccessAces
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityItemListClass)), ComImport, DefaultMember("Item"), Guid("6897148D-2F2B-4EFF-9DC7-E1F09624EDB2")]
    public interface CEntityItemList : _CEntityItemList
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityLinkClass)), ComImport, Guid("DB231834-5C7A-4FB8-8344-19A807EA3D5F")]
    public interface CEntityLink : _CEntityLink
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityLinkListClass)), ComImport, DefaultMember("Item"), Guid("02395306-0484-4790-867D-F5F680A8AD0F")]
    public interface CEntityLinkList : _CEntityLinkList
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityProxyClass)), ComImport, Guid("2BB8CF35-38AD-4ECD-A729-FBF72EECF15E")]
    public interface CEntityProxy : _CEntityProxy
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityRelationshipListClass)), ComImport, DefaultMember("Item"), Guid("1408BCA8-48D6-4724-8B7C-43892253D97F")]
    public interface CEntityRelationshipList : _CEntityRelationshipList
    {
    }

    [ComVisible(true), CoClass(typeof(CEntityRepositoryObjectClass)), ComImport, Guid("F85C2FE3-F44D-4700-AF62-0A19BD64EDBC")]
    public interface CEntityRepositoryObject : _CEntityRepositoryObject
    {
    }

    [ComVisible(true), CoClass(typeof(CEntitySetClass)), ComImport, Guid("EC913608-48B6-4AEC-9537-0CC876D6F9BB")]
    public interface CEntitySet : _CEntitySet
    {
    }

    [ComVisible(true), CoClass(typeof(CEnumClass)), ComImport, DefaultMember("Item"), Guid("C310BEF3-615D-480C-B2E3-08C0AEBC4997")]
    public interface CEnum : _CEnum
    {
    }

    [ComVisible(true), CoClass(typeof(CEnumItemClass)), ComImport, Guid("E561AD21-91FE-4C9A-B4C1-F6E4F7DD3ABE")]
    public interface CEnumItem : _CEnumItem
    {
    }

    [ComVisible(true), CoClass(typeof(CEnumItemsClass)), ComImport, DefaultMember("Item"), Guid("1DA6D650-A1E1-4C11-8414-162C13B428F1")]
    public interface CEnumItems : _CEnumItems
    {
    }

    [ComVisible(true), CoClass(typeof(CEnumValueClass)), ComImport, Guid("08969566-0190-4AF0-9C63-AD6A786B6074")]
    public interface CEnumValue : _CEnumValue
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldBitMaskClass)), ComImport, Guid("E28796AA-5E34-4D34-BFB8-05ECEA1A51BD")]
    public interface CFieldBitMask : _CFieldBitMask
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldCreatorClass)), ComImport, Guid("99AEBE54-E624-4D5E-A681-4C2CBA2CD952")]
    public interface CFieldCreator : _CFieldCreator
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldCurrencyClass)), ComImport, Guid("1F6196FD-9240-4030-A7FE-1B0B30C176E7")]
    public interface CFieldCurrency : _CFieldCurrency
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldDateClass)), ComImport, Guid("D79220A1-672B-48D0-881B-B06771C7C160")]
    public interface CFieldDate : _CFieldDate
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldDateTimeClass)), ComImport, Guid("72222794-5556-4F4B-AE7C-2C8A200B74B1")]
    public interface CFieldDateTime : _CFieldDateTime
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldDoubleClass)), ComImport, Guid("91544D54-53D9-487D-8211-EFFDE0D5273E")]
    public interface CFieldDouble : _CFieldDouble
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldEditorClass)), ComImport, Guid("E5CD46B7-2B71-46F1-9503-3891134BE3DC")]
    public interface CFieldEditor : _CFieldEditor
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldEnumeratorClass)), ComImport, Guid("B5671861-8A2C-4F94-BD03-2BCA7506528C")]
    public interface CFieldEnumerator : _CFieldEnumerator
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldGroupClass)), ComImport, Guid("A5E5DF30-F31A-4C05-BAF9-428809770C41")]
    public interface CFieldGroup : _CFieldGroup
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldGroupManagerClass)), ComImport, Guid("FB09EBC9-ECB1-4F93-B935-7D376ADFA9B1")]
    public interface CFieldGroupManager : _CFieldGroupManager
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldGroupsClass)), ComImport, DefaultMember("Item"), Guid("37EA569D-9BB1-4847-B426-57D7E65F3ECC")]
    public interface CFieldGroups : _CFieldGroups
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldIdentityClass)), ComImport, Guid("CEF424C2-CDFE-4FD6-AD90-A921F7C7A8D2")]
    public interface CFieldIdentity : _CFieldIdentity
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldIntegerClass)), ComImport, Guid("F4E7F668-B7DB-4FD0-8855-4A1315546013")]
    public interface CFieldInteger : _CFieldInteger
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldLargeTextClass)), ComImport, Guid("C4CFFC48-FC05-48D1-9D83-D09DD1064126")]
    public interface CFieldLargeText : _CFieldLargeText
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldListClass)), ComImport, DefaultMember("Item"), Guid("123000CF-DF84-4E2E-9BFA-DEB79DFCBAA4")]
    public interface CFieldList : _CFieldList
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldLookupClass)), ComImport, Guid("FA4F8F1A-428F-47AF-AE57-444CEAA9E159")]
    public interface CFieldLookup : _CFieldLookup
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldOwnerClass)), ComImport, Guid("B830C97C-ABB4-4142-B32B-8FAB1742B5B8")]
    public interface CFieldOwner : _CFieldOwner
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldPicklistClass)), ComImport, Guid("28793734-5DC0-49AD-A579-90F57776D219")]
    public interface CFieldPicklist : _CFieldPicklist
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldSmallTextClass)), ComImport, Guid("3E36321F-74DB-4821-9D68-7A0134BCBD83")]
    public interface CFieldSmallText : _CFieldSmallText
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldTimeClass)), ComImport, Guid("6378E17E-58C6-46B6-A11C-4A27EDD63B36")]
    public interface CFieldTime : _CFieldTime
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldValueListClass)), ComImport, Guid("1E01E4C8-CAC7-4E80-85BC-3AEE31DC6D28")]
    public interface CFieldValueList : _CFieldValueList
    {
    }

    [ComVisible(true), CoClass(typeof(CFieldYesNoClass)), ComImport, Guid("6CA6EDD6-923A-41D9-81F7-5519FEBC761A")]
    public interface CFieldYesNo : _CFieldYesNo
    {
    }

    [ComVisible(true), CoClass(typeof(CFileClass)), ComImport, Guid("4C84F872-E5E4-42C6-8849-25F96E021A0E")]
    public interface CFile : _CFile
    {
    }

    [ComVisible(true), CoClass(typeof(CFilePropertiesClass)), ComImport, Guid("4228C6A3-CC8C-49A5-9729-C4923E8F988D")]
    public interface CFileProperties : _CFileProperties
    {
    }

    [ComVisible(true), CoClass(typeof(CFileStoreClass)), ComImport, Guid("7F29301E-A988-42AC-9317-DFC350262ED9")]
    public interface CFileStore : _CFileStore
    {
    }

    [ComVisible(true), CoClass(typeof(CFileStoreManagerClass)), ComImport, Guid("AA3622E9-344D-496D-871B-FDB4CDDBD471")]
    public interface CFileStoreManager : _CFileStoreManager
    {
    }

    [ComVisible(true), CoClass(typeof(CFileStoresClass)), ComImport, DefaultMember("Item"), Guid("1CD28CD4-3E15-4579-87F2-C270C92A718D")]
    public interface CFileStores : _CFileStores
    {
    }

    [ComVisible(true), CoClass(typeof(CFileTemplateClass)), ComImport, Guid("8A2CFD15-C754-42FE-A6CD-D9D39FA8586F")]
    public interface CFileTemplate : _CFileTemplate
    {
    }

    [ComVisible(true), CoClass(typeof(CFileTemplatesClass)), ComImport, DefaultMember("Item"), Guid("04A33211-ABA6-4707-B944-6BC7754BC553")]
    public interface CFileTemplates : _CFileTemplates
    {
    }

    [ComVisible(true), CoClass(typeof(CFilesClass)), ComImport, Guid("F8836D6F-2569-44A8-A60A-394F38B3D9FE")]
    public interface CFiles : _CFiles
    {
    }

    [ComVisible(true), CoClass(typeof(CGroupClass)), ComImport, Guid("5B27ABFE-8FD8-4241-B812-14B196258437")]
    public interface CGroup : _CGroup
    {
    }

    [ComVisible(true), CoClass(typeof(CGroupMembershipClass)), ComImport, Guid("89E147D7-EA44-4C5A-A652-8E86EE440069")]
    public interface CGroupMembership : _CGroupMembership
    {
    }

    [ComVisible(true), CoClass(typeof(CGroupsClass)), ComImport, Guid("AEB7D2C7-CF49-4FBF-95E9-DB6ADB312414")]
    public interface CGroups : _CGroups
    {
    }

    [ComVisible(true), CoClass(typeof(CImageClass)), ComImport, Guid("F34285BE-5B67-423C-8D61-7FA0284E4431")]
    public interface CImage : _CImage
    {
    }

    [ComVisible(true), CoClass(typeof(CIndexingServiceClass)), ComImport, Guid("7A39CF2D-2984-4C45-B447-CDAF7A7C342E")]
    public interface CIndexingService : _CIndexingService
    {
    }

    [ComVisible(true), CoClass(typeof(CInstalledPlugInClass)), ComImport, Guid("8AB2CFA4-0956-48C5-9452-404937CE8BF5")]
    public interface CInstalledPlugIn : _CInstalledPlugIn
    {
    }

    [ComVisible(true), CoClass(typeof(CInstanceClass)), ComImport, Guid("BEBFFBE8-927D-41A7-959E-4D1956C1EE4D")]
    public interface CInstance : _CInstance
    {
    }

    [ComVisible(true), CoClass(typeof(CInstancesClass)), ComImport, Guid("3B61E454-72AF-4556-B6BB-41BA417D0613")]
    public interface CInstances : _CInstances
    {
    }

    [ComVisible(true), CoClass(typeof(CIntegerValueClass)), ComImport, Guid("AEA0B173-DCAF-47D8-9D91-AAB4A2EDAC4A")]
    public interface CIntegerValue : _CIntegerValue
    {
    }

    [ComVisible(true), CoClass(typeof(CItemVersionClass)), ComImport, Guid("57A52112-5488-48FA-A343-0B19953C8099")]
    public interface CItemVersion : _CItemVersion
    {
    }

    [ComVisible(true), CoClass(typeof(CJoinExpressionClass)), ComImport, Guid("91CA976D-9FE2-42F1-B9CC-200A1F7800D5")]
    public interface CJoinExpression : _CJoinExpression
    {
    }

    [ComVisible(true), CoClass(typeof(CJoinExpressionsClass)), ComImport, DefaultMember("Item"), Guid("0DE94317-3131-4D07-82C0-AAF8E13099A0")]
    public interface CJoinExpressions : _CJoinExpressions
    {
    }

    [ComVisible(true), CoClass(typeof(CListOptionsClass)), ComImport, DefaultMember("Item"), Guid("06D28635-8C54-45E7-B8F3-3D05CD61A311")]
    public interface CListOptions : _CListOptions
    {
    }

    [ComVisible(true), CoClass(typeof(CLocationDXSReaderClass)), ComImport, Guid("68A8F4BA-43A2-4C8F-B345-B9147D5C178E")]
    public interface CLocationDXSReader : _CLocationDXSReader
    {
    }

    [ComVisible(true), CoClass(typeof(CLocationDXSWriterClass)), ComImport, Guid("C9D44A9D-749A-45FB-A2A8-15D66D6FFA26")]
    public interface CLocationDXSWriter : _CLocationDXSWriter
    {
    }

    [ComVisible(true), CoClass(typeof(CLookupValueClass)), ComImport, Guid("CA42A1FC-B121-4941-B305-9FD8F8E49A5D")]
    public interface CLookupValue : _CLookupValue
    {
    }

    [ComVisible(true), CoClass(typeof(CMasterDBClass)), ComImport, Guid("F773C08E-ADC5-44B3-BF6B-5B78B5D2E20D")]
    public interface CMasterDB : _CMasterDB
    {
    }

    [ComVisible(true), CoClass(typeof(COLEDBDostuffClass)), ComImport, Guid("FC1E5AE1-4E83-465F-A3DC-478E687BA67E")]
    public interface COLEDBDostuff : _COLEDBDostuff
    {
    }

    [ComVisible(true), CoClass(typeof(CObjectLibraryClass)), ComImport, Guid("F2F66A4C-56B5-4BBE-88E2-2A475365E6A7")]
    public interface CObjectLibrary : _CObjectLibrary
    {
    }

    [ComVisible(true), CoClass(typeof(COptionClass)), ComImport, Guid("3EC13523-FBF2-4504-AB1F-9AFE0720A3A8")]
    public interface COption : _COption
    {
    }

    [ComVisible(true), CoClass(typeof(COrderExpressionListClass)), ComImport, DefaultMember("Item"), Guid("1D7B21E5-2348-48CE-AF60-DB950D1A898F")]
    public interface COrderExpressionList : _COrderExpressionList
    {
    }

    [ComVisible(true), CoClass(typeof(CPagedRowsetClass)), ComImport, Guid("89E5EBA0-F9CC-4BD5-BE82-E5BB917F18BD")]
    public interface CPagedRowset : _CPagedRowset
    {
    }

    [ComVisible(true), CoClass(typeof(CParameterClass)), ComImport, Guid("3B585F85-1513-4616-A2E3-EF95E135C3F5")]
    public interface CParameter : _CParameter
    {
    }

    [ComVisible(true), CoClass(typeof(CParametersClass)), ComImport, DefaultMember("Item"), Guid("D725143A-1A03-40F2-AC57-2314261F5351")]
    public interface CParameters : _CParameters
    {
    }

    [ComVisible(true), CoClass(typeof(CPassThroughQueryClass)), ComImport, Guid("82AA502A-1AC6-42CB-AF1C-1EC35C11777D")]
    public interface CPassThroughQuery : _CPassThroughQuery
    {
    }

    [ComVisible(true), CoClass(typeof(CPersistContextClass)), ComImport, Guid("6018EA31-6828-4BC0-97EF-7B74F7DD0BAF")]
    public interface CPersistContext : _CPersistContext
    {
    }

    [ComVisible(true), CoClass(typeof(CPickListValueClass)), ComImport, Guid("E9566D0A-3B2C-43CF-9B50-8B9BB08F14E7")]
    public interface CPickListValue : _CPickListValue
    {
    }

    [ComVisible(true), CoClass(typeof(CPlugInClass)), ComImport, Guid("E71BC7B1-8A4B-4AA9-9862-510D47BA8777")]
    public interface CPlugIn : _CPlugIn
    {
    }

    [ComVisible(true), CoClass(typeof(CPlugInServerClass)), ComImport, Guid("694A6A08-07E8-4847-BEF9-03C69AD4B6AD")]
    public interface CPlugInServer : _CPlugInServer
    {
    }

    [ComVisible(true), CoClass(typeof(CPoliciesClass)), ComImport, DefaultMember("Item"), Guid("7EB861C8-8B5D-4649-AD18-31D90B7D8BC1")]
    public interface CPolicies : _CPolicies
    {
    }

    [ComVisible(true), CoClass(typeof(CPolicyClass)), ComImport, Guid("588E1FF2-6015-4C0C-96E2-3FD70E57D67A")]
    public interface CPolicy : _CPolicy
    {
    }

    [ComVisible(true), CoClass(typeof(CPolicyManagementServiceClass)), ComImport, Guid("845F0A6E-49E2-4485-9248-B2E19E8729AB")]
    public interface CPolicyManagementService : _CPolicyManagementService
    {
    }

    [ComVisible(true), CoClass(typeof(CPolicyManagerClass)), ComImport, Guid("3258471E-F9E5-4E10-9E13-937AE32DF2A9")]
    public interface CPolicyManager : _CPolicyManager
    {
    }

    [ComVisible(true), CoClass(typeof(CPrivilegeClass)), ComImport, Guid("693930C0-B44E-4A6E-94F5-8C2AAF9E669E")]
    public interface CPrivilege : _CPrivilege
    {
    }

    [ComVisible(true), CoClass(typeof(CPrivilegesClass)), ComImport, DefaultMember("Item"), Guid("57B92BC5-1AD7-467E-9515-9DB1A19550F3")]
    public interface CPrivileges : _CPrivileges
    {
    }

    [ComVisible(true), CoClass(typeof(CPrivilegesClaimClass)), ComImport, Guid("93348B2F-6F48-485C-BE82-F2CF82112DD6")]
    public interface CPrivilegesClaim : _CPrivilegesClaim
    {
    }

    [ComVisible(true), CoClass(typeof(CPropertyClass)), ComImport, Guid("54E731D1-DCAC-4C1A-ACF2-7F7D2A8C7EC9")]
    public interface CProperty : _CProperty
    {
    }

    [ComVisible(true), CoClass(typeof(CPropertyBagClass)), ComImport, DefaultMember("Item"), Guid("70B02C1E-38AA-4B34-93B3-551ADEF71BA1")]
    public interface CPropertyBag : _CPropertyBag
    {
    }

    [ComVisible(true), CoClass(typeof(CQueryClass)), ComImport, Guid("F75375D9-D044-4C59-AFB3-EC0322CEB86E")]
    public interface CQuery : _CQuery
    {
    }

    [ComVisible(true), CoClass(typeof(CQueryListClass)), ComImport, DefaultMember("Item"), Guid("1F6B33B1-1BE7-43D4-88AA-5F4BC33E6FC5")]
    public interface CQueryList : _CQueryList
    {
    }

    [ComVisible(true), CoClass(typeof(CQueryListItemClass)), ComImport, Guid("9A292259-C624-4D07-AD4A-2DC83B530902")]
    public interface CQueryListItem : _CQueryListItem
    {
    }

    [ComVisible(true), CoClass(typeof(CQueryManagerClass)), ComImport, Guid("F8F6D2FA-33D5-4468-8659-1985FD6C5FFA")]
    public interface CQueryManager : _CQueryManager
    {
    }

    [ComVisible(true), CoClass(typeof(CRegInfoClass)), ComImport, Guid("D8E9140F-E1D8-4286-B78B-07E9F62A78C2")]
    public interface CRegInfo : _CRegInfo
    {
    }

    [ComVisible(true), CoClass(typeof(CRelatedDocumentClass)), ComImport, Guid("945BA786-73A6-4E59-8AFC-F35AD3DFD3BB")]
    public interface CRelatedDocument : _CRelatedDocument
    {
    }

    [ComVisible(true), CoClass(typeof(CRelatedDocumentListClass)), ComImport, DefaultMember("Item"), Guid("4B47D65C-B451-4B3E-BC98-E8CEC07B675F")]
    public interface CRelatedDocumentList : _CRelatedDocumentList
    {
    }

    [ComVisible(true), CoClass(typeof(CRelationshipClass)), ComImport, Guid("FAEBBBCF-DF97-4F4E-BF5A-B2AB3B1D44D3")]
    public interface CRelationship : _CRelationship
    {
    }

    [ComVisible(true), CoClass(typeof(CReminderClass)), ComImport, Guid("CA24D204-9956-4A84-BC4E-5F0DBB35668B")]
    public interface CReminder : _CReminder
    {
    }

    [ComVisible(true), CoClass(typeof(CReminderEntityClass)), ComImport, Guid("BF7616B3-0862-4549-8F10-16F4AA4155BC")]
    public interface CReminderEntity : _CReminderEntity
    {
    }

    [ComVisible(true), CoClass(typeof(CReminderEntityLinkClass)), ComImport, Guid("0080DB97-CA3A-49F4-B5E3-FEBE920B8916")]
    public interface CReminderEntityLink : _CReminderEntityLink
    {
    }

    [ComVisible(true), CoClass(typeof(CReminderEntityListClass)), ComImport, DefaultMember("Item"), Guid("EBDFAB16-E700-421B-AFD6-5E4E9412737F")]
    public interface CReminderEntityList : _CReminderEntityList
    {
    }

    [ComVisible(true), CoClass(typeof(CRemindersClass)), ComImport, DefaultMember("Item"), Guid("95F7C428-31A1-4352-A130-E01CC0F0D3AF")]
    public interface CReminders : _CReminders
    {
    }

    [ComVisible(true), CoClass(typeof(CRepositoryLocatorClass)), ComImport, Guid("4F9C18E9-9E2C-4203-82AC-86CAEFCF31D5")]
    public interface CRepositoryLocator : _CRepositoryLocator
    {
    }

    [ComVisible(true), CoClass(typeof(CRoleClass)), ComImport, Guid("70181F5F-D60B-47CB-A97A-FAA8E4F7AE8C")]
    public interface CRole : _CRole
    {
    }

    [ComVisible(true), CoClass(typeof(CRolePrivilegeClass)), ComImport, Guid("FC4E46A0-FFBA-48F7-93C2-AF5EC697CD2C")]
    public interface CRolePrivilege : _CRolePrivilege
    {
    }

    [ComVisible(true), CoClass(typeof(CRolePrivilegesClass)), ComImport, DefaultMember("Item"), Guid("A4AF9A06-82B1-4601-931C-44253C4CF3AE")]
    public interface CRolePrivileges : _CRolePrivileges
    {
    }

    [ComVisible(true), CoClass(typeof(CRolesClass)), ComImport, DefaultMember("Item"), Guid("E42F7A08-55F4-4940-897F-8051F8FA015A")]
    public interface CRoles : _CRoles
    {
    }

    [ComVisible(true), CoClass(typeof(CSchemaDefLoaderClass)), ComImport, Guid("F14EA48A-8BA5-422C-AA87-F2A3014614AA")]
    public interface CSchemaDefLoader : _CSchemaDefLoader
    {
    }

    [ComVisible(true), CoClass(typeof(CSecureEntitiesClass)), ComImport, DefaultMember("Item"), Guid("797EBC2F-9498-4C49-BC9C-7612749603CA")]
    public interface CSecureEntities : _CSecureEntities
    {
    }

    [ComVisible(true), CoClass(typeof(CSecureEntityClass)), ComImport, Guid("E258C6F7-637B-42A5-A3A6-6E2F83222CAC")]
    public interface CSecureEntity : _CSecureEntity
    {
    }

    [ComVisible(true), CoClass(typeof(CSecurityLabelClass)), ComImport, Guid("ABDBE4D4-449E-4473-BDDC-4D373D0791B8")]
    public interface CSecurityLabel : _CSecurityLabel
    {
    }

    [ComVisible(true), CoClass(typeof(CSecurityLabelAceClass)), ComImport, Guid("826CACB6-6332-4A75-9148-4C4A3A9BE36B")]
    public interface CSecurityLabelAce : _CSecurityLabelAce
    {
    }

    [ComVisible(true), CoClass(typeof(CSecurityLabelAcesClass)), ComImport, DefaultMember("Item"), Guid("B47B1C7E-8BF8-4BD9-89C3-B0AD0D890002")]
    public interface CSecurityLabelAces : _CSecurityLabelAces
    {
    }

    [ComVisible(true), CoClass(typeof(CSecurityLabelsClass)), ComImport, DefaultMember("Item"), Guid("232611C2-DA94-4FED-998B-20BDE3534B28")]
    public interface CSecurityLabels : _CSecurityLabels
    {
    }

    [ComVisible(true), CoClass(typeof(CSecurityManagerClass)), ComImport, Guid("4C934285-7816-4A63-880D-EC04E8B0A8FD")]
    public interface CSecurityManager : _CSecurityManager
    {
    }

    [ComVisible(true), CoClass(typeof(CSecurityObjectProxyClass)), ComImport, Guid("040718C4-5214-49AA-B703-006EB7AA8ED5")]
    public interface CSecurityObjectProxy : _CSecurityObjectProxy
    {
    }

    [ComVisible(true), CoClass(typeof(CSessionContextClass)), ComImport, Guid("9CC9C792-CAE4-4FCC-A1F9-2829BFE656AF")]
    public interface CSessionContext : _CSessionContext
    {
    }

    [ComVisible(true), CoClass(typeof(CSpecialGroupClass)), ComImport, Guid("3D9A0E03-6C61-4647-AD13-3BC75BDD1B44")]
    public interface CSpecialGroup : _CSpecialGroup
    {
    }

    [ComVisible(true), CoClass(typeof(CSpecialGroupsClass)), ComImport, DefaultMember("Item"), Guid("C133BA73-4BDC-4B49-82DA-025F5D89D35E")]
    public interface CSpecialGroups : _CSpecialGroups
    {
    }

    [ComVisible(true), CoClass(typeof(CStampClass)), ComImport, Guid("DD34A60F-0614-4C5D-8C40-F0C7A00AAA68")]
    public interface CStamp : _CStamp
    {
    }

    [ComVisible(true), CoClass(typeof(CStampsClass)), ComImport, DefaultMember("Item"), Guid("1E8EEB2E-05B6-4778-847E-0901267DA0E8")]
    public interface CStamps : _CStamps
    {
    }

    [ComVisible(true), CoClass(typeof(CStringValueClass)), ComImport, Guid("D1BF6DEF-E709-4516-A54B-3E8876CCBCDF")]
    public interface CStringValue : _CStringValue
    {
    }

    [ComVisible(true), CoClass(typeof(CTagClass)), ComImport, Guid("245EECBA-8EC4-4130-80D4-B2D39D125485")]
    public interface CTag : _CTag
    {
    }

    [ComVisible(true), CoClass(typeof(CTagManagerClass)), ComImport, Guid("E8DFA86E-AE88-4778-8FBA-66FAB171F92E")]
    public interface CTagManager : _CTagManager
    {
    }

    [ComVisible(true), CoClass(typeof(CTagsClass)), ComImport, DefaultMember("Item"), Guid("45296F3E-6CF2-4323-8E0A-C735B92B8397")]
    public interface CTags : _CTags
    {
    }

    [ComVisible(true), CoClass(typeof(CTemplateManagerClass)), ComImport, Guid("B4D0A4B0-97E8-4E3B-B2E5-43C0B237CE1B")]
    public interface CTemplateManager : _CTemplateManager
    {
    }

    [ComVisible(true), CoClass(typeof(CTicketClass)), ComImport, Guid("35C13CFC-5F54-453F-9B4E-FEB690812733")]
    public interface CTicket : _CTicket
    {
    }

    [ComVisible(true), CoClass(typeof(CTimeValueClass)), ComImport, Guid("30BCFD31-61BC-448F-9C56-890AEBE77369")]
    public interface CTimeValue : _CTimeValue
    {
    }

    [ComVisible(true), CoClass(typeof(CUserClass)), ComImport, Guid("0C71DBC4-9406-40B1-9E64-10815A7A4EE5")]
    public interface CUser : _CUser
    {
    }

    [ComVisible(true), CoClass(typeof(CUserAccountClass)), ComImport, Guid("A644B257-8C76-4BAA-B0AB-99CC23D587EB")]
    public interface CUserAccount : _CUserAccount
    {
    }

    [ComVisible(true), CoClass(typeof(CUserGroupClass)), ComImport, Guid("D518B5FE-D130-4D3B-AFA7-774E26CC5ADF")]
    public interface CUserGroup : _CUserGroup
    {
    }

    [ComVisible(true), CoClass(typeof(CUserGroupsClass)), ComImport, DefaultMember("Item"), Guid("DA0023E5-5FCF-497E-A9FF-5F9518658CCF")]
    public interface CUserGroups : _CUserGroups
    {
    }

    [ComVisible(true), CoClass(typeof(CUserManagerClass)), ComImport, Guid("DA609D0D-B206-47BC-8486-3088D92BC98F")]
    public interface CUserManager : _CUserManager
    {
    }

    [ComVisible(true), CoClass(typeof(CUserPrivilegeClass)), ComImport, Guid("EF270252-1146-4668-8494-2ACD403F0D13")]
    public interface CUserPrivilege : _CUserPrivilege
    {
    }

    [ComVisible(true), CoClass(typeof(CUserPrivilegesClass)), ComImport, Guid("55D749D1-3398-46F1-9475-2D84BBCD069A")]
    public interface CUserPrivileges : _CUserPrivileges
    {
    }

    [ComVisible(true), CoClass(typeof(CUsersClass)), ComImport, DefaultMember("Item"), Guid("56FAC910-F769-4B6B-9D60-C93028E92BC9")]
    public interface CUsers : _CUsers
    {
    }

    [ComVisible(true), CoClass(typeof(CValueGeneratorClass)), ComImport, Guid("A7BD4FED-AFD2-40CB-B044-CFA0FEBFED13")]
    public interface CValueGenerator : _CValueGenerator
    {
    }

    [ComVisible(true), CoClass(typeof(CVirtualFolderClass)), ComImport, Guid("15D11393-51E0-4D89-BF88-0C9DB8B748B3")]
    public interface CVirtualFolder : _CVirtualFolder
    {
    }

    [ComVisible(true), CoClass(typeof(CVirtualFoldersClass)), ComImport, DefaultMember("Item"), Guid("DCF3E36F-F713-46E1-8E99-331C6AB925DE")]
    public interface CVirtualFolders : _CVirtualFolders
    {
    }

    [ComVisible(true), CoClass(typeof(CYesNoValueClass)), ComImport, Guid("337F15BA-6AC8-4CE1-B9B7-0CAE627FB409")]
    public interface CYesNoValue : _CYesNoValue
    {
    }

    [ComVisible(true), CoClass(typeof(CVirtualFolderManagerClass)), ComImport, Guid("6BA188FF-14E2-4792-B235-46B2F2AFC332")]
    public interface CVirtualFolderManager : _CVirtualFolderManager
    {
    }
}
