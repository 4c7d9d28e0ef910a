/*
 * Annotation kinds coded 0 to 15, with None as the zero default; values run in sequence and are
 * not bit flags.
 */
namespace RENRATO.DMS.Globals
{
    public enum UIAnnotationType
    {
        None = 0,
        Line = 1,
        Arrow= 2,
        Rectangle = 3,
        Ellipse = 4,
        Highlight = 5,
        Redact = 6,
        Note = 7,
        Bookmark = 8,
        Stamp = 9,
        Signature = 10,
        GenericText = 11,
        HardHighlight = 12,
        Shapes = 13,
        TextBoxes = 14,
        TextEntry = 15,
    }
}
