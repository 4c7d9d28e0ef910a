// Stand-in engine (idms20): virtual folders of a data database (tblFolder) and the links of
// documents to them (tblFolderDocLink); tags (tblTag) and their links to entities
// (tblEntityTagLink). Also the database level managers that the SDK points at each database it
// opens and whose other work is not done by the stand-in.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    internal static class EngineFolders
    {
        internal static CVirtualFolderClass Load(CDBClass poDB, int piFolderID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblFolder WHERE FolderID = @p0", piFolderID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The folder does not exist.");
            Demand(poDB, piFolderID, EngineSecurity.SEE);
            return new CVirtualFolderClass(poDB, t.Rows[0]);
        }

        /// <summary>
        /// Whether the session's user holds the permission on the folder: a folder with restrict
        /// entries gives it only to its owner and the users they name (EngineSecurity), any other
        /// folder to every user.
        /// </summary>
        internal static bool HasPermission(CDBClass poDB, int piFolderID, PermissionEnum pePermission)
        {
            int iTypeCode = (int)dmsHelper.EntityTypeCodeEnum.FolderTypeCode;
            return poDB.Database.Scalar("SELECT EntityAccessAceID FROM tblEntityAccessAce WHERE EntityTypeCode = @p0 AND EntityObjectID = @p1 AND AceType <> @p2", iTypeCode, piFolderID, (int)AceTypeEnum.atShare) == null
                || EngineSecurity.HasPermission(poDB, iTypeCode, piFolderID, pePermission);
        }

        /// <summary>An access-denied error unless the session's user holds the permission on the folder.</summary>
        internal static void Demand(CDBClass poDB, int piFolderID, PermissionEnum pePermission)
        {
            if (!HasPermission(poDB, piFolderID, pePermission))
                throw EngineDatabase.Error(EngineSecurity.E_ACCESS_DENIED, "Access to the folder is denied.");
        }

        internal static CTagClass LoadTag(CDBClass poDB, int piTagID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblTag WHERE TagID = @p0", piTagID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The tag does not exist.");
            return new CTagClass(t.Rows[0]);
        }

        internal static CDBClass Open(CDB poDB)
        {
            CDBClass o = poDB as CDBClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No database is open.");
            return o;
        }
    }

    #region Virtual folders

    public partial class CVirtualFolderManagerClass : CVirtualFolderManager
    {
        public CDB DB { get; set; }

        /// <summary>
        /// The folder; an ID of 0 or below (the top of the tree, or the private and public roots that
        /// the program asks about as folders) gives an unsaved folder, not public, with nothing in it.
        /// </summary>
        public CVirtualFolder Retrive(int plFolderID) { return plFolderID <= 0 ? new CVirtualFolderClass() : EngineFolders.Load(EngineFolders.Open(DB), plFolderID); }

        /// <summary>The folders that match the query and its joins (the folders of a document) that the user may see, sorted as it says (by ID otherwise).</summary>
        public CVirtualFolders BulkRetrive(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = EngineFolders.Open(DB);
            CVirtualFoldersClass oList = new CVirtualFoldersClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB.Database, "tblFolder", poQuery, "FolderID", oDB.Schema).Rows)
                if (EngineFolders.HasPermission(oDB, EngineDatabase.Int(r, "FolderID"), EngineSecurity.SEE)) oList.Add(new CVirtualFolderClass(oDB, r));
            return oList;
        }

        /// <summary>Adds or updates a folder. A folder cannot be put under itself or one of its own sub-folders.</summary>
        public int Save(CVirtualFolder poVirtualFolder)
        {
            CVirtualFolderClass o = poVirtualFolder as CVirtualFolderClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a folder of this engine.");
            if (String.IsNullOrEmpty(o.Name)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The folder has no name.");
            CDBClass oDB = EngineFolders.Open(DB);
            for (int iParent = o.ParentID; iParent != 0 && o.OID != 0; )
            {
                if (iParent == o.OID) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A folder cannot be moved into itself or one of its sub-folders.");
                object p = oDB.Database.Scalar("SELECT FolderParentID FROM tblFolder WHERE FolderID = @p0", iParent);
                iParent = (p == null) ? 0 : Convert.ToInt32(p);
            }
            object[] a = new object[] { o.Name, (o.ParentID == 0) ? (object)null : o.ParentID, o.DisplayMask, (int)o.SetAttribute, oDB.UserID, DateTime.Now, o.OID };
            if (o.OID == 0)
                o.SetOID(oDB.Database.Insert("INSERT INTO tblFolder (FolderName, FolderParentID, DisplayMask, FolderAttribute, OwnerID, ModifiedByUserID, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p5, @p5)", a));
            else
            {
                EngineFolders.Demand(oDB, o.OID, PermissionEnum.pModify);
                oDB.Database.Exec("UPDATE tblFolder SET FolderName = @p0, FolderParentID = @p1, DisplayMask = @p2, FolderAttribute = @p3, ModifiedByUserID = @p4, ModifiedDate = @p5 WHERE FolderID = @p6", a);
            }
            return o.OID;
        }

        /// <summary>Deletes the folder with its sub-folders and their document links (the documents stay), when the user may delete each.</summary>
        public bool Delete(IEntity poEntity, string psValue2)
        {
            CDBClass oDB = EngineFolders.Open(DB);
            EngineFolders.Load(oDB, poEntity.EntityID);
            List<int> oFolders = new List<int>();
            oFolders.Add(poEntity.EntityID);
            for (int i = 0; i < oFolders.Count; i++)
                foreach (DataRow r in oDB.Database.Query("SELECT FolderID FROM tblFolder WHERE FolderParentID = @p0", oFolders[i]).Rows) oFolders.Add(EngineDatabase.Int(r, "FolderID"));
            foreach (int iFolderID in oFolders) EngineFolders.Demand(oDB, iFolderID, PermissionEnum.pDelete);
            foreach (int iFolderID in oFolders)
            {
                oDB.Database.Exec("DELETE FROM tblFolderDocLink WHERE FolderID = @p0", iFolderID);
                oDB.Database.Exec("DELETE FROM tblFolder WHERE FolderID = @p0", iFolderID);
            }
            return true;
        }

        /// <summary>Links the document to the folder; gives the link's ID (the existing one when linked already).</summary>
        public int AddFolderDocumentLink(IEntity poDocument, IEntity poFolder)
        {
            CDBClass oDB = EngineFolders.Open(DB);
            EngineDocuments.Load(oDB, poDocument.EntityID);
            EngineFolders.Load(oDB, poFolder.EntityID);
            object o = oDB.Database.Scalar("SELECT FolderDocLinkID FROM tblFolderDocLink WHERE FolderID = @p0 AND DocumentID = @p1", poFolder.EntityID, poDocument.EntityID);
            if (o != null) return Convert.ToInt32(o);
            return oDB.Database.Insert("INSERT INTO tblFolderDocLink (FolderID, DocumentID, CreatedDate) VALUES (@p0, @p1, @p2)", poFolder.EntityID, poDocument.EntityID, DateTime.Now);
        }

        public bool RemoveFolderDocumentLink(IEntity poDocument, IEntity poFolder)
        {
            return EngineFolders.Open(DB).Database.Exec("DELETE FROM tblFolderDocLink WHERE FolderID = @p0 AND DocumentID = @p1", poFolder.EntityID, poDocument.EntityID) > 0;
        }
    }

    public partial class CVirtualFolderClass : CVirtualFolder, IEntity
    {
        private CDBClass moDB;
        private int miOID;
        private int miParentID;
        private int miOwnerID;
        private int miModifiedByID;
        private DateTime mdModifiedDate;
        private CVirtualFoldersClass moSubFolders;

        public CVirtualFolderClass()
        {
        }

        internal CVirtualFolderClass(CDBClass poDB, DataRow r)
        {
            moDB = poDB;
            miOID = EngineDatabase.Int(r, "FolderID");
            miParentID = EngineDatabase.Int(r, "FolderParentID");
            miOwnerID = EngineDatabase.Int(r, "OwnerID");
            miModifiedByID = EngineDatabase.Int(r, "ModifiedByUserID");
            mdModifiedDate = EngineDatabase.Date(r, "ModifiedDate");
            Name = EngineDatabase.Str(r, "FolderName");
            DisplayMask = EngineDatabase.Int(r, "DisplayMask");
            SetAttribute = (VirtualFolderAttributeEnum)EngineDatabase.Int(r, "FolderAttribute");
        }

        internal int ParentID { get { return miParentID; } }
        internal void SetOID(int piOID) { miOID = piOID; }

        public int DisplayMask { get; set; }
        public string Name { get; set; }
        public int OID { get { return miOID; } }

        private VirtualFolderAttributeEnum meAttributes;

        /// <summary>Reads as the attributes; setting turns one attribute bit on.</summary>
        public VirtualFolderAttributeEnum SetAttribute
        {
            get { return meAttributes; }
            set { meAttributes |= value; }
        }

        public void ResetAllAttribute() { meAttributes = VirtualFolderAttributeEnum.vaNotset; }

        /// <summary>Puts the folder under another one; null puts it at the top.</summary>
        public void ParentFolder(IEntity poParentFolder) { miParentID = (poParentFolder == null) ? 0 : poParentFolder.EntityID; }

        /// <summary>The parent folder, null at the top.</summary>
        public object Parent { get { return (miParentID == 0 || moDB == null) ? null : EngineFolders.Load(moDB, miParentID); } }

        public bool HasChildrens
        {
            get { return miOID != 0 && Convert.ToInt32(moDB.Database.Scalar("SELECT COUNT(*) FROM tblFolder WHERE FolderParentID = @p0", miOID)) > 0; }
        }

        /// <summary>
        /// The sub-folders by name, as they were at the first read: a caller that deletes them one
        /// by one walks the list it read.
        /// </summary>
        public CVirtualFolders SubFolders
        {
            get
            {
                if (moSubFolders != null) return moSubFolders;
                CVirtualFoldersClass oList = new CVirtualFoldersClass();
                if (miOID == 0) return oList;
                foreach (DataRow r in moDB.Database.Query("SELECT * FROM tblFolder WHERE FolderParentID = @p0 ORDER BY FolderName", miOID).Rows)
                    if (EngineFolders.HasPermission(moDB, EngineDatabase.Int(r, "FolderID"), EngineSecurity.SEE)) oList.Add(new CVirtualFolderClass(moDB, r));
                moSubFolders = oList;
                return oList;
            }
        }

        /// <summary>The documents linked to the folder, by title.</summary>
        public CDocumentList LinkedDocuments
        {
            get
            {
                CDocumentListClass oList = new CDocumentListClass();
                if (miOID == 0) return oList;
                foreach (DataRow r in moDB.Database.Query("SELECT d.* FROM tblDocument d JOIN tblFolderDocLink l ON l.DocumentID = d.DocumentID WHERE l.FolderID = @p0 ORDER BY d.DocumentTitle, d.DocumentID", miOID).Rows)
                    oList.Add(new CDocumentClass(moDB, r));
                return oList;
            }
        }

        public _ISecurityPrincipal ModifiedBy { get { return EngineDocuments.User(moDB, miModifiedByID) as _ISecurityPrincipal; } }
        public DateTime ModifiedDate { get { return mdModifiedDate; } }
        public _ISecurityPrincipal Owner { get { return EngineDocuments.User(moDB, miOwnerID) as _ISecurityPrincipal; } }
        public CSecurityLabel SecurityLabel { get { return null; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return Name; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.FolderTypeCode; } }
        public string EntityTypeName { get { return "Folder"; } }
    }

    public partial class CVirtualFoldersClass : EngineCollection<CVirtualFolder>, CVirtualFolders
    {
    }

    #endregion

    #region Tags

    public partial class CTagManagerClass : CTagManager
    {
        public CDB DB { get; set; }

        /// <summary>The tags that match the query, sorted as it says (by ID otherwise).</summary>
        public CTags BulkRetrive(dmsHelper.IQuery poQuery)
        {
            CTagsClass oList = new CTagsClass();
            foreach (DataRow r in EngineDataSchema.Select(EngineFolders.Open(DB).Database, "tblTag", poQuery, "TagID").Rows) oList.Add(new CTagClass(r));
            return oList;
        }

        public CTag Retrive(int plTagID) { return EngineFolders.LoadTag(EngineFolders.Open(DB), plTagID); }

        public CTag RetriveByName(string psTagName)
        {
            DataTable t = EngineFolders.Open(DB).Database.Query("SELECT * FROM tblTag WHERE TagName = @p0", (psTagName ?? string.Empty).Trim());
            return (t.Rows.Count == 0) ? null : new CTagClass(t.Rows[0]);
        }

        /// <summary>Adds a tag or renames one; a name is used once (whatever its case).</summary>
        public int Save(CTag poTag)
        {
            CTagClass o = poTag as CTagClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a tag of this engine.");
            string sName = (o.TagName ?? string.Empty).Trim();
            if (sName.Length == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The tag has no name.");
            EngineDatabase oDB = EngineFolders.Open(DB).Database;
            if (oDB.Scalar("SELECT TagID FROM tblTag WHERE TagName = @p0 AND TagID <> @p1", sName, o.OID) != null)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The tag '" + sName + "' already exists.");
            if (o.OID == 0)
                o.SetOID(oDB.Insert("INSERT INTO tblTag (TagName, CreatedDate) VALUES (@p0, @p1)", sName, DateTime.Now));
            else
                oDB.Exec("UPDATE tblTag SET TagName = @p0 WHERE TagID = @p1", sName, o.OID);
            return o.OID;
        }

        /// <summary>Deletes the tag and its links.</summary>
        public bool Delete(_IEntity poTag, string psReason)
        {
            EngineDatabase oDB = EngineFolders.Open(DB).Database;
            oDB.Exec("DELETE FROM tblEntityTagLink WHERE TagID = @p0", poTag.EntityID);
            return oDB.Exec("DELETE FROM tblTag WHERE TagID = @p0", poTag.EntityID) > 0;
        }

        /// <summary>Links the entity to the tag of the name, adding the tag when there is none.</summary>
        public CTag AddEntityTagLink(string psTag, _IEntity poEntity)
        {
            CTag oTag = RetriveByName(psTag);
            if (oTag == null)
            {
                CTagClass oNew = new CTagClass();
                oNew.TagName = psTag;
                Save(oNew);
                oTag = oNew;
            }
            EngineFolders.Open(DB).Database.Exec("INSERT OR IGNORE INTO tblEntityTagLink (TagID, BaseEntityTypeCode, EntityObjectID) VALUES (@p0, @p1, @p2)", oTag.OID, poEntity.EntityTypeCode, poEntity.EntityID);
            return oTag;
        }

        public bool RemoveEntityTagLink(string psTag, _IEntity poEntity)
        {
            CTag oTag = RetriveByName(psTag);
            if (oTag == null) return false;
            return EngineFolders.Open(DB).Database.Exec("DELETE FROM tblEntityTagLink WHERE TagID = @p0 AND BaseEntityTypeCode = @p1 AND EntityObjectID = @p2", oTag.OID, poEntity.EntityTypeCode, poEntity.EntityID) > 0;
        }

        public bool MergeTags(string psSrcTag, string psDestTag) { throw new NotSupportedException(); }
    }

    public partial class CTagClass : CTag, IEntity, dmsHelper.IPersist
    {
        private int miOID;

        public CTagClass()
        {
        }

        internal CTagClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "TagID");
            TagName = EngineDatabase.Str(r, "TagName");
        }

        internal void SetOID(int piOID) { miOID = piOID; }

        public int OID { get { return miOID; } }
        public string TagName { get; set; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return TagName; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.TAGENTITY; } }
        public string EntityTypeName { get { return "Tag"; } }

        public bool LinkEntity(_IEntity poEntity) { throw new NotSupportedException(); }
        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CTagsClass : EngineList<CTag>, CTags
    {
    }

    #endregion
}
