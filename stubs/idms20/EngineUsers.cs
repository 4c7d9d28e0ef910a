// Stand-in engine (idms20): users, groups, special groups and roles of the master database, and
// the user manager that keeps them (passwords and the password policy, lock, unlock, deactivate,
// group and role memberships).
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Reads and writes the master database's users, groups, special groups, roles and role
    /// privileges through EngineDatabase SQL calls, and wraps each row in a principal or privilege
    /// object. The managers obtain the database from MasterDB cast to IEngineDatabase, which throws
    /// when none is open. They then check the principal's type, run the statement, and write an
    /// audit entry only after a change takes effect. Bulk reads build a WHERE clause from the query
    /// and add a subquery through tblGroupUserLink or tblUserRoleLink for each join.
    /// </summary>
    internal static class EngineUsers
    {
        /// <summary>The user with the details kept in tblAddress (a property bag as text).</summary>
        internal static CUserClass Load(EngineDatabase poDB, int piUserID)
        {
            DataTable t = poDB.Query("SELECT * FROM tblUsers WHERE UserID = @p0", piUserID);
            if (t.Rows.Count == 0) return null;
            CUserClass o = new CUserClass(t.Rows[0]);
            o.moProperties = CPropertyBagClass.FromText(Convert.ToString(poDB.Scalar("SELECT Address FROM tblAddress WHERE UserID = @p0", piUserID)));
            return o;
        }

        /// <summary>
        /// Stores a new password. The user's own change clears "change at the next login"; an
        /// administrator's reset keeps it. The password policy's maximum and minimum lengths apply.
        /// </summary>
        internal static void SetPassword(EngineDatabase poDB, int piUserID, string psUserName, string psPassword, bool pbByUser = true)
        {
            int iMin = EngineAccounts.PolicyValue(poDB, "MinimumPasswordLength");
            int iMax = EngineAccounts.PolicyValue(poDB, "MaximumPasswordLength");
            int iLength = (psPassword ?? string.Empty).Length;
            if (iLength < iMin)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The password must have at least " + iMin + " characters.");
            if (iMax > 0 && iLength > iMax)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Maximum Characters Allowed in Password is: " + iMax);

            poDB.Exec("UPDATE tblUsers SET Password = @p0, PasswordChangedOn = @p1, ChangePasswordForNextLogin = ChangePasswordForNextLogin * @p3, ModifiedDate = @p1 WHERE UserID = @p2",
                EngineDatabase.HashPassword(psUserName, psPassword), DateTime.Now, piUserID, pbByUser ? 0 : 1);
        }

        /// <summary>
        /// The rows of a table that match a query, in the order of their key. A join to users,
        /// groups or roles keeps the rows linked to those that match its criteria (a group's
        /// members and a user's groups through tblGroupUserLink, roles through tblUserRoleLink).
        /// </summary>
        internal static DataTable Select(EngineDatabase poDB, string psTable, string psKey, dmsHelper.IQuery poQuery)
        {
            List<object> oArgs = new List<object>();
            string sWhere = EngineQuery.Where(poDB, psTable, poQuery, oArgs);
            CQuery oQuery = poQuery as CQuery;
            if (oQuery != null && oQuery.Join != null)
            {
                foreach (CJoinExpression oJoin in oQuery.Join)
                    if (oJoin != null) sWhere += ((sWhere.Length == 0) ? " WHERE " : " AND ") + Join(poDB, psTable, psKey, oJoin, oArgs);
            }
            string sSql = "SELECT * FROM " + psTable + sWhere + " ORDER BY " + psKey + EngineQuery.Limit(poQuery);
            return poDB.Query(sSql, oArgs.ToArray());
        }

        private static string Join(EngineDatabase poDB, string psTable, string psKey, CJoinExpression poJoin, List<object> poArgs)
        {
            CEntityClass oRelated = EngineMasterSchema.Entities().Find(e => e.Name == poJoin.RelatedEntityName || e.SchemaName == poJoin.RelatedEntityName);
            string sRelated = (oRelated == null) ? poJoin.RelatedEntityName : oRelated.SchemaName;
            string sRelatedKey = EngineSchema.KeyColumn(poDB, sRelated);
            string sKeys = "," + psKey + "," + sRelatedKey + ",";
            string sLink = (sKeys.Contains(",UserID,") && sKeys.Contains(",GroupID,")) ? "tblGroupUserLink"
                : (sKeys.Contains(",UserID,") && sKeys.Contains(",RoleID,")) ? "tblUserRoleLink" : null;
            if (sLink == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No link between " + psTable + " and " + sRelated + ".");
            CQueryClass oCriteria = new CQueryClass();
            if (poJoin.Criteria != null) oCriteria.Criteria = poJoin.Criteria;
            return psKey + " IN (SELECT " + psKey + " FROM " + sLink + " WHERE " + sRelatedKey + " IN (SELECT " + sRelatedKey + " FROM " + sRelated + EngineQuery.Where(poDB, sRelated, oCriteria, poArgs) + "))";
        }
    }

    public partial class CUserManagerClass : CUserManager
    {
        public CMasterDB MasterDB { get; set; }

        private EngineDatabase Database
        {
            get
            {
                IEngineDatabase o = MasterDB as IEngineDatabase;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No master database is open.");
                return o.Database;
            }
        }

        private static int Check(_ISecurityPrincipal poPrincipal, SecurityPrincipalTypeEnum peType)
        {
            if (poPrincipal == null || poPrincipal.PrincipalType != peType)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A " + peType + " is expected.");
            return poPrincipal.ID;
        }

        private string UserName(int piUserID)
        {
            object o = Database.Scalar("SELECT UserName FROM tblUsers WHERE UserID = @p0", piUserID);
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The user does not exist.");
            return Convert.ToString(o);
        }

        public CUsers BulkRetriveUsers(dmsHelper.IQuery poQuery)
        {
            CUsersClass o = new CUsersClass();
            foreach (DataRow r in EngineUsers.Select(Database, "tblUsers", "UserID", poQuery).Rows) o.Add(new CUserClass(r));
            return o;
        }

        public CGroups BulkRetriveGroups(dmsHelper.IQuery poQuery)
        {
            CGroupsClass o = new CGroupsClass();
            foreach (DataRow r in EngineUsers.Select(Database, "tblGroups", "GroupID", poQuery).Rows) o.Add(new CGroupClass(r));
            return o;
        }

        public CSpecialGroups BulkRetriveSpecialGroups(dmsHelper.IQuery poQuery)
        {
            CSpecialGroupsClass o = new CSpecialGroupsClass();
            foreach (DataRow r in EngineUsers.Select(Database, "tblSpecialGroups", "SpecialGroupID", poQuery).Rows) o.Add(new CSpecialGroupClass(r));
            return o;
        }

        public CRoles BulkRetriveRoles(dmsHelper.IQuery poQuery)
        {
            CRolesClass o = new CRolesClass();
            foreach (DataRow r in EngineUsers.Select(Database, "tblRoles", "RoleID", poQuery).Rows) o.Add(new CRoleClass(r));
            return o;
        }

        public CUser RetriveUser(int plUserID)
        {
            return EngineUsers.Load(Database, plUserID);
        }

        public CGroup RetriveGroup(int plGroupID)
        {
            DataTable t = Database.Query("SELECT * FROM tblGroups WHERE GroupID = @p0", plGroupID);
            return (t.Rows.Count == 0) ? null : new CGroupClass(t.Rows[0]);
        }

        public CRole RetriveRole(int plRoleID)
        {
            DataTable t = Database.Query("SELECT * FROM tblRoles WHERE RoleID = @p0", plRoleID);
            return (t.Rows.Count == 0) ? null : new CRoleClass(t.Rows[0]);
        }

        public CSpecialGroup RetriveSpecialGroup(int plSpecialGroupID)
        {
            DataTable t = Database.Query("SELECT * FROM tblSpecialGroups WHERE SpecialGroupID = @p0", plSpecialGroupID);
            return (t.Rows.Count == 0) ? null : new CSpecialGroupClass(t.Rows[0]);
        }

        /// <summary>Sets the user's password (an administrator's reset).</summary>
        public bool SetPassword(_ISecurityPrincipal poUser, string psNewPassword)
        {
            int iUserID = Check(poUser, SecurityPrincipalTypeEnum.User);
            EngineUsers.SetPassword(Database, iUserID, UserName(iUserID), psNewPassword, false);
            EngineAudit.Write(MasterDB, AuditEventEnum.sys_resetpassword, (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, iUserID, UserName(iUserID));
            return true;
        }

        /// <summary>Changes the password of the session's user; false when the old one is wrong.</summary>
        public bool ChangePassword(string psOldPassword, string psNewPassword)
        {
            CMasterDBClass oMasterDB = MasterDB as CMasterDBClass;
            if (oMasterDB == null || oMasterDB.Session == null || oMasterDB.Session.WhoAmI == null)
                throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No user is logged in.");
            bool bChanged = oMasterDB.Session.WhoAmI.ChangePassword(oMasterDB, psOldPassword, psNewPassword);
            if (bChanged) EngineAudit.Write(oMasterDB, AuditEventEnum.sys_changepassword, (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, oMasterDB.Session.WhoAmI.UserID, null);
            return bChanged;
        }

        /// <summary>A system-defined user is never locked or deactivated.</summary>
        private bool SetUserFlag(_ISecurityPrincipal poUser, string psColumn, bool pbValue)
        {
            int iUserID = Check(poUser, SecurityPrincipalTypeEnum.User);
            object o = Database.Scalar("SELECT IsSystemDefined FROM tblUsers WHERE UserID = @p0", iUserID);
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The user does not exist.");
            if (pbValue && Convert.ToInt32(o) != 0)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A system defined user cannot be locked or deactivated.");
            if (Database.Exec("UPDATE tblUsers SET " + psColumn + " = @p0, FailedLogonCount = 0, ModifiedDate = @p1 WHERE UserID = @p2", pbValue, DateTime.Now, iUserID) == 0) return false;
            EngineAudit.Write(MasterDB, AuditEventEnum.users_modify, (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, iUserID, UserName(iUserID) + (pbValue ? " " : " un") + psColumn.ToLowerInvariant());
            return true;
        }

        public bool LockUserAccount(_ISecurityPrincipal poUser) { return SetUserFlag(poUser, "Locked", true); }

        public bool UnlockUserAccount(_ISecurityPrincipal poUser) { return SetUserFlag(poUser, "Locked", false); }

        public bool DeactivateUser(_ISecurityPrincipal poUser, string psReason) { return SetUserFlag(poUser, "Deactivated", true); }

        public bool DeactivateGroup(_ISecurityPrincipal poGroup, string psReason)
        {
            int iGroupID = Check(poGroup, SecurityPrincipalTypeEnum.Group);
            if (Database.Exec("UPDATE tblGroups SET Deactivated = 1, ModifiedDate = @p0 WHERE GroupID = @p1 AND IsSystemDefined = 0", DateTime.Now, iGroupID) == 0)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A system group cannot be deactivated.");
            EngineAudit.Write(MasterDB, AuditEventEnum.groups_modify, (int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode, iGroupID, "Deactivated");
            return true;
        }

        public bool DeleteRole(_ISecurityPrincipal poRole, string psReason)
        {
            int iRoleID = Check(poRole, SecurityPrincipalTypeEnum.Role);
            EngineDatabase oDB = Database;
            if (oDB.Exec("DELETE FROM tblRoles WHERE RoleID = @p0 AND IsSystemDefined = 0", iRoleID) == 0)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A system role cannot be deleted.");
            oDB.Exec("DELETE FROM tblUserRoleLink WHERE RoleID = @p0", iRoleID);
            oDB.Exec("DELETE FROM tblRolePrivilegeLink WHERE RoleID = @p0", iRoleID);
            EngineAudit.Write(MasterDB, AuditEventEnum.roles_delete, (int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode, iRoleID, poRole.Name);
            return true;
        }

        public bool AddUserGroupLink(_ISecurityPrincipal poUser, _ISecurityPrincipal poGroup)
        {
            return Link("INSERT OR IGNORE INTO tblGroupUserLink (GroupID, UserID) VALUES (@p0, @p1)", Check(poGroup, SecurityPrincipalTypeEnum.Group), Check(poUser, SecurityPrincipalTypeEnum.User), AuditEventEnum.groups_modify, (int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode, "Added ");
        }

        public bool RemoveUserGroupLink(_ISecurityPrincipal poUser, _ISecurityPrincipal poGroup)
        {
            return Link("DELETE FROM tblGroupUserLink WHERE GroupID = @p0 AND UserID = @p1", Check(poGroup, SecurityPrincipalTypeEnum.Group), Check(poUser, SecurityPrincipalTypeEnum.User), AuditEventEnum.groups_modify, (int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode, "Removed ");
        }

        public bool AddUserRoleLink(_ISecurityPrincipal poUser, _ISecurityPrincipal poRole)
        {
            return Link("INSERT OR IGNORE INTO tblUserRoleLink (RoleID, UserID) VALUES (@p0, @p1)", Check(poRole, SecurityPrincipalTypeEnum.Role), Check(poUser, SecurityPrincipalTypeEnum.User), AuditEventEnum.roles_modify, (int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode, "Added ");
        }

        public bool RemoveUserRoleLink(_ISecurityPrincipal poUser, _ISecurityPrincipal poRole)
        {
            return Link("DELETE FROM tblUserRoleLink WHERE RoleID = @p0 AND UserID = @p1", Check(poRole, SecurityPrincipalTypeEnum.Role), Check(poUser, SecurityPrincipalTypeEnum.User), AuditEventEnum.roles_modify, (int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode, "Removed ");
        }

        /// <summary>Adds or removes a user's link to a group or role (@p0, @p1: its ID, the user's); audited on the group or role, naming the user.</summary>
        private bool Link(string psSql, int piID, int piUserID, AuditEventEnum peEvent, int piEntityTypeCode, string psComment)
        {
            if (Database.Exec(psSql, piID, piUserID) == 0) return false;
            EngineAudit.Write(MasterDB, peEvent, piEntityTypeCode, piID, psComment + UserName(piUserID));
            return true;
        }

        /// <summary>
        /// Adds a user (OID 0) or stores its full name, e-mail, "change password at the next login",
        /// details and primary group; gives the user's ID. The
        /// name is given when the user is added: the stored password rests on it. A new user has no
        /// password until SetPassword gives one.
        /// </summary>
        public int SaveUser(CUser poUser)
        {
            CUserClass o = poUser as CUserClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a user of this engine.");
            EngineDatabase oDB = Database;
            object oGroupID = (o.PrimaryGroup != null) ? (object)o.PrimaryGroup.ID : null;
            bool bNew = o.OID == 0;
            if (bNew)
            {
                if (String.IsNullOrEmpty(o.Name)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The user has no name.");
                if (Convert.ToInt32(oDB.Scalar("SELECT COUNT(*) FROM tblUsers WHERE UserName = @p0", o.Name)) > 0)
                    throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A user named " + o.Name + " already exists.");
                o.SetOID(oDB.Insert("INSERT INTO tblUsers (UserName, FullName, PrimaryGroupID, UserType, CreatedDate, ModifiedDate, EmailID, ChangePasswordForNextLogin) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5, @p6)",
                    o.Name, o.FullName, oGroupID, (int)UserTypeEnum.utUser, DateTime.Now, o.EmailID, o.ChangePasswordForNextLogin));
            }
            else if (oDB.Exec("UPDATE tblUsers SET FullName = @p0, PrimaryGroupID = COALESCE(@p1, PrimaryGroupID), ModifiedDate = @p2, EmailID = @p4, ChangePasswordForNextLogin = @p5 WHERE UserID = @p3", o.FullName, oGroupID, DateTime.Now, o.OID, o.EmailID, o.ChangePasswordForNextLogin) == 0)
                throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The user does not exist.");
            oDB.Exec("DELETE FROM tblAddress WHERE UserID = @p0", o.OID);
            oDB.Exec("INSERT INTO tblAddress (UserID, Address) VALUES (@p0, @p1)", o.OID, o.moProperties.ToText());
            if (oGroupID != null) oDB.Exec("INSERT OR IGNORE INTO tblGroupUserLink (GroupID, UserID) VALUES (@p0, @p1)", oGroupID, o.OID);
            EngineAudit.Write(MasterDB, bNew ? AuditEventEnum.users_add : AuditEventEnum.users_modify, (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode, o.OID, o.Name);
            return o.OID;
        }

        /// <summary>Adds a group (OID 0) or stores its name and description; gives the group's ID.</summary>
        public int SaveGroup(CGroup poGroup)
        {
            CGroupClass o = poGroup as CGroupClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a group of this engine.");
            AuditEventEnum e = (o.OID == 0) ? AuditEventEnum.groups_add : AuditEventEnum.groups_modify;
            o.SetOID(SavePrincipal("tblGroups", "GroupID", "GroupName", o.OID, o.Name, o.Description));
            EngineAudit.Write(MasterDB, e, (int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode, o.OID, o.Name);
            return o.OID;
        }

        /// <summary>Adds a role (OID 0) or stores its name and description; gives the role's ID.</summary>
        public int SaveRole(CRole poRole)
        {
            CRoleClass o = poRole as CRoleClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a role of this engine.");
            AuditEventEnum e = (o.OID == 0) ? AuditEventEnum.roles_add : AuditEventEnum.roles_modify;
            o.SetOID(SavePrincipal("tblRoles", "RoleID", "RoleName", o.OID, o.Name, o.Description));
            EngineAudit.Write(MasterDB, e, (int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode, o.OID, o.Name);
            return o.OID;
        }

        /// <summary>A group's or role's row: the name is required and unique.</summary>
        private int SavePrincipal(string psTable, string psKey, string psNameColumn, int piOID, string psName, string psDescription)
        {
            if (String.IsNullOrEmpty(psName)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The name is empty.");
            EngineDatabase oDB = Database;
            if (Convert.ToInt32(oDB.Scalar("SELECT COUNT(*) FROM " + psTable + " WHERE " + psNameColumn + " = @p0 AND " + psKey + " <> @p1", psName, piOID)) > 0)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, psName + " already exists.");
            if (piOID == 0)
                return oDB.Insert("INSERT INTO " + psTable + " (" + psNameColumn + ", Description, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p2)", psName, psDescription, DateTime.Now);
            if (oDB.Exec("UPDATE " + psTable + " SET " + psNameColumn + " = @p0, Description = @p1, ModifiedDate = @p2 WHERE " + psKey + " = @p3", psName, psDescription, DateTime.Now, piOID) == 0)
                throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The item does not exist.");
            return piOID;
        }
    }

    /// <summary>
    /// The security manager: the system level privileges are read through the users' accounts
    /// (CUserAccount.SystemPrivileges); its other members belong to the data databases.
    /// </summary>
    public partial class CSecurityManagerClass : CSecurityManager
    {
        public CMasterDB MasterDB { get; set; }

        private EngineDatabase Database
        {
            get
            {
                IEngineDatabase o = MasterDB as IEngineDatabase;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No master database is open.");
                return o.Database;
            }
        }

        /// <summary>The system privilege groups, which roles hold at a level.</summary>
        public CPrivileges SystemPrivileges()
        {
            CPrivilegesClass o = new CPrivilegesClass();
            foreach (DataRow r in Database.Query("SELECT * FROM tblPrivilegeGroup ORDER BY PrivilegeGroupID").Rows)
                o.Add(new CPrivilegeClass(EngineDatabase.Int(r, "PrivilegeGroupID")));
            return o;
        }

        public CRolePrivileges RolePrivileges(_ISecurityPrincipal poRole)
        {
            CRolePrivilegesClass o = new CRolePrivilegesClass();
            foreach (DataRow r in Database.Query("SELECT * FROM tblRolePrivilegeLink WHERE RoleID = @p0 ORDER BY PrivilegeGroupID", poRole.ID).Rows)
                o.Add(new CRolePrivilegeClass(r));
            return o;
        }

        public CRolePrivilege RetriveRolePrivilege(int plRolePrivilegeID)
        {
            DataTable t = Database.Query("SELECT * FROM tblRolePrivilegeLink WHERE RolePrivilegeLinkID = @p0", plRolePrivilegeID);
            return (t.Rows.Count == 0) ? null : new CRolePrivilegeClass(t.Rows[0]);
        }

        /// <summary>Sets the level at which a role holds a privilege group; gives the link's ID.</summary>
        public int SaveRolePrivilege(CRolePrivilege poRolePrivilege)
        {
            EngineDatabase oDB = Database;
            oDB.Exec("INSERT OR REPLACE INTO tblRolePrivilegeLink (RolePrivilegeLinkID, RoleID, PrivilegeGroupID, PrivilegeLevel) VALUES ((SELECT RolePrivilegeLinkID FROM tblRolePrivilegeLink WHERE RoleID = @p0 AND PrivilegeGroupID = @p1), @p0, @p1, @p2)",
                poRolePrivilege.RoleID, poRolePrivilege.PrivilegeID, (int)poRolePrivilege.PrivilegeLevel);
            return Convert.ToInt32(oDB.Scalar("SELECT RolePrivilegeLinkID FROM tblRolePrivilegeLink WHERE RoleID = @p0 AND PrivilegeGroupID = @p1", poRolePrivilege.RoleID, poRolePrivilege.PrivilegeID));
        }

        public bool DeleteRolePrivilege(_IEntity poRolePrivilege)
        {
            return Database.Exec("DELETE FROM tblRolePrivilegeLink WHERE RolePrivilegeLinkID = @p0", poRolePrivilege.EntityID) > 0;
        }
        public CPrivileges CoreEntityPrivileges(CoreEntityTypeCodeEnum peCoreEntityTypeCode) { throw new NotSupportedException(); }
        public CSecureEntities SecureCustomEntities(string psDBGUID) { throw new NotSupportedException(); }
        public CSecureEntities SecureCoreEntities() { throw new NotSupportedException(); }
        public CSecureEntity RetriveSecureEntity(int plSecureEntityID) { throw new NotSupportedException(); }
        public CSecureEntity RetriveSecureEntityByTypecode(string psDBGUID, int plEntityTypeCode) { throw new NotSupportedException(); }
        public bool DeleteSecureEntity(_IEntity poSecureEntity, string psReason) { throw new NotSupportedException(); }
        public int SaveSecureEntity(CSecureEntity poSecureEntity) { throw new NotSupportedException(); }
        public int SaveSecurityLabelAce(CSecurityLabelAce poSecurityLabelAce) { throw new NotSupportedException(); }
    }

    public partial class CSecurityObjectProxyClass : CSecurityObjectProxy, dmsHelper.ISerializable, ISecurityPrincipal
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public SecurityPrincipalTypeEnum PrincipalType { get; set; }

        public _ISecurityPrincipal GetPrincipal(CMasterDB poMasterDB) { throw new NotSupportedException(); }
        public string Serialize() { throw new NotSupportedException(); }
        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    public partial class CUsersClass : EngineList<CUser>, CUsers
    {
    }

    public partial class CPrivilegesClass : EngineCollection<CPrivilege>, CPrivileges
    {
        public int Reset() { return 0; }
    }

    public partial class CPrivilegeClass : CPrivilege, dmsHelper.ISerializable
    {
        private int miOID;

        public CPrivilegeClass()
        {
        }

        internal CPrivilegeClass(int piPrivilegeGroupID)
        {
            miOID = piPrivilegeGroupID;
        }

        /// <summary>The privilege group (PrivilegeGroupEnum).</summary>
        public int OID { get { return miOID; } }

        public string Serialize() { throw new NotSupportedException(); }
        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    public partial class CRolePrivilegesClass : EngineCollection<CRolePrivilege>, CRolePrivileges
    {
    }

    /// <summary>The level at which a role holds a privilege group (PrivilegeID).</summary>
    public partial class CRolePrivilegeClass : CRolePrivilege, dmsHelper.IPersist, IEntity
    {
        private int miOID;

        public CRolePrivilegeClass()
        {
        }

        internal CRolePrivilegeClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "RolePrivilegeLinkID");
            RoleID = EngineDatabase.Int(r, "RoleID");
            PrivilegeID = EngineDatabase.Int(r, "PrivilegeGroupID");
            PrivilegeLevel = (PrivilegeLevelEnum)EngineDatabase.Int(r, "PrivilegeLevel");
        }

        public int RoleID { get; set; }
        public int PrivilegeID { get; set; }
        public PrivilegeLevelEnum PrivilegeLevel { get; set; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return miOID.ToString(); } }
        public int EntityTypeCode { get { return 0; } }
        public string EntityTypeName { get { return "RolePrivilege"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CGroupsClass : EngineList<CGroup>, CGroups
    {
    }

    public partial class CSpecialGroupsClass : EngineCollection<CSpecialGroup>, CSpecialGroups
    {
    }

    public partial class CRolesClass : EngineList<CRole>, CRoles
    {
    }

    /// <summary>A row of the master database read as a persisted principal.</summary>
    public abstract class EnginePrincipal : dmsHelper.IPersist, IEntity, ISecurityPrincipal
    {
        protected int miOID;
        protected string msName;

        public int OID { get { return miOID; } }
        public string Name { get { return msName; } set { msName = value; } }
        public int ID { get { return miOID; } }
        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msName; } }
        public abstract SecurityPrincipalTypeEnum PrincipalType { get; }
        public abstract int EntityTypeCode { get; }
        public string EntityTypeName { get { return PrincipalType.ToString(); } }

        internal void SetOID(int piOID) { miOID = piOID; }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CUserClass : EnginePrincipal, CUser
    {
        private string msFullName;
        private bool mbDeactivated;
        private bool mbLocked;
        private bool mbIsSystemDefined;
        private string msEmailID;
        private bool mbChangePasswordForNextLogin;
        internal CPropertyBagClass moProperties = new CPropertyBagClass();

        public CUserClass()
        {
        }

        internal CUserClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "UserID");
            msName = EngineDatabase.Str(r, "UserName");
            msFullName = EngineDatabase.Str(r, "FullName");
            mbDeactivated = EngineDatabase.Bool(r, "Deactivated");
            mbLocked = EngineDatabase.Bool(r, "Locked");
            mbIsSystemDefined = EngineDatabase.Bool(r, "IsSystemDefined");
            msEmailID = EngineDatabase.Str(r, "EmailID");
            mbChangePasswordForNextLogin = EngineDatabase.Bool(r, "ChangePasswordForNextLogin");
        }

        public string FullName { get { return msFullName; } set { msFullName = value; } }
        public bool Deactivated { get { return mbDeactivated; } }
        public bool Locked { get { return mbLocked; } }
        public bool IsSystemDefined { get { return mbIsSystemDefined; } }
        public string EmailID { get { return msEmailID; } set { msEmailID = value; } }
        public bool ChangePasswordForNextLogin { get { return mbChangePasswordForNextLogin; } set { mbChangePasswordForNextLogin = value; } }
        /// <summary>The user's details (salutation, phones, address …), kept as text in tblAddress.</summary>
        public CPropertyBag Properties { get { return moProperties; } }
        /// <summary>The primary group to set on save; null keeps the stored one.</summary>
        public ISecurityPrincipal PrimaryGroup { get; set; }
        public CRoles Roles { get { throw new NotSupportedException(); } }
        public override SecurityPrincipalTypeEnum PrincipalType { get { return SecurityPrincipalTypeEnum.User; } }
        public override int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode; } }
    }

    public partial class CGroupClass : EnginePrincipal, CGroup
    {
        private string msDescription;
        private bool mbDeactivated;

        public CGroupClass()
        {
        }

        internal CGroupClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "GroupID");
            msName = EngineDatabase.Str(r, "GroupName");
            msDescription = EngineDatabase.Str(r, "Description");
            mbDeactivated = EngineDatabase.Bool(r, "Deactivated");
        }

        public string Description { get { return msDescription; } set { msDescription = value; } }
        public bool Deactivated { get { return mbDeactivated; } }
        public override SecurityPrincipalTypeEnum PrincipalType { get { return SecurityPrincipalTypeEnum.Group; } }
        public override int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.GroupEntityTypeCode; } }
    }

    public partial class CSpecialGroupClass : EnginePrincipal, CSpecialGroup
    {
        private string msDescription;

        public CSpecialGroupClass()
        {
        }

        internal CSpecialGroupClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "SpecialGroupID");
            msName = EngineDatabase.Str(r, "Name");
            msDescription = EngineDatabase.Str(r, "Description");
        }

        public string Description { get { return msDescription; } }
        public override SecurityPrincipalTypeEnum PrincipalType { get { return SecurityPrincipalTypeEnum.SpecialGroup; } }
        public override int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.SpecialGroupsEntityTypeCode; } }
    }

    public partial class CRoleClass : EnginePrincipal, CRole
    {
        private string msDescription;
        private DateTime mdCreatedDate;
        private DateTime mdModifiedDate;

        public CRoleClass()
        {
        }

        internal CRoleClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "RoleID");
            msName = EngineDatabase.Str(r, "RoleName");
            msDescription = EngineDatabase.Str(r, "Description");
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            mdModifiedDate = EngineDatabase.Date(r, "ModifiedDate");
        }

        public string Description { get { return msDescription; } set { msDescription = value; } }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public DateTime ModifiedDate { get { return mdModifiedDate; } }
        public override SecurityPrincipalTypeEnum PrincipalType { get { return SecurityPrincipalTypeEnum.Role; } }
        public override int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.RoleEntityTypeCode; } }
    }
}
