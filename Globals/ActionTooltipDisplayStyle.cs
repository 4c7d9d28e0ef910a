/*
 * Tooltip display styles coded 0 to 3, with None as the zero default.
 */
namespace RENRATO.DMS.Globals
{
    public enum ActionTooltipDisplayStyle
    {
        None=0,
        SimpleText=1,
        HeaderText=2,
        Formatted=3,
    }
}
