/*
 * Holds the visual settings for column headers, data rows and lines (colors, fonts and whether
 * lines are shown) and converts them to and from a small XML profile. The constructor first fills
 * every field with built-in defaults and then, only when it is given non-empty text, overwrites
 * them from that XML, so a theme built from null or "" gets the plain black-on-white look.
 * SaveProfile writes the same elements and attributes that ReadProfileXml reads: a Theme root
 * carrying Name, with Lines, ColumnHeader and DataRow children, flags written as "1"/"0" and
 * colors in HTML form.
 */
using System;
using System.Xml;

namespace RENRATO.DMS.ThemesFramework
{
    /// <summary>
    /// Represents a user selected theme/color scheme
    /// </summary>
    public class Theme
    {
        #region Private Variables
        /// <summary>
        /// LoadStandardTheme does not set this, so it stays null until it is assigned through Name
        /// or read from the profile's Name attribute.
        /// </summary>
        private string msThemeName;
        private System.Drawing.Color moLineColor;
        private System.Drawing.Color moHeaderBackColor;
        private System.Drawing.Color moHeaderFontColor;
        private System.Drawing.Font moHeaderFont;
        private Boolean mbShowColumnLines;
        /// <summary>
        /// Read back from the DataRow ColorStyle attribute by member name, and SingleColor when
        /// that name is not a member.
        /// </summary>
        private DataRowColorStyle meDataRowColorStyle;
        private System.Drawing.Color moDataRowColor1;
        private System.Drawing.Color moDataRowColor2;
        private System.Drawing.Color moDataRowFontColor;
        private System.Drawing.Font moDataRowFont;
        private Boolean mbShowRowLines;
        #endregion

        #region Construction
        /// <summary>
        /// Throws if the text is not well-formed XML, or if any node or attribute that
        /// ReadProfileXml reads is missing or cannot be parsed, so no Theme is returned for such
        /// input.
        /// </summary>
        public Theme(string psProfileXMLData)
        {
            // Defaults come first so that every font and color field has a value even when no
            // profile text is given.
            LoadStandardTheme();

            if (!string.IsNullOrEmpty(psProfileXMLData))
            {
                ReadProfileXml(psProfileXMLData);
            }
        }
        #endregion

        #region Properties

        public string Name
        {
            get { return msThemeName; }
            set { msThemeName = value; }
        }

        public System.Drawing.Color LineColor
        {
            get { return moLineColor; }
            set { moLineColor = value; }
        }

        public System.Drawing.Color HeaderBackColor
        {
            get { return moHeaderBackColor; }
            set { moHeaderBackColor = value; }
        }


        public System.Drawing.Color HeaderFontColor
        {
            get { return moHeaderFontColor; }
            set { moHeaderFontColor = value; }
        }

        public System.Drawing.Font HeaderFont
        {
            get { return moHeaderFont; }
            set { moHeaderFont = value; }
        }

        public Boolean ShowColumnLines
        {
            get { return mbShowColumnLines; }
            set { mbShowColumnLines = value; }
        }

        public DataRowColorStyle RowColorStyle
        {
            get { return meDataRowColorStyle; }
            set { meDataRowColorStyle = value; }
        }

        public System.Drawing.Color DataRowColor1
        {
            get { return moDataRowColor1; }
            set { moDataRowColor1 = value; }
        }

        public System.Drawing.Color DataRowColor2
        {
            get { return moDataRowColor2; }
            set { moDataRowColor2 = value; }
        }

        public System.Drawing.Color DataRowFontColor
        {
            get { return moDataRowFontColor; }
            set { moDataRowFontColor = value; }
        }

        public System.Drawing.Font DataRowFont
        {
            get { return moDataRowFont; }
            set { moDataRowFont = value; }
        }

        public Boolean ShowRowLines
        {
            get { return mbShowRowLines; }
            set { mbShowRowLines = value; }
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Sets every field except the name: white header and row backgrounds, black text and
        /// lines, the system default font (bold for headers, regular for rows), and both row and
        /// column lines shown.
        /// </summary>
        private void LoadStandardTheme()
        {
            moHeaderBackColor = System.Drawing.Color.White;
            moHeaderFontColor = System.Drawing.Color.Black;
            moHeaderFont = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);

            moDataRowColor1 = System.Drawing.Color.White;
            moDataRowColor2 = System.Drawing.Color.White;
            meDataRowColorStyle = DataRowColorStyle.SingleColor;
            moDataRowFontColor = System.Drawing.Color.Black;
            moDataRowFont = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Regular);

            moLineColor = System.Drawing.Color.Black;
            mbShowRowLines = true;
            mbShowColumnLines = true;
        }

        /// <summary>
        /// Expects the layout that SaveProfile produces, and every attribute it reads is required:
        /// a missing node or attribute makes the chained Attributes[...].Value access throw a
        /// NullReferenceException.
        /// </summary>
        private void ReadProfileXml(string psProfileXmlData)
        {
            //Load XML String
            System.Xml.XmlDocument loFullXml = new System.Xml.XmlDocument();
            // With no resolver, LoadXml does not fetch any external DTD or entity that the text
            // refers to.
            loFullXml.XmlResolver = null;
            loFullXml.LoadXml(psProfileXmlData);

            //Grab root node
            XmlNode loThemeNode = loFullXml.SelectSingleNode("/Theme");
            msThemeName = loThemeNode.Attributes["Name"].Value;

            //Get <Lines> XML node
            XmlNode loLinesNode = loThemeNode.SelectSingleNode("./Lines");
            // Only the exact string "1" turns a flag on, while "0", "true" or any other value
            // turns it off.
            mbShowColumnLines = loLinesNode.Attributes["ShowColumnLines"].Value == "1";
            mbShowRowLines = loLinesNode.Attributes["ShowRowLines"].Value == "1";
            // FromHtml accepts both "#RRGGBB" (for example "#FF0000" gives red 255,0,0) and color
            // names such as "Black", which is what ToHtml writes for named colors.
            moLineColor = System.Drawing.ColorTranslator.FromHtml(loLinesNode.Attributes["LineColor"].Value);

                
            //Get <Column Header> XML node
            XmlNode loColumnHeaderNode = loThemeNode.SelectSingleNode("./ColumnHeader");

            moHeaderBackColor =System.Drawing.ColorTranslator.FromHtml(loColumnHeaderNode.Attributes["BackColor"].Value);
            moHeaderFontColor =System.Drawing.ColorTranslator.FromHtml(loColumnHeaderNode.Attributes["FontColor"].Value);

            string sFontName = loColumnHeaderNode.Attributes["FontName"].Value;
            string sFontSize = loColumnHeaderNode.Attributes["FontSize"].Value;
            string sFontStyle = loColumnHeaderNode.Attributes["FontStyle"].Value;

            // A style string that is not exactly one of the FontStyle member names (the check is
            // case-sensitive) leaves Regular instead of throwing: "Bold" gives Bold, while "bold"
            // gives Regular.
            System.Drawing.FontStyle loFontStyle = System.Drawing.FontStyle.Regular;
            if (Enum.IsDefined(typeof(System.Drawing.FontStyle), sFontStyle))
            {
                loFontStyle = (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), sFontStyle);
            }

            // Convert.ToSingle parses with the current culture, the same culture SaveProfile uses
            // for Size.ToString(). For example, "8.25" gives 8.25f where '.' is the decimal
            // separator, and a non-numeric size throws FormatException.
            moHeaderFont = new System.Drawing.Font(sFontName, Convert.ToSingle(sFontSize), loFontStyle);
        

            //Get <Data Row> XML node
            XmlNode loDataRowNode = loThemeNode.SelectSingleNode("./DataRow");

            string sRowColorStyle = loDataRowNode.Attributes["ColorStyle"].Value;
            // Setting this first means an unknown ColorStyle name keeps the default instead of
            // failing the parse.
            meDataRowColorStyle = DataRowColorStyle.SingleColor;
            if (Enum.IsDefined(typeof(DataRowColorStyle), sRowColorStyle))
            {
                meDataRowColorStyle = (DataRowColorStyle)Enum.Parse(typeof(DataRowColorStyle), sRowColorStyle);
            }

            moDataRowColor1 = System.Drawing.ColorTranslator.FromHtml(loDataRowNode.Attributes["Color1"].Value);
            moDataRowColor2 = System.Drawing.ColorTranslator.FromHtml(loDataRowNode.Attributes["Color2"].Value);
            moDataRowFontColor = System.Drawing.ColorTranslator.FromHtml(loDataRowNode.Attributes["FontColor"].Value);

            // These reuse the header's string variables, and each one is reassigned here before it
            // is used again.
            sFontName = loDataRowNode.Attributes["FontName"].Value;
            sFontSize = loDataRowNode.Attributes["FontSize"].Value;
            sFontStyle = loDataRowNode.Attributes["FontStyle"].Value;

            // The reset is needed so that a row style that fails the check does not inherit the
            // style already parsed for the header.
            loFontStyle = System.Drawing.FontStyle.Regular;
            if (Enum.IsDefined(typeof(System.Drawing.FontStyle), sFontStyle))
            {
                loFontStyle = (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle), sFontStyle);
            }

            moDataRowFont = new System.Drawing.Font(sFontName, Convert.ToSingle(sFontSize), loFontStyle);
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Turns the current field values into one XML string that the constructor can read back.
        /// Element and attribute names here must stay the same as the XPath queries and attribute
        /// lookups in ReadProfileXml.
        /// </summary>
        public string SaveProfile()
        {
            System.Xml.XmlDocument loFullXml = new System.Xml.XmlDocument();
            XmlNode loParentNode, loChildNode;
            XmlAttribute loAttribute;
            string sXml;
            
            try
            {
                loParentNode = null;
                loChildNode = null;
                loAttribute = null;
            
                // Starting from an empty root gives a single /Theme node to which every attribute
                // and child element is appended.
                loFullXml.LoadXml("<Theme></Theme>");
                loParentNode = loFullXml.SelectSingleNode("/Theme");

                loAttribute = loFullXml.CreateAttribute("Name");
                loAttribute.Value = msThemeName;
                loParentNode.Attributes.Append(loAttribute);

                //Create Lines Node
                loChildNode = loFullXml.CreateNode(XmlNodeType.Element, "Lines", "");

                loAttribute = loFullXml.CreateAttribute("ShowColumnLines");
                // Booleans are written as "1"/"0", and "1" is the only form ReadProfileXml treats
                // as on.
                loAttribute.Value = mbShowColumnLines ? "1" : "0";
                loChildNode.Attributes.Append(loAttribute);

                loAttribute = loFullXml.CreateAttribute("ShowRowLines");
                loAttribute.Value = mbShowRowLines ? "1" : "0";
                loChildNode.Attributes.Append(loAttribute);

                loAttribute = loFullXml.CreateAttribute("LineColor");
                // ToHtml writes a known color by name (Color.Black becomes "Black") and any other
                // color as "#RRGGBB". Alpha is not written, so a translucent color reads back as
                // opaque.
                loAttribute.Value =System.Drawing.ColorTranslator.ToHtml(moLineColor);
                loChildNode.Attributes.Append(loAttribute);

                loParentNode.AppendChild(loChildNode);

                //Create Column Header Node
                loChildNode = loFullXml.CreateNode(XmlNodeType.Element, "ColumnHeader", "");

                loAttribute =loFullXml.CreateAttribute("BackColor");
                loAttribute.Value =System.Drawing.ColorTranslator.ToHtml(moHeaderBackColor);
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontColor");
                loAttribute.Value =System.Drawing.ColorTranslator.ToHtml(moHeaderFontColor);
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontName");
                // Only the family name, size and style of the font are stored, and the reader
                // rebuilds the font from these three values.
                loAttribute.Value = moHeaderFont.FontFamily.Name;
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontSize");
                loAttribute.Value = moHeaderFont.Size.ToString();
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontStyle");
                // Style.ToString() gives the member name, for example "Bold", which the reader
                // checks with Enum.IsDefined and then parses.
                loAttribute.Value = moHeaderFont.Style.ToString();
                loChildNode.Attributes.Append(loAttribute);
                loParentNode.AppendChild(loChildNode);

                //Create Row Node  
                loChildNode = loFullXml.CreateNode(XmlNodeType.Element, "DataRow", "");

                loAttribute = loFullXml.CreateAttribute("ColorStyle");
                // The member name written here, for example "SingleColor", is what the reader's
                // Enum.IsDefined check expects.
                loAttribute.Value = meDataRowColorStyle.ToString();
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("Color1");
                loAttribute.Value = System.Drawing.ColorTranslator.ToHtml(moDataRowColor1);
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("Color2");
                loAttribute.Value = System.Drawing.ColorTranslator.ToHtml(moDataRowColor2);
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontColor");
                loAttribute.Value = System.Drawing.ColorTranslator.ToHtml(moDataRowFontColor);
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontName");
                loAttribute.Value = moDataRowFont.FontFamily.Name;
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontSize");
                loAttribute.Value = moDataRowFont.Size.ToString();
                loChildNode.Attributes.Append(loAttribute);

                loAttribute =loFullXml.CreateAttribute("FontStyle");
                loAttribute.Value = moDataRowFont.Style.ToString();
                loChildNode.Attributes.Append(loAttribute);
                loParentNode.AppendChild(loChildNode);

                // The result has no XML declaration and takes the form <Theme Name="..."><Lines
                // .../><ColumnHeader .../><DataRow .../></Theme>.
                sXml = loFullXml.OuterXml;
            }
            finally
            {
                // Only the local reference is cleared here, and any exception thrown above still
                // reaches the caller.
                loFullXml = null;
            }

            return sXml;
        }
        #endregion
    }
}
