namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// One folder the multi-user setup moves to a network path: ID 0 is the database folder,
    /// others are file store IDs. A struct, so MultiUserConfig writes each entry back to the list.
    /// </summary>
    public struct MultiUserFolderInfo
    {
        public int FolderID;
        public string CurrentFolderPath;
        public string NewFolderPath;
        public bool AlreadyConfigured;
    }
}
