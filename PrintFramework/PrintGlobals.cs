namespace RENRATO.DMS.PrintFramework
{
    /// <summary>
    /// Placeholder tokens that may appear in header and footer text and are replaced when a page is
    /// printed.
    /// </summary>
    public sealed class PrintGlobals
    {
        ///<summary>
        ///	<para>String Value for displaying Current Page Number</para>
        ///</summary>
        public const string C_PAGE = "&[Page]";
        ///<summary>
        ///	<para>String Value for displaying Total No of Pages</para>
        ///</summary>
        public const string C_PAGES = "&[Pages]";
        ///<summary>
        ///	<para>String Value for displaying Date</para>
        ///</summary>
        public const string C_DATE = "&[Date]";
        ///<summary>
        ///	<para>String Value for displaying Time</para>
        ///</summary>
        public const string C_TIME = "&[Time]";
        
        /// <summary>
        /// String Value for inserting a tab into header or footer text.
        /// </summary>
        public const string C_TAB = "&[TAB]";
    }

    /// <summary>
    /// Which rows of the grid to print; the member names are saved in the profile XML as they
    /// stand.
    /// </summary>
    public enum PrintScope
    { 
        None,
        CurrentPage,
        AllPages,
        Selection
    }
}
