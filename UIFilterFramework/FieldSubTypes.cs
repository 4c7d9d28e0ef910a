/*
 * Field sub-type values numbered 1 to 4; zero matches no member.
 */
namespace RENRATO.DMS.UIFilterFramework
{
    public enum FieldSubTypes
    {
        HasDataList = 1,
        AllowMultiSelect = 2,
	    Autogenerate = 3,
        None = 4,
    }
}
