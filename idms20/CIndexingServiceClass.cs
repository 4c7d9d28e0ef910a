namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM class wrapper; the GUID must match the registered coclass, and every method is
    /// implemented by the component, so signatures and DispIds must stay as the type library
    /// defines them.
    /// </summary>
    [ClassInterface((short) 0), Guid("ADF7F338-C3E8-4B1F-80B5-7BDFF5695CC6"), TypeLibType((short) 2), ComImport]
    public class CIndexingServiceClass : _CIndexingService, CIndexingService
    {
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanIndexFile([In, MarshalAs(UnmanagedType.BStr)] string psFileExt);
        /// <summary>
        /// Passes and returns the image as a COM interface; callers take the returned object rather
        /// than assuming the argument was changed in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CImage ExtractText([In, MarshalAs(UnmanagedType.Interface)] CImage poImage);
    }
#endif
}
