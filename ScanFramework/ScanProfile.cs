using System.Drawing;
using RENRATO.DMS.Globals;
using Leadtools;

namespace RENRATO.DMS.ScanFramework
{
    /// <summary>
    /// Contains the scan settings
    /// </summary>
    public class ScanProfile
    {
        //
        //// Member attributes /////////////////////////////////////////////////////
        //

        private string msID;
        private string msScannerName;
        private ScanColor meScanColor;
        private int miDPI;
        private bool mbShowScannerUI;
        private bool mbUseADF;
        private bool mbDuplexScan;
        private ScanArea moScanArea;
        private string msFileType;
        private RasterImageFormat meFileSubType;
        /// <summary>
        /// Holds a bits-per-pixel count (e.g. 1, 8, 24), not a codec enum; no validation is done
        /// against FileSubType.
        /// </summary>
        private int miBitsPerPixel; // CodecsBitsPerPixel
        private PageSeparationMode mePageSeparationMode;
        private DocumentSeparationMode meDocumentSeparationMode;
        private int miPagePerDocument;
        /// <summary>
        /// Left at 0 by the constructor; callers decide what 0 means for blank-page detection.
        /// </summary>
        private int miBlankPageThreshold;

        //
        //// Constructor //////////////////////////////////////////////////////
        //
        public ScanProfile()
        {
            meScanColor = ScanColor.Color;
            miDPI = 200;
            mbShowScannerUI = false;
            mbUseADF = false;
            mbDuplexScan = false;
            // Default output format is CCITT Group 4, a bilevel compression, while the default
            // colour mode is Color and depth is 8, so a caller using defaults must align these
            // before saving.
            meFileSubType = RasterImageFormat.CcittGroup4;
            miBitsPerPixel = 8;
            // DocumentSeparationMode is left at its enum default (zero value), so PagePerDocument
            // only matters once a caller sets the mode explicitly.
            mePageSeparationMode = PageSeparationMode.OnePagePerDocument;
            // Used only when DocumentSeparationMode is PagePerDocument; a default of 2 groups
            // pages in pairs, e.g. 6 scanned pages give 3 documents.
            miPagePerDocument = 2;
            // Always allocated so ScanArea is never null on a new profile; the setter still
            // accepts null.
            moScanArea = new ScanArea();
        }

        //
        //// Public Properties /////////////////////////////////////////////////
        //

        /// <summary>
        /// Profile ID in string
        /// </summary>
        public string ID
        {
            get
            {
                return msID;
            }
            set
            {
                msID = value;
            }
        }
        /// <summary>
        /// Scanner source name 
        /// </summary>
        public string ScannerName
        {
            get
            {
                return msScannerName;
            }
            set
            {
                msScannerName = value;
            }
        }
        /// <summary>
        /// Scan color type
        /// </summary>
        public ScanColor ScanColor
        {
            get
            {
                return meScanColor;
            }
            set
            {
                meScanColor = value;
            }
        }

        /// <summary>
        /// Scanned image DPI
        /// </summary>
        public int DPI
        {
            get
            {
                return miDPI;
            }
            set
            {
                miDPI = value;
            }
        }

        /// <summary>
        /// Whether to show scanner driver's user interface
        /// </summary>
        public bool ShowScannerUI
        {
            get
            {
                return mbShowScannerUI;
            }
            set
            {
                mbShowScannerUI = value;
            }
        }
        /// <summary>
        /// Whether to use Automatic Document Feeder (ADF)
        /// </summary>
        public bool UseADF
        {
            get
            {
                return mbUseADF;
            }
            set
            {
                mbUseADF = value;
            }
        }
        /// <summary>
        /// Whether to perform Duplex Scan (two-side scan)
        /// </summary>
        public bool DuplexScan
        {
            get
            {
                return mbDuplexScan;
            }
            set
            {
                mbDuplexScan = value;
            }
        }
        /// <summary>
        /// Returns the shared instance, so changes through the getter alter this profile directly.
        /// </summary>
        public ScanArea ScanArea
        {
            get
            {
                return moScanArea;
            }
            set
            {
                moScanArea = value;
            }
        }
        /// <summary>
        /// Output file type
        /// </summary>
        public string FileType
        {
            get
            {
                return msFileType;
            }
            set
            {
                msFileType = value;
            }
        }
        /// <summary>
        /// Output file sub type
        /// </summary>
        public RasterImageFormat FileSubType
        {
            get
            {
                return meFileSubType;
            }
            set
            {
                meFileSubType = value;
            }
        }

        /// <summary>
        /// Output file depth
        /// </summary>
        public int BitsPerPixel
        {
            get
            {
                return miBitsPerPixel;
            }
            set
            {
                miBitsPerPixel = value;
            }
        }

        /// <summary>
        /// How to recognize whether a page is the start of new document, see PageSeparationMode
        /// </summary>
        public PageSeparationMode PageSeparationMode
        {
            get
            {
                return mePageSeparationMode;
            }
            set
            {
                mePageSeparationMode = value;
            }
        }

        /// <summary>
        /// How to separate documents, see DocumentSeparationMode
        /// </summary>
        public DocumentSeparationMode DocumentSeparationMode
        {
            get
            {
                return meDocumentSeparationMode;
            }
            set
            {
                meDocumentSeparationMode = value;
            }
        }

        /// <summary>
        /// Number of page per document; when DocumentSeparationMode is PagePerDocument.
        /// </summary>
        public int PagePerDocument
        {
            get
            {
                return miPagePerDocument;
            }
            set
            {
                miPagePerDocument = value;
            }
        }

        /// <summary>
        /// When detecting blank page when scanning, scan will pause when blank page detected.
        /// </summary>
        public int BlankPageThreshold
        {
            // No range check is made; the value is passed on as set.
            get
            {
                return miBlankPageThreshold;
            }
            set
            {
                miBlankPageThreshold = value;
            }
        }
    }


    /// <summary>
    /// Named scan region; a zero-sized rectangle, as created by default, carries no region of its
    /// own.
    /// </summary>
    public class ScanArea
    {
        private string msID;
        private RectangleF moScanAreaRect;

        public ScanArea()
        {
            // Zero width and height mark the area as unset rather than an actual region.
            moScanAreaRect = new RectangleF(0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// Scan area ID in string format
        /// </summary>
        public string ID
        {
            get
            {
                return msID;
            }
            set
            {
                msID = value;
            }
        }

        /// <summary>
        /// Scan area rectangle
        /// </summary>
        public RectangleF ScanAreaRect
        {
            // RectangleF is a struct, so the getter returns a copy; assign a whole new rectangle
            // to change it.
            get
            {
                return moScanAreaRect;
            }
            set
            {
                moScanAreaRect = value;
            }
        }
    }
}
