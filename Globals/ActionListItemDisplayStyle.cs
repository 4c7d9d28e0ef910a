/*
 * Three display styles; ImageText's value 3 equals Image plus Text numerically.
 */
namespace RENRATO.DMS.Globals
{
    public enum ActionListItemDisplayStyle
    {
        Image = 1,
        Text = 2,
        ImageText = 3,
    }
}
