using System;

namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// This class holds the import progress state information
    /// </summary>
    public class ImportProgressEventArgs : EventArgs
    {
        private long mlBytesProcessed;
        private DateTime mdtStartTime;
        private int miTotalRecordsImported;
        private int miTotalRecordsSkipped;

        public ImportProgressEventArgs()
        {
        }

        /// <summary>
        /// Bytes of the source file read so far
        /// </summary>
        public long BytesProcessed
        {
            get { return mlBytesProcessed; }
            set { mlBytesProcessed = value; }
        }

        /// <summary>
        /// The time the import started
        /// </summary>
        public DateTime StartTime
        {
            get { return mdtStartTime; }
            set { mdtStartTime = value; }
        }

        /// <summary>
        /// Rows imported so far
        /// </summary>
        public int TotalRecordsImported
        {
            get { return miTotalRecordsImported; }
            set { miTotalRecordsImported = value; }
        }

        /// <summary>
        /// Rows skipped so far
        /// </summary>
        public int TotalRecordsSkipped
        {
            get { return miTotalRecordsSkipped; }
            set { miTotalRecordsSkipped = value; }
        }
    }
}
