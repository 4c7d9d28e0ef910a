/*
 * The scan window's controller. Load opens frmScanWindow modally, shows a fresh ScanProfile in its
 * editors and wires the handlers. Each Scan click reads the editors back into the profile and
 * appends acquired pages to moPages. Add or Close then splits those pages into documents, saves
 * each to a temp file, records it in moRecentlyScannedFiles and, in Single or Batch mode, adds it
 * to the database. The profile is the state the handlers share: ShowProfile writes it to the
 * editors, ReadProfile reads it back, FillFileTypes keeps its file type, sub type and depth
 * consistent with the scan colour, and named profiles persist as XML under ProfileFolder.
 * Initialize has to come before Load, since FillFileTypes reads moMetaDataMgr and AddToDatabase
 * uses moSDKWrapper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win;
using Leadtools;
using Leadtools.Codecs;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;

namespace RENRATO.DMS.ScanFramework
{
    /// <summary>
    /// Runs the scan window: pages are acquired from the chosen TWAIN source, split into documents
    /// as the profile's separation says, and saved in the chosen file type. The saved files are
    /// listed in RecentlyScannedFiles; in Single and Batch mode the window also adds them to the
    /// database with the destination profile, in the other modes the caller adds them.
    /// </summary>
    public class ScanWindow
    {
        #region Private Members
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper moSDKWrapper;
        private IMainToolbarController moMainToolbarController;
        /// <summary>
        /// Set only while Load is showing the dialog and null afterwards; every handler runs inside
        /// that window's lifetime.
        /// </summary>
        private frmScanWindow mfrmScanWindow;
        /// <summary>
        /// Read only by AddToDatabase, so it matters only in Single and Batch mode.
        /// </summary>
        private DestinationProfile moDestProfile;
        /// <summary>
        /// Decides whether the page separator options are enabled, whether saved files are added to
        /// the database, and whether Add closes the window.
        /// </summary>
        private ScanMode meScanMode;
        /// <summary>
        /// The one profile being edited; New, LoadProfile and each Load replace it with another
        /// instance.
        /// </summary>
        private ScanProfile moScanProfile;
        /// <summary>
        /// Pages acquired since the last Add or Close. This class owns the bitmaps; DiscardPages
        /// disposes them after they are saved and again when Load returns.
        /// </summary>
        private List<Bitmap> moPages = new List<Bitmap>();
        /// <summary>
        /// The property hands out this list itself, so a caller that holds it sees it emptied by
        /// the next Load.
        /// </summary>
        private List<string> moRecentlyScannedFiles = new List<string>();
        #endregion

        #region Public Members
        /// <summary>
        /// Only stores the collaborators; nothing is read from them until Load.
        /// </summary>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, IMainToolbarController poMainToolbarController)
        {
            moMetaDataMgr = poMetaDataMgr;
            moSDKWrapper = poSDKWrapper;
            moMainToolbarController = poMainToolbarController;
        }

        /// <summary>
        /// Shows the window (modal) until it is closed. The destination panel's control (FileTarget) is
        /// not in the build, so the destination given is used as it is and the panel stays hidden.
        /// </summary>
        public void Load(DestinationProfile poDestProfile, bool pbShowDestinationPanel, ScanMode peScanMode)
        {
            moDestProfile = poDestProfile;
            meScanMode = peScanMode;
            // Each Load starts with an empty file list and a default profile; settings carry over
            // between loads only through a saved named profile.
            moRecentlyScannedFiles.Clear();
            moScanProfile = new ScanProfile();

            // The using block disposes the form when ShowDialog returns, and the field is then
            // nulled so nothing keeps a disposed form.
            using (mfrmScanWindow = new frmScanWindow())
            {
                mfrmScanWindow.pnlDestination.Visible = false;
                mfrmScanWindow.spltVertical.Visible = false;
                // FillLists has to run first: ShowProfile selects items by data value in the lists
                // it fills and takes the first scanner from them.
                FillLists();
                ShowProfile();

                // Attached after the first ShowProfile, so they react to the user's edits;
                // ShowProfile already calls ShowSeparationGroups itself.
                mfrmScanWindow.ucmbScanProfile.EditorButtonClick += ucmbScanProfile_EditorButtonClick;
                mfrmScanWindow.ucmbScanProfile.SelectionChangeCommitted += ucmbScanProfile_SelectionChangeCommitted;
                mfrmScanWindow.ucmbScanColor.SelectionChangeCommitted += ucmbScanColor_SelectionChangeCommitted;
                mfrmScanWindow.ucmbFileType.SelectionChangeCommitted += ucmbFileType_SelectionChangeCommitted;
                mfrmScanWindow.ucmbFileType.EditorButtonClick += ucmbFileType_EditorButtonClick;
                mfrmScanWindow.ucmbScanArea.EditorButtonClick += ucmbScanArea_EditorButtonClick;
                mfrmScanWindow.uosPageSeparator.ValueChanged += uosPageSeparator_ValueChanged;
                mfrmScanWindow.ucmbDocumentSeparator.SelectionChangeCommitted += ucmbDocumentSeparator_SelectionChangeCommitted;
                mfrmScanWindow.ubtnFinalScan.Click += ubtnFinalScan_Click;
                mfrmScanWindow.ubtnAdd.Click += ubtnAdd_Click;
                mfrmScanWindow.ubtnClose.Click += ubtnClose_Click;
                mfrmScanWindow.ubtnHelp.Click += delegate { Desktop.ShowHelp(); };

                // Blocks until the form closes, which happens when a handler sets its DialogResult
                // or the user closes the window.
                mfrmScanWindow.ShowDialog(Desktop.MainForm);
            }
            mfrmScanWindow = null;
            // Pages scanned but never added, for example when the window is closed from its title
            // bar, are disposed here without being saved.
            DiscardPages();
        }

        /// <summary>
        /// The files saved by the last Load, one per scanned document, in the order scanned.
        /// </summary>
        public List<string> RecentlyScannedFiles
        {
            get { return moRecentlyScannedFiles; }
        }
        #endregion

        #region Settings
        /// <summary>
        /// The folder of the saved scan profiles, one XML file each, as frmScanProfileName names them.
        /// </summary>
        private static string ProfileFolder
        {
            get
            {
                // Falls back to the system temp folder when DataFolderPath is null or empty.
                string lsFolder = string.IsNullOrEmpty(Global.DataFolderPath) ? Path.GetTempPath() : Global.DataFolderPath;
                return Path.Combine(lsFolder, "ScanProfiles");
            }
        }

        private void FillLists()
        {
            frmScanWindow f = mfrmScanWindow;

            f.ucmbScanner.Items.Clear();
            StringBuilder lsbName = new StringBuilder(256);
            // The inner loop adds each source name that GetNextSourceName writes into the buffer
            // until it returns false. Each name is both the value and the text.
            if (Dosadi.EZTwain.EZTwain.GetSourceList())
            {
                while (Dosadi.EZTwain.EZTwain.GetNextSourceName(lsbName))
                {
                    f.ucmbScanner.Items.Add(lsbName.ToString(), lsbName.ToString());
                }
            }

            f.ucmbScanProfile.Items.Clear();
            if (Directory.Exists(ProfileFolder))
            {
                foreach (string lsFile in Directory.GetFiles(ProfileFolder, "*.xml"))
                {
                    // The file's base name is the profile name; LoadProfile, SaveProfile and
                    // Delete rebuild the path from it.
                    string lsName = Path.GetFileNameWithoutExtension(lsFile);
                    f.ucmbScanProfile.Items.Add(lsName, lsName);
                }
            }
            // New, Save and Delete, named by their keys.
            foreach (Infragistics.Win.UltraWinEditors.EditorButton loButton in f.ucmbScanProfile.ButtonsRight)
            {
                // The keys shown as text are the same strings ucmbScanProfile_EditorButtonClick
                // switches on, so a button acts only while its key is one of those.
                loButton.Text = loButton.Key;
                loButton.Width = 50;
                loButton.Visible = true;
            }

            f.ucmbDPI.Items.Clear();
            foreach (int liDPI in new int[] { 100, 150, 200, 300, 600 })
            {
                // These are only suggestions. ReadProfile parses the editor's text, so any
                // positive whole number typed in is taken as well.
                f.ucmbDPI.Items.Add(liDPI, liDPI.ToString());
            }

            f.ucmbScanColor.Items.Clear();
            // The data values are ScanColor members. FillFileTypes tests them with a bitwise AND
            // against each type's SupportedScanColor.
            f.ucmbScanColor.Items.Add(ScanColor.BlackandWhite, "Black and White");
            f.ucmbScanColor.Items.Add(ScanColor.Grayscale, "Grayscale");
            f.ucmbScanColor.Items.Add(ScanColor.Color, "Color");

            // ReadProfile reads each area item's DataValue as a SizeF and its DisplayText as the
            // area ID.
            Desktop.FillScanAreaCombo(f.ucmbScanArea);

            f.ucmbDocumentSeparator.Items.Clear();
            // The order matters: ShowSeparationGroups shows the blank page threshold only while
            // index 0, the blank page entry, is selected.
            f.ucmbDocumentSeparator.Items.Add(DocumentSeparationMode.SepatatedByBlankPage, "Blank page");
            f.ucmbDocumentSeparator.Items.Add(DocumentSeparationMode.SeparatedByBarcode, "Barcode separator page");

            // Only a batch scan splits the pages into several documents; the other modes make one.
            f.uosPageSeparator.Enabled = (meScanMode == ScanMode.Batch);
        }

        /// <summary>
        /// Shows the current profile in the editors.
        /// </summary>
        private void ShowProfile()
        {
            frmScanWindow f = mfrmScanWindow;
            ScanProfile p = moScanProfile;

            if (string.IsNullOrEmpty(p.ScannerName) && f.ucmbScanner.Items.Count > 0)
            {
                // A profile with no scanner takes the first listed source, and the name is written
                // into the profile so Scan uses it.
                p.ScannerName = (string)f.ucmbScanner.Items[0].DataValue;
            }
            f.ucmbScanner.SelectedItem = f.ucmbScanner.Items.ValueList.FindByDataValue(p.ScannerName);
            // An unsaved profile has a null ID, which leaves no profile name selected.
            f.ucmbScanProfile.SelectedItem = p.ID == null ? null : f.ucmbScanProfile.Items.ValueList.FindByDataValue(p.ID);
            f.ucmbDPI.Text = p.DPI.ToString();
            f.ucmbScanColor.SelectedItem = f.ucmbScanColor.Items.ValueList.FindByDataValue(p.ScanColor);
            f.uchkUseADF.Checked = p.UseADF;
            f.uchkScanBothSides.Checked = p.DuplexScan;
            f.uchkShowScannerInterface.Checked = p.ShowScannerUI;

            ValueListItem loArea = null;
            foreach (ValueListItem loItem in f.ucmbScanArea.Items)
            {
                // Areas are matched by display text against the profile's area ID and the last
                // match wins; with no match the first item is selected.
                if (loItem.DisplayText == p.ScanArea.ID) loArea = loItem;
            }
            f.ucmbScanArea.SelectedItem = loArea ?? f.ucmbScanArea.Items[0];

            // This can change the profile's file type, sub type, depth and page separation before
            // the rest is shown.
            FillFileTypes();

            // The option indexes follow ReadProfile: 0 is all pages in one document, 1 a fixed
            // page count, 2 separator pages. The enum's numeric value picks the option, with
            // anything above 2 shown as 2; outside Batch mode option 0 is shown.
            f.uosPageSeparator.CheckedIndex = meScanMode == ScanMode.Batch ? Math.Min((int)p.DocumentSeparationMode, 2) : 0;
            f.ucmbDocumentSeparator.SelectedItem = f.ucmbDocumentSeparator.Items.ValueList.FindByDataValue(
                p.DocumentSeparationMode == DocumentSeparationMode.SeparatedByBarcode ? DocumentSeparationMode.SeparatedByBarcode : DocumentSeparationMode.SepatatedByBlankPage);
            // A profile value of 0 or 1 is shown as 2, and ReadProfile then stores 2 back.
            f.uneNumberofPages.Value = Math.Max(2, p.PagePerDocument);
            f.uneBlankPageThreshold.Value = p.BlankPageThreshold;
            ShowSeparationGroups();
        }

        /// <summary>
        /// Lists the file types that suit the scan colour and keeps the profile's type, sub type and
        /// depth valid for it (the first that suits when not).
        /// </summary>
        private void FillFileTypes()
        {
            frmScanWindow f = mfrmScanWindow;
            ScanProfile p = moScanProfile;

            f.ucmbFileType.Items.Clear();
            ScanFileType loChosen = null;
            foreach (ScanFileType loType in moMetaDataMgr.ScanFileTypes.FileTypes.Values)
            {
                // A type is offered when its SupportedScanColor shares at least one bit with the
                // scan colour.
                if ((p.ScanColor & loType.SupportedScanColor) > 0)
                {
                    f.ucmbFileType.Items.Add(loType, loType.Caption);
                    // The first suitable type is kept unless a later one matches the profile's
                    // extension, ignoring case. With types PDF then TIF and profile "tif", TIF is
                    // chosen; with profile "png" and neither matching, PDF stays.
                    if (loChosen == null || string.Compare(loType.FileExtension, p.FileType, true) == 0) loChosen = loType;
                }
            }
            // When no type suits the colour, the list stays empty and the profile keeps its type,
            // sub type and depth unchanged.
            if (loChosen == null)
            {
                return;
            }
            f.ucmbFileType.SelectedItem = f.ucmbFileType.Items.ValueList.FindByDataValue(loChosen);
            p.FileType = loChosen.FileExtension;

            ScanFileSubType loSubType = null;
            foreach (ScanFileSubType loSub in loChosen.SubFileTypes)
            {
                // This uses the same rule as for types: the first sub type that supports the
                // colour, unless a later one has the profile's image format.
                if (loSub.SupportsScanColor(p.ScanColor) && (loSubType == null || loSub.ImageFormat == p.FileSubType)) loSubType = loSub;
            }
            if (loSubType != null)
            {
                p.FileSubType = loSubType.ImageFormat;
                List<int> loBits = loSubType.SupportedBits(p.ScanColor);
                // A depth the chosen sub type cannot write for this colour is replaced by the
                // first supported one; for example, if the list is {1} and the profile has 24, it
                // becomes 1.
                if (!loBits.Contains(p.BitsPerPixel)) p.BitsPerPixel = loBits[0];
            }

            // A file type of one page a file makes one document a page.
            p.PageSeparationMode = loChosen.SupportsMultiPage ? PageSeparationMode.MultiplePagesPerDocument : PageSeparationMode.OnePagePerDocument;
            // Option 0 stands for one page per document and option 1 for several pages per
            // document.
            f.uosPages.CheckedIndex = p.PageSeparationMode == PageSeparationMode.OnePagePerDocument ? 0 : 1;
        }

        private void ShowSeparationGroups()
        {
            frmScanWindow f = mfrmScanWindow;
            // The option set is enabled only in Batch mode. Option 1 shows the page count group,
            // option 2 the separator chooser, and the threshold panel appears only for the blank
            // page separator.
            bool lbSeparated = f.uosPageSeparator.Enabled && f.uosPageSeparator.CheckedIndex == 2;
            f.ugpbxFixedPages.Visible = f.uosPageSeparator.Enabled && f.uosPageSeparator.CheckedIndex == 1;
            f.ugpbxDocumentSeparators.Visible = lbSeparated;
            f.pnlBlankPageThreshold.Visible = lbSeparated && f.ucmbDocumentSeparator.SelectedIndex == 0;
            // Without the destination panel the option set widens under them: keep them on top.
            f.ugpbxFixedPages.BringToFront();
            f.ugpbxDocumentSeparators.BringToFront();
        }

        /// <summary>
        /// Reads the editors back into the profile.
        /// </summary>
        private void ReadProfile()
        {
            frmScanWindow f = mfrmScanWindow;
            ScanProfile p = moScanProfile;

            if (f.ucmbScanner.SelectedItem != null) p.ScannerName = (string)f.ucmbScanner.SelectedItem.DataValue;
            int liDPI;
            // Text that is not a positive whole number leaves the profile's DPI as it was.
            if (int.TryParse(f.ucmbDPI.Text, out liDPI) && liDPI > 0) p.DPI = liDPI;
            p.UseADF = f.uchkUseADF.Checked;
            p.DuplexScan = f.uchkScanBothSides.Checked;
            p.ShowScannerUI = f.uchkShowScannerInterface.Checked;
            if (f.ucmbScanArea.SelectedItem != null)
            {
                // A listed area becomes a rectangle at the origin with the listed size in the same
                // units as Scan's Letter default.
                SizeF loSize = (SizeF)f.ucmbScanArea.SelectedItem.DataValue;
                string lsArea = f.ucmbScanArea.SelectedItem.DisplayText;
                // The custom area keeps the rectangle set through Options.
                if (lsArea != p.ScanArea.ID || loSize.Width != 0)
                {
                    p.ScanArea = new ScanArea();
                    p.ScanArea.ID = lsArea;
                    p.ScanArea.ScanAreaRect = new RectangleF(PointF.Empty, loSize);
                }
            }

            // A disabled option set, as in any mode but Batch, counts as option 0, so all pages go
            // to one document.
            switch (f.uosPageSeparator.Enabled ? f.uosPageSeparator.CheckedIndex : 0)
            {
                case 1:
                    p.DocumentSeparationMode = DocumentSeparationMode.FixedNumberofPagesPerDocument;
                    break;
                case 2:
                    // With no separator selected, blank page separation is used.
                    p.DocumentSeparationMode = f.ucmbDocumentSeparator.SelectedItem == null ? DocumentSeparationMode.SepatatedByBlankPage
                        : (DocumentSeparationMode)f.ucmbDocumentSeparator.SelectedItem.DataValue;
                    break;
                default:
                    p.DocumentSeparationMode = DocumentSeparationMode.AllPagesToSameDocument;
                    break;
            }
            // The page count and blank page threshold are read back even when the chosen mode does
            // not use them.
            p.PagePerDocument = Convert.ToInt32(f.uneNumberofPages.Value);
            p.BlankPageThreshold = Convert.ToInt32(f.uneBlankPageThreshold.Value);
        }

        private void SaveProfile(string psName)
        {
            // The editors are read first so the file holds what is on screen. File.Create
            // overwrites an existing profile of the same name.
            ReadProfile();
            moScanProfile.ID = psName;
            Directory.CreateDirectory(ProfileFolder);
            using (FileStream loStream = File.Create(Path.Combine(ProfileFolder, psName + ".xml")))
            {
                new XmlSerializer(typeof(ScanProfile)).Serialize(loStream, moScanProfile);
            }
        }

        private void LoadProfile(string psName)
        {
            using (FileStream loStream = File.OpenRead(Path.Combine(ProfileFolder, psName + ".xml")))
            {
                // Deserializing replaces the whole profile object. Its ID is then taken from the
                // file name, so a renamed file loads under its new name.
                moScanProfile = (ScanProfile)new XmlSerializer(typeof(ScanProfile)).Deserialize(loStream);
            }
            moScanProfile.ID = psName;
            ShowProfile();
        }
        #endregion

        #region Scanning
        /// <summary>
        /// Scans from the chosen source: one page, or both sides of it when duplex is on.
        /// </summary>
        private void Scan()
        {
            ReadProfile();
            ScanProfile p = moScanProfile;
            // No scanner name, or a source that fails to open, shows a message and acquires
            // nothing.
            if (string.IsNullOrEmpty(p.ScannerName) || !Dosadi.EZTwain.EZTwain.OpenSource(p.ScannerName))
            {
                MessageBox.Show(mfrmScanWindow, StringRes.SelectScannerToUse, Global.AppNameVersion, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The scanner default is taken as Letter.
                SizeF loSize = p.ScanArea.ScanAreaRect.Width > 0 ? p.ScanArea.ScanAreaRect.Size : new SizeF(8.5f, 11f);
                // Duplex acquires two pages and simplex one. A null page is skipped, so fewer
                // pages can be added than requested.
                for (int i = 0; i < (p.DuplexScan ? 2 : 1); i++)
                {
                    Bitmap loPage = Dosadi.EZTwain.EZTwain.AcquirePage(p.DPI, loSize.Width, loSize.Height);
                    if (loPage != null) moPages.Add(loPage);
                }
            }
            finally
            {
                // The source is closed even when acquiring throws, so the next Scan can open it
                // again.
                Dosadi.EZTwain.EZTwain.CloseSource();
            }
            // The count covers every page scanned since the last Add, across several Scan clicks.
            mfrmScanWindow.ustbStatus.Panels[0].Text = moPages.Count + " page(s) scanned";
        }

        /// <summary>
        /// Splits the scanned pages into documents, saves each as a file and, in Single and Batch
        /// mode, adds it to the database. The pages are then cleared.
        /// </summary>
        private void AddScannedPages()
        {
            if (moPages.Count == 0)
            {
                mfrmScanWindow.ustbStatus.Panels[0].Text = StringRes.NoScannedImages;
                return;
            }
            ReadProfile();
            ScanProfile p = moScanProfile;
            RasterImageFormat leFormat = p.FileSubType;
            // The extension comes from the profile's file type in lower case, so "TIF" gives
            // ".tif".
            string lsExt = "." + p.FileType.ToLower();

            foreach (List<Bitmap> loDocument in SplitIntoDocuments(moPages, p))
            {
                // The timestamp is followed by the number of files already saved in this Load, so
                // documents saved within the same millisecond still get distinct names, ending _0,
                // _1 and so on.
                string lsFile = Path.Combine(string.IsNullOrEmpty(Global.LocalTempFolder) ? Path.GetTempPath() : Global.LocalTempFolder,
                    "Scan_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + moRecentlyScannedFiles.Count + lsExt);
                SaveDocument(loDocument, lsFile, leFormat, p.BitsPerPixel);
                moRecentlyScannedFiles.Add(lsFile);

                // In the other modes the window only saves the files, and the caller takes them
                // from RecentlyScannedFiles.
                if (meScanMode == ScanMode.Single || meScanMode == ScanMode.Batch)
                {
                    AddToDatabase(lsFile);
                }
            }
            // The documents share the bitmaps in moPages, so they are disposed only after every
            // document has been saved.
            DiscardPages();
            mfrmScanWindow.ustbStatus.Panels[0].Text = moRecentlyScannedFiles.Count + " document(s) saved";
        }

        /// <summary>
        /// Groups the pages as the profile's separation modes say. Blank separator pages are
        /// dropped; the stand-in barcode reader recognises no separator sheet.
        /// </summary>
        internal static List<List<Bitmap>> SplitIntoDocuments(List<Bitmap> poPages, ScanProfile poProfile)
        {
            // No pages give no documents. A document is created only when a page is added to it,
            // so consecutive separator pages never make an empty document.
            List<List<Bitmap>> loDocuments = new List<List<Bitmap>>();
            List<Bitmap> loCurrent = null;
            foreach (Bitmap loPage in poPages)
            {
                // With one page per document every page starts a new document whatever the
                // document separation mode; the separation modes below apply only to multiple
                // pages per document.
                bool lbNew = loCurrent == null || poProfile.PageSeparationMode == PageSeparationMode.OnePagePerDocument;
                if (poProfile.PageSeparationMode == PageSeparationMode.MultiplePagesPerDocument)
                {
                    if (poProfile.DocumentSeparationMode == DocumentSeparationMode.FixedNumberofPagesPerDocument
                        && loCurrent != null && loCurrent.Count >= Math.Max(1, poProfile.PagePerDocument))
                    {
                        lbNew = true;
                    }
                    else if (poProfile.DocumentSeparationMode == DocumentSeparationMode.SepatatedByBlankPage
                        && IsBlankPage(loPage, poProfile.BlankPageThreshold))
                    {
                        // A blank page is dropped and closes the current document: pages A, blank,
                        // B, C give [A] and [B, C]. A leading blank page only starts the first
                        // document later.
                        loCurrent = null;
                        continue;
                    }
                }
                // Any other document separation mode, barcode included, has no branch above, so
                // its pages stay in one document.
                if (lbNew)
                {
                    loCurrent = new List<Bitmap>();
                    loDocuments.Add(loCurrent);
                }
                loCurrent.Add(loPage);
            }
            return loDocuments;
        }

        /// <summary>
        /// A page is blank when its dark pixels are no more than the threshold in percent.
        /// </summary>
        internal static bool IsBlankPage(Bitmap poPage, int piThreshold)
        {
            long llDark = 0, llAll = 0;
            // Every fourth pixel in each direction is sampled. A 100 by 100 page samples 625
            // pixels; with threshold 2 it counts as blank with up to 12 dark ones (1200 ≤ 1250),
            // but not with 13 (1300 > 1250).
            for (int y = 0; y < poPage.Height; y += 4)
            {
                for (int x = 0; x < poPage.Width; x += 4)
                {
                    llAll++;
                    // A sampled pixel with HSB brightness below one half counts as dark.
                    if (poPage.GetPixel(x, y).GetBrightness() < 0.5f) llDark++;
                }
            }
            // A page with no width or height samples nothing and counts as blank. The longs keep
            // the products from overflowing on large pages.
            return llAll == 0 || llDark * 100 <= piThreshold * llAll;
        }

        private static void SaveDocument(List<Bitmap> poPages, string psFile, RasterImageFormat peFormat, int piBitsPerPixel)
        {
            RasterImage loImage = null;
            // Startup and Shutdown bracket all codec use here, and the finally block ensures
            // Shutdown runs even when drawing or saving throws.
            RasterCodecs.Startup();
            try
            {
                foreach (Bitmap loPage in poPages)
                {
                    // Each page is drawn into a new raster image of the profile's depth. The first
                    // image holds the result and the later ones are added to it as pages, so one
                    // Save writes a multi-page file.
                    RasterImage loPageImage = new RasterImage(RasterMemoryFlags.Conventional, loPage.Width, loPage.Height, piBitsPerPixel,
                        RasterByteOrder.Bgr, RasterViewPerspective.TopLeft, null, IntPtr.Zero, 0);
                    using (RasterImageGdiPlusGraphicsContainer loContainer = loPageImage.CreateGdiPlusGraphics())
                    {
                        loContainer.Graphics.DrawImage(loPage, new Rectangle(0, 0, loPage.Width, loPage.Height));
                    }
                    if (loImage == null) loImage = loPageImage; else loImage.AddPage(loPageImage);
                }
                using (RasterCodecs loCodecs = new RasterCodecs())
                {
                    // For a file type that holds one page, FillFileTypes has set one page per
                    // document, so SplitIntoDocuments gives each document a single page.
                    loCodecs.Save(loImage, psFile, peFormat, piBitsPerPixel);
                }
            }
            finally
            {
                if (loImage != null) loImage.Dispose();
                RasterCodecs.Shutdown();
            }
        }

        /// <summary>
        /// Adds the file as a document and files it as the destination profile says.
        /// </summary>
        private void AddToDatabase(string psFile)
        {
            int liDocID = moSDKWrapper.AddDocument(psFile, 2, "scan");
            // If the document is not added, nothing else is done for this file and it is not
            // listed in RecentlyAddedDocuments, though it stays on disk and in
            // RecentlyScannedFiles.
            if (liDocID <= 0)
            {
                return;
            }
            // Each filing step runs only when the destination profile has a value for it: a folder
            // ID above zero, non-empty tags, a document type code, or a stack type code.
            if (moDestProfile.VirtualFolder.EntityItemID > 0)
            {
                moSDKWrapper.MoveDocumentToFolder(liDocID, moDestProfile.VirtualFolder.EntityItemID);
            }
            if (!string.IsNullOrEmpty(moDestProfile.Tags))
            {
                moSDKWrapper.UpdateDocumentTags(liDocID, moDestProfile.Tags);
            }
            // Document types with required fields are not linked: their fields cannot be filled here.
            if (moDestProfile.DocumentType > 0 && !moSDKWrapper.EntitiesWithRequiredFields.Contains(moDestProfile.DocumentType))
            {
                // The item returned by the link is saved at once.
                moSDKWrapper.SaveDocumentTypeItem(moSDKWrapper.LinkDocumentToDocumentType(liDocID, moDestProfile.DocumentType));
            }
            if (moDestProfile.Stack.EntityTypeCode > 0)
            {
                moSDKWrapper.SetDocumentRegarding(liDocID, moDestProfile.Stack.EntityTypeCode, moDestProfile.Stack.EntityItemID, moDestProfile.Stack.EntityItemIDName);
            }
            // Only documents whose add succeeded reach this list.
            Desktop.RecentlyAddedDocuments.Add(liDocID);
        }

        private void DiscardPages()
        {
            foreach (Bitmap loPage in moPages) loPage.Dispose();
            moPages.Clear();
        }
        #endregion

        #region Event Handlers
        private void ubtnFinalScan_Click(object sender, EventArgs e)
        {
            Scan();
        }

        private void ubtnAdd_Click(object sender, EventArgs e)
        {
            AddScannedPages();
            // The callers of the other modes take the first file as the one document.
            if (meScanMode != ScanMode.Single && meScanMode != ScanMode.Batch && moRecentlyScannedFiles.Count > 0)
            {
                // Setting DialogResult on the modal form closes it. Single and Batch mode stay
                // open so more pages can be scanned and added.
                mfrmScanWindow.DialogResult = DialogResult.OK;
            }
        }

        private void ubtnClose_Click(object sender, EventArgs e)
        {
            // Close saves any pending pages before closing; with none, AddScannedPages only
            // updates the status text.
            AddScannedPages();
            mfrmScanWindow.DialogResult = DialogResult.OK;
        }

        private void ucmbScanProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (mfrmScanWindow.ucmbScanProfile.SelectedItem != null)
            {
                LoadProfile((string)mfrmScanWindow.ucmbScanProfile.SelectedItem.DataValue);
            }
        }

        private void ucmbScanProfile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            frmScanWindow f = mfrmScanWindow;
            switch (e.Button.Key)
            {
                case "New":
                    moScanProfile = new ScanProfile();
                    ShowProfile();
                    break;
                case "Save":
                    // The name dialog gets the folder above ProfileFolder and the current profile
                    // name as the proposed name.
                    using (frmScanProfileName lfrmName = new frmScanProfileName(Path.GetDirectoryName(ProfileFolder), moScanProfile.ID ?? string.Empty))
                    {
                        if (lfrmName.ShowDialog(f) == DialogResult.OK)
                        {
                            SaveProfile(lfrmName.ScanProfileName);
                            // A name that is new to the list is added, and the saved profile is
                            // then selected whether new or overwritten.
                            if (f.ucmbScanProfile.Items.ValueList.FindByDataValue(moScanProfile.ID) == null)
                            {
                                f.ucmbScanProfile.Items.Add(moScanProfile.ID, moScanProfile.ID);
                            }
                            f.ucmbScanProfile.SelectedItem = f.ucmbScanProfile.Items.ValueList.FindByDataValue(moScanProfile.ID);
                        }
                    }
                    break;
                case "Delete":
                    if (f.ucmbScanProfile.SelectedItem != null && MessageBox.Show(f, StringRes.ConfirmDeleteScanProfile,
                        Global.AppNameVersion, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string lsName = (string)f.ucmbScanProfile.SelectedItem.DataValue;
                        // Only the file and the list entry are removed. The profile's settings
                        // stay in the editors, and clearing its ID leaves the next Save without a
                        // proposed name.
                        File.Delete(Path.Combine(ProfileFolder, lsName + ".xml"));
                        f.ucmbScanProfile.Items.Remove(f.ucmbScanProfile.SelectedItem);
                        f.ucmbScanProfile.Text = string.Empty;
                        moScanProfile.ID = null;
                    }
                    break;
            }
        }

        private void ucmbScanColor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (mfrmScanWindow.ucmbScanColor.SelectedItem != null)
            {
                moScanProfile.ScanColor = (ScanColor)mfrmScanWindow.ucmbScanColor.SelectedItem.DataValue;
                // A new colour can make the current file type unsuitable, so FillFileTypes may
                // switch the type, sub type and depth.
                FillFileTypes();
            }
        }

        private void ucmbFileType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (mfrmScanWindow.ucmbFileType.SelectedItem != null)
            {
                // Only the extension is taken; FillFileTypes then picks a sub type and depth that
                // suit the colour.
                moScanProfile.FileType = ((ScanFileType)mfrmScanWindow.ucmbFileType.SelectedItem.DataValue).FileExtension;
                FillFileTypes();
            }
        }

        private void ucmbFileType_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ScanProfile p = moScanProfile;
            // The dialog starts from the profile's current choices. On OK its answers still pass
            // through FillFileTypes, which replaces any that do not suit the colour.
            using (frmScanFileType lfrmType = new frmScanFileType(moMetaDataMgr.ScanFileTypes, p.ScanColor, p.FileType, p.FileSubType, p.BitsPerPixel))
            {
                if (lfrmType.ShowDialog(mfrmScanWindow) == DialogResult.OK)
                {
                    p.FileType = lfrmType.SelectedFileType;
                    p.FileSubType = lfrmType.SelectedSubType;
                    p.BitsPerPixel = lfrmType.SelectedBitsPerPixel;
                    FillFileTypes();
                }
            }
        }

        private void ucmbScanArea_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            using (frmScanAreaCustom lfrmArea = new frmScanAreaCustom())
            {
                lfrmArea.CustomScanArea = moScanProfile.ScanArea.ScanAreaRect;
                if (lfrmArea.ShowDialog(mfrmScanWindow) == DialogResult.OK)
                {
                    // The area is named "Custom", and ShowProfile then selects the list item with
                    // that display text, or the first item when there is none.
                    moScanProfile.ScanArea = new ScanArea();
                    moScanProfile.ScanArea.ID = "Custom";
                    moScanProfile.ScanArea.ScanAreaRect = lfrmArea.CustomScanArea;
                    ShowProfile();
                }
            }
        }

        private void uosPageSeparator_ValueChanged(object sender, EventArgs e)
        {
            // Switching the separation option changes which groups are visible.
            ShowSeparationGroups();
        }

        private void ucmbDocumentSeparator_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ShowSeparationGroups();
        }
        #endregion
    }
}
