/*
 * Border shapes coded 1 and 2; the default value 0 is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum AnnBorderStyles
    {
        Rectangle = 1,
        RoundedRectangle = 2,
    }
}
