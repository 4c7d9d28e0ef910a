namespace RENRATO.DMS.SDK
{
    using dmsHelper;
    using idms20;
    using RENRATO.DMS.Globals;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// wrapper for the SDK. This object provides easy to use method(s) for invoking the SDK
    /// </summary>
    public partial class SDKWrapper : IDisposable
    {
        #region Private Methods

        /// <summary>
        /// Unloads all entity names, from the linked database's schema manager
        /// </summary>
        /// <param name="poDBSchemaManager">Linked database's schema manager</param>
        private void UnLoadDBEntitySchemaNameList(CDBSchemaManager poDBSchemaManager)
        {
            CEntity oEntity;
            
            // Count is re-read from the COM collection on every pass.
            for (int iEntityIndex = 0; iEntityIndex < poDBSchemaManager.Entities.Count; iEntityIndex++)
            {
                oEntity = poDBSchemaManager.Entities.Item(iEntityIndex);                
                
                // Only custom or secured entity codes are removed from both name lists. Built-in
                // entity codes stay cached after unloading.
                if(oEntity.IsCustomEntity || oEntity.IsSecured)
                {
                    //Remove records with matching Entity Type Codes.
                    if (this.moEntitySchemaNameList.ContainsKey(oEntity.EntityTypeCode))
                    {
                        this.moEntitySchemaNameList.Remove(oEntity.EntityTypeCode);
                    }
                    if (this.moEntityDisplayNameList.ContainsKey(oEntity.EntityTypeCode))
                    {
                        this.moEntityDisplayNameList.Remove(oEntity.EntityTypeCode);
                    }
                }
            }

        }

        /// <summary>
        /// Assigns master level database access objects to the master db instance
        /// </summary>
        /// <param name="poDB">MasterDB instance</param>
        public void AssignDBToSystemLevelManagers(CMasterDB poDB)
        {
            // All four system-level managers must share the same master DB. A new system-level
            // manager has to be assigned here too, or it stays on the previous master DB.
            this.moDBMgr.MasterDB = poDB;
            this.moSecurityMgr.MasterDB = poDB;
            this.moUserMgr.MasterDB = poDB;
            this.moConnectionManager.MasterDB = poDB;
        }

        /// <summary>
        /// Assigns database level access objects to the database instance
        /// </summary>
        /// <param name="poDB">DB instance</param>
        private void AssignDBToDBLevelManagers(CDB poDB)
        {
            // Every database-level manager is pointed at the same DB. A new manager left out of
            // this list keeps working against whatever DB it held before.
            this.moDBRegistry.DB = poDB;
            this.moVirtualFolderManager.DB = poDB;
            this.moTagManager.DB = poDB;
            this.moDocumentMgr.DB = poDB;
            this.moDataManager.DB = poDB; 
            this.moAnnotationMgr.DB = poDB;
            this.moQueryManager.DB = poDB;
        }

        /// <summary>
        /// Fills the permission lists
        /// </summary>
        private void FillPermissionLists()
        {
            // Both dictionaries are rebuilt from scratch on each call, replacing any earlier
            // instances. Dictionary.Add throws on a repeated key, so each permission may appear
            // only once per list.
            this.moDocumentPermissionList = new Dictionary<PermissionEnum, string>();
            this.moDocumentPermissionList.Add(PermissionEnum.pView, StringRes.View);
            this.moDocumentPermissionList.Add(PermissionEnum.pModify, StringRes.Modify);
            this.moDocumentPermissionList.Add(PermissionEnum.pDelete, StringRes.Delete);
            this.moDocumentPermissionList.Add(PermissionEnum.pLink, StringRes.Link);
            this.moDocumentPermissionList.Add(PermissionEnum.pAssign, StringRes.Assign);
            this.moDocumentPermissionList.Add(PermissionEnum.pShare, StringRes.Share);
            this.moDocumentPermissionList.Add(PermissionEnum.pRestrict, StringRes.Restrict);
            this.moDocumentPermissionList.Add(PermissionEnum.pSetLabel, StringRes.SetSecurityLabel);
            this.moDocumentPermissionList.Add(PermissionEnum.pAnnotate, StringRes.Annotate);
            this.moDocumentPermissionList.Add(PermissionEnum.pDistribute, StringRes.Distribute);
            this.moDocumentPermissionList.Add(PermissionEnum.pEditMetadata, StringRes.EditMetaData);
            this.moDocumentPermissionList.Add(PermissionEnum.pSetType, StringRes.SetDocumentType);
            this.moDocumentPermissionList.Add(PermissionEnum.pSetfolder, StringRes.SetFolder);
            this.moDocumentPermissionList.Add(PermissionEnum.pTag, StringRes.Tag);

            // The non-document list holds the same first eight entries as the document list.
            // Annotate, Distribute, EditMetadata, ChangeTypes, ChangeLocation and Tag apply only
            // to documents.
            this.moNonDocumentPermissionList = new Dictionary<PermissionEnum, string>();
            this.moNonDocumentPermissionList.Add(PermissionEnum.pView, StringRes.View);
            this.moNonDocumentPermissionList.Add(PermissionEnum.pModify, StringRes.Modify);
            this.moNonDocumentPermissionList.Add(PermissionEnum.pDelete, StringRes.Delete);
            this.moNonDocumentPermissionList.Add(PermissionEnum.pLink, StringRes.Link);
            this.moNonDocumentPermissionList.Add(PermissionEnum.pAssign, StringRes.Assign);
            this.moNonDocumentPermissionList.Add(PermissionEnum.pShare, StringRes.Share);
            this.moNonDocumentPermissionList.Add(PermissionEnum.pRestrict, StringRes.Restrict);
            this.moNonDocumentPermissionList.Add(PermissionEnum.pSetLabel, StringRes.SetSecurityLabel);
        }

        /// <summary>
        /// Prepares the entity proxy object with the required details
        /// </summary>
        /// <param name="peEntityTypeCode">entity type code</param>
        /// <param name="piEntityItemID">entity id</param>
        /// <returns>entity proxy</returns>
        private CEntityProxy GetEntityProxy(EntityTypeCodeEnum peEntityTypeCode, int piEntityItemID)
        {
            // Passes the enum's underlying integer value to the integer overload.
            int iEntityTypeCode = Convert.ToInt32(peEntityTypeCode);

            return this.GetEntityProxy(iEntityTypeCode, piEntityItemID);
        }

        /// <summary>
        /// Prepares the entity proxy object with the required details
        /// </summary>
        /// <param name="piEntityTypeCode">entity type code</param>
        /// <param name="piEntityTypeID">entity id</param>
        /// <returns>entity proxy</returns>
        private CEntityProxy GetEntityProxy(int piEntityTypeCode, int piEntityTypeID)
        {
            try
            {
                // Creating and filling the COM proxy can raise COMException. The error goes to
                // HandleSDKError and the caller receives null.
                CEntityProxy oEProxy = new CEntityProxy();
                oEProxy.EntityTypeCode = piEntityTypeCode;
                oEProxy.EntityID = piEntityTypeID;

                return oEProxy;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }

        }

        /// <summary>
        /// Prepares the entity proxy object with the required details
        /// </summary>
        /// <param name="poUIEntityItem">UI Entity item to search on</param>
        /// <returns>entity proxy</returns>
        private CEntityProxy GetEntityProxy(UIEntityItem poUIEntityItem)
        {
            try
            {
                // EntityIDName is copied as well, unlike the integer overload, which sets only the
                // type code and ID.
                CEntityProxy oEProxy = new CEntityProxy();
                oEProxy.EntityTypeCode = poUIEntityItem.EntityTypeCode;
                oEProxy.EntityID = poUIEntityItem.EntityItemID;
                oEProxy.EntityIDName = poUIEntityItem.EntityItemIDName;

                return oEProxy;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }

        }
        #endregion

        #region Genral Info Methods

        /// <summary>
        /// Fetches the entity object
        /// </summary>
        /// <param name="poUIEntityItem">UI Entity item to search on</param>
        /// <returns>entity proxy object</returns>
        public CEntityProxy FetchEntityDetail(UIEntityItem poUIEntityItem)
        {
            try
            {
                CEntityProxy oEProxy = this.GetEntityProxy(poUIEntityItem);

                // The type code and type name are overwritten with the values from the loaded
                // entity. The returned proxy therefore reflects the stored entity, not the code
                // carried by the UI item.
                IEntity oEntity = (IEntity)oEProxy.GetEntity(this.GetDBForEntityTypeCode(poUIEntityItem.EntityTypeCode));
                oEProxy.EntityTypeCode = oEntity.EntityTypeCode;
                oEProxy.EntityTypeCodeName = oEntity.EntityTypeName;

                return oEProxy;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Fetches the entity object
        /// </summary>
        /// <param name="piEntityTypeCode">Entity type code</param>
        /// <param name="piEntityItemID">Entity ID</param>
        /// <returns>entity proxy object</returns>
        public CEntityProxy FetchEntityDetail(int piEntityTypeCode, int piEntityItemID)
        {
            try
            {
                CEntityProxy oEProxy = this.GetEntityProxy(piEntityTypeCode, piEntityItemID);

                // The entity is loaded, but only the proxy is returned. Its EntityTypeCodeName and
                // EntityIDName are not filled by this overload.
                IEntity oEntity = (IEntity)oEProxy.GetEntity(this.GetDBForEntityTypeCode(piEntityTypeCode));

                return oEProxy;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Converts an SDK field object into UIField type
        /// </summary>
        /// <param name="poField">Field object received from the SDK</param>
        /// <returns>Processed UIFieldTypes enum value</returns>
        public UIFieldTypes GetUIFieldTypeForSDKFieldType(IField poField)
        {
            UIFieldTypes uiFieldType = UIFieldTypes.None;

            switch(poField.FieldType)
            {
                case DBFieldTypeEnum.igftDate:
                    uiFieldType = UIFieldTypes.Date;
                    break;

                case DBFieldTypeEnum.igftTime:
                    uiFieldType = UIFieldTypes.Time;
                    break;

                case DBFieldTypeEnum.igftDateTime:
                    uiFieldType = UIFieldTypes.DateTime;
                    break;

                case DBFieldTypeEnum.DBField_Email:
                    //Email fields are of type Email in both UI and SDK
                    uiFieldType = UIFieldTypes.Email;
                    break;

                case DBFieldTypeEnum.igftCurrency:
                    //Money fields are of type money in both UI and SDK
                    uiFieldType = UIFieldTypes.Currency;
                    break;

                case DBFieldTypeEnum.igftInteger:
                    uiFieldType = UIFieldTypes.Integer;
                    break;

                case DBFieldTypeEnum.igftDouble:
                    uiFieldType = UIFieldTypes.Decimal;
                    break;

                case DBFieldTypeEnum.igftLargeText:
                case DBFieldTypeEnum.DBField_Memo:
                    //MultiLine fields are of type MultiLine in the UI
                    uiFieldType = UIFieldTypes.Memo;
                    break;

                case DBFieldTypeEnum.igftSmallText:
                    //Text fields are of type String in both UI and SDK
                    uiFieldType = UIFieldTypes.Text;
                    break;

                case DBFieldTypeEnum.igftYesNo:
                    //Boolean fields are of type Bool in both UI and SDK
                    uiFieldType = UIFieldTypes.YesNo;
                    break;

                case DBFieldTypeEnum.igftPicklist:
                    //Picklist fields are of type List in both UI and SDK
                    CFieldPicklist oPlistField = (CFieldPicklist)poField;

                    if (oPlistField.AllowMultiSelect)
                    {
                        //Multi Select fields are of type MultiList in the UI
                        uiFieldType = UIFieldTypes.PickListMultiple;
                    }
                    else
                    {
                        //Single Select fields are of type List in the UI
                        uiFieldType = UIFieldTypes.PickListSingle;
                    }
                    break;

                case DBFieldTypeEnum.DBField_String:
                    //String fields can be UI Text or UI String Picker or Carry Forward
                    if (poField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.Text))
                    {
                        uiFieldType = UIFieldTypes.Text;
                    }
                    else if (poField.DisplayMask == Convert.ToInt32(UIFieldTypeDisplayMask.CarryForward))
                    {
                        uiFieldType = UIFieldTypes.Text;
                    }
                    else
                    {
                        uiFieldType = UIFieldTypes.Text;
                    }
                    break;

                // This maps to carryforwardfield. It is a different UI kind from the carryforward
                // produced by a string field with the CarryForward display mask.
                case DBFieldTypeEnum.DBField_CarryForward:
                    //Carry forward fields of the SDK
                    uiFieldType = UIFieldTypes.Text;
                    break;

                case DBFieldTypeEnum.DBField_DocID:
                    //DocID fields are of type DocID in both UI and SDK
                    uiFieldType = UIFieldTypes.Identity;
                    break;

                // These two map to unsupported. Field types not listed in this switch return none,
                // so callers can tell a known-but-unsupported field from an unmapped one.
                case DBFieldTypeEnum.igftLookup:
                case DBFieldTypeEnum.DBField_CreateID:
                    //SDK Fields that are not supported in the UI
                    uiFieldType = UIFieldTypes.None;
                    break;
            }

            return uiFieldType;
        }

        /// <summary>
        /// Converts a UIAnnotation type to the corresponding SDK AnnotationType
        /// </summary>
        /// <param name="peUIAnnType">UIAnotation Type</param>
        /// <returns>SDKAnnotation Type</returns>
        public AnnotationTypeEnum GetSDKAnnotationTypeForUIAnnotationType(UIAnnotationType peUIAnnType)
        {
            AnnotationTypeEnum annTypeEnum = AnnotationTypeEnum.atNotset;

            switch(peUIAnnType)
            {
                case UIAnnotationType.GenericText:
                    annTypeEnum = AnnotationTypeEnum.Annotation_GenericText;
                    break;

                case UIAnnotationType.HardHighlight:
                    annTypeEnum = AnnotationTypeEnum.Annotation_HardHighlight;
                    break;

                case UIAnnotationType.Highlight:
                    annTypeEnum = AnnotationTypeEnum.atHighlight;
                    break;

                case UIAnnotationType.Redact:
                    annTypeEnum = AnnotationTypeEnum.atRedact;
                    break;

                case UIAnnotationType.Stamp:
                    annTypeEnum = AnnotationTypeEnum.atStamp;
                    break;

                case UIAnnotationType.Shapes:
                    annTypeEnum = AnnotationTypeEnum.Annotation_Shape;
                    break;

                case UIAnnotationType.Signature:
                    annTypeEnum = AnnotationTypeEnum.Annotation_Signature;
                    break;

                // Both UI kinds map to the single SDK kind TextEntry, so this mapping cannot be
                // reversed. An unlisted UI kind returns Annotation_Unknown.
                case UIAnnotationType.TextBoxes:
                case UIAnnotationType.TextEntry:
                    annTypeEnum = AnnotationTypeEnum.Annotation_TextEntry;
                    break;
            }

            return annTypeEnum;
        }

        /// <summary>
        /// Fetches and populates the internal user cache
        /// </summary>
        private void FillUserList()
        {
            CUser oUser = null;
            CQuery oQuery = null;
            CUsers oUsers = null;

            //Get all the normal users from the SDK
            this.moUserNameList.Clear();
            this.moUserIDList.Clear();

            // A new query is built for each refill, so only one UserType condition is added by
            // GetUsers.
            oQuery = this.GenerateQueryObject(this.GetEntitySchemaName(EntityTypeCodeEnum.UserEntityTypeCode));
            oUsers = this.GetUsers(oQuery);

            if (oUsers != null && oUsers.Count > 0)
            {
                for (int iIndex = 0; iIndex < oUsers.Count; iIndex++)
                {
                    //Pick a user
                    oUser = oUsers.Item(iIndex);

                    //Skip deactivated users
                    if (oUser.Deactivated == false)
                    {
                        // Only active users are cached. The first list maps OID to name, and the
                        // second maps the lower-cased name to OID for case-insensitive lookups.
                        this.moUserNameList.Add(oUser.OID, oUser.Name);
                        this.moUserIDList.Add(oUser.Name.ToLower(), oUser.OID);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches and populates the internal group cache
        /// </summary>
        private void FillGroupList()
        {
            CQuery oQuery = null;
            CGroups oGroups = null;

            this.moGroupNameList.Clear();

            // The group schema name is read straight from moEntitySchemaNameList by the group type
            // code.
            oQuery = this.GenerateQueryObject(this.moEntitySchemaNameList[(Int32)EntityTypeCodeEnum.GroupEntityTypeCode]);
            oGroups = this.GetGroups(oQuery);

            if (oGroups != null && oGroups.Count > 0)
            {
                foreach (CGroup poGroup in oGroups)
                {
                    // Groups are not filtered by any active state here, unlike users in
                    // FillUserList.
                    this.moGroupNameList.Add(poGroup.OID, poGroup.Name);
                }
            }
        }

        /// <summary>
        /// Checks if the specified username exists in the list
        /// </summary>
        /// <param name="psUserName">Username to check for</param>
        /// <returns>true implies the user exists, false if the username is available</returns>
        public bool UserNameExists(string psUserName)
        {
            bool bExists = false;

            // Searches the active-user cache, so the name of a deactivated user is reported as not
            // existing. The scan is linear over all cached names.
            foreach (string sName in this.moUserNameList.Values)
            {
                //Compare case-insensitive
                if (String.Compare(sName, psUserName, true) == 0)
                {
                    bExists = true;
                    break;
                }
            }

            return bExists;
        }

        /// <summary>
        /// Fetches and populates the internal document type (entity) cache
        /// </summary>
        private void FillDocTypeEntityList()
        {
            CEntity oEntity = null;
            this.moDocTypeEntityList.Clear();

            // Caches are cleared first, so with no connected database they end up empty rather
            // than stale.
            if (this.moDB != null && this.moDB.State == DBStateEnum.Connected)
            {
                for(int iIndex = 0; iIndex < this.moDB.Schema.Entities.Count; iIndex++)
                {
                    oEntity = this.moDB.Schema.Entities.Item(iIndex);

                    //Filtering custom entities is enough after the enity group has been filtered out
                    if (oEntity.IsCustomEntity && oEntity.EntityType == EntityTypeEnum.esdkDocTypeID)
                    {
                        // Keyed by entity type code, with the entity name as the value. Only
                        // custom entities of type DMSDocument are included.
                        this.moDocTypeEntityList.Add(oEntity.EntityTypeCode, oEntity.Name);
                    }
                }

            }
        }

        /// <summary>
        /// Fetches and populates the internal stack cache
        /// </summary>
        private void FillStackEntityList()
        {
            CEntity oEntity = null;
            this.moStackEntityList.Clear();

            if (this.moDB != null && this.moDB.State == DBStateEnum.Connected)
            {
                for (int iIndex = 0; iIndex < this.moDB.Schema.Entities.Count; iIndex++)
                {
                    oEntity = this.moDB.Schema.Entities.Item(iIndex);

                    //Filtering custom entities is enough after the enity group has been filtered out
                    if (oEntity.IsCustomEntity && oEntity.EntityType == EntityTypeEnum.edocStackTypeID)
                    {
                        // Keyed by entity type code. Only custom entities of type Stack are
                        // included.
                        this.moStackEntityList.Add(oEntity.EntityTypeCode, oEntity.Name);
                    }
                }

            }
        }

        /// <summary>
        /// Refreshes the entity type is cache, for entities that have one or more required fields
        /// </summary>
        private void RefreshRequiredFieldEntityList()
        {
            // Cleared first, so it is empty when no database is connected.
            this.moEntitiesWithRequiredFields.Clear();

            if (this.moDB != null && this.moDB.State == DBStateEnum.Connected)
            {
                for (int iEntityIndex = 0; iEntityIndex < this.moDB.Schema.Entities.Count; iEntityIndex++)
                {
                    CEntity oEntity = this.moDB.Schema.Entities.Item(iEntityIndex);

                    //Filtering custom entities is enough after the enity group has been filtered out
                    if (oEntity.IsCustomEntity)
                    {
                        // Only custom Stack and DMSDocument entities are checked. Entities of
                        // other types never appear in this list, even if they have required
                        // fields.
                        if (oEntity.EntityType == EntityTypeEnum.edocStackTypeID || 
                            oEntity.EntityType == EntityTypeEnum.esdkDocTypeID)
                        {
                            for (int iFieldIndex = 0; iFieldIndex < oEntity.Attributes.Count; iFieldIndex++)
                            {
                                IField oField = (IField)(oEntity.Attributes.Item(iFieldIndex));
                                // Only custom fields count. The break adds each entity type code
                                // at most once, on its first required custom field.
                                if (oField.IsCustomField && oField.IsRequired)
                                {
                                    this.moEntitiesWithRequiredFields.Add(oEntity.EntityTypeCode);
                                    break;
                                }

                            }

                        }

                    }
                }
            }

        }

        /// <summary>
        /// Fetches and stores the feature flags - versions, check-in & check-out
        /// encryption and event logging flags
        /// </summary>
        private void SetFeatureFlags()
        {
            string sResult = string.Empty;

            //Get CheckinCheckout Registry value
            sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_CHECKINCHECKOUT);
            // Only the exact string "0" turns a switch off. Any other value, including an empty
            // string or null, leaves the feature on. This rule holds for every key read in this
            // method.
            if (sResult == "0")
            {
                this.mbCheckInCheckOutEnabled = false;
            }
            else
            {
                this.mbCheckInCheckOutEnabled = true;
            }

            //Get versioning database registry
            sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_VERSIONING);
            if (sResult == "0")
            {
                this.mbDocumentVersioning = false;
            }
            else
            {
                //set versioning flag
                this.mbDocumentVersioning = true;
            }
            // The dependent flags are reset before the conditional reads. That way they stay
            // false, and the limit stays 0, whenever versioning is off.
            this.mbAutoVersionOnCheckIn = false;
            this.miVersionsLimit = 0;

            //If versioning flag is set, check for auto version on checkin
            if (this.mbDocumentVersioning)
            {
                sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTOVERSION);
                if (sResult != "0")
                {
                    this.mbAutoVersionOnCheckIn = true;
                }

                sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTOVERSION);

                if (!string.IsNullOrEmpty(sResult))
                {
                    // A non-numeric value makes Convert.ToInt32 throw FormatException, and this
                    // method does not catch it. An empty or null value leaves the limit at 0.
                    this.miVersionsLimit = Convert.ToInt32(sResult);
                }
            }

            //Get encryption database registry
            sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_DOCUMENTENCRYPTION);
            if (sResult == "0")
            {
                this.mbDocumentEncryption = false;
            }
            else
            {
                this.mbDocumentEncryption = true;
            }
            // Unlike auto-version and auto-extract, the auto-encrypt key is read even when
            // document encryption is off. So this flag can be true while mbDocumentEncryption is
            // false.
            this.mbAutoEncryptOnCheckIn = false;
            sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTOENCRYPT);
            if (sResult != "0")
            {
                this.mbAutoEncryptOnCheckIn = true;
            }

            //Get the full text setting
            sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_FULLTEXT_SEARCH);
            if (sResult == "0")
            {
                this.mbDocumentFullTextSearch = false;
            }
            else
            {
                this.mbDocumentFullTextSearch = true;
            }
            // Reset first so the flag stays false when full text search is off. The index key is
            // only read when the search switch is on.
            this.mbAutoExtractTextOnCheckIn = false;
            //If document type search is on then see if extract text on checkin is set
            if (this.mbDocumentFullTextSearch)
            {
                sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_AUTO_FULLTEXT_INDEX);
                if (sResult != "0")
                {
                    this.mbAutoExtractTextOnCheckIn = true;
                }
            }

            //Get event logging setting
            sResult = this.GetDBRegistryValue(DBRegKeysEnum.enum_REG_EVENTAUDITING);
            if (sResult == "0")
            {
                this.mbEventAuditing = false;
            }
            else
            {
                this.mbEventAuditing = true;
            }
        }

        /// <summary>
        /// Resets the feature flags to their default values
        /// </summary>
        private void ResetFeatureFlags()
        {
            // The flags listed here go back to off and the version limit back to 0, matching the
            // values used when no database switch is read.
            this.mbAutoEncryptOnCheckIn = false;
            this.mbAutoVersionOnCheckIn = false;
            this.mbCheckInCheckOutEnabled = false;
            this.mbDocumentEncryption = false;
            this.mbDocumentFullTextSearch = false;
            this.mbDocumentVersioning = false;
            this.miVersionsLimit = 0;
            this.mbEventAuditing = false;
        }
        #endregion

        #region Execute Query

        /// <summary>
        /// Prepares a query object for an entity type with only the 'entity name' being set
        /// </summary>
        /// <param name="psEntitySchemaName">Entity name</param>
        /// <returns>CQuery object</returns>
        private CQuery GenerateQueryObject(string psEntitySchemaName)
        {
            CQuery poQuery = new CQuery();
            poQuery.EntityName = psEntitySchemaName;
            // Every query built here carries MaxRows -1. A caller that needs another row cap must
            // set MaxRows after this returns.
            poQuery.MaxRows = -1;

            return poQuery;
        }

        /// <summary>
        /// Based on the query paramters submitted, executes the specified query on the current database
        /// </summary>
        /// <param name="poQuery">Query object with the query parameters</param>
        /// <returns>Query results</returns>
        public IEntityIterator ExecuteGenericQuery(CQuery poQuery)
        {
            try
            {
                //create new instance of query manager
                CQueryManager oQueryManager = new CQueryManager();
                // A fresh query manager is bound to moDB at call time, instead of the shared
                // moQueryManager. The result follows whichever database is current when the call
                // is made.
                oQueryManager.DB = this.moDB;

                //execute query function returns type IIterator object.
                IEntityIterator oEntityIterator = null;

                //execute query
                oEntityIterator = (IEntityIterator)oQueryManager.ExecuteQuery(poQuery);
                return oEntityIterator;
            }
            catch (COMException oExp)
            {
                // On COM failure the error is handled and null is returned instead of an iterator.
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        #endregion

        #region Connection Management

        /// <summary>
        /// Wrapper function to generate the connection string from connector object
        /// </summary>
        /// <param name="poDBConnector">DBConnector object instance</param>
        /// <returns>Connection string for the database type</returns>
        public string GenerateConnectionString(CDBConnector poDBConnector)
        {
            string strConnString = string.Empty;

            //genereate connection string depending on type of database connection
            switch (poDBConnector.DBType)
            {
                case DBTypeEnum.dqtMSAccessDB:
                    strConnString = PrepareMSAccessConnectionString(poDBConnector);
                    break;
                case DBTypeEnum.dqtMSSQLServerDB:
                    strConnString = PrepareMSSQLConnectionString(poDBConnector);
                    break;
                case DBTypeEnum.dqtMySQLDB:
                    strConnString = PrepareMySQLConnectionString(poDBConnector);
                    break;
                default:
                    break;
            }

            return strConnString;
        }

        /// <summary>
        /// Prepare parameters required to make a connection to a MS Access database
        /// </summary>
        /// <param name="poDBConnector">DBConnector object instance</param>
        private string PrepareMSAccessConnectionString(CDBConnector poDBConnector)
        {
            StringBuilder builder = new StringBuilder();

            //set connection parameter - dbtype
            builder.Append("dbtype=msaccess;");

            //set connection parameter - dblocation
            builder.Append("dblocation=");
            // Values are appended exactly as they are, with nothing added around them. A null
            // string appends nothing, so the key is written with an empty value.
            builder.Append(poDBConnector.DBLocation);
            builder.Append(";");

            //set connection parameter - dbname
            builder.Append("dbname=");
            builder.Append(poDBConnector.DBName);
            builder.Append(";");

            //set connection parameter - password
            builder.Append("password=");
            builder.Append(poDBConnector.Password);
            builder.Append(";");
           
            return builder.ToString();
        }

        /// <summary>
        /// Prepare parameters required to make a connection to a MS SQL Server database
        /// </summary>
        /// <param name="poDBConnector">DBConnector object instance</param>
        private string PrepareMSSQLConnectionString(CDBConnector poDBConnector)
        {
            StringBuilder builder = new StringBuilder();

            //set connection parameter - dbtype
            builder.Append("dbtype=mssql;");

            //set connection parameter - dblocation
            builder.Append("dblocation=");
            builder.Append(poDBConnector.DBLocation);
            builder.Append(";");

            //set connection parameter - dbname
            builder.Append("dbname=");
            builder.Append(poDBConnector.DBName);
            builder.Append(";");

            //set connection parameter - port           
            if (String.IsNullOrEmpty(poDBConnector.Port))
            {
                // With no port the string still carries an empty port key, as "port=;protocol=0;".
                // For example, port "1433" with Windows authentication gives
                // "...;port=1433;protocol=1;auth_mode=os;username=;password=;".
                builder.Append("port=;protocol=0;");
            }
            else
            {
                builder.Append("port=");
                builder.Append(poDBConnector.Port);
                builder.Append(";");
                //set the protocol to TCP/IP if port number is specified
                builder.Append("protocol=1;");
            }

            //set connection parameter - auth_mode, username and password
            if (poDBConnector.AuthenticationMode == DBAuthenticationModeEnum.dbWindowsAuthentication)
            {
                // With OS authentication the username and password keys are written empty, and any
                // credentials on the connector are ignored.
                builder.Append("auth_mode=os;username=;password=;");
            }            
            else
            {
                // For example, user "sa" with password "pw" appends
                // "auth_mode=standard;username=sa;password=pw;".
                builder.Append("auth_mode=standard;username=");
                builder.Append(poDBConnector.UserName);
                builder.Append(";password=");
                builder.Append(poDBConnector.Password);
                builder.Append(";");
            }

            return builder.ToString();
        }

        /// <summary>
        /// Prepare parameters required to make a connection to a MySQL database
        /// </summary>
        /// <param name="poDBConnector">DBConnector object instance</param>
        private string PrepareMySQLConnectionString(CDBConnector poDBConnector)
        {
            StringBuilder builder = new StringBuilder();

            //set connection parameter - dbtype
            builder.Append("dbtype=mysql;");

            //set connection parameter - dblocation
            builder.Append("dblocation=");
            builder.Append(poDBConnector.DBLocation);
            builder.Append(";");

            //set connection parameter - dbname
            builder.Append("dbname=");
            builder.Append(poDBConnector.DBName);
            builder.Append(";");

            //set connection parameter - username
            builder.Append("username=");
            builder.Append(poDBConnector.UserName);
            builder.Append(";");

            //set connection parameter - password
            builder.Append("password=");
            builder.Append(poDBConnector.Password);
            builder.Append(";");

            //set connection parameter - port
            builder.Append("port=");
            // The port key is always written. An empty or null port gives "port=;".
            builder.Append(poDBConnector.Port);
            builder.Append(";");

            return builder.ToString();
        }

        #endregion

        #region Connection Manager Methods

        /// <summary>
        /// Returns all the current connections to the currently open master database
        /// </summary>
        /// <returns>Connected users object holding the user details</returns>
        public CConnectedUsers GetConnectedUsers()
        {
            try
            {
                // Returns null instead of throwing when the connection manager raises
                // COMException.
                return this.moConnectionManager.ConnectedUsers;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Disconnects the specified ticket ID from the Master and Document databases
        /// </summary>
        /// <param name="psTicketID">Ticket ID to disconnect</param>
        /// <returns>true implies a successful disconnect, false if failure</returns>
        public bool DisconnectUser(string psTicketID)
        {
            bool bResult = false;

            try
            {
                // The second argument is always passed as an empty string. Returns false when the
                // COM call fails.
                bResult = this.moConnectionManager.DisconnectUser(psTicketID, string.Empty);

                return bResult;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return bResult;
            }
        }

        #endregion

        #region User/Group Management Methods

        #region Group Methods

        /// <summary>
        /// Fetches an array of defined groups from the system
        /// </summary>
        /// <param name="poQuery">Group query object by which to filter</param>
        /// <returns>collection of all groups which match the criteria (or all groups if criteria is not passed)</returns>
        public CGroups GetGroups(CQuery poQuery)
        {
            try
            {
                CGroups oGroups = null;

                // A null query means all groups of the group entity.
                if (poQuery == null)
                {
                    poQuery = this.GenerateQueryObject(this.GetEntitySchemaName(EntityTypeCodeEnum.GroupEntityTypeCode));
                }

                // Returns null after a handled COM error, so callers must check before using
                // Count.
                oGroups = this.moUserMgr.BulkRetriveGroups((dmsHelper.IQuery)poQuery);

                return oGroups;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Fetches a specific group by its ID
        /// </summary>
        /// <param name="piGroupID">Group ID to find</param>
        /// <returns>Processed group object if found, null if not found</returns>
        public CGroup GetGroup(int piGroupID)
        {
            try
            {
                // Returns null when the COM call fails, as well as when the group is not found.
                CGroup oGroup = null;
                oGroup = this.moUserMgr.RetriveGroup(piGroupID);

                return oGroup;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Saves the passed group object in the system
        /// </summary>
        /// <param name="poGroup">Group instance with latest values</param>
        /// <returns>Save code, 1 implies success</returns>
        public int SaveGroup(CGroup poGroup)
        {
            int iResult = 0;

            try
            {
                iResult = this.moUserMgr.SaveGroup(poGroup);

                // Any positive code counts as success. The group cache is refilled before the
                // compact, so it reflects the save even if the compact then raises COMException.
                if (iResult > 0)
                {
                    this.FillGroupList();

                    //saving the group does not trigger a compact, so run it here
                    if (this.moDB != null)
                    {
                        this.moDB.Compact();
                    }
                }

                return iResult;
            }
            catch (COMException oExp)
            {
                // On COM failure the method returns 0, or whatever code SaveGroup had returned
                // before the exception.
                this.HandleSDKError(oExp, this.meErrContext);
                return iResult;
            }
        }

        /// <summary>
        /// Deletes the specified group from the system
        /// </summary>
        /// <param name="piGroupID">Group ID to delete</param>
        /// <returns>true if the deletion was a success, false if the deletion failed</returns>
        public bool DeleteGroup(int piGroupID)
        {
            bool bResult = false;

            try
            {
                // Deletion is done by deactivating the group through a security-principal proxy,
                // with an empty string as the second argument.
                CSecurityObjectProxy oSecProxy = this.CreateSecurityPrincipal(piGroupID, SecurityPrincipalTypeEnum.Group);
                bResult = this.moUserMgr.DeactivateGroup((ISecurityPrincipal)oSecProxy, string.Empty);

                //deactivating the group does not trigger a compact, so run it here
                if (bResult && this.moDB != null)
                {
                    this.moDB.Compact();
                }

                return bResult;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return bResult;
            }
        }

        /// <summary>
        /// Creates a new link between the user and the group selected
        /// </summary>
        /// <param name="piUserID">User ID to add</param>
        /// <param name="piGroupID">Group ID to add to</param>
        /// <returns>true implies success</returns>
        public bool AddUserToGroup(int piUserID, int piGroupID)
        {
            bool bResult = false;

            try
            {
                // Both the user and the group are wrapped as security principals of their own type
                // before linking.
                CSecurityObjectProxy oUserSecProxy = this.CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                CSecurityObjectProxy oGroupSecProxy = this.CreateSecurityPrincipal(piGroupID, SecurityPrincipalTypeEnum.Group);
                
                bResult = this.moUserMgr.AddUserGroupLink((ISecurityPrincipal)oUserSecProxy, (ISecurityPrincipal)oGroupSecProxy);

                //linking does not trigger a compact, so run it here
                if (bResult && this.moDB != null)
                {
                    this.moDB.Compact();
                }

                return bResult;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return bResult;
            }
        }

        /// <summary>
        /// Removes link between User and Group
        /// </summary>
        /// <param name="piUserID">User ID to find</param>
        /// <param name="piGroupID">Group ID to unlink from</param>
        /// <returns>true if the action was successful</returns>
        public bool RemoveUserFromGroup(int piUserID, int piGroupID)
        {
            bool bResult = false;

            try
            {
                CSecurityObjectProxy oUserSecProxy = this.CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                CSecurityObjectProxy oGroupSecProxy = this.CreateSecurityPrincipal(piGroupID, SecurityPrincipalTypeEnum.Group);

                bResult = this.moUserMgr.RemoveUserGroupLink((ISecurityPrincipal)oUserSecProxy, (ISecurityPrincipal)oGroupSecProxy);

                //unlinking does not trigger a compact, so run it here
                if (bResult && this.moDB != null)
                {
                    this.moDB.Compact();
                }

                return bResult;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return bResult;
            }
        }

        #endregion

        #region Special Group Methods

        /// <summary>
        /// Returns collection of special groups from the system that match the criteria passed in.
        /// </summary>
        /// <param name="poQuery">Query object with the criteria in it</param>
        /// <returns>Collection of special groups based on the criteria passed in</returns>
        public CSpecialGroups GetSpecialGroups(CQuery poQuery)
        {
            try
            {
                CSpecialGroups oGroups = null;

                if (poQuery == null)
                {
                    // A null query means all special groups.
                    poQuery = this.GenerateQueryObject(this.moEntitySchemaNameList[(Int32)EntityTypeCodeEnum.SpecialGroupsEntityTypeCode]);
                }

                oGroups = this.moUserMgr.BulkRetriveSpecialGroups((dmsHelper.IQuery)poQuery);

                return oGroups;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Fetches the special group by the ID specified, if it matches
        /// </summary>
        /// <param name="piSpecialGroupID">Special Group ID to find</param>
        /// <returns>Special group object with the required group, null if not found</returns>
        public CSpecialGroup GetSpecialGroup(int piSpecialGroupID)
        {
            try
            {
                CSpecialGroup oSpGroup = null;
                // Returns null when the COM call fails, as well as when no matching special group
                // exists.
                oSpGroup = this.moUserMgr.RetriveSpecialGroup(piSpecialGroupID);

                return oSpGroup;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        #endregion

        #region User Methods

        /// <summary>
        /// Fetches an array of defined users from the system
        /// </summary>
        /// <param name="poQuery">User query object by which to filter the results</param>
        /// <returns>collection of users which match the criteria (or all users if the criteria is not provided)</returns>
        public CUsers GetUsers(CQuery poQuery)
        {
            try
            {
                CUsers oUsers = null;

                if (poQuery == null)
                {
                    // A null query means all users, still limited to normal users by the condition
                    // added below.
                    poQuery = this.GenerateQueryObject(this.moEntitySchemaNameList[(Int32)EntityTypeCodeEnum.UserEntityTypeCode]);
                }

                // The passed query is changed in place. Every call adds one more UserType
                // condition, so reusing the same query object stacks duplicate conditions.
                if (poQuery.Criteria == null)
                {
                    poQuery.Criteria = new ConditionExpression();
                }

                //We need to exclude any vendor users in the count
                Condition oCond = new Condition();
                // Only USER_NORMAL users are returned, whatever criteria the caller supplied.
                oCond.AttributeName = "UserType";
                oCond.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCond.Value = (int)UserTypeEnum.utUser;

                ConditionExpression oCondExp = new ConditionExpression();
                oCondExp.LogicalOperator = LogicalOperatorEnum.dloNotSet;
                oCondExp.Conditions.Add(oCond);

                poQuery.Criteria.ConditionExpressions.Add(oCondExp);

                oUsers = this.moUserMgr.BulkRetriveUsers((dmsHelper.IQuery)poQuery);

                return oUsers;
            }
            catch (COMException oExp)
            {
                // Returns null after a handled COM error. FillUserList reads Count on this result.
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Fetches a specific user by its ID
        /// </summary>
        /// <param name="piUserID">User ID to find</param>
        /// <returns>Processed user object if found, null if not found</returns>
        public CUser GetUser(int piUserID)
        {
            try
            {
                CUser oUser = null;
                // Returns null when the COM call fails, as well as when the user is not found.
                oUser = this.moUserMgr.RetriveUser(piUserID);

                return oUser;
            }
            catch (COMException oExp)
            {
                this.HandleSDKError(oExp, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Saves the passed user object in the system
        /// </summary>
        /// <param name="poUser">User instance with latest values</param>
        /// <returns>Save code, 1 implies success</returns>
        public int SaveUser(CUser poUser)
        {
            int iResult = 0;

            try
            {
                iResult = this.moUserMgr.SaveUser(poUser);

                // Any positive code counts as success. The user cache is refilled, so deactivated
                // users drop out of it, before the compact runs.
                if (iResult > 0)
                {
                    this.FillUserList();

                    //saving the user does not trigger a compact, so run it here
                    if (this.moDB != null)
                    {
                        this.moDB.Compact();
                    }
                }

                return iResult;
            }
            catch (COMException oExp)
            {
                // On COM failure the method returns 0, or whatever code SaveUser had returned
                // before the exception.
                this.HandleSDKError(oExp, this.meErrContext);
                return iResult;
            }
        }

        #endregion

        #endregion
    }
}
