/*
 * Wraps the user, security and audit managers and the two databases' schema managers so callers
 * can manage user accounts, roles and role privileges, audit event settings and event logs, and
 * look up entity definitions. Most public methods follow one shape: turn numeric IDs into
 * ISecurityPrincipal proxies with CreateSecurityPrincipal, call moUserMgr, moSecurityMgr or
 * moAuditManager, and on a COMException pass it to HandleSDKError with meErrContext and return
 * false, 0, null or an empty string. Two databases are in play: the session's MasterDB for system
 * data and moDB for the open user database. The audit methods point the shared moAuditManager.DB
 * at one of them before each call, and the entity lookups pick a schema manager by
 * EntitySchemaType or by entity type code. Several successful changes are followed by
 * moDB.Compact() and a refresh of cached lists.
 */
using System;
using System.Runtime.InteropServices;
using idms20;
using dmsHelper;
using RENRATO.DMS.Globals;
using System.Security.Cryptography;
using System.Security.Principal;


namespace RENRATO.DMS.SDK
{
    public partial class SDKWrapper : System.IDisposable
    {
        /// <summary>
        /// Deactivates a user through moUserMgr with an empty reason string. On success it compacts
        /// the open user database and rebuilds the cached user list. It returns false both when the
        /// manager reports failure and when a COMException is handled.
        /// </summary>
        public bool DeactivateUser(int piUserID)
        {
            bool lbDeactivated = false;

            try
            {
                // The user manager takes an ISecurityPrincipal rather than an ID, so the numeric
                // ID is wrapped in a user-typed security principal proxy; the other user and role
                // methods here wrap IDs the same way.
                CSecurityObjectProxy loUser = CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                lbDeactivated = moUserMgr.DeactivateUser((ISecurityPrincipal)loUser, "");

                if (lbDeactivated)
                {
                    // moDB is null when no user database is open, so compaction is skipped then,
                    // but FillUserList below still runs.
                    if (this.moDB != null)
                    {
                        this.moDB.Compact();
                    }

                    // This runs only after a successful deactivation, so the cached list reflects
                    // the change; on failure the list is left as it was.
                    this.FillUserList();
                }

                return lbDeactivated;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);
                return lbDeactivated;
            }
        }

        /// <summary>
        /// Sets any user's password by ID through moUserMgr.SetPassword without asking for the old
        /// one, unlike ChangeLoggedInUserPassword. It returns the manager's result, or false after
        /// a handled COMException.
        /// </summary>
        public bool SetUserPassword(int piUserID, string psNewPassword)
        {
            bool lbPasswordSet = false;

            try
            {
                CSecurityObjectProxy loUser = CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                lbPasswordSet = moUserMgr.SetPassword((ISecurityPrincipal)loUser, psNewPassword);

                return lbPasswordSet;

            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbPasswordSet;
            }
        }

        /// <summary>
        /// Changes the password of the user moUserMgr holds as logged in, so no user ID is passed
        /// but the old password is. The result comes straight from ChangePassword, and false is
        /// returned after a handled COMException.
        /// </summary>
        public bool ChangeLoggedInUserPassword(string psOldPssword, string psNewPassword)
        {
            bool lbPasswordSet = false;

            try
            {
                lbPasswordSet = moUserMgr.ChangePassword(psOldPssword, psNewPassword);
                return lbPasswordSet;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbPasswordSet;
            }
        }

        /// <summary>
        /// Change Primary Group For User
        /// </summary>
        public int ChangePrimaryGroupForUser(int piUserID, int piGroupID)
        {
            // Holds the OID returned by SaveUser. It stays 0 when the user cannot be retrieved or
            // a COMException is handled, so a result of 0 means nothing was saved.
            int liOID = 0;

            try
            {
                CUser loUser = this.moUserMgr.RetriveUser(piUserID);

                if (loUser != null)
                {
                    // The group is wrapped as a group-typed principal proxy and assigned to the
                    // loaded user object; nothing is persisted until SaveUser on the next line.
                    loUser.PrimaryGroup = (ISecurityPrincipal)CreateSecurityPrincipal(piGroupID, SecurityPrincipalTypeEnum.Group);
                    liOID = moUserMgr.SaveUser(loUser);

                    // Compaction needs both a positive OID and an open user database. For example,
                    // SaveUser returning 57 with moDB set compacts, while a return of 0 does not.
                    if (liOID > 0 && this.moDB != null)
                    {
                        this.moDB.Compact();
                    }
                }

                return liOID;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return liOID;
            }
        }

        /// <summary>
        /// Links a role to a user through moUserMgr.AddUserRoleLink; this is the same call that
        /// AssignRoleToUser makes. The result is false after a handled COMException.
        /// </summary>
        public bool AddUserRoleLink(int piUserID, int piRoleID)
        {
            bool lbLinkAdded = false;
            try
            {
                CSecurityObjectProxy loUser = CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                CSecurityObjectProxy loRole = CreateSecurityPrincipal(piRoleID, SecurityPrincipalTypeEnum.Role);

                lbLinkAdded = moUserMgr.AddUserRoleLink((ISecurityPrincipal)loUser, (ISecurityPrincipal)loRole);

                return lbLinkAdded;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbLinkAdded;
            }
        }

        /// <summary>
        /// Removes a user-role link with the same RemoveUserRoleLink call that UnassignUserRole
        /// makes. The result is false after a handled COMException.
        /// </summary>
        public bool RemoveUserRoleLink(int piUserID, int piRoleID)
        {
            bool lbLinkRemoved = false;
            try
            {
                CSecurityObjectProxy loUser = CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                CSecurityObjectProxy loRole = CreateSecurityPrincipal(piRoleID, SecurityPrincipalTypeEnum.Role);

                lbLinkRemoved = moUserMgr.RemoveUserRoleLink((ISecurityPrincipal)loUser, (ISecurityPrincipal)loRole);

                return lbLinkRemoved;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbLinkRemoved;
            }
        }

        /// <summary>
        /// Locks the user's account. The user database is compacted only when the manager reports
        /// success and a user database is open.
        /// </summary>
        public bool LockUser(int piUserID)
        {
            bool lbIsLocked = false;

            try
            {

                CSecurityObjectProxy loUser = CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);

                lbIsLocked = moUserMgr.LockUserAccount((ISecurityPrincipal)loUser);

                if (lbIsLocked && this.moDB != null)
                {
                    this.moDB.Compact();
                }

                return lbIsLocked;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbIsLocked;
            }
        }

        /// <summary>
        /// Mirrors LockUser for unlocking: lbIsLocked holds the result of UnlockUserAccount, and
        /// compaction runs under the same two conditions.
        /// </summary>
        public bool UnlockUser(int piUserID)
        {
            bool lbIsLocked = false;

            try
            {
                CSecurityObjectProxy loUser = CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);

                lbIsLocked = moUserMgr.UnlockUserAccount((ISecurityPrincipal)loUser);

                if (lbIsLocked && this.moDB != null)
                {
                    this.moDB.Compact();
                }

                return lbIsLocked;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbIsLocked;
            }
        }

        /// <summary>
        /// Scans the user's roles for one whose OID is 1 and stops at the first hit. For roles with
        /// OIDs 4, 1 and 7, the loop ends on the second item and returns true; a user with no roles
        /// gives false.
        /// </summary>
        public bool IsUserInSuperAdminRole(int piUserID)
        {
            bool lbIsInSuperAdminRole = false;

            try
            {
                CUser loUser = this.GetUser(piUserID);

                CRoles loRoles = loUser.Roles;

                if (loRoles.Count > 0)
                {
                    for (int i = 0; i < loRoles.Count; i++)
                    {
                        CRole loRole = loRoles.Item(i);
                        if (loRole.OID == 1)
                        {
                            lbIsInSuperAdminRole = true;
                            break;
                        }
                    }
                }

                return lbIsInSuperAdminRole;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbIsInSuperAdminRole;
            }
        }

        /// <summary>
        /// Reads IsSystemDefined from the user returned by GetUser; a null user gives false rather
        /// than an error.
        /// </summary>
        public bool IsUserSystemDefined(int piUserID)
        {
            bool lbIsSystemDefined = false;

            try
            {
                CUser loUser = this.GetUser(piUserID);

                if (loUser != null)
                {
                    lbIsSystemDefined = loUser.IsSystemDefined;
                }

                return lbIsSystemDefined;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbIsSystemDefined;
            }
        }

        #region Role Management

        /// <summary>
        /// Bulk-loads roles matching the given query through moUserMgr. When the query is null, a
        /// default query is built from the roles entity's schema name; SaveEntity calls it this
        /// way.
        /// </summary>
        public CRoles GetRoles(CQuery poQuery)
        {
            try
            {
                CRoles loRoles = null;

                if (poQuery == null)
                {
                    poQuery = this.GenerateQueryObject(this.GetEntitySchemaName((EntityTypeCodeEnum)33)); // ROLES
                }

                loRoles = this.moUserMgr.BulkRetriveRoles((IQuery)poQuery);

                return loRoles;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Loads one role by ID and returns whatever RetriveRole returns, or null after a handled
        /// COMException.
        /// </summary>
        public CRole GetRole(int piRoleID)
        {
            try
            {
                CRole loRole = null;

                loRole = this.moUserMgr.RetriveRole(piRoleID);

                return loRole;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Persists a role through moUserMgr and returns the ID the manager gives back, or 0 after
        /// a handled COMException.
        /// </summary>
        public int SaveRole(CRole poRole)
        {
            int liRoleID = 0;

            try
            {
                liRoleID = this.moUserMgr.SaveRole(poRole);

                return liRoleID;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return liRoleID;
            }
        }

        /// <summary>
        /// Lists a role's privileges from moSecurityMgr, which takes the role as a role-typed
        /// principal proxy rather than as an ID.
        /// </summary>
        public CRolePrivileges GetRolePrivileges(int piRoleID)
        {
            CRolePrivileges loColl = null;
            try
            {
                CSecurityObjectProxy loRole = CreateSecurityPrincipal(piRoleID, SecurityPrincipalTypeEnum.Role);
                loColl = moSecurityMgr.RolePrivileges((ISecurityPrincipal)loRole);
                return loColl;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Loads a single role-privilege record by its own ID, not by role ID; it returns null
        /// after a handled COMException.
        /// </summary>
        public CRolePrivilege GetRolePrivilege(int piRolePrivilegeID)
        {
            CRolePrivilege loObj = null;
            try
            {
                loObj = moSecurityMgr.RetriveRolePrivilege(piRolePrivilegeID);
                return loObj;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Saves a role-privilege record and returns the OID from moSecurityMgr, or 0 after a
        /// handled COMException. SaveEntity calls it once for each pair of role and privilege.
        /// </summary>
        public int SaveRolePrivilege(CRolePrivilege poRolePrivilege)
        {
            int liOID = 0;
            try
            {
                liOID = moSecurityMgr.SaveRolePrivilege(poRolePrivilege);
                return liOID;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);
                return liOID;
            }
        }
        #endregion Role Management

        #region Assign & Unassign Role

        /// <summary>
        /// Builds user and role principal proxies and links them with moUserMgr.AddUserRoleLink,
        /// the same call this class's AddUserRoleLink method makes.
        /// </summary>
        public bool AssignRoleToUser(int piUserID, int piRoleID)
        {
            bool lbRoleAssigned = false;
            try
            {
                CSecurityObjectProxy loUser = this.CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                CSecurityObjectProxy loRole = this.CreateSecurityPrincipal(piRoleID, SecurityPrincipalTypeEnum.Role);

                lbRoleAssigned = this.moUserMgr.AddUserRoleLink((ISecurityPrincipal)loUser, (ISecurityPrincipal)loRole);

                return lbRoleAssigned;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbRoleAssigned;
            }
        }

        /// <summary>
        /// Counterpart of AssignRoleToUser; it removes the link through RemoveUserRoleLink and
        /// returns false after a handled COMException.
        /// </summary>
        public bool UnassignUserRole(int piUserID, int piRoleID)
        {
            bool lbRoleUnassigned = false;
            try
            {
                CSecurityObjectProxy loUser = this.CreateSecurityPrincipal(piUserID, SecurityPrincipalTypeEnum.User);
                CSecurityObjectProxy loRole = this.CreateSecurityPrincipal(piRoleID, SecurityPrincipalTypeEnum.Role);

                lbRoleUnassigned = this.moUserMgr.RemoveUserRoleLink((ISecurityPrincipal)loUser, (ISecurityPrincipal)loRole);

                return lbRoleUnassigned;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbRoleUnassigned;
            }
        }

        #endregion Assign & Unassign Role

        /// <summary>
        /// Delete Role
        /// </summary>
        public bool DeleteRole(int piRoleID, string psReason)
        {
            // Deletes a role, passing psReason through to moUserMgr.DeleteRole; the result stays
            // false when a COMException is handled.
            bool lbDeleted = false;

            try
            {
                CSecurityObjectProxy loRole = this.CreateSecurityPrincipal(piRoleID, SecurityPrincipalTypeEnum.Role);
                lbDeleted = moUserMgr.DeleteRole((ISecurityPrincipal)loRole, psReason);
                return lbDeleted;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbDeleted;
            }
        }

        #region Event Log Audit

        /// <summary>
        /// Lists audit events for the open user database. All audit methods share moAuditManager,
        /// so its DB is set to moDB first; each method sets it again rather than relying on an
        /// earlier call.
        /// </summary>
        public CAuditEventList GetDBAuditEventList()
        {
            try
            {
                CAuditEventList loList = null;

                moAuditManager.DB = (IDB)this.moDB;

                CQuery loQuery = new CQuery();
                loQuery.EntityName = this.GetEntitySchemaName((EntityTypeCodeEnum)47); // AuditEvent
                loQuery.MaxRows = -1;

                // DBMask 0 is paired with moDB here. GetSystemAuditEventList pairs DBMask 1 with
                // MasterDB, and the event log methods below keep the same pairing.
                Condition loCondition = new Condition();
                loCondition.AttributeName = "DBMask";
                loCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                loCondition.Value = 0; // DB Audit
                loQuery.Criteria = new ConditionExpression();
                loQuery.Criteria.Conditions.Add(loCondition);

                loList = this.moAuditManager.BulkRetriveAuditEvent(loQuery);

                return loList;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Turns auditing of one user-database event on or off: it loads the event, sets IsAudited
        /// and saves it. It returns the OID from SaveAuditEvent, or 0 after a handled COMException.
        /// </summary>
        public int EnableDisableDBAuditEvent(int piAuditEventID, bool pbEnable)
        {
            int liOID = 0;
            try
            {
                // Set before RetriveAuditEvent so the ID is looked up in the user database, not in
                // whichever database the previous audit call selected.
                this.moAuditManager.DB = (IDB)this.moDB;

                CAuditEvent loEvent = moAuditManager.RetriveAuditEvent(piAuditEventID);

                loEvent.IsAudited = pbEnable;
                liOID = moAuditManager.SaveAuditEvent(loEvent);

                return liOID;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return liOID;
            }
        }

        /// <summary>
        /// Works like GetDBAuditEventList, but against the session's MasterDB with DBMask 1.
        /// </summary>
        public CAuditEventList GetSystemAuditEventList()
        {
            try
            {
                CAuditEventList loList = null;

                moAuditManager.DB = (IDB)this.moSessionContext.MasterDB;

                CQuery loQuery = new CQuery();
                loQuery.EntityName = this.GetEntitySchemaName((EntityTypeCodeEnum)47); // AuditEvent
                loQuery.MaxRows = -1;

                Condition loCondition = new Condition();
                loCondition.AttributeName = "DBMask";
                loCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                loCondition.Value = 1; // System Audit
                loQuery.Criteria = new ConditionExpression();
                loQuery.Criteria.Conditions.Add(loCondition);

                loList = moAuditManager.BulkRetriveAuditEvent(loQuery);
                return loList;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// System-side twin of EnableDisableDBAuditEvent: the same load, flag and save steps run
        /// against MasterDB.
        /// </summary>
        public int EnableDisableSystemAuditEvent(int piAuditEventID, bool pbEnable)
        {
            int liOID = 0;
            try
            {
                this.moAuditManager.DB = (IDB)this.moSessionContext.MasterDB;
                CAuditEvent loEvent = moAuditManager.RetriveAuditEvent(piAuditEventID);
                loEvent.IsAudited = pbEnable;
                liOID = moAuditManager.SaveAuditEvent(loEvent);

                return liOID;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return liOID;
            }
        }

        /// <summary>
        /// Fetches audit records from MasterDB for the caller's query with a DBMask 1 condition
        /// appended. The condition is added to the caller's CQuery object itself, so a query reused
        /// for several calls gains one more DBMask condition each time.
        /// </summary>
        public CAuditTrail GetSystemEventLog(CQuery poQuery)
        {
            try
            {
                this.moAuditManager.DB = (IDB)this.moSessionContext.MasterDB;
                CAuditTrail loAudTrail = null;

                Condition loCondition = new Condition();
                loCondition.AttributeName = "DBMask";
                loCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                loCondition.Value = 1; // System Audit

                // A query without criteria gets an empty ConditionExpression so the DBMask
                // condition has a list to go into; any conditions already present stay alongside
                // it.
                if (poQuery.Criteria == null)
                {
                    poQuery.Criteria = new ConditionExpression();
                }

                poQuery.Criteria.Conditions.Add(loCondition);
                loAudTrail = moAuditManager.BulkRetriveAuditRecords(poQuery);
                return loAudTrail;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Works like GetSystemEventLog but uses the user database and DBMask 0. The caller's query
        /// is also changed in place here. With no user database open there is no DB Event Log, and
        /// an empty trail is returned.
        /// </summary>
        public CAuditTrail GetDBEventLog(CQuery poQuery)
        {
            try
            {
                // This return comes before moAuditManager.DB is touched, so the manager keeps
                // whatever database the previous audit call set.
                if (this.moDB == null)
                {
                    return new CAuditTrail();
                }

                this.moAuditManager.DB = (IDB)this.moDB;
                CAuditTrail loAudTrail = null;

                Condition loCondition = new Condition();
                loCondition.AttributeName = "DBMask";
                loCondition.Operator = ConditionOperatorEnum.ConditionOperatorEqualTo;
                loCondition.Value = 0; // DB Audit

                if (poQuery.Criteria == null)
                {
                    poQuery.Criteria = new ConditionExpression();
                }

                poQuery.Criteria.Conditions.Add(loCondition);
                loAudTrail = moAuditManager.BulkRetriveAuditRecords(poQuery);
                return loAudTrail;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Deletes one audit record from the database chosen by peEntitySchemaType: System selects
        /// MasterDB and every other value selects moDB. The record is addressed through an entity
        /// proxy of type code 12 and deleted with an empty reason.
        /// </summary>
        public bool DeleteEventLog(int piEventLogItemID, EntitySchemaType peEntitySchemaType)
        {
            bool lbIsDeleted = false;
            try
            {
                if (peEntitySchemaType == EntitySchemaType.System)
                {
                    this.moAuditManager.DB = (IDB)this.moSessionContext.MasterDB;
                }
                else
                {
                    this.moAuditManager.DB = (IDB)this.moDB;
                }

                CEntityProxy loEvent = this.GetEntityProxy((EntityTypeCodeEnum)12, piEventLogItemID);
                lbIsDeleted = moAuditManager.DeleteAuditRecord((IEntity)loEvent, string.Empty);
                return lbIsDeleted;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lbIsDeleted;
            }
        }

        #endregion Event Log Audit

        #region DB Entity Management

        /// <summary>
        /// Maps a schema type to a schema manager. System gives MasterDB's; UserDefined gives
        /// moDB's only when a user database is open; any other value gives null. The lookups below
        /// turn that null into a null entity.
        /// </summary>
        private CDBSchemaManager GetSchemaManager(EntitySchemaType peEntitySchemaType)
        {
            CDBSchemaManager loMngr = null;

            if (peEntitySchemaType == EntitySchemaType.System)
            {
                loMngr = this.moSessionContext.MasterDB.Schema;
            }
            else if (peEntitySchemaType == EntitySchemaType.UserDefined)
            {
                if (this.moDB != null)
                {
                    loMngr = this.moDB.Schema;
                }
            }

            return loMngr;
        }

        /// <summary>
        /// Maps an entity type code to the database that holds it. Codes in the third group map to
        /// null, and unlisted codes fall back to moDB. Keep this in step with GetSchema.
        /// </summary>
        private IDB GetDBForEntityTypeCode(int piEntityTypeCode)
        {
            IDB loDB = null;

            // Example: 47 maps to MasterDB, 2 maps to moDB, 44 maps to null, and 99, which is
            // unlisted, falls to moDB.
            switch (piEntityTypeCode)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 9:
                case 11:
                case 17:
                case 19:
                case 20:
                case 22:
                case 26:
                case 29:
                case 36:
                    loDB = (IDB)this.moDB;
                    break;
                case 12:
                case 18:
                case 23:
                case 25:
                case 27:
                case 30:
                case 31:
                case 33:
                case 35:
                case 37:
                case 38:
                case 42:
                case 43:
                case 47:
                    loDB = (IDB)this.moSessionContext.MasterDB;
                    break;
                case 13:
                case 16:
                case 21:
                case 24:
                case 28:
                case 44:
                case 45:
                case 46:
                    loDB = null;
                    break;
                default:
                    loDB = (IDB)this.moDB;
                    break;
            }

            return loDB;
        }

        /// <summary>
        /// Uses the same three code groups as GetDBForEntityTypeCode but returns that database's
        /// schema manager. For example, 47 gives MasterDB's schema, 36 or any unlisted code gives
        /// moDB's, and 44 gives null.
        /// </summary>
        private CDBSchemaManager GetSchema(int piEntityTypeCode)
        {
            CDBSchemaManager loMngr = null;

            switch (piEntityTypeCode)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 9:
                case 11:
                case 17:
                case 19:
                case 20:
                case 22:
                case 26:
                case 29:
                case 36:
                    loMngr = this.moDB.Schema;
                    break;
                case 12:
                case 18:
                case 23:
                case 25:
                case 27:
                case 30:
                case 31:
                case 33:
                case 35:
                case 37:
                case 38:
                case 42:
                case 43:
                case 47:
                    loMngr = this.moSessionContext.MasterDB.Schema;
                    break;
                case 13:
                case 16:
                case 21:
                case 24:
                case 28:
                case 44:
                case 45:
                case 46:
                    loMngr = null;
                    break;
                default:
                    loMngr = this.moDB.Schema;
                    break;
            }

            return loMngr;
        }

        /// <summary>
        /// Bulk-loads entity definitions from the user database's schema only; entities held in
        /// MasterDB are not part of the result.
        /// </summary>
        public CDBEntityList GetDBEntities(CQuery poQuery)
        {
            try
            {
                CDBEntityList loList = this.moDB.Schema.BulkRetriveEntity((IQuery)poQuery);
                return loList;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Looks up an entity by ID in one schema, keyed by the ID's decimal string. Exist is
        /// checked first, so Item is only called for IDs that exist, and a missing ID or a missing
        /// schema manager yields null.
        /// </summary>
        public CEntity GetEntityByID(EntitySchemaType peEntitySchemaType, int piEntityID)
        {
            string lsEntityID = piEntityID.ToString();

            CEntity loEntity = null;
            CDBSchemaManager loMngr = this.GetSchemaManager(peEntitySchemaType);

            if (loMngr != null && loMngr.Entities.Exist(lsEntityID.ToString()))
            {
                loEntity = loMngr.Entities.Item(lsEntityID);
            }

            return loEntity;
        }

        /// <summary>
        /// Tries the system schema first and the user schema only when that finds nothing, so an ID
        /// present in both resolves to the system entity.
        /// </summary>
        public CEntity GetEntityByID(int piEntityID)
        {
            CEntity loEntity = null;
            loEntity = GetEntityByID(EntitySchemaType.System, piEntityID);
            if (loEntity == null)
            {
                loEntity = GetEntityByID(EntitySchemaType.UserDefined, piEntityID);
            }

            return loEntity;
        }

        /// <summary>
        /// Returns null when GetSchemaManager yields no manager for the schema type.
        /// </summary>
        private CEntity GetEntityBySchemaName(EntitySchemaType peEntitySchemaType, string psEntitySchemaName)
        {
            CEntity loEntity = null;
            CDBSchemaManager loMngr = this.GetSchemaManager(peEntitySchemaType);

            if (loMngr != null)
            {
                loEntity = loMngr.Entities.GetEntityBySchemaName(psEntitySchemaName);
            }

            return loEntity;
        }

        /// <summary>
        /// Uses the same system-first order as GetEntityByID; GetEntityTypeCodeFromSchemaName
        /// builds on it.
        /// </summary>
        public CEntity GetEntityBySchemaName(string psEntitySchemaName)
        {
            CEntity loEntity = null;
            loEntity = GetEntityBySchemaName(EntitySchemaType.System, psEntitySchemaName);
            if (loEntity == null)
            {
                loEntity = GetEntityBySchemaName(EntitySchemaType.UserDefined, psEntitySchemaName);
            }

            return loEntity;
        }

        private CEntity GetEntityByDislpayName(EntitySchemaType peEntitySchemaType, string psEntityDisplayName)
        {
            CEntity loEntity = null;
            CDBSchemaManager loMngr = this.GetSchemaManager(peEntitySchemaType);

            if (loMngr != null)
            {
                loEntity = loMngr.Entities.GetEntityByName(psEntityDisplayName);
            }

            return loEntity;
        }

        /// <summary>
        /// Looks up by display name in the same system-then-user order. The private overload calls
        /// Entities.GetEntityByName, whereas the schema-name lookups call GetEntityBySchemaName.
        /// </summary>
        public CEntity GetEntityByDislpayName(string psEntityDisplayName)
        {
            CEntity loEntity = null;

            loEntity = GetEntityByDislpayName(EntitySchemaType.System, psEntityDisplayName);
            if (loEntity == null)
            {
                loEntity = GetEntityByDislpayName(EntitySchemaType.UserDefined, psEntityDisplayName);
            }

            return loEntity;
        }

        /// <summary>
        /// Finds an entity by a named key value in the chosen schema: System searches MasterDB and
        /// UserDefined searches moDB. It returns null after a handled COMException.
        /// </summary>
        public CEntity GetEntityByKey(EntitySchemaType peEntitySchemaType, string psKeyName, string psEntityKeyValue)
        {
            try
            {
                CEntity loEntity = null;
                CDBSchemaManager loMngr = null;

                if (peEntitySchemaType == EntitySchemaType.System)
                {
                    loMngr = this.moSessionContext.MasterDB.Schema;
                }
                else if (peEntitySchemaType == EntitySchemaType.UserDefined)
                {
                    loMngr = this.moDB.Schema;
                }

                loEntity = loMngr.Entities.GetEntityByKey(psKeyName, psEntityKeyValue);

                return loEntity;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Converts the enum to its integer value with Convert.ToInt32 and hands it to the int
        /// overload, so both overloads take the same schema-routing path.
        /// </summary>
        public CEntity GetEntityByTypeCode(EntityTypeCodeEnum peEntityTypeCode)
        {
            int liEntityTypeCode = Convert.ToInt32(peEntityTypeCode);
            return GetEntityByTypeCode(liEntityTypeCode);
        }

        /// <summary>
        /// Routes the code through GetSchema to the schema that holds it, then asks that schema's
        /// entity collection for the code. It returns null after a handled COMException.
        /// </summary>
        public CEntity GetEntityByTypeCode(int piEntityTypeCode)
        {
            try
            {
                CDBSchemaManager loMngr = this.GetSchema(piEntityTypeCode);
                CEntity loEntity = loMngr.Entities.GetEntityByTypeCode(piEntityTypeCode);
                return loEntity;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return null;
            }
        }

        /// <summary>
        /// Returns the entity's display Name for a type code, or an empty string when no entity is
        /// found or a COMException is handled.
        /// </summary>
        public string GetEntityName(int piEntityTypeCode)
        {
            string lsEntityName = string.Empty;

            try
            {
                CEntity loEntity = this.GetEntityByTypeCode(piEntityTypeCode);
                if (loEntity != null)
                {
                    lsEntityName = loEntity.Name;
                }

                return lsEntityName;

            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return lsEntityName;
            }
        }

        public string GetEntitySchemaName(EntityTypeCodeEnum peEntityTypeCode)
        {
            int liEntityTypeCode = Convert.ToInt32(peEntityTypeCode);
            return GetEntitySchemaName(liEntityTypeCode);
        }

        /// <summary>
        /// Returns SchemaName rather than Name, or an empty string when no entity matches. It has
        /// no catch of its own and relies on GetEntityByTypeCode for COM errors. GetRoles and the
        /// audit event lists use it to fill CQuery.EntityName.
        /// </summary>
        public string GetEntitySchemaName(int piEntityTypeCode)
        {
            string lsEntityName = string.Empty;

            CEntity loEntity = this.GetEntityByTypeCode(piEntityTypeCode);

            if (loEntity != null)
            {
                lsEntityName = loEntity.SchemaName;
            }

            return lsEntityName;
        }

        /// <summary>
        /// Returns 0 when neither schema has an entity with that schema name, so 0 means not found.
        /// </summary>
        public int GetEntityTypeCodeFromSchemaName(string psEntitySchemaName)
        {
            int liEntityTypeCode = 0;
            CEntity loEntity = this.GetEntityBySchemaName(psEntitySchemaName);

            if (loEntity != null)
            {
                liEntityTypeCode = loEntity.EntityTypeCode;
            }

            loEntity = null;

            return liEntityTypeCode;
        }

        /// <summary>
        /// Display-name counterpart of the schema-name lookup; it returns 0 when no entity with
        /// that name exists in either schema.
        /// </summary>
        public int GetEntityTypeCodeFromEntityDisplayName(string psEntityName)
        {
            int liEntityTypeCode = 0;
            CEntity loEntity = this.GetEntityByDislpayName(psEntityName);

            if (loEntity != null)
            {
                liEntityTypeCode = loEntity.EntityTypeCode;
            }

            loEntity = null;

            return liEntityTypeCode;
        }

        /// <summary>
        /// Checks whether psEntityName is taken, searching the user schema first and the system
        /// schema only if nothing matched there. piEntityID is passed on as the type code to
        /// exclude: -1 makes any match count, and any other value ignores a match on the entity
        /// with that same code.
        /// </summary>
        public bool EntityNameExists(int piEntityID, string psEntityName)
        {
            bool lbExists = false;

            lbExists = EntityNameExists(EntitySchemaType.UserDefined, piEntityID, psEntityName);
            if (!lbExists)
            {
                lbExists = EntityNameExists(EntitySchemaType.System, piEntityID, psEntityName);
            }

            return lbExists;
        }

        private bool EntityNameExists(EntitySchemaType peEntitySchemaType, int piEntityTypeCode, string psEntityName)
        {
            bool lbExists = false;
            CDBSchemaManager loMngr = null;
            CEntity loEntity = null;

            if (peEntitySchemaType == EntitySchemaType.System)
            {
                loMngr = this.moSessionContext.MasterDB.Schema;
            }
            else if (peEntitySchemaType == EntitySchemaType.UserDefined)
            {
                loMngr = this.moDB.Schema;
            }

            // Linear, case-insensitive scan under the current culture. Example: with an entity
            // named Invoice of code 105, checking "invoice" with code 105 finds no conflict, while
            // code -1 or 106 reports one.
            for (int i = 0; i < loMngr.Entities.Count; i++)
            {
                loEntity = loMngr.Entities.Item(i);
                if (psEntityName.Equals(loEntity.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (piEntityTypeCode == -1 || loEntity.EntityTypeCode != piEntityTypeCode)
                    {
                        lbExists = true;
                        break;
                    }
                }
            }

            return lbExists;
        }

        /// <summary>
        /// Inserts a new entity into the user database when piEntityTypeCode is -1, and otherwise
        /// updates the entity with that code. It returns the code from Schema.SaveEntity, 0 when an
        /// existing code is not found, or 0 after a handled COMException.
        /// </summary>
        public int SaveEntity(int piEntityTypeCode,
                                       EntityTypeEnum peEntityType,
                                       string psEntityName,
                                       string psEntityPluralName,
                                       string psEntityAlias,
                                       string psDescription,
                                       AssociatedEntityLinkMaskEnum peAssociatedEntityLinkMask)
        {
            try
            {
                int liEntityTypeCode = 0;
                CEntity loEntity = null;
                if (piEntityTypeCode == -1)
                {
                    loEntity = new CEntity();
                }
                else
                {
                    loEntity = GetEntityByTypeCode(piEntityTypeCode);
                }

                if (loEntity != null)
                {
                    // EntityType is set only on insert, so an update keeps the existing type. Both
                    // inserts and updates overwrite the names, alias, description and link mask,
                    // and set IsSecured to true.
                    if (piEntityTypeCode == -1)
                    {
                        loEntity.EntityType = peEntityType;
                    }

                    loEntity.Name = psEntityName;
                    loEntity.CollectionName = psEntityPluralName;
                    loEntity.Alias = psEntityAlias;
                    loEntity.Description = psDescription;
                    loEntity.IsSecured = true;
                    loEntity.SetAssociatedEntityLinkBit = peAssociatedEntityLinkMask;
                    liEntityTypeCode = this.moDB.Schema.SaveEntity(loEntity);

                    //if entity is inserted add role privileges...
                    if (piEntityTypeCode == -1 && liEntityTypeCode > 0)
                    {
                        // The new entity is reloaded by the returned code through the
                        // system-then-user lookup, so the privilege step reads EntityTypeCode from
                        // the saved definition.
                        loEntity = GetEntityByID(liEntityTypeCode);

                        CRolePrivilege loRolePrivilege = null;

                        // Every role returned by GetRoles(null) gets one role privilege for each
                        // secured-entity privilege, all at PL_UserPermission.
                        // SecureEntityPrivileges is called inside the role loop, so with 3 roles
                        // and 4 privileges it runs 3 times and SaveRolePrivilege runs 12 times.
                        // SaveRolePrivilege handles its own COM errors, so one failed save does
                        // not stop the rest.
                        CRoles loColl = GetRoles(null);
                        for (int i = 0; i < loColl.Count; i++)
                        {
                            CRole loRole = loColl.Item(i);

                            CPrivileges loPriviledges = moSecurityMgr.SecureEntityPrivileges(this.moDB.GUID, loEntity.EntityTypeCode);
                            foreach (CPrivilege loPriv in loPriviledges)
                            {
                                loRolePrivilege = new CRolePrivilege();
                                loRolePrivilege.RoleID = loRole.OID;
                                loRolePrivilege.PrivilegeID = loPriv.OID;
                                loRolePrivilege.PrivilegeLevel = PrivilegeLevelEnum.PL_UserPermission;

                                SaveRolePrivilege(loRolePrivilege);
                            }
                        }

                        if (this.moDB != null)
                        {
                            this.moDB.Compact();
                        }

                        // After an insert, once the privileges are saved, the session cache is
                        // reset and the schema-name and required-field entity lists are reloaded,
                        // so later lookups see the new entity.
                        ICache oCache = (ICache)this.moSessionContext;
                        oCache.Reset();

                        LoadDBEntitySchemaNameList(this.moDB.Schema.Entities);
                        RefreshRequiredFieldEntityList();
                    }

                    // These two lists are refreshed after inserts and updates alike, whereas the
                    // cache reset above happens only on insert.
                    FillDocTypeEntityList();
                    FillStackEntityList();
                }

                return liEntityTypeCode;
            }
            catch (COMException loEx)
            {
                this.HandleSDKError(loEx, this.meErrContext);

                return 0;
            }
        }
        #endregion DB Entity Management
    }
}
