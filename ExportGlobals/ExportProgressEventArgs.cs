using System;

namespace RENRATO.DMS.ExportGlobals
{
    /// <summary>
    /// This class holds the export progress state information
    /// </summary>
    public class ExportProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the progress value as given; the setter lets a handler change it after
        /// construction.
        /// </summary>
        private int miPercentCompleted;

        public ExportProgressEventArgs(int piPercentCompleted)
        {
            miPercentCompleted = piPercentCompleted;
        }

        public int PercentCompleted
        {
            get { return miPercentCompleted; }
            set { miPercentCompleted = value; }
        }
    }
}
