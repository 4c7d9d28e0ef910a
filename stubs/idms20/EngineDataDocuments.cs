// Stand-in engine (idms20): documents and their versions in a data database (tblDocument,
// tblDocVersions), the files they stand on (CImage: a file's bytes; CFile: a file put in a file
// store's folder on disk), check-out and check-in, and the file stores (tblFileStore) whose
// folders hold the files.
namespace idms20
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;

    #region Lists

    /// <summary>A list of entities the program walks by position, by iterator or with foreach.</summary>
    public abstract class EngineList<T> : EngineCollection<T>, IEntityIterator, dmsHelper.IObjectRepository, VBEnumerable20.IVBEnumerable
    {
        private int miPosition;

        public void Init(dmsHelper.IPersistContext poPersistContext, dmsHelper.DependencyTypeEnum peDependencyType, int plReferenceID, bool CacheObject, string psObjectSpaceID) { throw new NotSupportedException(); }

        public void Reset() { miPosition = 0; }
        public void GetNext() { miPosition++; }
        public bool IsDone() { return miPosition >= moItems.Count; }
        public void Skip(int plSkipCount) { miPosition += plSkipCount; }
        public _IEntity CurrentItem() { return IsDone() ? null : (_IEntity)(object)moItems[miPosition]; }

        public int GetNext(ref object NextItem)
        {
            if (IsDone()) return 0;
            NextItem = moItems[miPosition++];
            return 1;
        }

        int VBEnumerable20.IVBEnumerable.Reset() { Reset(); return 0; }
        int VBEnumerable20.IVBEnumerable.Skip(int plSkipItemCount) { Skip(plSkipItemCount); return 0; }
    }

    public partial class CDocumentListClass : EngineList<_IDocument>, CDocumentList
    {
    }

    /// <summary>The versions of a document: by position, or by the version's ID given as text.</summary>
    public partial class CDocImageListClass : EngineList<CDocImage>, CDocImageList
    {
        private int IndexOf(object pvIndexKey)
        {
            string s = pvIndexKey as string;
            if (s == null) return Convert.ToInt32(pvIndexKey);
            for (int i = 0; i < moItems.Count; i++) if (moItems[i].OID.ToString() == s) return i;
            return -1;
        }

        public new bool Exist(object pvIndexKey)
        {
            int i = IndexOf(pvIndexKey);
            return i >= 0 && i < moItems.Count;
        }

        public new CDocImage Item(object pvIndexKey)
        {
            int i = IndexOf(pvIndexKey);
            if (i < 0 || i >= moItems.Count) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The version " + Convert.ToString(pvIndexKey) + " does not exist.");
            return moItems[i];
        }
    }

    public partial class CFileStoresClass : EngineList<CFileStore>, CFileStores
    {
        public string GetPath(int vFileStoreID)
        {
            foreach (CFileStore o in moItems) if (o.OID == vFileStoreID) return o.StorageLocation.Path;
            return string.Empty;
        }

        int _CFileStores.Reset() { Reset(); return 0; }
    }

    #endregion

    #region Files

    /// <summary>A file's bytes, read from disk, a stream or text.</summary>
    public partial class CImageClass : CImage
    {
        private byte[] mabData;
        private string msFileName = string.Empty;

        internal byte[] Data { get { return mabData; } }

        /// <summary>Name of the file the bytes came from (or "." and the extension given).</summary>
        internal string FileName { get { return msFileName; } }

        internal static CImageClass Of(byte[] pabData, string psFileName)
        {
            CImageClass o = new CImageClass();
            o.mabData = pabData;
            o.msFileName = psFileName ?? string.Empty;
            return o;
        }

        public void FromDisk(string psFileName, string psValue2)
        {
            if (String.IsNullOrEmpty(psFileName) || !File.Exists(psFileName))
                throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The file '" + psFileName + "' does not exist.");
            mabData = File.ReadAllBytes(psFileName);
            msFileName = Path.GetFileName(psFileName);
        }

        /// <summary>Reads a MemoryStream (or any Stream); the second value is the file's extension.</summary>
        public void FromStream(object pvMemStream, string psValue2, string psValue3)
        {
            Stream oStream = pvMemStream as Stream;
            if (oStream == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No stream to read.");
            MemoryStream oCopy = new MemoryStream();
            if (oStream.CanSeek) oStream.Position = 0;
            oStream.CopyTo(oCopy);
            mabData = oCopy.ToArray();
            msFileName = psValue2 ?? string.Empty;
        }

        public void FromText(ref string psOCRText, string psValue2, string psValue3)
        {
            mabData = Encoding.UTF8.GetBytes(psOCRText ?? string.Empty);
            msFileName = psValue2 ?? string.Empty;
        }

        public void ToDisk(string psFullPath)
        {
            File.WriteAllBytes(psFullPath, mabData ?? new byte[0]);
        }

        /// <summary>The bytes as a COM stream (IStream), as the callers read it.</summary>
        public object ToStream() { return new EngineStream(mabData ?? new byte[0]); }

        public string ToText() { return Encoding.UTF8.GetString(mabData ?? new byte[0]); }
    }

    /// <summary>A read-only COM stream (IStream) over a file's bytes.</summary>
    internal sealed class EngineStream : System.Runtime.InteropServices.ComTypes.IStream
    {
        private readonly byte[] mabData;
        private long miPosition;

        internal EngineStream(byte[] pabData)
        {
            mabData = pabData;
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int iRead = (int)Math.Max(0, Math.Min(cb, mabData.Length - miPosition));
            Array.Copy(mabData, miPosition, pv, 0, iRead);
            miPosition += iRead;
            if (pcbRead != IntPtr.Zero) System.Runtime.InteropServices.Marshal.WriteInt32(pcbRead, iRead);
        }

        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            long iBase = (dwOrigin == 1) ? miPosition : (dwOrigin == 2) ? mabData.Length : 0;
            // A seek that would end before the start is clamped to position 0 in this stub. The
            // system's IStream streams instead refuse such a seek with an error and leave the
            // position unchanged.
            miPosition = Math.Max(0, iBase + dlibMove);
            if (plibNewPosition != IntPtr.Zero) System.Runtime.InteropServices.Marshal.WriteInt64(plibNewPosition, miPosition);
        }

        public void Stat(out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag)
        {
            pstatstg = new System.Runtime.InteropServices.ComTypes.STATSTG();
            pstatstg.type = 2;
            pstatstg.cbSize = mabData.Length;
        }

        public void Clone(out System.Runtime.InteropServices.ComTypes.IStream ppstm)
        {
            EngineStream o = new EngineStream(mabData);
            o.miPosition = miPosition;
            ppstm = o;
        }

        /// <summary>
        /// Write, SetSize, CopyTo and both region locks throw NotSupportedException in this stub,
        /// so a COM caller receives a failed HRESULT. A system stream opened for reading behaves
        /// differently: it refuses Write with an access-denied error and still lets CopyTo copy its
        /// content into another stream.
        /// </summary>
        public void Write(byte[] pv, int cb, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void SetSize(long libNewSize) { throw new NotSupportedException(); }
        public void CopyTo(System.Runtime.InteropServices.ComTypes.IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void Commit(int grfCommitFlags) { }
        public void Revert() { }
        public void LockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { throw new NotSupportedException(); }
    }

    /// <summary>A file kept in a file store's folder.</summary>
    public partial class CFileClass : CFile, dmsHelper.ISerializable
    {
        private int miFileStoreID;
        private string msAbsoluteFilePath;
        private string msFileName;
        private string msOriginalFileName;
        private long miFileSize;

        public CFileClass()
        {
        }

        internal CFileClass(int piFileStoreID, string psFolder, string psFileName, string psOriginalFileName, long piFileSize)
        {
            miFileStoreID = piFileStoreID;
            msAbsoluteFilePath = psFolder;
            msFileName = psFileName;
            msOriginalFileName = psOriginalFileName;
            miFileSize = piFileSize;
        }

        internal int FileStoreID { get { return miFileStoreID; } }
        internal string OriginalFileName { get { return msOriginalFileName; } }
        internal string FullPath { get { return Path.Combine(msAbsoluteFilePath, msFileName); } }

        /// <summary>The folder of the file.</summary>
        public string AbsoluteFilePath { get { return msAbsoluteFilePath; } }
        public string FileName { get { return msFileName; } }
        public long FileSize { get { return miFileSize; } }

        public string Serialize() { throw new NotSupportedException(); }
        public void Deserialize(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
    }

    #endregion

    #region File stores

    internal static class EngineFileStores
    {
        internal static CFileStoreClass Load(CDBClass poDB, int piFileStoreID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblFileStore WHERE FileStoreID = @p0", piFileStoreID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The file store does not exist.");
            return new CFileStoreClass(t.Rows[0]);
        }

        /// <summary>The default file store; the first one when none is marked; an error when there is none.</summary>
        internal static CFileStoreClass Default(CDBClass poDB)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblFileStore ORDER BY IsDefaultFileStore DESC, FileStoreID LIMIT 1");
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The database has no file store to keep the file in.");
            return new CFileStoreClass(t.Rows[0]);
        }

        /// <summary>
        /// Writes the image's bytes into a new folder of the store, under the file's own name
        /// ("Document" and the extension for bytes that came with an extension only).
        /// </summary>
        internal static CFileClass Put(CFileStoreClass poStore, CImageClass poImage)
        {
            string sFolder = Path.Combine(poStore.Location, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sFolder);
            string sName = poImage.FileName;
            if (sName.Length == 0 || sName.StartsWith(".")) sName = "Document" + sName;
            string sPath = Path.Combine(sFolder, sName);
            poImage.ToDisk(sPath);
            return new CFileClass(poStore.OID, sFolder, sName, poImage.FileName, new FileInfo(sPath).Length);
        }

        /// <summary>Deletes a stored file and its folder.</summary>
        internal static void Delete(string psPath)
        {
            if (File.Exists(psPath)) File.Delete(psPath);
            string sFolder = Path.GetDirectoryName(psPath);
            if (Directory.Exists(sFolder) && Directory.GetFileSystemEntries(sFolder).Length == 0) Directory.Delete(sFolder);
        }
    }

    public partial class CFileStoreManagerClass : CFileStoreManager
    {
        public object DB { get; set; }

        private CDBClass Open
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No database is open.");
                return o;
            }
        }

        public CFileStores BulkRetriveFileStore(dmsHelper.IQuery poQuery)
        {
            CFileStoresClass oList = new CFileStoresClass();
            foreach (DataRow r in EngineDataSchema.Select(Open.Database, "tblFileStore", poQuery, "FileStoreID").Rows) oList.Add(new CFileStoreClass(r));
            return oList;
        }

        public CFileStore RetriveFileStore(int plFileStoreID) { return EngineFileStores.Load(Open, plFileStoreID); }

        /// <summary>Adds or updates the store; a store made default takes the mark from the others.</summary>
        public int SaveFileStore(CFileStore poFilestore)
        {
            CFileStoreClass o = poFilestore as CFileStoreClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a file store of this engine.");
            if (String.IsNullOrEmpty(o.Location)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The file store has no location.");
            if (String.IsNullOrEmpty(o.FileStoreName)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The file store has no name.");
            EngineDatabase oDB = Open.Database;
            Directory.CreateDirectory(o.Location);
            object[] a = new object[] { o.FileStoreName, o.Location, o.IsDefaultFileStore, o.AutoCreateSubDirectories, (int)o.AutoCreateDirectoryTypeMask, o.AutoCreateDirectoryThreshold, DateTime.Now, o.OID };
            if (o.OID == 0)
                o.SetOID(oDB.Insert("INSERT INTO tblFileStore (FileStoreName, FileStorePath, IsDefaultFileStore, AutoCreateSubDirectories, AutoCreateDirectoryTypeMask, AutoCreateDirectoryThreshold, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p6)", a));
            else
                oDB.Exec("UPDATE tblFileStore SET FileStoreName = @p0, FileStorePath = @p1, IsDefaultFileStore = @p2, AutoCreateSubDirectories = @p3, AutoCreateDirectoryTypeMask = @p4, AutoCreateDirectoryThreshold = @p5, ModifiedDate = @p6 WHERE FileStoreID = @p7", a);
            if (o.IsDefaultFileStore) oDB.Exec("UPDATE tblFileStore SET IsDefaultFileStore = 0 WHERE FileStoreID <> @p0", o.OID);
            return o.OID;
        }

        /// <summary>Removes an empty store from the list; a store that still holds document files is kept.</summary>
        public bool DeleteFileStore(_IEntity poFilestore, string psReason)
        {
            EngineDatabase oDB = Open.Database;
            if (Convert.ToInt32(oDB.Scalar("SELECT COUNT(*) FROM tblDocVersions WHERE FileStoreID = @p0", poFilestore.EntityID)) > 0)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The file store holds document files and cannot be deleted.");
            return oDB.Exec("DELETE FROM tblFileStore WHERE FileStoreID = @p0", poFilestore.EntityID) > 0;
        }

        public CDirectory RetriveDirectory(int plStorageLocationID) { return EngineFileStores.Load(Open, plStorageLocationID).StorageLocation; }

        public CFiles BulkRetriveFiles(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public CDirectories BulkRetriveDirectories(dmsHelper.IQuery poQuery) { throw new NotSupportedException(); }
        public CFile MoveFile(CFile poFile, _IEntity poFilestore) { throw new NotSupportedException(); }
    }

    public partial class CFileStoreClass : dmsHelper.IPersist, CFileStore, IEntity
    {
        private int miOID;

        public CFileStoreClass()
        {
        }

        internal CFileStoreClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "FileStoreID");
            FileStoreName = EngineDatabase.Str(r, "FileStoreName");
            Location = EngineDatabase.Str(r, "FileStorePath");
            IsDefaultFileStore = EngineDatabase.Bool(r, "IsDefaultFileStore");
            AutoCreateSubDirectories = EngineDatabase.Bool(r, "AutoCreateSubDirectories");
            AutoCreateDirectoryTypeMask = (AutoCreateDirectoryTypeMaskEnum)EngineDatabase.Int(r, "AutoCreateDirectoryTypeMask");
            AutoCreateDirectoryThreshold = EngineDatabase.Int(r, "AutoCreateDirectoryThreshold");
        }

        internal void SetOID(int piOID) { miOID = piOID; }

        /// <summary>The store's folder.</summary>
        internal string Location { get; set; }

        public int AutoCreateDirectoryThreshold { get; set; }
        public AutoCreateDirectoryTypeMaskEnum AutoCreateDirectoryTypeMask { get; set; }
        public bool AutoCreateSubDirectories { get; set; }
        public string FileStoreName { get; set; }
        public bool IsDefaultFileStore { get; set; }
        public bool IsReadonly { get { return false; } }
        public int OID { get { return miOID; } }
        public CDirectory StorageLocation { get { return new CDirectoryClass(miOID, Location); } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return FileStoreName; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.FILESTOREENTITY; } }
        public string EntityTypeName { get { return "File Store"; } }

        /// <summary>A store is usable when its folder is there.</summary>
        public bool Mount() { return Directory.Exists(Location); }
        public bool Unmount() { return true; }

        public bool FileExists(CFile poFile) { return poFile != null && File.Exists(Path.Combine(poFile.AbsoluteFilePath, poFile.FileName)); }

        public CFile PutFile(CImage poUnmanagedFile, string psDstDirectory) { return EngineFileStores.Put(this, (CImageClass)poUnmanagedFile); }

        public CImage GetFile(CFile poFile) { return CImageClass.Of(File.ReadAllBytes(Path.Combine(poFile.AbsoluteFilePath, poFile.FileName)), poFile.FileName); }

        public bool DeleteFile(CFile poFile)
        {
            string sPath = Path.Combine(poFile.AbsoluteFilePath, poFile.FileName);
            if (!File.Exists(sPath)) return false;
            EngineFileStores.Delete(sPath);
            return true;
        }

        /// <summary>
        /// Makes a folder of the store on disk: under the parent directory, or, with no parent,
        /// the store's own folder (the location of a new store).
        /// </summary>
        public CDirectory CreateDirectory(CDirectory poParentDirectory, string psDirectoryName)
        {
            if (String.IsNullOrEmpty(psDirectoryName)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The directory has no name.");
            string sPath = (poParentDirectory == null) ? psDirectoryName : System.IO.Path.Combine(poParentDirectory.Path, psDirectoryName);
            Directory.CreateDirectory(sPath);
            if (poParentDirectory == null) Location = sPath;
            return new CDirectoryClass(miOID, sPath);
        }
        public bool RenameDirectory(string psOldName, string psNewName) { throw new NotSupportedException(); }
        public bool RenameFile(string psOldName, string psNewName) { throw new NotSupportedException(); }
        public bool DeleteDirectory(CDirectory poDirectory) { throw new NotSupportedException(); }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    /// <summary>A folder on disk of a file store.</summary>
    public partial class CDirectoryClass : dmsHelper.IPersist, CDirectory, IEntity
    {
        private int miOID;
        private string msPath;

        public CDirectoryClass()
        {
        }

        internal CDirectoryClass(int piOID, string psPath)
        {
            miOID = piOID;
            msPath = psPath;
        }

        public string Path { get { return msPath; } }
        public int GetFileCount() { return Directory.Exists(msPath) ? Directory.GetFiles(msPath).Length : 0; }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msPath; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.FILESTOREENTITY; } }
        public string EntityTypeName { get { return "Directory"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    #endregion

    #region Documents and versions

    internal static class EngineDocuments
    {
        internal static CDocumentClass Load(CDBClass poDB, int piDocumentID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblDocument WHERE DocumentID = @p0", piDocumentID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The document does not exist.");
            EngineSecurity.Demand(poDB, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, piDocumentID, EngineSecurity.SEE);
            return CDocTypeClass.Of(poDB, t.Rows[0]);
        }

        internal static CDocImageClass LoadVersion(CDBClass poDB, int piDocVersionID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblDocVersions WHERE DocVersionID = @p0", piDocVersionID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The document version does not exist.");
            return new CDocImageClass(poDB, t.Rows[0]);
        }

        /// <summary>Writes a version row for the document (its file already in a store) and makes it current.</summary>
        internal static int AddVersion(CDBClass poDB, int piDocumentID, CFileClass poFile, string psComment, string psSource, int piMajor, int piMinor)
        {
            EngineDatabase oDB = poDB.Database;
            DateTime dNow = DateTime.Now;
            int iVersionID = oDB.Insert("INSERT INTO tblDocVersions (DocumentID, FileMajorVersion, FileMinorVersion, FileStoreID, FilePath, FileName, OriginalFileName, FileSize, VersionComment, Source, VersionCreatorID, CreatedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                piDocumentID, piMajor, piMinor, poFile.FileStoreID, poFile.AbsoluteFilePath, poFile.FileName, poFile.OriginalFileName, poFile.FileSize, psComment, psSource, poDB.UserID, dNow);
            oDB.Exec("UPDATE tblDocument SET CurrentVersionID = @p0, MajorVersion = @p1, MinorVersion = @p2, FileName = @p3, VersionComment = @p4, ModifiedByUserID = @p5, ModifiedDate = @p6 WHERE DocumentID = @p7",
                iVersionID, piMajor, piMinor, poFile.FileName, psComment, poDB.UserID, dNow, piDocumentID);
            return iVersionID;
        }

        /// <summary>Adds a version one major number above the document's highest.</summary>
        internal static bool AddNextVersion(CDBClass poDB, CDocImageClass poVersion)
        {
            if (poVersion.DocumentID == 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The version is not bound to a document.");
            CFileClass oFile = poVersion.File as CFileClass;
            if (oFile == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The version has no file.");
            Load(poDB, poVersion.DocumentID);
            int iMajor = Convert.ToInt32(poDB.Database.Scalar("SELECT COALESCE(MAX(FileMajorVersion), 0) FROM tblDocVersions WHERE DocumentID = @p0", poVersion.DocumentID)) + 1;
            poVersion.SetOID(AddVersion(poDB, poVersion.DocumentID, oFile, poVersion.Comment, poVersion.Source, iMajor, 0));
            return true;
        }

        /// <summary>Extensions of the files whose bytes are their text.</summary>
        private static readonly string[] TEXT_EXTENSIONS = new string[] { ".txt", ".text", ".csv", ".xml", ".htm", ".html", ".log", ".ini" };

        internal static bool IsTextFile(string psFileName)
        {
            return Array.IndexOf(TEXT_EXTENSIONS, Path.GetExtension(psFileName ?? string.Empty).ToLowerInvariant()) >= 0;
        }

        internal static bool SaveText(CDBClass poDB, int piDocVersionID, string psText)
        {
            return poDB.Database.Exec("INSERT OR REPLACE INTO tblEntityIndex (DocVersionID, IndexText) VALUES (@p0, @p1)", piDocVersionID, psText) > 0;
        }

        internal static CUser User(CDBClass poDB, int piUserID)
        {
            try
            {
                return (piUserID == 0) ? null : EngineUsers.Load(poDB.MasterDatabase, piUserID);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                return null;
            }
        }

        internal static CEnumValue State(int piState)
        {
            return new CEnumValueClass(piState, (piState == (int)DocState.DocImageCheckedOut) ? "Checked Out" : "Stored");
        }
    }

    public partial class CDocumentManagerClass : CDocumentManager
    {
        public event __CDocumentManager_CompletedEventHandler Completed;

        public CDB DB { get; set; }

        private CDBClass Open
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No database is open.");
                return o;
            }
        }

        /// <summary>Puts the image's bytes into the file store (the default one when none is given).</summary>
        public CFile RegisterFile(CImage poImage, _IEntity poFilestore)
        {
            CImageClass oImage = poImage as CImageClass;
            if (oImage == null || oImage.Data == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No file to register.");
            CFileStoreClass oStore = (poFilestore == null) ? EngineFileStores.Default(Open) : EngineFileStores.Load(Open, poFilestore.EntityID);
            return EngineFileStores.Put(oStore, oImage);
        }

        /// <summary>Adds a new document with its first version (the bound file), or saves a read one.</summary>
        public int SaveDocument(_IDocument poDocument)
        {
            CDocumentClass o = poDocument as CDocumentClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a document of this engine.");
            CDBClass oDB = Open;
            CDocTypeClass.Validate(oDB, o);
            DateTime dNow = DateTime.Now;
            CEntityProxy oData = o.DataEntity;
            object[] a = new object[] { o.DocumentTitle, (oData == null) ? (object)null : oData.EntityTypeCode, (oData == null) ? (object)null : oData.EntityID, (oData == null) ? null : oData.EntityIDName, oDB.UserID, dNow, o.OID };
            if (o.OID != 0)
            {
                oDB.Database.Exec("UPDATE tblDocument SET DocumentTitle = @p0, DataEntityTypeCode = @p1, DataEntityID = @p2, DataEntityIDName = @p3, ModifiedByUserID = @p4, ModifiedDate = @p5 WHERE DocumentID = @p6", a);
                CDocTypeClass.Saved(oDB, o, o.OID);
                EngineAudit.Write(oDB, AuditEventEnum.document_modify, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, o.OID, o.DocumentTitle);
                return o.OID;
            }

            CFileClass oFile = o.BoundFile;
            if (oFile == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The new document has no file.");
            int iID = oDB.Database.Insert("INSERT INTO tblDocument (DocumentTitle, DataEntityTypeCode, DataEntityID, DataEntityIDName, OwnerID, CreatorID, ModifiedByUserID, CreatedDate, ModifiedDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p4, @p4, @p5, @p5)", a);
            EngineDocuments.AddVersion(oDB, iID, oFile, o.CurrentVersion.Comment, o.CurrentVersion.Source, 1, 0);
            CDocTypeClass.Saved(oDB, o, iID);
            o.Reload(EngineDocuments.Load(oDB, iID));
            EngineAudit.Write(oDB, AuditEventEnum.document_add, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, iID, o.DocumentTitle);
            return iID;
        }

        public CDocument RetriveDocument(int plDocumentID) { return EngineDocuments.Load(Open, plDocumentID); }

        /// <summary>The documents that match the query and its joins (to folders, tags), sorted as it says (by ID otherwise).</summary>
        public CDocumentList BulkRetriveDocument(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = Open;
            CDocumentListClass oList = new CDocumentListClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB.Database, "tblDocument", poQuery, "DocumentID", oDB.Schema).Rows)
                if (EngineSecurity.HasPermission(oDB, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, EngineDatabase.Int(r, "DocumentID"), EngineSecurity.SEE)) oList.Add(CDocTypeClass.Of(oDB, r));
            return oList;
        }

        /// <summary>Deletes the document with its versions (and their files), folder and tag links.</summary>
        public bool DeleteDocument(_IEntity poDocument, string psReason)
        {
            CDBClass oDB = Open;
            CDocumentClass oDocument = EngineDocuments.Load(oDB, poDocument.EntityID);
            EngineSecurity.Demand(oDB, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, oDocument.OID, PermissionEnum.pDelete);
            if (oDocument.DocumentState.Value == (int)DocState.DocImageCheckedOut)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The document is checked out and cannot be deleted.");
            List<string> oFiles = new List<string>();
            foreach (DataRow r in oDB.Database.Query("SELECT FilePath, FileName FROM tblDocVersions WHERE DocumentID = @p0", oDocument.OID).Rows)
                oFiles.Add(Path.Combine(EngineDatabase.Str(r, "FilePath"), EngineDatabase.Str(r, "FileName")));

            oDB.Database.Exec("DELETE FROM tblEntityIndex WHERE DocVersionID IN (SELECT DocVersionID FROM tblDocVersions WHERE DocumentID = @p0)", oDocument.OID);
            oDB.Database.Exec("DELETE FROM tblDocVersions WHERE DocumentID = @p0", oDocument.OID);
            oDB.Database.Exec("DELETE FROM tblFolderDocLink WHERE DocumentID = @p0", oDocument.OID);
            oDB.Database.Exec("DELETE FROM tblEntityTagLink WHERE BaseEntityTypeCode = @p0 AND EntityObjectID = @p1", (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, oDocument.OID);
            CDocTypeClass.Deleting(oDB, oDocument.OID);
            bool bDeleted = oDB.Database.Exec("DELETE FROM tblDocument WHERE DocumentID = @p0", oDocument.OID) > 0;
            foreach (string s in oFiles) EngineFileStores.Delete(s);
            if (bDeleted) EngineAudit.Write(oDB, AuditEventEnum.document_delete, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, oDocument.OID, oDocument.DocumentTitle);
            return bDeleted;
        }

        /// <summary>Marks a stored document checked out by the session's user.</summary>
        public bool CheckOutDocument(_IEntity poDocument)
        {
            CDBClass oDB = Open;
            bool bDone = oDB.Database.Exec("UPDATE tblDocument SET DocState = @p0, CheckedOutBy = @p1, CheckedOutDate = @p2 WHERE DocumentID = @p3 AND DocState = @p4",
                (int)DocState.DocImageCheckedOut, oDB.UserID, DateTime.Now, poDocument.EntityID, (int)DocState.DocImageStored) > 0;
            if (bDone) EngineAudit.Write(oDB, AuditEventEnum.document_checkout, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, poDocument.EntityID, null);
            return bDone;
        }

        /// <summary>Stores the version's file as the next version of the checked-out document and releases it.</summary>
        public bool CheckInDocument(CDocImage poDocVersion)
        {
            CDBClass oDB = Open;
            CDocImageClass oVersion = poDocVersion as CDocImageClass;
            if (oVersion == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a version of this engine.");
            CDocumentClass oDocument = EngineDocuments.Load(oDB, oVersion.DocumentID);
            if (oDocument.DocumentState.Value != (int)DocState.DocImageCheckedOut)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The document is not checked out.");
            EngineDocuments.AddNextVersion(oDB, oVersion);
            EngineEncryption.CheckedIn(oDB, oVersion.OID);
            return Release(oDocument.OID, AuditEventEnum.document_checkin, null);
        }

        public bool CancelCheckout(_IEntity poDocument, string psReason) { return Release(poDocument.EntityID, AuditEventEnum.document_canclecheckout, psReason); }

        /// <summary>Releases a checked-out document, audited under the event (check-in or cancel) with its note.</summary>
        private bool Release(int piDocumentID, AuditEventEnum peEvent, string psComment)
        {
            CDBClass oDB = Open;
            bool bDone = oDB.Database.Exec("UPDATE tblDocument SET DocState = @p0, CheckedOutBy = NULL, CheckedOutDate = NULL WHERE DocumentID = @p1 AND DocState = @p2",
                (int)DocState.DocImageStored, piDocumentID, (int)DocState.DocImageCheckedOut) > 0;
            if (bDone) EngineAudit.Write(oDB, peEvent, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, piDocumentID, psComment);
            return bDone;
        }

        public bool AddVersion(CDocImage poDocVersion)
        {
            CDocImageClass oVersion = poDocVersion as CDocImageClass;
            if (oVersion == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a version of this engine.");
            CDBClass oDB = Open;
            bool bDone = EngineDocuments.AddNextVersion(oDB, oVersion);
            if (bDone) EngineAudit.Write(oDB, AuditEventEnum.document_addversion, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, oVersion.DocumentID, null);
            return bDone;
        }

        /// <summary>Deletes a version and its file; the document's only version stays, and the highest left becomes current.</summary>
        public bool DeleteVersion(_IEntity poDocImage, string psReason)
        {
            CDBClass oDB = Open;
            CDocImageClass oVersion = EngineDocuments.LoadVersion(oDB, poDocImage.EntityID);
            if (Convert.ToInt32(oDB.Database.Scalar("SELECT COUNT(*) FROM tblDocVersions WHERE DocumentID = @p0", oVersion.DocumentID)) < 2)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The only version of a document cannot be deleted.");
            oDB.Database.Exec("DELETE FROM tblDocVersions WHERE DocVersionID = @p0", oVersion.OID);
            oDB.Database.Exec("DELETE FROM tblEntityIndex WHERE DocVersionID = @p0", oVersion.OID);
            DataRow r = oDB.Database.Query("SELECT * FROM tblDocVersions WHERE DocumentID = @p0 ORDER BY FileMajorVersion DESC, FileMinorVersion DESC, DocVersionID DESC LIMIT 1", oVersion.DocumentID).Rows[0];
            oDB.Database.Exec("UPDATE tblDocument SET CurrentVersionID = @p0, MajorVersion = @p1, MinorVersion = @p2, FileName = @p3, VersionComment = @p4 WHERE DocumentID = @p5",
                EngineDatabase.Int(r, "DocVersionID"), EngineDatabase.Int(r, "FileMajorVersion"), EngineDatabase.Int(r, "FileMinorVersion"), EngineDatabase.Str(r, "FileName"), EngineDatabase.Str(r, "VersionComment"), oVersion.DocumentID);
            EngineFileStores.Delete(((CFileClass)oVersion.File).FullPath);
            EngineAudit.Write(oDB, AuditEventEnum.document_deleteversion, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, oVersion.DocumentID, psReason);
            return true;
        }

        public CDocImage RetriveDocVersion(int plDocVersionID) { return EngineDocuments.LoadVersion(Open, plDocVersionID); }

        /// <summary>The versions that match the query (by ID otherwise).</summary>
        public CDocImageList BulkRetriveDocVersions(dmsHelper.IQuery poQuery)
        {
            CDBClass oDB = Open;
            CDocImageListClass oList = new CDocImageListClass();
            foreach (DataRow r in EngineDataSchema.Select(oDB.Database, "tblDocVersions", poQuery, "DocVersionID").Rows) oList.Add(new CDocImageClass(oDB, r));
            return oList;
        }

        /// <summary>Keeps the text (OCR text, say) of a version for its full text index.</summary>
        public bool SaveDocumentText(CImage poImage, ref int plDocVerID)
        {
            CDBClass oDB = Open;
            EngineDocuments.LoadVersion(oDB, plDocVerID);
            return EngineDocuments.SaveText(oDB, plDocVerID, poImage.ToText());
        }

        /// <summary>The text kept for a version; null when it has none.</summary>
        public CImage RetriveDocumentText(int poDocVerID)
        {
            object o = Open.Database.Scalar("SELECT IndexText FROM tblEntityIndex WHERE DocVersionID = @p0", poDocVerID);
            return (o == null) ? null : CImageClass.Of(Encoding.UTF8.GetBytes(Convert.ToString(o)), ".txt");
        }

        public bool ReleaseDocumentOnHold(_IEntity poDocument, string psReason) { throw new NotSupportedException(); }
        public bool DocumentOnHold(_IEntity poDocument, string psReason) { throw new NotSupportedException(); }
        public bool ArchiveDocument(_IEntity poDocument, string psReason) { throw new NotSupportedException(); }
        public bool RestoreDocument(_IEntity poDocument, string psReason) { throw new NotSupportedException(); }
        public bool LockDocument(_IEntity poDocument, string psReason) { throw new NotSupportedException(); }
        public bool UnlockDocument(_IEntity poDocument, string psReason) { throw new NotSupportedException(); }
        public CImage DistributeVersion(CDocImage poDocVersion, string psModeOfDistribution, string psReason) { throw new NotSupportedException(); }
        public bool MoveVersion(CDocImage poDocVersion, _IEntity poFilestore) { throw new NotSupportedException(); }
        public bool ReplaceVersion(CDocImage poDocVersion, string psReason) { throw new NotSupportedException(); }
    }

    public partial class CDocumentClass : CDocument, IDocument, IEntity, dmsHelper.IPersist
    {
        private CDBClass moDB;
        private int miOID;
        private string msDocumentTitle;
        private int miState = (int)DocState.DocImageStored;
        private int miCurrentVersionID;
        private int miMajorVersion;
        private int miMinorVersion;
        private int miListOrder;
        private bool mbIsInWorkflow;
        private int miOwnerID;
        private int miCreatorID;
        private int miModifiedByID;
        private int miSecurityLabelID;
        private DateTime mdCreatedDate;
        private DateTime mdModifiedDate;
        private CEntityProxy moDataEntity;
        private CDocImageClass moCurrentVersion = new CDocImageClass();
        private CFileClass moBoundFile;

        public CDocumentClass()
        {
        }

        internal CDocumentClass(CDBClass poDB, DataRow r)
        {
            moDB = poDB;
            Read(r);
        }

        private void Read(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "DocumentID");
            msDocumentTitle = EngineDatabase.Str(r, "DocumentTitle");
            miState = EngineDatabase.Int(r, "DocState");
            miCurrentVersionID = EngineDatabase.Int(r, "CurrentVersionID");
            miMajorVersion = EngineDatabase.Int(r, "MajorVersion");
            miMinorVersion = EngineDatabase.Int(r, "MinorVersion");
            miListOrder = EngineDatabase.Int(r, "ListOrder");
            mbIsInWorkflow = EngineDatabase.Bool(r, "IsInWorkflow");
            miOwnerID = EngineDatabase.Int(r, "OwnerID");
            miCreatorID = EngineDatabase.Int(r, "CreatorID");
            miModifiedByID = EngineDatabase.Int(r, "ModifiedByUserID");
            miSecurityLabelID = EngineDatabase.Int(r, "SecurityLabelID");
            mdCreatedDate = EngineDatabase.Date(r, "CreatedDate");
            mdModifiedDate = EngineDatabase.Date(r, "ModifiedDate");
            moDataEntity = null;
            if (EngineDatabase.Int(r, "DataEntityTypeCode") != 0)
            {
                CEntityProxyClass o = new CEntityProxyClass();
                o.EntityTypeCode = EngineDatabase.Int(r, "DataEntityTypeCode");
                o.EntityID = EngineDatabase.Int(r, "DataEntityID");
                o.EntityIDName = EngineDatabase.Str(r, "DataEntityIDName");
                moDataEntity = o;
            }
            moCurrentVersion = null;
        }

        /// <summary>Takes the saved state of a new document.</summary>
        internal void Reload(CDocumentClass poSaved)
        {
            moDB = poSaved.moDB;
            Read(poSaved.Database.Query("SELECT * FROM tblDocument WHERE DocumentID = @p0", poSaved.OID).Rows[0]);
            moBoundFile = null;
        }

        /// <summary>Makes the document a new one again: no ID, file, title or version.</summary>
        internal void MakeNew()
        {
            miOID = 0;
            msDocumentTitle = null;
            miState = (int)DocState.DocImageStored;
            miCurrentVersionID = miMajorVersion = miMinorVersion = miListOrder = 0;
            mbIsInWorkflow = false;
            miOwnerID = miCreatorID = miModifiedByID = miSecurityLabelID = 0;
            mdCreatedDate = mdModifiedDate = DateTime.MinValue;
            moDataEntity = null;
            moCurrentVersion = new CDocImageClass();
            moBoundFile = null;
        }

        private EngineDatabase Database { get { return moDB.Database; } }

        internal CFileClass BoundFile { get { return moBoundFile; } }

        /// <summary>Makes the file the new document's first version; the title is the file's name.</summary>
        public void BindToFile(CFile poFile)
        {
            CFileClass oFile = poFile as CFileClass;
            if (oFile == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not a file of this engine.");
            moBoundFile = oFile;
            if (String.IsNullOrEmpty(msDocumentTitle)) msDocumentTitle = oFile.OriginalFileName;
            moCurrentVersion.File = oFile;
        }

        public void BindToDataEntity(_IEntity poDataEntity)
        {
            if (poDataEntity == null) { moDataEntity = null; return; }
            CEntityProxyClass o = new CEntityProxyClass();
            o.EntityTypeCode = poDataEntity.EntityTypeCode;
            o.EntityID = poDataEntity.EntityID;
            o.EntityIDName = poDataEntity.EntityIDName;
            moDataEntity = o;
        }

        public int OID { get { return miOID; } }
        public string DocumentTitle { get { return msDocumentTitle; } }
        public CEnumValue DocumentTypeCode { get { return new CEnumValueClass((int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, "Document"); } }
        public CEnumValue DocumentState { get { return EngineDocuments.State(miState); } }

        public CDocImage CurrentVersion
        {
            get
            {
                if (moCurrentVersion == null) moCurrentVersion = EngineDocuments.LoadVersion(moDB, miCurrentVersionID);
                return moCurrentVersion;
            }
        }

        /// <summary>The document's versions, oldest first.</summary>
        public _CDocImageList Versions
        {
            get
            {
                CDocImageListClass oList = new CDocImageListClass();
                if (miOID == 0) return oList;
                foreach (DataRow r in Database.Query("SELECT * FROM tblDocVersions WHERE DocumentID = @p0 ORDER BY DocVersionID", miOID).Rows) oList.Add(new CDocImageClass(moDB, r));
                return oList;
            }
        }

        public int MajorVersion { get { return miMajorVersion; } }
        public int MinorVersion { get { return miMinorVersion; } }
        public CUser Owner { get { return EngineDocuments.User(moDB, miOwnerID); } }
        public CUser Creator { get { return EngineDocuments.User(moDB, miCreatorID); } }
        public CUser ModifiedBy { get { return EngineDocuments.User(moDB, miModifiedByID); } }
        public DateTime CreatedDate { get { return mdCreatedDate; } }
        public DateTime ModifiedDate { get { return mdModifiedDate; } }
        /// <summary>The label Set Security Label put on the document, none if it has none.</summary>
        public CSecurityLabel SecurityLabel { get { return (miSecurityLabelID == 0) ? null : EngineSecurityLabels.Load(moDB.MasterDatabase, miSecurityLabelID); } }

        /// <summary>The tags linked to the document, by name.</summary>
        public CTags Tags
        {
            get
            {
                CTagsClass oTags = new CTagsClass();
                if (miOID == 0) return oTags;
                foreach (DataRow r in Database.Query("SELECT t.* FROM tblTag t JOIN tblEntityTagLink l ON l.TagID = t.TagID WHERE l.BaseEntityTypeCode = @p0 AND l.EntityObjectID = @p1 ORDER BY t.TagName", (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, miOID).Rows)
                    oTags.Add(new CTagClass(r));
                return oTags;
            }
        }

        public CEntityProxy DataEntity { get { return moDataEntity; } }
        public int Position { get { return miListOrder; } }
        public bool IsInWorkflow { get { return mbIsInWorkflow; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msDocumentTitle; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY; } }
        public string EntityTypeName { get { return "Document"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CDocImageClass : dmsHelper.IPersist, IEntity, CDocImage
    {
        private CDBClass moDB;
        private int miOID;
        private int miDocumentID;
        private int miMajorVersion;
        private int miMinorVersion;
        private int miCreatorID;
        private int miEncryptionID;
        private DateTime mdCreatedOn;

        public CDocImageClass()
        {
        }

        internal CDocImageClass(CDBClass poDB, DataRow r)
        {
            moDB = poDB;
            miOID = EngineDatabase.Int(r, "DocVersionID");
            miDocumentID = EngineDatabase.Int(r, "DocumentID");
            miMajorVersion = EngineDatabase.Int(r, "FileMajorVersion");
            miMinorVersion = EngineDatabase.Int(r, "FileMinorVersion");
            miCreatorID = EngineDatabase.Int(r, "VersionCreatorID");
            miEncryptionID = EngineDatabase.Int(r, "EncryptionID");
            mdCreatedOn = EngineDatabase.Date(r, "CreatedDate");
            Comment = EngineDatabase.Str(r, "VersionComment");
            Source = EngineDatabase.Str(r, "Source");
            File = new CFileClass(EngineDatabase.Int(r, "FileStoreID"), EngineDatabase.Str(r, "FilePath"), EngineDatabase.Str(r, "FileName"), EngineDatabase.Str(r, "OriginalFileName"), Convert.ToInt64(r["FileSize"] == DBNull.Value ? 0 : r["FileSize"]));
        }

        internal int DocumentID { get { return miDocumentID; } }
        internal void SetOID(int piOID) { miOID = piOID; }

        public string Comment { get; set; }
        public DateTime CreatedOn { get { return mdCreatedOn; } }
        public _ISecurityPrincipal Creator { get { return (moDB == null) ? null : EngineDocuments.User(moDB, miCreatorID) as _ISecurityPrincipal; } }
        public CFile File { get; set; }
        public int MajorVersion { get { return miMajorVersion; } }
        public int MinorVersion { get { return miMinorVersion; } }
        public int OID { get { return miOID; } }
        public string Source { get; set; }

        public void BindToDocument(_IEntity poDoc) { miDocumentID = poDoc.EntityID; }

        /// <summary>A copy of the version's content (decrypted when the version is encrypted), for a user who may view the document.</summary>
        public CImage Copy(bool pbCopyToDistribute, string psModeOfDistribution, string psReason)
        {
            CFileClass oFile = File as CFileClass;
            if (oFile == null || !System.IO.File.Exists(oFile.FullPath)) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The version's file does not exist.");
            if (moDB != null) EngineSecurity.Demand(moDB, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, miDocumentID, PermissionEnum.pView);
            byte[] abData = System.IO.File.ReadAllBytes(oFile.FullPath);
            if (miEncryptionID != 0) abData = EngineEncryption.Crypt(abData, EngineEncryption.Load(moDB.Database, miEncryptionID), false);
            return CImageClass.Of(abData, oFile.OriginalFileName);
        }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return miMajorVersion + "." + miMinorVersion; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.dmDocVersionEntityTypeCode; } }
        public string EntityTypeName { get { return "Document Version"; } }

        public bool RemoveAnnotation(CAnnotation poAnnotation) { throw new NotSupportedException(); }
        public int SaveAnnotation(CAnnotation poAnnotation) { throw new NotSupportedException(); }
        public bool Decrypt(CDB poDB) { throw new NotSupportedException(); }
        /// <summary>
        /// Extracts the version's text into the full text index. The stand-in reads the text of
        /// text files, and of PDF files through PdfPig; other files have no text extractor and are
        /// left out (false).
        /// </summary>
        public bool Index(CDB poDB)
        {
            CDBClass oDB = EngineFolders.Open(poDB);
            CFileClass oFile = File as CFileClass;
            // A page's text in reading order, its lines apart; a file that is no PDF is refused.
            if (oFile != null && Path.GetExtension(oFile.FileName).ToLowerInvariant() == ".pdf")
                try
                {
                    using (UglyToad.PdfPig.PdfDocument oPdf = UglyToad.PdfPig.PdfDocument.Open(oFile.FullPath))
                        return EngineDocuments.SaveText(oDB, miOID, String.Join(Environment.NewLine, oPdf.GetPages().Select(p => UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor.ContentOrderTextExtractor.GetText(p))));
                }
                catch (UglyToad.PdfPig.Core.PdfDocumentFormatException) { throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The file is not a PDF file."); }
            if (oFile == null || !EngineDocuments.IsTextFile(oFile.FileName)) return false;
            return EngineDocuments.SaveText(oDB, miOID, System.IO.File.ReadAllText(oFile.FullPath));
        }
        public bool Encrypt(CDB poDB, CEncryption poEncryptionCertificate) { throw new NotSupportedException(); }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    #endregion
}
