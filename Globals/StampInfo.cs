/*
 * Struct describing a stamp's text, font, style, colors and border width; the constructor supplies
 * defaults for everything except the text.
 */
using System.Xml.Serialization;
using System.Drawing;

namespace RENRATO.DMS.Globals
{
    public struct StampInfo
    {
        public string StampText;
        public Font StampFont;
        public FontStyle StampFontStyle;
        public Color ForeColor;
        public int BorderThickness;
        public Color BorderColor;

        public StampInfo(string psStampText)
        {
            StampText= psStampText;
            // Each construction creates a new 36-point Arial Font object.
            StampFont=new Font("Arial",36);
            StampFontStyle=FontStyle.Regular;
            ForeColor= Color.Black;
            BorderThickness=0;
            BorderColor= Color.Black;
        }
    }
}
