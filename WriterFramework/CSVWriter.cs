/*
 * Writes a DataTable to a delimited text file, one line per row, using a separator that defaults
 * to a comma and can be changed through the Separator property or the options form. Write
 * optionally emits a header line of column captions, then quotes every row field, and raises
 * ExportProgress after each row. The separator is the only state shared between calls:
 * SaveWriterSettings writes it as XML, and ReadWriterSettings loads it back from a saved settings
 * file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Xml;
using RENRATO.DMS.ExportGlobals;

namespace RENRATO.DMS.WriterFramework
{
    public class CSVWriter:GenericWriter
    {
        private const string msFileExt = ".csv";
        /// <summary>
        /// Placed between fields in both the header and the data lines; an exact tab string is
        /// recognised separately, but either way the separator text itself is written.
        /// </summary>
        private string msSeparator;

        public CSVWriter() 
        {
            // New instances use a comma until the options form, the Separator setter or
            // ReadWriterSettings changes it.
            msSeparator = ",";
        }

        public override event EventHandler<ExportProgressEventArgs> ExportProgress;

        public override void Write(DataTable poDataTable, bool pbExportColumnNames, string psItemTypeCaption, string psDstFileName)
        {
            ExportProgressEventArgs eventArgs = new ExportProgressEventArgs(0);
                 // StreamWriter(path) creates the file or overwrites an existing one.
                 StreamWriter loStreamWriter = new StreamWriter(psDstFileName);
               // One builder is reused: first for the header, then cleared and refilled for each
               // row.
               StringBuilder loStageString = new StringBuilder();
            //Create the header first
            if (pbExportColumnNames)
            {
                // Captions go out unquoted, so a caption that contains the separator or a quote is
                // written exactly as it is.
                foreach (DataColumn ldc in poDataTable.Columns)
                {
                    // The first field is written bare and every later field is preceded by the
                    // separator, so a line never starts or ends with one.
                    if (loStageString.Length > 0)
                    {
                        if (msSeparator == "\t")
                        {
                            loStageString.AppendFormat("\t");
                        }
                        else
                        {
                            loStageString.Append(msSeparator);
                        }

                        loStageString.Append(ldc.Caption);
                    }
                    else
                    {
                        loStageString.Append(ldc.Caption);
                    }
                }
                loStreamWriter.WriteLine(loStageString);
            }
            int currentRow = 0;
            foreach (DataRow dr in poDataTable.Rows)
            {
                loStageString.Remove(0, loStageString.Length);
                for (int i = 0; i < dr.ItemArray.Length; i++)
                {
                    // A DBNull value becomes an empty string, and numbers and dates follow the
                    // current culture, so a decimal value may be written with a comma as its
                    // decimal mark.
                    string lsColumnValue = Convert.ToString(dr.ItemArray.GetValue(i), System.Globalization.CultureInfo.CurrentCulture);
                    // Only the exact Environment.NewLine sequence is replaced; any other
                    // line-break character in the value stays inside the quoted field.
                    lsColumnValue = lsColumnValue.Replace(Environment.NewLine, " ");

                    // Boolean columns become 1 or 0 (for example "True" becomes "1"); an empty
                    // value from a null is skipped here and ends up as "".
                    if (poDataTable.Columns[i].DataType == typeof(bool) && lsColumnValue.Length > 0)
                    {
                        if (Convert.ToBoolean(lsColumnValue))
                        {
                            lsColumnValue = "1";
                        }
                        else
                        {
                            lsColumnValue = "0";
                        }
                    }

                    // Quote characters inside the value are doubled, so the field reads back whole.
                    lsColumnValue = "\"" + lsColumnValue.Replace("\"", "\"\"") + "\"";
                    if (loStageString.Length > 0)
                    {
                        if (msSeparator == "\t")
                        {
                            loStageString.AppendFormat("\t");
                        }
                        else
                        {
                            loStageString.Append(msSeparator);
                        }

                        loStageString.Append(lsColumnValue);
                    }
                    else
                    {
                        loStageString.Append(lsColumnValue);
                    }
                }
                loStreamWriter.WriteLine(loStageString);
                currentRow++;
                if (ExportProgress != null)
                {
                    // The loop body only runs when there is at least one row, so the divisor is
                    // never zero; with 4 rows the reports are 25, 50, 75 and 100.
                    eventArgs.PercentCompleted = Convert.ToInt32((currentRow * 100) / poDataTable.Rows.Count);
                    ExportProgress(this, eventArgs);
                }
                loStageString.Remove(0, loStageString.Length);
            }
            loStreamWriter.Flush();
            loStreamWriter.Close();
        }

        public override void ShowOptionsForm()
        {
            frmCSVOptions frmCSVOptionsObject = new frmCSVOptions(this);
            frmCSVOptionsObject.ShowDialog();
        }

        public override void SaveWriterSettings(XmlTextWriter poWriter)
        {
            poWriter.WriteStartElement("CSVSettings");

            poWriter.WriteStartElement("Separator");
            // xml:space="preserve" keeps a tab or space separator from being treated as ignorable
            // whitespace when the settings are read back.
            poWriter.WriteAttributeString("xml", "space", null, "preserve");
            poWriter.WriteValue(msSeparator);
            poWriter.WriteEndElement();

            poWriter.WriteEndElement();
        }

        public override void ReadWriterSettings(string psFilePath)
        {
            XmlDocument loXMLDocument = new XmlDocument();
            loXMLDocument.Load(psFilePath);

            // ChildNodes[1] is taken as the root element, which is where it sits when the file
            // starts with an XML declaration; the separator comes from its CSVSettings/Separator
            // element.
            XmlElement loXMLElement = (XmlElement)((XmlElement)loXMLDocument.ChildNodes[1])["CSVSettings"]["Separator"];
            msSeparator = loXMLElement.InnerText;
        }

        public override string FileExt
        {
            get
            {
                return msFileExt;
            }
        }

        /// <summary>
        /// The options form gets this writer, and this property lets the separator be read and
        /// changed from outside the class.
        /// </summary>
        public string Separator
        {
            get
            {
                return msSeparator;
            }
            set
            {
                msSeparator = value;
            }
        }

    }
}
