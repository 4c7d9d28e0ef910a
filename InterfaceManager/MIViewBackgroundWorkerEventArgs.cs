/*
 * Packs a page number and a LoadMode into one EventArgs object; both stay settable after
 * construction.
 */
namespace RENRATO.DMS.InterfaceManager
{
    using RENRATO.DMS.Globals;

    public class MIViewBackgroundWorkerEventArgs : System.EventArgs
    {
        private int miPageNumber;
        private LoadMode meLoadMode;

        /// <summary>
        /// One object is needed because EventHandler&lt;T&gt; passes a single argument; values are
        /// stored unchecked, so zero or negative pages pass through.
        /// </summary>
        public MIViewBackgroundWorkerEventArgs(int piPageNumber, LoadMode peLoadMode)
        {
            this.miPageNumber = piPageNumber;
            this.meLoadMode = peLoadMode;
        }

        public int PageNumber
        {
            get
            {
                return this.miPageNumber;
            }

            set
            {
                this.miPageNumber = value;
            }
        }

        public LoadMode LoadMode
        {
            get
            {
                return this.meLoadMode;
            }

            set
            {
                this.meLoadMode = value;
            }
        }
    }      
}
