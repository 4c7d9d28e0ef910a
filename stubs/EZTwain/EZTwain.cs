// Stands in for EZTwain (Dosadi.EZTwain), the TWAIN scanning library; ActionFramework's frmOptions lists its
// sources and ScanFramework's ScanWindow scans through it. A device: a plain stand-in with one TWAIN source,
// which gives a blank (white) page for each page scanned. Only the members the code calls.
using System;
using System.Drawing;
using System.Text;

namespace Dosadi.EZTwain
{
    public static class EZTwain
    {
        private static readonly string[] maSources = { "Stand-in scanner" };
        private static int miNext = -1;
        private static string msOpenSource;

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

        /// <summary>Opens the named source for scanning; false when there is no source of that name.</summary>
        public static bool OpenSource(string SourceName)
        {
            msOpenSource = Array.IndexOf(maSources, SourceName) >= 0 ? SourceName : null;
            return msOpenSource != null;
        }

        /// <summary>Scans one page of the given size (inches) at the given resolution from the open
        /// source: a white page, as from an empty scanner glass. Null when no source is open.</summary>
        public static Bitmap AcquirePage(int Resolution, float WidthInches, float HeightInches)
        {
            if (msOpenSource == null) return null;
            Bitmap oPage = new Bitmap(Math.Max(1, (int)(WidthInches * Resolution)), Math.Max(1, (int)(HeightInches * Resolution)));
            oPage.SetResolution(Resolution, Resolution);
            using (Graphics oGraphics = Graphics.FromImage(oPage)) { oGraphics.Clear(Color.White); }
            return oPage;
        }

        public static void CloseSource() { msOpenSource = null; }
    }
}
