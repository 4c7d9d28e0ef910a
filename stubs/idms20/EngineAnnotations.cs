// Stand-in engine (idms20): annotations of document versions, kept per page in the data
// database's tblAnnotation (version, page, kind, z-order, text, creator, owner, date and the
// property bag as XML), and the property bag that carries an annotation's geometry and style.
// Stamps are not kept: their members throw NotSupportedException.
namespace idms20
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Xml;

    internal static class EngineAnnotations
    {
        /// <summary>Column names of tblAnnotation that a program sets through the property bag.</summary>
        internal const string TYPE = "AnnotationType";
        internal const string PAGE = "PageNumber";
        internal const string TEXT = "Text";

        internal static CAnnotationClass Load(CDBClass poDB, int piAnnotationID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblAnnotation WHERE AnnotationID = @p0", piAnnotationID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "Annotation " + piAnnotationID + " does not exist.");
            return new CAnnotationClass(poDB, t.Rows[0]);
        }
    }

    public partial class CAnnotationManagerClass : CAnnotationManager
    {
        public CDB DB { get; set; }

        private CDBClass Open
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No database is open.");
                return o;
            }
        }

        /// <summary>Adds the annotation (OID 0) or saves it over the stored one; gives its ID.</summary>
        public int SaveAnnotation(CAnnotation poAnnotation)
        {
            CAnnotationClass o = poAnnotation as CAnnotationClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not an annotation of this engine.");
            if (o.DocVersionID == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The annotation is bound to no document version.");
            CDBClass oDB = Open;
            object[] a = new object[] { o.DocVersionID, o.PageNumber, (int)o.AnnotationType, o.Zorder, o.Text,
                ((CPropertyBagClass)o.Properties).Serialize(), oDB.UserID, DateTime.Now, o.OID };
            if (o.OID != 0)
            {
                oDB.Database.Exec("UPDATE tblAnnotation SET DocVersionID = @p0, PageNumber = @p1, AnnotationType = @p2, Zorder = @p3, Text = @p4, Properties = @p5 WHERE AnnotationID = @p8", a);
                return o.OID;
            }
            int iID = oDB.Database.Insert("INSERT INTO tblAnnotation (DocVersionID, PageNumber, AnnotationType, Zorder, Text, Properties, CreatorID, OwnerID, CreatedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p6, @p7)", a);
            o.Saved(oDB, iID);
            return iID;
        }

        public bool DeleteAnnotation(_IEntity poAnnotation)
        {
            return Open.Database.Exec("DELETE FROM tblAnnotation WHERE AnnotationID = @p0", poAnnotation.EntityID) > 0;
        }

        /// <summary>The annotations that match the query (version, page, creators, kind), in its order.</summary>
        public CAnnotations BulkRetriveAnnotation(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = Open;
            CAnnotationsClass o = new CAnnotationsClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB.Database, "tblAnnotation", poQuery, "AnnotationID").Rows)
                o.Add(new CAnnotationClass(oDB, r));
            return o;
        }

        public CAnnotation RetriveAnnotation(int plAnnotationID) { return EngineAnnotations.Load(Open, plAnnotationID); }

        public int SaveStamp(CStamp poStamp) { throw new NotSupportedException(); }
        public bool DeleteStamp(_IEntity poStamp, string psReason) { throw new NotSupportedException(); }
        public CStamps BulkRetriveStamps(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public CStamp RetriveStamp(int plStampID) { throw new NotSupportedException(); }
    }

    public partial class CAnnotationsClass : EngineCollection<CAnnotation>, CAnnotations
    {
    }

    /// <summary>
    /// An annotation. The kind, page and text have no setters on the engine's interface: a new or
    /// changed annotation takes them from its property bag (AnnotationType, PageNumber, Text).
    /// </summary>
    public partial class CAnnotationClass : CAnnotation, IEntity
    {
        private CDBClass moDB;
        private int miOID;
        private int miDocVersionID;
        private int miCreatorID;
        private int miOwnerID;
        private DateTime mdCreatedDate;
        private readonly CPropertyBagClass moProperties = new CPropertyBagClass();

        public CAnnotationClass()
        {
        }

        internal CAnnotationClass(CDBClass poDB, DataRow r)
        {
            moDB = poDB;
            miOID = EngineDatabase.Int(r, "AnnotationID");
            miDocVersionID = EngineDatabase.Int(r, "DocVersionID");
            miCreatorID = EngineDatabase.Int(r, "CreatorID");
            miOwnerID = EngineDatabase.Int(r, "OwnerID");
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            Zorder = EngineDatabase.Int(r, "Zorder");
            moProperties.Deserialize(EngineDatabase.Str(r, "Properties"));
            moProperties.SetValue(EngineAnnotations.TYPE, EngineDatabase.Int(r, "AnnotationType").ToString(), 0);
            moProperties.SetValue(EngineAnnotations.PAGE, EngineDatabase.Int(r, "PageNumber").ToString(), 0);
            moProperties.SetValue(EngineAnnotations.TEXT, EngineDatabase.Str(r, "Text"), 0);
        }

        internal int DocVersionID { get { return miDocVersionID; } }

        internal void Saved(CDBClass poDB, int piOID)
        {
            moDB = poDB;
            miOID = piOID;
            miCreatorID = miOwnerID = poDB.UserID;
            mdCreatedDate = DateTime.Now;
        }

        public void BindToDocImage(_IEntity poDocImage) { miDocVersionID = poDocImage.EntityID; }

        public AnnotationTypeEnum AnnotationType
        {
            get
            {
                int i;
                return Int32.TryParse(moProperties.GetValue(EngineAnnotations.TYPE), out i) ? (AnnotationTypeEnum)i : AnnotationTypeEnum.atNotset;
            }
        }

        public int PageNumber
        {
            get
            {
                int i;
                return Int32.TryParse(moProperties.GetValue(EngineAnnotations.PAGE), out i) ? i : 1;
            }
        }

        public string Text { get { return moProperties.GetValue(EngineAnnotations.TEXT); } }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public _ISecurityPrincipal Creator { get { return (moDB == null) ? null : EngineDocuments.User(moDB, miCreatorID) as _ISecurityPrincipal; } }
        public _ISecurityPrincipal Owner { get { return (moDB == null) ? null : EngineDocuments.User(moDB, miOwnerID) as _ISecurityPrincipal; } }

        /// <summary>The bound document version; null until the annotation is bound and stored.</summary>
        public CDocImage DocImage { get { return (moDB == null || miDocVersionID == 0) ? null : EngineDocuments.LoadVersion(moDB, miDocVersionID); } }

        /// <summary>Annotations keep no image of their own here.</summary>
        public CImage Image { get { return null; } }

        public int OID { get { return miOID; } }
        public CPropertyBag Properties { get { return moProperties; } }
        public int Zorder { get; set; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return Text; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation; } }
        public string EntityTypeName { get { return "Annotation"; } }
    }

    /// <summary>Named string values, kept in the order set; serialized as XML.</summary>
    public partial class CPropertyBagClass : CPropertyBag, _IXMLSerializer, IEnumerable
    {
        private readonly List<KeyValuePair<string, string>> moValues = new List<KeyValuePair<string, string>>();

        private int Find(string psName)
        {
            return moValues.FindIndex(p => String.Equals(p.Key, psName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The value of the named property; empty when there is none.</summary>
        public string GetValue(string psPropertyName)
        {
            int i = Find(psPropertyName);
            return (i < 0) ? string.Empty : moValues[i].Value;
        }

        public bool Exist(object pvIndexKey)
        {
            if (pvIndexKey is string) return Find((string)pvIndexKey) >= 0;
            int i = Convert.ToInt32(pvIndexKey);
            return i >= 0 && i < moValues.Count;
        }

        public bool SetValue(string psPropertyName, string pValue, int pAttribute)
        {
            KeyValuePair<string, string> p = new KeyValuePair<string, string>(psPropertyName, pValue ?? string.Empty);
            int i = Find(psPropertyName);
            if (i < 0) moValues.Add(p); else moValues[i] = p;
            return true;
        }

        public CProperty Item(object pvIndexKey) { throw new NotSupportedException(); }

        public IEnumerator GetEnumerator() { return moValues.GetEnumerator(); }

        public string Serialize()
        {
            XmlDocument d = new XmlDocument();
            XmlElement oRoot = d.CreateElement("Properties");
            d.AppendChild(oRoot);
            foreach (KeyValuePair<string, string> p in moValues)
            {
                XmlElement e = d.CreateElement("Property");
                e.SetAttribute("Name", p.Key);
                e.SetAttribute("Value", p.Value);
                oRoot.AppendChild(e);
            }
            return d.OuterXml;
        }

        public void Deserialize(string psXML)
        {
            moValues.Clear();
            if (String.IsNullOrEmpty(psXML)) return;
            XmlDocument d = new XmlDocument();
            d.LoadXml(psXML);
            foreach (XmlElement e in d.DocumentElement.SelectNodes("Property"))
                SetValue(e.GetAttribute("Name"), e.GetAttribute("Value"), 0);
        }
    }
}
