/*
 * Wraps a COM document-management library behind plain calls for folders, tags, file stores and
 * documents, so callers pass numeric IDs and get back simple success values or library objects.
 * Most methods turn IDs into entity proxies through GetEntityProxy, then call one of the shared
 * managers held by the class: moVirtualFolderManager, moTagManager, moDocumentMgr or
 * moDataManager. File-store and encryption managers are instead created per call and pointed at
 * the shared moDB connection. Nearly every method catches COMException, hands it to HandleSDKError
 * with meErrContext, and returns a failure value such as false, 0 or null, so callers must check
 * results rather than expect exceptions. Documents follow a fixed order: a file is registered
 * before a document is created and bound to it, and a check-in only proceeds once the document is
 * in the checked-out state.
 */
using System;
using System.IO;
using idms20;
using dmsHelper;
using RENRATO.DMS.Globals;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Threading;

namespace RENRATO.DMS.SDK
{
    public partial class SDKWrapper : IDisposable
    {
        #region SDK Wrapper Methods

        #region Folder

        /// <summary>
        /// Loads the folder, changes its name and saves it back. When Retrive yields null, nothing
        /// is saved but true is still returned, so true only means that no COM error occurred.
        /// </summary>
        public bool RenameFolder(int piFolderID, string psNewFolderName)
        {
            try
            {
                CVirtualFolder loVirtualFolder = moVirtualFolderManager.Retrive(piFolderID);
                if (loVirtualFolder != null)
                {
                    loVirtualFolder.Name = psNewFolderName;
                    moVirtualFolderManager.Save(loVirtualFolder);
                }
                return true;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        public bool MoveFolder(int piFolderID, int piNewParentFolderID)
        {
            try
            {
                CEntityProxy loNewParentFolder = null;
                CVirtualFolder loVirtualFolder = moVirtualFolderManager.Retrive(piFolderID);
                if (loVirtualFolder != null)
                {
                    // Only a positive ID builds a proxy for the new parent; for 0 or a negative ID
                    // the proxy stays null and that null is what gets passed to ParentFolder
                    // below.
                    if (piNewParentFolderID > 0)
                    {
                        loNewParentFolder = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode), piNewParentFolderID);
                    }
                    
                    loVirtualFolder.ParentFolder((IEntity)loNewParentFolder);
                    moVirtualFolderManager.Save(loVirtualFolder);
                }
                return true;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Scans the child folders of the given parent for a name match. It has no catch of its
        /// own, so any exception raised while fetching the folders reaches the caller.
        /// </summary>
        public bool FolderNameExists(string psNewFolderName, int piParentFolderID)
        {
            bool lbFolderNameExists = false;
            CVirtualFolders loVirtualFolders = GetVirtualFolders(piParentFolderID);
            if (null != loVirtualFolders && loVirtualFolders.Count > 0)
            {
                foreach (CVirtualFolder loVirtualFolder in loVirtualFolders)
                {
                    // The third argument of String.Compare makes the match case-insensitive, so
                    // "Reports" and "REPORTS" count as the same name.
                    if (String.Compare(psNewFolderName, loVirtualFolder.Name, true) == 0)
                    {
                        lbFolderNameExists = true;
                        break;
                    }
                }
            }
            return lbFolderNameExists;
        }

        /// <summary>
        /// Returns the first free name under the parent by appending a bracketed counter, querying
        /// the folder list again on every pass. Example: with "Report" and "Report (2)" already
        /// present, the first pass finds "Report", the second finds "Report (2)", and "Report (3)"
        /// is returned.
        /// </summary>
        public string CheckFolderAndRename(string psFolderName, int piParentFolderID)
        {
            string lsFolderName = psFolderName;
            bool lbFolderExists = false;
            // Starts at 1 and is incremented before first use, so the first suffix ever produced
            // is " (2)" and " (1)" never appears.
            int liHelper = 1;
            do
            {
                lbFolderExists = FolderNameExists(lsFolderName, piParentFolderID);
                if (lbFolderExists)
                {
                    liHelper++;
                    lsFolderName = psFolderName + " (" + liHelper.ToString() + ")";
                }
            } while (lbFolderExists);
            return lsFolderName;
        }

        public bool IsVirtualFolderPublic(int piFolderID)
        {
            bool lbReturnValue = false;
            try
            {
                CVirtualFolder loFolder = GetFolder(piFolderID);

                // This is an exact equality test on the whole mask, not a bit test, so a
                // DisplayMask that combines IsPublic with any other flag gives false.
                if (loFolder.DisplayMask == (int)EVirtualFolderMask.IsPublic)
                {
                    lbReturnValue = true;
                }
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        #endregion

        #region Tag

        /// <summary>
        /// Fetches every tag through the tag manager, sorted ascending by TagName. Returns null
        /// when a COM error occurs, which callers cannot tell apart from a null returned by the
        /// manager.
        /// </summary>
        public CTags GetTags()
        {
            CQuery loQuery;
            COrderExpression loOrderBy;
            try
            {
                loQuery = new CQuery();
                loQuery.EntityName = GetEntitySchemaName(EntityTypeCodeEnum.TAGENTITY);
                loQuery.MaxRows = -1;

                loOrderBy = new COrderExpression();
                loOrderBy.AttributeName = "TagName";
                loOrderBy.SortOrder = SortOrderEnum.dsAscending;
                loQuery.OrderBy.Add(loOrderBy);

                CTags loTags = null;
                // The query is passed as IQuery because the manager's bulk retrieval takes the
                // interface rather than the concrete class.
                loTags = moTagManager.BulkRetrive((IQuery)loQuery);
                
                return loTags;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
            finally
            {
                loQuery = null;
                loOrderBy = null;
            }
        }

        public CTags GetTags(CQuery poQuery)
        {
            return null;
        }

        /// <summary>
        /// Creates a new tag holding only its name and saves it. Returns the ID produced by Save,
        /// or 0 after a COM error.
        /// </summary>
        public int AddTag(string psTagName)
        {
            try
            {
                int liTagID = 0;
                CTag loTag = new CTag();
                loTag.TagName = psTagName;

                liTagID = moTagManager.Save(loTag);
                return liTagID;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return 0;
            }

        }

        /// <summary>
        /// Deletes by proxy, so the tag is not loaded first; the result is whatever the manager's
        /// Delete returns, or false after a COM error.
        /// </summary>
        public bool DeleteTag(int piTagID)
        {
            try
            {
                CEntityProxy loEntity = GetEntityProxy((int)EntityTypeCodeEnum.TAGENTITY, piTagID);
                return moTagManager.Delete((IEntity)loEntity, "");
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        #endregion

        #region Document

        #region FileStore
        
        /// <summary>
        /// Reads the file from disk into an image and registers it with the document manager,
        /// without creating any document. Returns the registered file, or null on a COM error.
        /// </summary>
        public CFile RegisterFile(String psFileName)
        {
            try
            {
                CImage loImage = new CImage();
                loImage.FromDisk(psFileName, "");
                
                CFile loFile = null;
                loFile = moDocumentMgr.RegisterFile(loImage, null);
                return loFile;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        #endregion

        #region Distribution

        /// <summary>
        /// Delegates straight to the document image's Copy with the same three arguments. Only COM
        /// errors are caught, and those produce null.
        /// </summary>
        public CImage MakeCopy(CDocImage poDocImage, bool pbIsForDistribute, string psDistributeMode, string psReason)
        {
            CImage loDocCopy = null;
            try
            {
                loDocCopy = poDocImage.Copy(pbIsForDistribute, psDistributeMode, psReason);
                return loDocCopy;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }
        #endregion 

        #region Store Management
        /// <summary>
        /// Returns the file stores matched by the query, using a manager created just for this call
        /// and bound to moDB.
        /// </summary>
        public CFileStores GetFileStores(CQuery poQuery)
        {
            try
            {
                CFileStores loFileStores = null;

                CFileStoreManager loStoreManager = new CFileStoreManager();
                loStoreManager.DB = this.moDB;

                // When no query is given, a default query is built from the schema name stored at
                // the FILESTOREENTITY index of moEntitySchemaNameList.
                if (poQuery == null)
                {
                    poQuery = GenerateQueryObject(moEntitySchemaNameList[(int)EntityTypeCodeEnum.FILESTOREENTITY]);
                }
                loFileStores = loStoreManager.BulkRetriveFileStore((IQuery)poQuery);
                return loFileStores;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Loads one file store by ID through a fresh manager bound to moDB; returns null on a COM
        /// error.
        /// </summary>
        public CFileStore GetFileStore(int piFileStoreID)
        {
            try
            {
                CFileStore loFileStore = null;

                CFileStoreManager loStoreManager = new CFileStoreManager();
                loStoreManager.DB = this.moDB;

                loFileStore = loStoreManager.RetriveFileStore(piFileStoreID);

                return loFileStore;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Saves the store through a fresh manager and returns the ID it reports. A COM error
        /// leaves the ID at 0, which is what both return paths then give back.
        /// </summary>
        public int SaveFileStore(CFileStore poFileStore)
        {
            int liFileStoreID = 0;
            try
            {
                CFileStoreManager loStoreManager = new CFileStoreManager();
                loStoreManager.DB = this.moDB;

                liFileStoreID = loStoreManager.SaveFileStore(poFileStore);
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return liFileStoreID;
            }
            return liFileStoreID;
        }

        /// <summary>
        /// Deletes the store through an entity proxy and passes psReason on to the manager; returns
        /// false after a COM error.
        /// </summary>
        public bool DeleteFileStore(int piFileStoreID, string psReason)
        {
            bool lbReturnValue = false;
            try
            {
                CEntityProxy loProxy = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.FILESTOREENTITY), piFileStoreID);

                CFileStoreManager loStoreManager = new CFileStoreManager();
                loStoreManager.DB = this.moDB;

                lbReturnValue = loStoreManager.DeleteFileStore((IEntity)loProxy, psReason);
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
            return lbReturnValue;
        }
        #endregion

        /// <summary>
        /// Unlike the other document methods, this one reassigns moDocumentMgr.DB to moDB before
        /// querying. Because moDocumentMgr is shared state, that assignment remains in effect for
        /// every later call made through it.
        /// </summary>
        public CDocumentList GetDocuments(CQuery poQuery)
        {
            try
            {
                CDocumentList loDocuments = null;

                moDocumentMgr.DB = this.moDB;
                loDocuments = moDocumentMgr.BulkRetriveDocument((IQuery)poQuery);

                return loDocuments;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Returns the document, or null on a COM error or a FileNotFoundException. The
        /// file-not-found case skips HandleSDKError, so it is silent, and callers that use the
        /// result without checking for null will throw.
        /// </summary>
        public IDocument GetDocument(int piDocumentID)
        {
            try
            {
                IDocument loDocument = null;

                loDocument = (IDocument)moDocumentMgr.RetriveDocument(piDocumentID);

                return loDocument;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Chooses how to build an empty document from the entity type code. For example, 5 gives a
        /// typed document from CreateTypedDocument, while 1, 2, 0 or any negative value gives a
        /// plain CDocument. Nothing is saved at this stage.
        /// </summary>
        private IDocument CreateNewDocument(int piEntityTypeCode)
        {
            try
            {
                CDocument loDocument = null;
                CDocType loDocType = null;
                IDocument loMyDoc = null;

                if (piEntityTypeCode > 2)
                {
                    loDocType = moDocumentMgr.CreateTypedDocument(piEntityTypeCode);
                    loMyDoc = (IDocument)loDocType; // Doc type inherited from document
                }
                else
                {
                    loDocument = new CDocument();
                    loMyDoc = (IDocument)loDocument;
                }

                return loMyDoc;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Adds a document from a file on disk in four steps: read the file into an image, register
        /// it, create a document of the requested type, then bind, set the source and save. Returns
        /// the new document ID, or 0 when registration or creation yields null or a COM error
        /// occurs.
        /// </summary>
        public int AddDocument(String psFileName, int piEntityTypeCode, string psFileSource)
        {
            IDocument loMyDoc = null;
            CImage loImage = null;
            try
            {
                int liDocumentID = 0;
                loImage = new CImage();
                loImage.FromDisk(psFileName, "");

                CFile loFile = moDocumentMgr.RegisterFile(loImage, null);
                if (loFile != null)
                {
                    loMyDoc = CreateNewDocument(piEntityTypeCode);
                    if (loMyDoc != null)
                    {
                        // The file must be bound before CurrentVersion is used on the next line,
                        // since the version is read from the document after binding.
                        loMyDoc.BindToFile(loFile);
                        loMyDoc.CurrentVersion.Source = psFileSource;
                        liDocumentID = moDocumentMgr.SaveDocument(loMyDoc);
                    }
                }
                return liDocumentID;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return 0;
            }
            finally
            {
                loImage = null;
                loMyDoc = null;
            }
        }

        //Attach file to docType
        public bool AttachFileToDocType(String psFileName, ref CDocType poDocType, string psFileSource)
        {
            IDocument loMyDoc = null;
            CImage loImage = null;
            bool lbReturnValue = false; 
            try
            {
                loImage = new CImage();
                loImage.FromDisk(psFileName, "");

                CFile loFile = moDocumentMgr.RegisterFile(loImage, null);
                if (loFile != null)
                {
                    loMyDoc = (IDocument) poDocType;
                    if (loMyDoc != null)
                    {
                        loMyDoc.BindToFile(loFile);
                        loMyDoc.CurrentVersion.Source = psFileSource;
                        lbReturnValue = true;
                    }
                }
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
            finally
            {
                loImage = null;
            }
        }

        /// <summary>
        /// Follows the same steps as the file-path overload, but reads the content from a memory
        /// stream. Unlike the other methods, it also returns 0 for any non-COM exception, so
        /// callers see one failure value for every kind of error.
        /// </summary>
        public int AddDocument(MemoryStream poMemStream, string psFileName, int piEntityTypeCode, string psFileSource)
        {
            IDocument loMyDoc = null;
            CImage loMyImage = null;

            try
            {
                int liDocumentID = 0;
                //Stores the file in the Filestore after getting a file
                loMyImage = new CImage();
                // Only the extension is taken from psFileName to describe the stream's content,
                // for example ".pdf" from "scan.pdf"; the rest of the name is not used here.
                loMyImage.FromStream(poMemStream, Path.GetExtension(psFileName), string.Empty);

                CFile loFile = moDocumentMgr.RegisterFile(loMyImage, null);
                if (loFile != null)
                {
                    loMyDoc = CreateNewDocument(piEntityTypeCode);
                    if (loMyDoc != null)
                    {
                        loMyDoc.BindToFile(loFile);
                        loMyDoc.CurrentVersion.Source = psFileSource;
                        liDocumentID = moDocumentMgr.SaveDocument(loMyDoc);
                    }
                }
                return liDocumentID;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return 0;
            }
            catch (Exception ex)
            {
                // The lanromexException is created but never thrown.
                new lanromexException(ex.Message);
                return 0;
            }
            finally
            {
                loMyImage = null;
                loMyDoc = null;
            }
        }

        /// <summary>
        /// Deletes through a document proxy, passing psComment to the manager. A
        /// FileNotFoundException counts as success and returns true without calling HandleSDKError.
        /// </summary>
        public bool DeleteDocument(int piDocumentID, string psComment)
        {
            bool lbReturnValue = false;
            try
            {
                CEntityProxy loEntity = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), piDocumentID);
                lbReturnValue = moDocumentMgr.DeleteDocument((IEntity)loEntity, psComment);
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lbReturnValue;
            }
            catch (FileNotFoundException)
            {
                return true;
            }
        }

        /// <summary>
        /// Adds one link between the document and the folder and returns the new link ID, or 0 on a
        /// COM error. Existing links to other folders are not removed here.
        /// </summary>
        public int MoveDocumentToFolder(int piDocumentID, int piFolderID)
        {
            int liLinkID = 0;
            try
            {
                CEntityProxy loDocument = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), piDocumentID);
                CEntityProxy loFolder = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode), piFolderID);
                liLinkID = moVirtualFolderManager.AddFolderDocumentLink((IEntity)loDocument, (IEntity)loFolder);
                return liLinkID;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return liLinkID;
            }
        }

        /// <summary>
        /// Removes the folder–document link identified by the two proxies. Returns the manager's
        /// result, or false after a COM error.
        /// </summary>
        public bool RemoveDocumentFromFolder(int miDocumentID, int miFolderID)
        {
            bool lbReturnValue = false;
            try
            {
                CEntityProxy loDocument = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), miDocumentID);
                CEntityProxy loFolder = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.FolderTypeCode), miFolderID);
                lbReturnValue = moVirtualFolderManager.RemoveFolderDocumentLink((IEntity)loDocument, (IEntity)loFolder);
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lbReturnValue;
            }
        }

        /// <summary>
        /// Makes the document's tags match psTagList. Tags missing from the list are unlinked
        /// first, then every name in the list is linked, including names that were already linked.
        /// A null psTagList throws outside the COM catch.
        /// </summary>
        public bool UpdateDocumentTags(int piDocumentID, string psTagList)
        {
            bool lbReturnValue = false;

            try
            {
                // Semicolon, comma and space all act as separators, so "red car;blue" yields the
                // three tags "red", "car" and "blue". A tag name can therefore never contain a
                // space.
                string[] laTags = psTagList.Split(new char[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> lstDocTags = new List<string>(laTags);

                CEntityProxy loDocument = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), piDocumentID);
                // GetDocument can return null (missing file or COM error); in that case no tags
                // are changed and false is returned.
                IDocument loDoc = GetDocument(piDocumentID);
                if (loDoc == null)
                {
                    return lbReturnValue;
                }
                
                //First Remove any tag associations that does not exist anymore
                foreach (CTag loDocTag in loDoc.Tags)
                {
                    // List.Contains compares case-sensitively, so an existing tag "Blue" is
                    // unlinked when the list holds "blue", and "blue" is then linked in its place.
                    if (!lstDocTags.Contains(loDocTag.TagName))
                    {
                        moTagManager.RemoveEntityTagLink(loDocTag.TagName, (IEntity)loDocument);
                    }
                }
                
                //Now Add new references
                foreach (string lsNewTag in lstDocTags)
                {
                    moTagManager.AddEntityTagLink(lsNewTag, (IEntity)loDocument);
                }
                lbReturnValue = true;
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Links one or more tags to a document. The tag list is split only on semicolons and each
        /// entry is trimmed, so "a; b" links "a" and "b", while a comma stays part of the tag name.
        /// </summary>
        public bool LinkDocumentToTag(int piDocumentID, string psTag)
        {
            try
            {
                CEntityProxy loDocument = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), piDocumentID);
                // Callers (the import, adding files) may pass a list of tags separated by semicolons.
                foreach (string lsTag in psTag.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    moTagManager.AddEntityTagLink(lsTag.Trim(), (IEntity)loDocument);
                }
                return true;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Unlinks a single tag by name. The name is passed untrimmed, unlike in LinkDocumentToTag.
        /// </summary>
        public bool RemoveTagFromDocument(int piDocumentID, string psTag)
        {
            bool lbReturnValue = false;
            try
            {
                CEntityProxy loDocument = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), piDocumentID);
                lbReturnValue = moTagManager.RemoveEntityTagLink(psTag, (IEntity)loDocument);
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Loads the document and assigns it the new type through the IDocument overload. It saves
        /// only when the code equals DOCUMENTENTITY; for any other code the returned document type
        /// is left unsaved for the caller to handle.
        /// </summary>
        public CDocType LinkDocumentToDocumentType(int piDocumentID, int piEntityTypeCode)
        {
            try
            {
                CDocType loDocType = null;
                IDocument loDocument = GetDocument(piDocumentID);
                loDocType = LinkDocumentToDocumentType(loDocument, piEntityTypeCode);
                if (piEntityTypeCode == (int)EntityTypeCodeEnum.DOCUMENTENTITY)
                {
                    SaveDocument((IDocument)loDocType);
                }
                return loDocType;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Returns the document type produced by the manager's SetDocType, or null after a COM
        /// error.
        /// </summary>
        public CDocType LinkDocumentToDocumentType(IDocument poDocument, int piEntityTypeCode)
        {
            try
            {
                CDocType loDocType = null;
                loDocType = moDocumentMgr.SetDocType(poDocument, piEntityTypeCode);
                return loDocType;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Loads the document by ID and delegates to the IDocument overload. This method has no
        /// catch of its own, and a null from GetDocument is passed through unchanged.
        /// </summary>
        public CEntityProxy SetDocumentRegarding(int piDocumentID, int piEntityTypeCode, int piEntityItemID, string psEntityItemIDName)
        {
            IDocument loDocument = GetDocument(piDocumentID);
            CEntityProxy loEntityProxy = null;
            
            loEntityProxy = SetDocumentRegarding(loDocument, piEntityTypeCode, piEntityItemID, psEntityItemIDName);

            return loEntityProxy;
        }

        /// <summary>
        /// Points the document at a data entity and saves it straight away. The proxy's
        /// EntityIDName must be set before binding so that it is part of the entity being bound.
        /// </summary>
        public CEntityProxy SetDocumentRegarding(IDocument poDocument, int piEntityTypeCode, int piEntityItemID, string psEntityItemIDName)
        {
            try
            {
                CEntityProxy loEntityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);
                loEntityProxy.EntityIDName = psEntityItemIDName;
                poDocument.BindToDataEntity((IEntity)loEntityProxy);
                moDocumentMgr.SaveDocument(poDocument);

                // The return value is re-read from the saved document, so callers get the
                // document's own DataEntity rather than the local proxy built above.
                loEntityProxy = poDocument.DataEntity;
                return loEntityProxy;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }

        public bool CheckoutDocument(int piDocumentID)
        {
            bool lbReturnValue = false;
            IDocument loDocument = GetDocument(piDocumentID);
            lbReturnValue = CheckoutDocument(loDocument);
            return lbReturnValue;
        }

        /// <summary>
        /// A check-out is attempted only when the document exists and its state is DocImageStored.
        /// In every other state, including already checked out, the method returns false without
        /// calling the manager.
        /// </summary>
        public bool CheckoutDocument(IDocument poDocument)
        {
            try
            {
                bool lbReturnValue = false;
                if ((null != poDocument) &&
                    ((DocState)poDocument.DocumentState.Value == DocState.DocImageStored))
                {
                    CEntityProxy loEntity = GetEntityProxy(EntityTypeCodeEnum.DOCUMENTENTITY, poDocument.OID);
                    lbReturnValue = moDocumentMgr.CheckOutDocument((IEntity)loEntity);
                }
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Builds a document proxy and delegates to the IEntity overload. If the proxy is null, it
        /// returns false without doing anything else.
        /// </summary>
        public bool CheckInDocument(int piDocumentID, string psFileName)
        {
            bool lbReturnValue = false;
            CEntityProxy poEntity = GetEntityProxy((Int32)EntityTypeCodeEnum.DOCUMENTENTITY, piDocumentID);
            if (null != poEntity)
            {
                lbReturnValue = CheckInDocument((IEntity)poEntity, psFileName);
            }
            return lbReturnValue;
        }

        /// <summary>
        /// Reloads the document by the proxy's EntityID to read its current state. A document that
        /// is not checked out returns true with no change, and a document that cannot be loaded
        /// returns false.
        /// </summary>
        public bool CheckInDocument(IEntity poDocument, string psFileName)
        {
            try
            {
                bool lbReturnValue = false;
                IDocument loCheckedOutDoc = GetDocument(poDocument.EntityID);
                if (null != loCheckedOutDoc)
                {
                    if ((DocState)loCheckedOutDoc.DocumentState.Value == DocState.DocImageCheckedOut)
                    {
                        CImage loImage = new CImage();
                        loImage.FromDisk(psFileName, "");

                        CFile loFile = moDocumentMgr.RegisterFile(loImage, null);
                        // Blocks the calling thread for 1000 ms on every check-in of a checked-out
                        // document, after registration and before the null check on the file.
                        Thread.Sleep(1000);
                        if (null == loFile)
                        {
                            return lbReturnValue;
                        }

                        // The new image is bound to the proxy passed in, not to the reloaded
                        // document, and carries the newly registered file into the manager's
                        // CheckInDocument.
                        CDocImage loDocImage = new CDocImage();
                        loDocImage.BindToDocument(poDocument);
                        loDocImage.File = loFile;

                        lbReturnValue = moDocumentMgr.CheckInDocument(loDocImage);
                    }
                    else
                    {
                        lbReturnValue = true;
                    }
                }
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Cancels only when the document is checked out. Any other state returns true, and a
        /// document that cannot be loaded returns false.
        /// </summary>
        public bool CancelCheckout(int piDocumentID, string psComment)
        {
            try
            {
                bool lbReturnValue = false;
                IDocument loDocImage = GetDocument(piDocumentID);
                if (null != loDocImage)
                {
                    if ((DocState)loDocImage.DocumentState.Value == DocState.DocImageCheckedOut)
                    {
                        // The loaded document is cast straight to IEntity here, whereas check-out
                        // and check-in build a separate proxy from the ID.
                        lbReturnValue = moDocumentMgr.CancelCheckout((IEntity)loDocImage, psComment);
                    }
                    else
                    {
                        lbReturnValue = true;
                    }
                }
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Creates a directed link that always starts from the document and points to the given
        /// entity. Returns the saved link's ID, or 0 on a COM error.
        /// </summary>
        public int LinkDocumentTo(int piDocumentID, int piEntityTypeCode, int piEntityItemID)
        {
            int liLinkID = 0;
            try
            {
                CEntityProxy loDocumentProxy = GetEntityProxy((Int32)EntityTypeCodeEnum.DOCUMENTENTITY, piDocumentID);
                CEntityProxy loToDataProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);

                CEntityLink loDocDataLink = new CEntityLink();

                loDocDataLink.SetLinkFromEntity((IEntity)loDocumentProxy);
                loDocDataLink.SetLinkToEntity((IEntity)loToDataProxy);

                liLinkID = moDocumentMgr.SaveDocumentLink(loDocDataLink);

                return liLinkID;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return liLinkID;
            }
        }

        /// <summary>
        /// Same as the ID overload, except that both ends come from UI items, so the source need
        /// not be a document.
        /// </summary>
        public int LinkDocumentTo(UIEntityItem poSrcEntityItem, UIEntityItem poDstEntityItem)
        {
            int liLinkID = 0;
            try
            {
                CEntityProxy loSrcEntityProxy = GetEntityProxy(poSrcEntityItem);
                CEntityProxy loDstEntityProxy = GetEntityProxy(poDstEntityItem);

                CEntityLink loEntityLink = new CEntityLink();

                loEntityLink.SetLinkFromEntity((IEntity)loSrcEntityProxy);
                loEntityLink.SetLinkToEntity((IEntity)loDstEntityProxy);

                liLinkID = moDocumentMgr.SaveDocumentLink(loEntityLink);

                return liLinkID;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return liLinkID;
            }
        }

        /// <summary>
        /// Removes a link by its own ID. A null proxy returns false without calling the manager.
        /// </summary>
        public bool DelinkDocumentFrom(int piEntityLinkID)
        {
            bool lbDeLink = false;
            try
            {
                CEntityProxy loLinkProxy = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.ENTITYLINKENTITY), piEntityLinkID);
                if (loLinkProxy == null)
                {
                    return lbDeLink;
                }
                lbDeLink = moDocumentMgr.RemoveDocumentLink((IEntity)loLinkProxy);
                return lbDeLink;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lbDeLink;
            }
        }

        /// <summary>
        /// Encrypts only the document's current version. An encryption ID of 0 or below uses the
        /// default key, while a positive ID such as 7 loads those details instead. The default is
        /// fetched in both cases.
        /// </summary>
        public bool EncryptDocument(int piDocumentID, int piEncryptionID)
        {
            bool lbEnrypt = false;
            CEncryptionManager loKeyMgr = null;
            try
            {
                loKeyMgr = new CEncryptionManager();
                loKeyMgr.DB = this.moDB;

                CEncryption loEncryption = loKeyMgr.DefaultEncryption();
                if (piEncryptionID > 0)
                {
                    loEncryption = loKeyMgr.RetriveEncryptionDetails(piEncryptionID);
                }
                IDocument loDoc = GetDocument(piDocumentID);

                lbEnrypt = moDocumentMgr.EncryptVersion(loDoc.CurrentVersion, (IEntity)loEncryption);

                return lbEnrypt;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lbEnrypt;
            }
            finally
            {
                loKeyMgr = null;
            }
        }

        /// <summary>
        /// Decrypts only the current version of the document. Only COM errors are caught here, and
        /// those return false.
        /// </summary>
        public bool DecryptDocument(int piDocumentID)
        {
            bool lbDecrypt = false;
            CEncryptionManager loKeyMgr = null;

            try
            {
                loKeyMgr = new CEncryptionManager();
                loKeyMgr.DB = this.moDB;
                IDocument loDoc = GetDocument(piDocumentID);

                lbDecrypt = moDocumentMgr.DecryptVersion(loDoc.CurrentVersion);

                return lbDecrypt;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lbDecrypt;
            }
            finally
            {
                loKeyMgr = null;
            }
        }

        /// <summary>
        /// Loads the document by ID and delegates to the overload that takes the document, with no
        /// null check in between.
        /// </summary>
        public bool ExtractDocumentTextAndIndex(int piDocumentID)
        {
            bool lbReturnValue = false;
            IDocument loDocument = GetDocument(piDocumentID);
            lbReturnValue = ExtractDocumentTextAndIndex(loDocument);
            return lbReturnValue;
        }

        /// <summary>
        /// Extracts and indexes text from the current version only, passing moDB to the version's
        /// Index call.
        /// </summary>
        public bool ExtractDocumentTextAndIndex(IDocument poDocument)
        {
            bool lbReturnValue = false;
            try
            {
                lbReturnValue = poDocument.CurrentVersion.Index(this.moDB);
                return lbReturnValue;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lbReturnValue;
            }
        }

        /// <summary>
        /// Takes a version ID, not a document ID. Returns an empty string when no text image exists
        /// or a COM error occurs.
        /// </summary>
        public string GetDocumentText(int piDocVersionID)
        {
            string lsDocText = string.Empty;
            try
            {
                CImage loDocText = moDocumentMgr.RetriveDocumentText(piDocVersionID);
                if (loDocText != null)
                {
                    lsDocText = loDocText.ToText();
                }
                return lsDocText;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lsDocText;
            }
        }

        /// <summary>
        /// Wraps the text as a plain-text image and stores it against the version. piDocVersion is
        /// passed by ref, but because it is a value parameter here, any change the manager makes to
        /// it does not reach the caller.
        /// </summary>
        public bool SetOCRText(int piDocVersion, string psOCRText)
        {
            bool lbOCR = false;
            try
            {
                CImage loOCRTextImage = new CImage();
                loOCRTextImage.FromText(ref psOCRText, ".txt", "text/plain");
                lbOCR = moDocumentMgr.SaveDocumentText(loOCRTextImage, ref piDocVersion);
                return lbOCR;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return lbOCR;
            }
        }

        /// <summary>
        /// Builds the stored file's full path from the current version. For example,
        /// "D:\Store\0001" and "abc.pdf" give "D:\Store\0001\abc.pdf". There is no catch, so a null
        /// document or a COM error surfaces as an exception.
        /// </summary>
        public string GetFileInFileStore(int piDocumentID)
        {
            IDocument loDoc = GetDocument(piDocumentID);
            string lsPath = loDoc.CurrentVersion.File.AbsoluteFilePath + @"\" + loDoc.CurrentVersion.File.FileName;
            return lsPath;
        }


        /// <summary>
        /// Returns the links that start from the document, through the document manager, or null
        /// when the proxy is null or a COM error occurs.
        /// </summary>
        public CEntityLinkList GetFromLinksForDocument(int piDocumentID)
        {
            CEntityLinkList loEntityLinkList = null;
            
            try
            {
                CEntityProxy loDocumentProxy = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), piDocumentID);
                if (loDocumentProxy != null)
                {
                    loEntityLinkList = moDocumentMgr.LinkedFrom((IEntity)loDocumentProxy);
                }
                return loEntityLinkList;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return loEntityLinkList;
            }
        }

        /// <summary>
        /// Returns the links that point to the document, using the same steps as
        /// GetFromLinksForDocument but with LinkedTo.
        /// </summary>
        public CEntityLinkList GetToLinksForDocument(int piDocumentID)
        {
            CEntityLinkList loEntityLinkList = null;
           
            try
            {
                CEntityProxy loDocumentProxy = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.DOCUMENTENTITY), piDocumentID);
                if (loDocumentProxy != null)
                {
                    loEntityLinkList = moDocumentMgr.LinkedTo((IEntity)loDocumentProxy);
                }
                return loEntityLinkList;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return loEntityLinkList;
            }
        }

        /// <summary>
        /// Works for any entity type rather than documents alone, so it queries moDataManager
        /// instead of the document manager.
        /// </summary>
        public CEntityLinkList GetFromLinksForStack(int piEntityTypeCode, int piEntityItemID)
        {
            CEntityLinkList loEntityLinkList = null;
            
            try
            {
                CEntityProxy loEntityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);
                if (loEntityProxy != null)
                {
                    loEntityLinkList = moDataManager.LinkedFrom((IEntity)loEntityProxy);
                }
                return loEntityLinkList;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return loEntityLinkList;
            }
        }

        /// <summary>
        /// The LinkedTo counterpart of GetFromLinksForStack, also answered by moDataManager.
        /// </summary>
        public CEntityLinkList GetToLinksForStack(int piEntityTypeCode, int piEntityItemID)
        {
            CEntityLinkList loEntityLinkList = null;
            
            try
            {
                CEntityProxy loEntityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);
                if (loEntityProxy != null)
                {
                    loEntityLinkList = moDataManager.LinkedTo((IEntity)loEntityProxy);
                }
                return loEntityLinkList;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return loEntityLinkList;
            }
        }

        /// <summary>
        /// Returns only a proxy for the link ID; the link itself is not loaded or checked here.
        /// </summary>
        public CEntityProxy GetLink(int piLinkID)
        {
            try
            {
                CEntityProxy loLinkProxy = null;
                loLinkProxy = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.ENTITYLINKENTITY), piLinkID);
                return loLinkProxy;
            }
            catch (System.Runtime.InteropServices.COMException loComEx)
            {
                HandleSDKError(loComEx, meErrContext);
                return null;
            }
        }
        #endregion
        #endregion

    }
}
