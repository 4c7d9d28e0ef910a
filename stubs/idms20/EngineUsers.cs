// Stand-in engine (idms20): users, groups, special groups and roles of the master database, and
// the user manager that keeps them (passwords, lock, unlock, deactivate, memberships).
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal static class EngineUsers
    {
        internal static CUserClass Load(EngineDatabase poDB, int piUserID)
        {
            DataTable t = poDB.Query("SELECT * FROM tblUsers WHERE UserID = @p0", piUserID);
            return (t.Rows.Count == 0) ? null : new CUserClass(t.Rows[0]);
        }

        /// <summary>Stores a new password; the user need not change it at the next login.</summary>
        internal static void SetPassword(EngineDatabase poDB, int piUserID, string psUserName, string psPassword)
        {
            poDB.Exec("UPDATE tblUsers SET Password = @p0, PasswordChangedOn = @p1, ChangePasswordForNextLogin = 0, ModifiedDate = @p1 WHERE UserID = @p2",
                EngineDatabase.HashPassword(psUserName, psPassword), DateTime.Now, piUserID);
        }
    }

    public partial class CUserClass : CUser, dmsHelper.IPersist, _IEntity, _ISecurityPrincipal
    {
        private int miOID;
        private string msName;
        private string msFullName;
        private bool mbDeactivated;
        private bool mbLocked;
        private bool mbIsSystemDefined;
        private int miPrimaryGroupID;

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
            miPrimaryGroupID = EngineDatabase.Int(r, "PrimaryGroupID");
        }

        public int OID { get { return miOID; } }
        public string Name { get { return msName; } }
        public string FullName { get { return msFullName; } }
        public bool Deactivated { get { return mbDeactivated; } }
        public object Locked { get { return mbLocked; } }
        public bool IsSystemDefined { get { return mbIsSystemDefined; } }
        public int EmailID { get { throw new NotSupportedException(); } }
        public ISecurityPrincipal PrimaryGroup { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public CRoles Roles { get { throw new NotSupportedException(); } }

        public int ID { get { return miOID; } }
        public SecurityPrincipalTypeEnum PrincipalType { get { return SecurityPrincipalTypeEnum.User; } }
        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msName; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.UserEntityTypeCode; } }
        public string EntityTypeName { get { return "User"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }
}
