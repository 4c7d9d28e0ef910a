namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Whether a schema belongs to the system or is user defined.
    /// </summary>
    public enum EntitySchemaType
    {
        System=1,
        UserDefined=2,
        /// <summary>The entity type code of the base Document type (the engine's DOCUMENTENTITY).</summary>
        Document=2,
        /// <summary>The entity type code of a document version (the engine's dmDocVersionEntityTypeCode).</summary>
        DocumentVersion=20,
    }
}
