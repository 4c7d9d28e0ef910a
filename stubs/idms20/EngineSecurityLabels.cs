// Stand-in engine (idms20): security labels. The labels and their entries (principal and
// permission bits) live in the master database (tblSecurityLabel, tblSecurityLabelAce); which
// item of a data database carries which label is in tblEntitySecurityLabel (a document's label is
// also its tblDocument.SecurityLabelID). A folder may carry a content label as well, the label
// of the documents filed in it. A label's entries give their principals permissions on the items
// that carry it, as shares do (EngineSecurity), unless an item is restricted. The program sets
// the labels 1 (on stamp annotations), 2 and 3 (on a public folder and its content) by number: a
// master database without labels is given those three, each letting Everyone view.
namespace idms20
{
    using System;
    using System.Data;

    internal static class EngineSecurityLabels
    {
        private static readonly object[][] BUILT_IN = new object[][]
        {
            new object[] { 1, "Annotation", "Label of stamp annotations", LabelTypeEnum.LabelOnAnnotation },
            new object[] { 2, "Public", "Label of public folders", LabelTypeEnum.ltNonDocument },
            new object[] { 3, "Public Content", "Label of what is filed in public folders", LabelTypeEnum.ltDocument },
        };

        /// <summary>The master database with the built-in labels in place.</summary>
        internal static EngineDatabase Master(EngineDatabase poMaster)
        {
            if (Convert.ToInt32(poMaster.Scalar("SELECT COUNT(*) FROM tblSecurityLabel")) == 0)
            {
                DateTime dNow = DateTime.Now;
                foreach (object[] a in BUILT_IN)
                {
                    poMaster.Exec("INSERT INTO tblSecurityLabel (SecurityLabelID, Name, Description, LabelType, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)", a[0], a[1], a[2], (int)(LabelTypeEnum)a[3], dNow);
                    poMaster.Exec("INSERT INTO tblSecurityLabelAce (SecurityLabelID, PrincipalID, PrincipalType, PermissionMask) SELECT @p0, SpecialGroupID, @p1, @p2 FROM tblSpecialGroups WHERE Name = 'Everyone'",
                        a[0], (int)SecurityPrincipalTypeEnum.SpecialGroup, (int)PermissionEnum.pView);
                }
            }
            return poMaster;
        }

        internal static CSecurityLabelClass Load(EngineDatabase poMaster, int piSecurityLabelID)
        {
            DataTable t = Master(poMaster).Query("SELECT * FROM tblSecurityLabel WHERE SecurityLabelID = @p0", piSecurityLabelID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The security label does not exist.");
            return new CSecurityLabelClass(t.Rows[0]);
        }

        /// <summary>Puts a label (or a folder's content label) on an item, in place of the one it had.</summary>
        internal static bool Set(CDBClass poDB, _IEntity poEntity, _IEntity poLabel, bool pbContent)
        {
            CSecurityLabelClass oLabel = Load(poDB.MasterDatabase, poLabel.EntityID);
            if (oLabel.Deactivated) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The security label is deactivated.");
            EngineSecurity.Demand(poDB, poEntity.EntityTypeCode, poEntity.EntityID, PermissionEnum.pSetLabel);
            poDB.Database.Exec("INSERT OR REPLACE INTO tblEntitySecurityLabel (EntityTypeCode, EntityObjectID, SecurityLabelID, IsContentLabel) VALUES (@p0, @p1, @p2, @p3)",
                poEntity.EntityTypeCode, poEntity.EntityID, oLabel.OID, pbContent ? 1 : 0);
            if (!pbContent && poEntity.EntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY)
                poDB.Database.Exec("UPDATE tblDocument SET SecurityLabelID = @p0 WHERE DocumentID = @p1", oLabel.OID, poEntity.EntityID);
            EngineAudit.Write(poDB, AuditEventEnum.document_setsecuritylabel, poEntity.EntityTypeCode, poEntity.EntityID, oLabel.Name);
            return true;
        }

        /// <summary>Takes an item's label off.</summary>
        internal static bool Remove(CDBClass poDB, _IEntity poEntity)
        {
            EngineSecurity.Demand(poDB, poEntity.EntityTypeCode, poEntity.EntityID, PermissionEnum.pSetLabel);
            if (poEntity.EntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY)
                poDB.Database.Exec("UPDATE tblDocument SET SecurityLabelID = NULL WHERE DocumentID = @p0", poEntity.EntityID);
            return poDB.Database.Exec("DELETE FROM tblEntitySecurityLabel WHERE EntityTypeCode = @p0 AND EntityObjectID = @p1 AND IsContentLabel = 0", poEntity.EntityTypeCode, poEntity.EntityID) > 0;
        }

        /// <summary>
        /// The permissions the entries of an item's label give a user of the given principals; for
        /// a document also those of the content labels of the folders it is filed in
        /// that the user may see.
        /// </summary>
        internal static int Grants(CDBClass poDB, int piEntityTypeCode, int piEntityID, System.Collections.Generic.HashSet<string> poPrincipals)
        {
            DataTable tLabels = poDB.Database.Query("SELECT SecurityLabelID FROM tblEntitySecurityLabel WHERE EntityTypeCode = @p0 AND EntityObjectID = @p1 AND IsContentLabel = 0", piEntityTypeCode, piEntityID);
            if (piEntityTypeCode == (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY)
                foreach (DataRow f in poDB.Database.Query("SELECT SecurityLabelID, EntityObjectID FROM tblEntitySecurityLabel WHERE IsContentLabel = 1 AND EntityObjectID IN (SELECT FolderID FROM tblFolderDocLink WHERE DocumentID = @p0)", piEntityID).Rows)
                    if (EngineFolders.HasPermission(poDB, EngineDatabase.Int(f, "EntityObjectID"), EngineSecurity.SEE)) tLabels.Rows.Add(f["SecurityLabelID"]);
            int iMask = 0;
            foreach (DataRow l in tLabels.Rows)
                foreach (DataRow r in poDB.MasterDatabase.Query("SELECT * FROM tblSecurityLabelAce WHERE SecurityLabelID = @p0", EngineDatabase.Int(l, "SecurityLabelID")).Rows)
                    if (poPrincipals.Contains(EngineDatabase.Int(r, "PrincipalType") + ":" + EngineDatabase.Int(r, "PrincipalID")))
                        iMask |= EngineDatabase.Int(r, "PermissionMask");
            return iMask;
        }
    }

    public partial class CSecurityManagerClass
    {
        /// <summary>The labels that match the query.</summary>
        public CSecurityLabels BulkRetriveSecurityLabels(dmsHelper.IQuery poQuery)
        {
            CSecurityLabelsClass o = new CSecurityLabelsClass();
            foreach (DataRow r in EngineDataSchema.Select(EngineSecurityLabels.Master(Database), "tblSecurityLabel", poQuery, "SecurityLabelID").Rows)
                o.Add(new CSecurityLabelClass(r));
            return o;
        }

        public CSecurityLabel RetriveSecurityLabel(int plSecurityLabelID) { return EngineSecurityLabels.Load(Database, plSecurityLabelID); }

        /// <summary>Adds a label (OID 0) or stores its name and description; gives the label's ID.</summary>
        public int SaveSecurityLabel(CSecurityLabel poSecurityLabel)
        {
            CSecurityLabelClass o = poSecurityLabel as CSecurityLabelClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a security label of this engine.");
            if (String.IsNullOrEmpty(o.Name)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The security label has no name.");
            EngineDatabase oDB = EngineSecurityLabels.Master(Database);
            if (o.OID == 0)
                o.SetOID(oDB.Insert("INSERT INTO tblSecurityLabel (Name, Description, LabelType, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p3)", o.Name, o.Description, (int)o.LabelType, DateTime.Now));
            else if (oDB.Exec("UPDATE tblSecurityLabel SET Name = @p0, Description = @p1, ModifiedDate = @p2 WHERE SecurityLabelID = @p3", o.Name, o.Description, DateTime.Now, o.OID) == 0)
                throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The security label does not exist.");
            return o.OID;
        }

        /// <summary>Labels are deactivated, not deleted: the items that carry one keep it.</summary>
        public bool DeactivateSecurityLabel(_IEntity poSecurityLabel, string psReason)
        {
            return Database.Exec("UPDATE tblSecurityLabel SET Deactivated = 1, ModifiedDate = @p0 WHERE SecurityLabelID = @p1", DateTime.Now, poSecurityLabel.EntityID) > 0;
        }

        public CSecurityLabelAces BulkRetriveSecurityLabelAce(_IEntity poSecurityLabel)
        {
            CSecurityLabelAcesClass o = new CSecurityLabelAcesClass();
            foreach (DataRow r in Database.Query("SELECT * FROM tblSecurityLabelAce WHERE SecurityLabelID = @p0 ORDER BY SecurityLabelAceID", poSecurityLabel.EntityID).Rows)
                o.Add(new CSecurityLabelAceClass(r));
            return o;
        }

        public CSecurityLabelAce RetriveSecurityLabelAce(int plAceID)
        {
            DataTable t = Database.Query("SELECT * FROM tblSecurityLabelAce WHERE SecurityLabelAceID = @p0", plAceID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The security label entry does not exist.");
            return new CSecurityLabelAceClass(t.Rows[0]);
        }

        public bool DeleteSecurityLabelAce(_IEntity poSecurityLabelAce)
        {
            return Database.Exec("DELETE FROM tblSecurityLabelAce WHERE SecurityLabelAceID = @p0", poSecurityLabelAce.EntityID) > 0;
        }

        public bool SetSecurityLabel(_IDB poDB, _IEntity poEntity, _IEntity poSecuritLabel)
        {
            return EngineSecurityLabels.Set(EngineSecurity.Data(poDB), poEntity, poSecuritLabel, false);
        }

        public bool RemoveSecurityLabel(_IDB poDB, _IEntity poEntity)
        {
            return EngineSecurityLabels.Remove(EngineSecurity.Data(poDB), poEntity);
        }

        public bool SetContentSecurityLabel(_IDB poDB, _IEntity poFolder, _IEntity poContentSecuritLabel)
        {
            return EngineSecurityLabels.Set(EngineSecurity.Data(poDB), poFolder, poContentSecuritLabel, true);
        }
    }

    public partial class CSecurityLabelClass : CSecurityLabel, dmsHelper.IPersist, IEntity
    {
        private int miOID;
        private string msName;
        private string msDescription;
        private readonly LabelTypeEnum meLabelType;
        private readonly bool mbDeactivated;
        private readonly DateTime mdCreatedDate;
        private readonly DateTime mdModifiedDate;

        public CSecurityLabelClass()
        {
        }

        internal CSecurityLabelClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "SecurityLabelID");
            msName = EngineDatabase.Str(r, "Name");
            msDescription = EngineDatabase.Str(r, "Description");
            meLabelType = (LabelTypeEnum)EngineDatabase.Int(r, "LabelType");
            mbDeactivated = EngineDatabase.Bool(r, "Deactivated");
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            mdModifiedDate = EngineDatabase.Date(r, "ModifiedDate");
        }

        public int OID { get { return miOID; } }
        public string Name { get { return msName; } set { msName = value; } }
        public string Description { get { return msDescription; } set { msDescription = value; } }
        public LabelTypeEnum LabelType { get { return meLabelType; } }
        public bool Deactivated { get { return mbDeactivated; } }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public DateTime ModifiedDate { get { return mdModifiedDate; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msName; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode; } }
        public string EntityTypeName { get { return "Security Label"; } }

        internal void SetOID(int piOID) { miOID = piOID; }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CSecurityLabelsClass : EngineList<CSecurityLabel>, CSecurityLabels
    {
    }

    /// <summary>An entry of a label: the principal and the permission bits the label leaves it.</summary>
    public partial class CSecurityLabelAceClass : CSecurityLabelAce, dmsHelper.IPersist, IEntity
    {
        private readonly int miOID;

        public CSecurityLabelAceClass()
        {
        }

        internal CSecurityLabelAceClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "SecurityLabelAceID");
            SecurityLabelID = EngineDatabase.Int(r, "SecurityLabelID");
        }

        internal int SecurityLabelID { get; private set; }

        public void BindToSecurityLabel(_IEntity poSecurityLabel) { SecurityLabelID = poSecurityLabel.EntityID; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return null; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.dmSecurityLabelAceEntityTypeCode; } }
        public string EntityTypeName { get { return "Security Label Access"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CSecurityLabelAcesClass : EngineList<CSecurityLabelAce>, CSecurityLabelAces
    {
    }
}
