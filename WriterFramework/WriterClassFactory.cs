/*
 * Maps an export format value to a new writer instance behind the IWriter interface, so callers
 * can export without knowing the concrete writer class.
 */
using System;

using RENRATO.DMS.ExportGlobals;

namespace RENRATO.DMS.WriterFramework
{
    public sealed class WriterClassFactory
    {
        /// <summary>
        /// Each call builds a new writer, so separator or other settings changes on one instance do
        /// not reach writers created later.
        /// </summary>
        public static IWriter CreateWriter(RENRATO.DMS.ExportGlobals.ExportFormat peExportFormat)
        {
            try
            {
                IWriter loWriter = null;

                switch (peExportFormat)
                {
                    case RENRATO.DMS.ExportGlobals.ExportFormat.CSV:
                        loWriter = new CSVWriter();
                        break;
                    case RENRATO.DMS.ExportGlobals.ExportFormat.XML:
                        loWriter = new XMLWriter();
                        break;
                    case RENRATO.DMS.ExportGlobals.ExportFormat.HTML:
                        loWriter = new HTMLWriter();
                        break;
                    case RENRATO.DMS.ExportGlobals.ExportFormat.EXCEL:
                        loWriter = new EXCELWriter();
                        break;
                    // A format with no case here falls through and makes the method return null,
                    // so callers must check for null before using the writer.
                    default:
                        break;
                }
                return loWriter;
            }
            catch (Exception ex)
            {
                // The exception is thrown again as it is; the method neither wraps nor hides
                // failures from the writer constructors.
                throw ex;
            }
        }
    }
}
