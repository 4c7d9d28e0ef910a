namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// One pick list entry; Value holds the stored integer and Label the displayed text.
    /// </summary>
    public struct UIFieldPickList
    {
        public int ID;
        public string Label;
        public int Value;
        public ItemState PickListItemState;//should be Existing when retrieved from server and when some action is taken by users on client side it should become ItemState.New or  Modified as required
    }
}
