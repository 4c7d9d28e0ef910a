// Stand-in engine (idms20): the annotation manager's work on a data database. Annotations are
// stored per version and page (tblAnnotation: type, text, z-order, their properties as name and
// value pairs, an image for stamps, who made and owns them); stamp templates (tblStamp) carry a
// label, a type (general, signature, ...), an image and their owner.
namespace idms20
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    public partial class CAnnotationManagerClass : CAnnotationManager
    {
        public CDB DB { get; set; }

        private CDBClass Open
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No data database is open.");
                return o;
            }
        }

        /// <summary>Adds an annotation to the version it is bound to, or saves a stored one; gives its ID.</summary>
        public int SaveAnnotation(CAnnotation poAnnotation)
        {
            CAnnotationClass o = poAnnotation as CAnnotationClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not an annotation of this engine.");
            CDBClass oDB = Open;
            o.TakeFromProperties();
            DateTime dNow = DateTime.Now;
            CImageClass oImage = o.Image as CImageClass;
            object[] a = new object[] { o.VersionID, o.PageNumber, (int)o.AnnotationType, o.Text, o.Zorder, o.PropertyBag.ToText(),
                (oImage == null) ? null : oImage.Data, (oImage == null) ? null : oImage.FileName, oDB.UserID, dNow, o.OID };
            if (o.OID != 0)
            {
                oDB.Database.Exec("UPDATE tblAnnotation SET PageNumber = @p1, AnnotationType = @p2, AnnotationText = @p3, Zorder = @p4, Properties = @p5, Image = @p6, ImageFileName = @p7, ModifiedDate = @p9 WHERE AnnotationID = @p10", a);
                return o.OID;
            }
            if (o.VersionID == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The annotation is bound to no document version.");
            int iID = oDB.Database.Insert("INSERT INTO tblAnnotation (DocVersionID, PageNumber, AnnotationType, AnnotationText, Zorder, Properties, Image, ImageFileName, CreatorID, OwnerID, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p8, @p9, @p9)", a);
            o.Reload(LoadAnnotation(oDB, iID));
            return iID;
        }

        /// <summary>Deletes an annotation (the SDK's proxy carries its ID).</summary>
        public bool DeleteAnnotation(_IEntity poAnnotation)
        {
            return Open.Database.Exec("DELETE FROM tblAnnotation WHERE AnnotationID = @p0", poAnnotation.EntityID) > 0;
        }

        public CAnnotations BulkRetriveAnnotation(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = Open;
            CAnnotationsClass o = new CAnnotationsClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB.Database, "tblAnnotation", poQuery, "AnnotationID").Rows) o.Add(new CAnnotationClass(oDB, r));
            return o;
        }

        public CAnnotation RetriveAnnotation(int plAnnotationID) { return LoadAnnotation(Open, plAnnotationID); }

        private static CAnnotationClass LoadAnnotation(CDBClass poDB, int piID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblAnnotation WHERE AnnotationID = @p0", piID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The annotation does not exist.");
            return new CAnnotationClass(poDB, t.Rows[0]);
        }

        /// <summary>Adds a stamp template (owned by the session's user) or saves a stored one; gives its ID.</summary>
        public int SaveStamp(CStamp poStamp)
        {
            CStampClass o = poStamp as CStampClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a stamp of this engine.");
            if (String.IsNullOrEmpty(o.StampLabel)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A stamp needs a label.");
            CDBClass oDB = Open;
            DateTime dNow = DateTime.Now;
            CImageClass oImage = o.Image as CImageClass;
            object[] a = new object[] { o.StampLabel, (int)o.StampType, o.IsSystemDefined, (oImage == null) ? null : oImage.Data, (oImage == null) ? null : oImage.FileName, oDB.UserID, dNow, o.OID };
            if (o.OID != 0)
            {
                oDB.Database.Exec("UPDATE tblStamp SET StampLabel = @p0, StampTypeMask = @p1, IsSystemDefined = @p2, Image = @p3, ImageFileName = @p4, ModifiedByUserID = @p5, ModifiedDate = @p6 WHERE StampID = @p7", a);
                return o.OID;
            }
            int iID = oDB.Database.Insert("INSERT INTO tblStamp (StampLabel, StampTypeMask, IsSystemDefined, Image, ImageFileName, OwnerID, CreatorID, ModifiedByUserID, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p5, @p5, @p6, @p6)", a);
            o.Reload(LoadStamp(oDB, iID));
            return iID;
        }

        /// <summary>Deletes a stamp template; a system-defined one stays.</summary>
        public bool DeleteStamp(_IEntity poStamp, string psReason)
        {
            CDBClass oDB = Open;
            if (LoadStamp(oDB, poStamp.EntityID).IsSystemDefined)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "A system-defined stamp cannot be deleted.");
            return oDB.Database.Exec("DELETE FROM tblStamp WHERE StampID = @p0", poStamp.EntityID) > 0;
        }

        public CStamps BulkRetriveStamps(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = Open;
            CStampsClass o = new CStampsClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB.Database, "tblStamp", poQuery, "StampID").Rows) o.Add(new CStampClass(oDB, r));
            return o;
        }

        public CStamp RetriveStamp(int plStampID) { return LoadStamp(Open, plStampID); }

        private static CStampClass LoadStamp(CDBClass poDB, int piID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblStamp WHERE StampID = @p0", piID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The stamp does not exist.");
            return new CStampClass(poDB, t.Rows[0]);
        }

        internal static CSecurityObjectProxyClass User(CDBClass poDB, int piUserID)
        {
            CSecurityObjectProxyClass o = new CSecurityObjectProxyClass();
            o.ID = piUserID;
            o.PrincipalType = SecurityPrincipalTypeEnum.User;
            object oName = poDB.MasterDatabase.Scalar("SELECT UserName FROM tblUsers WHERE UserID = @p0", piUserID);
            o.Name = (oName == null || oName is DBNull) ? null : (string)oName;
            return o;
        }

        internal static CImageClass Image(DataRow r)
        {
            return (r["Image"] is byte[]) ? CImageClass.Of((byte[])r["Image"], EngineDatabase.Str(r, "ImageFileName")) : null;
        }
    }

    /// <summary>An annotation on a page of a document version.</summary>
    public partial class CAnnotationClass : CAnnotation, dmsHelper.IPersist, IEntity
    {
        private int miOID;
        private CDBClass moDB;
        private int miPageNumber;
        private AnnotationTypeEnum meType;
        private string msText;
        private CImage moImage;
        private DateTime mdCreatedDate;
        private int miCreatorID;
        private int miOwnerID;
        private CPropertyBagClass moProperties = new CPropertyBagClass();

        public CAnnotationClass()
        {
        }

        internal CAnnotationClass(CDBClass poDB, DataRow r)
        {
            moDB = poDB;
            miOID = EngineDatabase.Int(r, "AnnotationID");
            VersionID = EngineDatabase.Int(r, "DocVersionID");
            miPageNumber = EngineDatabase.Int(r, "PageNumber");
            meType = (AnnotationTypeEnum)EngineDatabase.Int(r, "AnnotationType");
            msText = EngineDatabase.Str(r, "AnnotationText");
            Zorder = EngineDatabase.Int(r, "Zorder");
            moProperties = CPropertyBagClass.FromText(EngineDatabase.Str(r, "Properties"));
            moImage = CAnnotationManagerClass.Image(r);
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            miCreatorID = EngineDatabase.Int(r, "CreatorID");
            miOwnerID = EngineDatabase.Int(r, "OwnerID");
        }

        internal void Reload(CAnnotationClass po)
        {
            moDB = po.moDB;
            miOID = po.miOID;
            mdCreatedDate = po.mdCreatedDate;
            miCreatorID = po.miCreatorID;
            miOwnerID = po.miOwnerID;
        }

        /// <summary>
        /// The interface gives the type, page and text no setters: the program sets them as
        /// properties of the annotation's bag, and the save takes them from there.
        /// </summary>
        internal void TakeFromProperties()
        {
            string s = moProperties.GetValue("AnnotationType");
            if (s != null) meType = (AnnotationTypeEnum)Convert.ToInt32(s);
            s = moProperties.GetValue("PageNumber");
            if (s != null) miPageNumber = Convert.ToInt32(s);
            s = moProperties.GetValue("Text");
            if (s != null) msText = s;
        }

        internal int VersionID { get; private set; }
        internal CPropertyBagClass PropertyBag { get { return moProperties; } }

        /// <summary>Binds the annotation to the version it is on.</summary>
        public void BindToDocImage(_IEntity poDocImage) { VersionID = poDocImage.EntityID; }

        public int OID { get { return miOID; } }
        public AnnotationTypeEnum AnnotationType { get { return meType; } }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public _ISecurityPrincipal Creator { get { return (moDB == null) ? null : CAnnotationManagerClass.User(moDB, miCreatorID); } }
        public _ISecurityPrincipal Owner { get { return (moDB == null) ? null : CAnnotationManagerClass.User(moDB, miOwnerID); } }
        public CDocImage DocImage { get { return (VersionID == 0 || moDB == null) ? null : EngineDocuments.LoadVersion(moDB, VersionID); } }
        public CImage Image { get { return moImage; } }
        public int PageNumber { get { return miPageNumber; } }
        public CPropertyBag Properties { get { return moProperties; } }
        public string Text { get { return msText; } }
        public int Zorder { get; set; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msText; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation; } }
        public string EntityTypeName { get { return "Annotation"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CAnnotationsClass : EngineList<CAnnotation>, CAnnotations
    {
    }

    /// <summary>A stamp template.</summary>
    public partial class CStampClass : CStamp, dmsHelper.IPersist, IEntity
    {
        private int miOID;
        private CDBClass moDB;
        private DateTime mdCreatedDate;
        private DateTime mdModifiedDate;
        private int miCreatorID;
        private int miModifiedByID;

        public CStampClass()
        {
        }

        internal CStampClass(CDBClass poDB, DataRow r)
        {
            moDB = poDB;
            miOID = EngineDatabase.Int(r, "StampID");
            StampLabel = EngineDatabase.Str(r, "StampLabel");
            StampType = (StampTypeEnum)EngineDatabase.Int(r, "StampTypeMask");
            IsSystemDefined = EngineDatabase.Bool(r, "IsSystemDefined");
            Image = CAnnotationManagerClass.Image(r);
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            mdModifiedDate = EngineDatabase.Date(r, "ModifiedDate");
            miCreatorID = EngineDatabase.Int(r, "CreatorID");
            miModifiedByID = EngineDatabase.Int(r, "ModifiedByUserID");
        }

        internal void Reload(CStampClass po)
        {
            moDB = po.moDB;
            miOID = po.miOID;
            mdCreatedDate = po.mdCreatedDate;
            mdModifiedDate = po.mdModifiedDate;
            miCreatorID = po.miCreatorID;
            miModifiedByID = po.miModifiedByID;
        }

        public int OID { get { return miOID; } }
        public string StampLabel { get; set; }
        public StampTypeEnum StampType { get; set; }
        public bool IsSystemDefined { get; set; }
        public CImage Image { get; set; }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public DateTime ModifiedDate { get { return mdModifiedDate; } }
        public _ISecurityPrincipal Creator { get { return (moDB == null) ? null : CAnnotationManagerClass.User(moDB, miCreatorID); } }
        public _ISecurityPrincipal ModifiedBy { get { return (moDB == null) ? null : CAnnotationManagerClass.User(moDB, miModifiedByID); } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return StampLabel; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.StampDefinition; } }
        public string EntityTypeName { get { return "Stamp"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CStampsClass : EngineList<CStamp>, CStamps
    {
    }

    /// <summary>Named values of an annotation (colour, border width, stamp type ...), kept in order.</summary>
    public partial class CPropertyBagClass : EngineCollection<CProperty>, CPropertyBag
    {
        private readonly List<KeyValuePair<string, string>> moValues = new List<KeyValuePair<string, string>>();

        private int IndexOf(string psName)
        {
            for (int i = 0; i < moValues.Count; i++) if (String.Compare(moValues[i].Key, psName, true) == 0) return i;
            return -1;
        }

        /// <summary>A property by name, or by position.</summary>
        public new bool Exist(object pvIndexKey)
        {
            string s = pvIndexKey as string;
            return (s != null) ? IndexOf(s) >= 0 : base.Exist(pvIndexKey);
        }

        public new CProperty Item(object pvIndexKey)
        {
            string s = pvIndexKey as string;
            return (s != null) ? base.Item(IndexOf(s)) : base.Item(pvIndexKey);
        }

        /// <summary>The value of a property; null when the bag has none of that name.</summary>
        public string GetValue(string psPropertyName)
        {
            int i = IndexOf(psPropertyName);
            return (i < 0) ? null : moValues[i].Value;
        }

        public bool SetValue(string psPropertyName, string pValue, int pAttribute)
        {
            int i = IndexOf(psPropertyName);
            if (i >= 0)
            {
                moValues[i] = new KeyValuePair<string, string>(psPropertyName, pValue);
                return true;
            }
            moValues.Add(new KeyValuePair<string, string>(psPropertyName, pValue));
            Add(new CPropertyClass());
            return true;
        }

        /// <summary>The bag as text: a line of escaped name and value for each property.</summary>
        internal string ToText()
        {
            StringBuilder o = new StringBuilder();
            foreach (KeyValuePair<string, string> p in moValues)
                o.Append(Uri.EscapeDataString(p.Key)).Append('=').Append(Uri.EscapeDataString(p.Value ?? string.Empty)).Append('\n');
            return o.ToString();
        }

        internal static CPropertyBagClass FromText(string psText)
        {
            CPropertyBagClass o = new CPropertyBagClass();
            foreach (string s in (psText ?? string.Empty).Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = s.IndexOf('=');
                if (i > 0) o.SetValue(Uri.UnescapeDataString(s.Substring(0, i)), Uri.UnescapeDataString(s.Substring(i + 1)), 0);
            }
            return o;
        }
    }

    public partial class CPropertyClass : CProperty
    {
    }
}
