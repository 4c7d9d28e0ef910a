/*
 * Extracts entries from a zip archive into a folder with SharpZipLib's FastZip, returning true on
 * success and rethrowing zip-format errors as a general exception.
 */
using System;

using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace RENRATO.DMS.Globals
{
    public class ZipUnzipWrapper
    {
        public ZipUnzipWrapper()
        {
        }

        public bool UnzipFile(string psSrcZipFile,string psFileToExtract,string psDstFolder)
        {
            bool lbResult = false;
              try
            {
                  ICSharpCode.SharpZipLib.Zip.FastZip lofastzip = new FastZip();
                  // The third argument is FastZip's file filter, matched against entry names
                  // rather than compared as one exact name.
                  lofastzip.ExtractZip(psSrcZipFile, psDstFolder,psFileToExtract);
                  lbResult = true;
            }
            catch (ZipException lexception)
            {
                // The ZipException is kept as the inner exception, and other exceptions pass
                // through unchanged, so the method either returns true or throws.
                throw new System.Exception(lexception.Message, lexception);
            }
            return lbResult;
        }
    }
}
