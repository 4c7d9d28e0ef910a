// Stand-in engine (idms20): the database level managers that the SDK points at each data database
// it opens (AssignDBToDBLevelManagers); the annotation manager's work (annotations and stamps) is in
// EngineNotesAnnotations.cs.
namespace idms20
{
    using System;

    public partial class CAnnotationManagerClass : CAnnotationManager
    {
        public CDB DB { get; set; }
    }
}
