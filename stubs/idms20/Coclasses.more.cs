// The rest of the stand-in engine's coclasses (see Coclasses.cs): one class for each coclass
// interface of idms20.coclassinterfaces.cs, so that their [CoClass] attributes resolve when idms20 is
// built with IDMS20_ENGINE.
namespace idms20
{
    public partial class CAccountManagementServiceClass
    {
    }

    public partial class CAceClass
    {
    }

    public partial class CAddressClass
    {
    }

    public partial class CAnnotationClass
    {
    }

    public partial class CAnnotationManagerClass
    {
    }

    public partial class CAnnotationsClass
    {
    }

    public partial class CAppSettingsClass
    {
    }

    public partial class CAuditEventClass
    {
    }

    public partial class CAuditEventListClass
    {
    }

    public partial class CAuditManagerClass
    {
    }

    public partial class CAuditRecordClass
    {
    }

    public partial class CAuditTrailClass
    {
    }

    public partial class CBitMaskValueClass
    {
    }

    public partial class CCacheItemClass
    {
    }

    public partial class CConnectedUserClass
    {
    }

    public partial class CCurrencyValueClass
    {
    }

    public partial class CDBConnectorsClass
    {
    }

    public partial class CDBEntityListClass
    {
    }

    public partial class CDBFileIOClass
    {
    }

    public partial class CDBManagerClass
    {
    }

    public partial class CDBRegistryClass
    {
    }

    public partial class CDBSchemaManagerClass
    {
    }

    public partial class CDBUpgradeManagerClass
    {
    }

    public partial class CDataListClass
    {
    }

    public partial class CDataListItemClass
    {
    }

    public partial class CDataManagerClass
    {
    }

    public partial class CDateTimeValueClass
    {
    }

    public partial class CDateValueClass
    {
    }

    public partial class CDirectoriesClass
    {
    }

    public partial class CDirectoryClass
    {
    }

    public partial class CDmsEnterpriseAuthenticationClass
    {
    }

    public partial class CDmsProfessionalAuthenticationClass
    {
    }

    public partial class CDocImageClass
    {
    }

    public partial class CDocImageListClass
    {
    }

    public partial class CDocTypeClass
    {
    }

    public partial class CDocumentClass
    {
    }

    public partial class CDocumentListClass
    {
    }

    public partial class CDocumentManagerClass
    {
    }

    public partial class CDoubleValueClass
    {
    }

    public partial class CElementClass
    {
    }

    public partial class CEncryptionClass
    {
    }

    public partial class CEncryptionListClass
    {
    }

    public partial class CEncryptionManagerClass
    {
    }

    public partial class CEntityClass
    {
    }

    public partial class CEntityAccessAceClass
    {
    }

    public partial class CEntityAccessAcesClass
    {
    }

    public partial class CEntityItemListClass
    {
    }

    public partial class CEntityLinkClass
    {
    }

    public partial class CEntityLinkListClass
    {
    }

    public partial class CEntityProxyClass
    {
    }

    public partial class CEntityRelationshipListClass
    {
    }

    public partial class CEntityRepositoryObjectClass
    {
    }

    public partial class CEntitySetClass
    {
    }

    public partial class CEnumClass
    {
    }

    public partial class CEnumItemClass
    {
    }

    public partial class CEnumItemsClass
    {
    }

    public partial class CEnumValueClass
    {
    }

    public partial class CFieldBitMaskClass
    {
    }

    public partial class CFieldCreatorClass
    {
    }

    public partial class CFieldCurrencyClass
    {
    }

    public partial class CFieldDateClass
    {
    }

    public partial class CFieldDateTimeClass
    {
    }

    public partial class CFieldDoubleClass
    {
    }

    public partial class CFieldEditorClass
    {
    }

    public partial class CFieldEnumeratorClass
    {
    }

    public partial class CFieldGroupClass
    {
    }

    public partial class CFieldGroupManagerClass
    {
    }

    public partial class CFieldGroupsClass
    {
    }

    public partial class CFieldIdentityClass
    {
    }

    public partial class CFieldIntegerClass
    {
    }

    public partial class CFieldLargeTextClass
    {
    }

    public partial class CFieldListClass
    {
    }

    public partial class CFieldLookupClass
    {
    }

    public partial class CFieldOwnerClass
    {
    }

    public partial class CFieldPicklistClass
    {
    }

    public partial class CFieldSmallTextClass
    {
    }

    public partial class CFieldTimeClass
    {
    }

    public partial class CFieldValueListClass
    {
    }

    public partial class CFieldYesNoClass
    {
    }

    public partial class CFileClass
    {
    }

    public partial class CFilePropertiesClass
    {
    }

    public partial class CFileStoreClass
    {
    }

    public partial class CFileStoreManagerClass
    {
    }

    public partial class CFileStoresClass
    {
    }

    public partial class CFileTemplateClass
    {
    }

    public partial class CFileTemplatesClass
    {
    }

    public partial class CFilesClass
    {
    }

    public partial class CGroupClass
    {
    }

    public partial class CGroupMembershipClass
    {
    }

    public partial class CGroupsClass
    {
    }

    public partial class CImageClass
    {
    }

    public partial class CIndexingServiceClass
    {
    }

    public partial class CInstalledPlugInClass
    {
    }

    public partial class CInstanceClass
    {
    }

    public partial class CInstancesClass
    {
    }

    public partial class CIntegerValueClass
    {
    }

    public partial class CItemVersionClass
    {
    }

    public partial class CJoinExpressionClass
    {
    }

    public partial class CJoinExpressionsClass
    {
    }

    public partial class CListOptionsClass
    {
    }

    public partial class CLocationDXSReaderClass
    {
    }

    public partial class CLocationDXSWriterClass
    {
    }

    public partial class CLookupValueClass
    {
    }

    public partial class CMasterDBClass
    {
    }

    public partial class COLEDBDostuffClass
    {
    }

    public partial class CObjectLibraryClass
    {
    }

    public partial class COptionClass
    {
    }

    public partial class COrderExpressionListClass
    {
    }

    public partial class CPagedRowsetClass
    {
    }

    public partial class CParameterClass
    {
    }

    public partial class CParametersClass
    {
    }

    public partial class CPassThroughQueryClass
    {
    }

    public partial class CPersistContextClass
    {
    }

    public partial class CPickListValueClass
    {
    }

    public partial class CPlugInClass
    {
    }

    public partial class CPlugInServerClass
    {
    }

    public partial class CPoliciesClass
    {
    }

    public partial class CPolicyClass
    {
    }

    public partial class CPolicyManagementServiceClass
    {
    }

    public partial class CPolicyManagerClass
    {
    }

    public partial class CPrivilegeClass
    {
    }

    public partial class CPrivilegesClass
    {
    }

    public partial class CPrivilegesClaimClass
    {
    }

    public partial class CPropertyClass
    {
    }

    public partial class CPropertyBagClass
    {
    }

    public partial class CQueryClass
    {
    }

    public partial class CQueryListClass
    {
    }

    public partial class CQueryListItemClass
    {
    }

    public partial class CQueryManagerClass
    {
    }

    public partial class CRegInfoClass
    {
    }

    public partial class CRelatedDocumentClass
    {
    }

    public partial class CRelatedDocumentListClass
    {
    }

    public partial class CRelationshipClass
    {
    }

    public partial class CReminderClass
    {
    }

    public partial class CReminderEntityClass
    {
    }

    public partial class CReminderEntityLinkClass
    {
    }

    public partial class CReminderEntityListClass
    {
    }

    public partial class CRemindersClass
    {
    }

    public partial class CRepositoryLocatorClass
    {
    }

    public partial class CRoleClass
    {
    }

    public partial class CRolePrivilegeClass
    {
    }

    public partial class CRolePrivilegesClass
    {
    }

    public partial class CRolesClass
    {
    }

    public partial class CSchemaDefLoaderClass
    {
    }

    public partial class CSecureEntitiesClass
    {
    }

    public partial class CSecureEntityClass
    {
    }

    public partial class CSecurityLabelClass
    {
    }

    public partial class CSecurityLabelAceClass
    {
    }

    public partial class CSecurityLabelAcesClass
    {
    }

    public partial class CSecurityLabelsClass
    {
    }

    public partial class CSecurityManagerClass
    {
    }

    public partial class CSecurityObjectProxyClass
    {
    }

    public partial class CSessionContextClass
    {
    }

    public partial class CSpecialGroupClass
    {
    }

    public partial class CSpecialGroupsClass
    {
    }

    public partial class CStampClass
    {
    }

    public partial class CStampsClass
    {
    }

    public partial class CStringValueClass
    {
    }

    public partial class CTagClass
    {
    }

    public partial class CTagManagerClass
    {
    }

    public partial class CTagsClass
    {
    }

    public partial class CTemplateManagerClass
    {
    }

    public partial class CTicketClass
    {
    }

    public partial class CTimeValueClass
    {
    }

    public partial class CUserClass
    {
    }

    public partial class CUserAccountClass
    {
    }

    public partial class CUserGroupClass
    {
    }

    public partial class CUserGroupsClass
    {
    }

    public partial class CUserManagerClass
    {
    }

    public partial class CUserPrivilegeClass
    {
    }

    public partial class CUserPrivilegesClass
    {
    }

    public partial class CUsersClass
    {
    }

    public partial class CValueGeneratorClass
    {
    }

    public partial class CVirtualFolderClass
    {
    }

    public partial class CVirtualFoldersClass
    {
    }

    public partial class CYesNoValueClass
    {
    }

    public partial class CVirtualFolderManagerClass
    {
    }
}
