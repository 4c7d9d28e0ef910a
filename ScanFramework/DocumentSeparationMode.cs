/*
 * Lists the ways scanned pages are split into separate documents.
 */
namespace RENRATO.DMS.ScanFramework
{
    public enum DocumentSeparationMode
    {
        AllPagesToSameDocument,
        FixedNumberofPagesPerDocument,
        SepatatedByBlankPage,
        SeparatedByBarcode
    }
}
