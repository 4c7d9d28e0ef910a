/*
 * Wraps a DataTable for delivery through an event; IDataFetcher declares its ColumnsLoaded event
 * with this type.
 */
using System;
using System.Data;

namespace RENRATO.DMS.InterfaceManager
{
    public class DataFetcherEventArgs : EventArgs
    {
        private DataTable mdtData;

        public DataFetcherEventArgs(DataTable pdtData)
        {
            // The table reference is stored as given, so handlers see the same table object as the
            // sender, and null is accepted.
            this.mdtData = pdtData;
        }

        #region Properties
        public DataTable Data
        {
            get
            {
                return this.mdtData;
            }
        }
        #endregion
    }
}
