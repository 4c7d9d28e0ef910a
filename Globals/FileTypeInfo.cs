/*
 * Plain struct pairing a file extension with a preview flag and viewer ID.
 */
using System.Xml.Serialization;

namespace RENRATO.DMS.Globals
{
    public struct FileTypeInfo
    {
        public string FileExt;
        public bool Preview;
        public string FileViewerID;
    }
}
