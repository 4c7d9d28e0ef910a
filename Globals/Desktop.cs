using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;
using idms20;

namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// Holds interface state shared across the whole process through static members; the static
	/// constructor builds every image list before any accessor can return one.
	/// </summary>
	public sealed class Desktop
	{
        private static ImageList moImageList16 = null;
        private static ImageList moImageList18 = null;
        private static ImageList moImageList32 = null;
        private static ImageList moIconImageList16 = null;
        private static ImageList moIconImageList32 = null;
        private static Cursor moHandFlat = null;
        private static Cursor moHandGrab = null;
        /// <summary>
        /// Keyed by view ID concatenated with item ID and kept in insertion order, so at most one
        /// undocked view is stored per key.
        /// </summary>
        private static OrderedDictionary moUndockedSIViews = new OrderedDictionary();

        private static List<int> moRecentlyAddedDocuments = new List<int>();

        /// <summary>
        /// Windows form representing the main form of the application.
        /// </summary>
        private static Form mfrmMainForm = null;

        static Desktop()
        {
            moImageList16 = new ImageList();
            moImageList16.ColorDepth = ColorDepth.Depth32Bit;

            moImageList18 = new ImageList();
            moImageList18.ColorDepth = ColorDepth.Depth32Bit;

            moImageList32 = new ImageList();
            moImageList32.ColorDepth = ColorDepth.Depth32Bit;

            moIconImageList16 = new ImageList();
            moIconImageList16.ImageSize = new Size(16, 16);
            moIconImageList16.ColorDepth = ColorDepth.Depth32Bit;
            // Pure black pixels are treated as transparent in the 16 pixel icon list.
            moIconImageList16.TransparentColor = Color.Black;

            moIconImageList32 = new ImageList();
            moIconImageList32.ImageSize = new Size(32, 32);
            moIconImageList32.ColorDepth = ColorDepth.Depth32Bit;
            // This sets the 16 pixel list a second time; the 32 pixel list keeps its default
            // transparent colour.
            moIconImageList16.TransparentColor = Color.Black;
        }

        public static ImageList Images16
        {
            get { return moImageList16; }
        }

        public static ImageList Images18
        {
            get { return moImageList18; }
        }

        public static ImageList Images32
        {
            get { return moImageList32; }
        }

        public static ImageList FileFolderIcons16
        {
            get { return moIconImageList16; }
        }

        public static ImageList FileFolderIcons32
        {
            get { return moIconImageList32; }
        }

        /// <summary>
        /// Null until a caller assigns a cursor, since the static constructor never loads one.
        /// </summary>
        public static Cursor CursorFlatHand
        {
            get { return moHandFlat; }
            set { moHandFlat = value; }
        }

        public static Cursor CursorGrabHand
        {
            get { return moHandGrab; }
            set { moHandGrab = value; }
        }

        public static OrderedDictionary UndockedSIViews
        {
            get { return moUndockedSIViews; }
        }

        /// <summary>
        /// To be used for checking for duplicate additions to DMS database when adding new documents.
        /// Note: Must be cleared upon successful addition to DMS database.
        /// </summary>
        public static List<int> RecentlyAddedDocuments
        {
            get { return moRecentlyAddedDocuments; }
            set { moRecentlyAddedDocuments = value; }
        }

        /// <summary>
        /// Property to get or set the main form of the application
        /// </summary>
        public static Form MainForm
        {
            get { return mfrmMainForm; }
            set { mfrmMainForm = value; }
        }

        /// <summary>
        /// this will keep a list of DMStack view that is undocked which can be access from the entire application
        /// </summary>
        /// <param name="psSIViewID"></param>
        /// <param name="piItemID"></param>
        /// <param name="poSIView"></param>
        public static void AddToGlobalUndockedSIViewList(string psSIViewID, int piItemID, ISingleItemView poSIView)
        {
            // The two parts are joined with no separator, so view "A1" with item 23 and view "A12"
            // with item 3 both give the key "A123" and share one slot.
            string lsKey = psSIViewID + piItemID.ToString();
            // A second add for a key already present is ignored and the view stored first stays in
            // place.
            if (!moUndockedSIViews.Contains(lsKey))
            {
                moUndockedSIViews.Add(lsKey, poSIView);
            }
        }

        /// <summary>
        /// will removed the DMStack view from the list thru the ID
        /// </summary>
        /// <param name="psSIViewID"></param>
        /// <param name="piItemID"></param>
        public static void DeleteFromGlobalUndockedSIViewList(string psSIViewID, int piItemID)
        {
            string lsKey = psSIViewID + piItemID.ToString();
            // Removing a key that is absent does nothing.
            if (moUndockedSIViews.Contains(lsKey))
            {
                moUndockedSIViews.Remove(lsKey);
            }
        }

        /// <summary>
        /// Fills the combo with a list of standard scan area sizes.
        /// </summary>
        /// <param name="poCombo"></param>
        public static void FillScanAreaCombo(Infragistics.Win.UltraWinEditors.UltraComboEditor poCombo)
        {
            // The list is rebuilt from scratch on each call, so repeated calls never produce
            // duplicate entries.
            poCombo.Items.Clear();
            // Sizes are in inches, width by height; (-1, -1) marks the scanner's own default and
            // (0, 0) marks a custom size, so neither is a real page.
            poCombo.Items.Add(new System.Drawing.SizeF(-1, -1), "Scanner default");
            // A3 is 11.69 by 16.54 inches, twice the area of A4 at 8.27 by 11.69.
            poCombo.Items.Add(new System.Drawing.SizeF(11.69f, 16.54f), "A3");
            poCombo.Items.Add(new System.Drawing.SizeF(8.27f, 11.69f), "A4");
            poCombo.Items.Add(new System.Drawing.SizeF(5.83f, 8.27f), "A5");
            poCombo.Items.Add(new System.Drawing.SizeF(4.13f, 5.83f), "A6");
            poCombo.Items.Add(new System.Drawing.SizeF(7.17f, 10.12f), "B5 (JIS)");
            poCombo.Items.Add(new System.Drawing.SizeF(4.13f, 9.5f), "Envelope #10");
            poCombo.Items.Add(new System.Drawing.SizeF(4.38f, 5.75f), "Envelope A2");
            poCombo.Items.Add(new System.Drawing.SizeF(4.49f, 6.38f), "Envelope C6");
            poCombo.Items.Add(new System.Drawing.SizeF(4.33f, 8.66f), "Envelope DL");
            poCombo.Items.Add(new System.Drawing.SizeF(7.25f, 10.5f), "Excecutive");
            poCombo.Items.Add(new System.Drawing.SizeF(3.94f, 5.83f), "Japanese Postcard");
            poCombo.Items.Add(new System.Drawing.SizeF(8.5f, 14f), "Legal");
            poCombo.Items.Add(new System.Drawing.SizeF(8.5f, 11f), "Letter");
            poCombo.Items.Add(new System.Drawing.SizeF(4f, 6f), "US Index Card (4 x 6)");
            poCombo.Items.Add(new System.Drawing.SizeF(5f, 8f), "US Index Card (5 x 8)");
            poCombo.Items.Add(new System.Drawing.SizeF(0, 0), "Custom");
        }

        /// <summary>
        /// Shows the application help form without displaying any topic
        /// </summary>
        public static void ShowHelp()
        {
            // Topic 0 is the marker for opening the help file without choosing a topic.
            ShowHelp(0);
        }

        /// <summary>
        /// Shows the application help form and display the topic with the specified topic ID.
        /// </summary>
        /// <param name="piTopicID"></param>
        public static void ShowHelp(int piTopicID)
        {
            string lsHelpFile = Global.AppHelpFile;
            if (piTopicID == 0)
            {
                Help.ShowHelp(null, lsHelpFile);
            }
            else
            {
                // The topic ID is passed as a string because this overload of Help.ShowHelp takes
                // a string parameter.
                Help.ShowHelp(null, lsHelpFile, HelpNavigator.TopicId, piTopicID.ToString());
            }
        }

    }
}
