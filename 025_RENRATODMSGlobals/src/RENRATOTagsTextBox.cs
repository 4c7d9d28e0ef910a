using System.ComponentModel;

using Infragistics.Win.FormattedLinkLabel;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// The box where tags are typed, as one text (the tags separated as the profile keeps them);
    /// Value and Text both give that text.
    /// </summary>
    public class RENRATOTagsTextBox : UltraFormattedTextEditor
    {
        public RENRATOTagsTextBox()
        {
        }

        public RENRATOTagsTextBox(IContainer poContainer)
        {
            poContainer.Add(this);
        }
    }
}
