/*
 * Declares the creatable face of each idms20 COM class. Each type is an empty ComImport interface
 * that inherits one underscore-prefixed interface and names its class through CoClass. Writing new
 * CDocument() makes the C# compiler instantiate CDocumentClass and hand the object back typed as
 * CDocument, so every call then goes through the inherited interface. Collection-style types also
 * carry DefaultMember("Item"), which marks Item as the member that late-bound callers and
 * reflection resolve when no member name is given. Fourteen of the classes named here are declared
 * in this program under #if !IDMS20_ENGINE, and there typeof resolves to those declarations when
 * that symbol is undefined.
 */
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

    /// <summary>
    /// Every interface from here on follows the same rule. Its body stays empty, so all of its
    /// members come from the inherited underscore interface. The attributes only tie it to a class,
    /// so new CAce() activates CAceClass and returns it cast to CAce.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAceClass)), ComImport, Guid("75728BB0-7809-4027-B364-2382637C2B31")]
    public interface CAce : _CAce
    {
    }

    /// <summary>
    /// Adds no members of its own. A caller that creates one gets a CAddressClass object whose
    /// calls go through _CAddress.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAddressClass)), ComImport, Guid("E7129EC4-682C-5806-BFE1-E75035FA2F64")]
    public interface CAddress : _CAddress
    {
    }

    /// <summary>
    /// The Guid here belongs to the interface type, while the class named by CoClass is the one
    /// that COM activates.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAnnotationClass)), ComImport, Guid("67E4A0E5-6B65-4D07-AEE7-167E7FB40CA4")]
    public interface CAnnotation : _CAnnotation
    {
    }

    /// <summary>
    /// Nothing in this declaration runs setup or keeps state. Whatever a manager needs before use
    /// has to come from _CAnnotationManager calls.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAnnotationManagerClass)), ComImport, Guid("94DB5587-7A26-4315-9EA2-0C0500A0CFE5")]
    public interface CAnnotationManager : _CAnnotationManager
    {
    }

    /// <summary>
    /// The first collection-style type. DefaultMember("Item") makes Item the default member, so a
    /// late-bound call that names no member, such as a Visual Basic list(1), resolves to Item.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAnnotationsClass)), ComImport, DefaultMember("Item"), Guid("7A57C8C3-75DD-445A-AE1C-302F3B2137E9")]
    public interface CAnnotations : _CAnnotations
    {
    }

    /// <summary>
    /// A plain creation link with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAppSettingsClass)), ComImport, Guid("D2B76565-B396-47FA-8FA6-ABF871F9B46B")]
    public interface CAppSettings : _CAppSettings
    {
    }

    /// <summary>
    /// A single event type. Unlike CAuditEventList just below, it has no DefaultMember.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAuditEventClass)), ComImport, Guid("FFB27837-7664-5CC4-B05E-1359B8538335")]
    public interface CAuditEvent : _CAuditEvent
    {
    }

    /// <summary>
    /// Item is the default member, as on the other list types in this file.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAuditEventListClass)), ComImport, DefaultMember("Item"), Guid("7D476ABC-4903-4109-A805-AFD2ADD23B44")]
    public interface CAuditEventList : _CAuditEventList
    {
    }

    /// <summary>
    /// A creation link only. Any order of calls the audit types need is set by their underscore
    /// interfaces.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAuditManagerClass)), ComImport, Guid("04FD51F8-1AE9-4A66-88AF-F34FA5DD4BB4")]
    public interface CAuditManager : _CAuditManager
    {
    }

    /// <summary>
    /// Has no default member, so every access names its member explicitly.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAuditRecordClass)), ComImport, Guid("8DF53E90-3BB9-4401-A03C-517082CA11BE")]
    public interface CAuditRecord : _CAuditRecord
    {
    }

    /// <summary>
    /// Marked with DefaultMember("Item") like the other collection types, while CAuditRecord and
    /// CAuditEvent beside it are not.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAuditTrailClass)), ComImport, DefaultMember("Item"), Guid("B888504B-B3A6-4859-A04E-A30C86080869")]
    public interface CAuditTrail : _CAuditTrail
    {
    }

    /// <summary>
    /// A value holder with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CBitMaskValueClass)), ComImport, Guid("EE996C27-7BFD-4C95-830D-B5FB84B40512")]
    public interface CBitMaskValue : _CBitMaskValue
    {
    }

    /// <summary>
    /// Creatable through new CCacheItem(). It inherits only _CCacheItem.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CCacheItemClass)), ComImport, Guid("805EBF08-D0AF-48B4-9C9F-F4074522F2CD")]
    public interface CCacheItem : _CCacheItem
    {
    }

    /// <summary>
    /// Inherits only _CConnectedUser and adds nothing.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CConnectedUserClass)), ComImport, Guid("075B388E-6FE7-5109-8091-3D07ADE94828")]
    public interface CConnectedUser : _CConnectedUser
    {
    }

    /// <summary>
    /// One of the typed value interfaces. Its siblings are CDateValue, CDoubleValue, CIntegerValue,
    /// CStringValue, CTimeValue and CYesNoValue.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CCurrencyValueClass)), ComImport, Guid("4D8A616E-D98B-5BA9-810E-4840624E5454")]
    public interface CCurrencyValue : _CCurrencyValue
    {
    }

    /// <summary>
    /// Item is the default member, so indexing without a member name reaches it.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDBConnectorsClass)), ComImport, DefaultMember("Item"), Guid("A0DB577C-B457-491C-8D3A-E87F6A8751AC")]
    public interface CDBConnectors : _CDBConnectors
    {
    }

    /// <summary>
    /// Another Item-default collection.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDBEntityListClass)), ComImport, DefaultMember("Item"), Guid("BE320E9C-2820-415D-A778-07762CCF1F32")]
    public interface CDBEntityList : _CDBEntityList
    {
    }

    /// <summary>
    /// A single object, created directly, with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDBFileIOClass)), ComImport, Guid("CB877672-A573-5EBD-BEC7-835C27EA9DF4")]
    public interface CDBFileIO : _CDBFileIO
    {
    }

    /// <summary>
    /// A creation link to CDBManagerClass. This file gives it no relation to CMasterDB or IDB.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDBManagerClass)), ComImport, Guid("C95CB986-5CCC-4F06-90ED-ADD2E65C8A52")]
    public interface CDBManager : _CDBManager
    {
    }

    /// <summary>
    /// Adds no members and no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDBRegistryClass)), ComImport, Guid("C6F3A8D3-6637-4599-9DA3-DE4FBCF336CA")]
    public interface CDBRegistry : _CDBRegistry
    {
    }

    /// <summary>
    /// Inherits only _CDBSchemaManager.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDBSchemaManagerClass)), ComImport, Guid("4EF1BCDC-2888-495D-880D-5D53EA50159A")]
    public interface CDBSchemaManager : _CDBSchemaManager
    {
    }

    /// <summary>
    /// Inherits only _CDBUpgradeManager.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDBUpgradeManagerClass)), ComImport, Guid("F37A740F-CA6F-454C-8EA7-7F06889BF31D")]
    public interface CDBUpgradeManager : _CDBUpgradeManager
    {
    }

    /// <summary>
    /// Item is the default member of this list.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDataListClass)), ComImport, DefaultMember("Item"), Guid("458EEBE4-2BB7-4205-8649-3D7EF42582CD")]
    public interface CDataList : _CDataList
    {
    }

    /// <summary>
    /// Has no DefaultMember, unlike CDataList directly above.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDataListItemClass)), ComImport, Guid("167640EB-10A4-50DF-9BC4-5D866C3641CA")]
    public interface CDataListItem : _CDataListItem
    {
    }

    /// <summary>
    /// A plain creation link.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDataManagerClass)), ComImport, Guid("882584FE-0892-435F-8E31-2ADD3F3D4B1A")]
    public interface CDataManager : _CDataManager
    {
    }

    /// <summary>
    /// A typed value interface with no members of its own.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDateTimeValueClass)), ComImport, Guid("D675F18F-A2E0-557F-9583-A29349C1CFFF")]
    public interface CDateTimeValue : _CDateTimeValue
    {
    }

    /// <summary>
    /// Kept as a separate type from CDateTimeValue, with its own Guid and class.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDateValueClass)), ComImport, Guid("0B194B45-F75F-52A9-810D-55B504C1A526")]
    public interface CDateValue : _CDateValue
    {
    }

    /// <summary>
    /// An Item-default collection.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDirectoriesClass)), ComImport, DefaultMember("Item"), Guid("B8D6840E-C44D-4F11-82D2-216F5B360F01")]
    public interface CDirectories : _CDirectories
    {
    }

    /// <summary>
    /// The single-element counterpart of CDirectories, without a default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDirectoryClass)), ComImport, Guid("DD6150D2-FA68-40F3-B59B-2BAF7599164C")]
    public interface CDirectory : _CDirectory
    {
    }

    /// <summary>
    /// This and CDmsProfessionalAuthentication name different classes. Which one a caller creates
    /// decides which COM class gets activated.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDmsEnterpriseAuthenticationClass)), ComImport, Guid("9F713A21-88D1-5E23-AA75-ED34D95A9459")]
    public interface CDmsEnterpriseAuthentication : _CDmsEnterpriseAuthentication
    {
    }

    /// <summary>
    /// Has its own class link, separate from CDmsEnterpriseAuthentication.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDmsProfessionalAuthenticationClass)), ComImport, Guid("38E3CBCA-ABAE-552B-9720-891E9439692E")]
    public interface CDmsProfessionalAuthentication : _CDmsProfessionalAuthentication
    {
    }

    /// <summary>
    /// A single image entry with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDocImageClass)), ComImport, Guid("A379DD10-5062-4B90-8046-2881B3BBC9CB")]
    public interface CDocImage : _CDocImage
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDocImageListClass)), ComImport, DefaultMember("Item"), Guid("EB84FE77-0638-4ABE-8832-A3C00A766E9A")]
    public interface CDocImageList : _CDocImageList
    {
    }

    /// <summary>
    /// A plain creation link.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDocTypeClass)), ComImport, Guid("AB4A6BDD-9BF4-5E5D-9B6C-ED8E2544FC7E")]
    public interface CDocType : _CDocType
    {
    }

    /// <summary>
    /// A single document with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDocumentClass)), ComImport, Guid("F5CE8DC2-E7A3-4958-BFDC-97AA9A3CC6C8")]
    public interface CDocument : _CDocument
    {
    }

    /// <summary>
    /// Item is the default member. This is also the type that CVirtualFolderClass.LinkedDocuments
    /// returns.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDocumentListClass)), ComImport, DefaultMember("Item"), Guid("1E4695D0-2F93-41E1-9DD6-7FD36764E961")]
    public interface CDocumentList : _CDocumentList
    {
    }

    /// <summary>
    /// Inherits only _CDocumentManager.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDocumentManagerClass)), ComImport, Guid("D96102DC-BB27-4DE9-A587-0CD104C4CB89")]
    public interface CDocumentManager : _CDocumentManager
    {
    }

    /// <summary>
    /// A typed value interface.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CDoubleValueClass)), ComImport, Guid("936FAE66-68AC-53C5-8516-06043CA7CD20")]
    public interface CDoubleValue : _CDoubleValue
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CElementClass)), ComImport, Guid("6ACDF50C-A361-5A48-902E-9AE6F0B7E969")]
    public interface CElement : _CElement
    {
    }

    /// <summary>
    /// The single form. The list form below carries the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEncryptionClass)), ComImport, Guid("25C458B0-DEC4-56BC-ADFE-3E15A729BEA9")]
    public interface CEncryption : _CEncryption
    {
    }

    /// <summary>
    /// An Item-default collection.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEncryptionListClass)), ComImport, DefaultMember("Item"), Guid("8EEB3F2E-D453-4FA5-8044-E8AF8C9EEB64")]
    public interface CEncryptionList : _CEncryptionList
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEncryptionManagerClass)), ComImport, Guid("6DF9ECC2-112D-4F4B-B2A6-79D555F96B00")]
    public interface CEncryptionManager : _CEncryptionManager
    {
    }

    /// <summary>
    /// A plain creation link. Calls that take an entity, such as those on CVirtualFolderManager,
    /// are typed as IEntity rather than as this interface.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityClass)), ComImport, Guid("AC7A90CE-C523-47FA-80F8-533F09CDF595")]
    public interface CEntity : _CEntity
    {
    }

    /// <summary>
    /// A single ACE with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityAccessAceClass)), ComImport, Guid("9FD57912-27FD-4C04-85BA-43E25833B580")]
    public interface CEntityAccessAce : _CEntityAccessAce
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityAccessAcesClass)), ComImport, DefaultMember("Item"), Guid("6A240E0C-4C61-413D-AFF3-058B367AA0AC")]
    public interface CEntityAccessAces : _CEntityAccessAces
    {
    }

    /// <summary>
    /// An Item-default list.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityItemListClass)), ComImport, DefaultMember("Item"), Guid("6897148D-2F2B-4EFF-9DC7-E1F09624EDB2")]
    public interface CEntityItemList : _CEntityItemList
    {
    }

    /// <summary>
    /// A single link entry.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityLinkClass)), ComImport, Guid("DB231834-5C7A-4FB8-8344-19A807EA3D5F")]
    public interface CEntityLink : _CEntityLink
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityLinkListClass)), ComImport, DefaultMember("Item"), Guid("02395306-0484-4790-867D-F5F680A8AD0F")]
    public interface CEntityLinkList : _CEntityLinkList
    {
    }

    /// <summary>
    /// A plain creation link.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityProxyClass)), ComImport, Guid("2BB8CF35-38AD-4ECD-A729-FBF72EECF15E")]
    public interface CEntityProxy : _CEntityProxy
    {
    }

    /// <summary>
    /// An Item-default list.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityRelationshipListClass)), ComImport, DefaultMember("Item"), Guid("1408BCA8-48D6-4724-8B7C-43892253D97F")]
    public interface CEntityRelationshipList : _CEntityRelationshipList
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntityRepositoryObjectClass)), ComImport, Guid("F85C2FE3-F44D-4700-AF62-0A19BD64EDBC")]
    public interface CEntityRepositoryObject : _CEntityRepositoryObject
    {
    }

    /// <summary>
    /// Despite the set-like name, it carries no DefaultMember.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEntitySetClass)), ComImport, Guid("EC913608-48B6-4AEC-9537-0CC876D6F9BB")]
    public interface CEntitySet : _CEntitySet
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEnumClass)), ComImport, DefaultMember("Item"), Guid("C310BEF3-615D-480C-B2E3-08C0AEBC4997")]
    public interface CEnum : _CEnum
    {
    }

    /// <summary>
    /// A single item with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEnumItemClass)), ComImport, Guid("E561AD21-91FE-4C9A-B4C1-F6E4F7DD3ABE")]
    public interface CEnumItem : _CEnumItem
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEnumItemsClass)), ComImport, DefaultMember("Item"), Guid("1DA6D650-A1E1-4C11-8414-162C13B428F1")]
    public interface CEnumItems : _CEnumItems
    {
    }

    /// <summary>
    /// CEnumValueClass exposes two read-only values, the string Label and the int Value. Both are
    /// extern getters that the runtime forwards to the COM object, so nothing in managed code
    /// stores them.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CEnumValueClass)), ComImport, Guid("CF535FAE-718A-513E-A362-B36EE8905C7C")]
    public interface CEnumValue : _CEnumValue
    {
    }

    /// <summary>
    /// The first of the CField interfaces. Each one links to its own class, and this file gives
    /// them no shared base type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldBitMaskClass)), ComImport, Guid("E28796AA-5E34-4D34-BFB8-05ECEA1A51BD")]
    public interface CFieldBitMask : _CFieldBitMask
    {
    }

    /// <summary>
    /// A field-related creation link.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldCreatorClass)), ComImport, Guid("AC709134-05A1-56A1-9568-460EBEB372B1")]
    public interface CFieldCreator : _CFieldCreator
    {
    }

    /// <summary>
    /// A currency field type, separate from the CCurrencyValue value holder.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldCurrencyClass)), ComImport, Guid("1F6196FD-9240-4030-A7FE-1B0B30C176E7")]
    public interface CFieldCurrency : _CFieldCurrency
    {
    }

    /// <summary>
    /// A date field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldDateClass)), ComImport, Guid("D79220A1-672B-48D0-881B-B06771C7C160")]
    public interface CFieldDate : _CFieldDate
    {
    }

    /// <summary>
    /// A date-time field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldDateTimeClass)), ComImport, Guid("72222794-5556-4F4B-AE7C-2C8A200B74B1")]
    public interface CFieldDateTime : _CFieldDateTime
    {
    }

    /// <summary>
    /// A double field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldDoubleClass)), ComImport, Guid("91544D54-53D9-487D-8211-EFFDE0D5273E")]
    public interface CFieldDouble : _CFieldDouble
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldEditorClass)), ComImport, Guid("B4473042-C185-5D86-80E2-CB7C0A25E6CD")]
    public interface CFieldEditor : _CFieldEditor
    {
    }

    /// <summary>
    /// A field type with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldEnumeratorClass)), ComImport, Guid("B5671861-8A2C-4F94-BD03-2BCA7506528C")]
    public interface CFieldEnumerator : _CFieldEnumerator
    {
    }

    /// <summary>
    /// A single group. Its manager and collection follow.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldGroupClass)), ComImport, Guid("A5E5DF30-F31A-4C05-BAF9-428809770C41")]
    public interface CFieldGroup : _CFieldGroup
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldGroupManagerClass)), ComImport, Guid("FB09EBC9-ECB1-4F93-B935-7D376ADFA9B1")]
    public interface CFieldGroupManager : _CFieldGroupManager
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldGroupsClass)), ComImport, DefaultMember("Item"), Guid("37EA569D-9BB1-4847-B426-57D7E65F3ECC")]
    public interface CFieldGroups : _CFieldGroups
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldIdentityClass)), ComImport, Guid("9C534131-116E-505B-828F-9AD9B6FEF03C")]
    public interface CFieldIdentity : _CFieldIdentity
    {
    }

    /// <summary>
    /// An integer field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldIntegerClass)), ComImport, Guid("F4E7F668-B7DB-4FD0-8855-4A1315546013")]
    public interface CFieldInteger : _CFieldInteger
    {
    }

    /// <summary>
    /// A large-text field, kept apart from CFieldSmallText.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldLargeTextClass)), ComImport, Guid("C4CFFC48-FC05-48D1-9D83-D09DD1064126")]
    public interface CFieldLargeText : _CFieldLargeText
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldListClass)), ComImport, DefaultMember("Item"), Guid("123000CF-DF84-4E2E-9BFA-DEB79DFCBAA4")]
    public interface CFieldList : _CFieldList
    {
    }

    /// <summary>
    /// A lookup field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldLookupClass)), ComImport, Guid("FA4F8F1A-428F-47AF-AE57-444CEAA9E159")]
    public interface CFieldLookup : _CFieldLookup
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldOwnerClass)), ComImport, Guid("CDEF3CA1-848A-5E80-B93A-C94E733D6610")]
    public interface CFieldOwner : _CFieldOwner
    {
    }

    /// <summary>
    /// A picklist field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldPicklistClass)), ComImport, Guid("28793734-5DC0-49AD-A579-90F57776D219")]
    public interface CFieldPicklist : _CFieldPicklist
    {
    }

    /// <summary>
    /// A small-text field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldSmallTextClass)), ComImport, Guid("3E36321F-74DB-4821-9D68-7A0134BCBD83")]
    public interface CFieldSmallText : _CFieldSmallText
    {
    }

    /// <summary>
    /// A time field type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldTimeClass)), ComImport, Guid("350F385E-BEAB-50D5-B971-8E76CE1EAB34")]
    public interface CFieldTime : _CFieldTime
    {
    }

    /// <summary>
    /// The name says list, yet there is no DefaultMember here, so nothing marks Item as its default
    /// member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldValueListClass)), ComImport, Guid("99BD50C9-64D1-54F8-97C2-29BC82A49960")]
    public interface CFieldValueList : _CFieldValueList
    {
    }

    /// <summary>
    /// A yes/no field type, separate from the CYesNoValue value holder.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFieldYesNoClass)), ComImport, Guid("1A66CC25-3EEB-5C5B-9085-E82BADF59EA4")]
    public interface CFieldYesNo : _CFieldYesNo
    {
    }

    /// <summary>
    /// A single file object.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFileClass)), ComImport, Guid("4518DAA8-B4B2-55AA-B3E9-E1EBFE935939")]
    public interface CFile : _CFile
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFilePropertiesClass)), ComImport, Guid("A18C2D05-AE0F-5D70-A5A6-DD9FE8E1402A")]
    public interface CFileProperties : _CFileProperties
    {
    }

    /// <summary>
    /// A single store. CFileStores carries the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFileStoreClass)), ComImport, Guid("1561721A-8CD7-5749-ACD1-8DCF595E675F")]
    public interface CFileStore : _CFileStore
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFileStoreManagerClass)), ComImport, Guid("FEF72C43-F180-58FD-AC15-095FDBA17F44")]
    public interface CFileStoreManager : _CFileStoreManager
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFileStoresClass)), ComImport, DefaultMember("Item"), Guid("ADBFBB0A-168B-586E-B537-9A3ED1D40789")]
    public interface CFileStores : _CFileStores
    {
    }

    /// <summary>
    /// Creates CFileTemplateClass. Only TemplateName can be written, while CreatedDate,
    /// ModifiedDate, FileType, OID and Image are read-only. The DateTime properties travel as COM
    /// DATE values, and Image returns a CImage.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFileTemplateClass)), ComImport, Guid("A726749B-8781-52DE-9CF9-08780134D497")]
    public interface CFileTemplate : _CFileTemplate
    {
    }

    /// <summary>
    /// CFileTemplatesClass has Count, Item and GetEnumerator. Item takes its key as a VARIANT and
    /// carries DispId 0, which is COM's default-member id, in line with DefaultMember("Item").
    /// GetEnumerator has DispId -4, and the enumerator marshaler turns the returned IEnumVARIANT
    /// into an IEnumerator, so foreach over the collection works.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFileTemplatesClass)), ComImport, DefaultMember("Item"), Guid("30FDA7B5-1283-596A-9338-F9F512F56E55")]
    public interface CFileTemplates : _CFileTemplates
    {
    }

    /// <summary>
    /// CFilesClass declares no members of its own, so every member a caller uses is the one
    /// declared by _CFiles.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CFilesClass)), ComImport, Guid("163F0B1C-34C1-578C-9FF3-5592CAD737AF")]
    public interface CFiles : _CFiles
    {
    }

    /// <summary>
    /// A single group with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CGroupClass)), ComImport, Guid("5B27ABFE-8FD8-4241-B812-14B196258437")]
    public interface CGroup : _CGroup
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CGroupMembershipClass)), ComImport, Guid("89E147D7-EA44-4C5A-A652-8E86EE440069")]
    public interface CGroupMembership : _CGroupMembership
    {
    }

    /// <summary>
    /// CGroupsClass has Count and a DispId -4 GetEnumerator but no Item, and this interface has no
    /// DefaultMember. Elements are therefore reached by enumeration, for example foreach (object g
    /// in groups).
    /// </summary>
    [ComVisible(true), CoClass(typeof(CGroupsClass)), ComImport, Guid("2E26FE68-77DC-50EB-81AA-61D0FBBC9947")]
    public interface CGroups : _CGroups
    {
    }

    /// <summary>
    /// CImageClass loads through FromDisk, FromStream or FromText and saves through ToDisk,
    /// ToStream or ToText. FromText passes psOCRText by ref, so the server can write a new string
    /// back into the caller's variable. FromStream and ToStream move the stream as an untyped
    /// VARIANT object, and all string arguments travel as BSTRs.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CImageClass)), ComImport, Guid("C498BB8D-DA8E-5CFB-995F-C952018271B2")]
    public interface CImage : _CImage
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CIndexingServiceClass)), ComImport, Guid("4A0081C9-14DF-5562-8EF5-01EA434D7AC5")]
    public interface CIndexingService : _CIndexingService
    {
    }

    /// <summary>
    /// An installed plug-in entry, kept separate from CPlugIn.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CInstalledPlugInClass)), ComImport, Guid("8AB2CFA4-0956-48C5-9452-404937CE8BF5")]
    public interface CInstalledPlugIn : _CInstalledPlugIn
    {
    }

    /// <summary>
    /// A single instance with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CInstanceClass)), ComImport, Guid("BEBFFBE8-927D-41A7-959E-4D1956C1EE4D")]
    public interface CInstance : _CInstance
    {
    }

    /// <summary>
    /// A plural name without DefaultMember, so late-bound callers must name the member they call.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CInstancesClass)), ComImport, Guid("3B61E454-72AF-4556-B6BB-41BA417D0613")]
    public interface CInstances : _CInstances
    {
    }

    /// <summary>
    /// A typed value interface.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CIntegerValueClass)), ComImport, Guid("A07DE2ED-5265-5B10-A3E8-C973521FDE7E")]
    public interface CIntegerValue : _CIntegerValue
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CItemVersionClass)), ComImport, Guid("57A52112-5488-48FA-A343-0B19953C8099")]
    public interface CItemVersion : _CItemVersion
    {
    }

    /// <summary>
    /// CJoinExpressionClass exposes five read-write properties: Criteria, typed as
    /// ConditionExpression, and the primary and related entity and attribute names. Each getter and
    /// setter is an extern call to the COM object, so a value set here is read back from the
    /// server.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CJoinExpressionClass)), ComImport, Guid("14FF3868-BAEE-520B-B565-0F54FD217334")]
    public interface CJoinExpression : _CJoinExpression
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CJoinExpressionsClass)), ComImport, DefaultMember("Item"), Guid("B6A20A3D-52D7-50D2-8304-B1077BE2AB35")]
    public interface CJoinExpressions : _CJoinExpressions
    {
    }

    /// <summary>
    /// An Item-default collection.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CListOptionsClass)), ComImport, DefaultMember("Item"), Guid("2899F91B-6A50-56EC-AD25-9CB3952825DE")]
    public interface CListOptions : _CListOptions
    {
    }

    /// <summary>
    /// The reading side, paired with CLocationDXSWriter.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CLocationDXSReaderClass)), ComImport, Guid("9BBE05D5-6FBA-5692-9585-5B0D880F5BD3")]
    public interface CLocationDXSReader : _CLocationDXSReader
    {
    }

    /// <summary>
    /// The writing side, with its own class link.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CLocationDXSWriterClass)), ComImport, Guid("30B0E862-7D2E-5271-A48C-BEEA989BE212")]
    public interface CLocationDXSWriter : _CLocationDXSWriter
    {
    }

    /// <summary>
    /// A typed value interface.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CLookupValueClass)), ComImport, Guid("F8CA2D41-7D11-540E-86C9-56594EE309B4")]
    public interface CLookupValue : _CLookupValue
    {
    }

    /// <summary>
    /// The only interface here that inherits two interfaces, _CMasterDB and IDB. An object created
    /// as new CMasterDB() can therefore be passed wherever IDB is expected without a separate cast.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CMasterDBClass)), ComImport, Guid("93034F86-1C1F-567B-AF11-1B8D0E41369D")]
    public interface CMasterDB : _CMasterDB, IDB
    {
    }

    /// <summary>
    /// Inherits only _COLEDBDostuff.
    /// </summary>
    [ComVisible(true), CoClass(typeof(COLEDBDostuffClass)), ComImport, Guid("FC1E5AE1-4E83-465F-A3DC-478E687BA67E")]
    public interface COLEDBDostuff : _COLEDBDostuff
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CObjectLibraryClass)), ComImport, Guid("F2F66A4C-56B5-4BBE-88E2-2A475365E6A7")]
    public interface CObjectLibrary : _CObjectLibrary
    {
    }

    /// <summary>
    /// A single option. CListOptions is the Item-default collection.
    /// </summary>
    [ComVisible(true), CoClass(typeof(COptionClass)), ComImport, Guid("3EC13523-FBF2-4504-AB1F-9AFE0720A3A8")]
    public interface COption : _COption
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(COrderExpressionListClass)), ComImport, DefaultMember("Item"), Guid("F81A31AF-0A4F-53A0-9A48-AA66601B7EE4")]
    public interface COrderExpressionList : _COrderExpressionList
    {
    }

    /// <summary>
    /// A plain creation link.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPagedRowsetClass)), ComImport, Guid("89E5EBA0-F9CC-4BD5-BE82-E5BB917F18BD")]
    public interface CPagedRowset : _CPagedRowset
    {
    }

    /// <summary>
    /// A single parameter with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CParameterClass)), ComImport, Guid("04343921-3DAB-5975-A218-50C187CA2C9E")]
    public interface CParameter : _CParameter
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CParametersClass)), ComImport, DefaultMember("Item"), Guid("D7FC6646-446E-5F71-8B5D-81D921288CB2")]
    public interface CParameters : _CParameters
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPassThroughQueryClass)), ComImport, Guid("13D03CD9-8A55-58CD-AD84-1347B8E5E930")]
    public interface CPassThroughQuery : _CPassThroughQuery
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPersistContextClass)), ComImport, Guid("6018EA31-6828-4BC0-97EF-7B74F7DD0BAF")]
    public interface CPersistContext : _CPersistContext
    {
    }

    /// <summary>
    /// A typed value interface.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPickListValueClass)), ComImport, Guid("35686ADF-6C7C-560F-845A-21CDAD3318E4")]
    public interface CPickListValue : _CPickListValue
    {
    }

    /// <summary>
    /// A single plug-in.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPlugInClass)), ComImport, Guid("E71BC7B1-8A4B-4AA9-9862-510D47BA8777")]
    public interface CPlugIn : _CPlugIn
    {
    }

    /// <summary>
    /// Inherits only _CPlugInServer.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPlugInServerClass)), ComImport, Guid("694A6A08-07E8-4847-BEF9-03C69AD4B6AD")]
    public interface CPlugInServer : _CPlugInServer
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPoliciesClass)), ComImport, DefaultMember("Item"), Guid("9795306A-D94F-5E97-B4AC-C6ABE872AA4E")]
    public interface CPolicies : _CPolicies
    {
    }

    /// <summary>
    /// A single policy with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPolicyClass)), ComImport, Guid("541F5B39-00A8-5A6D-965F-C17FEF4F11A4")]
    public interface CPolicy : _CPolicy
    {
    }

    /// <summary>
    /// A service link, separate from CPolicyManager below.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPolicyManagementServiceClass)), ComImport, Guid("8D2A94F6-C2E7-58F6-AEBC-CE427C30F1CD")]
    public interface CPolicyManagementService : _CPolicyManagementService
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPolicyManagerClass)), ComImport, Guid("53EF4655-CA36-5A31-A8B0-A73399D2B7BE")]
    public interface CPolicyManager : _CPolicyManager
    {
    }

    /// <summary>
    /// A single privilege.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPrivilegeClass)), ComImport, Guid("693930C0-B44E-4A6E-94F5-8C2AAF9E669E")]
    public interface CPrivilege : _CPrivilege
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPrivilegesClass)), ComImport, DefaultMember("Item"), Guid("05D6BCC4-75BA-54E0-99C7-A80B01F27FC7")]
    public interface CPrivileges : _CPrivileges
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPrivilegesClaimClass)), ComImport, Guid("93348B2F-6F48-485C-BE82-F2CF82112DD6")]
    public interface CPrivilegesClaim : _CPrivilegesClaim
    {
    }

    /// <summary>
    /// A single property. CPropertyBag below is the Item-default container.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPropertyClass)), ComImport, Guid("A0218F36-B5D2-540B-A620-634B761BA413")]
    public interface CProperty : _CProperty
    {
    }

    /// <summary>
    /// Item is the default member, so a late-bound bag lookup needs no member name.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CPropertyBagClass)), ComImport, DefaultMember("Item"), Guid("22252A98-08CB-5FD8-9ED9-A5D4A2BDFBB5")]
    public interface CPropertyBag : _CPropertyBag
    {
    }

    /// <summary>
    /// A single query. This file gives it no relation to dmsHelper.IQuery, which
    /// CVirtualFolderManager.BulkRetrive takes.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CQueryClass)), ComImport, Guid("E98FFE21-3A05-5E12-A6F4-CF2D22979464")]
    public interface CQuery : _CQuery
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CQueryListClass)), ComImport, DefaultMember("Item"), Guid("1F6B33B1-1BE7-43D4-88AA-5F4BC33E6FC5")]
    public interface CQueryList : _CQueryList
    {
    }

    /// <summary>
    /// A list entry with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CQueryListItemClass)), ComImport, Guid("6908D1CA-B355-5A45-BC81-EC6899FEA561")]
    public interface CQueryListItem : _CQueryListItem
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CQueryManagerClass)), ComImport, Guid("F8F6D2FA-33D5-4468-8659-1985FD6C5FFA")]
    public interface CQueryManager : _CQueryManager
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRegInfoClass)), ComImport, Guid("D8E9140F-E1D8-4286-B78B-07E9F62A78C2")]
    public interface CRegInfo : _CRegInfo
    {
    }

    /// <summary>
    /// A single related document.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRelatedDocumentClass)), ComImport, Guid("945BA786-73A6-4E59-8AFC-F35AD3DFD3BB")]
    public interface CRelatedDocument : _CRelatedDocument
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRelatedDocumentListClass)), ComImport, DefaultMember("Item"), Guid("4B47D65C-B451-4B3E-BC98-E8CEC07B675F")]
    public interface CRelatedDocumentList : _CRelatedDocumentList
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRelationshipClass)), ComImport, Guid("A7F38B42-2EC5-5327-A220-6B8FF9D67B0A")]
    public interface CRelationship : _CRelationship
    {
    }

    /// <summary>
    /// A single reminder.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CReminderClass)), ComImport, Guid("CA24D204-9956-4A84-BC4E-5F0DBB35668B")]
    public interface CReminder : _CReminder
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CReminderEntityClass)), ComImport, Guid("85BAE801-B72C-5F37-AD1E-42C6962D1F2E")]
    public interface CReminderEntity : _CReminderEntity
    {
    }

    /// <summary>
    /// A single link entry.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CReminderEntityLinkClass)), ComImport, Guid("0080DB97-CA3A-49F4-B5E3-FEBE920B8916")]
    public interface CReminderEntityLink : _CReminderEntityLink
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CReminderEntityListClass)), ComImport, DefaultMember("Item"), Guid("EBDFAB16-E700-421B-AFD6-5E4E9412737F")]
    public interface CReminderEntityList : _CReminderEntityList
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRemindersClass)), ComImport, DefaultMember("Item"), Guid("95F7C428-31A1-4352-A130-E01CC0F0D3AF")]
    public interface CReminders : _CReminders
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRepositoryLocatorClass)), ComImport, Guid("4F9C18E9-9E2C-4203-82AC-86CAEFCF31D5")]
    public interface CRepositoryLocator : _CRepositoryLocator
    {
    }

    /// <summary>
    /// A single role.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRoleClass)), ComImport, Guid("70181F5F-D60B-47CB-A97A-FAA8E4F7AE8C")]
    public interface CRole : _CRole
    {
    }

    /// <summary>
    /// A single role privilege with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRolePrivilegeClass)), ComImport, Guid("F65437C5-2C5D-58B7-BBD6-AA0EF3CB75F3")]
    public interface CRolePrivilege : _CRolePrivilege
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRolePrivilegesClass)), ComImport, DefaultMember("Item"), Guid("A4AF9A06-82B1-4601-931C-44253C4CF3AE")]
    public interface CRolePrivileges : _CRolePrivileges
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CRolesClass)), ComImport, DefaultMember("Item"), Guid("E42F7A08-55F4-4940-897F-8051F8FA015A")]
    public interface CRoles : _CRoles
    {
    }

    /// <summary>
    /// Inherits only _CSchemaDefLoader.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSchemaDefLoaderClass)), ComImport, Guid("F14EA48A-8BA5-422C-AA87-F2A3014614AA")]
    public interface CSchemaDefLoader : _CSchemaDefLoader
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecureEntitiesClass)), ComImport, DefaultMember("Item"), Guid("797EBC2F-9498-4C49-BC9C-7612749603CA")]
    public interface CSecureEntities : _CSecureEntities
    {
    }

    /// <summary>
    /// A single entry with no default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecureEntityClass)), ComImport, Guid("A43861F7-4161-52A4-A44E-976C91180D2E")]
    public interface CSecureEntity : _CSecureEntity
    {
    }

    /// <summary>
    /// The type that CVirtualFolderClass.SecurityLabel returns.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecurityLabelClass)), ComImport, Guid("CB49D992-472A-5237-BC4A-E85A74A59DF2")]
    public interface CSecurityLabel : _CSecurityLabel
    {
    }

    /// <summary>
    /// A single ACE.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecurityLabelAceClass)), ComImport, Guid("826CACB6-6332-4A75-9148-4C4A3A9BE36B")]
    public interface CSecurityLabelAce : _CSecurityLabelAce
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecurityLabelAcesClass)), ComImport, DefaultMember("Item"), Guid("B47B1C7E-8BF8-4BD9-89C3-B0AD0D890002")]
    public interface CSecurityLabelAces : _CSecurityLabelAces
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecurityLabelsClass)), ComImport, DefaultMember("Item"), Guid("232611C2-DA94-4FED-998B-20BDE3534B28")]
    public interface CSecurityLabels : _CSecurityLabels
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecurityManagerClass)), ComImport, Guid("4C934285-7816-4A63-880D-EC04E8B0A8FD")]
    public interface CSecurityManager : _CSecurityManager
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSecurityObjectProxyClass)), ComImport, Guid("040718C4-5214-49AA-B703-006EB7AA8ED5")]
    public interface CSecurityObjectProxy : _CSecurityObjectProxy
    {
    }

    /// <summary>
    /// Inherits only _CSessionContext.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSessionContextClass)), ComImport, Guid("DCA352FB-07EE-596E-A906-6C1D452F4770")]
    public interface CSessionContext : _CSessionContext
    {
    }

    /// <summary>
    /// A single special group.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSpecialGroupClass)), ComImport, Guid("EDBF4634-7954-55BF-ADFD-23C1EC4F2B4B")]
    public interface CSpecialGroup : _CSpecialGroup
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CSpecialGroupsClass)), ComImport, DefaultMember("Item"), Guid("C133BA73-4BDC-4B49-82DA-025F5D89D35E")]
    public interface CSpecialGroups : _CSpecialGroups
    {
    }

    /// <summary>
    /// A single stamp.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CStampClass)), ComImport, Guid("5E07EC21-4FF5-5AAE-94E9-EA767DA4AC93")]
    public interface CStamp : _CStamp
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CStampsClass)), ComImport, DefaultMember("Item"), Guid("1E8EEB2E-05B6-4778-847E-0901267DA0E8")]
    public interface CStamps : _CStamps
    {
    }

    /// <summary>
    /// A typed value interface.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CStringValueClass)), ComImport, Guid("D6B675EE-9B93-56BF-9E22-803AB3B8F552")]
    public interface CStringValue : _CStringValue
    {
    }

    /// <summary>
    /// A single tag.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CTagClass)), ComImport, Guid("245EECBA-8EC4-4130-80D4-B2D39D125485")]
    public interface CTag : _CTag
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CTagManagerClass)), ComImport, Guid("E8DFA86E-AE88-4778-8FBA-66FAB171F92E")]
    public interface CTagManager : _CTagManager
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CTagsClass)), ComImport, DefaultMember("Item"), Guid("45296F3E-6CF2-4323-8E0A-C735B92B8397")]
    public interface CTags : _CTags
    {
    }

    /// <summary>
    /// Adds no members. This file does not tie it to CFileTemplates.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CTemplateManagerClass)), ComImport, Guid("15D0488E-1A0E-56D6-A5DA-B719B67C9A79")]
    public interface CTemplateManager : _CTemplateManager
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CTicketClass)), ComImport, Guid("62FBAD3C-12EE-55E2-8713-F3526E342A97")]
    public interface CTicket : _CTicket
    {
    }

    /// <summary>
    /// A typed value interface.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CTimeValueClass)), ComImport, Guid("558D5001-8EB1-572F-B400-3E1CAC73E587")]
    public interface CTimeValue : _CTimeValue
    {
    }

    /// <summary>
    /// The element type that CUsersClass.Item returns.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUserClass)), ComImport, Guid("74C2FC60-41E9-53B9-91B0-09DCF3A9C63E")]
    public interface CUser : _CUser
    {
    }

    /// <summary>
    /// Adds no members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUserAccountClass)), ComImport, Guid("65DFFC28-1B88-5568-A706-A36493AA00D7")]
    public interface CUserAccount : _CUserAccount
    {
    }

    /// <summary>
    /// A single user group.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUserGroupClass)), ComImport, Guid("152734E6-4626-58EC-A9B7-8F166990980F")]
    public interface CUserGroup : _CUserGroup
    {
    }

    /// <summary>
    /// Item is the default member.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUserGroupsClass)), ComImport, DefaultMember("Item"), Guid("ABEC3E35-6619-5BB8-B75D-1AE08A95D607")]
    public interface CUserGroups : _CUserGroups
    {
    }

    /// <summary>
    /// A creation link only.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUserManagerClass)), ComImport, Guid("4B6FFF92-40CD-5555-B356-28BD8D148232")]
    public interface CUserManager : _CUserManager
    {
    }

    /// <summary>
    /// The type that CUserPrivilegesClass.GetPrivilegeByGroup returns.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUserPrivilegeClass)), ComImport, Guid("452EB5FA-8F39-5933-9826-2412E2F45E95")]
    public interface CUserPrivilege : _CUserPrivilege
    {
    }

    /// <summary>
    /// CUserPrivilegesClass has no Count, Item or enumerator, only GetPrivilegeByGroup(int), which
    /// returns one CUserPrivilege per group value. That is why this type carries no DefaultMember.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUserPrivilegesClass)), ComImport, Guid("CF9F15E3-DFC9-5EA7-BA2A-A37E36D27067")]
    public interface CUserPrivileges : _CUserPrivileges
    {
    }

    /// <summary>
    /// CUsersClass mirrors CFileTemplatesClass. Count is read-only, Item takes a VARIANT key at
    /// DispId 0 and returns a CUser, and GetEnumerator at DispId -4 lets foreach walk the users.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CUsersClass)), ComImport, DefaultMember("Item"), Guid("513A4B05-2084-5214-AA8F-AD086306461C")]
    public interface CUsers : _CUsers
    {
    }

    /// <summary>
    /// CValueGeneratorClass has a single method, GenerateValue, which takes psAGFormat, an int and
    /// a second string, all passed as BSTRs and a plain int. It returns the generated string.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CValueGeneratorClass)), ComImport, Guid("1274039B-8930-5A53-9C0F-FA36087D2951")]
    public interface CValueGenerator : _CValueGenerator
    {
    }

    /// <summary>
    /// CVirtualFolderClass can write Name, DisplayMask and SetAttribute, while OID, owner,
    /// modification data, Parent and SecurityLabel are read-only. ParentFolder takes an IEntity
    /// rather than returning one, and ResetAllAttribute takes no arguments. SubFolders returns a
    /// CVirtualFolders and LinkedDocuments returns a CDocumentList, so the folder tree is walked
    /// through these two properties.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CVirtualFolderClass)), ComImport, Guid("0BDD869A-BFEC-5EE3-A604-4391B10823C5")]
    public interface CVirtualFolder : _CVirtualFolder
    {
    }

    /// <summary>
    /// CVirtualFolderManagerClass reads a folder with Retrive(int) and many folders with
    /// BulkRetrive(dmsHelper.IQuery), which returns a CVirtualFolders. Save takes a CVirtualFolder
    /// and returns an int, and Delete returns a bool. Document links are added and removed with
    /// pairs of IEntity values, and DB is a read-write CDB property on the same object.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CVirtualFolderManagerClass)), ComImport, Guid("2D904259-1674-5518-A776-FC918C1EE07B")]
    public interface CVirtualFolderManager : _CVirtualFolderManager
    {
    }

    /// <summary>
    /// Item is the default member and returns a CVirtualFolder. Count and GetEnumerator follow the
    /// same COM layout as CUsersClass, and both SubFolders and BulkRetrive return this type.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CVirtualFoldersClass)), ComImport, DefaultMember("Item"), Guid("CDBB3022-D56D-58BD-A8A4-30DBCAB48866")]
    public interface CVirtualFolders : _CVirtualFolders
    {
    }

    /// <summary>
    /// CYesNoValueClass has one read-write bool Value. On the COM side it is exchanged as a
    /// VARIANT_BOOL, the default marshaling for bool on COM interop members.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CYesNoValueClass)), ComImport, Guid("D45B69F8-E6E8-57DD-9642-B13644374FE1")]
    public interface CYesNoValue : _CYesNoValue
    {
    }
}
