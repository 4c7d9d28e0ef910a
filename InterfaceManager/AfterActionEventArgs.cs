/*
 * Carries the ID of an action to event handlers; the ID is set once in the constructor and exposed
 * read-only.
 */
namespace RENRATO.DMS.InterfaceManager
{
    using System;
    
    using RENRATO.DMS.Globals;
    
    public class AfterActionEventArgs : EventArgs
    {
        private string msActionID;

        public AfterActionEventArgs(string psActionID)
        {
            this.msActionID = psActionID;
        }

        public string ActionID
        {
            get
            {
                return this.msActionID;
            }
        }
    }
}
