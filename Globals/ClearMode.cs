namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Whether a clear removes everything or only the content; Controls removes a form's editors.
    /// </summary>
    public enum ClearMode
    {
        All=1,
        ContentOnly=2,
        Controls=3,
    }
}
