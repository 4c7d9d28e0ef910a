/*
 * Module types coded 1 and 2; the zero value is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum ModuleType
    {
        PortableDB=1,
        CdDvdModule=2,
    }
}
