using System;
using System.Collections.Generic;
using System.Xml;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.FileTypeFramework
{
    /// <summary>
    /// This class stores file viewer informatoin from an XML data source
    /// </summary>
    public class FileViewerCollection
    {
        private Dictionary<string, FileTypeInfo> moFileTypeList;
        private List<string> moImageFileTypes;
        private List<string> moWebFileTypes;

        /// <summary>
        /// Class constructor
        /// </summary>
        public FileViewerCollection()
        {
            moFileTypeList = new Dictionary<string, FileTypeInfo>();
            moImageFileTypes = new List<string>();
            moWebFileTypes = new List<string>();
        }

        /// <summary>
        /// The collection data of supported file types and associated viewers
        /// </summary>
        public Dictionary<string, FileTypeInfo> FileTypeList
        {
            get
            {
                return moFileTypeList;
            }
        }

        /// <summary>
        /// A list of file extensions for image file types (for your reference)
        /// </summary>
        public List<string> ImageFileTypes
        {
            get
            {
                return moImageFileTypes;
            }
        }

        /// <summary>
        /// A list of file extensions for web file types (for your reference)
        /// </summary>
        public List<string> WebFileTypes
        {
            get
            {
                return moWebFileTypes;
            }
        }

        /// <summary>
        /// Loads file viewer data from an XML data source
        /// </summary>
        /// <param name="psXMLData">XML data source</param>
        public void Load(string psXMLData)
        {
            XmlDocument oXD = new XmlDocument();
            // A null resolver stops the document from fetching external DTDs or entities while
            // parsing.
            oXD.XmlResolver = null;
            oXD.LoadXml(psXMLData);

            XmlNodeList oFVList = oXD.GetElementsByTagName("FileViewer");

            foreach (XmlNode oNode in oFVList)
            {
                string sFileViewer = oNode.Attributes["ID"].Value;
                XmlNodeList oFileTypeList = oNode.SelectNodes("./SupportedFileTypes/FileType");

                foreach (XmlNode oFTNode in oFileTypeList)
                {
                    string sFileType = oFTNode.Attributes["Ext"].Value;
                    FileTypeInfo oFTInfo = new FileTypeInfo();
                    oFTInfo.FileExt = sFileType;
                    oFTInfo.FileViewerID = sFileViewer;
                    // Any Preview value other than exactly "1" loads as false; a missing attribute
                    // throws NullReferenceException.
                    oFTInfo.Preview = oFTNode.Attributes["Preview"].Value == "1";

                    // Dictionary.Add throws ArgumentException on a duplicate extension, so the
                    // same Ext listed twice, even under different viewers, aborts Load with
                    // earlier entries already added.
                    moFileTypeList.Add(sFileType, oFTInfo);

                    // Only these two viewer IDs fill the side lists; other viewers appear only in
                    // FileTypeList.
                    if (sFileViewer == "fvImageViewer")
                    {
                        moImageFileTypes.Add(sFileType);
                    }
                    else if (sFileViewer == "fvWebViewer")
                    {
                        moWebFileTypes.Add(sFileType);
                    }
                }
            }
        }

        /// <summary>
        /// Save file viewer data changes from the plug-in into an XML data source
        /// </summary>
        /// <param name="psXMLData">XML data source to be changed</param>
        /// <returns>Updated XML data after changes are made</returns>
        public string Save(string psXMLData)
        {
            XmlDocument oXD = new XmlDocument();
            oXD.XmlResolver = null;
            oXD.LoadXml(psXMLData);

            // Every FileType element in the document is visited, not just those under FileViewer
            // nodes.
            XmlNodeList oFileTypeList = oXD.GetElementsByTagName("FileType");

            foreach (XmlNode oNode in oFileTypeList)
            {
                string sFileType = oNode.Attributes["Ext"].Value;

                // FileType nodes whose Ext was not loaded keep their existing Preview value; the
                // match is case-sensitive like the dictionary.
                if (moFileTypeList.ContainsKey(sFileType))
                {
                    // Writes the flag back in the same "1"/"0" form that Load reads, so a saved
                    // document loads to the same Preview values.
                    oNode.Attributes["Preview"].Value = moFileTypeList[sFileType].Preview ? "1" : "0";
                }
            }

            return oXD.OuterXml;
        }

        /// <summary>
        /// Determine if a file type is handled by the image viewer
        /// </summary>
        /// <param name="psFileExt">File extension to be tested</param>
        /// <returns>TRUE if the file type is an image type; FALSE otherwise</returns>
        public bool IsImageType(string psFileExt)
        {
            bool bImgViewer = false;

            // The lookup is case-sensitive, so this only matches extensions that Load stored in
            // upper case; a lower-case Ext in the XML is never reported as an image type.
            psFileExt = psFileExt.ToUpper();

            // Only one leading dot is stripped, so ".TIF" and "TIF" match the same entry.
            if (psFileExt.StartsWith("."))
            {
                psFileExt = psFileExt.Remove(0, 1);
            }

            bImgViewer = moImageFileTypes.Contains(psFileExt);

            return bImgViewer;
        }
    }
}
