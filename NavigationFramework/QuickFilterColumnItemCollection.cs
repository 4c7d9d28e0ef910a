/*
 * Holds one quick filter column set: its ID, a fixed AllowChange flag, the item level it was
 * loaded for, and its QuickFilterColumnItem entries keyed by column ID.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.NavigationFramework
{
    public class QuickFilterColumnItemCollection
    {
        string msID;
        bool mbAllowChange;
        ItemLevel meItemLevel;
        /// <summary>
        /// An OrderedDictionary, so items keep insertion order and can be read by index, as the
        /// save method does.
        /// </summary>
        OrderedDictionary moQuickFilterColumnItems;
        
        public QuickFilterColumnItemCollection(string psID, bool pbAllowChange, ItemLevel peItemLevel)
        {
            moQuickFilterColumnItems = new OrderedDictionary();
            msID = psID;
            mbAllowChange = pbAllowChange;
            meItemLevel = peItemLevel;
        }

        public string ID
        {
            get { return msID; }
        }

        public bool AllowChange
        {
            get { return mbAllowChange; }
        }

        public ItemLevel ItemLevel
        {
            get { return meItemLevel; }
        }

        public OrderedDictionary Columns
        {
            get { return moQuickFilterColumnItems; }
        }
    }

}
