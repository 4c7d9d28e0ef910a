namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// A row of the source file the import did not take, with the reason why
    /// </summary>
    public class SkippedRow
    {
        private int miRowNumber;
        private string msReason;

        public SkippedRow()
        {
            msReason = string.Empty;
        }

        /// <summary>
        /// The row's number in the source file, counted from its first row
        /// </summary>
        public int RowNumber
        {
            get { return miRowNumber; }
            set { miRowNumber = value; }
        }

        /// <summary>
        /// Why the row was skipped
        /// </summary>
        public string Reason
        {
            get { return msReason; }
            set { msReason = value; }
        }
    }
}
