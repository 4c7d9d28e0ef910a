/*
 * Carries a page number for the PageChanged events of IFileViewer and IFileViewController; it is
 * fixed at construction and stored unchecked.
 */
using System;

namespace RENRATO.DMS.InterfaceManager
{
    public class PageChangedEventArgs : EventArgs
    {
        private int miPageNumber;

        public PageChangedEventArgs(int piPageNumber)
        {
            this.miPageNumber = piPageNumber;
        }

        #region Properties
        
        public int PageNumber
        {
            get
            {
                return this.miPageNumber;
            }
        }

        #endregion
    }
}
