/*
 * Declares the managed side of a COM security-manager interface. Through it, .NET code reads
 * privilege sets, manages secure entities, role privileges and security labels with their ACEs,
 * and adds or removes share and restrict entries on entities. Each method is marked InternalCall
 * and has no managed body, so the runtime forwards every call through COM to the object behind the
 * interface. Arguments cross as BSTR strings, ints, enum values or interface pointers, and results
 * come back as wrapped COM interfaces, bools or ints. Methods that act on a specific entity's
 * labels or access entries also take an _IDB argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace idms20 {
    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM type by its IID, so the Guid
    /// must match the registered one exactly or casting a COM object to this interface fails.
    /// </summary>
    [ComImport()]
    [Guid("4C934285-7816-4A63-880D-EC04E8B0A8FD")]
    [TypeLibType(4304)]
    public interface _CSecurityManager {
        /// <summary>
        /// Each DispId is the member's dispatch ID, which late-bound callers use, so editing one
        /// breaks the mapping to the COM method; the returned pointer is wrapped by the runtime as
        /// a CPrivileges object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CPrivileges SystemPrivileges();
        
        /// <summary>
        /// The enum argument crosses the COM boundary as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CPrivileges CoreEntityPrivileges([In()] CoreEntityTypeCodeEnum peCoreEntityTypeCode);
        
        /// <summary>
        /// The database GUID is marshaled as a BSTR, so a null .NET string arrives as a null BSTR,
        /// and the integer type code is passed alongside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CPrivileges SecureEntityPrivileges([In()] [MarshalAs(UnmanagedType.BStr)] string psDBGUID, [In()] int plEntityTypeCode);
        
        /// <summary>
        /// Takes a database GUID and returns a collection, whereas SecureCoreEntities below takes
        /// no argument at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecureEntities SecureCustomEntities([In()] [MarshalAs(UnmanagedType.BStr)] string psDBGUID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecureEntities SecureCoreEntities();
        
        /// <summary>
        /// There are two ways to reach one CSecureEntity: this method looks it up by a single
        /// integer ID, and the next one uses a database GUID plus a type code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecureEntity RetriveSecureEntity([In()] int plSecureEntityID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecureEntity RetriveSecureEntityByTypecode([In()] [MarshalAs(UnmanagedType.BStr)] string psDBGUID, [In()] int plEntityTypeCode);
        
        /// <summary>
        /// The entity is typed as _IEntity rather than CSecureEntity, so any COM object exposing
        /// _IEntity can be passed, and the reason string travels as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        bool DeleteSecureEntity([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poSecureEntity, [In()] [MarshalAs(UnmanagedType.BStr)] string psReason);
        
        /// <summary>
        /// Save takes the concrete CSecureEntity and returns an int, whereas the matching delete
        /// takes _IEntity and returns a bool, so callers must handle the two result types
        /// differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        int SaveSecureEntity([In()] [MarshalAs(UnmanagedType.Interface)] CSecureEntity poSecureEntity);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        int SaveRolePrivilege([In()] [MarshalAs(UnmanagedType.Interface)] CRolePrivilege poRolePrivilege);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        bool DeleteRolePrivilege([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poRolePrivilege);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRolePrivilege RetriveRolePrivilege([In()] int plRolePrivilegeID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRolePrivileges RolePrivileges([In()] [MarshalAs(UnmanagedType.Interface)] _ISecurityPrincipal poRole);
        
        /// <summary>
        /// The query object comes from the separate dmsHelper interop namespace and is passed as an
        /// interface pointer, and the result is a CSecurityLabels collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecurityLabels BulkRetriveSecurityLabels([In()] [MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecurityLabel RetriveSecurityLabel([In()] int plSecurityLabelID);
        
        /// <summary>
        /// Labels have a deactivate call taking a reason string rather than a delete call, unlike
        /// secure entities and role privileges.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        bool DeactivateSecurityLabel([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poSecurityLabel, [In()] [MarshalAs(UnmanagedType.BStr)] string psReason);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        int SaveSecurityLabel([In()] [MarshalAs(UnmanagedType.Interface)] CSecurityLabel poSecurityLabel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        int SaveSecurityLabelAce([In()] [MarshalAs(UnmanagedType.Interface)] CSecurityLabelAce poSecurityLabelAce);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        bool DeleteSecurityLabelAce([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poSecurityLabelAce);
        
        /// <summary>
        /// The argument order is database, target entity, then label, and the last two share the
        /// _IEntity type, so swapping them still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        bool SetSecurityLabel([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poSecuritLabel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        bool RemoveSecurityLabel([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        /// <summary>
        /// The principal is passed as _ISecurityPrincipal, the same type that RolePrivileges takes
        /// as its role argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        bool Assign([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity, [In()] [MarshalAs(UnmanagedType.Interface)] _ISecurityPrincipal poPrincipal);
        
        /// <summary>
        /// Both removal calls identify the entry by an _IEntity ACE plus the database, not by the
        /// entity the entry was placed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool RemoveShare([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poAce);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        bool RemoveRestriction([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poAce);
        
        /// <summary>
        /// Share and Restrict take the same CEntityAccessAce argument but return different types,
        /// int here and bool below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        int Share([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] CEntityAccessAce poAce);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        bool Restrict([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] CEntityAccessAce poAce);
        
        /// <summary>
        /// Share ACEs and restrict ACEs have separate bulk lookups, each keyed by database and
        /// entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityAccessAces BulkRetriveShareAce([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityAccessAces BulkRetriveRestrictAce([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        /// <summary>
        /// Single-ACE lookup comes in three variants (share, general entity access and restrict),
        /// and all three take the database and an integer ACE ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityAccessAce RetriveShareAce([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] int plAceID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityAccessAce RetriveEntityAccessAce([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] int plAceID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityAccessAce RetriveRestrictAce([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] int plAceID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecurityLabelAce RetriveSecurityLabelAce([In()] int plAceID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSecurityLabelAces BulkRetriveSecurityLabelAce([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poSecurityLabel);
        
        /// <summary>
        /// Has the same shape as SetSecurityLabel, but the entity argument is named as a folder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        bool SetContentSecurityLabel([In()] [MarshalAs(UnmanagedType.Interface)] _IDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poFolder, [In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poContentSecuritLabel);

        /// <summary>
        /// Both the getter and the setter are InternalCall accessors, so reading or assigning
        /// MasterDB is a COM property call and not a managed field access.
        /// </summary>
        [DispId(1610809600)]
        CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
