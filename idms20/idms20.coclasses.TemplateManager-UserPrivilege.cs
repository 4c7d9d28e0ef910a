namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

#if !IDMS20_ENGINE
    /// <summary>
    /// These classes are runtime-callable wrappers. Every member is an extern InternalCall with
    /// MethodCodeType.Runtime, so the CLR forwards each call to the COM object named by the Guid;
    /// the class has no managed bodies of its own.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("2F373037-9691-4E74-B9D8-74711D1BB818"), TypeLibType(2)]
    public class CTemplateManagerClass : _CTemplateManager, CTemplateManager
    {
        /// <summary>
        /// The DispId values must match the component's type library, because late-bound calls are
        /// dispatched by these ids rather than by name; renaming a method here is harmless, but
        /// changing an id breaks dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFileTemplates BulkRetriveFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFileTemplate RetriveFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [In] int plFileTemplateID);
        /// <summary>
        /// The int result is whatever the component returns from saving; the shown code does not
        /// define what it means.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        public virtual extern int SaveFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.Interface), In] CFileTemplate poFileTemplate);
        /// <summary>
        /// Deletion accepts any _IEntity, not only a CFileTemplate, while saving requires the
        /// concrete CFileTemplate interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        public virtual extern bool DeleteFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.Interface), In] _IEntity poFileTemplate);
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("0A68014D-4867-462E-8DFE-6A8D4058DD2B"), TypeLibType(2)]
    public class CTicketClass : _CTicket, CTicket, dmsHelper.ISerializable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        public virtual extern bool RenewTicket();
        /// <summary>
        /// Deserialize has no DispId, so it is reached through the ISerializable interface vtable;
        /// the ref IArguments may be replaced by the component on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);
        /// <summary>
        /// The result is marshalled as a BSTR; the interop layer frees the native string once it is
        /// copied into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        [DispId(1610809600)]
        public virtual extern string TicketID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern AccessTypeEnum AccessType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("92688983-05DE-4A8E-A3CA-59614BA2D026"), TypeLibType(2)]
    public class CTimeValueClass : _CTimeValue, CTimeValue, dmsHelper.ISerializable, _IFieldValue, _IObjectContext
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([MarshalAs(UnmanagedType.Interface), Out, In] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
        extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
        extern bool _IFieldValue.IsNullValue { get; }
        extern string _IFieldValue.SchemaName { get; }
        [DispId(1610809600)]
        public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, Guid("EE486817-C55A-4357-A030-8C7B906A9B0F"), ClassInterface(ClassInterfaceType.None), TypeLibType(2)]
    public class CUserAccountClass : _CUserAccount, CUserAccount, dmsHelper.ISerializable
    {
        /// <summary>
        /// Passwords cross into the component as BSTRs, so they exist in managed string memory as
        /// plain text until garbage collection reclaims them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)]
        public virtual extern bool VerifyPassword([MarshalAs(UnmanagedType.BStr), In] string psPassword);
        /// <summary>
        /// Unlike the manager's ChangePassword, this overload also needs the CMasterDB connection
        /// and acts on this account object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030015)]
        public virtual extern bool ChangePassword([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.BStr), In] string psOldPassword, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([MarshalAs(UnmanagedType.Interface), Out, In] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        [DispId(1610809600)]
        public virtual extern CUserPrivileges SystemPrivileges { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern int UserID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern bool ChangePasswordForNextLogin { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern string UserFullName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        public virtual extern string UserName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [Guid("0A9CCC28-C449-4388-85BF-82011A9A8C9C"), ClassInterface(ClassInterfaceType.None), TypeLibType(2), ComImport]
    public class CUserClass : _CUser, CUser, _IEntity, dmsHelper.IPersist, _ISecurityPrincipal
    {
        /// <summary>
        /// pbValidate defaults to true, so validation runs unless the caller passes false
        /// explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([Optional, DefaultParameterValue(true), In] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([MarshalAs(UnmanagedType.Interface), In, Out] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        /// <summary>
        /// The setter takes its argument by ref, as the type library declares; callers must pass a
        /// variable, not an expression.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_PersistContext([MarshalAs(UnmanagedType.Interface), In] ref dmsHelper.IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        /// <summary>
        /// Property accessors appear as get_/set_ methods marked SpecialName, because the COM
        /// interface exposes them as property procedures.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        /// <summary>
        /// IsDirty is returned as an int, not a bool, so compare it against zero instead of
        /// treating it as a boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern int get_IsDirty();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        extern int _ISecurityPrincipal.ID { get; }
        extern string _ISecurityPrincipal.Name { get; }
        extern SecurityPrincipalTypeEnum _ISecurityPrincipal.PrincipalType { get; }
        [DispId(1610809600)]
        public virtual extern bool Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern string EmailID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        public virtual extern string FullName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        public virtual extern bool IsSystemDefined { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        public virtual extern bool Locked { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809605)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809606)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809607)]
        public virtual extern ISecurityPrincipal PrimaryGroup { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809608)]
        public virtual extern CRoles Roles { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809609)]
        public virtual extern bool ChangePasswordForNextLogin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809610)]
        public virtual extern CPropertyBag Properties { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    [Guid("35CAAAA9-E612-466F-9DC2-7943AC2AFA09"), ClassInterface(ClassInterfaceType.None), TypeLibType(2), ComImport]
    public class CUserGroupClass : _CUserGroup, CUserGroup, dmsHelper.ISerializable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([MarshalAs(UnmanagedType.Interface), Out, In] ref dmsHelper.IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// DefaultMember("Item") together with DispId(0) on Item makes Item the default member, so
    /// late-bound callers can index the collection directly; changing either breaks that indexing.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("C3DD9A3D-19CC-4AF7-82A7-9487433790E2"), ClassInterface(ClassInterfaceType.None), TypeLibType(2)]
    public class CUserGroupsClass : _CUserGroups, CUserGroups, dmsHelper.IObjectRepository, VBEnumerable20.IVBEnumerable, IEnumerable
    {
        /// <summary>
        /// pvIndexKey is marshalled as a VARIANT (UnmanagedType.Struct), so a number, a string or
        /// another variant-compatible value can serve as the key, as the component accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CUserGroup Item([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030003)]
        public virtual extern CUserGroup GetUserGroupByName([MarshalAs(UnmanagedType.BStr), In] string psGroupName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetString();
        /// <summary>
        /// DispId -4 marks this as the COM enumerator slot (DISPID_NEWENUM), and TypeLibFunc 0x40
        /// hides it from type browsers; the custom marshaler turns the returned IEnumVARIANT into a
        /// .NET IEnumerator, so foreach over this collection works only while both attributes stay
        /// as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Defaults when arguments are left out: plReferenceID -1, CacheObject false,
        /// psObjectSpaceID an empty BSTR. The DefaultParameterValue attributes only help callers
        /// that honour them; C# 2.0 callers must pass every argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In, Optional, DefaultParameterValue(-1)] int plReferenceID, [Optional, DefaultParameterValue(false), In] bool CacheObject, [Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue(""), In] string psObjectSpaceID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_Filter([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
        /// <summary>
        /// NextItem is an in/out VARIANT: the item comes back through the ref argument, and the int
        /// return is the status code from the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([MarshalAs(UnmanagedType.Struct), In, Out] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Skip([In] int plSkipItemCount);
    }
#endif

#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("3003EC8A-EAA8-430E-B7DD-DDABE39355E1"), TypeLibType(2)]
    public class CUserManagerClass : _CUserManager, CUserManager
    {
        /// <summary>
        /// Users and groups are deactivated, each with a reason string, whereas roles are deleted
        /// outright.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        public virtual extern bool DeactivateUser([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.BStr), In] string psReason);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        public virtual extern int SaveUser([MarshalAs(UnmanagedType.Interface), In] CUser poUser);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        public virtual extern bool DeactivateGroup([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup, [MarshalAs(UnmanagedType.BStr), In] string psReason);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030006)]
        public virtual extern int SaveGroup([MarshalAs(UnmanagedType.Interface), In] CGroup poGroup);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        public virtual extern bool DeleteRole([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole, [MarshalAs(UnmanagedType.BStr), In] string psReason);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030008)]
        public virtual extern int SaveRole([MarshalAs(UnmanagedType.Interface), In] CRole poRole);
        /// <summary>
        /// SetPassword takes no old password, while ChangePassword below does. Every call returns
        /// the component's bool success flag, which callers must check, because failure is not
        /// guaranteed to throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        public virtual extern bool SetPassword([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        public virtual extern bool ChangePassword([MarshalAs(UnmanagedType.BStr), In] string psOldPassword, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000b)]
        public virtual extern bool LockUserAccount([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000c)]
        public virtual extern bool UnlockUserAccount([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        public virtual extern bool AddUserGroupLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000e)]
        public virtual extern bool RemoveUserGroupLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000f)]
        public virtual extern bool AddUserRoleLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030010)]
        public virtual extern bool RemoveUserRoleLink([In, MarshalAs(UnmanagedType.Interface)] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole);
        /// <summary>
        /// The Bulk* methods take an IQuery filter; the Retrive* methods look up a single principal
        /// by its integer id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030011)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CUsers BulkRetriveUsers([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030012)]
        public virtual extern CGroups BulkRetriveGroups([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030013)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSpecialGroups BulkRetriveSpecialGroups([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030014)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRoles BulkRetriveRoles([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030015)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CUser RetriveUser([In] int plUserID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030016)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CGroup RetriveGroup([In] int plGroupID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030017)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRole RetriveRole([In] int plRoleID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030018)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSpecialGroup RetriveSpecialGroup([In] int plSpecialGroupID);
        [DispId(1610809600)]
        public virtual extern CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E23EA8B8-B5B5-49D7-B772-17632F002A10"), TypeLibType(2)]
    public class CUserPrivilegeClass : _CUserPrivilege, CUserPrivilege, dmsHelper.ISerializable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([Out, In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        /// <summary>
        /// The attribute order differs from the sibling classes, but the marshalling is the same: a
        /// BSTR return.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Serialize();
        [DispId(1610809600)]
        public virtual extern PrivilegeLevelEnum AccessLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
