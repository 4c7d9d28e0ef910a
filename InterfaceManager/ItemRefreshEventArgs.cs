/*
 * Identifies an item by entity type code and item ID for the ItemAdded, ItemModified and
 * ItemDeleted events of the single-item view interfaces.
 */
using System;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.InterfaceManager
{
    public class ItemRefreshEventArgs : EventArgs
    {
        private int miEntityTypeCode;
        private int miItemID;

        public ItemRefreshEventArgs(int piEntityTypeCode, int piItemID)
        {
            miEntityTypeCode = piEntityTypeCode;
            miItemID = piItemID;
        }
        /// <summary>
        /// Both properties are settable, so one handler can alter the values later handlers of the
        /// same event see.
        /// </summary>
        public int EntityTypeCode
        {
            get { return miEntityTypeCode; }
            set { miEntityTypeCode = value; }
        }
        public int ItemID
        {
            get { return miItemID; }
            set { miItemID = value; }
        }
    }
}
