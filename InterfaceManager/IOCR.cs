/*
 * Recognizes text in a file, either whole or within one rectangular zone, and reports progress by
 * event; implementers must be disposed.
 */
using System;
using System.Drawing;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.InterfaceManager
{
    public interface IOCR : IDisposable
    {
        OCRData Recognize(String psFilePath, Rectangle poZone);

        OCRData Recognize(String psFilePath);

        event EventHandler<ProgressEventArgs> Progress;
    }
}
