namespace idms20 {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using VBEnumerable20;
    using dmsHelper;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    
    
    /// <summary>
    /// Event handlers receive the same session context type that Logout takes. A handler can
    /// therefore tell which session is ending.
    /// </summary>
    public delegate void _CAuthenticationManager_LogoutEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] CSessionContext poSession);
    
#if !IDMS20_ENGINE
    /// <summary>
    /// ComImport with a Guid means "new CAuthenticationManagerClass()" calls COM activation on that
    /// class id. It fails at run time unless the component is registered on the machine. Changing
    /// the Guid points the wrapper at a different COM class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A864FAF1-CB07-4BD2-8692-E5D3570E75A9")]
    [TypeLibType(((short)2))]
    [ComImport()]
    public class CAuthenticationManagerClass : _CAuthenticationManager, CAuthenticationManager {
        
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means there is no managed body. The runtime
        /// forwards each call to the COM object. The DispId must equal the one on the matching
        /// interface member, or late-bound callers reach a different method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSessionContext Login([In()] [MarshalAs(UnmanagedType.Interface)] _ICredentials loCredentials, [In()] AccessTypeEnum peRequestedAccess);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809354)]
        public virtual extern bool Logout([In()] [MarshalAs(UnmanagedType.Interface)] CSessionContext poSession);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809355)]
        public virtual extern bool RevertToself([In()] [MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809356)]
        public virtual extern bool ImpersonateUser([In()] [MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx, [In()] [MarshalAs(UnmanagedType.Interface)] _ICredentials loCredentials);
    }
#endif
    
#if !IDMS20_ENGINE
    [Guid("E4A689BA-15EF-497D-B007-36FEDA407867")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [ComImport()]
    public class CAuthorizationManagerClass : _CAuthorizationManager, CAuthorizationManager {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809344)]
        public virtual extern PrivilegeLevelEnum AllowAccessEx([In()] [MarshalAs(UnmanagedType.Interface)] CUserAccount poWhoAmI, [In()] [MarshalAs(UnmanagedType.Interface)] CEntity poEntity, [In()] PrivilegeGroupEnum pePrivilegeGroup);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809345)]
        public virtual extern PrivilegeLevelEnum AllowAccess([In()] [MarshalAs(UnmanagedType.Interface)] CUserAccount poWhoAmI, [In()] PrivilegeGroupEnum pePrivilegeGroup);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        public virtual extern bool ChangePassword([In()] [MarshalAs(UnmanagedType.Interface)] CUserAccount poWhoAmI);
    }
#endif
    
#if !IDMS20_ENGINE
    /// <summary>
    /// The class lists every COM interface the object answers to. A cast to any of these interfaces
    /// becomes a QueryInterface on the COM object, so a cast to an interface not listed here fails.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [Guid("28EDE698-A24C-40D0-8F2F-60B9E2370750")]
    [TypeLibType(((short)2))]
    [ComImport()]
    public class CBitMaskOptionsClass : _CBitMaskOptions, CBitMaskOptions, IObjectRepository, IVBEnumerable, System.Collections.IEnumerable {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabel([In()] int plValue);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern int GetValue([In()] [MarshalAs(UnmanagedType.BStr)] string psLabel);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern bool IsBitMasked([In()] int plBit);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern bool IsInList([In()] [MarshalAs(UnmanagedType.BStr)] string psLabel);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        public virtual extern bool Exist([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern COption Item([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809353)]
        public virtual extern bool RemoveOption([In()] [MarshalAs(UnmanagedType.Interface)] CDB poDB, [In()] int plListValue);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809354)]
        public virtual extern int SaveOption([In()] [MarshalAs(UnmanagedType.Interface)] CDB poDB, [In()] [MarshalAs(UnmanagedType.Interface)] COption poOption);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern COption SetOption([In()] [MarshalAs(UnmanagedType.Interface)] CDB poDB, [In()] [MarshalAs(UnmanagedType.BStr)] string psLabel, [In()] int plBit);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In()] [MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In()] DependencyTypeEnum peDependencyType, [In()] int plReferenceID = -1, [In()] bool CacheObject = false, [In()] [MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        
        /// <summary>
        /// SpecialName marks these as property accessors to the runtime. Removing it changes how
        /// tools and late binders see the member, but the vtable slot stays the same.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern IQuery get_Filter();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_Filter([In()] [MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Skip([In()] int plSkipItemCount);
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("EE996C27-7BFD-4C95-830D-B5FB84B40512")]
    public interface _CBitMaskValue {
    }
    
#if !IDMS20_ENGINE
    /// <summary>
    /// This class declares no members of its own. Its members here come from ISerializable and
    /// _IObjectContext. Serialize returns a BSTR string, and Deserialize takes its arguments by
    /// reference.
    /// </summary>
    [TypeLibType(((short)2))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("44BAD6DB-9CA9-4036-94A3-CC78447DF2CE")]
    [ComImport()]
    public class CBitMaskValueClass : _CBitMaskValue, CBitMaskValue, _IFieldValue, dmsHelper.ISerializable, _IObjectContext {
        
        /// <summary>
        /// poArgument is [In][Out] by ref, so the component may replace the IArguments object the
        /// caller passed. Read the variable again after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Deserialize([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
        extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
        extern bool _IFieldValue.IsNullValue { get; }
        extern string _IFieldValue.SchemaName { get; }
    }
#endif
    
#if !IDMS20_ENGINE
    /// <summary>
    /// _CCacheItems and IVBEnumerable both declare Reset and Skip with the same parameters but
    /// different return types, void and int. C# cannot overload on return type alone, so the
    /// IVBEnumerable versions are implemented explicitly further down.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A57B7D04-36EA-47B6-8C96-2780CE430396")]
    [DefaultMember("Item")]
    [TypeLibType(((short)2))]
    [ComImport()]
    public class CCacheItemsClass : _CCacheItems, CCacheItems, _IEntityIterator, IVBEnumerable, IObjectRepository, System.Collections.IEnumerable {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern bool Exist([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CCacheItem Item([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNext();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDone();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In()] int plSkipCount);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        
        /// <summary>
        /// This is reachable only through an IVBEnumerable reference. A plain Reset() call on the
        /// class picks the void version from _CCacheItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int VBEnumerable20.IVBEnumerable.Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int VBEnumerable20.IVBEnumerable.Skip([In()] int plSkipItemCount);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In()] [MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In()] DependencyTypeEnum peDependencyType, [In()] int plReferenceID = -1, [In()] bool CacheObject = false, [In()] [MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IQuery get_Filter();
        
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Filter([In()] [MarshalAs(UnmanagedType.Interface)] IQuery poQuery);

        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
    
    [Guid("805EBF08-D0AF-48B4-9C9F-F4074522F2CD")]
    [TypeLibType(((short)2))]
    public interface _CCacheItem {
        [DispId(1610809600)]
        string ItemID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        string ItemKey { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        string ItemType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        string ItemValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
#if !IDMS20_ENGINE
    /// <summary>
    /// A cache item is a persistable entity. It is written with Insert or Update, and its state is
    /// tracked by IsDirty, ResetDirty and Status.
    /// </summary>
    [TypeLibType(((short)2))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("C715B8C2-4714-43C5-9673-26E13B2E50CF")]
    public class CCacheItemClass : _CCacheItem, CCacheItem, dmsHelper.IPersist, _IEntity {
        
        /// <summary>
        /// pbValidate is true by default. Passing false skips the component's validation step for
        /// this write.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In()] bool pbValidate = true);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In()] bool pbValidate = true);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        
        /// <summary>
        /// IsDirty returns an int, not a bool. Test it against 0 rather than against 1 or true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern int get_IsDirty();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IPersistContext get_PersistContext();
        
        /// <summary>
        /// Value is passed by reference, so the component may hand back a different context through
        /// this same variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern void set_PersistContext([In()] [MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        public virtual extern ObjectStatus get_Status();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern string ItemID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern string ItemKey { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        public virtual extern string ItemType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        public virtual extern string ItemValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
    
#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [Guid("961CBBC1-1CD9-4772-BB7A-EBEF2E2C838F")]
    [ComImport()]
    public class CCalendarManagerClass : _CCalendarManager, CCalendarManager {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        public virtual extern bool AcknowledgeReminder([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poReminder);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern int SaveReminder([In()] [MarshalAs(UnmanagedType.Interface)] CReminder poReminder);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern bool DeleteReminder([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poReminder);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CReminder RetriveReminder([In()] int plReminderID);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CReminders BulkRetriveReminder([In()] [MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809351)]
        public virtual extern bool SaveReminderEntityLink([In()] [MarshalAs(UnmanagedType.Interface)] CReminderEntityLink poReminderEntity);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809352)]
        public virtual extern bool RemoveReminderEntityLink([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poReminderEntity);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CReminderEntityLink RetriveReminderEnityLink([In()] int plReminderEntityID);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CReminderEntityList BulkRetriveReminderEntityLink([In()] [MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
    }
#endif
    
#if !IDMS20_ENGINE
    [TypeLibType(((short)2))]
    [ComImport()]
    [Guid("61D34B09-7798-4411-9048-21A008D73EB0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CClientCacheManagerClass : _CClientCacheManager, CClientCacheManager {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        public virtual extern int Save([In()] [MarshalAs(UnmanagedType.Interface)] CCacheItem poCacheItem);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern bool Delete([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poCacheItem);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CCacheItem Retrive([In()] int plCacheItemID);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CCacheItems BulkRetrive([In()] [MarshalAs(UnmanagedType.Interface)] IQuery poQuery);

        [DispId(1610809600)]
        public virtual extern object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
    
    /// <summary>
    /// Many of the following interfaces and classes declare no members in this file. They still
    /// need their Guid, because casts and activation identify the COM type by it.
    /// </summary>
    [TypeLibType(((short)2))]
    [DefaultMember("Item")]
    [Guid("F85C2FE3-F44D-4700-AF62-0A19BD64EDBC")]
    public interface _CEntityRepositoryObject {
    }
    
#if !IDMS20_ENGINE
    [TypeLibType(((short)2))]
    [ComImport()]
    [Guid("EE96DFEE-62B5-42AC-BB67-8425BAFCFFE0")]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEntityRepositoryObjectClass : _CEntityRepositoryObject, CEntityRepositoryObject {
    }
#endif
    
    [TypeLibType(((short)2))]
    [DefaultMember("Item")]
    [Guid("EC913608-48B6-4AEC-9537-0CC876D6F9BB")]
    public interface _CEntitySet {
    }
    
#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [Guid("16D0B0CD-C734-4299-9198-4F29B7EE07D9")]
    [TypeLibType(((short)2))]
    [ComImport()]
    public class CEntitySetClass : _CEntitySet, CEntitySet {
    }
#endif
    
#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [Guid("BE0BEC71-7917-4BBB-BDE2-7BC09FC7210F")]
    [ComImport()]
    public class CEnumItemClass : _CEnumItem, CEnumItem {
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("E561AD21-91FE-4C9A-B4C1-F6E4F7DD3ABE")]
    public interface _CEnumItem {
    }
    
    [DefaultMember("Item")]
    [Guid("1DA6D650-A1E1-4C11-8414-162C13B428F1")]
    [TypeLibType(((short)2))]
    public interface _CEnumItems {
        
        [DispId(1610809346)]
        bool Exist([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEnumItem Item([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
        
        void Reset();
        
        void GetNext();
        
        bool IsDone();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity CurrentItem();
        
        void Skip([In()] int plSkipCount);
        
        int GetNext([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        
        void Init([In()] [MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In()] DependencyTypeEnum peDependencyType, [In()] int plReferenceID = -1, [In()] bool CacheObject = false, [In()] [MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuery get_Filter();
        
        void set_Filter([In()] [MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
    }
    
#if !IDMS20_ENGINE
    /// <summary>
    /// CEnumItemsClass lists IVBEnumerable as well, so it has the same void/int clash on Reset and
    /// Skip. The explicit IVBEnumerable implementations below resolve it.
    /// </summary>
    [ComImport()]
    [Guid("A25FD819-30E0-475B-A657-651F8E253BC6")]
    [DefaultMember("Item")]
    [TypeLibType(((short)2))]
    [ClassInterface(ClassInterfaceType.None)]
    public class CEnumItemsClass : _CEnumItems, CEnumItems, IVBEnumerable {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809346)]
        public virtual extern bool Exist([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEnumItem Item([In()] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNext();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDone();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Skip([In()] int plSkipCount);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int VBEnumerable20.IVBEnumerable.Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int VBEnumerable20.IVBEnumerable.Skip([In()] int plSkipItemCount);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In()] [MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In()] DependencyTypeEnum peDependencyType, [In()] int plReferenceID = -1, [In()] bool CacheObject = false, [In()] [MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IQuery get_Filter();
        
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Filter([In()] [MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("5B27ABFE-8FD8-4241-B812-14B196258437")]
    public interface _CGroup {
        [DispId(1610809600)]
        bool Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
#if !IDMS20_ENGINE
    [Guid("92872E7D-F9B1-4B7F-8016-B44199EE9AC1")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [ComImport()]
    public class CGroupClass : _CGroup, CGroup {
        [DispId(1610809600)]
        public virtual extern bool Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
    
#if !IDMS20_ENGINE
    [TypeLibType(((short)2))]
    [ComImport()]
    [Guid("39802F19-039D-44C9-BFD0-A79285F341FC")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CGroupMembershipClass : _CGroupMembership, CGroupMembership {
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("89E147D7-EA44-4C5A-A652-8E86EE440069")]
    public interface _CGroupMembership {
    }
    
#if !IDMS20_ENGINE
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [Guid("93BF5226-36B5-49FC-9F53-057625EA78EA")]
    public class CInstalledPlugInClass : _CInstalledPlugIn, CInstalledPlugIn {
    }
#endif
    
    [Guid("8AB2CFA4-0956-48C5-9452-404937CE8BF5")]
    [TypeLibType(((short)2))]
    public interface _CInstalledPlugIn {
    }
    
#if !IDMS20_ENGINE
    [ComImport()]
    [Guid("C0B2FE0B-626F-4D07-A623-DC72E65F925E")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    public class CInstanceClass : _CInstance, CInstance {
    }
#endif
    
    [Guid("BEBFFBE8-927D-41A7-959E-4D1956C1EE4D")]
    [TypeLibType(((short)2))]
    public interface _CInstance {
    }
    
    [DefaultMember("Item")]
    [TypeLibType(((short)2))]
    [Guid("3B61E454-72AF-4556-B6BB-41BA417D0613")]
    public interface _CInstances {
    }
    
#if !IDMS20_ENGINE
    [TypeLibType(((short)2))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7495C660-8AA6-402C-8BA6-732B24F6E39F")]
    [ComImport()]
    [DefaultMember("Item")]
    public class CInstancesClass : _CInstances, CInstances {
    }
#endif
    
    [Guid("57A52112-5488-48FA-A343-0B19953C8099")]
    [TypeLibType(((short)2))]
    public interface _CItemVersion {
    }
    
#if !IDMS20_ENGINE
    [Guid("B2BE58A5-3952-4292-A53B-0C40A7B3AAB6")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [ComImport()]
    public class CItemVersionClass : _CItemVersion, CItemVersion {
    }
#endif
    
    [DefaultMember("Item")]
    [TypeLibType(((short)2))]
    [Guid("F2F66A4C-56B5-4BBE-88E2-2A475365E6A7")]
    public interface _CObjectLibrary {
    }
    
#if !IDMS20_ENGINE
    [TypeLibType(((short)2))]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FC00C8CF-88A0-419A-88C7-B810B7C82F09")]
    [DefaultMember("Item")]
    [ComImport()]
    public class CObjectLibraryClass : _CObjectLibrary, CObjectLibrary {
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("3EC13523-FBF2-4504-AB1F-9AFE0720A3A8")]
    public interface _COption {
        [DispId(1610809600)]
        string ListLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        int ListValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
#if !IDMS20_ENGINE
    [Guid("F94156F2-7FA2-49EA-B41E-61B8F18BC759")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [TypeLibType(((short)2))]
    public class CPagedRowsetClass : _CPagedRowset, CPagedRowset {
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("89E5EBA0-F9CC-4BD5-BE82-E5BB917F18BD")]
    public interface _CPagedRowset {
    }
    
    [Guid("CA24D204-9956-4A84-BC4E-5F0DBB35668B")]
    [TypeLibType(((short)2))]
    public interface _CReminder {
    }
    
#if !IDMS20_ENGINE
    /// <summary>
    /// The class name CReminderEntityClass differs from its interfaces _CReminderEntityLink and
    /// CReminderEntityLink. Callers create it under this class name.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [Guid("45791A0A-1CEE-41D4-846A-3B41CE29DFB8")]
    public class CReminderEntityClass : _CReminderEntityLink, CReminderEntityLink {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity get_Entity();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Entity([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref _IEntity poEntity);
    }
#endif
    
    /// <summary>
    /// Each interface exposes a single Invoke method with the sender and the event-info object.
    /// These are callback shapes for reminder-entity-link events, named after the commit-insert,
    /// pre-load and post-load events.
    /// </summary>
    public interface _EReminderEntityLink_CommitInsertEventEventHandler2 {
        
        void Invoke([In()] [MarshalAs(UnmanagedType.Interface)] CReminderEntityLink piSender, [In()] [MarshalAs(UnmanagedType.Interface)] dmsHelper.ICommitInsertEventInfo pIEventInfo);
    }
    
    public interface _EReminderEntityLink_PreLoadEventEventHandler2 {
        
        void Invoke([In()] [MarshalAs(UnmanagedType.Interface)] CReminderEntityLink piSender, [In()] [MarshalAs(UnmanagedType.Interface)] dmsHelper.IPreLoadEventInfo pIEventInfo);
    }
    
    public interface _EReminderEntityLink_PostLoadEventEventHandler {
        
        void Invoke([In()] [MarshalAs(UnmanagedType.Interface)] CReminderEntityLink piSender, [In()] [MarshalAs(UnmanagedType.Interface)] dmsHelper.IPostLoadEventInfo pIEventInfo);
    }
    
    [TypeLibType(((short)2))]
    [Guid("FC1E5AE1-4E83-465F-A3DC-478E687BA67E")]
    public interface _COLEDBDostuff {
    }
    
#if !IDMS20_ENGINE
    [Guid("E1C00D6D-1109-42BF-8AF2-F7E7D85BC17E")]
    [TypeLibType(((short)2))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class COLEDBDostuffClass : _COLEDBDostuff, COLEDBDostuff {
    }
#endif
    
    [Guid("6018EA31-6828-4BC0-97EF-7B74F7DD0BAF")]
    [TypeLibType(((short)2))]
    public interface _CPersistContext {
    }
    
#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("FEE863F2-FA57-4E6F-B764-004AC92D6F34")]
    [TypeLibType(((short)2))]
    public class CPersistContextClass : _CPersistContext, CPersistContext {
    }
#endif
    
    /// <summary>
    /// The component calls DllMain on a plug-in and passes the plug-in server. The method name is
    /// part of the COM contract and is unrelated to the Win32 DLL entry point.
    /// </summary>
    [TypeLibType(((short)2))]
    [Guid("E71BC7B1-8A4B-4AA9-9862-510D47BA8777")]
    public interface _CPlugIn {
        
        [DispId(1610809344)]
        void DllMain([In()] [MarshalAs(UnmanagedType.Interface)] CPlugInServer poPlugInSvr);
    }
    
#if !IDMS20_ENGINE
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    [Guid("0A5F0334-67AF-4CB7-9328-5EBEEED5FF0B")]
    [ComImport()]
    public class CPlugInClass : _CPlugIn, CPlugIn {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809344)]
        public virtual extern void DllMain([In()] [MarshalAs(UnmanagedType.Interface)] CPlugInServer poPlugInSvr);
    }
#endif
    
#if !IDMS20_ENGINE
    [Guid("1F1733F3-CC5B-4364-9FF8-B8C655AB2046")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)2))]
    public class CPlugInServerClass : _CPlugInServer, CPlugInServer {
    }
#endif
    
    [Guid("694A6A08-07E8-4847-BEF9-03C69AD4B6AD")]
    [TypeLibType(((short)2))]
    public interface _CPlugInServer {
    }
    
    [Guid("693930C0-B44E-4A6E-94F5-8C2AAF9E669E")]
    [TypeLibType(((short)2))]
    public interface _CPrivilege {
        [DispId(1610809600)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
    [TypeLibType(((short)2))]
    [Guid("93348B2F-6F48-485C-BE82-F2CF82112DD6")]
    public interface _CPrivilegesClaim {
    }
    
#if !IDMS20_ENGINE
    [Guid("B5ED4BA1-77CD-4C4A-9929-907851F4754A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [TypeLibType(((short)2))]
    public class CPrivilegesClaimClass : _CPrivilegesClaim, CPrivilegesClaim {
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("4F9C18E9-9E2C-4203-82AC-86CAEFCF31D5")]
    public interface _CRepositoryLocator {
    }
    
#if !IDMS20_ENGINE
    [TypeLibType(((short)2))]
    [Guid("5FC0AC49-B651-4A9F-84F3-F67428258E44")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class CRepositoryLocatorClass : _CRepositoryLocator, CRepositoryLocator {
    }
#endif
    
    [TypeLibType(((short)2))]
    [Guid("70181F5F-D60B-47CB-A97A-FAA8E4F7AE8C")]
    public interface _CRole {
        [DispId(1610809600)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
#if !IDMS20_ENGINE
    [TypeLibType(((short)2))]
    [Guid("058DF09C-D13F-419A-B9A2-B0388DEA9965")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class CSchemaDefLoaderClass : _CSchemaDefLoader, CSchemaDefLoader {
    }
#endif
    
    [Guid("F14EA48A-8BA5-422C-AA87-F2A3014614AA")]
    [TypeLibType(((short)2))]
    public interface _CSchemaDefLoader {
    }
    
    public enum dmsReminderAssociationEnum {
        
        dmsAssociateReminder = 1,

        dmsRemoveReminderAssociation = 2,
    }
    
    /// <summary>
    /// dmsAllCacheTables (32) and dmsLastCacheTable (33) sit well above dmsLCMRefreshClientCache
    /// (0). Keep the numbers exactly as they are, because the component compares them as plain
    /// values.
    /// </summary>
    public enum dmsGlobalCacheManagerEnum {
        
        dmsLCMRefreshClientCache = 0,
        
        dmsAllCacheTables = 32,
        
        dmsLastCacheTable = 33,
    }
}
