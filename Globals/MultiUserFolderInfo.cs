/*
 * Plain struct carrying a folder's ID, current path, configured flag and replacement path.
 */
using System.Xml.Serialization;

namespace RENRATO.DMS.Globals
{
    public struct MultiUserFolderInfo
    {
        public int FolderID;
        public string CurrentFolderPath;
        public bool AlreadyConfigured;
        public string NewFolderPath;
    }
}
