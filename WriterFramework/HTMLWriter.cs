/*
 * Exports a DataTable to one or more HTML files written through an XmlWriter. It supports optional
 * navigation bars, an index page linking every data page, generated or user-supplied CSS, and
 * generated or user-supplied headers and footers. Write is the entry point: it fills default
 * column settings and stores the page title, then GenerateHTMLForDataTable builds the CSS, splits
 * rows into pages, reserves file names on disk and writes each page. A NameValueCollection of
 * metadata tokens is the shared state: the page number, totals, title and timestamps are updated
 * in it before each page is written. User header and footer HTML then has those token names
 * replaced by their current values.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Collections.Specialized;
using RENRATO.DMS.ExportGlobals;

namespace RENRATO.DMS.WriterFramework
{
	/// <summary>
	/// One instance can be reused for several writes, but the column settings and options it
	/// mutates during a write stay changed afterwards.
	/// </summary>
	public class HTMLWriter: GenericWriter
	{
		#region Private Constants
		/// <summary>
		/// Extension reported through FileExt; the generated page names take the extension of the
		/// file name passed to Write instead.
		/// </summary>
		private const string msFileExt = ".htm";
		#endregion

		#region Private Members
		private String msPageTitle;
		/// <summary>
		/// Navigation bar captions; each is written as plain text instead of a link when the
		/// current page is already at that end of the page list.
		/// </summary>
		private String msFirstString;
		private String msPreviousString;
		private String msNextString;
		private String msLastString;
		private String msIndexPageString;
		
		/// <summary>
		/// Checked by GenerateHTMLForDataTable before anything is generated; the constructor sets
		/// it to true.
		/// </summary>
		private Boolean moHTMLGenerationOptionsSet;
		
		/// <summary>
		/// Maps token name to current value; insertion order decides the order in which
		/// ReplaceMetaDataTokensWithValues substitutes names.
		/// </summary>
		private System.Collections.Specialized.NameValueCollection moMetaDataTokens;

		private GenerationOptions moHTMLGenerationOptions;

		/// <summary>
		/// Which table columns are exported, in output order, and how each is formatted; null until
		/// assigned or until Write fills a default.
		/// </summary>
		private ExportColumnInfo[] miExportColumns;
		#endregion

		#region Public Properties
		public String PageTitle
		{
			get { return msPageTitle; }
			set 
			{ 
				msPageTitle = value;
				// Keeps the PageTitle token in step, so the default header and token replacement
				// in user HTML show this title.
				moMetaDataTokens.Set(MetaDataTokens.PageTitle, msPageTitle);
			}
		}

		public ExportColumnInfo[] ExportColumns
		{
			get{return miExportColumns;}
			set{miExportColumns = value;}
		}

		#endregion

		#region Public Overridden Properties
		public override GenerationOptions Options
		{
			get{return moHTMLGenerationOptions;}
		}

		public override String FileExt
		{
			get{return msFileExt;}
		}
		#endregion

		#region Public Properties
		public String FirstString
		{
			get{return msFirstString;}
			set{msFirstString = value;}
		}
		public String PreviousString
		{
			get{return msPreviousString;}
			set{msPreviousString = value;}
		}
		public String NextString
		{
			get{return msNextString;}
			set{msNextString = value;}
		}
		public String LastString
		{
			get{return msLastString;}
			set{msLastString = value;}
		}
        public String IndexPageString
        {
            get{return msIndexPageString;}
            set{msIndexPageString = value;}
        }
		#endregion

        #region Public Events
        /// <summary>
        /// Raised from GenerateHTMLDataPage once for every data row written.
        /// </summary>
        public override event EventHandler<ExportProgressEventArgs> ExportProgress;
        #endregion

		#region Constructors
		public HTMLWriter()
		{
			moHTMLGenerationOptionsSet = true;
			miExportColumns = null;

			moHTMLGenerationOptions = base.Options;	//this initializes moHTMLGenerationOptions

			// These captions go out through WriteString, so their angle brackets are escaped and
			// appear literally on the page.
			msFirstString = "<First>";
			msPreviousString = "<Previous>";
			msNextString = "<Next>";
			msLastString = "<Last>";
            msIndexPageString = "Index Page";

			// The built-in tokens are registered with empty values so that SetMetaDataTokenValue,
			// which only updates names already present, can fill them per page.
			moMetaDataTokens = new System.Collections.Specialized.NameValueCollection();
			moMetaDataTokens.Add(MetaDataTokens.CurrentDate, "");
			moMetaDataTokens.Add(MetaDataTokens.CurrentDateTime, "");
			moMetaDataTokens.Add(MetaDataTokens.CurrentTime, "");
			moMetaDataTokens.Add(MetaDataTokens.CurrentPageNumber, "");
			moMetaDataTokens.Add(MetaDataTokens.TotalPages, "");
			moMetaDataTokens.Add(MetaDataTokens.PageTitle, "");
		}
		#endregion

		#region Public methods
		/// <summary>
		/// NameValueCollection.Add appends to an existing name rather than replacing it, so adding
		/// a name twice makes its value a comma-separated list of both values.
		/// </summary>
		public void AddMetaDataToken(String psName, String psValue)
		{
			moMetaDataTokens.Add(psName, psValue);	
		}

		/// <summary>
		/// Names not yet registered are ignored rather than added; AddMetaDataToken is the way to
		/// register a new one.
		/// </summary>
		public void SetMetaDataTokenValue(String psName, String psValue)
		{
			if(moMetaDataTokens[psName] != null)
				moMetaDataTokens.Set(psName, psValue);
		}

		public void DeleteMetaDataToken(String psName, String psValue)
		{
			moMetaDataTokens.Remove(psName);
		}
		#endregion

		#region Public Overridden Methods
		/// <summary>
		/// Copies pbShowColumnNames into the options, builds a default column list if none is set,
		/// takes the page title from psItemTypeCaption, then generates pages in the folder of
		/// psFileName, with that file name as the naming base.
		/// </summary>
		public override void Write(DataTable poDataTable, Boolean pbShowColumnNames, String psItemTypeCaption, String psFileName)
		{	
			// When no index page CSS text is present, the index page takes the data page's CSS
			// settings, so both page kinds share one look.
			if(moHTMLGenerationOptions.IndexPageCSSOptions.CSSText == null)
				this.moHTMLGenerationOptions.IndexPageCSSOptions = this.moHTMLGenerationOptions.DataPageCSSOptions;

			this.moHTMLGenerationOptions.ShowColumnHeaderRow = pbShowColumnNames;

			// Default setup exports every table column in its own position as text. The array is
			// kept afterwards, so later Write calls reuse it even for a table with a different
			// column layout.
			if(miExportColumns == null)
			{
				miExportColumns = new ExportColumnInfo[poDataTable.Columns.Count];
				for(int liLp=0; liLp<poDataTable.Columns.Count; liLp++)
				{
					miExportColumns[liLp].Index = liLp;
					miExportColumns[liLp].ExportFormat = DataColumnExportFormats.Text;
				}
			}

			this.PageTitle = psItemTypeCaption;

			// The folder becomes the prefix of every generated page name, and the file name
			// becomes the base for numbered names.
			this.GenerateHTMLForDataTable(Path.GetDirectoryName(psFileName), Path.GetFileName(psFileName), poDataTable);
		}

		public override void ReadWriterSettings(String psFilePath)
		{
			
		}

		public override void SaveWriterSettings(XmlTextWriter poWriter)
		{
		
		}	

		// Shows the options form for the Writer
		public override void ShowOptionsForm()
		{
			// ShowDialog shows the form modally and returns only after it is closed.
			frmHTMLOptions loDlg = new frmHTMLOptions(this);
			loDlg.ShowDialog();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Checks the options, normalises the folder and builds the CSS. It then either writes one
		/// page holding every row, or computes the page count, reserves numbered file names,
		/// optionally writes the index page, and writes each page with its row range.
		/// </summary>
		private void GenerateHTMLForDataTable(String psPath, String psFilename, DataTable poDataTable)
		{
			int liLp;
			int liTotalPages;
			int liStartRow;
			String[] lsGeneratedFileNameArray;

			if(moHTMLGenerationOptionsSet == false)
			{
				Exception loEx = new Exception("HTML Generation Options not set.");
				throw loEx;
			}

			//for sure format the path, to remove trailing spaces
			psPath = psPath.Trim();

			// File names are built by plain concatenation, so the folder must end with a
			// backslash.
			if(psPath.EndsWith(@"\") == false)
				psPath += @"\";

			// Generated CSS overwrites CSSText; when the user CSS flag is set, the existing text
			// is written unchanged.
			if(moHTMLGenerationOptions.DataPageCSSOptions.UseCSSProvidedByUser == false)
				moHTMLGenerationOptions.DataPageCSSOptions.CSSText = this.GenerateCSS(moHTMLGenerationOptions.DataPageCSSOptions);
			if(moHTMLGenerationOptions.IndexPageCSSOptions.UseCSSProvidedByUser == false)
				moHTMLGenerationOptions.IndexPageCSSOptions.CSSText = this.GenerateCSS(moHTMLGenerationOptions.IndexPageCSSOptions);

			//start generating pages now
			if(moHTMLGenerationOptions.GenerateMultiplePages == false)
			{
				// A start and end of -1 ask GenerateHTMLDataPage for the whole table. A null name
				// array is acceptable because the navigation bar is only drawn when multiple pages
				// are enabled.
				liTotalPages = 1;
				this.SetMetaDataTokenValue(MetaDataTokens.TotalPages, liTotalPages.ToString());
				this.GenerateHTMLDataPage(psPath+psFilename, poDataTable, -1, -1, null, 1);
				return;
			}

			//generate multiple pages...
			if((poDataTable.Rows.Count % moHTMLGenerationOptions.ItemsPerPage) == 0)
				liTotalPages = poDataTable.Rows.Count / moHTMLGenerationOptions.ItemsPerPage;
			else
				liTotalPages = (poDataTable.Rows.Count / moHTMLGenerationOptions.ItemsPerPage) + 1;
			
			// The page count is rows divided by ItemsPerPage, rounded up. For example, 25 rows at
			// 10 per page gives 25 % 10 = 5, so 2 + 1 = 3 pages, while 20 rows gives exactly 2. An
			// empty table gives 0 pages and no data files. ItemsPerPage must be positive, as zero
			// makes the modulo throw.
			lsGeneratedFileNameArray = new string[liTotalPages];
			// Files are created empty here so every name is known before any page is written,
			// which lets each page link to later pages.
			this.GenerateUniqueFiles(psPath,
								Path.GetFileNameWithoutExtension(psFilename),
								Path.GetExtension(psFilename),
								liTotalPages,
								lsGeneratedFileNameArray);

			// The index file is named prefix-index plus the extension, and is numbered by
			// GenerateUniqueFileName if that name is already taken.
			if(moHTMLGenerationOptions.GenerateIndexPage == true)
				this.GenerateHTMLIndexPage(GenerateUniqueFileName(psPath,Path.GetFileNameWithoutExtension(psFilename)+"-index",Path.GetExtension(psFilename)), lsGeneratedFileNameArray);

			// Set before the loop so that every data page footer and token replacement shows the
			// same total.
			this.SetMetaDataTokenValue(MetaDataTokens.TotalPages, liTotalPages.ToString());
			
			liStartRow = 0;
			// Pages are numbered from 1 and looked up in the name array at page minus one. The
			// start row advances by ItemsPerPage: at 10 per page, page 3 asks for rows 20 to 29,
			// and GenerateHTMLDataPage clamps the end to the last row.
			for(liLp = 1; liLp<=liTotalPages; liLp++)
			{
				GenerateHTMLDataPage(lsGeneratedFileNameArray[liLp-1], poDataTable, liStartRow, liStartRow+moHTMLGenerationOptions.ItemsPerPage-1, lsGeneratedFileNameArray, liLp);
				liStartRow += moHTMLGenerationOptions.ItemsPerPage;
			}
		}

		/// <summary>
		/// Writes a page with the index CSS and header, then a table with one numbered row per data
		/// page linking to it, then the footer. The timestamp tokens are refreshed first so the
		/// header and footer show the time of writing.
		/// </summary>
		private void GenerateHTMLIndexPage(String psFilename, String[] psFileNameArray)
		{	
			StreamWriter loStreamWriter = new StreamWriter(psFilename);
			XmlWriterSettings loSettings = new XmlWriterSettings();

			loSettings.Indent = true;
			loSettings.OmitXmlDeclaration = true;
			loSettings.NewLineOnAttributes = true;

			// XmlWriter escapes text given to WriteString, while WriteRaw passes markup through
			// unchanged. Output uses XML syntax, so empty elements such as BR are self-closed.
			XmlWriter loHTMLWriter = XmlWriter.Create(loStreamWriter, loSettings);

			SetMetaDataTokenValue(MetaDataTokens.CurrentDate, String.Format("{0:d}", DateTime.Now) );
			SetMetaDataTokenValue(MetaDataTokens.CurrentTime, String.Format("{0:T}", DateTime.Now) );
			SetMetaDataTokenValue(MetaDataTokens.CurrentDateTime, String.Format("{0:g}", DateTime.Now) );

			loHTMLWriter.WriteStartElement("HTML");

			loHTMLWriter.WriteStartElement("STYLE");
			loHTMLWriter.WriteAttributeString("type", "text/css");
			loHTMLWriter.WriteAttributeString("media", "all");
			loHTMLWriter.WriteString(moHTMLGenerationOptions.IndexPageCSSOptions.CSSText);
			loHTMLWriter.WriteEndElement();
			
			loHTMLWriter.WriteStartElement("BODY");

			if(this.moHTMLGenerationOptions.IndexPageHeaderFooterOptions == HTMLHeaderFooterOptions.UserProvided)
			{
				// User header HTML is written raw after its token names are replaced with the
				// current values.
				loHTMLWriter.WriteRaw("\n" + ReplaceMetaDataTokensWithValues(moHTMLGenerationOptions.IndexPageHeaderHTML) + "\n");
			}
			else if(this.moHTMLGenerationOptions.IndexPageHeaderFooterOptions == HTMLHeaderFooterOptions.GenerateDefault)
			{
				GenerateHeaderHTML(loHTMLWriter);
			}

			loHTMLWriter.WriteStartElement("TABLE");
			loHTMLWriter.WriteAttributeString("id", "maintable");
			loHTMLWriter.WriteAttributeString("border", "1");
			loHTMLWriter.WriteAttributeString("align", "center");
			loHTMLWriter.WriteAttributeString("cellspacing","0");

			if(moHTMLGenerationOptions.ShowColumnHeaderRow == true)
			{
				loHTMLWriter.WriteStartElement("TR");
				loHTMLWriter.WriteAttributeString("id", "maintablecolumnheader");

				loHTMLWriter.WriteStartElement("TD");
				loHTMLWriter.WriteString("No.");
				loHTMLWriter.WriteEndElement();

				loHTMLWriter.WriteStartElement("TD");
				loHTMLWriter.WriteAttributeString("width", "150");
				loHTMLWriter.WriteString("Page");
				loHTMLWriter.WriteEndElement();

				loHTMLWriter.WriteEndElement();
			}

			// Striping uses the zero-based position, so the first link row gets oddrow and the
			// second gets evenrow.
			for(int liLp=0; liLp<=psFileNameArray.GetUpperBound(0); liLp++)
			{
				loHTMLWriter.WriteStartElement("TR");
				if(liLp%2 == 0)
					loHTMLWriter.WriteAttributeString("id", "oddrow");
				else
					loHTMLWriter.WriteAttributeString("id", "evenrow");
								
				loHTMLWriter.WriteStartElement("TD");
				loHTMLWriter.WriteString((liLp+1).ToString());
				loHTMLWriter.WriteEndElement();

				loHTMLWriter.WriteStartElement("TD");

				loHTMLWriter.WriteStartElement("A");
				// Only the bare file name is linked, so the index and the data pages must stay in
				// the same folder.
				loHTMLWriter.WriteAttributeString("href", Path.GetFileName(psFileNameArray[liLp]));
				loHTMLWriter.WriteString("Page "+(liLp+1).ToString());
				loHTMLWriter.WriteEndElement();

				loHTMLWriter.WriteEndElement();
				loHTMLWriter.WriteEndElement();
			}

			loHTMLWriter.WriteEndElement();

			if(this.moHTMLGenerationOptions.IndexPageHeaderFooterOptions == HTMLHeaderFooterOptions.UserProvided)
			{
				loHTMLWriter.WriteRaw("\n" + ReplaceMetaDataTokensWithValues(moHTMLGenerationOptions.IndexPageFooterHTML) + "\n");
			}
			else if(this.moHTMLGenerationOptions.IndexPageHeaderFooterOptions == HTMLHeaderFooterOptions.GenerateDefault)
			{
				GenerateFooterHTMLForIndexPage(loHTMLWriter);
			}

			// Closes BODY, then HTML.
			loHTMLWriter.WriteEndElement();
			loHTMLWriter.WriteEndElement();

			// Closing the XmlWriter flushes its buffered output into the stream before the stream
			// writer itself is closed.
			loHTMLWriter.Close();
			loStreamWriter.Close();
		}

		//generates a page with the page title
		//Also generated data table rows from piStartRow to piEndRow of the poDataTable
		//generates a navigation bar to the other pages if multiple pages and the navigation bar are enabled
		private void GenerateHTMLDataPage(String psFilename, DataTable poDataTable, int piStartRow, int piEndRow, String[] psFileNameArray, int piCurrentPage)
		{
			int liLp;
			DataRow loDataRow;
			// The array bounds drive both the header row and every data row, so each row has the
			// same cells in the same order.
			int liExportColumnLower = miExportColumns.GetLowerBound(0);
			int liExportColumnUpper = miExportColumns.GetUpperBound(0);

			// The handler is copied once so that the null check and the calls below use the same
			// delegate.
			EventHandler<ExportProgressEventArgs> loUpdateProgress = ExportProgress;
			
			// Equal values pass, including the -1 and -1 used for the single-page case; only an
			// end below the start is rejected.
			if(piEndRow < piStartRow)
			{
				Exception loEx = new Exception("End row must be greater than or equal to start row.");
				throw loEx;
			}

			// Negative values mean from the first row and to the last row. An end past the table,
			// as on a short last page, is cut to the last row. For an empty table the end becomes
			// -1 and no data rows are written.
			if(piStartRow < 0)
				piStartRow = 0;

			if(piEndRow < 0 || piEndRow >= poDataTable.Rows.Count)
				piEndRow = poDataTable.Rows.Count - 1;

			// Tokens are updated before any HTML is written because the header, footer and token
			// replacement below read them.
			this.SetMetaDataTokenValue(MetaDataTokens.CurrentPageNumber, piCurrentPage.ToString());
			this.SetMetaDataTokenValue(MetaDataTokens.CurrentDate, String.Format("{0:d}", DateTime.Now) );
			this.SetMetaDataTokenValue(MetaDataTokens.CurrentTime, String.Format("{0:T}", DateTime.Now) );
			this.SetMetaDataTokenValue(MetaDataTokens.CurrentDateTime, String.Format("{0:g}", DateTime.Now) );

			// StreamWriter overwrites the empty file reserved earlier by GenerateUniqueFiles.
			StreamWriter loStreamWriter = new StreamWriter(psFilename);
			XmlWriterSettings loSettings = new XmlWriterSettings();

			loSettings.Indent = true;
			loSettings.OmitXmlDeclaration = true;
			loSettings.NewLineOnAttributes = true;

			XmlWriter loHTMLWriter = XmlWriter.Create(loStreamWriter, loSettings);

			loHTMLWriter.WriteStartElement("HTML");

			loHTMLWriter.WriteStartElement("STYLE");
			loHTMLWriter.WriteAttributeString("type", "text/css");
			loHTMLWriter.WriteAttributeString("media", "all");
			loHTMLWriter.WriteString(moHTMLGenerationOptions.DataPageCSSOptions.CSSText);
			loHTMLWriter.WriteEndElement();
			
			loHTMLWriter.WriteStartElement("BODY");

			if(this.moHTMLGenerationOptions.DataPageHeaderFooterOptions == HTMLHeaderFooterOptions.UserProvided)
			{
				loHTMLWriter.WriteRaw("\n" + ReplaceMetaDataTokensWithValues(moHTMLGenerationOptions.DataPageHeaderHTML) + "\n");
			}
			else if(this.moHTMLGenerationOptions.DataPageHeaderFooterOptions == HTMLHeaderFooterOptions.GenerateDefault)
			{
				GenerateHeaderHTML(loHTMLWriter);
			}

			loHTMLWriter.WriteStartElement("TABLE");
			loHTMLWriter.WriteAttributeString("id", "maintable");
			loHTMLWriter.WriteAttributeString("border", "1");
			loHTMLWriter.WriteAttributeString("align", "center");
			loHTMLWriter.WriteAttributeString("cellspacing","0");

			if(moHTMLGenerationOptions.ShowColumnHeaderRow == true)
			{
				loHTMLWriter.WriteStartElement("TR");
				loHTMLWriter.WriteAttributeString("id", "maintablecolumnheader");
				
				for(liLp = liExportColumnLower; liLp <= liExportColumnUpper; liLp++)
				{
					loHTMLWriter.WriteStartElement("TD");
					// Header text is the column Caption, found through the export column's Index
					// rather than its position in the array.
					loHTMLWriter.WriteString(poDataTable.Columns[miExportColumns[liLp].Index].Caption);
					loHTMLWriter.WriteEndElement();
				}

				loHTMLWriter.WriteEndElement();
			}

			for(liLp = piStartRow; liLp <= piEndRow; liLp++)
			{
				loHTMLWriter.WriteStartElement("TR");
				// Parity uses the absolute table row index, so striping continues across pages. At
				// 10 per page, page 2 starts at row 10 and gets oddrow.
				if(liLp%2 == 0)
					loHTMLWriter.WriteAttributeString("id", "oddrow");
				else
					loHTMLWriter.WriteAttributeString("id", "evenrow");
				
				loDataRow = poDataTable.Rows[liLp]; 
				for(int liLpCol = liExportColumnLower; liLpCol <=liExportColumnUpper; liLpCol++)
				{
					loHTMLWriter.WriteStartElement("TD");

					Object loObject = loDataRow[miExportColumns[liLpCol].Index];
					// Values whose text is empty, including DBNull, get a raw non-breaking space
					// so the cell is still drawn.
					if(loObject.ToString() == "")
					{
						loHTMLWriter.WriteRaw("&nbsp;");
					}
					else
					{
						switch(miExportColumns[liLpCol].ExportFormat)
						{
							case DataColumnExportFormats.Integer:
								// The align attribute must be written before any text in the cell,
								// since XmlWriter accepts attributes only before element content.
								loHTMLWriter.WriteAttributeString("align", "right");
								loHTMLWriter.WriteString(String.Format("{0}", loObject));
								break;

							case DataColumnExportFormats.Float:
								loHTMLWriter.WriteAttributeString("align", "right");
								// F2 keeps two decimals, so 3.14159 becomes 3.14. Date and time
								// formats follow the current culture, as the timestamp tokens do.
								loHTMLWriter.WriteString(String.Format("{0:F2}", loObject));
								break;

							case DataColumnExportFormats.Date:
								loHTMLWriter.WriteString(String.Format("{0:d}", loObject));
								break;

							case DataColumnExportFormats.Time:
								loHTMLWriter.WriteString(String.Format("{0:T}", loObject));
								break;

							case DataColumnExportFormats.DateTime:
								loHTMLWriter.WriteString(String.Format("{0:g}", loObject));
								break;

							case DataColumnExportFormats.Text:
							default:
								loHTMLWriter.WriteString(loObject.ToString());
								break;
						}
					}

					loHTMLWriter.WriteEndElement();
				}
				loHTMLWriter.WriteEndElement();
				
				// Raised after each completed row, so a page of 10 rows raises it 10 times.
				if(loUpdateProgress!=null)
				{
					loUpdateProgress(this, new ExportProgressEventArgs(0));
				}
			}

			loHTMLWriter.WriteEndElement();

			// The bar goes after the data table and before the footer, and only when multiple
			// pages are enabled, which is also the only case with a name array.
			if(moHTMLGenerationOptions.GenerateNavigationBar == true && moHTMLGenerationOptions.GenerateMultiplePages == true)
				GenerateNavigationBar(loHTMLWriter, psFileNameArray, piCurrentPage);

			if(this.moHTMLGenerationOptions.DataPageHeaderFooterOptions == HTMLHeaderFooterOptions.UserProvided)
			{
				loHTMLWriter.WriteRaw("\n" + ReplaceMetaDataTokensWithValues(moHTMLGenerationOptions.DataPageFooterHTML) + "\n");
			}
			else if(this.moHTMLGenerationOptions.DataPageHeaderFooterOptions == HTMLHeaderFooterOptions.GenerateDefault)
			{
				GenerateFooterHTMLForDataPage(loHTMLWriter);
			}

			loHTMLWriter.WriteEndElement();
			loHTMLWriter.WriteEndElement();

			loHTMLWriter.Close();
			loStreamWriter.Close();
		}

		/// <summary>
		/// Default header: a full-width, one-cell table showing the PageTitle token, followed by a
		/// line break. It is shared by index and data pages.
		/// </summary>
		private void GenerateHeaderHTML(XmlWriter poXmlWriter)
		{
			poXmlWriter.WriteStartElement("TABLE");
			poXmlWriter.WriteAttributeString("id", "maintable");
			poXmlWriter.WriteAttributeString("width", "100%");
			poXmlWriter.WriteAttributeString("border", "1");
			poXmlWriter.WriteAttributeString("align", "center");
			poXmlWriter.WriteAttributeString("cellspacing","0");

			poXmlWriter.WriteStartElement("TR");
			poXmlWriter.WriteAttributeString("id", "maintablecolumnheader");

			poXmlWriter.WriteStartElement("TD");
			poXmlWriter.WriteString(moMetaDataTokens[MetaDataTokens.PageTitle]);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteEndElement();
			
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("BR");
			poXmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Default data page footer: generation time on the left and Page N of M on the right, both
		/// read from tokens set before the page was written.
		/// </summary>
		private void GenerateFooterHTMLForDataPage(XmlWriter poXmlWriter)
		{
			poXmlWriter.WriteStartElement("BR");
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TABLE");
			poXmlWriter.WriteAttributeString("id", "maintable");
			poXmlWriter.WriteAttributeString("width", "100%");
			poXmlWriter.WriteAttributeString("border", "1");
			poXmlWriter.WriteAttributeString("align", "center");
			poXmlWriter.WriteAttributeString("cellspacing","0");

			poXmlWriter.WriteStartElement("TR");
			poXmlWriter.WriteAttributeString("id", "maintablecolumnheader");

			poXmlWriter.WriteStartElement("TD");
			poXmlWriter.WriteAttributeString("width", "50%");
			poXmlWriter.WriteAttributeString("align", "left");
			poXmlWriter.WriteString("Generated On: " + moMetaDataTokens[MetaDataTokens.CurrentDateTime]);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TD");
			poXmlWriter.WriteAttributeString("align", "right");
			poXmlWriter.WriteString("Page " + moMetaDataTokens[MetaDataTokens.CurrentPageNumber] + " of " +  moMetaDataTokens[MetaDataTokens.TotalPages]);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteEndElement();
			
			poXmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Same layout as the data page footer, but IndexPageString replaces the page numbers on
		/// the right.
		/// </summary>
		private void GenerateFooterHTMLForIndexPage(XmlWriter poXmlWriter)
		{
			poXmlWriter.WriteStartElement("BR");
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TABLE");
			poXmlWriter.WriteAttributeString("id", "maintable");
			poXmlWriter.WriteAttributeString("width", "100%");
			poXmlWriter.WriteAttributeString("border", "1");
			poXmlWriter.WriteAttributeString("align", "center");
			poXmlWriter.WriteAttributeString("cellspacing","0");

			poXmlWriter.WriteStartElement("TR");
			poXmlWriter.WriteAttributeString("id", "maintablecolumnheader");

			poXmlWriter.WriteStartElement("TD");
			poXmlWriter.WriteAttributeString("width", "50%");
			poXmlWriter.WriteAttributeString("align", "left");
			poXmlWriter.WriteString("Generated On: " + moMetaDataTokens[MetaDataTokens.CurrentDateTime]);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TD");
			poXmlWriter.WriteAttributeString("align", "right");
			poXmlWriter.WriteString(this.msIndexPageString);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteEndElement();
			
			poXmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Writes First, Previous, Next and Last cells; piCurrentPage is one-based while the array
		/// is zero-based. For 3 pages on page 2, First links entry 0, Previous entry 0, Next entry
		/// 2 and Last entry 2. On page 1, First and Previous are plain text; on page 3, Next and
		/// Last are.
		/// </summary>
		private void GenerateNavigationBar(XmlWriter poXmlWriter, String[] psFileNameArray, int piCurrentPage)
		{
			poXmlWriter.WriteStartElement("BR");
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TABLE");
			poXmlWriter.WriteAttributeString("id", "maintable");
			poXmlWriter.WriteAttributeString("border", "1");
			poXmlWriter.WriteAttributeString("align", "center");
			poXmlWriter.WriteAttributeString("cellspacing","0");

			poXmlWriter.WriteStartElement("TR");
			poXmlWriter.WriteAttributeString("id", "maintablecolumnheader");

			poXmlWriter.WriteStartElement("TD");
			if(piCurrentPage > 1)
			{
				poXmlWriter.WriteStartElement("A");
				poXmlWriter.WriteAttributeString("href", Path.GetFileName(psFileNameArray[0]));
				poXmlWriter.WriteString(msFirstString);
				poXmlWriter.WriteEndElement();
			}
			else
				poXmlWriter.WriteString(msFirstString);

			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TD");
			if(piCurrentPage > 1)
			{
				poXmlWriter.WriteStartElement("A");
				poXmlWriter.WriteAttributeString("href", Path.GetFileName(psFileNameArray[piCurrentPage-2]));
				poXmlWriter.WriteString(msPreviousString);
				poXmlWriter.WriteEndElement();
			}
			else
				poXmlWriter.WriteString(msPreviousString);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TD");
			if(piCurrentPage < (psFileNameArray.GetUpperBound(0)+1))
			{
				poXmlWriter.WriteStartElement("A");
				poXmlWriter.WriteAttributeString("href", Path.GetFileName(psFileNameArray[piCurrentPage]));
				poXmlWriter.WriteString(msNextString);
				poXmlWriter.WriteEndElement();
			}
			else
				poXmlWriter.WriteString(msNextString);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteStartElement("TD");
			if(piCurrentPage < (psFileNameArray.GetUpperBound(0)+1))
			{
				poXmlWriter.WriteStartElement("A");
				poXmlWriter.WriteAttributeString("href", Path.GetFileName(psFileNameArray[psFileNameArray.GetUpperBound(0)]));
				poXmlWriter.WriteString(msLastString);
				poXmlWriter.WriteEndElement();
			}
			else
				poXmlWriter.WriteString(msLastString);
			poXmlWriter.WriteEndElement();

			poXmlWriter.WriteEndElement();
			poXmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Replaces every occurrence of each token name with its value, in insertion order, so if
		/// one name contains another, the earlier-registered one is replaced first. A null value
		/// removes the name, since String.Replace treats a null replacement as empty.
		/// </summary>
		private String ReplaceMetaDataTokensWithValues(String psHTMLText)
		{
			for(int liTokenNumber = 0; liTokenNumber < moMetaDataTokens.Count; liTokenNumber++)
				psHTMLText = psHTMLText.Replace(moMetaDataTokens.Keys[liTokenNumber], moMetaDataTokens[liTokenNumber]);

			return psHTMLText;
		}
		
		/// <summary>
		/// Builds rules for the ids the page writers use: maintable, its cells,
		/// maintablecolumnheader, oddrow and evenrow. The line colour goes on the top and bottom
		/// borders for row lines, and on the left and right borders for column lines.
		/// </summary>
		private String GenerateCSS(CSSGenerationOptions poCSSGenerationOptions)
		{
			StringBuilder loHTMLTOWrite = new StringBuilder();

			loHTMLTOWrite.Append("\n#maintable{\n\tborder:1px solid #000000;\n");
			loHTMLTOWrite.AppendFormat("\tfont-family:{0};\n", poCSSGenerationOptions.DataRowFontName);
			loHTMLTOWrite.AppendFormat("\tfont-size:{0}px;\n", poCSSGenerationOptions.DataRowFontSize);
			loHTMLTOWrite.AppendFormat("\tfont-weight:{0};\n", poCSSGenerationOptions.DataRowFontWeight);
			loHTMLTOWrite.AppendFormat("\tcolor:{0};\n", ColorToHtml(poCSSGenerationOptions.DataRowFontColor));
			loHTMLTOWrite.Append("\t}\n\n");

			loHTMLTOWrite.Append("\n#maintable TD{\n\tpadding:3px;");
			if(poCSSGenerationOptions.ShowRowLines == true)
				loHTMLTOWrite.AppendFormat("\n\tborder-top:1px solid {0};\n\tborder-bottom:1px solid {0};\n", ColorToHtml(poCSSGenerationOptions.LineColor));
			if(poCSSGenerationOptions.ShowColumnLines == true)
				loHTMLTOWrite.AppendFormat("\n\tborder-left:1px solid {0};\n\tborder-right:1px solid {0};\n", ColorToHtml(poCSSGenerationOptions.LineColor));

			loHTMLTOWrite.Append("\t}\n");

			loHTMLTOWrite.Append("\n#maintablecolumnheader{\n");
			loHTMLTOWrite.Append("\ttext-align:center;\n");
			loHTMLTOWrite.AppendFormat("\tbackground-color:{0};\n", ColorToHtml(poCSSGenerationOptions.ColumnHeaderRowColor));
			loHTMLTOWrite.AppendFormat("\tfont-family:{0};\n", poCSSGenerationOptions.ColumnHeaderRowFontName);
			loHTMLTOWrite.AppendFormat("\tfont-size:{0}px;\n", poCSSGenerationOptions.ColumnHeaderRowFontSize);
			loHTMLTOWrite.AppendFormat("\tfont-weight:{0};\n", poCSSGenerationOptions.ColumnHeaderRowFontWeight);
			loHTMLTOWrite.AppendFormat("\tcolor:{0};\n\t\n", ColorToHtml(poCSSGenerationOptions.ColumnHeaderRowFontColor));
			loHTMLTOWrite.Append("\t}\n");

			// AppendFormat needs doubled braces to emit literal CSS braces; the plain Append calls
			// above take braces as written.
			loHTMLTOWrite.AppendFormat("\n#oddrow{{\n\tbackground-color:{0};\n\t}}\n", ColorToHtml(poCSSGenerationOptions.DataRowColorOdd));
			loHTMLTOWrite.AppendFormat("\n#evenrow{{\n\tbackground-color:{0};\n\t}}\n", ColorToHtml(poCSSGenerationOptions.DataRowColorEven));

			return loHTMLTOWrite.ToString();
		}

		// Generates a unique file with format 'prefix-number.htm'' 
		private void GenerateUniqueFiles(String psPath, String psFileNamePrefix, String psFileExtension, int piTotalFiles, String[] psFileNameArray)
		{
			// check for the actual extension and file prefix
			if(psPath.EndsWith(@"\") == false)
				psPath += @"\";

			// Accepts the extension with or without its leading dot.
			if(psFileExtension.StartsWith(".") == false)
				psFileExtension = "." + psFileExtension;

			for(int liLp=1; liLp<=piTotalFiles; liLp++)
			{
				// Names are the prefix, a dash and the zero-padded page number, then numbered
				// again if taken. For 12 pages of report.htm, page 3 is report-03.htm, or
				// report-03-(1).htm if that file already exists.
				string lsFilename = String.Format("{0}-{1}", psFileNamePrefix,IntToStringWithPaddedZeroes(liLp, piTotalFiles));

				lsFilename = this.GenerateUniqueFileName(psPath, lsFilename, psFileExtension);

				psFileNameArray[liLp-1] = lsFilename;

				// Each file is created and closed at once, so the next existence check treats its
				// name as taken.
				FileStream loFs = File.Create(lsFilename);

				loFs.Close();
			}

		}

		// Generates a unique file name with prefix psFileNamePrefix
		// Extension psFileExtension is appended
		private String GenerateUniqueFileName(String psPath, String psFileNamePrefix, String psFileExtension)
		{
			bool lbIsUnique;

			StringBuilder lsBuilder = new StringBuilder();

			// Try without appending any number first
			lsBuilder.AppendFormat("{0}{1}{2}", psPath, psFileNamePrefix, psFileExtension);
			// The plain name is returned when no file has it, so most runs get names without a
			// bracketed number.
			if(File.Exists(lsBuilder.ToString()) == false)
				// File name does not exist in the folder
				return lsBuilder.ToString();

			
			// Append the number of the file
			lbIsUnique = false;

			int liLp;
			// Tries the suffixes -(1) to -(99) in order. If report-index.htm and
			// report-index-(1).htm exist, report-index-(2).htm is returned. When all 99 exist, the
			// method throws.
			for(liLp=1; liLp<100; liLp++)
			{
				// Clears the builder so each attempt starts from an empty string.
				lsBuilder.Remove(0,lsBuilder.Length);
				lsBuilder.AppendFormat("{0}{1}-({2}){3}", psPath, psFileNamePrefix, liLp, psFileExtension);
				if(File.Exists(lsBuilder.ToString()) == false)
				{
					lbIsUnique = true;
					break;
				}
			}

			if(lbIsUnique == false)
			{
				Exception loEx = new Exception("Could not create file with unique name in folder: " + psPath);
				throw loEx;
			}

			return lsBuilder.ToString();
		}

		// Returns a padded string representation of an integer number
		// The paddnig is according to the maximum number
		private String IntToStringWithPaddedZeroes(int piInteger, int piMaxNum)
		{
			// Width is the digit count of the maximum. For a maximum of 12 the format is {0:D2},
			// so 3 becomes 03; for a maximum of 9 it is D1 and no padding appears.
			int liStringLength = piMaxNum.ToString().Length;

			StringBuilder lsFormatString = new StringBuilder();
			lsFormatString.Append("{0:D");
			lsFormatString.AppendFormat("{0}",liStringLength);
			lsFormatString.Append("}");

			return String.Format(lsFormatString.ToString(), piInteger);
		}

		/// <summary>
		/// Formats a Color as #RRGGBB in upper-case hex and ignores alpha; for example, red 255,
		/// green 0, blue 128 gives #FF0080.
		/// </summary>
		private string ColorToHtml(Color color)
		{
			return String.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}

		#endregion

	}
}
