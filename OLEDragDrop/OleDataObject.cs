/*
 * Wraps a Windows Forms drag-and-drop data object so that shell file group descriptors, virtual
 * file contents, dropped file lists, RTF and HTML can be read through the COM IDataObject
 * interface of the same object. The constructor calls OleInitialize, and a DllNotFoundException
 * there switches every string-format read and presence check to the managed object. With OLE, each
 * reader builds a FORMATETC, checks it with QueryGetData or calls GetData, then locks the returned
 * HGLOBAL (or reads the IStream or IStorage) and copies or parses the bytes. FileContents is read
 * in two steps: the descriptor names give the item count, then each item is fetched by its index.
 * Numeric clipboard IDs mostly map to managed DataFormats names, and format listing and SetData go
 * straight to the managed object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;


namespace RENRATO.DMS.OLEDragDrop
{
    public partial class OleDataObject
    {
        /// <summary>
        /// COM view of the wrapped object, used for every FORMATETC-based read; it stays null if
        /// the cast in the constructor throws.
        /// </summary>
        private IDataObject oleDObject;
        /// <summary>
        /// Source for the numeric formats, format lists and SetData, and for every string format
        /// when mbOle is false.
        /// </summary>
        private System.Windows.Forms.IDataObject netDataObject;
        /// <summary>
        /// False where there is no OLE (Mono): the managed data object then answers every format.
        /// </summary>
        private bool mbOle = true;

        public OleDataObject(System.Windows.Forms.IDataObject DataObject):base()
        {
            try
            {
                // The reserved argument must be null; the HRESULT is ignored, so this call serves
                // only to detect whether the OLE library can be loaded at all.
                NativeMethods.OleInitialize(IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
                mbOle = false;
            }
            netDataObject = DataObject;
            try
            {
                // The managed data object handed over during a drag also implements the COM
                // interface, so both views address the same data; an exception is only written to
                // the console.
                oleDObject = (IDataObject)DataObject;

            }
            catch (Exception er)
            {
                Console.WriteLine(er);
            }

        }

        /// <summary>
        /// Decodes the whole CF_HTML buffer as UTF-8 only to find the StartHTML and EndHTML header
        /// values at line starts, then slices the original byte array, because those values are
        /// byte offsets; for example StartHTML:105 and EndHTML:420 keep the 315 bytes from offset
        /// 105. If either header is missing, Groups[1].Value is empty and int.Parse throws
        /// FormatException. HtmlContent must not be null.
        /// </summary>
        private System.IO.MemoryStream getHtmlFragment(System.IO.MemoryStream HtmlContent)
        {
            byte[] content = HtmlContent.ToArray();
            string html = System.Text.Encoding.UTF8.GetString(content);

            int begin = int.Parse(System.Text.RegularExpressions.Regex.Match(html, "^StartHTML:(\\d+)", System.Text.RegularExpressions.RegexOptions.Multiline).Groups[1].Value);
            int end = int.Parse(System.Text.RegularExpressions.Regex.Match(html, "^EndHTML:(\\d+)", System.Text.RegularExpressions.RegexOptions.Multiline).Groups[1].Value);

            // Throws ArgumentOutOfRangeException if the offsets run past the buffer or EndHTML is
            // below StartHTML.
            string portion = Encoding.UTF8.GetString(content, begin, end - begin);

            return new System.IO.MemoryStream(Encoding.UTF8.GetBytes(portion));

        }

        #region private functions for reading raw data

        /// <summary>
        /// Reads the Unicode file group descriptor as an HGLOBAL laid out as a 4-byte count
        /// followed by that many FILEDESCRIPTORW records, and copies each record into the shared
        /// FILEDESCRIPTOR type. An array of length zero means the format is absent, the block is
        /// malformed or reading failed.
        /// </summary>
        private NativeMethods.FILEDESCRIPTOR[] GetFileDescriptorW()
        {

            NativeMethods.FILEDESCRIPTOR[] FDA = null;

            //设置clipformat
            FORMATETC fmt = new FORMATETC();
            STGMEDIUM stg = new STGMEDIUM();

            fmt.cfFormat = (short)NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORW.Id;
            fmt.dwAspect = DVASPECT.DVASPECT_CONTENT;
            fmt.lindex = -1;
            fmt.ptd = new IntPtr(0);
            fmt.tymed = TYMED.TYMED_HGLOBAL;

            // Checking first lets an unsupported format return an empty array instead of reaching
            // GetData.
            if (oleDObject.QueryGetData(ref fmt) != NativeMethods.S_OK)
            {
                return new NativeMethods.FILEDESCRIPTOR[0];
            }

            // This call sits outside the try, so a failing HRESULT surfaces here as an exception
            // to the caller.
            oleDObject.GetData(ref fmt, out stg);

            HandleRef hObj = new HandleRef(null, stg.unionmember);
            try
            {
                IntPtr ptr = NativeMethods.GlobalLock(hObj);
                int blockSize = NativeMethods.GlobalSize(hObj);
                // The header is the 4-byte item count, in 32-bit and 64-bit processes alike.
                int headerSize = sizeof(uint);
                int itemSize = Marshal.SizeOf(typeof(NativeMethods.FILEDESCRIPTORW));
                // A block smaller than the header cannot even hold the count.
                if (ptr == IntPtr.Zero || blockSize < headerSize)
                {
                    return new NativeMethods.FILEDESCRIPTOR[0];
                }
                uint count = (uint)Marshal.ReadInt32(ptr, 0);
                // Caps the count by what the block can actually hold: a block of 4 + 2 × itemSize
                // bytes admits at most 2 records, so a header claiming 3 returns empty instead of
                // reading past the block. A negative int read as uint becomes huge and is rejected
                // the same way.
                if (count > (uint)((blockSize - headerSize) / itemSize))
                {
                    return new NativeMethods.FILEDESCRIPTOR[0];
                }
                FDA = new NativeMethods.FILEDESCRIPTOR[count];
                // Records start right after the 4-byte count.
                ptr = new IntPtr(ptr.ToInt64() + headerSize);

                for (int i = 0; i < count; i++)
                {
                    NativeMethods.FILEDESCRIPTORW tmpFd = (NativeMethods.FILEDESCRIPTORW)Marshal.PtrToStructure(ptr, typeof(NativeMethods.FILEDESCRIPTORW));
                    FDA[i] = new NativeMethods.FILEDESCRIPTOR();
                    FDA[i].dwFlags = tmpFd.dwFlags;
                    FDA[i].clsid = tmpFd.clsid;
                    FDA[i].sizel = tmpFd.sizel;
                    FDA[i].pointl = tmpFd.pointl;
                    FDA[i].dwFileAttributes = tmpFd.dwFileAttributes;
                    FDA[i].ftCreationTime = tmpFd.ftCreationTime;
                    FDA[i].ftLastAccessTime = tmpFd.ftLastAccessTime;
                    FDA[i].ftLastWriteTime = tmpFd.ftLastWriteTime;
                    FDA[i].nFileSizeHigh = tmpFd.nFileSizeHigh;
                    FDA[i].nFileSizeLow = tmpFd.nFileSizeLow;
                    FDA[i].cFileName = tmpFd.cFileName;

                    // Steps by the marshalled record size, which is the same stride the bound
                    // check above assumed.
                    ptr = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(NativeMethods.FILEDESCRIPTORW)));
                }

                return FDA;
            }
            catch (Exception er)
            {
                Console.Write(er.Message);
                return new NativeMethods.FILEDESCRIPTOR[0];
            }
            finally
            {
                // Runs on every path after the lock, including the early returns and the catch.
                NativeMethods.GlobalUnlock(hObj);
            }
        }

        /// <summary>
        /// Same layout and checks as GetFileDescriptorW, but for the ANSI descriptor format with
        /// FILEDESCRIPTORA records.
        /// </summary>
        private NativeMethods.FILEDESCRIPTOR[] GetFileDescriptorA()
        {

            NativeMethods.FILEDESCRIPTOR[] FDA = null;

            //设置clipformat
            FORMATETC fmt = new FORMATETC();
            STGMEDIUM stg = new STGMEDIUM();

            fmt.cfFormat = (short)NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORA.Id;
            fmt.dwAspect = DVASPECT.DVASPECT_CONTENT;
            fmt.lindex = -1;
            fmt.ptd = new IntPtr(0);
            fmt.tymed = TYMED.TYMED_HGLOBAL;

            if (oleDObject.QueryGetData(ref fmt) != NativeMethods.S_OK)
            {
                return new NativeMethods.FILEDESCRIPTOR[0];
            }


            oleDObject.GetData(ref fmt, out stg);

            HandleRef hObj = new HandleRef(null, stg.unionmember);
            try
            {
                IntPtr ptr = NativeMethods.GlobalLock(hObj);
                int blockSize = NativeMethods.GlobalSize(hObj);
                int headerSize = sizeof(uint);
                int itemSize = Marshal.SizeOf(typeof(NativeMethods.FILEDESCRIPTORA));
                if (ptr == IntPtr.Zero || blockSize < headerSize)
                {
                    return new NativeMethods.FILEDESCRIPTOR[0];
                }
                uint count = (uint)Marshal.ReadInt32(ptr, 0);
                if (count > (uint)((blockSize - headerSize) / itemSize))
                {
                    return new NativeMethods.FILEDESCRIPTOR[0];
                }
                FDA = new NativeMethods.FILEDESCRIPTOR[count];
                ptr = new IntPtr(ptr.ToInt64() + headerSize);

                for (int i = 0; i < count; i++)
                {
                    NativeMethods.FILEDESCRIPTORA tmpFd = (NativeMethods.FILEDESCRIPTORA)Marshal.PtrToStructure(ptr, typeof(NativeMethods.FILEDESCRIPTORA));
                    FDA[i] = new NativeMethods.FILEDESCRIPTOR();
                    FDA[i].dwFlags = tmpFd.dwFlags;
                    FDA[i].clsid = tmpFd.clsid;
                    FDA[i].sizel = tmpFd.sizel;
                    FDA[i].pointl = tmpFd.pointl;
                    FDA[i].dwFileAttributes = tmpFd.dwFileAttributes;
                    FDA[i].ftCreationTime = tmpFd.ftCreationTime;
                    FDA[i].ftLastAccessTime = tmpFd.ftLastAccessTime;
                    FDA[i].ftLastWriteTime = tmpFd.ftLastWriteTime;
                    FDA[i].nFileSizeHigh = tmpFd.nFileSizeHigh;
                    FDA[i].nFileSizeLow = tmpFd.nFileSizeLow;
                    FDA[i].cFileName = tmpFd.cFileName;

                    ptr = new IntPtr(ptr.ToInt64() + Marshal.SizeOf(typeof(NativeMethods.FILEDESCRIPTORA)));
                }

                return FDA;
            }
            catch (Exception er)
            {
                Console.Write(er.Message);
                return new NativeMethods.FILEDESCRIPTOR[0];
            }
            finally
            {
                NativeMethods.GlobalUnlock(hObj);
            }
        }

        /// <summary>
        /// Returns the paths in a CF_HDROP drop. A slot stays null when DragQueryFile returns 0 for
        /// that index, and an empty array means the format is absent or reading failed.
        /// </summary>
        private string[] GetDropFiles()
        {
            //The caller should set CF_HDROP to tymed member of the FORMATETC structure when creating the FORMATETC passed as an argument to GetData.
            //The handle returned in the STGMEDIUM represents a global memory object. You access this memory by calling GlobalLock with hGlobal.
            //hGlobal is a pointer to a DROPFILES structure.

            string[] result;
            //设置clipformat
            FORMATETC fmt = new FORMATETC();
            STGMEDIUM stg = new STGMEDIUM();

            //CF_HDROP = 15
            fmt.cfFormat = NativeMethods.CF_HDROP;
            fmt.dwAspect = DVASPECT.DVASPECT_CONTENT;
            fmt.lindex = -1;
            fmt.ptd = new IntPtr(0);
            fmt.tymed = TYMED.TYMED_HGLOBAL;

            if (oleDObject.QueryGetData(ref fmt) != NativeMethods.S_OK)
            {
                return new string[0];
            }

            oleDObject.GetData(ref fmt, out stg);
            HandleRef hObjDrop = new HandleRef(null, stg.unionmember);
            try
            {

                IntPtr hDrop = NativeMethods.GlobalLock(hObjDrop);
                StringBuilder sb = new StringBuilder();
                // An index of 0xFFFFFFFF makes DragQueryFile return the number of files instead of
                // copying a name.
                uint fileCount = NativeMethods.DragQueryFile(hDrop, 0xffffffff, null, 0);
                result = new string[fileCount];

                for (int i = 0; i < (int)fileCount; i++)
                {
                    sb = new StringBuilder(260);
                    // The buffer holds 260 characters, the classic MAX_PATH, and DragQueryFile
                    // truncates longer paths to fit it.
                    uint nReturnValue = NativeMethods.DragQueryFile(hDrop, (uint)i, sb, 260);
                    if (nReturnValue > 0)
                    {
                        result[i] = sb.ToString();
                    }

                }

                return result;
            }
            catch (Exception er)
            {
                Console.Write(er.Message);
                return new string[0];
            }
            finally
            {
                NativeMethods.GlobalUnlock(hObjDrop);
            }
        }
        #endregion

        /// <summary>
        /// The same formats read from the managed data object, where there is no OLE (Mono): a
        /// file group descriptor as its bytes (the item count, then the records), the file
        /// contents as one stream per file, RTF and HTML as a stream or text.
        /// </summary>
        private object GetManagedData(string format)
        {
            // Fetched once up front; each case below reshapes it into what the OLE path returns
            // for that format.
            object loData = netDataObject.GetData(format);
            switch (format)
            {
                case "FileGroupDescriptor":
                case "FileGroupDescriptorW":
                    // The descriptor variant decides both the record stride and which cFileName
                    // field is read.
                    Type loType = (format == "FileGroupDescriptorW") ? typeof(NativeMethods.FILEDESCRIPTORW) : typeof(NativeMethods.FILEDESCRIPTORA);
                    // Anything other than a MemoryStream is treated as an empty block, which then
                    // yields an empty name array.
                    byte[] laBlock = (loData is MemoryStream) ? ((MemoryStream)loData).ToArray() : new byte[0];
                    int liItemSize = Marshal.SizeOf(loType);
                    if (laBlock.Length < sizeof(uint))
                    {
                        return new string[0];
                    }
                    // BitConverter uses the machine's byte order, which matches the little-endian
                    // count on Windows-style layouts.
                    uint liCount = BitConverter.ToUInt32(laBlock, 0);
                    // Same bound as the OLE readers: the count may not exceed the whole records
                    // that fit after the 4-byte header.
                    if (liCount > (uint)((laBlock.Length - sizeof(uint)) / liItemSize))
                    {
                        return new string[0];
                    }
                    string[] laNames = new string[liCount];
                    // Pinning keeps the array's address fixed while PtrToStructure reads from raw
                    // offsets into it.
                    GCHandle loPin = GCHandle.Alloc(laBlock, GCHandleType.Pinned);
                    try
                    {
                        for (int i = 0; i < liCount; i++)
                        {
                            // The record offset is 4 + i × itemSize, computed in long so large
                            // indexes cannot overflow int.
                            IntPtr ptr = new IntPtr(loPin.AddrOfPinnedObject().ToInt64() + sizeof(uint) + (long)i * liItemSize);
                            object loRecord = Marshal.PtrToStructure(ptr, loType);
                            laNames[i] = (loRecord is NativeMethods.FILEDESCRIPTORW) ? ((NativeMethods.FILEDESCRIPTORW)loRecord).cFileName : ((NativeMethods.FILEDESCRIPTORA)loRecord).cFileName;
                        }
                    }
                    finally
                    {
                        loPin.Free();
                    }
                    return laNames;
                case "FileContents":
                    // A single stream is wrapped so callers always get an array, as from the OLE
                    // FileContents path.
                    if (loData is MemoryStream)
                    {
                        return new MemoryStream[] { (MemoryStream)loData };
                    }
                    return (loData as MemoryStream[]) ?? new MemoryStream[0];
                case "Rich Text Format":
                case "HTML Format":
                    // Text is turned into UTF-8 bytes; null converts to an empty string, so
                    // missing data becomes an empty stream. For HTML that stream must still carry
                    // the StartHTML and EndHTML headers that getHtmlFragment parses.
                    MemoryStream loStream = (loData as MemoryStream) ?? new MemoryStream(Encoding.UTF8.GetBytes(Convert.ToString(loData)));
                    return new MemoryStream[] { (format == "HTML Format") ? this.getHtmlFragment(loStream) : loStream };
                default:
                    return null;
            }
        }

        #region public functions
        /// <summary>
        /// Only CF_HDROP can go through OLE; every other supported ID is read from the managed
        /// object under its DataFormats name, and unknown IDs give null.
        /// </summary>
        public object GetData(short format)
        {
            switch (format)
            {
                case NativeMethods.CF_HDROP:
                    // The OLE path returns the string array from GetDropFiles; the managed
                    // FileDrop data is returned as stored.
                    return mbOle ? this.GetDropFiles() : netDataObject.GetData(DataFormats.FileDrop);
                case NativeMethods.CF_UNICODETEXT:
                    return netDataObject.GetData(DataFormats.UnicodeText);
                case NativeMethods.CF_BITMAP:
                    return netDataObject.GetData(DataFormats.Bitmap);
                case NativeMethods.CF_DIB:
                    return netDataObject.GetData(DataFormats.Dib);
                case NativeMethods.CF_DIF:
                    return netDataObject.GetData(DataFormats.Dif);
                case NativeMethods.CF_METAFILEPICT:
                    return netDataObject.GetData(DataFormats.MetafilePict);
                case NativeMethods.CF_RIFF:
                    return netDataObject.GetData(DataFormats.Riff);
                case NativeMethods.CF_TEXT:
                    return netDataObject.GetData(DataFormats.Text);
                case NativeMethods.CF_TIFF:
                    return netDataObject.GetData(DataFormats.Tiff);
                default:
                    return null;
            }

        }

        public object GetData(string format)
        {
            return this.GetData(format, true);
        }

        /// <summary>
        /// Without OLE every format goes to GetManagedData; with OLE only the five named formats
        /// are handled, and any other name returns null.
        /// </summary>
        public object GetData(string format, bool autoConvert)
        {
            if (!mbOle)
            {
                return this.GetManagedData(format);
            }

            switch (format)
            {
                // Only the file names are kept from each descriptor; an empty array results when
                // the format is absent.
                case "FileGroupDescriptor"://FileGroupDescriptor
                    NativeMethods.FILEDESCRIPTOR[] FDAA = this.GetFileDescriptorA();
                    string[] namesA = new string[FDAA.Length];
                    for (int i = 0; i < FDAA.Length; i++)
                    {
                        namesA[i] = FDAA[i].cFileName;
                    }

                    return namesA;

                case "FileGroupDescriptorW"://FileGroupDescriptorW
                    NativeMethods.FILEDESCRIPTOR[] FDAW = this.GetFileDescriptorW();
                    string[] namesW = new string[FDAW.Length];
                    for (int i = 0; i < FDAW.Length; i++)
                    {
                        namesW[i] = FDAW[i].cFileName;
                    }

                    return namesW;

                case "FileContents"://FileContents
                    //先获取fileGroupDescriptor
                    string[] fileNames = (string[])this.GetData("FileGroupDescriptorW");
                    if (fileNames.Length <= 0)
                    {
                        fileNames = (string[])this.GetData("FileGroupDescriptor");
                    }

                    //取得所有数据
                    MemoryStream[] mss = new MemoryStream[fileNames.Length];
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        // Item i of FileContents is requested with lindex = i, matching the i-th
                        // descriptor entry.
                        mss[i] = this.GetData(format, i);
                    }
                    return mss;

                case "Rich Text Format"://RTF
                    MemoryStream[] mss2 = new MemoryStream[1];
                    // An lindex of -1 requests the whole data rather than one item.
                    mss2[0] = this.GetData(format, -1);
                    return mss2;
                case "HTML Format"://HTML
                    MemoryStream[] mss3 = new MemoryStream[1];
                    // The raw CF_HTML block is reduced to the bytes between StartHTML and EndHTML
                    // before it is returned.
                    mss3[0] = this.getHtmlFragment(this.GetData(format, -1));
                    return mss3;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Fetches one format by name and index as a MemoryStream. The source may choose HGLOBAL,
        /// IStream or IStorage, and stg.tymed reports which one it used. Null comes back for any
        /// other medium or when the IStorage copy fails.
        /// </summary>
        public MemoryStream GetData(string format, int index)
        {
            // RegisterClipboardFormat returns the existing ID when the name is already registered,
            // so repeated calls agree on one ID.
            int clipFormat = NativeMethods.RegisterClipboardFormat(format);
            FORMATETC fmt = new FORMATETC();
            // Registered IDs lie from 0xC000 upward, so the cast to short keeps the same 16 bits
            // as a negative value; for example 0xC00F becomes -16369.
            fmt.cfFormat = (short)clipFormat;
            fmt.dwAspect = DVASPECT.DVASPECT_CONTENT;
            fmt.lindex = index;
            fmt.ptd = new IntPtr(0);
            fmt.tymed = TYMED.TYMED_HGLOBAL | TYMED.TYMED_ISTREAM | TYMED.TYMED_ISTORAGE;

            STGMEDIUM stg = new STGMEDIUM();
            // A failing HRESULT is thrown here as an exception, and nothing in this method catches
            // it.
            oleDObject.GetData(ref fmt, out stg);

            IntPtr hGlobal = IntPtr.Zero;
            switch (stg.tymed)
            {
                // Stat supplies the stream length, and a single Read fills the array; the number
                // of bytes actually read is not requested.
                case TYMED.TYMED_ISTREAM:

                    IStream ssm = null;
                    try
                    {
                        ssm = (IStream)Marshal.GetTypedObjectForIUnknown(stg.unionmember, typeof(IStream));
                        STATSTG statstg = new STATSTG();
                        ssm.Stat(out statstg, 0);
                        int size = (int)statstg.cbSize;
                        Byte[] content = new Byte[size];
                        ssm.Read(content, size, IntPtr.Zero);
                        return new MemoryStream(content);

                    }
                    finally
                    {
                        // Releases the runtime wrapper around the stream pointer once the bytes
                        // are copied.
                        Marshal.ReleaseComObject(ssm);
                    }
                // GlobalSize can report more than the data written into the block, so the stream
                // may carry trailing bytes after the content.
                case TYMED.TYMED_HGLOBAL:
                    hGlobal = stg.unionmember;

                    HandleRef hrObj = new HandleRef(null, hGlobal);
                    byte[] buffer = null;

                    try
                    {
                        IntPtr ptr = NativeMethods.GlobalLock(hrObj);
                        int size = NativeMethods.GlobalSize(hrObj);
                        buffer = new byte[size];
                        Marshal.Copy(ptr, buffer, 0, size);
                        return new MemoryStream(buffer);
                    }
                    finally
                    {
                        NativeMethods.GlobalUnlock(hrObj);
                    }
                // A storage cannot be read as flat bytes directly, so it is copied into a new
                // compound file on a memory-backed ILockBytes, and the bytes of that memory block
                // are returned.
                case TYMED.TYMED_ISTORAGE:

                    NativeMethods.IStorage inputStorage = null;
                    NativeMethods.IStorage storage = null;
                    NativeMethods.ILockBytes bytes = null;
                    HandleRef hObj = new HandleRef();


                    try
                    {

                        const uint STGM_CREATE = 0x00001000;
                        const uint STGM_SHARE_EXCLUSIVE = 0x00000010;
                        const uint STGM_READWRITE = 0x00000002;

                        uint mode = STGM_CREATE | STGM_SHARE_EXCLUSIVE | STGM_READWRITE;

                        // Passing IntPtr.Zero makes a new HGLOBAL, and true ties its release to
                        // the ILockBytes.
                        bytes = NativeMethods.CreateILockBytesOnHGlobal(IntPtr.Zero, true);

                        storage = NativeMethods.StgCreateDocfileOnILockBytes(bytes, mode, 0);

                        inputStorage = (NativeMethods.IStorage)Marshal.GetTypedObjectForIUnknown(stg.unionmember, typeof(NativeMethods.IStorage));

                        // Flush and Commit below must follow the copy so the memory block holds
                        // the finished compound file before its size is read.
                        inputStorage.CopyTo(0, null, IntPtr.Zero, storage);

                        bytes.Flush();
                        storage.Commit(0);

                        STATSTG stats = new STATSTG();
                        // The flag value 1 is STATFLAG_NONAME, which skips returning the name,
                        // since only cbSize is needed.
                        bytes.Stat(out stats, 1);

                        hGlobal = NativeMethods.GetHGlobalFromILockBytes(bytes);

                        hObj = new HandleRef(null, hGlobal);

                        IntPtr ptr = NativeMethods.GlobalLock(hObj);

                        byte[] managedBuffer = new byte[stats.cbSize];

                        Marshal.Copy(ptr, managedBuffer, 0, (int)stats.cbSize);

                        return new MemoryStream(managedBuffer);


                    }
                    catch (Exception er)
                    {
                        // The exception is only logged; control then reaches the break and the
                        // method returns null.
                        Console.WriteLine(er);
                    }
                    finally
                    {
                        // Releases the lock and the two wrappers created here, on success and on
                        // failure alike.
                        NativeMethods.GlobalUnlock(hObj);

                        Marshal.ReleaseComObject(storage);
                        Marshal.ReleaseComObject(bytes);

                    }

                    break;
                default:
                    return null;

            }
            return null;
        }

        /// <summary>
        /// A type is looked up under its full name as a string format.
        /// </summary>
        private bool GetDataPresent(Type format)
        {
            return this.GetDataPresent(format.FullName);
        }

        /// <summary>
        /// As in GetData(short), only CF_HDROP is checked through OLE when it is available, with an
        /// HGLOBAL medium and lindex -1.
        /// </summary>
        public bool GetDataPresent(short FormatID)
        {
            switch (FormatID)
            {
                case NativeMethods.CF_HDROP:
                    if (!mbOle)
                    {
                        return netDataObject.GetDataPresent(DataFormats.FileDrop);
                    }
                    FORMATETC fmt = new FORMATETC();

                    fmt.cfFormat = FormatID;
                    fmt.dwAspect = DVASPECT.DVASPECT_CONTENT;
                    fmt.lindex = -1;
                    fmt.ptd = System.IntPtr.Zero;
                    fmt.tymed = TYMED.TYMED_HGLOBAL;

                    return oleDObject.QueryGetData(ref fmt) == NativeMethods.S_OK;
                case NativeMethods.CF_UNICODETEXT:
                    return netDataObject.GetDataPresent(DataFormats.UnicodeText);
                case NativeMethods.CF_BITMAP:
                    return netDataObject.GetDataPresent(DataFormats.Bitmap);
                case NativeMethods.CF_DIB:
                    return netDataObject.GetDataPresent(DataFormats.Dib);
                case NativeMethods.CF_DIF:
                    return netDataObject.GetDataPresent(DataFormats.Dif);
                case NativeMethods.CF_METAFILEPICT:
                    return netDataObject.GetDataPresent(DataFormats.MetafilePict);
                case NativeMethods.CF_RIFF:
                    return netDataObject.GetDataPresent(DataFormats.Riff);
                case NativeMethods.CF_TEXT:
                    return netDataObject.GetDataPresent(DataFormats.Text);
                case NativeMethods.CF_TIFF:
                    return netDataObject.GetDataPresent(DataFormats.Tiff);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Without OLE the managed object answers by name. With OLE the name is registered and
        /// QueryGetData is asked for the storage medium listed per format below; FileContents is
        /// queried for IStream only, and every other name for HGLOBAL.
        /// </summary>
        public bool GetDataPresent(string format)
        {
            if (!mbOle)
            {
                return netDataObject.GetDataPresent(format);
            }
            int clipFormat = NativeMethods.RegisterClipboardFormat(format);
            FORMATETC fmt = new FORMATETC();
            fmt.cfFormat = (short)clipFormat;
            fmt.dwAspect = DVASPECT.DVASPECT_CONTENT;
            fmt.lindex = -1;
            fmt.ptd = System.IntPtr.Zero;

            switch (format)
            {
                case "FileGroupDescriptorW"://FileGroupDescriptorW
                    fmt.tymed = TYMED.TYMED_HGLOBAL;
                    break;
                case "FileGroupDescriptor"://FileGroupDescriptor
                    fmt.tymed = TYMED.TYMED_HGLOBAL;
                    break;
                case "FileContents"://FileContents
                    fmt.tymed = TYMED.TYMED_ISTREAM;
                    break;
                case "Rich Text Format"://RTF
                    fmt.tymed = TYMED.TYMED_HGLOBAL;
                    break;
                case "HTML Format"://HTML
                    fmt.tymed = TYMED.TYMED_HGLOBAL;
                    break;
                default:
                    fmt.tymed = TYMED.TYMED_HGLOBAL;
                    break;
            }

            return oleDObject.QueryGetData(ref fmt) == NativeMethods.S_OK;
        }

        /// <summary>
        /// The format lists come from the managed object alone and are not checked against the COM
        /// interface.
        /// </summary>
        public string[] GetFormats()
        {
            return netDataObject.GetFormats();
        }

        public string[] GetFormats(bool autoConvert)
        {
            return netDataObject.GetFormats(autoConvert);
        }

        /// <summary>
        /// Every SetData overload writes only to the wrapped managed object.
        /// </summary>
        public void SetData(Object data)
        {
            netDataObject.SetData(data);
        }
        public void SetData(Type format, object data)
        {
            netDataObject.SetData(format, data);
        }

        public void SetData(string format, object data)
        {
            netDataObject.SetData(format, data);
        }

        public void SetData(string format, Boolean autoConvert, Object data)
        {
            netDataObject.SetData(format, autoConvert, data);
        }

        #endregion


    }
}
