/*
 * Holds per-column parsing settings as plain fields with public get and set, filled with defaults
 * in the constructor. ImportProfile writes every property except ColumnName as an attribute of a
 * column's Options element, and on reading builds a new instance from them, taking the column name
 * from the mapping. No setter checks its value, so empty separators, equal decimal and thousand
 * separators, or a start year after the end year are all stored as given.
 */
namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// How the values of a source column are read: separators of file lists and tags, number,
    /// date and time formats, and the texts taken as yes and no. New options start at the first
    /// choice of each list on the column mapping page.
    /// </summary>
    public class ImportColumnOptions
    {
        /// <summary>
        /// Not written to the profile XML; on reading, it is set from the column's Name attribute.
        /// </summary>
        private string msColumnName;
        /// <summary>
        /// A null path is saved as an empty attribute, so it reads back as an empty string, not
        /// null.
        /// </summary>
        private string msDocListFilePath;
        private string msFileSeparator;
        private string msTagSeparator;
        private string msDecimalSeparator;
        private string msThousandSeparator;
        private string msDateSeparator;
        private string msDateFormat;
        private bool mbAdjust2DigitYear;
        private int miStartYear;
        private int miEndYear;
        private string msTimeSeparator;
        private ImportTimeClockType meTimeClockType;
        private string msAMSymbol;
        private string msPMSymbol;
        private string msYesValue;
        private string msNoValue;

        #region Constructor(s)

        /// <summary>
        /// Options of a column; relative file names of a document list are looked up in
        /// psDocListFilePath.
        /// </summary>
        public ImportColumnOptions(string psColumnName, string psDocListFilePath)
        {
            msColumnName = psColumnName;
            msDocListFilePath = psDocListFilePath;
            // Defaults: files are split on ';' and tags on ','; numbers look like 1,234.5; dates
            // are month first with '/'; times use ':' on a 24-hour clock.
            msFileSeparator = ";";
            msTagSeparator = ",";
            msDecimalSeparator = ".";
            msThousandSeparator = ",";
            msDateSeparator = "/";
            msDateFormat = "MDY";
            mbAdjust2DigitYear = true;
            // The default window from 1930 to 2029 spans exactly 100 years, so each two-digit
            // ending from 00 to 99 occurs in it once; the year ending in 29 is 2029 and the one
            // ending in 30 is 1930.
            miStartYear = 1930;
            miEndYear = 2029;
            msTimeSeparator = ":";
            meTimeClockType = ImportTimeClockType.Clock24Hour;
            // The AM and PM symbols are set even though the default clock is 24-hour, so a switch
            // to a 12-hour clock finds them filled.
            msAMSymbol = "AM";
            msPMSymbol = "PM";
            msYesValue = "Yes";
            msNoValue = "No";
        }

        #endregion

        #region Property Accessors

        public string ColumnName
        {
            get { return msColumnName; }
            set { msColumnName = value; }
        }

        public string DocListFilePath
        {
            get { return msDocListFilePath; }
            set { msDocListFilePath = value; }
        }

        public string FileSeparator
        {
            get { return msFileSeparator; }
            set { msFileSeparator = value; }
        }

        public string TagSeparator
        {
            get { return msTagSeparator; }
            set { msTagSeparator = value; }
        }

        public string DecimalSeparator
        {
            get { return msDecimalSeparator; }
            set { msDecimalSeparator = value; }
        }

        public string ThousandSeparator
        {
            get { return msThousandSeparator; }
            set { msThousandSeparator = value; }
        }

        public string DateSeparator
        {
            get { return msDateSeparator; }
            set { msDateSeparator = value; }
        }

        /// <summary>
        /// The order of day, month and year: MDY, DMY, YMD, MYD, DYM or YDM
        /// </summary>
        public string DateFormat
        {
            get { return msDateFormat; }
            set { msDateFormat = value; }
        }

        /// <summary>
        /// Stored in the profile as "1" or "0"; on reading, only "1" gives true.
        /// </summary>
        public bool Adjust2DigitYear
        {
            get { return mbAdjust2DigitYear; }
            set { mbAdjust2DigitYear = value; }
        }

        /// <summary>
        /// Written with the invariant culture and read back through Convert.ToInt32, so a
        /// non-numeric year in a stored profile stops ReadProfileXml at that column.
        /// </summary>
        public int StartYear
        {
            get { return miStartYear; }
            set { miStartYear = value; }
        }

        public int EndYear
        {
            get { return miEndYear; }
            set { miEndYear = value; }
        }

        public string TimeSeparator
        {
            get { return msTimeSeparator; }
            set { msTimeSeparator = value; }
        }

        /// <summary>
        /// Stored by enum member name and read back with Enum.Parse, so renaming a member of
        /// ImportTimeClockType makes saved profiles that use the old name fail to read.
        /// </summary>
        public ImportTimeClockType TimeClockType
        {
            get { return meTimeClockType; }
            set { meTimeClockType = value; }
        }

        public string AMSymbol
        {
            get { return msAMSymbol; }
            set { msAMSymbol = value; }
        }

        public string PMSymbol
        {
            get { return msPMSymbol; }
            set { msPMSymbol = value; }
        }

        /// <summary>
        /// Kept as plain text; this class does not compare it with anything, and nothing stops
        /// YesValue and NoValue from being equal.
        /// </summary>
        public string YesValue
        {
            get { return msYesValue; }
            set { msYesValue = value; }
        }

        public string NoValue
        {
            get { return msNoValue; }
            set { msNoValue = value; }
        }

        #endregion
    }
}
