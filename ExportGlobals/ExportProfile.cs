using System;
using System.Collections.Generic;
using RENRATO.DMS.ExportGlobals;
using RENRATO.DMS.Globals;
using RENRATO.DMS.UIFilterFramework;
using System.Xml;
using RENRATO.DMS.ThemesFramework;

namespace RENRATO.DMS.ExportGlobals
{
    /// <summary>
    /// This class holds information defining an export profile
    /// </summary>
    public class ExportProfile
    {
        private string msProfileName;
        private int miDBID;
        private string msItemTypeID;
        private string msGridColumnsID;
        private string msEntitySchemaName;
        private UIFilter moUIFilter;
        private Theme moTheme;
        private List<string> moSelectedColumns;
        private ExportScope meScope;
        private int miPageNumber;
        private List<int> moSelectedRows;
        private string msRelatedItemTypeID;
        private int miRelatedItemID;
        private bool mbExportColumnNames;
        private bool mbExportDocuments;
        private bool mbUseFullFilePath;
        private ExportFormat meOutputFormat;
        private Dictionary<string, object> moOutputFormatOptions;

        #region Constructor

        /// <summary>
        /// Builds a profile with defaults, then overlays any values found in the XML. An empty or
        /// null string leaves the defaults, which match a CSV export of the current page with
        /// column names and a comma separator.
        /// </summary>
        public ExportProfile(string psProfileXmlData)
        {
            //set intial defaults
            msProfileName = string.Empty;
            miDBID = 0;
            msItemTypeID = string.Empty;
            msGridColumnsID = string.Empty;
            msEntitySchemaName = string.Empty;
            moUIFilter = new UIFilter();
            moTheme = new Theme(string.Empty);
            meScope = ExportScope.CurrentPage;
            miPageNumber = 1;
            moSelectedColumns = new List<string>();
            moSelectedRows = new List<int>();
            msRelatedItemTypeID = string.Empty;
            miRelatedItemID = 0;
            mbExportColumnNames = true;
            mbExportDocuments = false;
            mbUseFullFilePath = false;
            meOutputFormat = ExportFormat.CSV;
            moOutputFormatOptions = new Dictionary<string, object>();
            //set default options
            moOutputFormatOptions.Add("separator", ",");

            // ReadProfileXml runs only after every field has a default, so a value the XML omits
            // or does not parse keeps its default.
            if (!String.IsNullOrEmpty(psProfileXmlData))
            {
                ReadProfileXml(psProfileXmlData);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The name of this export profile
        /// </summary>
        public string ProfileName
        {
            get { return msProfileName; }
            set { msProfileName = value; }
        }

        /// <summary>
        /// The database ID
        /// </summary>
        public int DBID
        {
            get { return miDBID; }
            set { miDBID = value; }
        }

        /// <summary>
        /// Specifies the ItemTypeID exported items should have
        /// </summary>
        public string ItemTypeID
        {
            get { return msItemTypeID; }
            set { msItemTypeID = value; }
        }

        /// <summary>
        /// Specifies the GridColumnsID that should be used when exporting columns
        /// </summary>
        public string GridColumnsID
        {
            get { return msGridColumnsID; }
            set { msGridColumnsID = value; }
        }

        /// <summary>
        /// Specifies the entity schema name for retrieving XML data
        /// </summary>
        public string EntitySchemaName
        {
            get { return msEntitySchemaName; }
            set { msEntitySchemaName = value; }
        }

        /// <summary>
        /// A UIFilter object defining the property filter for getting the GET XML
        /// </summary>
        public UIFilter Filter
        {
            get { return moUIFilter; }
            set { moUIFilter = value; }
        }

        /// <summary>
        /// Set this to specify an export theme to be used for exporting
        /// </summary>
        public Theme ExportTheme
        {
            get { return moTheme; }
            set { moTheme = value; }
        }
        
       /// <summary>
       /// A collection of all the columns which should be exported
       /// </summary>
        public List<string> SelectedColumns
        {
            get { return moSelectedColumns; }
            set { moSelectedColumns = value; }
        }

        /// <summary>
        /// Set this enum to define the export scope
        /// </summary>
        public ExportScope Scope
        {
            get { return meScope; }
            set { meScope = value; }
        }

        /// <summary>
        /// Get/set the current page number
        /// </summary>
        public int PageNumber
        {
            get { return miPageNumber; }
            set { miPageNumber = value; }
        }

        /// <summary>
        /// This collection stores one or more row indexes if Selection if the Export Scope
        /// </summary>
        public List<int> SelectedRows
        {
            get { return moSelectedRows; }
            set { moSelectedRows = value; }
        }

        /// <summary>
        /// The item type of the related item limiting the rows (not saved)
        /// </summary>
        public string RelatedItemTypeID
        {
            get { return msRelatedItemTypeID; }
            set { msRelatedItemTypeID = value; }
        }

        /// <summary>
        /// The related item limiting the rows, 0 for none (not saved)
        /// </summary>
        public int RelatedItemID
        {
            get { return miRelatedItemID; }
            set { miRelatedItemID = value; }
        }

        /// <summary>
        /// A boolean value specifying if column names should be included
        /// </summary>
        public bool ExportColumnNames
        {
            get { return mbExportColumnNames; }
            set { mbExportColumnNames = value; }
        }

        /// <summary>
        /// A boolean value specifying if all selected documents are to be exported
        /// </summary>
        public bool ExportDocuments
        {
            get { return mbExportDocuments; }
            set { mbExportDocuments = value; }
        }

        /// <summary>
        /// A boolean value specifying if export should use full file path or relative paths
        /// </summary>
        public bool UseFullFilePath
        {
            get { return mbUseFullFilePath; }
            set { mbUseFullFilePath = value; }
        }

        /// <summary>
        /// Indicates the output format to export retrieved data
        /// </summary>
        public ExportFormat OutputFormat
        {
            get { return meOutputFormat; }
            set { meOutputFormat = value; }
        }

        /// <summary>
        /// A collection of output specific options
        /// </summary>
        public Dictionary<string, object> OutputFormatOptions
        {
            get { return moOutputFormatOptions; }
        }
        #endregion


        #region Private Methods

        #region Profile xml Methods

        /// <summary>
        /// This method reads an xml string containing profile information
        /// </summary>
        /// <param name="psProfileXmlData">Xml data</param>
        private void ReadProfileXml(string psProfileXmlData)
        {
            // Any failure is shown to the user and not rethrown, so the constructor still returns.
            // Fields already read keep their new values and the rest keep their defaults.
            try
            {
                XmlNode oXmlNode = null;
                XmlNodeList oXmlNodeList = null;

                XmlDocument oXmlDoc = new XmlDocument();
                // With no resolver, loading never fetches external DTDs or entities named in the
                // profile text.
                oXmlDoc.XmlResolver = null;
                // Kept, so that a tab separator among the output options reads back.
                oXmlDoc.PreserveWhitespace = true;
                oXmlDoc.LoadXml(psProfileXmlData);

                XmlNode oRoot = oXmlDoc.SelectSingleNode("/ExportProfile");

                //read profile name
                msProfileName = oRoot.Attributes["Name"].Value;

                //read db id
                oXmlNode = oRoot.SelectSingleNode("./DB");
                // Convert.ToInt32 throws on non-numeric text, which ends the read at this point
                // and leaves the later settings at their defaults.
                miDBID = Convert.ToInt32(oXmlNode.Attributes["ID"].Value);

                //read source entity
                oXmlNode = oRoot.SelectSingleNode("./SourceEntity");
                msItemTypeID = oXmlNode.Attributes["ItemTypeID"].Value;
                msGridColumnsID = oXmlNode.Attributes["GridColumnsID"].Value;
                msEntitySchemaName = oXmlNode.Attributes["SchemaName"].Value;

                //read options
                oXmlNode = oRoot.SelectSingleNode("./Options");
                // Only the text "1" counts as true; "true", "0" or any other value reads as false.
                mbExportColumnNames = oXmlNode.Attributes["ExportColumnNames"].Value == "1";
                mbExportDocuments = oXmlNode.Attributes["ExportDocuments"].Value == "1";

                // UseFullFilePath is read only when documents are exported, so otherwise the
                // default false is kept even if the XML holds "1".
                if (mbExportDocuments)
                    mbUseFullFilePath = oXmlNode.Attributes["UseFullFilePath"].Value == "1";

                string lsScope = oXmlNode.Attributes["Scope"].Value;
                // Enum.IsDefined matches names exactly and case-sensitively, so a misspelt or
                // unknown scope keeps the default CurrentPage.
                if (Enum.IsDefined(typeof(ExportScope), lsScope))
                    meScope = (ExportScope)Enum.Parse(typeof(ExportScope), lsScope);

                //read properties
                oXmlNodeList = oRoot.SelectNodes("./Options/Columns/Column");
                // Cleared before filling, so the columns list holds exactly the Column elements in
                // document order, and is empty when none are present.
                moSelectedColumns.Clear();
                for (int i = 0; i < oXmlNodeList.Count; i++)
                {
                    moSelectedColumns.Add(oXmlNodeList[i].InnerText);
                }

                //read output info
                oXmlNode = oRoot.SelectSingleNode("./OutputInfo");
                string lsOutput = oXmlNode.Attributes["Format"].Value;
                // An unknown format name keeps the default CSV, as with the scope.
                if (Enum.IsDefined(typeof(ExportFormat), lsOutput))
                    meOutputFormat = (ExportFormat)Enum.Parse(typeof(ExportFormat), lsOutput);

                //read output options
                moOutputFormatOptions.Clear();
                // The default options, including the comma separator, are cleared above even when
                // this node is missing, so a profile without output options yields an empty
                // dictionary.
                XmlNode oXmlNode1 = oRoot.SelectSingleNode("./OutputInfo/Options");
                if (oXmlNode1 != null && oXmlNode1.ChildNodes.Count > 0)
                {
                    foreach (XmlNode oNode in oXmlNode1.ChildNodes)
                    {
                        // Values are stored as strings whatever their type was when written. A
                        // repeated element name makes Add throw, which ends the read here.
                        moOutputFormatOptions.Add(oNode.Name, oNode.InnerText);
                    }
                }

            }
            catch (Exception ex)
            {
                lanromexException oEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(oEx);
            }
        }

        /// <summary>
        /// Converts the profile information in the object to a xml structure and returns it
        /// </summary>
        /// <returns>Xml string</returns>
        public string WriteProfileToXML()
        {
            XmlDocument oXmlDoc = new XmlDocument();
            string lsProfile;

            try
            {
                XmlNode oXmlNode = null, oRoot = null;
                XmlAttribute oXmlAtt = null;

                oXmlDoc.LoadXml("<ExportProfile></ExportProfile>");

                //add profile name
                oRoot = oXmlDoc.SelectSingleNode("/ExportProfile");
                oXmlAtt = oXmlDoc.CreateAttribute("Name");
                oXmlAtt.Value = msProfileName;
                oRoot.Attributes.Append(oXmlAtt);

                //write DB ID
                oXmlNode = oXmlDoc.CreateNode(XmlNodeType.Element, "DB", "");
                oXmlAtt = oXmlDoc.CreateAttribute("ID");
                oXmlAtt.Value = miDBID.ToString();
                oXmlNode.Attributes.Append(oXmlAtt);
                oRoot.AppendChild(oXmlNode);

                //write source entity info
                oXmlNode = oXmlDoc.CreateNode(XmlNodeType.Element, "SourceEntity", "");
                oXmlAtt = oXmlDoc.CreateAttribute("ItemTypeID");
                oXmlAtt.Value = msItemTypeID;
                oXmlNode.Attributes.Append(oXmlAtt);
                oXmlAtt = oXmlDoc.CreateAttribute("GridColumnsID");
                oXmlAtt.Value = msGridColumnsID;
                oXmlNode.Attributes.Append(oXmlAtt);
                oXmlAtt = oXmlDoc.CreateAttribute("SchemaName");
                oXmlAtt.Value = msEntitySchemaName;
                oXmlNode.Attributes.Append(oXmlAtt);
                oRoot.AppendChild(oXmlNode);

                //write options
                oXmlNode = oXmlDoc.CreateNode(XmlNodeType.Element, "Options", "");
                oXmlAtt = oXmlDoc.CreateAttribute("Scope");
                oXmlAtt.Value = meScope.ToString();
                oXmlNode.Attributes.Append(oXmlAtt);
                oXmlAtt = oXmlDoc.CreateAttribute("ExportColumnNames");
                oXmlAtt.Value = mbExportColumnNames ? "1" : "0";
                oXmlNode.Attributes.Append(oXmlAtt);
                oXmlAtt = oXmlDoc.CreateAttribute("ExportDocuments");
                oXmlAtt.Value = mbExportDocuments ? "1" : "0";
                oXmlNode.Attributes.Append(oXmlAtt);
                // Always written, though reading honours it only when ExportDocuments is "1".
                oXmlAtt = oXmlDoc.CreateAttribute("UseFullFilePath");
                oXmlAtt.Value = mbUseFullFilePath ? "1" : "0";
                oXmlNode.Attributes.Append(oXmlAtt);

                //write corresponding properties
                XmlNode oColsNode = oXmlDoc.CreateNode(XmlNodeType.Element, "Columns", "");
                foreach (string item in moSelectedColumns)
                {
                    XmlNode oNode = oXmlDoc.CreateNode(XmlNodeType.Element, "Column", "");
                    oNode.InnerText = item;
                    oColsNode.AppendChild(oNode);
                }
                // Columns is nested under Options, which matches the path ./Options/Columns/Column
                // used on reading.
                oXmlNode.AppendChild(oColsNode);
                //append the options in the xml
                oRoot.AppendChild(oXmlNode);

                //wrute output info
                oXmlNode = oXmlDoc.CreateNode(XmlNodeType.Element, "OutputInfo", "");
                oXmlAtt = oXmlDoc.CreateAttribute("Format");
                oXmlAtt.Value = meOutputFormat.ToString();
                oXmlNode.Attributes.Append(oXmlAtt);

                //write output options
                XmlNode oOptionsNode = oXmlDoc.CreateNode(XmlNodeType.Element, "Options", "");
                foreach (KeyValuePair<string, Object> item in moOutputFormatOptions)
                {
                    // Each option key becomes an element name, so a key that is not a valid XML
                    // name makes CreateNode throw. The finally block does not catch it, and the
                    // exception reaches the caller.
                    XmlNode oOptNode = oXmlDoc.CreateNode(XmlNodeType.Element, item.Key, "");
                    // Convert.ToString turns each value into text. A null value is written as an
                    // empty string.
                    oOptNode.InnerText = Convert.ToString(item.Value);
                    oOptionsNode.AppendChild(oOptNode);
                }
                oXmlNode.AppendChild(oOptionsNode);
                //append the output node in the data node
                oRoot.AppendChild(oXmlNode);

                lsProfile = oXmlDoc.OuterXml;
            }
            finally
            {
                oXmlDoc = null;
            }
            //return results
            return lsProfile;
        }

        #endregion

        #endregion

    }
}
