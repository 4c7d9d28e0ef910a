/*
 * Stores print settings (source entity identifiers, selected column names, scope, printer name,
 * and header and footer text with fonts) and converts them to and from an XML string. The
 * constructor gives every field a default and then, when handed non-empty XML, lets ReadProfileXml
 * overwrite the values it finds. WriteProfileToXML builds the same element layout that
 * ReadProfileXml queries, so a string it returns can be passed back to the constructor. Reading
 * reports failures through the error display instead of throwing, while writing lets exceptions
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;

using RENRATO.DMS.Globals;
using RENRATO.DMS.ThemesFramework;
using RENRATO.DMS.UIFilterFramework;

namespace RENRATO.DMS.PrintFramework
{
    /// <summary>
    /// Each property reads or replaces its backing field directly, so the list and font getters
    /// hand out the stored instances and a caller changing them changes the profile.
    /// </summary>
    public class PrintProfile
    {
        private string msProfileName;
        private int miDBID;
        private string msItemTypeID;
        private string msGridColumnsID;
        private string msEntitySchemaName;
        private UIFilter moUIFilter;
        private Theme moTheme;
        private List<string> moSelectedColumns;
        private PrintScope meScope;
        private int miPageNumber;
        private List<int> moSelectedRows;
        private bool mbPrintColumnNames;
        private PrinterSettings moPrinterSettings;
        private Font moHeaderFont;
        private string msHeaderText;
        private Font moFooterFont;
        private string msFooterText;

        /// <summary>
        /// Defaults come first so that a null or empty string, or XML whose reading fails part way,
        /// still leaves every field with a usable value.
        /// </summary>
        public PrintProfile(string psProfileXmlData)
        {
            msProfileName = string.Empty;
            miDBID = 0;
            msItemTypeID = string.Empty;
            msGridColumnsID = string.Empty;
            msEntitySchemaName = string.Empty;
            // Filter and PrintTheme are neither read nor written by the XML methods, so these
            // instances remain unless a caller sets the properties.
            moUIFilter = new UIFilter();
            moTheme = new Theme(string.Empty);
            // Scope stays CurrentPage when the XML's Scope attribute is not an exact member name.
            meScope = PrintScope.CurrentPage;
            miPageNumber = 1;
            moSelectedColumns = new List<string>();
            moSelectedRows = new List<int>();
            mbPrintColumnNames = true;
            moPrinterSettings = new PrinterSettings();
            msHeaderText = string.Empty;
            // Arial 10 serves header and footer until the XML's Header and Footer elements replace
            // it.
            moHeaderFont = new Font("Arial", 10f);
            msFooterText = string.Empty;
            moFooterFont = new Font("Arial", 10f);
            
            // ReadProfileXml expects a document to parse; skipping it here keeps the defaults
            // untouched.
            if (!string.IsNullOrEmpty(psProfileXmlData))
            {
                ReadProfileXml(psProfileXmlData);
            }
        }

        #region - public properties

        public string ProfileName
        {
            get { return msProfileName; }
            set { msProfileName = value; }
        }

        public int DBID
        {
            get { return miDBID; }
            set { miDBID = value; }
        }

        public string ItemTypeID
        {
            get { return msItemTypeID; }
            set { msItemTypeID = value; }
        }

        public string GridColumnsID
        {
            get { return msGridColumnsID; }
            set { msGridColumnsID = value; }
        }

        public string EntitySchemaName
        {
            get { return msEntitySchemaName; }
            set { msEntitySchemaName = value; }
        }

        public UIFilter Filter
        {
            get { return moUIFilter; }
            set { moUIFilter = value; }
        }

        public Theme PrintTheme
        {
            get { return moTheme; }
            set { moTheme = value; }
        }

        public List<string> SelectedColumns
        {
            get { return moSelectedColumns; }
            set { moSelectedColumns = value; }
        }

        public PrintScope Scope
        {
            get { return meScope; }
            set { meScope = value; }
        }

        public int PageNumber
        {
            get { return miPageNumber; }
            set { miPageNumber = value; }
        }

        public List<int> SelectedRows
        {
            get { return moSelectedRows; }
            set { moSelectedRows = value; }
        }

        public bool PrintColumnNames
        {
            get { return mbPrintColumnNames; }
            set { mbPrintColumnNames = value; }
        }

        public PrinterSettings PrinterSettings
        {
            get { return moPrinterSettings; }
            set { moPrinterSettings = value; }
        }

        public Font HeaderFont
        {
            get { return moHeaderFont; }
            set { moHeaderFont = value; }
        }

        public string HeaderText
        {
            get { return msHeaderText; }
            set { msHeaderText = value; }
        }

        public Font FooterFont
        {
            get { return moFooterFont; }
            set { moFooterFont = value; }
        }

        public string FooterText
        {
            get { return msFooterText; }
            set { msFooterText = value; }
        }

        #endregion

        #region - private functions

        /// <summary>
        /// Reads values in element order (name, DB, SourceEntity, Options, Columns,
        /// PrinterSettings, Header, Footer) straight into the fields. Every element and attribute
        /// it touches must exist: a missing one throws on the node or attribute lookup, which the
        /// catch reports. Fields read before that point keep their new values, while later ones
        /// keep their defaults.
        /// </summary>
        private void ReadProfileXml(string psProfileXmlData)
        {
            XmlNode topNode;
            XmlNodeList childNodes;

            try
            {
                topNode = null;
                childNodes = null;

                XmlDocument Profile = new XmlDocument();
                // With no resolver the parser fetches no external DTD or entity that the XML
                // refers to.
                Profile.XmlResolver = null;
                Profile.LoadXml(psProfileXmlData);

                XmlNode PrintProfileNode = Profile.SelectSingleNode("/PrintProfile");
                msProfileName = PrintProfileNode.Attributes["Name"].Value;

                topNode = PrintProfileNode.SelectSingleNode("./DB");
                // Convert.ToInt32 throws FormatException on non-numeric text such as "abc", which
                // ends reading here.
                miDBID = Convert.ToInt32(topNode.Attributes["ID"].Value);

                topNode = PrintProfileNode.SelectSingleNode("./SourceEntity");
                msItemTypeID = topNode.Attributes["ItemTypeID"].Value;
                msGridColumnsID = topNode.Attributes["GridColumnsID"].Value;
                msEntitySchemaName = topNode.Attributes["SchemaName"].Value;

                topNode = PrintProfileNode.SelectSingleNode("./Options");
                // Only the exact text "1" means true; "0", "true" or anything else gives false,
                // matching the "1" or "0" that WriteProfileToXML writes.
                mbPrintColumnNames = topNode.Attributes["PrintColumnNames"].Value == "1";
                
                string sScopeAttributeValue = topNode.Attributes["Scope"].Value;
                // Enum.IsDefined with a string matches member names exactly and case-sensitively,
                // so "AllPages" is accepted but "allpages" or "2" leaves meScope at its current
                // value.
                if (Enum.IsDefined(typeof(PrintScope), sScopeAttributeValue))
                {
                    meScope = (PrintScope)Enum.Parse(typeof(PrintScope), sScopeAttributeValue);
                }

                // Columns is read from inside Options, where WriteProfileToXML places it.
                childNodes = PrintProfileNode.SelectNodes("./Options/Columns/Column");
                // Clearing first means the list holds exactly the XML's Column texts in document
                // order; with no Column elements it ends up empty.
                moSelectedColumns.Clear();
                for (int i = 0; i < childNodes.Count; i++)
                {
                    moSelectedColumns.Add(childNodes[i].InnerText);
                }

                topNode = PrintProfileNode.SelectSingleNode("./PrinterSettings");
                // Only the printer name is restored from the XML; no other PrinterSettings value
                // is read or written.
                moPrinterSettings.PrinterName = topNode.Attributes["PrinterName"].Value;

                XmlNode headerNode = PrintProfileNode.SelectSingleNode("./Header");
                string HeaderFontName = headerNode.Attributes["FontName"].Value;
                string HeaderFontSize = headerNode.Attributes["FontSize"].Value;
                string HeaderFontStyle = headerNode.Attributes["FontStyle"].Value;

                FontStyle eHeaderFontStyle;
                // A member name such as "Bold", or a combined value such as "Bold, Italic" as
                // Style.ToString() writes it; any other text falls back to Regular.
                if (!Enum.TryParse(HeaderFontStyle, out eHeaderFontStyle))
                {
                    eHeaderFontStyle = FontStyle.Regular;
                }

                // Convert.ToSingle parses with the current culture, as Size.ToString() writes it,
                // so "10.5" reads back as 10.5 under the same culture; text that is not a number
                // throws and ends reading.
                moHeaderFont = new Font(
                    HeaderFontName,
                    Convert.ToSingle(HeaderFontSize),
                    eHeaderFontStyle
                    );
                
                msHeaderText = headerNode.InnerText;

                XmlNode footerNode = PrintProfileNode.SelectSingleNode("./Footer");
                string FooterFontName = footerNode.Attributes["FontName"].Value;
                string FooterFontSize = footerNode.Attributes["FontSize"].Value;
                string FooterFontStyle = footerNode.Attributes["FontStyle"].Value;

                FontStyle eFooterFontStyle;
                // Same fallback as the header: style text that does not parse gives Regular.
                if (!Enum.TryParse(FooterFontStyle, out eFooterFontStyle))
                {
                    eFooterFontStyle = FontStyle.Regular;
                }

                moFooterFont = new Font(
                    FooterFontName,
                    Convert.ToSingle(FooterFontSize),
                    eFooterFontStyle
                    );

                msFooterText = footerNode.InnerText;
            }
            catch (Exception ex)
            {
                // The failure is wrapped with code 0 and Critical level and shown, not rethrown,
                // so the constructor still returns a profile.
                lanromexException lanromexEx = new RENRATO.DMS.Globals.lanromexException(
                    ex.Message, ex.Source, ex,
                    0, false, RENRATO.DMS.Globals.ErrorLevel.Critical
                    );

                ErrorDisplay.ShowError(lanromexEx);
            }
        }

        #endregion

        #region - public functions

        /// <summary>
        /// Builds a fresh document from the current fields on each call and returns it as one
        /// string. There is no catch, so an exception from any step, such as a property that was
        /// set to null, reaches the caller after the finally block runs.
        /// </summary>
        public string WriteProfileToXML()
        {
            XmlDocument ProfileXml = new XmlDocument();
            string sProfileXml;

            try
            {
                XmlNode topNode = null;
                XmlNode subNode = null;
                XmlNode nextNode = null;
                XmlAttribute NewAttribute = null;

                // Parsing the root from a literal gives a document whose factory methods create
                // the nodes attached below it.
                ProfileXml.LoadXml("<PrintProfile></PrintProfile>");

                topNode = ProfileXml.SelectSingleNode("/PrintProfile");
                NewAttribute = ProfileXml.CreateAttribute("Name");
                NewAttribute.Value = msProfileName;
                topNode.Attributes.Append(NewAttribute);

                // The empty namespace keeps child elements unqualified, which the plain "./DB"
                // style paths in ReadProfileXml require.
                subNode = ProfileXml.CreateNode(XmlNodeType.Element, "DB", "");
                NewAttribute = ProfileXml.CreateAttribute("ID");
                NewAttribute.Value = miDBID.ToString();
                subNode.Attributes.Append(NewAttribute);
                topNode.AppendChild(subNode);

                subNode = ProfileXml.CreateNode(XmlNodeType.Element, "SourceEntity", "");
                NewAttribute = ProfileXml.CreateAttribute("ItemTypeID");
                NewAttribute.Value = msItemTypeID;
                subNode.Attributes.Append(NewAttribute);
                NewAttribute = ProfileXml.CreateAttribute("GridColumnsID");
                NewAttribute.Value = msGridColumnsID;
                subNode.Attributes.Append(NewAttribute);
                NewAttribute = ProfileXml.CreateAttribute("SchemaName");
                NewAttribute.Value = msEntitySchemaName;
                subNode.Attributes.Append(NewAttribute);
                topNode.AppendChild(subNode);

                subNode = ProfileXml.CreateNode(XmlNodeType.Element, "Options", "");
                NewAttribute = ProfileXml.CreateAttribute("Scope");
                // ToString gives the member name, such as "Selection", which the Enum.IsDefined
                // check in ReadProfileXml accepts.
                NewAttribute.Value = meScope.ToString();
                subNode.Attributes.Append(NewAttribute);
                NewAttribute = ProfileXml.CreateAttribute("PrintColumnNames");
                NewAttribute.Value = mbPrintColumnNames ? "1" : "0";
                subNode.Attributes.Append(NewAttribute);

                // Columns is written even when the list is empty, as an empty element, which reads
                // back as an empty list.
                nextNode = ProfileXml.CreateNode(XmlNodeType.Element, "Columns", "");
                foreach (string Column in moSelectedColumns)
                {
                    XmlNode columnNode = ProfileXml.CreateNode(XmlNodeType.Element, "Column", "");
                    columnNode.InnerText = Column;
                    nextNode.AppendChild(columnNode);
                }
                subNode.AppendChild(nextNode);
                topNode.AppendChild(subNode);

                subNode = ProfileXml.CreateNode(XmlNodeType.Element, "PrinterSettings", "");
                NewAttribute = ProfileXml.CreateAttribute("PrinterName");
                NewAttribute.Value = moPrinterSettings.PrinterName;
                subNode.Attributes.Append(NewAttribute);
                topNode.AppendChild(subNode);

                XmlNode headerNode = ProfileXml.CreateNode(XmlNodeType.Element, "Header", "");
                NewAttribute = ProfileXml.CreateAttribute("FontName");
                // FontFamily.Name gives the family name that the Font constructor in
                // ReadProfileXml takes back.
                NewAttribute.Value = moHeaderFont.FontFamily.Name;
                headerNode.Attributes.Append(NewAttribute);

                NewAttribute = ProfileXml.CreateAttribute("FontSize");
                NewAttribute.Value = moHeaderFont.Size.ToString();
                headerNode.Attributes.Append(NewAttribute);

                NewAttribute = ProfileXml.CreateAttribute("FontStyle");
                // For a combined style this writes a list such as "Bold, Italic".
                NewAttribute.Value = moHeaderFont.Style.ToString();
                headerNode.Attributes.Append(NewAttribute);

                // Setting InnerText escapes the text, so & in placeholders is stored as &amp; and
                // comes back unchanged through InnerText.
                headerNode.InnerText = msHeaderText;
                topNode.AppendChild(headerNode);

                XmlNode footerNode = ProfileXml.CreateNode(XmlNodeType.Element, "Footer", "");
                NewAttribute = ProfileXml.CreateAttribute("FontName");
                NewAttribute.Value = moFooterFont.FontFamily.Name;
                footerNode.Attributes.Append(NewAttribute);

                NewAttribute = ProfileXml.CreateAttribute("FontSize");
                NewAttribute.Value = moFooterFont.Size.ToString();
                footerNode.Attributes.Append(NewAttribute);

                NewAttribute = ProfileXml.CreateAttribute("FontStyle");
                NewAttribute.Value = moFooterFont.Style.ToString();
                footerNode.Attributes.Append(NewAttribute);

                footerNode.InnerText = msFooterText;
                topNode.AppendChild(footerNode);

                // OuterXml serialises the whole tree, escaping attribute values and text at this
                // point.
                sProfileXml = ProfileXml.OuterXml;
            }
            finally
            {
                // Setting the local to null only drops the reference and does not affect the
                // returned string.
                ProfileXml = null;
            }

            return sProfileXml;
        }

        #endregion
    }
}
