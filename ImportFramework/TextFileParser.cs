using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace RENRATO.DMS.ImportFramework
{
    /// <summary>
    /// This is a parser class to parse a text file using delimiter passed. This read the file chunk by chunk (we have used a chunk size of 4096) and parse it and return to the caller
    /// </summary>
    public class TextFileParser : IDisposable
    {
        private const int C_CHUNK_SIZE = 4096;
        private FileInfo moFileInfo;
        private StreamReader moStreamReader;
        private string msMainBuff;
        private bool mbLastRowProcessed;
        private long mlTotalBytesProcessed;
        private long mlFileSize;

        private string msTextFile;
        private string msDelimiter;
        private string msTextQualifier;
        private bool mbTreatConsecutiveDelimitersAsOne;
        private int miMaxColCount;
        private int miStartImportAtRow;
        private int miMaxRows;
        private const string NULLExp = "((?<field>[^\\r\\n]+))((?<rowbreak>\\r\\n|\\n|$))";
        private const string TemplateExp = "((?<field>[^\"}{\\r\\n]*)|\"(?<field>([^\"]|\"\")*)\")({}|(?<rowbreak>\\r\\n|\\n|$))";
        private List<List<string>> moRows;

        public TextFileParser(string psTextFile, string psDelimiter, bool pbTreatConsecutiveDelimitersAsOne, string psTextQualifier, int piStartImportRow, int piMaxRows)
        {
            msTextFile = psTextFile;
            msDelimiter = psDelimiter;
            msTextQualifier = psTextQualifier;
            mbTreatConsecutiveDelimitersAsOne = pbTreatConsecutiveDelimitersAsOne;
            miStartImportAtRow = piStartImportRow;
            miMaxRows = piMaxRows;
            mlTotalBytesProcessed = 0;

            moFileInfo = new FileInfo(msTextFile);
            moStreamReader = new System.IO.StreamReader(msTextFile);
            mlFileSize = moFileInfo.Length;
            msMainBuff = string.Empty;
            moRows = new List<List<string>>();

            mbLastRowProcessed = false;
        }

        /// <summary>
        /// Read only property returning no of bytes processed out of whole text file
        /// </summary>
        public long TotalBytesProcessed
        {
            get
            {
                return mlTotalBytesProcessed;
            }
        }

        /// <summary>
        /// Read only property for max number of columns in the text file, this is useful in case text file has uneven number of columns in rows, 
        /// this will be helpful for caller to create those many number of columns to show the parsed data
        /// </summary>
        public int MaxColumns
        {
            get
            {
                return miMaxColCount;
            }
        }

        private void ConvertDataToArray(string[] psDataLines)
        {
            string sTemplate = string.Empty;
            string fieldexp = string.Empty;
            int i;
            
            if (string.IsNullOrEmpty(msDelimiter))
            { // no delimiter so every cell is in one column
                sTemplate = NULLExp;
            }
            else
            {
                for (i = 0; i < msDelimiter.Length; i++)
                {
                    if (i > 0)
                    {
                        fieldexp += "|";
                    }
                    fieldexp += Regex.Escape(msDelimiter[i].ToString());
                }

                // Create the regex pattern
                sTemplate = TemplateExp.Replace("}{", Regex.Escape(msDelimiter).Replace("]", "\\]").Replace("-", "\\-"));
                // The delimiter characters become regex alternatives, for example ",;" gives
                // ",|;". The "}{" placeholder puts the whole delimiter string inside the unquoted
                // field's negated character class.
                sTemplate = sTemplate.Replace("{}", fieldexp);
                // The text qualifier replaces every double quote in the pattern, so a qualifier
                // with regex meaning changes how the pattern matches.
                if (string.IsNullOrEmpty(msTextQualifier))
                {
                    sTemplate = sTemplate.Replace("|\"(?<field>([^\"]|\"\")*)\"", string.Empty);
                }
                sTemplate = sTemplate.Replace("\"", msTextQualifier);
            }

            Regex templ = new Regex(sTemplate);
            int iMin = 0;
            if (mbTreatConsecutiveDelimitersAsOne)
            {
                iMin = 1;
            }

            List<string> loRow = new List<string>();
            int iColCount = 0;
            // The widest column count is reset for every chunk, so MaxColumns describes only the
            // last fetched chunk.
            miMaxColCount = 0;
            string sRowBreak = "";
            string sField = "";
            
            // The last element of psDataLines is skipped: it is either the carried-over partial
            // line or the empty string after a final newline.
            for (i = 0; i < psDataLines.Length - 1; i++)
            {
                string sRow = psDataLines[i] + System.Environment.NewLine;
                MatchCollection mColl = templ.Matches(sRow);

                foreach (Match m in mColl)
                {
                    // A doubled quote inside a qualified field is turned into one quote. This
                    // always uses the double quote character, whatever qualifier was given.
                    sField = m.Result("${field}").Replace("\"\"", "\"");
                    sRowBreak = m.Result("${rowbreak}");

                    // With iMin set to 1, empty fields are dropped, which merges consecutive
                    // delimiters. Blank cells are lost as well.
                    if (sField.Length >= iMin)
                    {
                        loRow.Add(sField);
                        iColCount++;
                    }
                    // A row break ends the row, so the matches after it are not read.
                    if (sRowBreak.Length > 0)
                        break;
                }

                // add missing columns
                int largestRowSize = (miMaxColCount - loRow.Count);

                if (largestRowSize > 0)
                {
                    loRow.AddRange(new string[largestRowSize]);
                }

                //add row
                moRows.Add(loRow);

                if (iColCount > miMaxColCount)
                { // remember the col count 
                    miMaxColCount = iColCount;
                }

                // The cap counts only the rows of this call, since moRows is cleared on each
                // fetch. A miMaxRows of 0 or less means no cap. The lines after the cap go back to
                // the buffer, so the next fetch returns them.
                if (this.miMaxRows > 0 && this.moRows.Count >= this.miMaxRows)
                {
                    msMainBuff = string.Join(System.Environment.NewLine, psDataLines, i + 1, psDataLines.Length - i - 1);
                    mbLastRowProcessed = false;
                    return;
                }

                loRow = new List<string>();
                iColCount = 0;
            }
        }

        public List<List<string>> FetchDataArray()
        {
            string[] sDataArray = null;
            this.moRows.Clear();
            // One more call is needed after end of stream so the buffered tail is parsed once;
            // after that, the call returns an empty list.
            if (!moStreamReader.EndOfStream || !mbLastRowProcessed)
            {
                if (!moStreamReader.EndOfStream)
                {
                    char[] chunk = new char[C_CHUNK_SIZE];
                    int iReadBytes = moStreamReader.Read(chunk, 0, C_CHUNK_SIZE);

                    string strData = new string(chunk);
                    // The read may fill less than the whole array. The unused slots stay '\0' and
                    // are trimmed here.
                    strData = strData.TrimEnd(new char[] { '\0' });

                    msMainBuff = msMainBuff + strData;
                }
                else
                {
                    mbLastRowProcessed = true;
                }

                if (msMainBuff.Length > 0)
                {
                    if (!mbLastRowProcessed)
                    {
                        sDataArray = msMainBuff.Split(new String[] { System.Environment.NewLine }, StringSplitOptions.None);
                        // Everything after the last newline may be a row cut off by the chunk
                        // edge, so it is kept in the buffer and joined with the next chunk; the
                        // split loop in ConvertDataToArray skips this last piece for the same
                        // reason.
                        msMainBuff = sDataArray[sDataArray.Length - 1];
                    }
                    else
                    {
                        msMainBuff = msMainBuff.TrimEnd(new Char[] { '\0'}); // trim any extra characters
                        // TrimEnd also removes trailing whitespace from the final rows,
                        // not only '\0'.
                        msMainBuff = msMainBuff.TrimEnd();
                        if (msMainBuff.Length > 0)
                        {
                            if(!msMainBuff.EndsWith(System.Environment.NewLine))
                            {
                                // This makes sure the final line ends with a newline, so it is not
                                // dropped as the skipped last element.
                                msMainBuff = msMainBuff + System.Environment.NewLine;
                            }
                            sDataArray = msMainBuff.Split(new String[] { System.Environment.NewLine }, StringSplitOptions.None);
                        }
                    }

                    if (sDataArray != null)
                    {
                        ConvertDataToArray(sDataArray);
                    }

                    // Progress grows by the chunk size, not by the characters read, and it is
                    // clamped to the file size below.
                    mlTotalBytesProcessed += C_CHUNK_SIZE;
                }
            }

            if (mlTotalBytesProcessed > mlFileSize)
            {
                mlTotalBytesProcessed = mlFileSize;
            }

            return this.moRows;
        }

        public void Dispose()
        {
            if (moStreamReader != null)
            {
                moStreamReader.Close();
                moStreamReader.Dispose();
                moFileInfo = null;
            }
        }
    }
}
