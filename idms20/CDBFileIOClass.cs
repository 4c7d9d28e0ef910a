namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper for a file stream kept in the database; it implements _IdmsFileStream.
    /// </summary>
    [ComImport, Guid("6CA9E868-E22A-40AE-BFDB-0B50FFEFCFAD"), ClassInterface((short) 0), TypeLibType((short) 2)]
    public class CDBFileIOClass : _CDBFileIO, CDBFileIO, _IdmsFileStream
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Mount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unmount();
        /// <summary>
        /// Text is passed by ref as a BSTR, so the COM side may rewrite the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int WriteText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string psText);
        /// <summary>
        /// The array is passed by ref together with an explicit byte count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int WriteBinary([In, Out] ref Array psBytes, [In] int plByteCount);
    }
#endif
}
