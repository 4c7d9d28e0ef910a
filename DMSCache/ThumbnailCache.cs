using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;
using RENRATO.DMS.FileManager;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SDK;
using System.Data;
using System.Data.Odbc;

using idms20;
using RENRATO.DMS.PDFHelper;

namespace RENRATO.DMS.DMSCache
{
    /// <summary>
    /// Interface to generate thumbnails for a given document
    /// </summary>
    public class ThumbnailCache : IThumbnailCache
    {
        /// <remarks>
        /// instance to read and write thumbnail images
        /// </remarks>
        private IThumbnailCache moThumbnailCache;

        /// <summary>
        /// initialize routine
        /// </summary>
        /// <param name="poMetaDataMgr">metadata manager</param>
        /// <param name="poSDKWrapper">sdk wrapper to get the document information</param>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            // Only the database cache is ever created here, so ThumbnailFolderCache is not reached
            // through this class.
            this.moThumbnailCache = new ThumbnailDBCache();
            this.moThumbnailCache.Initialize(poMetaDataMgr, poSDKWrapper);
        }

        /// <summary>
        /// get the thumbnail from the cache and if there is no cache exists, then create
        /// a cache and return the thumb nails
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream GetThumbnail(int piDocumentID, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            return this.moThumbnailCache.GetThumbnail(piDocumentID, peThumbSize, out piTotalPages);
        }

        /// <summary>
        /// get the thumbnail of the given page 
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="piPageNumber">page number of the document</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream GetThumbnail(int piDocumentID, int piPageNumber, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            return this.moThumbnailCache.GetThumbnail(piDocumentID, piPageNumber, peThumbSize, out piTotalPages);
        }

        /// <summary>
        /// get the thumbnails of the given page range 
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="piStartPage">start page number</param>
        /// <param name="piEndPage">end page number</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream[] GetThumbnail(int piDocumentID, int piStartPage, int piEndPage,
            ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            return this.moThumbnailCache.GetThumbnail(piDocumentID, piStartPage, piEndPage,
                peThumbSize, out piTotalPages);
        }

        /// <summary>
        /// get the thumbnails of the given page range 
        /// </summary>
        /// <param name="psSourceFile">The location of the file</param>
        /// <param name="piStartPage">start page number</param>
        /// <param name="piEndPage">end page number</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream[] GetThumbnail(string psSourceFile, int piStartPage, int piEndPage, 
            ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            return this.moThumbnailCache.GetThumbnail(psSourceFile, piStartPage, piEndPage,
                peThumbSize, out piTotalPages);
        }


        /// <summary>
        /// Deletes the Thumbnail from the cache if the document has been updated
        /// by the application
        /// </summary>
        /// <param name="piDocumentID">The document that is to be updated</param>
        /// <returns>true if successfully deleted, false otherwise.</returns>
        public bool DeleteThumbnail(int piDocumentID)
        {
            return this.moThumbnailCache.DeleteThumbnail(piDocumentID);
        }

        /// <summary>
        /// refresh thumbnail from cache
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="pdtDocCreatedDate">The date on which the document was created</param>
        /// <param name="psFileExt">the extension of the file</param>
        /// <param name="peThumbSize">size of the thumbnail to be refreshed</param>
        /// <returns>thumbnail path from the cache</returns>
        public string RefreshThumbnail(int piDocumentID, DateTime pdtDocCreatedDate, 
            string psFileExt, ThumbnailSizeEum peThumbSize)
        {
            return this.moThumbnailCache.RefreshThumbnail(piDocumentID, pdtDocCreatedDate,
                psFileExt, peThumbSize);
        }

        /// <summary>
        /// Disposes all the resources associated in this class
        /// </summary>
        public void Dispose()
        {
            this.moThumbnailCache.Dispose();
        }
    }

    /// <summary>
    /// Class to generate the thumbnails for a given document and to store in the db
    /// </summary>
    internal class ThumbnailDBCache : IThumbnailCache
    {
        #region Member variables

        /// <remarks>
        /// Metadata manager
        /// </remarks>
        private MetaDataManager moMetaDataMgr;

        /// <remarks>
        /// SDK wrapper
        /// </remarks>
        private SDKWrapper moSDKWrapper;

        /// <remarks>
        /// folder to create temp folder to extract the thumbnail from file
        /// </remarks>
        private string msThumbnailTempFolder;

        /// <remarks>
        /// file fetcher object to fetch the file from DMS
        /// </remarks>
        private FileFetcher moFileFetcher;

        /// <remarks>
        /// odbc connection object
        /// </remarks>
        private OdbcConnection moOdbcConnection;

        /// <remarks>
        /// flag to indicate whether the connection is read only mode or not
        /// thumb images are only inserted, when we have the connection to write
        /// otherwise create thumb images on the fly
        /// </remarks>
        bool mbConnectionIsReadonly;

        #endregion

        #region Public Routines

        /// <summary>
        /// initialize the instance
        /// </summary>
        /// <param name="poMetaDataMgr">metadata manager</param>
        /// <param name="poSDKWrapper">sdk wrapper to get the document information</param>
        /// <remarks>intialize the instances and make one connection to the db</remarks>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            this.moMetaDataMgr = poMetaDataMgr;
            this.moSDKWrapper = poSDKWrapper;

            //get the thumbnail folder to unzip the files
            msThumbnailTempFolder = this.GetThumbnailTempFolder();
            // This starts as writable and may be set to read-only while the connection string is
            // built, so it must be reset before that call.
            this.mbConnectionIsReadonly = false;
            this.moFileFetcher = new FileFetcher(moSDKWrapper);

            //odbc connection string to dms cache
            string lsConnectionString = this.GetConnectionString();

            // If opening fails the error is shown and the connection is left unopened, and later
            // queries on it will fail.
            try
            {
                this.moOdbcConnection = new OdbcConnection(lsConnectionString);
                this.moOdbcConnection.Open();
            }
            catch (Exception loEx)
            {
                lanromexException loLanromexEx = new lanromexException(
                    loEx.Message,
                    loEx.Source, loEx as Exception, 0, false, ErrorLevel.Critical);
                ErrorDisplay.ShowError(loLanromexEx);
            }
        }

        /// <summary>
        /// get the thumbnail from the cache and if there is no cache exists, then create
        /// a cache and return the thumb nails
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream GetThumbnail(int piDocumentID, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            //get the thumbnail from cache
            Stream loStream = GetThumbnailFromDB(piDocumentID, out piTotalPages);

            // The cache holds only extra large images, so every other size is resized from that
            // stored copy.
            if (peThumbSize != ThumbnailSizeEum.FullSize)
            {
                loStream = ThumbnailHelper.ResizeStream(loStream, peThumbSize);
            }

            return loStream;
        }

        /// <summary>
        /// get the thumbnail of the given page 
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="piPageNumber">page number of the document</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream GetThumbnail(int piDocumentID, int piPageNumber, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            // Page 1 comes from the cache and any other page is rendered from the source file on
            // every call.
            Stream loOutStream = null;

            //if it is 1st page call get thumbnail routine
            if (piPageNumber == 1)
            {
                loOutStream = this.GetThumbnail(piDocumentID, peThumbSize, out piTotalPages);
            }
            else
            {
                //1. get file from DMS document store
                ComStream loFile = moFileFetcher.FetchFileStream(piDocumentID, false, String.Empty);                

                //2. create thumbnail of the given page
                Stream[] loThumbStreams = ThumbnailHelper.CreateThumbnail(loFile as Stream, piPageNumber, piPageNumber,
                    peThumbSize, out piTotalPages);
                // Only one page was asked for, so only the first stream is used.
                loOutStream = loThumbStreams[0];
                loFile.Close();
            }

            return loOutStream;
        }


        /// <summary>
        /// get the thumbnail of the given page range 
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="piStartPage">start page number</param>
        /// <param name="piEndPage">end page number</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream[] GetThumbnail(int piDocumentID, int piStartPage, int piEndPage,
            ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            Stream[] loOutStreams = null;

            // The cache is used only for a range that is exactly page 1. A range such as 1 to 3 is
            // rendered from the source file.
            if (piStartPage == 1 && piEndPage == 1)
            {
                loOutStreams = new Stream[1];
                loOutStreams[0] = GetThumbnail(piDocumentID, peThumbSize, out piTotalPages);
            }
            else
            {
                //1. get file from DMS document store
                ComStream loFile = moFileFetcher.FetchFileStream(piDocumentID, false, String.Empty);

                //2. create thumbnail of the given page
                loOutStreams = ThumbnailHelper.CreateThumbnail(loFile as Stream, piStartPage, piEndPage,
                    peThumbSize, out piTotalPages);
                loFile.Close();
            }

            return loOutStreams;
        }


        /// <summary>
        /// get the thumbnail of the given page range 
        /// </summary>
        /// <param name="psSourceFile">The location of the file</param>
        /// <param name="piStartPage">start page number</param>
        /// <param name="piEndPage">end page number</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream[] GetThumbnail(string psSourceFile, int piStartPage, int piEndPage, 
            ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            Stream[] loOutStreams = null;

            // The whole file is read into memory, so the source file is not kept open while the
            // thumbnails are made.
            Stream loSourceFile = new MemoryStream(File.ReadAllBytes(psSourceFile));            
            
            loOutStreams = ThumbnailHelper.CreateThumbnail(loSourceFile, piStartPage, piEndPage,
                peThumbSize, out piTotalPages);            

            return loOutStreams;
        }

    

        /// <summary>
        /// Deletes the Thumbnail from the cache if the document has been updated
        /// by the application
        /// </summary>
        /// <param name="piDocumentID">The document that is to be updated</param>
        /// <returns>true if successfully deleted, false otherwise.</returns>
        public bool DeleteThumbnail(int piDocumentID)
        {
            // The cache table keeps a single row per document, so deleting it drops every cached
            // size. The next request then rebuilds the row.
            bool lboStatus = false;

            //deletes the cache for all thumbs
            string lsSql = " DELETE FROM tblLargeThumbs WHERE DocumentID = ?";
            OdbcCommand loCommand = new OdbcCommand(lsSql);
            loCommand.Parameters.Add("DocumentID", OdbcType.Int).Value = piDocumentID;
            loCommand.Connection = this.moOdbcConnection;

            // Any database error is raised as an exception, so false is never returned.
            loCommand.ExecuteNonQuery();   
            lboStatus = true;

            return lboStatus;
        }

        /// <summary>
        /// currently not implemented the refresh thumbnail from cache
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="pdDocCreatedDate">The date on which the document was created</param>
        /// <param name="psFileExt">the extension of the file</param>
        /// <param name="peThumbSize">size of the thumbnail to be refreshed</param>
        /// <returns>empty string</returns>
        public string RefreshThumbnail(int piDocumentID, DateTime pdDocCreatedDate,
            string psFileExt, ThumbnailSizeEum peThumbSize)
        {
            return String.Empty;
        }

        #endregion

        #region Private Routines

        /// <summary>
        /// folder to create temp folder to extract the thumbnail from file
        /// </summary>
        private string GetThumbnailTempFolder()
        {
            // The Thumbs folder is created here if it is missing, so later code can assume it
            // exists.
            string lsThumbnailTempFolder = Global.LocalTempFolder + "\\Thumbs";

            if (Directory.Exists(lsThumbnailTempFolder) == false)
            {
                Directory.CreateDirectory(lsThumbnailTempFolder);
            }
            return lsThumbnailTempFolder;
        }

        /// <summary>
        /// get the thumbnail from cache and if not exists then first create a thumb nail and
        /// insert into the cache and then retreive it from the cache
        /// </summary>
        /// <param name="piDocumentID">document id</param>
        /// <param name="piTotalPages">total page of the document</param>
        /// <returns>stream containing the thumbnail</returns>
        private Stream GetThumbnailFromDB(int piDocumentID, out int piTotalPages)
        {
            Stream loStream = null;

            //get the record from db
            String lsSql = " SELECT DocumentID, TotalPages, Page1 FROM tblLargeThumbs WHERE DocumentID = ?";
            OdbcCommand loCommand = new OdbcCommand(lsSql);
            loCommand.Parameters.Add("DocumentID", OdbcType.Int).Value = piDocumentID;
            loCommand.Connection = this.moOdbcConnection;

            OdbcDataReader loDataReader = loCommand.ExecuteReader();
            // A found row is used even when its image column is empty. In that case the stream
            // stays null and the stored page count is still returned.
            if (loDataReader.Read())
            {
                // Column 2 is Page1 and column 1 is TotalPages, matching the SELECT list order.
                byte[] loImageData = (byte[])(loDataReader.GetValue(2));

                if (loImageData.Length > 0)
                {
                    loStream = new MemoryStream(loImageData);
                }
                piTotalPages = loDataReader.GetInt32(1);
                loDataReader.Close();
            }
            else
            {
                loDataReader.Close();
                //create and insert
                //insert thumb into db and after that get it into stream, then return it
                loStream = StoreThumbnailInDB(piDocumentID, moOdbcConnection, out piTotalPages);
            }

            return loStream;
        }

        /// <summary>
        /// create thumb image and store into db.
        /// </summary>
        /// <param name="piDocumentID">document id</param>
        /// <param name="poOdbcConnection">odbc connection to the db</param>
        /// <param name="piTotalPages">total pages of the document</param>
        /// <returns>thumbnail image in the stream</returns>
        private Stream StoreThumbnailInDB(int piDocumentID, OdbcConnection poOdbcConnection, out int piTotalPages)
        {
            Stream loStream = null;
            // This default of 1 holds for placeholder images, which are never rendered from the
            // source file.
            piTotalPages = 1;
            bool lbNonImageFile = false;

            //get the file from document store and retrive it into the local disk
            string lsSourceFile = moSDKWrapper.GetFileInFileStore(piDocumentID);
            string lsExt = Path.GetExtension(lsSourceFile);

            // Substring(1) strips the leading dot, so ".pdf" is checked as "PDF". A file with no
            // extension would throw here.
            if (!moMetaDataMgr.FileViewerCollection.ImageFileTypes.Contains(lsExt.Substring(1).ToUpper()))
            {
                lbNonImageFile = true;
            }
            else if (lsSourceFile.EndsWith("pdf", StringComparison.CurrentCultureIgnoreCase))
            {
                //load pdf and check whether the file is encrypted or not
                QuickPDFWrapper loPdfWrapper = new QuickPDFWrapper();
                loPdfWrapper.LoadFile(lsSourceFile);

                // A password-protected PDF is treated like a non-image file, so it gets the icon
                // placeholder instead of a rendered page.
                if (loPdfWrapper.IsPDFPasswordProtected())
                {
                    lbNonImageFile = true;
                }
                loPdfWrapper.UnLoadFile();
                loPdfWrapper.Dispose();
            }

            if (lbNonImageFile)
            {
                //don't have the thumb nail image, so generate the thumb nail image to be 
                //displayed.
                loStream = GenerateNonImageThumbnail( Path.GetExtension(lsSourceFile) );
            }
            else
            {
                //get the source file from the file store and create the thumbnail.
                ComStream loSourceFile = this.moFileFetcher.FetchFileStream(piDocumentID, false, string.Empty);
                //create the thumbnail with thumb size as extra large
                loStream = ThumbnailHelper.CreateThumbnail(loSourceFile as Stream, 1, ThumbnailSizeEum.FullSize,
                    out piTotalPages);
                loSourceFile.Close();
            }

            //if the connection is not read only, then insert it into the row
            if (!mbConnectionIsReadonly)
            {                
                //copy to the byte array            
                byte[] loImageData = new byte[loStream.Length];
                // The stream is rewound before this copy. Seeking back afterwards lets the
                // caller read the same image.
                loStream.Seek(0, SeekOrigin.Begin);
                loStream.Read(loImageData, 0, Convert.ToInt32(loStream.Length));
                loStream.Seek(0, SeekOrigin.Begin);

                //insert into the row
                string lsSql = " INSERT INTO tblLargeThumbs(DocumentID, TotalPages, Page1) VALUES(?, ?, ?)";
                OdbcCommand loCommand = new OdbcCommand(lsSql);

                OdbcParameterCollection loParameters = loCommand.Parameters;
                loParameters.Add("DocumentID", OdbcType.Int);
                loParameters["DocumentID"].Value = piDocumentID;
                loParameters.Add("TotalPages", OdbcType.Int);
                loParameters["TotalPages"].Value = piTotalPages;
                loParameters.Add("Page1", OdbcType.Image);
                loParameters["Page1"].Value = loImageData;

                loCommand.Connection = poOdbcConnection;
                loCommand.ExecuteNonQuery();
            }

            return loStream;
        }

        /// <summary>
        /// Function to generate the image for non image based file types
        /// </summary>
        /// <param name="lsFileExt">the extension of the file</param>
        /// <returns>The Generated Image</returns>
        private Stream GenerateNonImageThumbnail(string lsFileExt)
        {
            Stream loOutStream = new MemoryStream();

            //startup the raster codec 
            Leadtools.Codecs.RasterCodecs.Startup();
            Leadtools.RasterImage loImage = null;
            
            //create the image as a raster image with the extra large thumbnail dimensions
            loImage = new Leadtools.RasterImage(Leadtools.RasterMemoryFlags.Conventional, 271, 384, 24,
                Leadtools.RasterByteOrder.Bgr, Leadtools.RasterViewPerspective.TopLeft,
                null, IntPtr.Zero, 0);

            //update the image to whit for displaying the image in the draw rectanlge
            Graphics loGraphics = loImage.CreateGdiPlusGraphics().Graphics;
            loGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            loGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            loGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            loGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            loGraphics.FillRectangle(Brushes.White, 0, 0, 271, 384);
            Image loFileIcon = FileFolderIcon.GetFileIconFromExtension(lsFileExt, IconSize.Large);
            // Integer division centres the icon. For example, a 256 pixel wide icon gives (271 -
            // 256) / 2 = 7.
            int liX = System.Convert.ToInt32((271 - loFileIcon.Width) / 2);
            int liY = System.Convert.ToInt32((384 - loFileIcon.Height) / 2);

            loGraphics.DrawImage(loFileIcon, liX, liY);

            //save it to the stream in tiff format
            Leadtools.Codecs.RasterCodecs loRasterCodecs = new Leadtools.Codecs.RasterCodecs();
            // The stream is left at its start after saving, where the insert path reads from.
            loRasterCodecs.Save(loImage, loOutStream, Leadtools.RasterImageFormat.TifLzw, 0);
            loRasterCodecs.Dispose();

            Leadtools.Codecs.RasterCodecs.Shutdown();

            return loOutStream;
        }

        /// <summary>
        /// get the connection string to pass to the ODBC connection
        /// based on the database type of the current connector.
        /// </summary>
        /// <returns>connection string for odbc connection</returns>
        private string GetConnectionString()
        {
            string lsConnectionString = string.Empty;

            // Any other database type leaves the string empty.
            switch (((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBType)
            {
                case DBTypeEnum.dqtMSAccessDB:
                    lsConnectionString = this.GetMSAccessConnectionString();
                    break;
                case DBTypeEnum.dqtMSSQLServerDB:
                    lsConnectionString = this.GetMSSQLConnectionString();
                    break;
                case DBTypeEnum.dqtMySQLDB:
                    lsConnectionString = this.GetMySQLConnectionString();
                    break;
            }

            return lsConnectionString;
        }
        
        /// <summary>
        /// get the connection string to connect to MS-Access database
        /// dbq = db location + db name + _cache
        /// uid = empty
        /// pwd = password
        /// </summary>
        /// <returns>connection string to connect to ms-access database</returns>
        private string GetMSAccessConnectionString()
        {
            OdbcConnectionStringBuilder loSb = new OdbcConnectionStringBuilder();
            loSb.Driver = "{Microsoft Access Driver (*.mdb)}";

            //remove the extension from the database name and add _cache to the name
            string lsCacheDbName = Path.GetFileNameWithoutExtension(((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBName) + "_cache";
            lsCacheDbName = ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBLocation + "\\" + lsCacheDbName;
            loSb.Add("Dbq", lsCacheDbName );

            loSb.Add("Uid", string.Empty);
            if (((_CDBConnector)this.moSDKWrapper.DB.DBConnector).IsPasswordSet)
            {
                loSb.Add("Pwd", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).Password);
            }
            else
            {
                loSb.Add("Pwd", string.Empty);
            }

            //check whether the file is readonly or not
            //open the connection with read only access
            FileAttributes loAttributes = File.GetAttributes(lsCacheDbName);
            if ((loAttributes & FileAttributes.ReadOnly) > 0)
            {
                loSb.Add("ReadOnly", "1");
                // This flag stops StoreThumbnailInDB from inserting rows.
                this.mbConnectionIsReadonly = true;
            }

            return loSb.ConnectionString;
        }

        /// <summary>
        /// get the connection string for MS-SQL Server
        /// server = db location
        /// trusted connection  = if nt authentication is used
        /// else uid and pwd
        /// network = protocol library, with address = server name and port for tcp/ip
        /// database = db name + _cache
        /// </summary>
        /// <returns>connection string for mssql server</returns>
        private string GetMSSQLConnectionString()
        {
            OdbcConnectionStringBuilder loSb = new OdbcConnectionStringBuilder();
            loSb.Driver = "{SQL Server}";
            loSb.Add("Server", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBLocation);
            string lsDBName = ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBName + "_cache";
            loSb.Add("Database", lsDBName);

            if (((_CDBConnector)this.moSDKWrapper.DB.DBConnector).AuthenticationMode == DBAuthenticationModeEnum.dbWindowsAuthentication)
            {
                loSb.Add("Trusted_Connection", "yes");
            }
            else
            {
                loSb.Add("Trusted_Connection", "no");
                loSb.Add("Uid", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).UserName);
                loSb.Add("Pwd", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).Password);
            }

            // Only TCP/IP adds an Address, in the form "location,port". The other protocols rely
            // on Server alone.
            switch (((_CDBConnector)this.moSDKWrapper.DB.DBConnector).NetworkProtocol)
            {
                case NetworkProtocolEnum.npNamedPipe:
                    loSb.Add("Network", "dbnmpntw");
                    break;
                case NetworkProtocolEnum.npSPXIPX:
                    loSb.Add("Network", "dbmsspxn");
                    break;
                case NetworkProtocolEnum.npTCPIP:
                    loSb.Add("Network", "dbmssocn");
                    loSb.Add("Address", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBLocation + "," +
                            ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).Port);
                    break;
                case NetworkProtocolEnum.VIAProtocol:
                    loSb.Add("Network", "dbmsrpcn");
                    break;
            }

            return loSb.ConnectionString;
        }

        /// <summary>
        /// get the connection string for creating a odbc connection to mysql server
        /// server = db location
        /// port = port
        /// Uid = user name
        /// Pwd = password
        /// Database = db name + _cache
        /// </summary>
        /// <returns>connection string for connection to mysql server</returns>
        private string GetMySQLConnectionString()
        {
            OdbcConnectionStringBuilder loSb = new OdbcConnectionStringBuilder();
            loSb.Driver = "{MySQL ODBC 5.1 Driver}";
            loSb.Add("Server", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBLocation);
            loSb.Add("Port", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).Port);
            loSb.Add("Uid", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).UserName);
            loSb.Add("Pwd", ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).Password);
            string lsDBName = ((_CDBConnector)this.moSDKWrapper.DB.DBConnector).DBName + "_cache";
            loSb.Add("Database", lsDBName);
            //option 3 column accessed as bigint
            loSb.Add("Option", "3");

            return loSb.ConnectionString;
        }

        /// <summary>
        /// close the odbc connection
        /// </summary>
        private void CloseConnection()
        {
            if(moOdbcConnection != null && moOdbcConnection.State != ConnectionState.Closed)
            {
                moOdbcConnection.Close();
            }
        }

        /// <summary>
        /// dispose the resources in this clas
        /// </summary>
        public void Dispose()
        {
            this.CloseConnection();
            // This line assumes the connection object was created. If creating it failed during
            // Initialize, it is null here and this throws.
            this.moOdbcConnection.Dispose();
        }
        #endregion
    }

    /// <summary>
    /// Class to generate the thumbnails for a given document
    /// </summary>
    internal class ThumbnailFolderCache : IThumbnailCache
    {
        #region Member variables

        /// <remarks>
        /// share the sdk wrapper obejct to get the current user document store
        /// settings
        /// </remarks>
        private SDKWrapper moSDKWrapper;

        /// <remarks>
        /// root folder for the thumnail cache
        /// </remarks>
        private string msLocalCacheFolder;

        /// <remarks>
        /// object to retrieve the source file from the  document store
        /// </remarks>
        private FileFetcher moFileFetcher;        

        #endregion

        #region Public Routines

        /// <summary>
        /// initialize the instance
        /// </summary>
        /// <param name="poMetaDataMgr">metadata manager</param>
        /// <param name="poSDKWrapper">sdk wrapper to get the document information</param>
        public void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper)
        {
            this.moSDKWrapper = poSDKWrapper;
            // The folder cache sits next to the main database location.
            this.msLocalCacheFolder = ((_CDBConnector)poSDKWrapper.DB.DBConnector).DBLocation + "\\ThumbnailCache";

            this.moFileFetcher = new FileFetcher(moSDKWrapper);
        }

        /// <summary>
        /// get the thumbnail from the cache and if there is no cache exists, then create
        /// a cache and return the thumb nails.
        /// Thumbnail cache is stored in the following structure
        ///   * ThumbnailCache 
        ///      + year of document creation date
        ///         + month of document creation date
        ///            + day of document creation date
        ///               - document id (root folder for the thumbs belong to the document
        ///                    containing the extra large thumbnail file and a
        ///                    file named after the total pages)
        /// </summary>
        /// <param name="piDocumentID">document id of the document to generate thumbnail </param>
        /// <param name="peThumbSize">size of the thumbnails</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>thumnbnail stream</returns>
        public Stream GetThumbnail(int piDocumentID, ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            //document information
            IDocument loDocument = null;
            loDocument = this.moSDKWrapper.GetDocument(piDocumentID);

            Stream loThumbStreams = null;
            ComStream loSourceFile = null;
            
            //file fetcher object to retrieve the file from DMS doc store
            FileFetcher loFileFetcher = new FileFetcher(moSDKWrapper);

            //get the thumbnail image folder and the file name
            string lsThumbFolder = GetThumbFolder(piDocumentID, loDocument.CreatedDate);            
            // Only the extra large file name is ever used, and other sizes are resized from it on
            // each request.
            string lsThumbnailFileName = GenerateThumbFileName(piDocumentID, loDocument.CreatedDate,
                ThumbnailSizeEum.FullSize);

            // This file acts as the cache hit test. A thumbnail file without its .count file gives
            // a page count of 1.
            if (File.Exists(lsThumbnailFileName) == false)
            {
                //get the file from the document store
                loSourceFile = loFileFetcher.FetchFileStream(piDocumentID, false, string.Empty);

                //create thumb nails and returns it
                loThumbStreams = ThumbnailHelper.CreateThumbnail(loSourceFile as Stream, 1, 
                    ThumbnailSizeEum.FullSize, out piTotalPages);

                //first extra large and store it in file
                byte[] loData = new byte[loThumbStreams.Length];
                // The stream is read from the start to fill the buffer, then rewound so the caller
                // gets the whole image.
                loThumbStreams.Read(loData, 0, Convert.ToInt32(loThumbStreams.Length));
                File.WriteAllBytes(lsThumbnailFileName, loData);
                loThumbStreams.Seek(0, SeekOrigin.Begin);
                
                //write the count file containing the total pages
                string lsPageCountFile = lsThumbFolder + "\\" + piTotalPages.ToString() + ".count";
                StreamWriter loWriter = File.CreateText(lsPageCountFile);
                loWriter.Write(piTotalPages);
                loWriter.Flush();
                loWriter.Close();
            }
            else
            {
                loThumbStreams = new MemoryStream(File.ReadAllBytes(lsThumbnailFileName));
                string[] lsFiles = Directory.GetFiles(lsThumbFolder, "*.count", SearchOption.TopDirectoryOnly);
                if (lsFiles.Length == 0)
                {
                    piTotalPages = 1;
                }
                else
                {
                    // Only the first .count file is used, and if several exist the order they are
                    // returned in decides which one.
                    piTotalPages = Convert.ToInt32(Path.GetFileNameWithoutExtension(lsFiles[0]));
                }
            }

            //resize the images
            if (peThumbSize != ThumbnailSizeEum.FullSize)
            {
                loThumbStreams = ThumbnailHelper.ResizeStream(loThumbStreams, peThumbSize);
            }

            return loThumbStreams;
        }

        /// <summary>
        /// get the thumbnail of the given page 
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="piPageNumber">page number of the document</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream GetThumbnail(int piDocumentID, int piPageNumber, ThumbnailSizeEum peThumbSize, 
            out int piTotalPages)
        {
            Stream loOutStream = null;

            //if it is 1st page call get thumbnail routine
            if (piPageNumber == 1)
            {
                loOutStream = this.GetThumbnail(piDocumentID, peThumbSize, out piTotalPages);
            }
            else
            {
                //1. get file from DMS document store
                ComStream loFile = moFileFetcher.FetchFileStream(piDocumentID, false, String.Empty);

                //2. create thumbnail of the given page
                Stream[] loThumbStreams = ThumbnailHelper.CreateThumbnail(loFile as Stream, piPageNumber, piPageNumber,
                    peThumbSize, out piTotalPages);
                // Unlike the database cache, the fetched file stream is not closed here.
                loOutStream = loThumbStreams[0];
            }

            return loOutStream;
        }
        

        /// <summary>
        /// get the thumbnail of the given page range 
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="piStartPage">start page number</param>
        /// <param name="piEndPage">end page number</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream[] GetThumbnail(int piDocumentID, int piStartPage, int piEndPage,
            ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            Stream[] loOutStreams = null;

            if (piStartPage == 1 && piEndPage == 1)
            {
                loOutStreams = new Stream[1];
                loOutStreams[0] = GetThumbnail(piDocumentID, peThumbSize, out piTotalPages);
            }
            else
            {
                //1. get file from DMS document store
                ComStream loFile = moFileFetcher.FetchFileStream(piDocumentID, false, String.Empty);

                //2. create thumbnail of the given page
                loOutStreams = ThumbnailHelper.CreateThumbnail(loFile as Stream, piStartPage, piEndPage,
                    peThumbSize, out piTotalPages);
            }

            return loOutStreams;
        }


        /// <summary>
        /// get the thumbnails of the given page range 
        /// </summary>
        /// <param name="psSourceFile">The location of the file</param>
        /// <param name="piStartPage">start page number</param>
        /// <param name="piEndPage">end page number</param>
        /// <param name="peThumbSize">size of the thumbnail</param>
        /// <param name="piTotalPages">total pages of the given document</param>
        /// <returns>stream containing the thumbnail</returns>
        public Stream[] GetThumbnail(string psSourceFile, int piStartPage, int piEndPage,
            ThumbnailSizeEum peThumbSize, out int piTotalPages)
        {
            Stream[] loOutStreams = null;

            Stream loSourceFile = new MemoryStream(File.ReadAllBytes(psSourceFile));

            loOutStreams = ThumbnailHelper.CreateThumbnail(loSourceFile, piStartPage, piEndPage,
                peThumbSize, out piTotalPages);

            return loOutStreams;
        }

        /// <summary>
        /// currently not implemented the deleting of the thumbnail
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <returns>bool false as currently not supported</returns>
        public bool DeleteThumbnail(int piDocumentID)
        {
            // Folder-cached thumbnails are never removed by this method.
            return false;
        }

        /// <summary>
        /// currently not implemented the refresh thumbnail from cache
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="pdDocCreatedDate">The date on which the document was created</param>
        /// <param name="psFileExt">the extension of the file</param>
        /// <param name="peThumbSize">size of the thumbnail to be refreshed</param>
        /// <returns>empty string</returns>
        public string RefreshThumbnail(int piDocumentID, DateTime pdDocCreatedDate, 
            string psFileExt, ThumbnailSizeEum peThumbSize)
        {
            return "";
        }
        #endregion

        #region Private routines

        /// <summary>
        /// Thumbnail files are stored under the thumbnail cache folder
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="pdDocCreatedDate">The date on which the document was created</param>
        /// <returns>thumbnail folder</returns>
        private string GetThumbFolder(int piDocumentID, DateTime pdDocCreatedDate)
        {
            string lsThumbFolder = "";

            // Example: a document created on 5 March 2013 with id 42 gives
            // ThumbnailCache\2013\3\5\42. The numbers are not zero-padded.
            lsThumbFolder = msLocalCacheFolder + "\\" + Convert.ToString(pdDocCreatedDate.Year) + "\\"
                + Convert.ToString(pdDocCreatedDate.Month) + "\\" + Convert.ToString(pdDocCreatedDate.Day)
                + "\\" + Convert.ToString(piDocumentID);

            if (Directory.Exists(lsThumbFolder) == false)
            {
                Directory.CreateDirectory(lsThumbFolder);
            }

            return lsThumbFolder; ;
        }

        /// <summary>
        /// Thumbnail files are stored under the thumbnail cache folder
        /// </summary>
        /// <param name="piDocumentID">document id of the document ot display the thumbnail</param>
        /// <param name="pdDocCreatedDate">The date on which the document was created</param>
        /// <param name="peThumbSize">size of the thumbnail to be retrieved</param>
        /// <returns></returns>
        private string GenerateThumbFileName(int piDocumentID, DateTime pdDocCreatedDate, 
            ThumbnailSizeEum peThumbSize)
        {
            // The file name comes from the enum name, for example ExtraLarge.tmb.
            string lsFileName = GetThumbFolder(piDocumentID, pdDocCreatedDate) + "\\" + peThumbSize.ToString() +
                ".tmb";
            return lsFileName;
        }

        #endregion

        /// <summary>
        /// dispose the resources in this class.
        /// </summary>
        public void Dispose()
        {
            if (moFileFetcher != null)
            {
                this.moFileFetcher = null;
            }
        }
    }
}
