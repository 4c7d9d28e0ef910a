// Stand-in engine (idms20): the database level managers that the SDK points at each data database
// it opens (AssignDBToDBLevelManagers) but whose work (stacks, annotations and stamps, saved
// queries, audit records) the stand-in does not do: they hold their database and nothing else.
namespace idms20
{
    using System;

    public partial class CDataManagerClass : CDataManager
    {
        public event __CDataManager_CompletedEventHandler Completed;

        public CDB DB { get; set; }

        public int SaveRelatedDocumentLink(CRelatedDocument poRelatedDocument) { throw new NotSupportedException(); }
        public bool RemoveRelatedDocumentLink(int plRElatedDocumentID) { throw new NotSupportedException(); }
        public CDataList BulkRetriveDataListItem(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public CDataListItem RetriveDataListItem(int plEntityTypeCode, int plDoataListItemID) { throw new NotSupportedException(); }
        public CDataListItem CreateDataListItem(int plDataTypeCode) { throw new NotSupportedException(); }
        public int SaveDataListItem(CDataListItem poDataListItem) { throw new NotSupportedException(); }
        public bool DeleteDataListItem(_IEntity poDataListItem, string psReason) { throw new NotSupportedException(); }
        public bool RemoveDataListItemLink(_IEntity poEntityLink) { throw new NotSupportedException(); }
        public int SaveDataListItemLink(CEntityLink poEntityLink) { throw new NotSupportedException(); }
        public CEntityLinkList LinkedTo(_IEntity poDataListItem) { throw new NotSupportedException(); }
        public CEntityLinkList LinkedFrom(_IEntity poDataListItem) { throw new NotSupportedException(); }
    }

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

    public partial class CQueryManagerClass : CQueryManager
    {
        public object DB { get; set; }

        public int SaveQuery(CQueryListItem poQueryList) { throw new NotSupportedException(); }
        public bool DeleteQuery(_IEntity poQueryList, string psReason) { throw new NotSupportedException(); }
        public CQueryList BulkRetriveQueries(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public CQueryListItem RetriveQuery(int plQueryID) { throw new NotSupportedException(); }
        public object ExecuteQuery(CQuery poQuery) { throw new NotSupportedException(); }
        public string ExecuteScalarQuery(CQuery poQuery) { throw new NotSupportedException(); }
    }
}
