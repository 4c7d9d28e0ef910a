/*
 * Event data that carries one integer progress value, given to the constructor and later readable
 * or replaceable through PercentComplete.
 */
using System;

namespace RENRATO.DMS.SDK
{
    public class MigrateProgressEventArgs:EventArgs
      {
        private Int32 miPercentComplete;

        public MigrateProgressEventArgs(Int32 piPercentComplete)
        {
            miPercentComplete = piPercentComplete;
        }

        public Int32 PercentComplete
        {
            get
            {
                return miPercentComplete;
            }

            // No range check is made, so any Int32, including negatives or values above 100, is
            // stored as given.
            set
            {
                miPercentComplete = value;
            }
        }

    }
}
