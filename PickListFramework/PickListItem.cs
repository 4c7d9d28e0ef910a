namespace RENRATO.DMS.PickListFramework
{
    /// <summary>
    /// Represents the individual items in a list.
    /// </summary>
    public class PickListItem
    {
        /// <summary>
        /// ID for the list item.
        /// </summary>
        private string msPickListItemID;
        /// <summary>
        /// Text for the list item
        /// </summary>
        private string msPickListItemDisplayText;

        /// <summary>
        /// Creates a PickListItem instance.
        /// </summary>
        /// <param name="psID">ID</param>
        /// <param name="psDisplayText">Text</param>
        public PickListItem(string psID, string psDisplayText)
        {
            // Both values are stored as given, including null, and cannot be changed afterwards.
            msPickListItemID = psID;
            msPickListItemDisplayText = psDisplayText;
        }

        #region Properties
        /// <summary>
        /// Represents ID of an item.
        /// </summary>
        public string ID
        {
            // Read-only; there is no setter, so an item is fixed once constructed.
            get { return msPickListItemID; }
        }

        /// <summary>
        /// Represents Text of an item.
        /// </summary>
        public string DisplayText
        {
            get { return msPickListItemDisplayText; }
        }
        #endregion
    }
}
