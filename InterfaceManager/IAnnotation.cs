namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Drawing;
    using RENRATO.DMS.Globals;

    #endregion

    /// <summary>
    /// Contract for one drawable annotation; Location and Type are read-only, so moving or changing
    /// kind goes through the implementation.
    /// </summary>
    public interface IAnnotation
    {
        // Annotation ID
        int ID
        {
            get;
            set;
        }

        // Doc Version ID
        int DocVersionID
        {
            get;
            set;
        }

        // Location
        Point Location
        {
            get;
        }

        // Annotation type
        UIAnnotationType Type
        {
            get;
        }

        // Selected
        bool Selected
        {
            get;
            set;
        }

        // Z-Order
        int ZOrder
        {
            get;
            set;
        }

        // Annotation text
        string Text
        {
            get;
            set;
        }

        // Page number
        int PageNumber
        {
            get;
            set;
        }

        // Creator
        string Creator
        {
            get;
            set;
        }

        // Created date
        DateTime CreatedDate
        {
            get;
            // Creator and date are settable, so they are supplied by the caller rather than
            // stamped by the interface.
            set;
        }

        //Paints the outline of the annotation.
        void PaintFrame(int piHandleID, Size poChangedSize, bool pbEraseOnly);

        // Updates the size of the annotation.
        void UpdateSize(int piHandleID, Size poChangedSize);

        //Paints the annotation permanently.
        void PaintAnn();

        // Draws the handles of the selected object.
        void PaintHandles();

        // It is a hit test wich determines if the coordinates corresponding to 
        // the cursor are contained in the filled area.
        bool IsPointContained(Point poPoint);

        // It is a hit test of the handle that determines if the coordinates 
        // corresponding to the cursor are contained in the area defined by the handles. 
        int IsPointInHandle(Point poPoint);
    }
}
