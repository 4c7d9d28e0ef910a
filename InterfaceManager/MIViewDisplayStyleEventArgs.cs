/*
 * Carries an MIViewDisplayStyle; IFilterController raises DisplayStyleChanged with it, and
 * IMultiItemViewController.ChangeDisplayStyle takes the same enum.
 */
namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using RENRATO.DMS.Globals;

    #endregion

    public class MIViewDisplayStyleEventArgs : EventArgs
    {
        private MIViewDisplayStyle meDisplayStyle;

        public MIViewDisplayStyleEventArgs(MIViewDisplayStyle peDisplayStyle)
        {
            this.meDisplayStyle = peDisplayStyle;
        }

        public MIViewDisplayStyle DisplayStyle
        {
            get
            {
                return this.meDisplayStyle;
            }
        }
    }
}
