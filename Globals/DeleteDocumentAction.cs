/*
 * Document delete actions coded 0 to 5; None is the zero default.
 */
namespace RENRATO.DMS.Globals
{
    public enum DeleteDocumentAction
    {
		None =0,
        UnlinkFromFolder=1,
        UnlinkFromTag=2,
        UnlinkFromDocumentType=3,
        UnlinkFromStack=4,
        DeletePermanantly=5,
    }
}
