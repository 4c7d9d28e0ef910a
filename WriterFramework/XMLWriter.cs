/*
 * Writes a DataTable as an indented UTF-8 XML document: a root element named from the item type
 * caption holds one Row element per table row, and each Row holds one child element per column,
 * named from that column's caption. Write only forwards to WriteXML, and ExportProgress is raised
 * after each row. This writer has no settings, so the settings and options methods do nothing.
 */
using System;
using System.Text;
using System.Xml;
using System.Data;

using RENRATO.DMS.ExportGlobals;

namespace RENRATO.DMS.WriterFramework
{
    public class XMLWriter:GenericWriter
    {
        private const string msFileExt = ".xml";

        public override event EventHandler<ExportProgressEventArgs> ExportProgress;

        public override void Write(DataTable poDataTable, bool pbExportColumnNames, string psItemTypeCaption, string psDstFileName)
        {
            try
            {
                // The column-name flag is ignored: column names always appear as element names.
                WriteXML(poDataTable, psDstFileName, psItemTypeCaption);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         
        public override string FileExt
        {
            get 
            {
                return msFileExt;
            }
        }

        private void WriteXML(DataTable poDataTable, string psFileName, string psItemTypeCaption)
        {
            ExportProgressEventArgs eventArgs = new ExportProgressEventArgs(0);
            // The constructor creates or overwrites the file and writes UTF-8.
            XmlTextWriter loXMLTextWriter = new XmlTextWriter(psFileName, System.Text.Encoding.UTF8);

            // Nested elements are indented 8 spaces per level.
            loXMLTextWriter.Formatting = Formatting.Indented;
            loXMLTextWriter.Indentation = 8;
            loXMLTextWriter.Namespaces = true;

            loXMLTextWriter.WriteStartDocument();
            // psItemTypeCaption becomes the root element name, made an XML name as for the
            // columns below.
            loXMLTextWriter.WriteStartElement(XmlConvert.EncodeLocalName(psItemTypeCaption.Replace(" ", "")));

            // An empty table writes only the empty root element, and the progress division below
            // is never reached.
            for (int i = 0; i < poDataTable.Rows.Count; i++)
            {
                DataRow ldr = poDataTable.Rows[i];
                loXMLTextWriter.WriteStartElement("Row");
                for (int j = 0; j < ldr.ItemArray.Length; j++)
                {
                    string lsCaption = poDataTable.Columns[j].Caption;
                    // Convert.ToString turns DBNull into an empty string, so a null value becomes
                    // an empty element.
                    string lsValue = Convert.ToString(ldr.ItemArray.GetValue(j));

                    // Spaces are stripped from the caption to form the element name, and other
                    // characters that are invalid in XML names (the document list column's "*")
                    // are encoded. Two captions that differ only by spaces produce repeated
                    // element names.
                    loXMLTextWriter.WriteElementString(XmlConvert.EncodeLocalName(lsCaption.Replace(" ", "")), lsValue);
                }
                loXMLTextWriter.WriteEndElement();
                if (ExportProgress != null)
                {
                    // Progress uses the zero-based index before the row counts as done, so with 4
                    // rows the reports are 0, 25, 50 and 75.
                    eventArgs.PercentCompleted = Convert.ToInt32((i * 100) / poDataTable.Rows.Count);
                    ExportProgress(this, eventArgs);
                }
            }
            loXMLTextWriter.WriteEndElement();
            loXMLTextWriter.WriteEndDocument();

            loXMLTextWriter.Flush();
            loXMLTextWriter.Close();
        }

        /// <summary>
        /// Empty because this writer keeps no settings to load, save or edit.
        /// </summary>
        public override void ReadWriterSettings(string psFilePath)
        {
        }

        public override void SaveWriterSettings(XmlTextWriter poWriter)
        {
        }

        public override void ShowOptionsForm()
        {
        }
    }
}
