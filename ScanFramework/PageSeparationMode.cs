/*
 * Lists whether each document holds one page or several.
 */
namespace RENRATO.DMS.ScanFramework
{
    public enum PageSeparationMode
    {
        /// <summary>
        /// Numbering starts at one, so the default value zero names no member.
        /// </summary>
        OnePagePerDocument = 1,
        MultiplePagesPerDocument
    }
}
