/*
 * Lists the indexes of selected items for the ItemSelectionChanged event of the multi-item view
 * interfaces.
 */
namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Collections;

    #endregion

    public class MIViewItemSelectionEventArgs : EventArgs
    {
        /// <summary>
        /// The list is an untyped ArrayList, so readers must cast each element; it starts empty,
        /// but the setter may replace it with null.
        /// </summary>
        private ArrayList malSelectedItemIndexes;

        public MIViewItemSelectionEventArgs()
        {
            this.malSelectedItemIndexes = new ArrayList();
        }

        public ArrayList SelectedItemIndexes
        {
            get
            {
                return this.malSelectedItemIndexes;
            }

            set
            {
                this.malSelectedItemIndexes = value;
            }
        }
    }
}
