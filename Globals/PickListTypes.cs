/*
 * Pick list types coded 0 to 4, None being the zero default.
 */
namespace RENRATO.DMS.Globals
{
    public enum PickListTypes
    {
        None=0,
        RecentlyTyped=1,
        SystemStatic=2,
        SystemDynamic=3,
        SystemStaticCombo=4,
    }
}
