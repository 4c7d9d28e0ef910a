/*
 * Lookup styles MultiSelect 1 and Grid 2; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum LookupStyle
    {
        MultiSelect=1,
        Grid=2,
    }
}
