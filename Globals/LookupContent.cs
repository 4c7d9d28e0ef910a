/*
 * Lookup content kinds, Records 1 and Fields 2; zero is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum LookupContent
    {
        Records=1,
        Fields=2,
    }
}
