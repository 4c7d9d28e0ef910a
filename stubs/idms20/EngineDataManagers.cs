// Stand-in engine (idms20): the database level managers that the SDK points at each data database
// it opens (AssignDBToDBLevelManagers) but whose work (annotations and stamps, audit records) the stand-in does not do: they hold their database and nothing else.
namespace idms20
{
    using System;

    public partial class CAnnotationManagerClass : CAnnotationManager
    {
        public CDB DB { get; set; }

        public int SaveStamp(CStamp poStamp) { throw new NotSupportedException(); }
        public int SaveAnnotation(CAnnotation poAnnotation) { throw new NotSupportedException(); }
        public bool DeleteStamp(_IEntity poStamp, string psReason) { throw new NotSupportedException(); }
        public bool DeleteAnnotation(_IEntity poAnnotation) { throw new NotSupportedException(); }
        public CAnnotations BulkRetriveAnnotation(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public CAnnotation RetriveAnnotation(int plAnnotationID) { throw new NotSupportedException(); }
        public CStamps BulkRetriveStamps(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public CStamp RetriveStamp(int plStampID) { throw new NotSupportedException(); }
    }
}
