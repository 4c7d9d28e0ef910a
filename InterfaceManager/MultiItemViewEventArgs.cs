/*
 * Gathers selected item indexes, item IDs and an item count into one bundle whose parts are all
 * settable and independent of one another.
 */
namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Collections;

    #endregion

    public class MultiItemViewEventArgs : EventArgs
    {
        private ArrayList malSelectedItemIndexes;
        private ArrayList malItemIds;
        private int miItemCount;

        public MultiItemViewEventArgs()
        {
            // Both lists start empty rather than null; they are untyped ArrayLists, so each
            // element must be cast when read.
            this.malSelectedItemIndexes = new ArrayList();
            this.malItemIds = new ArrayList();
            // ItemCount is stored separately, not derived from ItemIDs.Count, so setting one never
            // changes the other, and the raiser must keep them consistent if they should agree.
            this.miItemCount = 0;
        }

        public ArrayList SelectedItemIndexes
        {
            get
            {
                return this.malSelectedItemIndexes;
            }

            set
            {
                this.malSelectedItemIndexes = value;
            }
        }

        public ArrayList ItemIDs
        {
            get
            {
                return this.malItemIds;
            }

            set
            {
                this.malItemIds = value;
            }
        }

        public int ItemCount
        {
            get
            {
                return this.miItemCount;
            }

            set
            {
                this.miItemCount = value;
            }
        }
    }
}
