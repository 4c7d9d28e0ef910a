// Part of the stand-in engine: the metadata rows that go into tblClientCache of each new master
// database. They are the XML files of 029_RENRATODMSMetaDataFramework/metadata, which the build
// copies into a "metadata" folder beside the program; each file is one cache row, named
// <ItemKey>.<ItemID>.<ItemType>.xml.
using System.Collections.Generic;
using System.IO;

namespace idms20
{
    internal static class MetaDataSeed
    {
        /// <summary>
        /// The rows (ItemKey, ItemID, ItemType, ItemValue) read from the metadata folder beside
        /// this assembly. No folder gives no rows.
        /// </summary>
        internal static List<(string ItemKey, string ItemID, string ItemType, string ItemValue)> Rows()
        {
            var loRows = new List<(string ItemKey, string ItemID, string ItemType, string ItemValue)>();
            string lsFolder = Path.Combine(Path.GetDirectoryName(typeof(MetaDataSeed).Assembly.Location), "metadata");
            if (!Directory.Exists(lsFolder))
            {
                return loRows;
            }

            string[] laFiles = Directory.GetFiles(lsFolder, "*.xml");
            System.Array.Sort(laFiles, System.StringComparer.Ordinal);
            foreach (string lsFile in laFiles)
            {
                // The key may hold dots of its own; the item ID and the item type are the last two
                // parts of the name.
                string[] laParts = Path.GetFileNameWithoutExtension(lsFile).Split('.');
                if (laParts.Length < 3)
                {
                    continue;
                }
                string lsKey = string.Join(".", laParts, 0, laParts.Length - 2);
                loRows.Add((lsKey, laParts[laParts.Length - 2], laParts[laParts.Length - 1], File.ReadAllText(lsFile)));
            }
            return loRows;
        }
    }
}
