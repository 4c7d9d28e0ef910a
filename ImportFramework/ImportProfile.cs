/*
 * Turns a profile between its object form and XML. The constructor fills defaults and, for
 * non-empty text, calls ReadProfileXml, which overwrites fields in the order DB, Source, Format,
 * Columns and then the two error-handling lists. SaveProfile writes the same elements and
 * attributes from the current fields. Both directions go through AddElement, AddAttribute and
 * ToInt, and they must agree on every element and attribute name, on enum texts and on the "1"/"0"
 * form of booleans. The properties hand out the live list and dictionaries, so changes made
 * through them appear in the next SaveProfile.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// This class holds information defining an import profile: the database and what the file
    /// holds, its format, where each column goes and what to do with empty or invalid values.
    /// Profiles are kept as XML in the system cache under "ImportProfile".
    /// </summary>
    public class ImportProfile
    {
        /// <summary>
        /// Written and read as the ID attribute of DB; 0 until it is set or read.
        /// </summary>
        private int miDBID;
        private DataSourceContent meDataContent;
        private int miDataSourceEntityTypeCode;
        private DataFormatInfo moFormatInfo;
        /// <summary>
        /// Rebuilt from the Columns/Column elements in document order on reading and written in
        /// list order, so column order survives a round trip.
        /// </summary>
        private List<ImportColumnMappingInfo> moColumnMappingInfo;
        /// <summary>
        /// Keys are source column indexes, written as the Index attribute. The two dictionaries are
        /// independent, so a column may have an entry in either, both or neither.
        /// </summary>
        private Dictionary<int, ImportColumnErrorHandlingInfo> moEmptyValueErrorHandlingInfo;
        private Dictionary<int, ImportColumnErrorHandlingInfo> moInvalidValueErrorHandlingInfo;

        #region Constructor

        /// <summary>
        /// Builds a profile with defaults, then overlays the values found in the XML. An empty
        /// string leaves the defaults.
        /// </summary>
        public ImportProfile(string psProfileXmlData)
        {
            miDBID = 0;
            meDataContent = DataSourceContent.DocumentAndDocTypeInfo;
            miDataSourceEntityTypeCode = 0;
            moFormatInfo = new DataFormatInfo();
            // Defaults used when no XML is given: a comma between columns, a double quote around
            // text and import starting at row 1. The two boolean format settings keep whatever
            // DataFormatInfo starts with.
            moFormatInfo.ColumnDelimiter = ",";
            moFormatInfo.TextQualifier = "\"";
            moFormatInfo.StartImportAtRow = 1;
            moColumnMappingInfo = new List<ImportColumnMappingInfo>();
            moEmptyValueErrorHandlingInfo = new Dictionary<int, ImportColumnErrorHandlingInfo>();
            moInvalidValueErrorHandlingInfo = new Dictionary<int, ImportColumnErrorHandlingInfo>();

            // Null or empty text keeps these defaults. Reading errors are caught inside
            // ReadProfileXml rather than passed to the caller.
            if (!String.IsNullOrEmpty(psProfileXmlData))
            {
                ReadProfileXml(psProfileXmlData);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The database ID
        /// </summary>
        public int DBID
        {
            get { return miDBID; }
            set { miDBID = value; }
        }

        /// <summary>
        /// What the source file holds
        /// </summary>
        public DataSourceContent DataContent
        {
            get { return meDataContent; }
            set { meDataContent = value; }
        }

        /// <summary>
        /// The document type or stack type the rows are imported into; 0 for none
        /// </summary>
        public int DataSourceEntityTypeCode
        {
            get { return miDataSourceEntityTypeCode; }
            set { miDataSourceEntityTypeCode = value; }
        }

        /// <summary>
        /// The format of the source file
        /// </summary>
        public DataFormatInfo FormatInfo
        {
            get { return moFormatInfo; }
            set { moFormatInfo = value; }
        }

        /// <summary>
        /// One entry per source column, in column order
        /// </summary>
        public List<ImportColumnMappingInfo> ColumnMappingInfo
        {
            get { return moColumnMappingInfo; }
            set { moColumnMappingInfo = value; }
        }

        /// <summary>
        /// What to do with an empty value, keyed by source column index
        /// </summary>
        public Dictionary<int, ImportColumnErrorHandlingInfo> EmptyValueErrorHandlingInfo
        {
            get { return moEmptyValueErrorHandlingInfo; }
            set { moEmptyValueErrorHandlingInfo = value; }
        }

        /// <summary>
        /// What to do with an invalid value, keyed by source column index
        /// </summary>
        public Dictionary<int, ImportColumnErrorHandlingInfo> InvalidValueErrorHandlingInfo
        {
            get { return moInvalidValueErrorHandlingInfo; }
            set { moInvalidValueErrorHandlingInfo = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts the profile to its xml structure and returns it
        /// </summary>
        /// <returns>Xml string</returns>
        public string SaveProfile()
        {
            // A new document is built on each call, so the result reflects only the current
            // fields.
            XmlDocument loXmlDoc = new XmlDocument();
            loXmlDoc.LoadXml("<ImportProfile></ImportProfile>");
            XmlNode loRoot = loXmlDoc.DocumentElement;

            XmlNode loNode = AddElement(loRoot, "DB");
            // Numbers use the invariant culture, matching ToInt on reading, so the text does not
            // depend on the user's culture settings.
            AddAttribute(loNode, "ID", miDBID.ToString(CultureInfo.InvariantCulture));

            loNode = AddElement(loRoot, "Source");
            // Enums are written by member name and parsed back with the case-sensitive Enum.Parse.
            // Renaming a member of DataSourceContent, ImportColumnType, UIFieldTypes or
            // ImportErrorHandlingAction makes stored profiles that use the old name fail to read.
            AddAttribute(loNode, "Content", meDataContent.ToString());
            AddAttribute(loNode, "EntityTypeCode", miDataSourceEntityTypeCode.ToString(CultureInfo.InvariantCulture));

            loNode = AddElement(loRoot, "Format");
            AddAttribute(loNode, "ColumnDelimiter", moFormatInfo.ColumnDelimiter);
            // Booleans become "1" or "0"; ReadProfileXml treats only "1" as true.
            AddAttribute(loNode, "TreatConsecutiveDelimiterAsOne", moFormatInfo.TreatConsecutiveDelimiterAsOne ? "1" : "0");
            AddAttribute(loNode, "FirstRowContainsColumnNames", moFormatInfo.FirstRowContainsColumnNames ? "1" : "0");
            AddAttribute(loNode, "TextQualifier", moFormatInfo.TextQualifier);
            AddAttribute(loNode, "StartImportAtRow", moFormatInfo.StartImportAtRow.ToString(CultureInfo.InvariantCulture));

            XmlNode loColumnsNode = AddElement(loRoot, "Columns");
            foreach (ImportColumnMappingInfo loMapping in moColumnMappingInfo)
            {
                XmlNode loColumnNode = AddElement(loColumnsNode, "Column");
                // Name is written for every column; the Destination and Options children are
                // written only when they are set.
                AddAttribute(loColumnNode, "Name", loMapping.ColumnName);

                DestinationFieldInfo loDestination = loMapping.DestinationFieldInfo;
                // With no destination the element is left out, and reading then leaves the new
                // mapping's DestinationFieldInfo as ImportColumnMappingInfo creates it.
                if (loDestination != null)
                {
                    loNode = AddElement(loColumnNode, "Destination");
                    AddAttribute(loNode, "ColumnType", loDestination.ColumnType.ToString());
                    AddAttribute(loNode, "DefinitionIndex", loDestination.DBFieldDefinitionIndex.ToString(CultureInfo.InvariantCulture));
                    AddAttribute(loNode, "DisplayName", loDestination.DBFieldDisplayName);
                    AddAttribute(loNode, "SchemaName", loDestination.DBFieldSchemaName);
                    AddAttribute(loNode, "FieldType", loDestination.DBFieldType.ToString());
                    AddAttribute(loNode, "ValueIndex", loDestination.DBFieldValueIndex.ToString(CultureInfo.InvariantCulture));
                }

                ImportColumnOptions loOptions = loMapping.ColumnOptions;
                if (loOptions != null)
                {
                    loNode = AddElement(loColumnNode, "Options");
                    // The options' ColumnName is not written; reading takes it from the column's
                    // Name attribute.
                    AddAttribute(loNode, "DocListFilePath", loOptions.DocListFilePath);
                    AddAttribute(loNode, "FileSeparator", loOptions.FileSeparator);
                    AddAttribute(loNode, "TagSeparator", loOptions.TagSeparator);
                    AddAttribute(loNode, "DecimalSeparator", loOptions.DecimalSeparator);
                    AddAttribute(loNode, "ThousandSeparator", loOptions.ThousandSeparator);
                    AddAttribute(loNode, "DateSeparator", loOptions.DateSeparator);
                    AddAttribute(loNode, "DateFormat", loOptions.DateFormat);
                    AddAttribute(loNode, "Adjust2DigitYear", loOptions.Adjust2DigitYear ? "1" : "0");
                    AddAttribute(loNode, "StartYear", loOptions.StartYear.ToString(CultureInfo.InvariantCulture));
                    AddAttribute(loNode, "EndYear", loOptions.EndYear.ToString(CultureInfo.InvariantCulture));
                    AddAttribute(loNode, "TimeSeparator", loOptions.TimeSeparator);
                    AddAttribute(loNode, "TimeClockType", loOptions.TimeClockType.ToString());
                    AddAttribute(loNode, "AMSymbol", loOptions.AMSymbol);
                    AddAttribute(loNode, "PMSymbol", loOptions.PMSymbol);
                    AddAttribute(loNode, "YesValue", loOptions.YesValue);
                    AddAttribute(loNode, "NoValue", loOptions.NoValue);
                }
            }

            // Both elements are written even for an empty dictionary, so the reader always finds
            // them; an empty one simply yields no Column nodes.
            WriteErrorHandlingInfo(AddElement(loRoot, "EmptyValueErrorHandling"), moEmptyValueErrorHandlingInfo);
            WriteErrorHandlingInfo(AddElement(loRoot, "InvalidValueErrorHandling"), moInvalidValueErrorHandlingInfo);

            // OuterXml carries no XML declaration, since the document was loaded from a bare root
            // element. XmlDocument escapes attribute values and default texts.
            return loXmlDoc.OuterXml;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This method reads an xml string containing profile information. A failure is shown to
        /// the user; what was read by then stays, the rest keeps its default.
        /// </summary>
        private void ReadProfileXml(string psProfileXmlData)
        {
            // Every element and attribute read here is required. A missing one gives a null node
            // or attribute and a NullReferenceException, an unknown enum name gives an
            // ArgumentException, and a non-numeric number gives a FormatException; all are caught
            // below.
            try
            {
                XmlDocument loXmlDoc = new XmlDocument();
                // With no resolver, loading never fetches external DTDs or entities named in the
                // profile text.
                loXmlDoc.XmlResolver = null;
                loXmlDoc.LoadXml(psProfileXmlData);
                // A root other than ImportProfile gives null here, and the next line throws before
                // any field has changed.
                XmlNode loRoot = loXmlDoc.SelectSingleNode("/ImportProfile");

                XmlNode loNode = loRoot.SelectSingleNode("./DB");
                miDBID = ToInt(loNode, "ID");

                loNode = loRoot.SelectSingleNode("./Source");
                meDataContent = (DataSourceContent)Enum.Parse(typeof(DataSourceContent), loNode.Attributes["Content"].Value);
                miDataSourceEntityTypeCode = ToInt(loNode, "EntityTypeCode");

                loNode = loRoot.SelectSingleNode("./Format");
                moFormatInfo.ColumnDelimiter = loNode.Attributes["ColumnDelimiter"].Value;
                moFormatInfo.TreatConsecutiveDelimiterAsOne = loNode.Attributes["TreatConsecutiveDelimiterAsOne"].Value == "1";
                moFormatInfo.FirstRowContainsColumnNames = loNode.Attributes["FirstRowContainsColumnNames"].Value == "1";
                moFormatInfo.TextQualifier = loNode.Attributes["TextQualifier"].Value;
                moFormatInfo.StartImportAtRow = ToInt(loNode, "StartImportAtRow");

                // Cleared just before the column loop. If a column fails to read, the list holds
                // only the columns before it; a failure on the third Column element, for example,
                // leaves two entries and the error-handling dictionaries still empty.
                moColumnMappingInfo.Clear();
                foreach (XmlNode loColumnNode in loRoot.SelectNodes("./Columns/Column"))
                {
                    ImportColumnMappingInfo loMapping = new ImportColumnMappingInfo();
                    loMapping.ColumnName = loColumnNode.Attributes["Name"].Value;

                    loNode = loColumnNode.SelectSingleNode("./Destination");
                    if (loNode != null)
                    {
                        // The column type is parsed first because DestinationFieldInfo takes it in
                        // its constructor; the other fields are set afterwards.
                        DestinationFieldInfo loDestination = new DestinationFieldInfo(
                            (ImportColumnType)Enum.Parse(typeof(ImportColumnType), loNode.Attributes["ColumnType"].Value));
                        loDestination.DBFieldDefinitionIndex = ToInt(loNode, "DefinitionIndex");
                        loDestination.DBFieldDisplayName = loNode.Attributes["DisplayName"].Value;
                        loDestination.DBFieldSchemaName = loNode.Attributes["SchemaName"].Value;
                        loDestination.DBFieldType = (UIFieldTypes)Enum.Parse(typeof(UIFieldTypes), loNode.Attributes["FieldType"].Value);
                        loDestination.DBFieldValueIndex = ToInt(loNode, "ValueIndex");
                        loMapping.DestinationFieldInfo = loDestination;
                    }

                    loNode = loColumnNode.SelectSingleNode("./Options");
                    if (loNode != null)
                    {
                        // Starts from the constructor's defaults, then every option is
                        // overwritten, so all option attributes must be present and no default
                        // survives a successful read.
                        ImportColumnOptions loOptions = new ImportColumnOptions(loMapping.ColumnName,
                            loNode.Attributes["DocListFilePath"].Value);
                        loOptions.FileSeparator = loNode.Attributes["FileSeparator"].Value;
                        loOptions.TagSeparator = loNode.Attributes["TagSeparator"].Value;
                        loOptions.DecimalSeparator = loNode.Attributes["DecimalSeparator"].Value;
                        loOptions.ThousandSeparator = loNode.Attributes["ThousandSeparator"].Value;
                        loOptions.DateSeparator = loNode.Attributes["DateSeparator"].Value;
                        loOptions.DateFormat = loNode.Attributes["DateFormat"].Value;
                        loOptions.Adjust2DigitYear = loNode.Attributes["Adjust2DigitYear"].Value == "1";
                        loOptions.StartYear = ToInt(loNode, "StartYear");
                        loOptions.EndYear = ToInt(loNode, "EndYear");
                        loOptions.TimeSeparator = loNode.Attributes["TimeSeparator"].Value;
                        loOptions.TimeClockType = (ImportTimeClockType)Enum.Parse(typeof(ImportTimeClockType), loNode.Attributes["TimeClockType"].Value);
                        loOptions.AMSymbol = loNode.Attributes["AMSymbol"].Value;
                        loOptions.PMSymbol = loNode.Attributes["PMSymbol"].Value;
                        loOptions.YesValue = loNode.Attributes["YesValue"].Value;
                        loOptions.NoValue = loNode.Attributes["NoValue"].Value;
                        loMapping.ColumnOptions = loOptions;
                    }

                    // A column is added only after its destination and options are read, so a
                    // failing column is never half-added.
                    moColumnMappingInfo.Add(loMapping);
                }

                // The XPath picks only the Column children of each element, and
                // ReadErrorHandlingInfo clears the dictionary before filling it.
                ReadErrorHandlingInfo(loRoot.SelectNodes("./EmptyValueErrorHandling/Column"), moEmptyValueErrorHandlingInfo);
                ReadErrorHandlingInfo(loRoot.SelectNodes("./InvalidValueErrorHandling/Column"), moInvalidValueErrorHandlingInfo);
            }
            catch (Exception ex)
            {
                // The exception is wrapped as a lanromexException, with the original as its inner
                // exception, and passed to ErrorDisplay.ShowError. Nothing is rethrown, so
                // construction still completes.
                lanromexException loEx = new lanromexException(ex.Message, ex.Source, ex, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loEx);
            }
        }

        /// <summary>
        /// A default value is written as invariant text with its type name, so that it is read
        /// back as the same type.
        /// </summary>
        private static void WriteErrorHandlingInfo(XmlNode poParent, Dictionary<int, ImportColumnErrorHandlingInfo> poInfo)
        {
            // A null dictionary writes no Column elements and leaves the parent element empty.
            if (poInfo == null)
            {
                return;
            }

            foreach (KeyValuePair<int, ImportColumnErrorHandlingInfo> loItem in poInfo)
            {
                XmlNode loNode = AddElement(poParent, "Column");
                // The key goes into Index, so ReadErrorHandlingInfo restores the same column index
                // rather than counting elements.
                AddAttribute(loNode, "Index", loItem.Key.ToString(CultureInfo.InvariantCulture));
                AddAttribute(loNode, "Name", loItem.Value.ColumnName);
                AddAttribute(loNode, "Action", loItem.Value.Action.ToString());
                object loDefault = loItem.Value.DefaultValue;
                // Null and DBNull defaults are left out; reading then leaves DefaultValue as
                // ImportColumnErrorHandlingInfo creates it.
                if (loDefault != null && !(loDefault is DBNull))
                {
                    XmlNode loDefaultNode = AddElement(loNode, "DefaultValue");
                    // FullName carries no assembly name, e.g. "System.Decimal". Type.GetType
                    // resolves such names only for core-library types and types in the calling
                    // assembly, so other types read back as strings.
                    AddAttribute(loDefaultNode, "Type", loDefault.GetType().FullName);
                    // Invariant text, so the decimal 12.5, for example, becomes "12.5" whatever
                    // the user's culture.
                    loDefaultNode.InnerText = Convert.ToString(loDefault, CultureInfo.InvariantCulture);
                }
            }
        }

        private static void ReadErrorHandlingInfo(XmlNodeList poNodes, Dictionary<int, ImportColumnErrorHandlingInfo> poInfo)
        {
            // Clearing first makes the dictionary mirror the XML instead of adding to existing
            // entries.
            poInfo.Clear();
            foreach (XmlNode loNode in poNodes)
            {
                ImportColumnErrorHandlingInfo loInfo = new ImportColumnErrorHandlingInfo();
                loInfo.ColumnName = loNode.Attributes["Name"].Value;
                loInfo.Action = (ImportErrorHandlingAction)Enum.Parse(typeof(ImportErrorHandlingAction), loNode.Attributes["Action"].Value);
                XmlNode loDefaultNode = loNode.SelectSingleNode("./DefaultValue");
                if (loDefaultNode != null)
                {
                    // Example: Type "System.Decimal" with text "12.5" gives the decimal 12.5
                    // through Convert.ChangeType. A type that does not resolve, or does not
                    // implement IConvertible, keeps the raw text as a string. A text that does not
                    // parse as the type throws and ends the whole read.
                    Type loType = Type.GetType(loDefaultNode.Attributes["Type"].Value);
                    loInfo.DefaultValue = (loType == null || !typeof(IConvertible).IsAssignableFrom(loType))
                        ? loDefaultNode.InnerText
                        : Convert.ChangeType(loDefaultNode.InnerText, loType, CultureInfo.InvariantCulture);
                }
                // Indexer assignment, so a repeated Index keeps the last element's info instead of
                // throwing. The key is parsed after the info is built, so a bad Index still stops
                // the read.
                poInfo[ToInt(loNode, "Index")] = loInfo;
            }
        }

        private static XmlNode AddElement(XmlNode poParent, string psName)
        {
            // Created through the parent's owner document, since a node from another document
            // cannot be appended.
            XmlNode loNode = poParent.OwnerDocument.CreateElement(psName);
            poParent.AppendChild(loNode);
            return loNode;
        }

        private static void AddAttribute(XmlNode poNode, string psName, string psValue)
        {
            XmlAttribute loAttribute = poNode.OwnerDocument.CreateAttribute(psName);
            // A null value becomes an empty attribute, so it reads back as "" rather than null.
            loAttribute.Value = psValue ?? string.Empty;
            poNode.Attributes.Append(loAttribute);
        }

        private static int ToInt(XmlNode poNode, string psAttribute)
        {
            // A missing attribute makes the indexer return null and .Value throw. An empty or
            // non-numeric text throws FormatException, and one outside the int range throws
            // OverflowException; ReadProfileXml catches them all.
            return Convert.ToInt32(poNode.Attributes[psAttribute].Value, CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
