/*
 * Lists action list item kinds with explicit codes running from -1 through 16.
 */
namespace RENRATO.DMS.Globals
{
    public enum ActionListItemType
    {
        /// <summary>
        /// None is -1, so default(ActionListItemType), which is 0, matches no named member.
        /// </summary>
        None = -1,
        Button = 1,
        DropDownButton = 2,
        SplitDropDownButton = 3,
        BeginDropDown = 4,
        DropDownItem = 5,
        EndDropDown = 6,
        Separator = 7,
        Label = 8,
        TextBox = 9,
        ComboBox = 10,
        StateButtonBegin = 11,
        StateButton = 12,
        StateButtonEnd = 13,
        Container = 14,
        ColorPicker = 15,
        FontList = 16
    }
}
