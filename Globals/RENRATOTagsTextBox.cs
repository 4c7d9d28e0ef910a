using System.ComponentModel;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Text editor for a list of tags. Its value is the tags' text.
    /// </summary>
    public class RENRATOTagsTextBox : Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor
    {
        /// <summary>
        /// The editor is added to the container, so it is disposed with it.
        /// </summary>
        public RENRATOTagsTextBox(IContainer poContainer)
        {
            if (poContainer != null)
            {
                poContainer.Add(this);
            }
        }
    }
}
