namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// How a document comes into the database; the value is the entity type code that
    /// SDKWrapper.AddDocument takes for it (a document added from disk is a plain Document).
    /// </summary>
    public enum DocumentCreationMethodEnum
    {
        DiskAdd = 2,
    }
}
