using System;

namespace RENRATO.DMS.ActionFramework
{
    /// <summary>
    /// The share a folder is reached through. Only a path that is already a network path
    /// (\\server\share\...) is known to be shared; a local path maps to no share and counts as
    /// Special, which MultiUserConfig treats as "not shared".
    /// </summary>
    public class NetworkShare
    {
        public enum Types
        {
            Disk = 0,
            Special = 1,
        }

        private readonly Types meShareType;

        internal NetworkShare(Types peShareType)
        {
            meShareType = peShareType;
        }

        public Types ShareType
        {
            get { return meShareType; }
        }
    }

    /// <summary>Finds the share of a path and the path's network (UNC) form.</summary>
    public static class NetworkShareCollection
    {
        public static NetworkShare PathToShare(string psPath)
        {
            return new NetworkShare(IsUnc(psPath) ? NetworkShare.Types.Disk : NetworkShare.Types.Special);
        }

        /// <summary>The path itself when it is a network path; empty when it is not shared.</summary>
        public static string PathToUnc(string psPath)
        {
            return IsUnc(psPath) ? psPath : string.Empty;
        }

        private static bool IsUnc(string psPath)
        {
            return !string.IsNullOrEmpty(psPath) && psPath.StartsWith(@"\\");
        }
    }
}
