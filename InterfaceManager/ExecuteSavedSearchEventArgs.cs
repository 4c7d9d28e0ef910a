/*
 * Carries the ID of a saved search; IFilterController raises ExecuteSavedSearch with it, and the
 * ID cannot change after construction.
 */
namespace RENRATO.DMS.InterfaceManager
{
    using System;
    
    using RENRATO.DMS.UIFilterFramework;
    
    public class ExecuteSavedSearchEventArgs : EventArgs
    {
        private int miSavedSearchID;


        public ExecuteSavedSearchEventArgs(int piSavedSearchID)
        {
            this.miSavedSearchID = piSavedSearchID;
        }

        public int SavedSearchID
        {
            get
            {
                return this.miSavedSearchID;
            }
        }
    }
}
