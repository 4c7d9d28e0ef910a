/*
 * Holds a list of UIEntityItem objects for an event; the constructor starts it empty, and the
 * settable property lets a sender replace it.
 */
using System;
using System.Collections.Generic;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.InterfaceManager
{   
    public class EntityItemEventArgs : EventArgs
    {
        private List<UIEntityItem> moList;
        
        public List<UIEntityItem>  EntityItemList
        {
            set 
            { 
                // The setter accepts null, so after a set the list may no longer exist.
                moList = value; 
            }
            get 
            {
                return moList; 
            }
        }

        public EntityItemEventArgs()
        {
            moList = new List<UIEntityItem>();
        }
    }
}
