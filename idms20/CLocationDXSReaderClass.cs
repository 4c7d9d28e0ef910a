namespace idms20
{
    using dmsHelper;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM wrapper for reading a storage location; the GUID must match the registered coclass.
    /// </summary>
    [Guid("67B3F780-8960-499B-B1DA-FC0935A1A526"), ClassInterface((short) 0), ComImport, TypeLibType((short) 2)]
    public class CLocationDXSReaderClass : _CLocationDXSReader, CLocationDXSReader, IArguments
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        public virtual extern void Read([In, MarshalAs(UnmanagedType.BStr)] string psServiceTicket);
    }
#endif
}
