/*
 * Pairs an entity type code with a SelectedItems list; the bundle's own code is stored separately
 * and is neither copied into nor read from the list's ContentEntityTypeCode.
 */
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.Globals
{
    public class ItemBundle
    {
        int miContentEntityTypeCode;
        SelectedItems moSelectedItems;
        /// <summary>
        /// Starts with type code 0 and a new empty list.
        /// </summary>
        public ItemBundle()
        {
            this.miContentEntityTypeCode = 0;
            moSelectedItems = new SelectedItems();
        }
        public ItemBundle(int piEntityTypeCode)
        {
            this.miContentEntityTypeCode = piEntityTypeCode;
            moSelectedItems = new SelectedItems();
        }
        /// <summary>
        /// Keeps the caller's list reference, so later changes made through either holder are seen
        /// by both.
        /// </summary>
        public ItemBundle(int piEntityTypeCode, SelectedItems poSelectedItems)
        {
            this.miContentEntityTypeCode = piEntityTypeCode;
            this.moSelectedItems = poSelectedItems;
        }
        public int ContentEntityTypeCode
        {
            get { return miContentEntityTypeCode; }
            set { miContentEntityTypeCode = value; }
        }
        public SelectedItems Items
        {
            get { return moSelectedItems; }
            set { moSelectedItems = value; }
        }
    }
}
