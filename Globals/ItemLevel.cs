/*
 * Item levels coded 0 to 2, None being the zero default.
 */
namespace RENRATO.DMS.Globals
{
    public enum ItemLevel
    {
        None=0,
        System=1,
        DB=2,
    }
}
