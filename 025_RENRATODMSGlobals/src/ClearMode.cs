namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Whether a clear removes everything or only the content.
    /// </summary>
    public enum ClearMode
    {
        All=1,
        ContentOnly=2,
    }
}
