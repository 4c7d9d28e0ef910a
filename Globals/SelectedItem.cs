/*
 * Struct pairing an integer ID with a string value, set together by its constructor.
 */
namespace RENRATO.DMS.Globals
{
    public struct SelectedItem
    {
        public int ID;
        public string Value;
        public SelectedItem(int piID, string psValue)
        {
            ID = piID;
            Value = psValue;
        }
    }
}
