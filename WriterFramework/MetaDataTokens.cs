using System;

namespace RENRATO.DMS.WriterFramework
{
    /// <summary>
    /// A static class to house the meta data token values
    /// </summary>
    public static class MetaDataTokens
    {
        // these values could have been constant data members of the metadata collection class, but 
        // that would have meant that the writer would have a reference to all the constants possible
        // when using the library;  static methods and variables do not cause extraneous references to be created
        public static String CurrentPageNumber = "$page-num$";
        /// <summary>
        /// Total page count is only known once pagination is done, so this token is replaced after
        /// all pages are counted.
        /// </summary>
        public static String TotalPages = "$total-pages$";
        public static String CurrentDate = "$cur-date$";
        public static String CurrentTime = "$cur-time$";
        public static String CurrentDateTime = "$cur-datetime$";
        /// <summary>
        /// Unlike the other tokens this one has no dollar delimiters, so it matches only where the
        /// bare text appears.
        /// </summary>
        public static String PageTitle = "page-title";
    }
}
