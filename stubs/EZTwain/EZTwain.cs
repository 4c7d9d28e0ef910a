// Stands in for EZTwain (Dosadi.EZTwain), the TWAIN scanning library; 004's frmOptions lists its
// sources. A device: a plain stand-in with one TWAIN source. Only the members the code calls
// (the source list); the code scans through no member of it.
using System.Text;

namespace Dosadi.EZTwain
{
    public static class EZTwain
    {
        private static readonly string[] maSources = { "Stand-in scanner" };
        private static int miNext = -1;

        public static void SetVendorKey(string VendorName, int Key) { }

        public static void SetAppTitle(string AppTitle) { }

        /// <summary>Starts a walk through the sources; false when there is none.</summary>
        public static bool GetSourceList()
        {
            miNext = 0;
            return maSources.Length > 0;
        }

        /// <summary>Puts the next source's name into the builder; false after the last one.</summary>
        public static bool GetNextSourceName(StringBuilder Name)
        {
            if (miNext < 0 || miNext >= maSources.Length) return false;
            Name.Length = 0;
            Name.Append(maSources[miNext++]);
            return true;
        }
    }
}
