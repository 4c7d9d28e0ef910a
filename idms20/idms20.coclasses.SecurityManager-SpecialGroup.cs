namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// Runtime-callable wrapper for the security manager's COM class. Creating it activates the COM
    /// class registered under this GUID; the type flag of 2 marks the class as creatable. Because
    /// the class interface is turned off, callers reach members only through the implemented
    /// interfaces.
    /// </summary>
    [ComImport]
    [TypeLibType((short)2)]
    [ClassInterface((short)0)]
    [Guid("9185069D-C1C0-4128-B451-E4285BD9881A")]
    public class CSecurityManagerClass : _CSecurityManager, CSecurityManager
    {
        /// <summary>
        /// Dispatch ids must match the type library exactly. A late-bound caller resolves members
        /// by these ids, so changing one sends calls to a different method.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CPrivileges SystemPrivileges();
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CPrivileges CoreEntityPrivileges([In] CoreEntityTypeCodeEnum peCoreEntityTypeCode);
        
        /// <summary>
        /// The database GUID travels as a BSTR. A null C# string is passed as a null BSTR, not as
        /// an empty one.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CPrivileges SecureEntityPrivileges([In, MarshalAs(UnmanagedType.BStr)] string psDBGUID, [In] int plEntityTypeCode);
        
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecureEntities SecureCustomEntities([In, MarshalAs(UnmanagedType.BStr)] string psDBGUID);
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecureEntities SecureCoreEntities();
        
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecureEntity RetriveSecureEntity([In] int plSecureEntityID);
        
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecureEntity RetriveSecureEntityByTypecode([In, MarshalAs(UnmanagedType.BStr)] string psDBGUID, [In] int plEntityTypeCode);
        
        /// <summary>
        /// Deletion takes the general entity interface rather than the concrete secure entity, so
        /// any entity wrapper can be passed. The result reports the COM method's own outcome and is
        /// not checked here.
        /// </summary>
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteSecureEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poSecureEntity, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        
        /// <summary>
        /// The integer returned comes straight from the COM method. Nothing here says what it
        /// means, so read it against the component's own contract.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveSecureEntity([In, MarshalAs(UnmanagedType.Interface)] CSecureEntity poSecureEntity);
        
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveRolePrivilege([In, MarshalAs(UnmanagedType.Interface)] CRolePrivilege poRolePrivilege);
        
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteRolePrivilege([In, MarshalAs(UnmanagedType.Interface)] _IEntity poRolePrivilege);
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRolePrivilege RetriveRolePrivilege([In] int plRolePrivilegeID);
        
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRolePrivileges RolePrivileges([In, MarshalAs(UnmanagedType.Interface)] _ISecurityPrincipal poRole);
        
        /// <summary>
        /// The query object is handed across as an interface pointer, so it must be a COM-visible
        /// object that implements the helper's query interface.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecurityLabels BulkRetriveSecurityLabels([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        
        [DispId(1610809360)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecurityLabel RetriveSecurityLabel([In] int plSecurityLabelID);
        
        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeactivateSecurityLabel([In, MarshalAs(UnmanagedType.Interface)] _IEntity poSecurityLabel, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveSecurityLabel([In, MarshalAs(UnmanagedType.Interface)] CSecurityLabel poSecurityLabel);
        
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveSecurityLabelAce([In, MarshalAs(UnmanagedType.Interface)] CSecurityLabelAce poSecurityLabelAce);
        
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteSecurityLabelAce([In, MarshalAs(UnmanagedType.Interface)] _IEntity poSecurityLabelAce);
        
        /// <summary>
        /// The parameter spelling here is kept as declared. A named argument in C# must use this
        /// exact name.
        /// </summary>
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetSecurityLabel([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntity, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poSecuritLabel);
        
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveSecurityLabel([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Assign([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntity, [In, MarshalAs(UnmanagedType.Interface)] _ISecurityPrincipal poPrincipal);
        
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveShare([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poAce);
        
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveRestriction([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poAce);
        
        /// <summary>
        /// Share returns an integer while Restrict returns a bool. Each carries the COM method's
        /// own return type, so callers must not treat the two alike.
        /// </summary>
        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Share([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] CEntityAccessAce poAce);
        
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Restrict([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] CEntityAccessAce poAce);
        
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityAccessAces BulkRetriveShareAce([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityAccessAces BulkRetriveRestrictAce([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        /// <summary>
        /// Share, restrict and generic access ACE lookups all take the same database and id pair
        /// but are separate COM methods. Keep each id on its own method when editing.
        /// </summary>
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityAccessAce RetriveShareAce([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In] int plAceID);
        
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityAccessAce RetriveEntityAccessAce([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In] int plAceID);
        
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityAccessAce RetriveRestrictAce([In, MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In] int plAceID);
        
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecurityLabelAce RetriveSecurityLabelAce([In] int plAceID);
        
        [DispId(1610809378)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecurityLabelAces BulkRetriveSecurityLabelAce([In, MarshalAs(UnmanagedType.Interface)] _IEntity poSecurityLabel);
        
        /// <summary>
        /// Parameters are listed one per line. Their order is still the COM signature's order and
        /// must not change.
        /// </summary>
        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetContentSecurityLabel(
            [In, MarshalAs(UnmanagedType.Interface)] _IDB poDB,
            [In, MarshalAs(UnmanagedType.Interface)] _IEntity poFolder,
            [In, MarshalAs(UnmanagedType.Interface)] _IEntity poContentSecuritLabel);

            [DispId(1610809600)]
            public virtual extern CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Proxy for a security object. It can also be serialized and can stand in for a security
    /// principal. A member without a dispatch id is reached through its interface's slot, so the
    /// interface's declared order governs the call.
    /// </summary>
    [ComImport]
    [Guid("EF6E3849-A04F-4595-87AE-70D1EBAEC89E")]
    [TypeLibType((short)2)]
    [ClassInterface((short)0)]
    public class CSecurityObjectProxyClass : _CSecurityObjectProxy, CSecurityObjectProxy, dmsHelper.ISerializable, _ISecurityPrincipal
    {
        /// <summary>
        /// This id equals one used on the security manager. Dispatch ids only need to be unique
        /// within one interface, so the match does no harm.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _ISecurityPrincipal GetPrincipal([In, MarshalAs(UnmanagedType.Interface)] CMasterDB poMasterDB);
        
        /// <summary>
        /// The arguments reference is passed by ref in both directions. The COM side may replace
        /// the object, so callers should read the variable again after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        extern int _ISecurityPrincipal.ID { get; }
        extern string _ISecurityPrincipal.Name { get; }
        extern SecurityPrincipalTypeEnum _ISecurityPrincipal.PrincipalType { get; }

        [DispId(1610809600)]
        public virtual extern int ID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        public virtual extern SecurityPrincipalTypeEnum PrincipalType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Session context that can also be serialized and that acts as a keyed cache.
    /// </summary>
    [ComImport]
    [Guid("F44E794A-AE56-489E-81B6-B6926CD9C707")]
    [ClassInterface((short)0)]
    [TypeLibType((short)2)]
    public class CSessionContextClass : _CSessionContext, CSessionContext, dmsHelper.ISerializable, dmsHelper.ICache
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        
        /// <summary>
        /// The integer returned by Add comes from the COM cache. This wrapper does not define it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Add([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.ICacheItem poCacheItem);
        
        /// <summary>
        /// Keys are BSTRs. A null key and an empty key reach the COM side as different values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string psKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.BStr)] string psKey);
        
        /// <summary>
        /// Check Exist before calling this when a key may be absent. The wrapper does not show what
        /// happens on a miss.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.ICacheItem GetCacheItem([In, MarshalAs(UnmanagedType.BStr)] string psKey);

        [DispId(1610809600)]
        public virtual extern CTicket Ticket { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        public virtual extern CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        public virtual extern CUserAccount WhoAmI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Built-in user group. It is both a persistable entity and a security principal, so one
    /// instance can be saved and also granted rights.
    /// </summary>
    [ComImport]
    [ClassInterface((short)0)]
    [Guid("4850650C-B2FB-4963-A339-A1B6F96832D7")]
    [TypeLibType((short)2)]
    public class CSpecialGroupClass : _CSpecialGroup, CSpecialGroup, _IEntity, dmsHelper.IPersist, _ISecurityPrincipal
    {
        /// <summary>
        /// The default of true is applied by the C# compiler at each call site. A late-bound or
        /// non-C# caller must pass the flag itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In] bool pbValidate = true);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In] bool pbValidate = true);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// The caller's arguments reference may be swapped by the COM side during Load, for the
        /// same reason as in Deserialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        
        /// <summary>
        /// Property accessors are declared as plain methods. C# callers therefore use get_ and set_
        /// calls rather than property syntax.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_IsDirty();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        
        /// <summary>
        /// The context is passed by ref, as the type library declares for this setter. An rvalue
        /// cannot be passed, so hold it in a variable first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        
        /// <summary>
        /// The id is returned as a BSTR string, not as the integer ids the security manager takes.
        /// Convert explicitly when moving between the two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _ISecurityPrincipal.ID { get; }
        extern string _ISecurityPrincipal.Name { get; }
        extern SecurityPrincipalTypeEnum _ISecurityPrincipal.PrincipalType { get; }
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
