using System;
using System.Collections.Generic;
using System.Xml;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.FileTypeFramework
{    
    /// <summary>
    /// Class stores the collection of scan file types.
    /// </summary>
    public class ScanFileTypes
    {
        private Dictionary<string, ScanFileType> moScanFileTypes;

        /// <summary>
        /// Class constructor
        /// </summary>
        public ScanFileTypes()
        {
            moScanFileTypes = new Dictionary<string, ScanFileType>();
        }

        /// <summary>
        /// Supported scan file types and associated detailed scan file type information.
        /// </summary>
        public Dictionary<string, ScanFileType> FileTypes
        {
            get
            {
                return moScanFileTypes;
            }
        }

        /// <summary>
        /// Load supported scan file types from XML configuration data source
        /// </summary>
        /// <param name="psXmlData">XML configuration data source</param>
        public void Load(string psXmlData)
        {
            XmlDocument oXD = new XmlDocument();
            oXD.XmlResolver = null;
            oXD.LoadXml(psXmlData);

            XmlNodeList oFileTypeList = oXD.GetElementsByTagName("FileType");

            ScanFileType oScanFileType;
            // Reassigned for each child node; it is only kept here so it can be reused across
            // iterations.
            ScanFileSubType oScanFileSubType = null;

            foreach (XmlNode oNode in oFileTypeList)
            {
                string sExt = oNode.Attributes["Extension"].Value;
                string sCaption = oNode.Attributes["Caption"].Value;
                string sScanColor = oNode.Attributes["SupportedScanColor"].Value;
                // Only "1" means multi-page; any other value is false.
                bool bSupportMultiPage = oNode.Attributes["SupportsMultiPage"].Value == "1";

                // If no listed name is defined, the type is kept with ScanColor.None.
                ScanColor eScanColor = ScanColor.None;
                string[] sSCList = sScanColor.Split(',');

                for (int i = 0; i < sSCList.Length; ++i)
                {
                    // Names not defined in ScanColor are skipped silently, so "BlackandWhite,Foo" yields
                    // just BlackandWhite; IsDefined is case-sensitive and a space after a comma makes
                    // the name fail to match.
                    if (Enum.IsDefined(typeof(ScanColor), sSCList[i]))
                    {
                        // The flags are ORed together, e.g. "BlackandWhite,Color" gives BlackandWhite | Color.
                        eScanColor |= (ScanColor)Enum.Parse(typeof(ScanColor), sSCList[i]);
                    }
                }

                oScanFileType = new ScanFileType(sExt, sCaption);
                oScanFileType.SupportedScanColor = eScanColor;
                oScanFileType.SupportsMultiPage = bSupportMultiPage;

                // ChildNodes includes comments and text nodes, whose Attributes is null, so
                // anything but element children here throws NullReferenceException.
                foreach (XmlNode oChildNode in oNode.ChildNodes)
                {
                    string sID = oChildNode.Attributes["ID"].Value;

                    // An undefined LeadID falls back to Tif instead of failing.
                    Leadtools.RasterImageFormat eImageFormat = Leadtools.RasterImageFormat.Tif;
                    string sLeadType = oChildNode.Attributes["LeadID"].Value;

                    if (Enum.IsDefined(typeof(Leadtools.RasterImageFormat), sLeadType))
                    {
                        eImageFormat = (Leadtools.RasterImageFormat)Enum.Parse(typeof(Leadtools.RasterImageFormat), sLeadType);
                    }

                    oScanFileSubType = new ScanFileSubType(sID, eImageFormat);

                    string sBit = oChildNode.Attributes["BPP"].Value;
                    string[] sBitsList = sBit.Split(',');

                    for (int i = 0; i < sBitsList.Length; ++i)
                    {
                        // Convert.ToInt32 throws FormatException on a non-numeric or empty entry,
                        // e.g. "1,,8"; surrounding spaces are accepted.
                        oScanFileSubType.Bits.Add(Convert.ToInt32(sBitsList[i]));
                    }

                    oScanFileType.SubFileTypes.Add(oScanFileSubType);
                }

                // A duplicate Extension throws ArgumentException, leaving earlier file types
                // already added.
                moScanFileTypes.Add(sExt, oScanFileType);
            }
        }
    }

    /// <summary>
    /// This class stores information for supported scan file types
    /// </summary>
    public class ScanFileType
    {
        private string msFileExt;
        private string msCaption;
        private ScanColor meSupportedScanColor;
        private bool mbSupportsMultiPage;
        private List<ScanFileSubType> moScanFileSubType;
        
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="psFileExt">Supported file extension</param>
        /// <param name="psCaption">Caption</param>
        public ScanFileType(string psFileExt, string psCaption)
        {
            msFileExt = psFileExt;
            msCaption = psCaption;

            moScanFileSubType = new List<ScanFileSubType>();
        }

        /// <summary>
        /// Supported file extension
        /// </summary>
        public string FileExtension
        {
            get
            {
                return msFileExt;
            }
        }

        /// <summary>
        /// Caption for the supported file type
        /// </summary>
        public string Caption
        {
            get
            {
                return msCaption;
            }
        }

        /// <summary>
        /// Supported scan color
        /// </summary>
        public ScanColor SupportedScanColor
        {
            get
            {
                return meSupportedScanColor;
            }
            set
            {
                meSupportedScanColor = value;
            }
        }

        /// <summary>
        /// Determine if the file type supports multiple pages or not
        /// </summary>
        public bool SupportsMultiPage
        {
            get
            {
                return mbSupportsMultiPage;
            }
            set
            {
                mbSupportsMultiPage = value;
            }
        }

        /// <summary>
        /// Additional detailed scan information for the supported file type.
        /// </summary>
        public List<ScanFileSubType> SubFileTypes
        {
            get
            {
                return moScanFileSubType;
            }
        }
    }

    /// <summary>
    /// This class stores detailed scan information for a specific scan file type
    /// </summary>
    public class ScanFileSubType
    {
        string msCaption;
        Leadtools.RasterImageFormat meImageFormat;
        List<int> moBits;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="psCaption">Caption</param>
        /// <param name="peImageFormat">Lead image format</param>
        public ScanFileSubType(string psCaption, Leadtools.RasterImageFormat peImageFormat)
        {
            msCaption = psCaption;
            meImageFormat = peImageFormat;

            // Starts empty; Load fills it from the BPP attribute, so a subtype without depths
            // supports no scan color.
            moBits = new List<int>();
        }

        /// <summary>
        /// Caption for the subfile type
        /// </summary>
        public string Caption
        {
            get
            {
                return msCaption;
            }
        }

        /// <summary>
        /// Lead image format
        /// </summary>
        public Leadtools.RasterImageFormat ImageFormat
        {
            get
            {
                return meImageFormat;
            }
        }

        /// <summary>
        /// Supported bits by the subfile type
        /// </summary>
        public List<int> Bits
        {
            get
            {
                return moBits;
            }
        }

        /// <summary>
        /// Return the supported bits for the specific scan color based on the subfile type
        /// </summary>
        /// <param name="peScanColor">Scan color</param>
        /// <returns>Supported bits</returns>
        public List<int> SupportedBits(ScanColor peScanColor)
        {
            // A fresh list is returned each call, so the caller may change it without affecting
            // Bits.
            List<int> oBits = new List<int>();

            // Maps a color mode to fixed bit depths: BlackandWhite to 1, Grayscale to 8, Color to 16, 24
            // and 32. A combined flag value or None matches no case and returns an empty list.
            switch (peScanColor)
            {
                case ScanColor.BlackandWhite:
                    {
                        if (moBits.Contains(1))
                        {
                            oBits.Add(1);
                        }
                        
                        break;
                    }
                case ScanColor.Grayscale:
                    {
                        if (moBits.Contains(8))
                        {
                            oBits.Add(8);
                        }
                        
                        break;
                    }
                // Depths come back in ascending order whatever order Bits has; e.g. Bits {32,1,24}
                // with Color returns {24,32}.
                case ScanColor.Color:
                    {
                        if (moBits.Contains(16))
                        {
                            oBits.Add(16);
                        }

                        if (moBits.Contains(24))
                        {
                            oBits.Add(24);
                        }

                        if (moBits.Contains(32))
                        {
                            oBits.Add(32);
                        }
                        
                        break;
                    }
            }

            return oBits;
        }

        /// <summary>
        /// Determine if the subfile type supports the specific scan color type
        /// </summary>
        /// <param name="peScanColor">Scan color type</param>
        /// <returns>TRUE==supported; FALSE==not supported</returns>
        public bool SupportsScanColor(ScanColor peScanColor)
        {
            bool bSupported = false;

            // Uses the same depth mapping as SupportedBits, so this is true exactly when
            // SupportedBits would return a non-empty list.
            switch (peScanColor)
            {
                case ScanColor.BlackandWhite:
                    {
                        if (moBits.Contains(1))
                        {
                            bSupported = true;
                        }

                        break;
                    }
                case ScanColor.Grayscale:
                    {
                        if (moBits.Contains(8))
                        {
                            bSupported = true;
                        }

                        break;
                    }
                case ScanColor.Color:
                    {
                        // Any one of the color depths is enough for Color to count as supported.
                        if ((moBits.Contains(16)) || (moBits.Contains(24)) || (moBits.Contains(32)))
                        {
                            bSupported = true;
                        }

                        break;
                    }
            }

            return bSupported;
        }
    }
}
