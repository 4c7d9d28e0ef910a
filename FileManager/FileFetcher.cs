using System;
using System.IO;
using idms20;
using RENRATO.DMS.SDK;
using RENRATO.DMS.Globals;
using DMS = RENRATO.DMS;

namespace RENRATO.DMS.FileManager
{
    /// <summary>
    /// This class is used to download a file using SdkWrapper.
    /// </summary>
    public class FileFetcher : IDisposable
    {
        private const int C_VB_OBJECT_ERROR = -2147221504;
        private SDKWrapper moSDKWrapper;
        private string msSubFolder;

        /// <summary>
        /// The wrapper is only borrowed. Dispose never releases it, so the caller keeps ownership
        /// and must dispose it.
        /// </summary>
        public FileFetcher(SDKWrapper poSDKWrapper)
        {
            moSDKWrapper = poSDKWrapper;
            msSubFolder = "FileFetcher";
        }

        /// <summary>
        /// The subfolder is nested under "FileFetcher", so "Preview" gives
        /// LocalTempFolder\FileFetcher\Preview. Each caller that uses its own subfolder gets its
        /// own set of temp files.
        /// </summary>
        public FileFetcher(SDKWrapper poSDKWrapper, string psSubFolder)
        {
            moSDKWrapper = poSDKWrapper;
            msSubFolder = Path.Combine("FileFetcher", psSubFolder);
        }

        /// <summary>
        /// Download the file, save it as a new file with the same filename and retuns the filename.
        /// </summary>
        /// <param name="piDocumentID">Id of Document that we needed to download file</param>
        /// <param name="pbIsForDistribute">Wether we need to log this view action as distribution file</param>
        /// <param name="psDistributeFor">Wether we need to log this view action as distribution file</param>
        /// <param name="psReason">A reason for downloading the file (optional)</param>
        /// <returns>the fullpath for the file.</returns>
        public string FetchFile(int piDocumentID, bool pbIsForDistribute, string psDistributeFor, string psReason)
        {
            // The default temp folder is created on demand, so a downloaded file always has an
            // existing folder to go into.
            string lsfolder = GetTempFolder();
            string lsFullPath = string.Empty;
            lsFullPath = this.FetchFile(piDocumentID, lsfolder, pbIsForDistribute, psDistributeFor, psReason);
            return lsFullPath;
        }

        public string FetchFile(idms20.IDocument poDocument, bool pbIsForDistribute, string psDistributeFor, string psReason)
        {
            string lsfolder = GetTempFolder();
            string lsFullPath = string.Empty;
            lsFullPath = this.FetchFile(poDocument, lsfolder, pbIsForDistribute, psDistributeFor, psReason);
            return lsFullPath;
        }

        /// <summary>
        /// Download the file, save it as a new file with the same filename and retuns the filename.
        /// </summary>
        /// <param name="piDocumentID">Id of Document that we needed to download file</param>
        /// <param name="pbIsForDistribute">Wether we need to log this view action as distribution file</param>
        /// <param name="psDistributeFor">Wether we need to log this view action as distribution file</param>
        /// <param name="psReason">A reason for downloading the file (optional)</param>
        /// <param name="psDestinationFolder">Destination folder, to save file.</param>
        /// <returns>the fullpath for the file.</returns>
        public string FetchFile(int piDocumentID, string psDestinationFolder, bool pbIsForDistribute, string psDistributeFor, string psReason)
        {
            // An unknown document ID returns an empty string, not an exception. Callers must check
            // for an empty path.
            string lsFullPath = string.Empty;

            IDocument lDoc = moSDKWrapper.GetDocument(piDocumentID);
            if (lDoc == null)
            {
                return string.Empty;
            }

            try
            {
                // A lanromexException from this call is shown to the user and turned into an empty
                // path, the same result as a missing document.
                lsFullPath = this.FetchFile(lDoc, psDestinationFolder, pbIsForDistribute, psDistributeFor, psReason);

                return lsFullPath;
            }
            catch (lanromexException ex)
            {
                ErrorDisplay.ShowError(ex);
                return string.Empty;
            }
        }

        public string FetchFile(IDocument poDocument, string psDestinationFolder, bool pbIsForDistribute, string psDistributeFor, string psReason)
        {
            string lsFullPath = string.Empty;

            try {
                CImage lImg = null;
                // MakeCopy gets the distribution flag, recipient and reason, so any distribution
                // record comes from this call. It happens before the file is written and stands
                // even if saving to disk fails.
                lImg = moSDKWrapper.MakeCopy(poDocument.CurrentVersion, pbIsForDistribute, psDistributeFor, psReason);
                // The name is taken from the current version's file. It is made unique just before
                // writing, so an earlier download with the same name is kept, not overwritten.
                lsFullPath = GenerateNewFileName(psDestinationFolder, poDocument.CurrentVersion.File.FileName);
                lImg.ToDisk(lsFullPath);

                return lsFullPath;
            }
            catch (lanromexException ex)
            {
                ErrorDisplay.ShowError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Download the file, save it as a new file with the same filename and retuns the filename.
        /// </summary>
        /// <param name="piVersionID">Id of Document that we needed to download file</param>
        /// <param name="pbIsForDistribute">Wether we need to log this view action as distribution file</param>
        /// <param name="psDistributeFor">Wether we need to log this view action as distribution file</param>
        /// <param name="psReason">A reason for downloading the file (optional)</param>
        /// <returns>the fullpath for the file.</returns>
        public string FetchVersionFile(int piVersionID, bool pbIsForDistribute, string psDistributeFor, string psReason)
        {
            string lsfolder = GetTempFolder();
            string lsFullPath = string.Empty;
            lsFullPath = this.FetchVersionFile(piVersionID, lsfolder, pbIsForDistribute, psDistributeFor, psReason);
            return lsFullPath;
        }

        /// <summary>
        /// Download the file, save it as a new file with the same filename and retuns the filename.
        /// </summary>
        /// <param name="piVersionID">Id of Document Version that we needed to download file</param>
        /// <param name="psDestinationFolder">Destination folder, to save file.</param>
        /// <param name="pbIsForDistribute">Wether we need to log this view action as distribution file</param>
        /// <param name="psDistributeFor">Wether we need to log this view action as distribution file</param>
        /// <param name="psReason">A reason for downloading the file (optional)</param>
        /// <returns>the fullpath for the file.</returns>
        public string FetchVersionFile(int piVersionID, string psDestinationFolder, bool pbIsForDistribute, string psDistributeFor, string psReason)
        {
            string lsFullPath = string.Empty;

            // A version that is not found returns an empty string. Unlike FetchFile, this method
            // does not catch lanromexException, so server errors reach the caller.
            CDocImage lVersion = moSDKWrapper.GetDocumentVersion(piVersionID);
            if (lVersion == null)
            {
                return lsFullPath;
            }

            CImage lImg = this.moSDKWrapper.MakeCopy(lVersion, pbIsForDistribute, psDistributeFor, psReason);
            lsFullPath = GenerateNewFileName(psDestinationFolder, lVersion.File.FileName);
            lImg.ToDisk(lsFullPath);
            return lsFullPath;
        }

        /// <summary>
        /// Get the file as a readOnly ComStream (COM Stream)
        /// </summary>
        /// <param name="piDocumentID">Id of Document that we needed to download file</param>
        /// <param name="pbIsForDistribute">Wether we need to log this view action as distribution file</param>
        /// <param name="psDistributeFor">Wether we need to log this view action as distribution file</param>
        /// <returns>the ComStream containing file bytes.</returns>
        public ComStream FetchFileStream(int piDocumentID, bool pbIsForDistribute, string psDistributeFor)
        {
            // A document that is not found gives null. Otherwise the looked-up document goes to the
            // stream overload, and that overload reads its CurrentVersion.
            IDocument lDoc = moSDKWrapper.GetDocument(piDocumentID);
            if (lDoc == null)
            {
                return null;
            }

            ComStream lOut = this.FetchFileStream(lDoc, pbIsForDistribute, psDistributeFor);

            return lOut;
        }

        public ComStream FetchFileStream(IDocument poDocument, bool pbIsForDistribute, string psDistributeFor)
        {
            ComStream lOut = null;
            // Stream downloads always pass an empty reason. Only the flag and recipient can be
            // given here.
            CImage lImg = moSDKWrapper.MakeCopy(poDocument.CurrentVersion, pbIsForDistribute, psDistributeFor, string.Empty);

            // Null comes back when the copy or its COM stream is not available. Callers must check
            // for null before reading.
            if (lImg != null)
            {
                object comStream = null;
                comStream = lImg.ToStream();
                if (comStream != null)
                {
                    // The object from ToStream is cast to the COM IStream interface. If it does
                    // not implement that interface, an InvalidCastException is thrown.
                    lOut = new ComStream((System.Runtime.InteropServices.ComTypes.IStream)comStream);
                }
            }

            return lOut;
        }

        /// <summary>
        /// Download template image file for creating new file.
        /// </summary>
        /// <param name="piFileTemplateID">Template File (NSN) ID </param>
        /// <param name="psTargetFolder">Target folder</param>
        /// <returns>Temporary filename</returns>
        public string FetchFileTemplate(int piFileTemplateID, string psTargetFolder)
        {
            string lsFile = string.Empty;

            CFileTemplate lFileTemplate = moSDKWrapper.GetFileTemplate(piFileTemplateID);
            // The template's FileType is used as the base name for the temporary file and goes
            // through the same numbering as other downloads.
            lsFile = GenerateNewFileName(psTargetFolder, lFileTemplate.FileType);
            lFileTemplate.Image.ToDisk(lsFile);
            return lsFile;
        }

        /// <summary>
        /// Get the local image/file of stamp template
        /// </summary>
        /// <param name="piStampID">StampTemplateID</param>
        /// <returns>Local image/file of the stamp template.</returns>
        public string FetchStamp(int piStampID)
        {
            // A stamp that is not found gives an empty string.
            CStamp lStamp = moSDKWrapper.GetStampTemplate(piStampID);
            if (lStamp == null)
            {
                return string.Empty ;
            }

            string lsFilename, lsFolder;

            // This builds the same folder as GetTempFolder and creates it if needed.
            lsFolder = Path.Combine(Global.LocalTempFolder, this.msSubFolder);
            if (!Directory.Exists(lsFolder))
            {
                Directory.CreateDirectory(lsFolder);
            }

            CImage lImg = lStamp.Image;
            // The stamp label plus ".png" becomes the file name, so two stamps with the same label
            // get "(1)", "(2)" suffixes and do not overwrite each other.
            lsFilename = GenerateNewFileName(lsFolder, lStamp.StampLabel + ".png");
            lImg.ToDisk(lsFilename);

            return lsFilename;
        }

        /// <summary>
        /// Returns ComStream containing bytes file of the stamp template image
        /// </summary>
        /// <param name="piStampID">StampTemplateID</param>
        /// <returns>ComStream containing image/file bytes</returns>
        public ComStream FetchStampStream(int piStampID)
        {
            // Null comes back when the stamp, its image or the COM stream is missing.
            ComStream lOut = null;
            CStamp lStamp = moSDKWrapper.GetStampTemplate(piStampID);
            if (lStamp == null)
            {
                return lOut;
            }

            CImage lImg = lStamp.Image;
            if (lImg != null)
            {
                object comStream = null;
                comStream = lImg.ToStream();
                if (comStream != null)
                {
                    lOut = new ComStream((System.Runtime.InteropServices.ComTypes.IStream)comStream);
                }
            }

            return lOut;
        }

        private string GetTempFolder()
        {
            string lsfolder = string.Empty;
            lsfolder = Path.Combine(Global.LocalTempFolder, this.msSubFolder);

            // CreateDirectory also creates missing parent folders, so nested subfolders such as
            // FileFetcher\Preview work on first use.
            if (!Directory.Exists(lsfolder)) { Directory.CreateDirectory(lsfolder);}

            return lsfolder;
        }

        /// <summary>
        /// Returns the first path in the folder that does not exist yet. It only checks for
        /// existence and does not reserve the name, so a file created between this check and the
        /// write can still collide.
        /// </summary>
        private string GenerateNewFileName(string psFolder, string psFileName)
        {
            bool lExists = false;
            string lFullPath = Path.Combine(psFolder, psFileName);

            lExists = System.IO.File.Exists(lFullPath);
            int i = 0;
            // Counting starts at 1 and goes up until a free name is found. For example, report.pdf
            // becomes report(1).pdf, then report(2).pdf, and so on.
            while (lExists)
            {
                i++;
                // The number goes before the extension, so the file keeps its type. A name with no
                // extension just gets the number appended, for example "notes(1)".
                lFullPath = Path.Combine(psFolder, System.IO.Path.GetFileNameWithoutExtension(psFileName) + "(" + i + ")" + System.IO.Path.GetExtension(psFileName));
                lExists = System.IO.File.Exists(lFullPath);
            }

            return lFullPath;
        }

        #region IDisposable Members

        /// <summary>
        /// The fetcher holds no resources of its own to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
