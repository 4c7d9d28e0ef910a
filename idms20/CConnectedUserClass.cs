namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// This class is creatable and has no class interface, so serialization goes through
    /// dmsHelper.ISerializable.
    /// </summary>
    [ClassInterface((short) 0), ComImport, Guid("7898B9BB-12BA-4BD6-AF4B-7C8A5694A8C7"), TypeLibType((short) 2)]
    public class CConnectedUserClass : _CConnectedUser, CConnectedUser, dmsHelper.ISerializable
    {
        /// <summary>
        /// The arguments object is passed in and out by ref, so after the call the caller's
        /// reference may point to a different object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        [DispId(1610809600)]
        public virtual extern LicenseTypeEnum AllotedLicenseType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern AppTypeEnum AppType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern CUser LogonUser { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern string MachineName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        public virtual extern string OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809605)]
        public virtual extern DateTime SessionStartedOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
