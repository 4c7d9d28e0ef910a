// Part of the stand-in engine: the metadata rows that go into tblClientCache of each new master
// database. They are the XML files of MetaDataFramework/metadata, which the build
// copies into a "metadata" folder beside the program; each file is one cache row, named
// <ItemType>.<ItemID>.<ItemKey>.xml.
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
                // The item type and the item ID are the first two parts of the name; the key, which
                // may hold dots of its own, is the rest.
                string[] laParts = Path.GetFileNameWithoutExtension(lsFile).Split(new char[] { '.' }, 3);
                if (laParts.Length < 3)
                {
                    continue;
                }
                loRows.Add((laParts[2], laParts[1], laParts[0], File.ReadAllText(lsFile)));
            }
            return loRows;
        }
    }
}
