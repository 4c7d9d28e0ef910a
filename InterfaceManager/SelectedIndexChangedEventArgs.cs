/*
 * Carries an item index together with a page number, as used by the multi-item view's
 * SelectedIndexChanged and ItemDoubleClicked events.
 */
using System;

namespace RENRATO.DMS.InterfaceManager
{
    public class SelectedIndexChangedEventArgs : EventArgs
    {
        private int miItemIndex;
        private int miPageNumber;

        /// <summary>
        /// Both values are stored unchecked and are read-only after construction.
        /// </summary>
        public SelectedIndexChangedEventArgs(int piItemIndex, int piPageNumber)
        {
            this.miItemIndex = piItemIndex;
            this.miPageNumber = piPageNumber;
        }

        #region Properties

        public int ItemIndex
        {
            get
            {
                return this.miItemIndex;
            }
        }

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
