/*
 * Open modes coded 0 to 2; New is the zero default.
 */
namespace RENRATO.DMS.Globals
{
    public enum SIViewOpenMode
    {
        New=0,
        View=1,
        Edit=2,
    }
}
