using System;
using System.Collections.Generic;
using idms20;
using System.Runtime.InteropServices;
using dmsHelper;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.SDK
{
    //
    // SDKWrapper Class
    //
    public partial class SDKWrapper : IDisposable
    {
        #region SDK Methods

        #region Security Manager - Restrict

        /// <summary>
        /// Removes all restrictions placed on the specified securable entity or document.
        /// </summary>
        /// <param name="piEntityTypeCode">The entity type code of the object to remove the restrictions from.</param>
        /// <param name="piEntityItemID">The primary key of the object to remove the restrictions from.</param>
        public bool RemoveAllRestrict(int piEntityTypeCode, int piEntityItemID)
        {
            bool bResult = false;

            try
            {
                // GetRestrictAces is expected to return a collection. If it returns null, the
                // Count check throws a NullReferenceException, which the COMException handler
                // below does not catch.
                var restrictAces = GetRestrictAces(piEntityTypeCode, piEntityItemID);
                // With no restrictions found the loop is skipped and the method returns false, the
                // same value as a total failure.
                if (restrictAces.Count > 0)
                {
                    foreach (CEntityAccessAce ace in restrictAces)
                    {
                        // Remove the entity
                        CEntityProxy removeEntityProxy = GetEntityProxy(EntityTypeCodeEnum.etcSecureEntityRestriction, ace.OID);
                        // Each restriction is removed through a proxy built from the ACE's own OID
                        // as a restriction entity, not from the document's type code and ID, so
                        // the call targets one ACE at a time.
                        if (moSecurityMgr.RemoveRestriction(moDB, (IEntity)removeEntityProxy))
                        {
                            // The result becomes true once any single removal succeeds and never
                            // goes back to false, so true means at least one restriction was
                            // removed, not that all were.
                            bResult = true;
                        }
                    }
                }

                return bResult;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                // On a COM failure the value returned is whatever bResult held when the error was
                // raised, so removals that already succeeded can still report true.
                return bResult;
            }
        }

        #endregion

        #region Security Manager - Assign

        /// <summary>
        /// Assigns an individual document/securable object to a security principal.
        /// </summary>
        /// <param name="piEntityTypeCode">The entity type code of the document/securable object to assign.</param>
        /// <param name="piEntityItemID">The primary key of the document/securable object to assign.</param>
        /// <param name="piPrincipalID">The primary key of the security principal to assign the document to.</param>
        /// <param name="pePrincipalType">The type of the security principal. Must be either a user, a group, or a role.</param>
        /// <returns>True if the process succeeded</returns>
        public bool Assign(int piEntityTypeCode, int piEntityItemID, int piPrincipalID, SecurityPrincipalTypeEnum pePrincipalType)
        {
            bool bResult = false;

            try
            {
                CEntityProxy entityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);
                CSecurityObjectProxy securityPrincipal = CreateSecurityPrincipal(piPrincipalID, pePrincipalType);

                bResult = moSecurityMgr.Assign(moDB, (IEntity)entityProxy, (ISecurityPrincipal)securityPrincipal);
                return bResult;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return bResult;
            }
        }

        #endregion

        #region Security Manager - Share

        /// <summary>  
        ///  
        /// Assigns an individual document/securable object to a security principal
        /// in the form of a share ACE.
        ///  
        /// </summary>
        /// <param name="piEntityTypeCode">The dmsHelper.EntityTypeCodeEnum of the Entity Type being shared. Example: etcDocument.</param>
        /// <param name="piEntityItemID">The primary key for the instance entity being shared. Example: 4945</param>
        /// <param name="piPrincipalID">The primary key for the principal to share with. Example: 4</param> 
        /// <param name="pePrincipalType">The DMS SDK Security Principal Type Enum of the principal to share with. Example: sptGroup</param>
        /// <returns>The primary key of the new Access ACE on success, 0 on failure.</returns>
        public int Share(int piEntityTypeCode, int piEntityItemID, int piPrincipalID, SecurityPrincipalTypeEnum pePrincipalType, PermissionEnum pePermissionEnum)
        {
            int iResult = 0;

            try
            {
                CEntityProxy entityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);
                CSecurityObjectProxy securityPrincipal = CreateSecurityPrincipal(piPrincipalID, pePrincipalType);
                // The share ACE joins the entity, the principal and the requested permission, with
                // its type fixed to a security object share.
                CEntityAccessAce entityAccessAce = CreateCEntityAccessAce(AceTypeEnum.atShare, (IEntity)entityProxy, (ISecurityPrincipal)securityPrincipal, pePermissionEnum);

                // Share returns the key of the new ACE. iResult stays 0 when a COM error occurs,
                // which callers read as failure.
                iResult = moSecurityMgr.Share(moDB, entityAccessAce);
                return iResult;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return iResult;
            }
        }

        /// <summary>
        /// Removes an share ACE from a security object and a principal.
        /// </summary>
        /// <param name="poEntityAccessAce">The ACE to remove.</param>
        /// <returns>True if the process succeeded</returns>
        public bool RemoveShare(CEntityAccessAce poEntityAccessAce)
        {
            bool bResult = false;
            
            try
            {
                bResult = moSecurityMgr.RemoveShare(moDB, (IEntity)poEntityAccessAce);

                return bResult;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return bResult;
            }
        }        

        /// <summary>
        /// Returns a collection of Share ACEs attached to the document or securable entity.
        /// </summary>
        public CEntityAccessAces GetShareAces(int piEntityTypeCode, int piEntityItemID)
        {
            try
            {
                CEntityAccessAces aces = null;

                CEntityProxy entityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);

                // Retrieve all Share ACEs.
                aces = moSecurityMgr.BulkRetriveShareAce(moDB, (IEntity)entityProxy);

                return aces;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Removes all shares from this securable entity or document.
        /// </summary>
        /// <param name="piEntityTypeCode">The entity type code of the document/securable object.</param>
        /// <param name="piEntityItemID">The primary key of the document/securable object.</param>
        public bool RemoveAllShare(int piEntityTypeCode, int piEntityItemID)
        {
            bool bResult = false;

            try
            {
                // GetShareAces catches its own COMException and returns null, so when the lookup
                // fails the Count check throws a NullReferenceException, which this handler does
                // not catch.
                var shareAces = GetShareAces(piEntityTypeCode, piEntityItemID);
                if (shareAces.Count > 0)
                {
                    foreach (CEntityAccessAce ace in shareAces)
                    {
                        // Remove the entity
                        CEntityProxy removeEntityProxy = GetEntityProxy(EntityTypeCodeEnum.etcSecureEntityRestriction, ace.OID);
                        if (moSecurityMgr.RemoveShare(moDB, (IEntity)removeEntityProxy))
                        {
                            // True means at least one share was removed. Later failures do not
                            // reset it, and a set with no shares returns false.
                            bResult = true;
                        }
                    }
                }

                return bResult;
            }
            catch (COMException ex)
            {
                // After a COM error mid-loop, the return can still be true when earlier shares
                // were removed.
                HandleSDKError(ex, meErrContext);
                return bResult;
            }
        }

        #endregion        

        #region Security Manager - Privileges

        /// <summary>
        /// Gives the coreEntity privileges supported by the security manager.
        /// </summary>
        /// <param name="piSecureEntityID">Entity ID.</param>
        public CPrivileges GetCoreEntityPrivilegesList(int piSecureEntityID)
        {
            CPrivileges oRetList = null;

            try
            {
                // The integer is cast straight to CoreEntityTypeCodeEnum without a range check, so
                // the value passed must be a defined core entity type code.
                oRetList = moSecurityMgr.CoreEntityPrivileges((CoreEntityTypeCodeEnum)piSecureEntityID);
                return oRetList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gives the custom entity privileges supported by the security manager.
        /// </summary>
        /// <param name="piSecureEntityTypeCode">Entity type code.</param>
        public CPrivileges GetCustomEntityPrivilegesList(int piSecureEntityTypeCode, string psDBGUID)
        {
            CPrivileges oRetList = null;

            try
            {
                oRetList = moSecurityMgr.SecureEntityPrivileges(psDBGUID, piSecureEntityTypeCode);
                return oRetList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gives the system level privileges
        /// </summary>
        public CPrivileges GetSystemPrivileges()
        {
            // This method has no COMException handler, so SDK errors reach the caller instead of
            // going through HandleSDKError.
            return moSecurityMgr.SystemPrivileges();
        }

        /// <summary>
        /// Indicates whether or not the currently logged on user has the specified privilege available to them.
        /// </summary>
        /// <param name="pePrivilegeGroup">The privilege group to check for availability.</param>
        public bool IsPrivilegeAvaliable(PrivilegeGroupEnum pePrivilegeGroup)
        {
            // The privilege counts as available at any access level other than plNone. This call
            // is not wrapped in a handler, so a missing privilege group surfaces as an exception.
            return (moSessionContext.WhoAmI.SystemPrivileges.GetPrivilegeByGroup((int)pePrivilegeGroup).AccessLevel != PrivilegeLevelEnum.plNone);
        }
        #endregion


        #region Hidden for beta
        /// <summary>
        /// Gets the collection of core secure entities.
        /// </summary>
        public CSecureEntities GetSecureCoreEntities()
        {
            return moSecurityMgr.SecureCoreEntities();
        }

        /// <summary>
        /// Gets the collection of Custom secure entities.
        /// </summary>
        public CSecureEntities GetSecureCustomEntities()
        {
            // An empty database GUID is passed here, while GetCustomEntityPrivilegesList takes the
            // GUID from its caller.
            return moSecurityMgr.SecureCustomEntities(string.Empty);
        }
        #endregion

        /// <summary>
        /// Gets a secure entity by its typecode.
        /// </summary>
        /// <param name="piEntityTypeCode">The entity type code.</param>
        public CSecureEntity GetSecureEntityByTypeCode(int piEntityTypeCode)
        {
            try
            {
                CSecureEntity retVal = null;

                // The lookup is scoped to the GUID of the current database connection, so the same
                // type code can resolve differently under another moDB.
                retVal = moSecurityMgr.RetriveSecureEntityByTypecode(moDB.DBConnector.DBGUID,
                                                                     piEntityTypeCode);

                return retVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }        

        /// <summary>
        /// Runs a cache query against the given database. The cache manager is shared, so its DB is
        /// switched on every call and stays pointed at poDB afterwards.
        /// </summary>
        private CCacheItems ExecuteCacheQuery(IDB poDB, ConditionExpression poConditionExpression)
        {
            CQuery oQuery;
            CCacheItems oCacheItems;

            oQuery = new CQuery();

            // The entity schema name is looked up by the cache entity's type code, so
            // moEntitySchemaNameList must hold an entry at that index.
            oQuery.EntityName = moEntitySchemaNameList[Convert.ToInt32(EntityTypeCodeEnum.etcCache)];
            // A MaxRows of -1 is passed so that all matching cache rows are returned.
            oQuery.MaxRows = -1;
            oQuery.Criteria = poConditionExpression;

            //db context is needed for caching.
            moCacheManager.DB = poDB;

            oCacheItems = moCacheManager.BulkRetrive((IQuery)oQuery);

            return oCacheItems;
        }

        /// <summary>
        /// Execute a query to get a list of Cache objects of the system database of the specified type.
        /// </summary>
        /// <param name="psItemType">The ItemType of the cache values to execute the query against.</param>
        public CCacheItems GetSystemCacheItems(string psItemType)
        {
            try
            {
                CCacheItems oCacheItems = null;
                ConditionExpression oQuery = new ConditionExpression();
                Condition oCondition = null;

                oCondition = new Condition();
                oCondition.AttributeName = "ItemType";
                oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = psItemType;
                oQuery.Conditions.Add(oCondition);

                // Only the ItemType filter is applied, so every cache row of that type in the
                // master database comes back.
                oCacheItems = ExecuteCacheQuery(moSessionContext.MasterDB, oQuery);

                return oCacheItems;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Execute a query to get a list of Cache objects of the system database for the specified ItemID and ItemType
        /// </summary>
        /// <param name="psItemType">The ItemType of the cache values to execute the query against.</param>
        public CCacheItems GetSystemCacheItems(string psItemType, string psItemID)
        {
            try
            {
                CCacheItems oCacheItems = null;
                ConditionExpression oQuery = new ConditionExpression();
                Condition oCondition = null;
                oCondition = new Condition();
                oCondition.AttributeName = "ItemType";
                oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = psItemType;
                oQuery.Conditions.Add(oCondition);
                oCondition = new Condition();
                oCondition.AttributeName = "ItemID";
                oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = psItemID;
                oQuery.Conditions.Add(oCondition);


                // ItemType and ItemID are both added to one condition expression, so a row has to
                // match on both.
                oCacheItems = ExecuteCacheQuery(moSessionContext.MasterDB, oQuery);

                return oCacheItems;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Execute a query to get a list of Cache objects of the db database that match the specified parameters.
        /// </summary>
        /// <param name="psItemType">The ItemType of the cache values to execute the query against.</param>
        public CCacheItems GetDBCacheItems(string psItemType, string psItemKey)
        {
            try
            {
                CCacheItems oCacheItems = null;
                ConditionExpression oQuery = new ConditionExpression();
                Condition oCondition = null;

                // An empty or null argument leaves out its filter. When both are empty, the query
                // has no conditions and reads the whole cache of the current database.
                if (!String.IsNullOrEmpty(psItemType))
                {
                    oCondition = new Condition();
                    oCondition.AttributeName = "ItemType";
                    oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                    oCondition.Value = psItemType;
                    oQuery.Conditions.Add(oCondition);
                }
                if (!String.IsNullOrEmpty(psItemKey))
                {
                    oCondition = new Condition();
                    oCondition.AttributeName = "ItemKey";
                    oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                    oCondition.Value = psItemKey;
                    oQuery.Conditions.Add(oCondition);
                }
                oCacheItems = ExecuteCacheQuery(moDB, oQuery);

                return oCacheItems;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Helper function to get a single cache item using its database context and cache id.
        /// </summary>
        /// <param name="poDB">The database to use.</param>
        /// <param name="piCacheID">The cache ID.</param>
        private CCacheItem GetCacheItem(IDB poDB, int piCacheID)
        {
            try
            {
                CCacheItem oCacheItem = null;

                // The shared cache manager is pointed at poDB first, since Retrive reads from
                // whatever database it was last given.
                moCacheManager.DB = poDB;

                oCacheItem = moCacheManager.Retrive(piCacheID);

                return oCacheItem;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Helper function to get a single cache item using its database context and its three key properties.
        /// </summary>
        /// <param name="poDB">The database to use.</param>
        /// <param name="psKey">The cache ItemKey.</param>
        /// <param name="psItemID">The cache ItemID.</param>
        /// <param name="psItemType">The cache ItemType.</param>
        private CCacheItem GetCacheItem(IDB poDB, string psKey, string psItemID, string psItemType)
        {
            try
            {
                CCacheItem oCacheItem = null;

                ConditionExpression oQuery = new ConditionExpression();
                Condition oCondition = null;

                oCondition = new Condition();
                oCondition.AttributeName = "ItemKey";
                oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = psKey;
                oQuery.Conditions.Add(oCondition);

                oCondition = new Condition();
                oCondition.AttributeName = "ItemID";
                oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = psItemID;
                oQuery.Conditions.Add(oCondition);

                oCondition = new Condition();
                oCondition.AttributeName = "ItemType";
                oCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = psItemType;
                oQuery.Conditions.Add(oCondition);

                // ExecuteCacheQuery sets the same DB again, so this assignment is redundant but
                // harmless.
                moCacheManager.DB = poDB;
                CCacheItems oCacheItems = ExecuteCacheQuery(poDB, oQuery);

                // When several rows match all three keys, only the first one returned is used.
                if (oCacheItems.Count > 0)
                {
                    // Item is indexed from zero here.
                    oCacheItem = oCacheItems.Item(0);
                }

                return oCacheItem;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gets a single cache value of the system database using the cache entity ID.
        /// </summary>
        /// <param name="piCacheID">The ID of the cache value retrieve.</param>
        /// <returns>An empty string if there is no cache entry with that ID.</returns>
        public String GetSystemCacheValue(int piCacheID)
        {
            string retVal = String.Empty;
            try
            {
                // The DB has to be set right before Retrive, because other methods leave the
                // shared cache manager pointing at moDB.
                moCacheManager.DB = moSessionContext.MasterDB;

                CCacheItem oCacheItem = moCacheManager.Retrive(piCacheID);

                if (oCacheItem != null)
                {
                    retVal = oCacheItem.ItemValue;
                }

                return retVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return retVal;
            }
        }

        /// <summary>
        /// Gets a single cache item of the system database using its key properties.
        /// </summary>
        /// <param name="psKey">The cache ItemKey.</param>
        /// <param name="psItemID">The cache ItemID.</param>
        /// <param name="psItemType">The cache ItemType.</param>
        public CCacheItem GetSystemCacheItem(string psKey, string psItemID, string psItemType)
        {
            try
            {
                CCacheItem oCacheItem = null;

                oCacheItem = GetCacheItem(moSessionContext.MasterDB, psKey, psItemID, psItemType);

                return oCacheItem;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gets a single cache value of system database using the cache key entries.
        /// </summary>
        /// <param name="psKey">The cache ItemKey.</param>
        /// <param name="psItemID">The cache ItemID.</param>
        /// <param name="psItemType">The cache ItemType.</param>
        /// <returns>An empty string if there is no cache entry with that value.</returns>
        public String GetSystemCacheValue(string psKey, string psItemID, string psItemType)
        {
            string retVal = String.Empty;
            try
            {

                CCacheItem oCacheItem = GetCacheItem(moSessionContext.MasterDB, psKey, psItemID, psItemType);

                if (oCacheItem != null)
                {
                    retVal = oCacheItem.ItemValue;
                }

                return retVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return retVal;
            }
        }

        /// <summary>
        /// Sets the value of the system cache where CacheID matches piCacheID.
        /// </summary>
        /// <param name="piCacheID">The ID of the cache item to set.</param>
        /// <param name="psValue">The cache ItemValue.</param>        
        public int SetSystemCacheValue(int piCacheID, string psValue)
        {
            int iRetVal = 0;
            try
            {
                // An ID that matches no cache item writes nothing and returns 0. Unlike the
                // key-based overload, this one never creates a row.
                CCacheItem oCacheItem = GetCacheItem(moSessionContext.MasterDB, piCacheID);
                if (oCacheItem != null)
                {
                    oCacheItem.ItemValue = psValue;

                    // GetCacheItem already set the master DB, but it is set again right before
                    // Save so the write cannot go to another database.
                    moCacheManager.DB = moSessionContext.MasterDB;

                    iRetVal = moCacheManager.Save(oCacheItem);
                }

                return iRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return iRetVal;
            }
        }


        /// <summary>
        /// Sets the value of the system cache where the system document contains the cache ItemKey, ItemID and ItemType.
        /// </summary>
        /// <param name="psKey">The cache ItemKey.</param>
        /// <param name="psItemID">The cache ItemID.</param>
        /// <param name="psItemType">The cache ItemType.</param>        
        public int SetSystemCacheValue(string psKey, string psItemID, string psItemType, string psValue)
        {
            int iRetVal = 0;
            try
            {
                CCacheItem oCacheItem = null;

                oCacheItem = GetCacheItem(moSessionContext.MasterDB, psKey, psItemID, psItemType);

                // When no row matches the three keys, a new item is built, so this call either
                // inserts or updates.
                if (oCacheItem == null)
                {
                    oCacheItem = new CCacheItem();

                    oCacheItem.ItemKey = psKey;
                    oCacheItem.ItemID = psItemID;
                    oCacheItem.ItemType = psItemType;
                }


                oCacheItem.ItemValue = psValue;

                // The cache manager is pointed back at the master database right before Save,
                // since the lookup may have left it elsewhere.
                moCacheManager.DB = moSessionContext.MasterDB;

                iRetVal = moCacheManager.Save(oCacheItem);

                return iRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return iRetVal;
            }
        }

        /// <summary>
        /// Gets a single cache item of db database using its key properties.
        /// </summary>
        /// <param name="psKey">The cache ItemKey.</param>
        /// <param name="psItemID">The cache ItemID.</param>
        /// <param name="psItemType">The cache ItemType.</param>
        public CCacheItem GetDBCacheItem(string psKey, string psItemID, string psItemType)
        {
            try
            {
                CCacheItem oCacheItem = GetCacheItem(moDB, psKey, psItemID, psItemType);

                return oCacheItem;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Gets a single cache value of the db database using the cache entity ID.
        /// </summary>
        /// <param name="piCacheID">The ID of the cache value retrieve.</param>
        /// <returns>An empty string if there is no cache entry with that ID.</returns>
        public String GetDBCacheValue(int piCacheID)
        {
            string retVal = String.Empty;
            try
            {
                moCacheManager.DB = moDB;

                CCacheItem oCacheItem = moCacheManager.Retrive(piCacheID);

                if (oCacheItem != null)
                {
                    retVal = oCacheItem.ItemValue;
                }

                return retVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return retVal;
            }
        }

        /// <summary>
        /// Gets a single cache value of db database using the cache key entries.
        /// </summary>
        /// <param name="psKey">The cache ItemKey.</param>
        /// <param name="psItemID">The cache ItemID.</param>
        /// <param name="psItemType">The cache ItemType.</param>
        /// <returns>An empty string if there is no cache entry with that value.</returns>
        public String GetDBCacheValue(string psKey, string psItemID, string psItemType)
        {
            string retVal = String.Empty;
            try
            {

                CCacheItem oCacheItem = GetCacheItem(moDB, psKey, psItemID, psItemType);

                if (oCacheItem != null)
                {
                    retVal = oCacheItem.ItemValue;
                }

                return retVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return retVal;
            }
        }

        /// <summary>
        /// Sets the value of the db cache where piCacheID matches the cache entity ID.
        /// </summary>
        /// <param name="piCacheID">The ID of the cache value to update.</param>
        /// <param name="psValue">The cache ItemValue.</param>
        public int SetDBCacheValue(int piCacheID, string psValue)
        {
            int iRetVal = 0;
            try
            {
                // Same as the system version: a missing ID writes nothing and returns 0.
                CCacheItem oCacheItem = GetCacheItem(moDB, piCacheID);
                if (oCacheItem != null)
                {
                    oCacheItem.ItemValue = psValue;

                    moCacheManager.DB = moDB;

                    iRetVal = moCacheManager.Save(oCacheItem);
                }

                return iRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return iRetVal;
            }
        }

        /// <summary>
        /// Sets the value of the db cache using the key values.
        /// </summary>
        /// <param name="psKey">The cache ItemKey.</param>
        /// <param name="psItemID">The cache ItemID.</param>
        /// <param name="psItemType">The cache ItemType.</param>
        public int SetDBCacheValue(string psKey, string psItemID, string psItemType, string psValue)
        {
            int iRetVal = 0;
            try
            {
                CCacheItem oCacheItem = null;

                oCacheItem = GetCacheItem(moDB, psKey, psItemID, psItemType);

                // Insert-or-update on the current database, keyed on ItemKey, ItemID and ItemType.
                if (oCacheItem == null)
                {
                    oCacheItem = new CCacheItem();

                    oCacheItem.ItemKey = psKey;
                    oCacheItem.ItemID = psItemID;
                    oCacheItem.ItemType = psItemType;
                }


                oCacheItem.ItemValue = psValue;

                moCacheManager.DB = moDB;

                iRetVal = moCacheManager.Save(oCacheItem);

                return iRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return iRetVal;
            }
        }

        /// <summary>
        /// Helper function to Delete a cache item from the system database using its database context and its ID.
        /// </summary>
        /// <param name="piCacheID">The cache ID.</param>
        public bool DeleteSystemDBCacheValue(int piCacheID)
        {            
            bool bRetVal = false;
            try
            {
                // The master DB is set before the proxy is built and Delete is called, so the
                // delete is aimed at the system cache rather than the per-database one.
                moCacheManager.DB = moSessionContext.MasterDB;

                //get an entityProxy to delete.
                CEntityProxy entityProxy = GetEntityProxy(EntityTypeCodeEnum.etcCache, piCacheID);
                
                bRetVal = moCacheManager.Delete((IEntity)entityProxy);

                return bRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return bRetVal;
            }
        }

        /// <summary>
        /// Helper function to Delete a cache item from the db database using its database context and its ID.
        /// </summary>
        /// <param name="piCacheID">The cache ID.</param>
        public bool DeleteDBCacheValue(int piCacheID)
        {
            bool bRetVal = false;
            try
            {
                // The target is the per-database cache. The cache ID is only unique within one
                // database, so setting DB here selects which row is deleted.
                moCacheManager.DB = moDB;

                CEntityProxy entityProxy = GetEntityProxy(EntityTypeCodeEnum.etcCache, piCacheID);

                bRetVal = moCacheManager.Delete((IEntity)entityProxy);
                return bRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return bRetVal;
            }
        }

        #region DMS Data Encryption

        /// <summary>
        /// Gets a list of encryption settings.
        /// </summary>
        /// <param name="poQuery">The query object. If null is passed in then all encryption settings will be retrieved.</param>
        /// <returns>List of encryption settings.</returns>
        public CEncryptionList GetEncryptionSettings(CQuery poQuery)
        {
            CEncryptionManager oCEncMgr = null;

            try
            {
                // A new encryption manager is created on each call and bound to the current
                // database, not the master database.
                oCEncMgr = new CEncryptionManager();
                oCEncMgr.DB = moDB;

                // With a null query, a query for the encryption setting entity is generated
                // without conditions, so all settings are retrieved.
                if (poQuery == null)
                    poQuery = GenerateQueryObject(moEntitySchemaNameList[(int)EntityTypeCodeEnum.etcEncryptionSetting]);

                CEncryptionList oCEncryptionList = null;

                oCEncryptionList = oCEncMgr.BulkRetriveEncryptionDetails((IQuery)poQuery);

                return oCEncryptionList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
            finally
            {
                // Setting the local to null only drops the reference and does not release the COM
                // object itself.
                oCEncMgr = null;
            }
        }

        /// <summary>
        /// Gets an encryption setting based on the ID
        /// </summary>
        /// <param name="piEncryptionSettingID">The entity ID of the encryption setting to retrieve.</param>
        /// <returns>The encryption setting.</returns>
        public CEncryption GetEncryptionSetting(int piEncryptionSettingID)
        {
            CEncryptionManager oEncMgr = null;
            try
            {
                oEncMgr = new CEncryptionManager();
                oEncMgr.DB = moDB;

                CEncryption oEncryption = null;

                oEncryption = oEncMgr.RetriveEncryptionDetails(piEncryptionSettingID);

                return oEncryption;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
            finally
            {
                oEncMgr = null;
            }
        }

        /// <summary>
        /// Saves the encryption settings. 
        /// </summary>
        /// <param name="poEncryption">The encryption setting object.</param>
        /// <param name="pbUseDefaultKeyPhrase">Indicates wether or not to use the default key phrase.</param>
        /// <param name="psCustomKeyPhrase">If using a custom key phrase this will be the key phrase. Otherwise pass in empty string.</param>
        /// <returns>Return value indicates a sucessfully saved encryption setting.</returns>
        public int SaveEncryptionSetting(CEncryption poEncryption, bool pbUseDefaultKeyPhrase, string psCustomKeyPhrase)
        {
            int iRet = 0;
            // The key phrase is written onto the caller's object before saving, so poEncryption
            // keeps that phrase even when the save fails.
            if (pbUseDefaultKeyPhrase == true)
            {
                poEncryption.EncryptionKeyPhrase = DEFAULT_ENCRYPTION_KEY_PHRASE;
            }
            else
            {
                // Whatever is passed is stored as is, including an empty string or null, so
                // callers that pass false must supply a phrase.
                poEncryption.EncryptionKeyPhrase = psCustomKeyPhrase;
            }
            iRet = SaveEncryptionSetting(poEncryption);
            return iRet;
        }

        /// <summary>
        /// Saves the encryption settings. Doesn't require key phrase.
        /// </summary>
        /// <param name="poEncryption">The object containing the settings.</param>
        /// <returns></returns>
        public int SaveEncryptionSetting(CEncryption poEncryption)
        {
            int iRet = 0;
            CEncryptionManager oCEncMgr = null;
            try
            {
                oCEncMgr = new CEncryptionManager();
                oCEncMgr.DB = moDB;
                // The overload without a key phrase saves whatever phrase the object already
                // holds.
                iRet = oCEncMgr.SaveEncryption(poEncryption);

                return iRet;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return iRet;
            }
            finally
            {
                oCEncMgr = null;
            }
        }

        /// <summary>
        /// Deletes the encryption setting.
        /// </summary>
        /// <param name="piEncryptionID">The ID of the encryption settings to delete.</param>
        /// <returns>An indicator of whether or not the deletion was a success.</returns>
        public bool DeleteEncryptionSetting(int piEncryptionID)
        {
            bool bRet = false;
            CEncryptionManager oEncMgr = null;

            try
            {
                CEntityProxy oEntityProxy = GetEntityProxy((int)EntityTypeCodeEnum.etcEncryptionSetting, piEncryptionID);

                oEncMgr = new CEncryptionManager();
                oEncMgr.DB = moDB;
                bRet = oEncMgr.DeleteEncryption((IEntity)oEntityProxy);

                return bRet;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                // Unlike the other methods, this one returns a literal false on error instead of
                // the tracked value, although the result is the same.
                return false;
            }
            finally
            {
                oEncMgr = null;
            }
        }

        #endregion

        #region Template Manager Methods

        /// <summary>
        /// Returns a CFileTemplates collection from the template manager.
        /// </summary>
        /// <param name="poQuery">If null then it retrieves all templates.</param>
        public CFileTemplates GetFileTemplates(CQuery poQuery)
        {
            CTemplateManager oTemplateMgr;
            try
            {
                CFileTemplates retVal = null;
                oTemplateMgr = new CTemplateManager();
                // With a null query, all file templates are retrieved. Templates are read from the
                // master database, unlike encryption settings, which are read from the current
                // database.
                if (poQuery == null)
                    poQuery = GenerateQueryObject(moEntitySchemaNameList[(int)EntityTypeCodeEnum.etcFileTemplate]);

                retVal = oTemplateMgr.BulkRetriveFileTemplate(moSessionContext.MasterDB, (IQuery)poQuery);

                return retVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
            finally
            {
                oTemplateMgr = null;
            }
        }

        /// <summary>
        /// Gets a CFileTemplate object from the template manager.
        /// </summary>
        /// <param name="piFileTemplateID">The file template ID to retrieve.</param>
        /// <returns>Null or a CFilteTemplate object.</returns>
        public CFileTemplate GetFileTemplate(int piFileTemplateID)
        {
            CTemplateManager oTemplateMgr;
            try
            {
                CFileTemplate retVal = null;
                oTemplateMgr = new CTemplateManager();

                retVal = oTemplateMgr.RetriveFileTemplate(moSessionContext.MasterDB, piFileTemplateID);

                return retVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
            finally
            {
                oTemplateMgr = null;
            }
        }

        /// <summary>
        /// Saves a file template to the masterDB.
        /// </summary>
        /// <param name="poFileTemplate">The file template to save.</param>
        /// <returns>Zero if everything was successful otherwise it returns CDMSError values.</returns>
        public int SaveFileTemplate(CFileTemplate poFileTemplate)
        {
            int iRetVal = 0;
            CTemplateManager oTemplateMgr;
            try
            {
                oTemplateMgr = new CTemplateManager();


                // The method's own summary says zero means success, whereas the cache Save calls
                // in this class treat a nonzero return as the result. 0 is also returned after a
                // COM error, so on that path the return does not separate success from failure.
                iRetVal = oTemplateMgr.SaveFileTemplate(moSessionContext.MasterDB, poFileTemplate);

                return iRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return iRetVal;
            }
            finally
            {
                oTemplateMgr = null;
            }
        }

        /// <summary>
        /// Deletes a file template from the masterDB.
        /// </summary>
        /// <param name="piFileTemplateID">The file template ID to delete.</param>
        public bool DeleteFileTemplate(int piFileTemplateID)
        {
            bool bRetVal = false;
            CTemplateManager oTemplateMgr;
            try
            {
                oTemplateMgr = new CTemplateManager();

                // The proxy carries the file template entity type code along with the ID, and the
                // delete always runs against the master database.
                CEntityProxy entityProxy = GetEntityProxy(EntityTypeCodeEnum.etcFileTemplate, piFileTemplateID);

                bRetVal = oTemplateMgr.DeleteFileTemplate(moSessionContext.MasterDB, (IEntity)entityProxy);

                return bRetVal;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return bRetVal;
            }
            finally
            {
                oTemplateMgr = null;
            }
        }

        #endregion

        #endregion

        #region SDK Constants

        #region Virtual Folder Errors

        /// <summary>
        /// Virtual folder error codes fall in the 15000 range: 15001 to 15006 for creation and
        /// 15100 to 15102 for linking.
        /// </summary>
        internal sealed class VirtualFolderErrors // Folder Error
        {
            #region Folder Creating Errors

            public const int ERR_FOLDERNAME_NOTSET = 15001;
            public const int ERR_INVALID_CHAR_IN_FOLDERNAME = 15002;
            public const int ERR_DUPLICATE_CHILD_FOLDERNAME = 15003;
            public const int ERR_DUPLICATE_ROOT_FOLDERNAME = 15004;
            public const int ERR_FOLDER_DELETED = 15005;
            public const int ERR_INVALID_FOLDER_REPARINTING = 15006;

            #endregion

            #region Folder Linking Errors

            public const int ERR_FOLDER_DOES_NOT_EXIST = 15100;
            public const int ERR_DOCUMENT_DOES_NOT_EXIST = 15101;
            public const int ERR_FOLDER_ALREADY_LINKED_TO_THE_DOCUMENT = 15102;

            #endregion
        }
        #endregion        

        #endregion

        #region Security DAL

        #region Security Manager Maint Errors

        #region Tag Errors

        /// <summary>
        /// Tag error codes are 15901 and 15902.
        /// </summary>
        internal sealed class TagErrors // Tag Error
        {
            public const int ERR_TAGNAME_NOT_SET = 15901;
            public const int ERR_DUPLICATE_TAGNAME = 15902;
        }

        #endregion

        #region Role Errors

        /// <summary>
        /// Role error codes are 16001 and 16002.
        /// </summary>
        internal sealed class RoleErrors // Role Error
        {
            public const int ERR_ROLENAME_NOT_PROVIDED = 16001;
            public const int ERR_DUPLICATE_ROLE = 16002;
        }

        #endregion

        #endregion

        #region User Manager Errors

        #region User Errors

        /// <summary>
        /// User error codes fall between 13901 and 13908. 13902 and 13904 are not defined here.
        /// </summary>
        internal sealed class UserErrors // User Error
        {
            public const int ERR_DUPLICATE_USER_NAME = 13901;
            public const int ERR_GROUP_DELETED = 13903;
            public const int ERR_USERNAME_NOTSET = 13905;
            public const int ERR_USER_EMAILADDR_NOTSET = 13906;
            public const int ERR_USER_ACCESSTYPE_NOTSET = 13907;
            public const int ERR_PRIMARYGROUP_NOTSET = 13908;
        }

        #endregion

        #region Group Errors

        internal sealed class GroupErrors // Group Error
        {
            public const int ERR_GROUPNAME_NOTSET = 14201;
            public const int ERR_DUPLICATE_GROUP_NAME = 14202;
        }

        #endregion

        #region User Manager Errors

        /// <summary>
        /// User manager error codes run from 13803 to 13822. 13805 to 13809 are not defined here.
        /// </summary>
        internal sealed class UserManagerErrors // User Manager Error
        {
            public const int ERR_CANNOT_DELETE_SYS_USER = 13803;
            public const int ERR_CANNOT_DELETE_SYS_GROUP = 13804;

            public const int ERR_PRIMARY_GROUP_CANNOT_BE_DELETED = 13810;
            public const int ERR_CANNOT_DELETE_SYS_ROLE = 13811;
            public const int ERR_USER_DOES_NOT_EXIST = 13812;
            public const int ERR_GROUP_DOES_NOT_EXIST = 13813;
            public const int ERR_USER_ALREADY_MEMBER_OF_THE_GROUP = 13814;
            public const int ERR_ROLE_DOES_NOT_EXIST = 13815;
            public const int ERR_USER_ALREADY_PERFORMS_THE_ROLE = 13816;
            public const int ERR_CANNOT_REMOVE_A_PRIMARY_GROUP_LINK = 13817;
            public const int ERR_USER_ACCOUNT_DOES_NOT_EXIST = 13818;

            public const int ERR_DELETE_SPECIALGROUP = 13819;  //Failed to delete special group - Group does not exist or group is referenced by other rules or nodes, or is runtime group
            public const int ERR_INSERT_SPECIALGROUP = 13820;  //Failed to add special group
            public const int ERR_SPECIALGROUP_NAME_NOT_PROVIDED = 13821;  //Special group name cannot be empty
            public const int ERR_DUPLICATE_SPECIALGROUP = 13822;  //Duplicate special group
        }

        #endregion

        #region Security Manager Errors

        /// <summary>
        /// Security manager error codes run from 16501 to 16517 without gaps.
        /// </summary>
        internal sealed class SecurityManagerErrors // Security Manager Error
        {
            public const int ERR_ENTITY_DOES_NOT_EXIST_OR_ACCESS_DENIED_SETLABEL = 16501;
            public const int ERR_CANNOT_APPLY_SECURITYLABEL_ENTITY_UNSECURE = 16502;
            public const int ERR_ENTITY_DOES_NOT_EXIST_OR_ACCESS_DENIED_ASSIGN = 16503;
            public const int ERR_ACE_DOES_NOT_EXIST_OR_ACCESS_DENIED_DELETESHARE = 16504;
            public const int ERR_ACE_DOES_NOT_EXIST_OR_ACCESS_DENIED_DELETERESTRICTACE = 16505;
            public const int ERR_ACCESS_DENIED_SHARE_RECORD = 16506;
            public const int ERR_CANNOT_SHARE_UNSECURE_ENTITY = 16507;
            public const int ERR_PRINCIPAL_SHARE_ENTITY = 16508;
            public const int ERR_PRINCIPAL_RESTRICT_ENTITY = 16509;
            public const int ERR_ACCESS_DENIED_RESTRICT_RECORD = 16510;
            public const int ERR_CANNOT_RESTRICT_UNSECURE_ENTITY = 16511;
            public const int ERR_ACETYPE_NOTSET = 16512;
            public const int ERR_CANNOT_REMOVE_SECURITYLABEL_ENTITY_UNSECURE = 16513;
            public const int ERR_CANNOT_ASSIGN_ENTITY_UNSECURE = 16514;
            public const int ERR_CANNOT_REMOVE_RESTRICT_UNSECURE_ENTITY = 16515;
            public const int ERR_CANNOT_REMOVE_SHARE_UNSECURE_ENTITY = 16516;
            public const int ERR_TARGET_ENTITY_NOTSET = 16517;
        }

        #endregion

        #region Security Label Errors

        /// <summary>
        /// Security label error codes are 16201 and 16202.
        /// </summary>
        internal sealed class SecurityLabelErrors // Security Label Error
        {
            public const int ERR_SL_NAME_NOTSET = 16201;
            public const int ERR_DUPLICATE_SL = 16202;
        }

        #endregion

        #endregion

        #endregion
    }
}
