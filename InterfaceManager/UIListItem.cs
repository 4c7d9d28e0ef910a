/*
 * Pairs an integer data value with display text; both are fixed at construction.
 */
namespace RENRATO.DMS.InterfaceManager
{   
    public class UIListItem
    {
        private string msDisplayValue;
        private int miDataValue;
       
        public UIListItem(int piDataValue, string psDisplayValue)
        {
            msDisplayValue = psDisplayValue;
            miDataValue = piDataValue;
        }
        
        public string DisplayValue
        {
            get { return msDisplayValue; }
        }
        
        public int DataValue
        {
            get { return miDataValue; }
        }

        /// <summary>
        /// Returning only the display text means WinForms lists and combos, which render items
        /// through ToString, show the text while code keeps the number.
        /// </summary>
        public override string ToString()
        {
            return msDisplayValue;
        }
    }
}
