namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// Reads and writes registry-style keys that are stored in the database.
    /// </summary>
    [ComImport, Guid("D144B736-3566-40C5-A987-A85FFB31CAB2"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class CDBRegistryClass : _CDBRegistry, CDBRegistry
    {
        /// <summary>
        /// Values come back as BSTR strings whatever the key.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDBRegistryKey([In] DBRegKeysEnum peRegKey);
        /// <summary>
        /// The bool result reports whether the key was set.
        /// </summary>
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetDBRegistryKey([In] DBRegKeysEnum peRegKey, [In, MarshalAs(UnmanagedType.BStr)] string psKeyValue);
        [DispId(1610809600)]
        public virtual extern CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
