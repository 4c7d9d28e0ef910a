/*
 * Hands a dictionary of annotations, keyed by int, to handlers when an image editor closes.
 */
namespace RENRATO.DMS.InterfaceManager
{
    using System.Collections.Generic;
    using System;

    public class ImageEditorClosedEventArgs : EventArgs
    {
        private Dictionary<int, IAnnotation> moAnnList;

        public ImageEditorClosedEventArgs(Dictionary<int, IAnnotation> poAnnotations)
        {
            this.moAnnList = poAnnotations;
        }

        public Dictionary<int, IAnnotation> Annotations
        {
            get
            {
                return this.moAnnList;
            }

            // The dictionary is held by reference and can be swapped, so a handler's changes are
            // visible to any code holding this args object.
            set
            {
                this.moAnnList = value;
            }
        }    
    }
}
