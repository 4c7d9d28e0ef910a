// Stand-in engine (idms20): the file templates of the master database (tblFileTemplates: name,
// file type, the file's bytes), which a new document can start from. The program reads, lists,
// renames and deletes them; a template saved with OID 0 is added with what it carries: a new one's file
// is read into its Image, and its file type is that file's name.
namespace idms20
{
    using System;
    using System.Data;

    public partial class CTemplateManagerClass : CTemplateManager
    {
        private static EngineDatabase Master(CMasterDB poMasterDB)
        {
            IEngineDatabase o = poMasterDB as IEngineDatabase;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_NOT_LOGGED_IN, "No master database is open.");
            return o.Database;
        }

        public CFileTemplates BulkRetriveFileTemplate(CMasterDB poMasterDB, dmsHelper.IQuery poQuery)
        {
            CFileTemplatesClass o = new CFileTemplatesClass();
            foreach (DataRow r in EngineDataSchema.Select(Master(poMasterDB), "tblFileTemplates", poQuery, "FileTemplateID").Rows) o.Add(new CFileTemplateClass(r));
            return o;
        }

        public CFileTemplate RetriveFileTemplate(CMasterDB poMasterDB, int plFileTemplateID)
        {
            DataTable t = Master(poMasterDB).Query("SELECT * FROM tblFileTemplates WHERE FileTemplateID = @p0", plFileTemplateID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The file template does not exist.");
            return new CFileTemplateClass(t.Rows[0]);
        }

        /// <summary>Adds a template (OID 0) or stores its name; gives the template's ID.</summary>
        public int SaveFileTemplate(CMasterDB poMasterDB, CFileTemplate poFileTemplate)
        {
            CFileTemplateClass o = poFileTemplate as CFileTemplateClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a file template of this engine.");
            if (String.IsNullOrEmpty(o.TemplateName)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The file template has no name.");
            EngineDatabase oDB = Master(poMasterDB);
            if (o.OID == 0)
            {
                CImageClass oImage = o.Image as CImageClass;
                o.SetOID(oDB.Insert("INSERT INTO tblFileTemplates (TemplateName, FileType, Image, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p3)",
                    o.TemplateName, o.FileType, (oImage != null) ? oImage.Data : new byte[0], DateTime.Now));
            }
            else if (oDB.Exec("UPDATE tblFileTemplates SET TemplateName = @p0, ModifiedDate = @p1 WHERE FileTemplateID = @p2", o.TemplateName, DateTime.Now, o.OID) == 0)
                throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The file template does not exist.");
            return o.OID;
        }

        public bool DeleteFileTemplate(CMasterDB poMasterDB, _IEntity poFileTemplate)
        {
            return Master(poMasterDB).Exec("DELETE FROM tblFileTemplates WHERE FileTemplateID = @p0", poFileTemplate.EntityID) > 0;
        }
    }

    public partial class CFileTemplateClass : CFileTemplate
    {
        private int miOID;
        private string msTemplateName;
        private readonly string msFileType;
        private readonly CImage moImage;
        private readonly DateTime mdCreatedDate;
        private readonly DateTime mdModifiedDate;

        public CFileTemplateClass()
        {
            moImage = new CImageClass();
        }

        internal CFileTemplateClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "FileTemplateID");
            msTemplateName = EngineDatabase.Str(r, "TemplateName");
            msFileType = EngineDatabase.Str(r, "FileType");
            moImage = CImageClass.Of((r["Image"] as byte[]) ?? new byte[0], msFileType);
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            mdModifiedDate = EngineDatabase.Date(r, "ModifiedDate");
        }

        public int OID { get { return miOID; } }
        public string TemplateName { get { return msTemplateName; } set { msTemplateName = value; } }
        public string FileType { get { return msFileType ?? ((CImageClass)moImage).FileName; } }
        public CImage Image { get { return moImage; } }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public DateTime ModifiedDate { get { return mdModifiedDate; } }

        internal void SetOID(int piOID) { miOID = piOID; }
    }

    public partial class CFileTemplatesClass : EngineCollection<CFileTemplate>, CFileTemplates
    {
    }
}
