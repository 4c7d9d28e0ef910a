/*
 * Struct holding one text string; a default instance's Text is null.
 */
using System.Xml.Serialization;

namespace RENRATO.DMS.Globals
{
    public struct OCRData
    {
        public string Text;
    }
}
