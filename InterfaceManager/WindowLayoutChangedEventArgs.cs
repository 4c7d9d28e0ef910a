/*
 * Carries one WindowLayout value, exposed as SelectedLayout, to event handlers; it cannot change
 * after construction.
 */
namespace RENRATO.DMS.InterfaceManager
{
    using System;
    
    using RENRATO.DMS.Globals;
    
    public class WindowLayoutChangedEventArgs : EventArgs
    {
        private WindowLayout meLayout;

        public WindowLayoutChangedEventArgs(WindowLayout peLayout)
        {
            this.meLayout = peLayout;
        }

        public WindowLayout SelectedLayout
        {
            get
            {
                return this.meLayout;
            }
        }
    }
}
