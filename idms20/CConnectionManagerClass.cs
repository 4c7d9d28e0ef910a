namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    [ClassInterface((short) 0), Guid("44B1BF5C-6EB5-48AB-A392-510F73C3B8D2"), TypeLibType((short) 2), ComImport]
    public class CConnectionManagerClass : _CConnectionManager, CConnectionManager
    {
        /// <summary>
        /// The user is identified by ticket id rather than user id. The bool result reports the
        /// outcome, so callers must check it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern bool DisconnectUser([In, MarshalAs(UnmanagedType.BStr)] string psTicketID, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(1610809600)]
        public virtual extern CConnectedUsers ConnectedUsers { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
