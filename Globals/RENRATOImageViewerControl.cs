using System;
using Leadtools.WinForms;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// The image viewer of the image viewer and editor: the imaging viewer, with the mouse hover
    /// state open to its users, so that MouseHover fires again after each move.
    /// </summary>
    public class RENRATOImageViewerControl : RasterImageViewer
    {
        #region Public Methods
        /// <summary>
        /// Resets the mouse hover state so the next pause raises MouseHover again.
        /// </summary>
        public new void ResetMouseEventArgs()
        {
            base.ResetMouseEventArgs();
        }
        #endregion
    }
}
