namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using dmsHelper;

#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper: ComImport with this GUID makes "new" create the registered COM object,
    /// and every extern member forwards to it, so member order and DispIds must match the type
    /// library.
    /// </summary>
    [ComImport, Guid("4246437F-24C4-4EF6-B5BB-A123BFD3C4FA"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class CDBConnectorClass : _CDBConnector, CDBConnector, _IEntity, IPersist, _IDBConnector
    {
        /// <summary>
        /// DispId fixes the late-bound dispatch number; changing it breaks callers that bind by
        /// IDispatch.
        /// </summary>
        [DispId(0x60030032), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDBAttributeMask();
        [DispId(0x60030033), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDBAttribute([In] DBAttributeMaskEnum peDBAttribute);
        [DispId(0x60030034), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetPassword();
        [DispId(0x60030035), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetUserName();
        /// <summary>
        /// Validation runs by default; passing false skips it on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        /// <summary>
        /// Setter exposed as a method because the parameter is by ref, which a C# property setter
        /// cannot express.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TestConnection();

        // Properties
        public virtual extern int IsDirty { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern IPersistContext PersistContext { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        public virtual extern string ID { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        public virtual extern ObjectStatus Status { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern DBAuthenticationModeEnum AuthenticationMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern int DBAttributeMask { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        public virtual extern string DBGUID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809603)]
        public virtual extern string DBLocation { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        public virtual extern string DBName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809605)]
        public virtual extern DBTypeEnum DBType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        public virtual extern string DBVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809607)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809608)]
        public virtual extern string DisplayName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        public virtual extern bool InteractiveLogin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809610)]
        public virtual extern bool IsAssociated { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809611)]
        public virtual extern bool IsPasswordSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809612)]
        public virtual extern NetworkProtocolEnum NetworkProtocol { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809613)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809614)]
        public virtual extern string Password { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809615)]
        public virtual extern string Port { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809616)]
        public virtual extern DBAttributeMaskEnum SetDBAttributeBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809617)]
        public virtual extern string UserName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
