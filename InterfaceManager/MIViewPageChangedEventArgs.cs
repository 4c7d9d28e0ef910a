/*
 * Reports a page change in a multi-item view: the new page, plus the previous page if the raiser
 * sets it.
 */
namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;

    #endregion

    public class MIViewPageChangedEventArgs : EventArgs
    {
        private int miPreviousPage;
        private int miCurrentPage;

        public MIViewPageChangedEventArgs(int piCurrentPage)
        {
            // PreviousPage starts at 0, so new MIViewPageChangedEventArgs(3) gives PreviousPage 0
            // and CurrentPage 3; a 0 means either unset or a real page 0.
            this.miPreviousPage = 0;
            this.miCurrentPage = piCurrentPage;
        }

        public int PreviousPage
        {
            get
            {
                return this.miPreviousPage;
            }

            set
            {
                this.miPreviousPage = value;
            }
        }

        public int CurrentPage
        {
            get
            {
                return this.miCurrentPage;
            }

            set
            {
                this.miCurrentPage = value;
            }
        }
    }
}
