/*
 * Note contexts coded 1 to 4; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum NoteContext
    {
        CancelCheckout=1,
        NewDocumentVersion=2,
        DeleteDocumentVersion=3,
        PromoteDocumentVersion=4,
    }
}
