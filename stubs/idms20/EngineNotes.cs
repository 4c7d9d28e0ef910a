// Stand-in engine (idms20): comments (notes) on items of a data database, documents and versions
// among them, in tblComment: the item (type code and ID), the text, who wrote it and when.
// Writing a note on an item takes the permission to see it; adding, changing and deleting notes
// are audited.
namespace idms20
{
    using System;
    using System.Data;

    public partial class CCommentManagerClass : CCommentManager
    {
        public object DB { get; set; }

        private CDBClass Open
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No data database is open.");
                return o;
            }
        }

        /// <summary>Adds a note bound to its item, or changes the text of a saved one; gives its ID.</summary>
        public int Save(CComment poComment)
        {
            CCommentClass o = poComment as CCommentClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a comment of this engine.");
            CDBClass oDB = Open;
            DateTime dNow = DateTime.Now;
            if (o.OID != 0)
            {
                oDB.Database.Exec("UPDATE tblComment SET Comment = @p0, ModifiedDate = @p1 WHERE CommentID = @p2", o.Comment, dNow, o.OID);
                EngineAudit.Write(oDB, AuditEventEnum.document_modifycomment, o.TargetTypeCode, o.TargetID, null);
                return o.OID;
            }
            if (o.TargetTypeCode == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The comment is bound to no item.");
            EngineSecurity.Demand(oDB, o.TargetTypeCode, o.TargetID, PermissionEnum.pView);
            int iID = oDB.Database.Insert("INSERT INTO tblComment (EntityTypeCode, EntityObjectID, Comment, CommentBy, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)",
                o.TargetTypeCode, o.TargetID, o.Comment, oDB.UserID, dNow);
            o.Reload(Load(oDB, iID));
            EngineAudit.Write(oDB, AuditEventEnum.document_addcomment, o.TargetTypeCode, o.TargetID, null);
            return iID;
        }

        /// <summary>Deletes a note (the SDK's proxy carries its ID).</summary>
        public bool Delete(_IEntity poComment)
        {
            CDBClass oDB = Open;
            DataTable t = oDB.Database.Query("SELECT * FROM tblComment WHERE CommentID = @p0", poComment.EntityID);
            if (t.Rows.Count == 0) return false;
            bool bDone = oDB.Database.Exec("DELETE FROM tblComment WHERE CommentID = @p0", poComment.EntityID) > 0;
            if (bDone) EngineAudit.Write(oDB, AuditEventEnum.document_deletecomment, EngineDatabase.Int(t.Rows[0], "EntityTypeCode"), EngineDatabase.Int(t.Rows[0], "EntityObjectID"), null);
            return bDone;
        }

        public CComments BulkRetrive(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = Open;
            CCommentsClass o = new CCommentsClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB.Database, "tblComment", poQuery, "CommentID").Rows) o.Add(new CCommentClass(oDB, r));
            return o;
        }

        public CComment Retrive(int plCommentID) { return Load(Open, plCommentID); }

        private static CCommentClass Load(CDBClass poDB, int piCommentID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblComment WHERE CommentID = @p0", piCommentID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The comment does not exist.");
            return new CCommentClass(poDB, t.Rows[0]);
        }
    }

    /// <summary>A note: its item, text, writer and date.</summary>
    public partial class CCommentClass : CComment, dmsHelper.IPersist, _IEntity
    {
        private int miOID;
        private DateTime mdCreatedDate;
        private CSecurityObjectProxyClass moCommentBy;

        public CCommentClass()
        {
        }

        internal CCommentClass(CDBClass poDB, DataRow r)
        {
            miOID = EngineDatabase.Int(r, "CommentID");
            TargetTypeCode = EngineDatabase.Int(r, "EntityTypeCode");
            TargetID = EngineDatabase.Int(r, "EntityObjectID");
            Comment = EngineDatabase.Str(r, "Comment");
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            moCommentBy = new CSecurityObjectProxyClass();
            moCommentBy.ID = EngineDatabase.Int(r, "CommentBy");
            moCommentBy.PrincipalType = SecurityPrincipalTypeEnum.User;
            object oName = poDB.MasterDatabase.Scalar("SELECT UserName FROM tblUsers WHERE UserID = @p0", moCommentBy.ID);
            moCommentBy.Name = (oName == null || oName is DBNull) ? null : (string)oName;
        }

        internal void Reload(CCommentClass po)
        {
            miOID = po.miOID;
            mdCreatedDate = po.mdCreatedDate;
            moCommentBy = po.moCommentBy;
        }

        internal int TargetTypeCode { get; private set; }
        internal int TargetID { get; private set; }

        /// <summary>Binds the note to the item it is written on.</summary>
        public void BindToEntity(_IEntity poEntity)
        {
            TargetTypeCode = poEntity.EntityTypeCode;
            TargetID = poEntity.EntityID;
        }

        public int OID { get { return miOID; } }
        public string Comment { get; set; }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public _ISecurityPrincipal CommentBy { get { return moCommentBy; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return Comment; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.edocNoteTypeID; } }
        public string EntityTypeName { get { return "Note"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CCommentsClass : EngineList<CComment>, CComments
    {
    }
}
