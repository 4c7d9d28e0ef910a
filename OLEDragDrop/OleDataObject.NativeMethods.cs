/*
 * Supplies the Win32 and OLE pieces that OleDataObject uses to read drag-and-drop data that
 * Windows Forms does not decode: clipboard and medium constants, P/Invoke entry points, marshalled
 * descriptor layouts, registered shell format names, and COM storage interfaces. The file group
 * readers take the byte size of FILEDESCRIPTORA or FILEDESCRIPTORW to step through a locked
 * HGLOBAL, and copy each record into the layout-free FILEDESCRIPTOR. An IStorage medium is turned
 * into bytes by CreateILockBytesOnHGlobal, StgCreateDocfileOnILockBytes, IStorage.CopyTo and
 * GetHGlobalFromILockBytes, called in that order. GlobalLock and GlobalUnlock bracket every raw
 * HGLOBAL read.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using IDataObject = System.Runtime.InteropServices.ComTypes.IDataObject;
using STATSTG = System.Runtime.InteropServices.ComTypes.STATSTG;

namespace RENRATO.DMS.OLEDragDrop
{
    public partial class OleDataObject
    {
        /// <summary>
        /// P/Invoke declarations, Win32 and OLE constants and marshalled structures used by
        /// OleDataObject.
        /// </summary>
        public sealed class NativeMethods
        {

            #region constants

            /// <summary>
            /// These are declared as short so they fit FORMATETC.cfFormat and can serve as case
            /// labels in GetData(short) and GetDataPresent(short) with no cast. SYLK, OEMTEXT,
            /// PALETTE, PENDATA and WAVE have no case there, so they yield null or false.
            /// </summary>
            public const short CF_TEXT = 1;
            public const short CF_BITMAP = 2;
            public const short CF_METAFILEPICT = 3;
            public const short CF_SYLK = 4;
            public const short CF_DIF = 5;
            public const short CF_TIFF = 6;
            public const short CF_OEMTEXT = 7;
            public const short CF_DIB = 8;
            public const short CF_PALETTE = 9;
            public const short CF_PENDATA = 10;
            public const short CF_RIFF = 11;
            public const short CF_WAVE = 12;
            /// <summary>
            /// Standard clipboard format IDs. Registered names such as FileGroupDescriptor get
            /// their IDs at run time from RegisterClipboardFormat instead.
            /// </summary>
            public const short CF_UNICODETEXT = 13;
            public const short CF_ENHMETAFILE = 14;
            /// <summary>
            /// CF_HDROP is the one numeric format read natively, through GetDropFiles, when OLE
            /// loaded. Otherwise it falls back to DataFormats.FileDrop.
            /// </summary>
            public const short CF_HDROP = 15;
            public const short CF_LOCALE = 16;
            /// <summary>
            /// CF_MAX directly follows CF_LOCALE and has no case in either short-format switch, so
            /// passing it returns null or false.
            /// </summary>
            public const short CF_MAX = 17;
            /// <summary>
            /// The owner-display and DSP IDs lie outside the 1 to 17 run and fall to the default
            /// branches of the short-format switches.
            /// </summary>
            public const short CF_OWNERDISPLAY = 0x0080;
            public const short CF_DSPTEXT = 0x0081;
            public const short CF_DSPBITMAP = 0x0082;
            public const short CF_DSPMETAFILEPICT = 0x0083;
            public const short CF_DSPENHMETAFILE = 0x008E;
            /// <summary>
            /// Each FIRST and LAST pair bounds an inclusive range: 0x0200 to 0x02FF is 256 IDs, and
            /// 0x0300 to 0x03FF is another 256.
            /// </summary>
            public const short CF_PRIVATEFIRST = 0x0200;
            public const short CF_PRIVATELAST = 0x02FF;
            public const short CF_GDIOBJFIRST = 0x0300;
            public const short CF_GDIOBJLAST = 0x03FF;
            /// <summary>
            /// These mirror DVASPECT as ints. OleDataObject uses the ComTypes DVASPECT enum instead
            /// and always requests DVASPECT_CONTENT.
            /// </summary>
            public const int DVASPECT_CONTENT = 1;
            public const int DVASPECT_THUMBNAIL = 2;
            public const int DVASPECT_ICON = 4;
            public const int DVASPECT_DOCPRINT = 8;

            /// <summary>
            /// The values are powers of two so a request can OR several of them. GetData(string,
            /// int) asks for 1 | 4 | 8 = 13 (HGLOBAL, ISTREAM, ISTORAGE), then switches on the
            /// single kind the source actually filled in.
            /// </summary>
            public const int TYMED_HGLOBAL = 1;
            public const int TYMED_FILE = 2;
            public const int TYMED_ISTREAM = 4;
            public const int TYMED_ISTORAGE = 8;
            public const int TYMED_GDI = 16;
            public const int TYMED_MFPICT = 32;
            public const int TYMED_ENHMF = 64;
            /// <summary>
            /// A value of zero means no medium. A STGMEDIUM carrying it hits the default branch of
            /// GetData(string, int) and yields null.
            /// </summary>
            public const int TYMED_NULL = 0;

            /// <summary>
            /// Commit flags. The storage path in GetData passes 0, that is STGC_DEFAULT, to
            /// IStorage.Commit.
            /// </summary>
            public const int STGC_DEFAULT = 0;
            public const int STGC_OVERWRITE = 1;
            public const int STGC_ONLYIFCURRENT = 2;
            public const int STGC_DANGEROUSLYCOMMITMERELYTODISKCACHE = 4;
            public const int STGC_CONSOLIDATE = 8;
            /// <summary>
            /// The IStream branch of GetData passes STATFLAG_DEFAULT (0) to Stat, which also asks
            /// for the element name. NONAME skips the name when only sizes matter.
            /// </summary>
            public const int STATFLAG_DEFAULT = 0;
            public const int STATFLAG_NONAME = 1;
            public const int STATFLAG_NOOPEN = 2;

            /// <summary>
            /// HRESULT values. Negative means failure, which is what Succeeded and Failed test.
            /// </summary>
            public const int S_OK = 0x00000000;
            /// <summary>
            /// S_FALSE passes Succeeded, but OleDataObject compares QueryGetData results to S_OK
            /// exactly, so an S_FALSE answer there counts as not present.
            /// </summary>
            public const int S_FALSE = 0x00000001;
            /// <summary>
            /// The unchecked cast is needed because 0x80004005 exceeds int.MaxValue as a literal.
            /// The cast keeps the bit pattern, giving a negative int for which Failed returns true.
            /// </summary>
            public const int E_FAIL = unchecked((int)0x80004005);

            /// <summary>
            /// The enum and the uint constants that follow carry the same STGM bit values. Some
            /// values are 0, such as READ, DIRECT and FAILIFTHERE, and are the defaults, so they
            /// cannot be tested with a bit mask.
            /// </summary>
            [Flags] public enum STGM : int
            {
                /// <summary>
                /// Access values use the low two bits (WRITE 1, READWRITE 2) and sharing values run
                /// from 0x10 to 0x40, so a mode is one access value ORed with one sharing value
                /// plus any creation or transaction flags.
                /// </summary>
                STGM_CONVERT = 0x00020000,
                STGM_CREATE = 0x00001000,
                STGM_DELETEONRELEASE = 0x04000000,
                /// <summary>
                /// Three members share the value 0, and Enum formatting of 0 may print any of their
                /// names, so printed modes should not be read by name.
                /// </summary>
                STGM_DIRECT = 0x00000000,
                STGM_DIRECT_SWMR = 0x00400000,
                STGM_FAILIFTHERE = 0x00000000,
                STGM_NOSCRATCH = 0x00100000,
                STGM_NOSNAPSHOT = 0x00200000,
                STGM_PRIORITY = 0x00040000,
                STGM_READ = 0x00000000,
                STGM_READWRITE = 0x00000002,
                STGM_SHARE_DENY_NONE = 0x00000040,
                STGM_SHARE_DENY_READ = 0x00000030,
                STGM_SHARE_DENY_WRITE = 0x00000020,
                STGM_SHARE_EXCLUSIVE = 0x00000010,
                STGM_SIMPLE = 0x08000000,
                STGM_TRANSACTED = 0x00010000,
                STGM_WRITE = 0x00000001,
            }
            /// <summary>
            /// The uint copies match the grfMode parameter type of StgCreateDocfile and
            /// StgCreateDocfileOnILockBytes. GetData declares its own local CREATE, SHARE_EXCLUSIVE
            /// and READWRITE, giving 0x1000 | 0x10 | 0x2 = 0x1012.
            /// </summary>
            public const uint STGM_DIRECT = 0x00000000;
            public const uint STGM_TRANSACTED = 0x00010000;
            public const uint STGM_SIMPLE = 0x08000000;

            public const uint STGM_READ = 0x00000000;
            public const uint STGM_WRITE = 0x00000001;
            public const uint STGM_READWRITE = 0x00000002;

            public const uint STGM_SHARE_DENY_NONE = 0x00000040;
            public const uint STGM_SHARE_DENY_READ = 0x00000030;
            public const uint STGM_SHARE_DENY_WRITE = 0x00000020;
            public const uint STGM_SHARE_EXCLUSIVE = 0x00000010;

            public const uint STGM_PRIORITY = 0x00040000;
            public const uint STGM_DELETEONRELEASE = 0x04000000;
            public const uint STGM_NOSCRATCH = 0x00100000;
            public const uint STGM_CREATE = 0x00001000;
            public const uint STGM_CONVERT = 0x00020000;
            public const uint STGM_FAILIFTHERE = 0x00000000;
            public const uint STGM_NOSNAPSHOT = 0x00200000;
            public const uint STGM_DIRECT_SWMR = 0x00400000;

            /// <summary>
            /// These bits are tested against dwFileAttributes. For example, 0x11 is a read-only
            /// directory (0x10 | 0x01).
            /// </summary>
            public const uint FILE_ATTRIBUTE_READONLY = 0x00000001;
            public const uint FILE_ATTRIBUTE_HIDDEN = 0x00000002;
            public const uint FILE_ATTRIBUTE_SYSTEM = 0x00000004;
            public const uint FILE_ATTRIBUTE_DIRECTORY = 0x00000010;
            public const uint FILE_ATTRIBUTE_ARCHIVE = 0x00000020;
            public const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
            public const uint FILE_ATTRIBUTE_TEMPORARY = 0x00000100;

            /// <summary>
            /// These are combinable bits: COPY | MOVE = 3 permits either. SCROLL is the sign bit,
            /// hence the unchecked cast.
            /// </summary>
            public const int DROPEFFECT_NONE = 0;
            public const int DROPEFFECT_COPY = 1;
            public const int DROPEFFECT_MOVE = 2;
            public const int DROPEFFECT_LINK = 4;
            public const int DROPEFFECT_SCROLL = unchecked((int)0x80000000);
            #endregion

            #region api importations
            /// <summary>
            /// Returns the same ID for the same name every time, so calling it on each lookup is
            /// harmless. It returns 0 on failure.
            /// </summary>
            [DllImport("USER32.DLL", SetLastError = true, CharSet = CharSet.Auto)]
            public static extern int RegisterClipboardFormat(string format);

            /// <summary>
            /// Returns a pointer to the block's first byte, or IntPtr.Zero on failure. The file
            /// group readers test for zero, and every lock is paired with GlobalUnlock in a finally
            /// block.
            /// </summary>
            [DllImport("Kernel32.DLL", SetLastError = true)]
            public static extern IntPtr GlobalLock(HandleRef hGlobal);

            /// <summary>
            /// The callers ignore the result. A lock that is not held is not an error they handle.
            /// </summary>
            [DllImport("Kernel32.DLL", SetLastError = true)]
            public static extern bool GlobalUnlock(HandleRef hGlobal);

            /// <summary>
            /// The size is declared as int. A zero result makes the descriptor readers treat the
            /// block as smaller than the 4-byte header and return an empty array.
            /// </summary>
            [DllImport("kernel32.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Auto)]
            public static extern int GlobalSize(HandleRef handle);

            /// <summary>
            /// PreserveSig stays at its default, so the HRESULT comes back as the return value for
            /// Succeeded or Failed to test.
            /// </summary>
            [DllImport("OLE32.DLL", ExactSpelling = true, CharSet = CharSet.Auto)]
            public static extern int OleGetClipboard([In, Out] ref IDataObject data);

            /// <summary>
            /// The constructor calls this for every new OleDataObject and ignores the HRESULT. Only
            /// DllNotFoundException is caught, and that is how a platform without ole32 is
            /// detected.
            /// </summary>
            [DllImport("ole32.dll")]
            public static extern int OleInitialize(IntPtr pvReserved);

            /// <summary>
            /// Frees whatever the STGMEDIUM holds, chosen by its tymed and its release object.
            /// </summary>
            [DllImport("OLE32.DLL")]
            public static extern void ReleaseStgMedium(ref STGMEDIUM pmedium);

            /// <summary>
            /// PreserveSig = false turns a failing HRESULT into a thrown exception, so there is no
            /// return value to check.
            /// </summary>
            [DllImport("OLE32.DLL", ExactSpelling = true, CharSet = CharSet.Auto, PreserveSig = false)]
            public static extern void RevokeDragDrop(HandleRef hwnd);

            /// <summary>
            /// The Unicode charset and LPWStr pass the name as UTF-16. With PreserveSig false, the
            /// storage comes back as the return value and failures throw.
            /// </summary>
            [DllImport("OLE32.DLL", CharSet = CharSet.Unicode, PreserveSig = false)]
            internal static extern IStorage StgCreateDocfile([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved);

            /// <summary>
            /// With fDeleteOnRelease set to true, the HGLOBAL is freed when the ILockBytes is
            /// released, so it must be copied out before then.
            /// </summary>
            [DllImport("ole32.dll", PreserveSig = false)]
            public static extern ILockBytes CreateILockBytesOnHGlobal(IntPtr hGlobal, bool fDeleteOnRelease);

            /// <summary>
            /// Returns the HGLOBAL that the ILockBytes still owns. GetData copies the bytes out
            /// before releasing the ILockBytes created with fDeleteOnRelease true.
            /// </summary>
            [DllImport("OLE32.DLL", CharSet = CharSet.Auto, PreserveSig = false)]
            public static extern IntPtr GetHGlobalFromILockBytes(ILockBytes pLockBytes);

            /// <summary>
            /// Builds a compound file whose bytes live in the given ILockBytes. GetData passes mode
            /// 0x1012 and reserved 0.
            /// </summary>
            [DllImport("OLE32.DLL", CharSet = CharSet.Unicode, PreserveSig = false)]
            internal static extern IStorage StgCreateDocfileOnILockBytes(ILockBytes plkbytes, uint grfMode, uint reserved);

            /// <summary>
            /// With iFile 0xFFFFFFFF it returns the file count. Otherwise it copies name iFile into
            /// lpszFile, at most cch characters including the terminator, and returns the
            /// characters copied without the terminator. No CharSet is set, so the ANSI entry point
            /// is bound.
            /// </summary>
            [DllImport("shell32.dll")]
            public static extern uint DragQueryFile(IntPtr hDrop, uint iFile, [Out] System.Text.StringBuilder lpszFile, uint cch);
            #endregion

            /// <summary>
            /// Follows the HRESULT rule that the severity bit makes failures negative, so S_FALSE
            /// still counts as success.
            /// </summary>
            public static bool Succeeded(int hr)
            {
                // For example, E_FAIL (0x80004005) is negative as an int, so this returns false
                // for it.
                return hr >= 0;
            }

            /// <summary>
            /// This is the exact negation of Succeeded, so every HRESULT counts as one or the
            /// other.
            /// </summary>
            public static bool Failed(int hr)
            {
                return hr < 0;
            }


            #region structures

            /// <summary>
            /// This is the managed form that GetData returns, with no fixed layout for the name. It
            /// is filled field by field from the A or W record and is never marshalled directly.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public sealed class FILEDESCRIPTOR
            {
                /// <summary>
                /// dwFlags marks which of the following fields hold valid data. The readers copy
                /// every field regardless.
                /// </summary>
                public UInt32 dwFlags;
                public System.Guid clsid;
                public SIZEL sizel;
                public POINTL pointl;
                public UInt32 dwFileAttributes;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
                /// <summary>
                /// The size is split into two 32-bit halves: size = high × 2^32 + low, so high 1
                /// and low 5 mean 4,294,967,301 bytes.
                /// </summary>
                public UInt32 nFileSizeHigh;
                public UInt32 nFileSizeLow;
                /// <summary>
                /// This string is never marshalled, so it has no fixed length. The value copied in
                /// comes from a 260-character buffer and so holds at most 259 characters before the
                /// terminator.
                /// </summary>
                public string cFileName;
            }

            /// <summary>
            /// This only mirrors the native layout. The array field cannot marshal the
            /// variable-length native list, so the readers walk the records by hand instead.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public sealed class FILEGROUPDESCRIPTORA
            {
                /// <summary>
                /// This matches the 4-byte count that the readers fetch with Marshal.ReadInt32 and
                /// check against GlobalSize.
                /// </summary>
                public UInt32 cItems;
                public FILEDESCRIPTORA[] fgd;
            }

            /// <summary>
            /// PtrToStructure and SizeOf read this type, and the readers advance by its size after
            /// each record. Changing any field's order or type therefore shifts every record after
            /// the first.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public sealed class FILEDESCRIPTORA
            {
                public UInt32 dwFlags;
                public System.Guid clsid;
                public SIZEL sizel;
                public POINTL pointl;
                public UInt32 dwFileAttributes;
                /// <summary>
                /// The ComTypes FILETIME stores dwLowDateTime before dwHighDateTime, which matches
                /// the native record.
                /// </summary>
                public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
                public UInt32 nFileSizeHigh;
                public UInt32 nFileSizeLow;
                /// <summary>
                /// This is a fixed 260-character inline name. Combined with the default ANSI
                /// charset, it gives the byte layout of the ANSI record that itemSize depends on.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string cFileName;
            }

            /// <summary>
            /// The group has the same shape as the ANSI group, with a 4-byte count header. Only the
            /// records after it are larger.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public sealed class FILEGROUPDESCRIPTORW
            {
                public UInt32 cItems;
                public FILEDESCRIPTORW[] fgd;
            }
            /// <summary>
            /// The Unicode charset makes the 260-character name take 520 bytes, so the record size
            /// differs from FILEDESCRIPTORA.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public sealed class FILEDESCRIPTORW
            {
                public UInt32 dwFlags;
                public System.Guid clsid;
                public SIZEL sizel;
                public POINTL pointl;
                public UInt32 dwFileAttributes;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
                public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
                public UInt32 nFileSizeHigh;
                public UInt32 nFileSizeLow;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string cFileName;
            }

            /// <summary>
            /// These are classes rather than structs, but as fields inside a sequential class they
            /// are still marshalled inline as 8-byte values.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public sealed class POINTL
            {
                /// <summary>
                /// The two signed 32-bit values make 8 bytes, and that keeps the offsets of the
                /// later record fields correct.
                /// </summary>
                public int x;
                public int y;
            }

            [StructLayout(LayoutKind.Sequential)]
            public sealed class SIZEL
            {
                /// <summary>
                /// Width and height are signed 32-bit values, inline 8 bytes like POINTL.
                /// </summary>
                public int cx;
                public int cy;
            }

            /// <summary>
            /// Not used by the descriptor classes, which use the ComTypes FILETIME. Its field order
            /// puts the high part first.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public sealed class FILETIME
            {
                /// <summary>
                /// Putting this type in the descriptors in place of the ComTypes FILETIME would
                /// swap the two halves of every time.
                /// </summary>
                public UInt32 nFileTimeHigh;
                public UInt32 nFileTimeLow;
            }

            #endregion

            #region classes
            /// <summary>
            /// These getters register the named format on first use through DataFormats.GetFormat,
            /// and Id is the clipboard format number used in FORMATETC.
            /// </summary>
            public class ShellClipboardFormats
            {
                /// <summary>
                /// The readers cast Id to short for cfFormat. Registered IDs lie in 0xC000 to
                /// 0xFFFF, so they become negative shorts with the same 16 bits, which is what the
                /// native WORD format field expects.
                /// </summary>
                public static DataFormats.Format CFSTR_SHELLIDLIST
                {
                    get { return DataFormats.GetFormat("Shell IDList Array"); }
                }

                public static DataFormats.Format CFSTR_SHELLIDLISTOFFSET
                {
                    get { return DataFormats.GetFormat("Shell Objects Offsets"); }
                }

                public static DataFormats.Format CFSTR_RTFTEXT
                {
                    // This name is the same string that GetData(string) and GetDataPresent(string)
                    // switch on for RTF.
                    get { return DataFormats.GetFormat("Rich Text Format"); }
                }


                public static DataFormats.Format CFSTR_NETRESOURCES
                {
                    get { return DataFormats.GetFormat("Net Resource"); }
                }

                public static DataFormats.Format CFSTR_FILEDESCRIPTORA
                {
                    // The ANSI descriptor format is the unsuffixed name, and only the Unicode one
                    // ends in W.
                    get { return DataFormats.GetFormat("FileGroupDescriptor"); }
                }

                public static DataFormats.Format CFSTR_FILEDESCRIPTORW
                {
                    get { return DataFormats.GetFormat("FileGroupDescriptorW"); }
                }
                public static DataFormats.Format CFSTR_FILECONTENTS
                {
                    // This format is fetched per item index. GetData(string) asks for items 0 to
                    // n-1, where n is the descriptor count, so three descriptors mean three
                    // requests.
                    get { return DataFormats.GetFormat("FileContents"); }
                }

                public static DataFormats.Format CFSTR_FILENAMEA
                {
                    get { return DataFormats.GetFormat("FileName"); }
                }

                public static DataFormats.Format CFSTR_FILENAMEW
                {
                    get
                    {
                        DataFormats.Format format = DataFormats.GetFormat("FileNameW");
                        return format;
                    }
                }

                public static DataFormats.Format CFSTR_HTML
                {
                    get
                    {
                        // Data under this name starts with the StartHTML and EndHTML header that
                        // getHtmlFragment parses.
                        DataFormats.Format format = DataFormats.GetFormat("HTML Format");
                        return format;
                    }
                }

                public static DataFormats.Format CFSTR_PRINTERGROUP
                {
                    get { return DataFormats.GetFormat("PrinterFriendlyName"); }
                }

                public static DataFormats.Format CFSTR_FILENAMEMAPA
                {
                    get { return DataFormats.GetFormat("FileNameMap"); }
                }

                public static DataFormats.Format CFSTR_FILENAMEMAPW
                {
                    get { return DataFormats.GetFormat("FileNameMapW"); }
                }

                public static DataFormats.Format CFSTR_SHELLURL
                {
                    get { return DataFormats.GetFormat("UniformResourceLocator"); }
                }

                /// <summary>
                /// Since both return the same Format, their Id values are always equal.
                /// </summary>
                public static DataFormats.Format CFSTR_INETURLA
                {
                    // The ANSI URL format shares its name with the shell URL format.
                    get { return CFSTR_SHELLURL; }
                }

                public static DataFormats.Format CFSTR_INETURLW
                {
                    get { return DataFormats.GetFormat("UniformResourceLocatorW"); }
                }

                public static DataFormats.Format CFSTR_PREFERREDDROPEFFECT
                {
                    // Under the shell convention its data is a DWORD of DROPEFFECT bits, such as
                    // DROPEFFECT_MOVE (2).
                    get { return DataFormats.GetFormat("Preferred DropEffect"); }
                }

                public static DataFormats.Format CFSTR_PERFORMEDDROPEFFECT
                {
                    get { return DataFormats.GetFormat("Performed DropEffect"); }
                }

                public static DataFormats.Format CFSTR_PASTESUCCEEDED
                {
                    get { return DataFormats.GetFormat("Paste Succeeded"); }
                }

                public static DataFormats.Format CFSTR_INDRAGLOOP
                {
                    get { return DataFormats.GetFormat("InShellDragLoop"); }
                }

                public static DataFormats.Format CFSTR_DRAGCONTEXT
                {
                    get { return DataFormats.GetFormat("DragContext"); }
                }

                public static DataFormats.Format CFSTR_MOUNTEDVOLUME
                {
                    get { return DataFormats.GetFormat("MountedVolume"); }
                }

                public static DataFormats.Format CFSTR_PERSISTEDDATAOBJECT
                {
                    get { return DataFormats.GetFormat("PersistedDataObject"); }
                }

                public static DataFormats.Format CFSTR_TARGETCLSID
                {
                    get { return DataFormats.GetFormat("TargetCLSID"); }
                }

                public static DataFormats.Format CFSTR_LOGICALPERFORMEDDROPEFFECT
                {
                    get { return DataFormats.GetFormat("Logical Performed DropEffect"); }
                }

                public static DataFormats.Format CFSTR_AUTOPLAY_SHELLIDLISTS
                {
                    get { return DataFormats.GetFormat("Autoplay Enumerated IDList Array"); }
                }
            }
            #endregion

            /// <summary>
            /// IStorage.EnumElements hands back this enumerator. Next keeps PreserveSig so that
            /// S_FALSE (1), meaning fewer than celt items were left, reaches the caller as a value
            /// and is not thrown.
            /// </summary>
            [ComImport]
            [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            [Guid("0000000d-0000-0000-C000-000000000046")]
            public interface IEnumSTATSTG
            {
                [PreserveSig()]
                uint Next([MarshalAs(UnmanagedType.U4)]uint celt, [MarshalAs(UnmanagedType.LPArray), Out()] STATSTG[] rgelt, out uint pceltFetched);
                /// <summary>
                /// Without PreserveSig, a failing HRESULT from Skip, Reset or Clone is raised as an
                /// exception.
                /// </summary>
                void Skip([MarshalAs(UnmanagedType.U4)]uint celt);
                void Reset();
                [return: MarshalAs(UnmanagedType.Interface)]
                IEnumSTATSTG Clone();
            }

            /// <summary>
            /// This is the byte array under a compound file. GetData creates one through
            /// CreateILockBytesOnHGlobal and calls only Flush and Stat on it directly.
            /// </summary>
            [ComImport]
            [Guid("0000000a-0000-0000-C000-000000000046")]
            [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            public interface ILockBytes
            {
                /// <summary>
                /// pv must point to at least cb bytes that the caller owns. pcbRead is a
                /// one-element array that receives the count actually read.
                /// </summary>
                void ReadAt([In, MarshalAs(UnmanagedType.U8)]long ulOffset, [Out]IntPtr pv, [In, MarshalAs(UnmanagedType.U4)]int cb, [Out, MarshalAs(UnmanagedType.LPArray)]int[] pcbRead);

                void WriteAt([In, MarshalAs(UnmanagedType.U8)]long ulOffset, IntPtr pv, [In, MarshalAs(UnmanagedType.U4)]int cb, [Out, MarshalAs(UnmanagedType.LPArray)]int[] pcbWritten);

                void Flush();

                /// <summary>
                /// Native offsets and sizes are unsigned 64-bit. long with U8 carries the same
                /// bits, so values above long.MaxValue would show as negative.
                /// </summary>
                void SetSize([In, MarshalAs(UnmanagedType.U8)] long cb);

                void LockRegion([In, MarshalAs(UnmanagedType.U8)]long libOffset, [In, MarshalAs(UnmanagedType.U8)]long cb, [In, MarshalAs(UnmanagedType.U4)]int dwLockType);

                void UnlockRegion([In, MarshalAs(UnmanagedType.U8)]long libOffset, [In, MarshalAs(UnmanagedType.U8)]long cb, [In, MarshalAs(UnmanagedType.U4)]int dwLockType);

                /// <summary>
                /// cbSize is 64-bit. GetData casts it to int for Marshal.Copy, so the docfile must
                /// fit in an int.
                /// </summary>
                void Stat(out STATSTG pstatstg, [In]UInt32 grfStatFlag);
            }

            /// <summary>
            /// Method order must match the native vtable, because COM calls go by slot, so members
            /// must not be reordered or removed.
            /// </summary>
            [ComImport]
            [Guid("0000000b-0000-0000-C000-000000000046")]
            [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
            internal interface IStorage
            {
                /// <summary>
                /// Streams created or opened in a storage need a share-exclusive mode, and the
                /// reserved arguments must be 0.
                /// </summary>
                void CreateStream(
                [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
                [In]UInt32 grfMode,
                [In]UInt32 reserved1,
                [In]UInt32 reserved2,
                out IStream ppstm);

                /// <summary>
                /// reserved1 must be IntPtr.Zero.
                /// </summary>
                void OpenStream([In, MarshalAs(UnmanagedType.LPWStr)]string pwcsName,
                [In] IntPtr reserved1,
                [In]UInt32 grfMode,
                [In]UInt32 reserved2,
                out IStream ppstm);

                void CreateStorage(
                [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
               [In]UInt32 grfMode,
               [In]UInt32 reserved1,
               [In]UInt32 reserved2,
               out IStorage ppstg);

                /// <summary>
                /// pstgPriority is normally null and snbExclude IntPtr.Zero, which opens the child
                /// storage with no exclusions.
                /// </summary>
                void OpenStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName,
                [In] IStorage pstgPriority,
                [In]UInt32 grfMode,
                [In] IntPtr snbExclude,
                [In]UInt32 reserved,
                out IStorage ppstg);

                /// <summary>
                /// Only pstgDest is used here. A null exclusion list with a count of 0 copies every
                /// element.
                /// </summary>
                void CopyTo([In]UInt32 ciidExclude,
                [In] Guid[] rgiidExclude,
                [In]IntPtr snbExclude,
                [In]IStorage pstgDest);

                void MoveElementTo([In, MarshalAs(UnmanagedType.LPWStr)]string pwcsName,
               [In] IStorage pstgDest,
               [In, MarshalAs(UnmanagedType.LPWStr)]string pwcsNewName,
               [In]UInt32 grfFlags);

                /// <summary>
                /// GetData passes 0 (STGC_DEFAULT).
                /// </summary>
                void Commit([In]UInt32 grfCommitFlags);

                void Revert();

                /// <summary>
                /// The reserved arguments must be 0 and IntPtr.Zero. The enumerator comes back as
                /// IEnumSTATSTG.
                /// </summary>
                void EnumElements([In]UInt32 reserved1,
                 [In]IntPtr reserved2,
                 [In]UInt32 reserved3,
                 out IEnumSTATSTG ppenum);

                void DestroyElement([In, MarshalAs(UnmanagedType.LPWStr)]string pwcsName);

                void RenameElement([In, MarshalAs(UnmanagedType.LPWStr)]string pwcsOldName,
                [In, MarshalAs(UnmanagedType.LPWStr)]string pwcsNewName);

                void SetElementTimes([In, MarshalAs(UnmanagedType.LPWStr)]string pwcsName,
                [In] System.Runtime.InteropServices.ComTypes.FILETIME pctime,
                [In] System.Runtime.InteropServices.ComTypes.FILETIME patime,
                [In] System.Runtime.InteropServices.ComTypes.FILETIME pmtime);

                void SetClass([In] Guid clsid);

                void SetStateBits([In]UInt32 grfStateBits,
                 [In]UInt32 grfMask);

                void Stat(out STATSTG pstatstg, [In]UInt32 grfStatFlag);
            }

            /// <summary>
            /// Declared with no users in the code here, and mirrors the native string-name block
            /// layout.
            /// </summary>
            public struct tagRemSNB
            {
                /// <summary>
                /// ulCntStr counts the strings, ulCntChar counts the characters across all of them,
                /// and rgString points at the packed characters.
                /// </summary>
                public uint ulCntStr;
                public uint ulCntChar;
                public IntPtr rgString;
            }

        }
    }
}
