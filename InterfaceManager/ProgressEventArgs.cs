/*
 * Reports progress as a value against a maximum, as used by IOCR's Progress event.
 */
using System;

namespace RENRATO.DMS.InterfaceManager
{
    public class ProgressEventArgs : EventArgs
    {
        private int miValue;
        private int miMax;

        /// <summary>
        /// No ratio is computed here; a percentage is Value * 100 / Max, so 3 of 12 gives 25, and a
        /// Max of 0 must be guarded.
        /// </summary>
        public ProgressEventArgs(int piValue, int piMax)
        {
            this.miValue = piValue;
            this.miMax = piMax;
        }
        public int Value
        {
            get { return miValue; }
            set { miValue = value; }
        }
        public int Max
        {
            get { return miMax; }
            set { miMax = value; }
        }
    }
}
