using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// Draw filter for the Infragistics tree that draws the expand and collapse indicators from two
    /// PNG files instead of the built-in glyphs.
    /// </summary>
    public class CustomExpansionIndicator : IUIElementDrawFilter
    {
        Image moImageExpanded = null;
        Image moImageCollapsed = null;

        public CustomExpansionIndicator()
        {
            // Both images load when the filter is constructed and stay open for the filter's whole
            // lifetime; opening throws if either file is missing. Read through a managed stream, as
            // libgdiplus does not map the backslash paths.
            moImageExpanded = Image.FromStream(System.IO.File.OpenRead(Global.AppImagesFolder + "\\_other\\icTreeNodeExpanded.png"), true);
            moImageCollapsed = Image.FromStream(System.IO.File.OpenRead(Global.AppImagesFolder + "\\_other\\icTreeNodeCollapsed.png"), true);
        }

        public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams poDrawParams)
        {
            if (poDrawParams.Element is Infragistics.Win.UltraWinTree.ExpansionIndicatorUIElement)
            {
                // Only expansion indicators are filtered, and only before they are drawn, so every
                // other element draws normally.
                return DrawPhase.BeforeDrawElement;
            }
            return DrawPhase.None;
        }

        public bool DrawElement(Infragistics.Win.DrawPhase poDrawPhase, ref Infragistics.Win.UIElementDrawParams poDrawParams)
        {
            // The cast throws if the element is some other type; GetPhasesToFilter ensures only
            // expansion indicators get here.
            Infragistics.Win.UltraWinTree.ExpansionIndicatorUIElement loImageUIElement = (Infragistics.Win.UltraWinTree.ExpansionIndicatorUIElement)poDrawParams.Element;

            if (loImageUIElement != null)
            {
                Rectangle loRect = loImageUIElement.Rect;

                // Check the IsOpen flag on the element and the node it represents
                // to determine if the node is in the expanded or collapsed state.
                if (loImageUIElement.IsOpen)
                {
                    // The image is stretched to fill the element's rectangle.
                    poDrawParams.Graphics.DrawImage(moImageExpanded, loRect);
                }
                else
                {
                    poDrawParams.Graphics.DrawImage(moImageCollapsed, loRect);
                }

                // Returning true tells the tree that drawing is done, so the default indicator is
                // not painted.
                return true;
            }

            return false;
        }

    }
}
