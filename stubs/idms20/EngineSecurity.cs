// Stand-in engine (idms20): item security on the data databases. An item (document, folder or
// other secured entity) carries access entries in tblEntityAccessAce: share entries (AceType
// atShare) that give a principal (user, group, role) permissions on it, and restrict entries
// (any other type) that, once an item has any, are the only entries that count. Assign hands
// the item to another owner. The rule the permission checks follow: the owner holds every
// permission; an item that has restrict entries gives a user the permissions of the restrict
// entries that name the user, one of the user's groups or roles; otherwise those of the share
// entries and of the item's security label's entries (EngineSecurityLabels) that name them.
// The special group Everyone names every user. An item with no owner recorded is open to all.
// Each permission means what its name says: peek lets a user see the item (listed, its record
// read), view also lets the user read its content (a version's file).
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal static class EngineSecurity
    {
        /// <summary>Every permission bit (the owner's).</summary>
        internal const int ALL_PERMISSIONS = 0x7FFFFFFF;

        /// <summary>Either permission that lets a user see an item: peek, or view.</summary>
        internal const PermissionEnum SEE = PermissionEnum.etPeek | PermissionEnum.pView;

        /// <summary>The permissions the session's user holds on an item.</summary>
        internal static int Permissions(CDBClass poDB, int piEntityTypeCode, int piEntityID)
        {
            object oOwner = Owner(poDB, piEntityTypeCode, piEntityID);
            if (oOwner == null || Convert.ToInt32(oOwner) == 0 || Convert.ToInt32(oOwner) == poDB.UserID) return ALL_PERMISSIONS;

            DataTable t = poDB.Database.Query("SELECT * FROM tblEntityAccessAce WHERE EntityTypeCode = @p0 AND EntityObjectID = @p1", piEntityTypeCode, piEntityID);
            bool bRestricted = false;
            foreach (DataRow r in t.Rows)
                if (EngineDatabase.Int(r, "AceType") != (int)AceTypeEnum.atShare) bRestricted = true;

            HashSet<string> oPrincipals = Principals(poDB);
            int iMask = 0;
            foreach (DataRow r in t.Rows)
            {
                bool bRestrict = EngineDatabase.Int(r, "AceType") != (int)AceTypeEnum.atShare;
                if (bRestrict != bRestricted) continue;
                if (oPrincipals.Contains(EngineDatabase.Int(r, "PrincipalType") + ":" + EngineDatabase.Int(r, "PrincipalID")))
                    iMask |= EngineDatabase.Int(r, "PermissionMask");
            }
            return bRestricted ? iMask : iMask | EngineSecurityLabels.Grants(poDB, piEntityTypeCode, piEntityID, oPrincipals);
        }

        /// <summary>Whether the session's user holds a permission on an item (one of them, for several).</summary>
        internal static bool HasPermission(CDBClass poDB, int piEntityTypeCode, int piEntityID, PermissionEnum pePermission)
        {
            return (Permissions(poDB, piEntityTypeCode, piEntityID) & (int)pePermission) != 0;
        }

        /// <summary>An access-denied error unless the session's user holds the permission on the item.</summary>
        internal static void Demand(CDBClass poDB, int piEntityTypeCode, int piEntityID, PermissionEnum pePermission)
        {
            if (!HasPermission(poDB, piEntityTypeCode, piEntityID, pePermission))
                throw EngineDatabase.Error(E_ACCESS_DENIED, "Access to the item is denied.");
        }

        internal const int E_ACCESS_DENIED = unchecked((int)0x80040410);

        /// <summary>The owner column of an item's table; null for an item without one.</summary>
        private static object Owner(CDBClass poDB, int piEntityTypeCode, int piEntityID)
        {
            switch ((dmsHelper.EntityTypeCodeEnum)piEntityTypeCode)
            {
                case dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY:
                    return NullIfDb(poDB.Database.Scalar("SELECT OwnerID FROM tblDocument WHERE DocumentID = @p0", piEntityID));
                case dmsHelper.EntityTypeCodeEnum.FolderTypeCode:
                    return NullIfDb(poDB.Database.Scalar("SELECT OwnerID FROM tblFolder WHERE FolderID = @p0", piEntityID));
                default:
                    return null;
            }
        }

        private static object NullIfDb(object po)
        {
            return (po == null || po is DBNull) ? null : po;
        }

        /// <summary>The principals the session's user acts as: the user, its groups, its roles and Everyone ("type:id").</summary>
        internal static HashSet<string> Principals(CDBClass poDB)
        {
            HashSet<string> o = new HashSet<string>();
            int iUserID = poDB.UserID;
            o.Add((int)SecurityPrincipalTypeEnum.User + ":" + iUserID);
            foreach (DataRow r in poDB.MasterDatabase.Query("SELECT GroupID FROM tblGroupUserLink WHERE UserID = @p0", iUserID).Rows)
                o.Add((int)SecurityPrincipalTypeEnum.Group + ":" + EngineDatabase.Int(r, "GroupID"));
            foreach (DataRow r in poDB.MasterDatabase.Query("SELECT RoleID FROM tblUserRoleLink WHERE UserID = @p0", iUserID).Rows)
                o.Add((int)SecurityPrincipalTypeEnum.Role + ":" + EngineDatabase.Int(r, "RoleID"));
            foreach (DataRow r in poDB.MasterDatabase.Query("SELECT SpecialGroupID FROM tblSpecialGroups WHERE Name = 'Everyone'").Rows)
                o.Add((int)SecurityPrincipalTypeEnum.SpecialGroup + ":" + EngineDatabase.Int(r, "SpecialGroupID"));
            return o;
        }

        /// <summary>Writes an access entry for its target; gives its ID.</summary>
        internal static int SaveAce(CDBClass poDB, CEntityAccessAceClass poAce, AceTypeEnum peType)
        {
            if (poAce == null || poAce.Target == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The access entry is bound to no item.");
            _ISecurityPrincipal oPrincipal = poAce.PrincipalAccess.SecurityPrincipal;
            if (oPrincipal == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The access entry names no principal.");
            int iTypeCode = poAce.Target.EntityTypeCode;
            int iID = poAce.Target.EntityID;
            Demand(poDB, iTypeCode, iID, (peType == AceTypeEnum.atShare) ? PermissionEnum.pShare : PermissionEnum.pRestrict);
            int iAceID = poDB.Database.Insert("INSERT INTO tblEntityAccessAce (EntityTypeCode, EntityObjectID, AceType, PrincipalID, PrincipalType, PermissionMask, CreatedBy, CreatedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                iTypeCode, iID, (int)peType, oPrincipal.ID, (int)oPrincipal.PrincipalType, poAce.PrincipalAccess.PermissionBitMask, poDB.UserID, DateTime.Now);
            poAce.SetOID(iAceID);
            return iAceID;
        }

        /// <summary>The share or the restrict entries of an item.</summary>
        internal static CEntityAccessAcesClass Aces(CDBClass poDB, _IEntity poEntity, bool pbShare)
        {
            CEntityAccessAcesClass o = new CEntityAccessAcesClass();
            string sSql = "SELECT * FROM tblEntityAccessAce WHERE EntityTypeCode = @p0 AND EntityObjectID = @p1 AND AceType " + (pbShare ? "=" : "<>") + " @p2 ORDER BY EntityAccessAceID";
            foreach (DataRow r in poDB.Database.Query(sSql, poEntity.EntityTypeCode, poEntity.EntityID, (int)AceTypeEnum.atShare).Rows)
                o.Add(new CEntityAccessAceClass(poDB, r));
            return o;
        }

        internal static CEntityAccessAceClass Ace(CDBClass poDB, int piAceID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblEntityAccessAce WHERE EntityAccessAceID = @p0", piAceID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The access entry does not exist.");
            return new CEntityAccessAceClass(poDB, t.Rows[0]);
        }

        /// <summary>Removes an entry of the kind asked for (share or restrict); the user needs that permission on its item.</summary>
        internal static bool RemoveAce(CDBClass poDB, int piAceID, bool pbShare)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblEntityAccessAce WHERE EntityAccessAceID = @p0", piAceID);
            if (t.Rows.Count == 0) return false;
            DataRow r = t.Rows[0];
            bool bShare = EngineDatabase.Int(r, "AceType") == (int)AceTypeEnum.atShare;
            if (bShare != pbShare) return false;
            int iTypeCode = EngineDatabase.Int(r, "EntityTypeCode");
            int iID = EngineDatabase.Int(r, "EntityObjectID");
            Demand(poDB, iTypeCode, iID, pbShare ? PermissionEnum.pShare : PermissionEnum.pRestrict);
            bool bDone = poDB.Database.Exec("DELETE FROM tblEntityAccessAce WHERE EntityAccessAceID = @p0", piAceID) > 0;
            if (bDone) EngineAudit.Write(poDB, pbShare ? AuditEventEnum.document_share : AuditEventEnum.document_restrict, iTypeCode, iID, "Removed");
            return bDone;
        }

        /// <summary>Makes a principal (a user) the owner of an item.</summary>
        internal static bool Assign(CDBClass poDB, _IEntity poEntity, _ISecurityPrincipal poPrincipal)
        {
            if (poPrincipal.PrincipalType != SecurityPrincipalTypeEnum.User)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "An item is assigned to a user.");
            Demand(poDB, poEntity.EntityTypeCode, poEntity.EntityID, PermissionEnum.pAssign);
            int iRows;
            switch ((dmsHelper.EntityTypeCodeEnum)poEntity.EntityTypeCode)
            {
                case dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY:
                    iRows = poDB.Database.Exec("UPDATE tblDocument SET OwnerID = @p0, ModifiedByUserID = @p1, ModifiedDate = @p2 WHERE DocumentID = @p3", poPrincipal.ID, poDB.UserID, DateTime.Now, poEntity.EntityID);
                    break;
                case dmsHelper.EntityTypeCodeEnum.FolderTypeCode:
                    iRows = poDB.Database.Exec("UPDATE tblFolder SET OwnerID = @p0, ModifiedByUserID = @p1, ModifiedDate = @p2 WHERE FolderID = @p3", poPrincipal.ID, poDB.UserID, DateTime.Now, poEntity.EntityID);
                    break;
                default:
                    throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The item has no owner to assign.");
            }
            if (iRows > 0) EngineAudit.Write(poDB, AuditEventEnum.document_assign, poEntity.EntityTypeCode, poEntity.EntityID, null);
            return iRows > 0;
        }

        internal static CDBClass Data(_IDB poDB)
        {
            CDBClass o = poDB as CDBClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No data database is open.");
            return o;
        }
    }

    public partial class CSecurityManagerClass
    {
        /// <summary>Adds a share entry to its item; gives its ID.</summary>
        public int Share(_IDB poDB, CEntityAccessAce poAce)
        {
            CDBClass oDB = EngineSecurity.Data(poDB);
            CEntityAccessAceClass oAce = poAce as CEntityAccessAceClass;
            int iID = EngineSecurity.SaveAce(oDB, oAce, AceTypeEnum.atShare);
            EngineAudit.Write(oDB, AuditEventEnum.document_share, oAce.Target.EntityTypeCode, oAce.Target.EntityID, null);
            return iID;
        }

        /// <summary>Adds a restrict entry to its item: from then on only the restrict entries give access.</summary>
        public bool Restrict(_IDB poDB, CEntityAccessAce poAce)
        {
            CDBClass oDB = EngineSecurity.Data(poDB);
            CEntityAccessAceClass oAce = poAce as CEntityAccessAceClass;
            AceTypeEnum eType = (oAce != null && oAce.AceTypeMask != AceTypeEnum.atShare && oAce.AceTypeMask != AceTypeEnum.atNotset) ? oAce.AceTypeMask : AceTypeEnum.atRestrict;
            bool bDone = EngineSecurity.SaveAce(oDB, oAce, eType) > 0;
            EngineAudit.Write(oDB, AuditEventEnum.document_restrict, oAce.Target.EntityTypeCode, oAce.Target.EntityID, null);
            return bDone;
        }

        public bool Assign(_IDB poDB, _IEntity poEntity, _ISecurityPrincipal poPrincipal)
        {
            return EngineSecurity.Assign(EngineSecurity.Data(poDB), poEntity, poPrincipal);
        }

        /// <summary>Removes a share entry, given as itself or by its ID.</summary>
        public bool RemoveShare(_IDB poDB, _IEntity poAce)
        {
            return EngineSecurity.RemoveAce(EngineSecurity.Data(poDB), poAce.EntityID, true);
        }

        public bool RemoveRestriction(_IDB poDB, _IEntity poAce)
        {
            return EngineSecurity.RemoveAce(EngineSecurity.Data(poDB), poAce.EntityID, false);
        }

        public CEntityAccessAces BulkRetriveShareAce(_IDB poDB, _IEntity poEntity)
        {
            return EngineSecurity.Aces(EngineSecurity.Data(poDB), poEntity, true);
        }

        public CEntityAccessAces BulkRetriveRestrictAce(_IDB poDB, _IEntity poEntity)
        {
            return EngineSecurity.Aces(EngineSecurity.Data(poDB), poEntity, false);
        }

        public CEntityAccessAce RetriveShareAce(_IDB poDB, int plAceID) { return EngineSecurity.Ace(EngineSecurity.Data(poDB), plAceID); }
        public CEntityAccessAce RetriveEntityAccessAce(_IDB poDB, int plAceID) { return EngineSecurity.Ace(EngineSecurity.Data(poDB), plAceID); }
        public CEntityAccessAce RetriveRestrictAce(_IDB poDB, int plAceID) { return EngineSecurity.Ace(EngineSecurity.Data(poDB), plAceID); }
    }

    /// <summary>A principal's access: the principal and the permission bits it holds.</summary>
    public partial class CAceClass : CAce, dmsHelper.ISerializable
    {
        private int miMask;

        public CAceClass()
        {
        }

        public _ISecurityPrincipal SecurityPrincipal { get; set; }
        public int PermissionBitMask { get { return miMask; } }

        /// <summary>Setting a permission adds its bits to the mask; reading gives the mask.</summary>
        public PermissionEnum SetPermissionBit
        {
            get { return (PermissionEnum)miMask; }
            set { miMask |= (int)value; }
        }

        /// <summary>Resetting a permission takes its bits out of the mask.</summary>
        public PermissionEnum ResetPermissionBit
        {
            get { return (PermissionEnum)(~miMask); }
            set { miMask &= ~(int)value; }
        }

        public void ResetPermissionBitMask() { miMask = 0; }

        public bool HasPermission(PermissionEnum pePermission) { return (miMask & (int)pePermission) == (int)pePermission; }

        public string Serialize() { throw new NotSupportedException(); }
        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    /// <summary>An access entry of an item: its type (share, restrict), the item and the principal's access.</summary>
    public partial class CEntityAccessAceClass : CEntityAccessAce, dmsHelper.IPersist, IEntity
    {
        private int miOID;
        private readonly CAceClass moAccess = new CAceClass();

        public CEntityAccessAceClass()
        {
            AceTypeMask = AceTypeEnum.atNotset;
        }

        internal CEntityAccessAceClass(CDBClass poDB, DataRow r)
        {
            miOID = EngineDatabase.Int(r, "EntityAccessAceID");
            AceTypeMask = (AceTypeEnum)EngineDatabase.Int(r, "AceType");
            CEntityProxyClass oTarget = new CEntityProxyClass();
            oTarget.EntityTypeCode = EngineDatabase.Int(r, "EntityTypeCode");
            oTarget.EntityID = EngineDatabase.Int(r, "EntityObjectID");
            Target = oTarget;
            CSecurityObjectProxyClass oPrincipal = new CSecurityObjectProxyClass();
            oPrincipal.ID = EngineDatabase.Int(r, "PrincipalID");
            oPrincipal.PrincipalType = (SecurityPrincipalTypeEnum)EngineDatabase.Int(r, "PrincipalType");
            oPrincipal.Name = PrincipalName(poDB, oPrincipal.PrincipalType, oPrincipal.ID);
            moAccess.SecurityPrincipal = oPrincipal;
            moAccess.SetPermissionBit = (PermissionEnum)EngineDatabase.Int(r, "PermissionMask");
        }

        private static string PrincipalName(CDBClass poDB, SecurityPrincipalTypeEnum peType, int piID)
        {
            string sSql;
            switch (peType)
            {
                case SecurityPrincipalTypeEnum.User: sSql = "SELECT UserName FROM tblUsers WHERE UserID = @p0"; break;
                case SecurityPrincipalTypeEnum.Group: sSql = "SELECT GroupName FROM tblGroups WHERE GroupID = @p0"; break;
                case SecurityPrincipalTypeEnum.Role: sSql = "SELECT RoleName FROM tblRoles WHERE RoleID = @p0"; break;
                default: return null;
            }
            object o = poDB.MasterDatabase.Scalar(sSql, piID);
            return (o == null || o is DBNull) ? null : (string)o;
        }

        internal _IEntity Target { get; private set; }
        internal void SetOID(int piOID) { miOID = piOID; }

        public AceTypeEnum AceTypeMask { get; set; }
        public int OID { get { return miOID; } }
        public CAce PrincipalAccess { get { return moAccess; } }

        /// <summary>Binds the entry to the item it secures.</summary>
        public void BindToTarget(_IEntity poTarget) { Target = poTarget; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return null; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.etcSecureEntityRestriction; } }
        public string EntityTypeName { get { return "Access Entry"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CEntityAccessAcesClass : EngineList<CEntityAccessAce>, CEntityAccessAces
    {
    }
}
