/*
 * Two PDF viewing options; the zero default is ShowOnlyAppCreatedPDFInViewer.
 */
namespace RENRATO.DMS.Globals
{
    public enum PDFViewingOptions
    {
        ShowOnlyAppCreatedPDFInViewer = 0,
        ShowAllPDFInViewer = 1,
    }
}
