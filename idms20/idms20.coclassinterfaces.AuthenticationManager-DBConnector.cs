/*
 * Declares managed COM interop definitions for a set of coclasses, with no managed bodies: every
 * member is InternalCall, so each call goes to the COM object. Each underscore-prefixed interface
 * lists the methods and properties, with their dispatch IDs and marshaling rules. Each interface
 * of the same name without the underscore reuses that GUID and carries CoClass, so C# can write
 * new CDB() and get the named coclass. Collection interfaces expose Item as the default member,
 * Exist, Count and a hidden enumerator so foreach works. Objects pass between the interfaces
 * through their signatures: Login returns a CSessionContext that Logout, RevertToself,
 * ImpersonateUser and CDB.Mount take, the bit-mask option methods take a CDB, and the comment and
 * client cache managers expose an untyped DB property.
 */
namespace idms20
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    // Types
    [ComVisible(true), CoClass(typeof(CAuthenticationManagerClass)), ComImport, Guid("D6703365-507B-412A-AE71-3950B1EA692A")]
    public interface CAuthenticationManager : _CAuthenticationManager
    {
    }

    /// <summary>
    /// Like every CoClass interface here, its Guid equals that of the underscore interface it
    /// extends. After new creates the coclass, the runtime casts the object to this interface by
    /// that IID, so changing one GUID without the other makes construction fail with an invalid
    /// cast.
    /// </summary>
    [ComVisible(true), CoClass(typeof(CAuthorizationManagerClass)), ComImport, Guid("E458741B-F2FE-4A2D-9227-269D0F2B293C")]
    public interface CAuthorizationManager : _CAuthorizationManager
    {
    }

    /// <summary>
    /// DefaultMember("Item") lets late-bound and Visual Basic callers index the object directly.
    /// Item is declared as a method, not an indexed property, so C# callers still write Item(key).
    /// </summary>
    [ComVisible(true), CoClass(typeof(CBitMaskOptionsClass)), ComImport, DefaultMember("Item"), Guid("2A7EF304-150D-447C-A63D-753C44EAF39C")]
    public interface CBitMaskOptions : _CBitMaskOptions
    {
    }

    [ComVisible(true), CoClass(typeof(CCacheItemsClass)), ComImport, DefaultMember("Item"), Guid("3E2C855F-9806-4CD9-BA4B-219BAF48DFA0")]
    public interface CCacheItems : _CCacheItems
    {
    }

    [Guid("F4080AA0-3BAA-4BF1-A03F-01DB483454C1"), CoClass(typeof(CCalendarManagerClass)), ComVisible(true), ComImport]
    public interface CCalendarManager : _CCalendarManager
    {
    }

    [CoClass(typeof(CClientCacheManagerClass)), ComVisible(true), Guid("CA3A7241-596B-466B-AE8E-92674B7A361C"), ComImport]
    public interface CClientCacheManager : _CClientCacheManager
    {
    }

    [Guid("9303EE15-C16E-403D-BDB1-83C89FA9F812"), CoClass(typeof(CCommentClass)), ComVisible(true), ComImport]
    public interface CComment : _CComment
    {
    }

    [Guid("B643FEC6-E485-4F8D-AF12-D4FE6E30410C"), CoClass(typeof(CCommentManagerClass)), ComVisible(true), ComImport]
    public interface CCommentManager : _CCommentManager
    {
    }

    [Guid("CFEF5880-26D9-4FD3-BE14-DEC0C18B190E"), DefaultMember("Item"), ComVisible(true), ComImport, CoClass(typeof(CCommentsClass))]
    public interface CComments : _CComments
    {
    }

    [CoClass(typeof(CConditionExpressionsClass)), ComVisible(true), DefaultMember("Item"), Guid("B6B2CD2C-6D4B-4260-8988-09138918605D"), ComImport]
    public interface CConditionExpressions : _CConditionExpressions
    {
    }

    [Guid("9F58EF95-0FCA-4A56-98A1-38DF9F522E90"), ComImport, CoClass(typeof(CConnectedUsersClass)), DefaultMember("Item"), ComVisible(true)]
    public interface CConnectedUsers : _CConnectedUsers
    {
    }

    [ComVisible(true), Guid("F4A39ACF-C74F-4E22-AF8F-70DFAE18FB0C"), CoClass(typeof(CConnectionManagerClass)), ComImport]
    public interface CConnectionManager : _CConnectionManager
    {
    }

    /// <summary>
    /// CDB extends both _CDB and IDB, so one reference created with new CDB() can call the members
    /// of either interface without a cast.
    /// </summary>
    [ComVisible(true), Guid("BDF10234-D04F-40FF-B5B0-E7E84325A49F"), CoClass(typeof(CDBClass)), ComImport]
    public interface CDB : _CDB, IDB
    {
    }

    [Guid("2B871221-816D-4466-A5D9-9FB65284106C"), CoClass(typeof(CDBConnectorClass)), ComVisible(true), ComImport]
    public interface CDBConnector : _CDBConnector
    {
    }

    /// <summary>
    /// With no InterfaceType attribute, a ComImport interface is treated as dual, and the runtime
    /// binds each call to a vtable slot in declaration order. Reordering, inserting or removing a
    /// member shifts every later slot, so calls would reach the wrong native method. The
    /// TypeLibType flags record that it is dual, dispatchable, automation-compatible and
    /// non-extensible.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("D6703365-507B-412A-AE71-3950B1EA692A")]
    public interface _CAuthenticationManager
    {
        /// <summary>
        /// The CSessionContext returned here is the object that Logout, RevertToself,
        /// ImpersonateUser and _CDB.Mount take. Both arguments are [In] only, so nothing is copied
        /// back, and the enum is passed as its underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSessionContext Login([In, MarshalAs(UnmanagedType.Interface)] _ICredentials loCredentials, [In] AccessTypeEnum peRequestedAccess);

        /// <summary>
        /// Without MarshalAs, a bool in a COM interface method marshals as VARIANT_BOOL, so a
        /// nonzero native result arrives as true. This holds for every bool here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        bool Logout([In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSession);

        /// <summary>
        /// Late-bound callers bind by name through IDispatch, so the spelling RevertToself must
        /// stay as is even though vtable callers bind by slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        bool RevertToself([In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);

        /// <summary>
        /// ImpersonateUser takes an existing session context plus a credentials object of the same
        /// type Login takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        bool ImpersonateUser([In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx, [In, MarshalAs(UnmanagedType.Interface)] _ICredentials loCredentials);
    }

    /// <summary>
    /// Each privilege check returns a PrivilegeLevelEnum rather than a bool, so callers compare
    /// levels instead of testing for success.
    /// </summary>
    [ComImport, Guid("E458741B-F2FE-4A2D-9227-269D0F2B293C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    public interface _CAuthorizationManager
    {
        /// <summary>
        /// AllowAccessEx differs from AllowAccess only by the extra CEntity argument between the
        /// user account and the privilege group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        PrivilegeLevelEnum AllowAccessEx([In, MarshalAs(UnmanagedType.Interface)] CUserAccount poWhoAmI, [In, MarshalAs(UnmanagedType.Interface)] CEntity poEntity, [In] PrivilegeGroupEnum pePrivilegeGroup);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        PrivilegeLevelEnum AllowAccess([In, MarshalAs(UnmanagedType.Interface)] CUserAccount poWhoAmI, [In] PrivilegeGroupEnum pePrivilegeGroup);

        /// <summary>
        /// ChangePassword takes no password argument; its only input is the CUserAccount passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        bool ChangePassword([In, MarshalAs(UnmanagedType.Interface)] CUserAccount poWhoAmI);
    }

    /// <summary>
    /// Unlike the other collections here, this one has no Count, and the methods that change
    /// options need a CDB.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("2A7EF304-150D-447C-A63D-753C44EAF39C")]
    public interface _CBitMaskOptions : IEnumerable
    {
        /// <summary>
        /// GetLabel and GetValue map in opposite directions between an int value and a BSTR label.
        /// IsInList checks a label, and IsBitMasked checks an int bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabel([In] int plValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int GetValue([In, MarshalAs(UnmanagedType.BStr)] string psLabel);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool IsBitMasked([In] int plBit);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        bool IsInList([In, MarshalAs(UnmanagedType.BStr)] string psLabel);

        /// <summary>
        /// The key is an object marshaled as a VARIANT (UnmanagedType.Struct), so a boxed int, a
        /// string or another value reaches the COM object as a VARIANT of matching type. The COM
        /// object decides which keys match. Calling Exist first lets a caller avoid asking Item for
        /// a key that is not there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DispId(0) is DISPID_VALUE, which makes Item the default member for IDispatch callers and
        /// matches DefaultMember("Item") on the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        COption Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DispId(-4) is DISPID_NEWENUM. The COM object returns an IEnumVARIANT, and
        /// EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator, which is what makes foreach
        /// work. Elements arrive typed as object and must be cast. FHidden keeps it out of type
        /// browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();

        /// <summary>
        /// RemoveOption takes the list value as an int, while SetOption takes a label and a bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        bool RemoveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In] int plListValue);

        /// <summary>
        /// SaveOption takes a COption, such as the one SetOption or Item returns, and returns an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        int SaveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.Interface)] COption poOption);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        COption SetOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.BStr)] string psLabel, [In] int plBit);
    }

    /// <summary>
    /// This collection is read-only from the managed side: it exposes Exist, Item, the enumerator
    /// and Count, but no Add or Remove.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("3E2C855F-9806-4CD9-BA4B-219BAF48DFA0")]
    public interface _CCacheItems : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CCacheItem Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();

        /// <summary>
        /// The same DispId appears on the first property of several interfaces. That is valid
        /// because dispatch IDs only need to be unique within one interface.
        /// </summary>
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Reminders and reminder-entity links each get save, delete or remove, retrieve by int ID, and
    /// bulk retrieve by a dmsHelper.IQuery. The misspelled names Retrive and Enity are part of the
    /// binding and must not be renamed.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F4080AA0-3BAA-4BF1-A03F-01DB483454C1")]
    public interface _CCalendarManager
    {
        /// <summary>
        /// Acknowledge and delete take the broader _IEntity, while SaveReminder takes a CReminder.
        /// Any object exposing _IEntity is accepted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        bool AcknowledgeReminder([In, MarshalAs(UnmanagedType.Interface)] _IEntity poReminder);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int SaveReminder([In, MarshalAs(UnmanagedType.Interface)] CReminder poReminder);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool DeleteReminder([In, MarshalAs(UnmanagedType.Interface)] _IEntity poReminder);

        /// <summary>
        /// RetriveReminder looks up a single reminder by its int ID and returns a CReminder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CReminder RetriveReminder([In] int plReminderID);

        /// <summary>
        /// BulkRetriveReminder returns a CReminders collection for the query, whereas the
        /// single-item retrieve takes only an int ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CReminders BulkRetriveReminder([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        /// <summary>
        /// Links are saved as CReminderEntityLink but removed through _IEntity, the same split as
        /// for reminders.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        bool SaveReminderEntityLink([In, MarshalAs(UnmanagedType.Interface)] CReminderEntityLink poReminderEntity);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool RemoveReminderEntityLink([In, MarshalAs(UnmanagedType.Interface)] _IEntity poReminderEntity);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CReminderEntityLink RetriveReminderEnityLink([In] int plReminderEntityID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CReminderEntityList BulkRetriveReminderEntityLink([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
    }

    /// <summary>
    /// The cache manager follows the same pattern. Save takes a CCacheItem and returns an int,
    /// Delete takes any _IEntity, Retrive takes an int ID, and BulkRetrive returns a CCacheItems
    /// collection.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CA3A7241-596B-466B-AE8E-92674B7A361C")]
    public interface _CClientCacheManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int Save([In, MarshalAs(UnmanagedType.Interface)] CCacheItem poCacheItem);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool Delete([In, MarshalAs(UnmanagedType.Interface)] _IEntity poCacheItem);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CCacheItem Retrive([In] int plCacheItemID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CCacheItems BulkRetrive([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        /// <summary>
        /// DB is typed object, so it marshals as a VARIANT. The setter accepts any value, and a COM
        /// object passed in travels as a VARIANT holding an interface pointer.
        /// </summary>
        [DispId(1610809600)]
        object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("9303EE15-C16E-403D-BDB1-83C89FA9F812")]
    public interface _CComment
    {
        /// <summary>
        /// BindToEntity takes the entity as _IEntity and returns nothing, so callers get no success
        /// flag from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
        void BindToEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        /// <summary>
        /// Comment is the only settable property on this interface. CommentBy, CreatedDate and OID
        /// have getters only, so their values come from the COM object.
        /// </summary>
        [DispId(1610809600)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        _ISecurityPrincipal CommentBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// CreatedDate marshals as an OLE DATE, which the runtime converts to a DateTime.
        /// </summary>
        [DispId(1610809602)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Delete takes _IEntity while Save takes CComment, the same split used by the calendar and
    /// cache managers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("B643FEC6-E485-4F8D-AF12-D4FE6E30410C")]
    public interface _CCommentManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool Delete([In, MarshalAs(UnmanagedType.Interface)] _IEntity poComment);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int Save([In, MarshalAs(UnmanagedType.Interface)] CComment poComment);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CComments BulkRetrive([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CComment Retrive([In] int plCommentID);

        /// <summary>
        /// This DB property is also an untyped VARIANT with a getter and a setter.
        /// </summary>
        [DispId(1610809600)]
        object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Like _CCacheItems, this collection has Exist, Item, an enumerator and Count, with no members
    /// to add or remove.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("CFEF5880-26D9-4FD3-BE14-DEC0C18B190E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    public interface _CComments : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CComment Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// This is the only collection here with Add and Remove. Add takes a ConditionExpression, and
    /// Remove takes the same VARIANT key that Item and Exist use.
    /// </summary>
    [ComImport, DefaultMember("Item"), Guid("B6B2CD2C-6D4B-4260-8988-09138918605D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    public interface _CConditionExpressions : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ConditionExpression poConditionExp);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ConditionExpression Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// Remove has DispId 1610809347, the ID Exist uses in the other collections. Dispatch IDs
        /// are per interface, so there is no clash.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// This collection is read-only from the managed side and returns CConnectedUser items.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("9F58EF95-0FCA-4A56-98A1-38DF9F522E90"), DefaultMember("Item")]
    public interface _CConnectedUsers : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CConnectedUser Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F4A39ACF-C74F-4E22-AF8F-70DFAE18FB0C")]
    public interface _CConnectionManager
    {
        /// <summary>
        /// DisconnectUser identifies the user by a ticket ID string rather than an object, and also
        /// sends a reason string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        bool DisconnectUser([In, MarshalAs(UnmanagedType.BStr)] string psTicketID, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        /// <summary>
        /// ConnectedUsers has a getter only. MasterDB has a getter and a setter.
        /// </summary>
        [DispId(1610809600)]
        CConnectedUsers ConnectedUsers { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// On a dual interface, members are called by vtable slot in declaration order, so the order
    /// here must stay the same as on the COM side.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("BDF10234-D04F-40FF-B5B0-E7E84325A49F")]
    public interface _CDB
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809370)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckDBVersion();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809371)]
        void Compact();

        /// <summary>
        /// Mount takes an _IDBConnector together with a session context such as Login returns.
        /// Unmount takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809372)]
        void Mount([In, MarshalAs(UnmanagedType.Interface)] _IDBConnector poConnector, [In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809373)]
        void Unmount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809376)]
        bool IsFeatureEnabled([In] FeatureTypeEnum peFeature);

        /// <summary>
        /// IsEventAudited takes an event code string and returns an int, unlike IsFeatureEnabled,
        /// which returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
        int IsEventAudited([In, MarshalAs(UnmanagedType.BStr)] string psEventCode);

        /// <summary>
        /// DBConnector, GUID, IsReadonly, Schema and State all have getters only.
        /// </summary>
        [DispId(1610809600)]
        CDBConnector DBConnector { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        string GUID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809603)]
        CDBSchemaManager Schema { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809604)]
        DBStateEnum State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The connector holds connection settings as properties, most of them read-write.
    /// DBAttributeMask, DBGUID, DBVersion, IsAssociated, IsPasswordSet and OID are read-only.
    /// </summary>
    [ComImport, Guid("2B871221-816D-4466-A5D9-9FB65284106C"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    public interface _CDBConnector
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809394)]
        void ResetDBAttributeMask();

        /// <summary>
        /// GetDBAttribute tests one DBAttributeMaskEnum value and returns a bool, while
        /// DBAttributeMask returns the whole mask as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809395)]
        bool GetDBAttribute([In] DBAttributeMaskEnum peDBAttribute);

        /// <summary>
        /// ResetPassword and ResetUserName take no arguments and return nothing; they are separate
        /// from assigning the Password and UserName properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809396)]
        void ResetPassword();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809397)]
        void ResetUserName();

        [DispId(1610809600)]
        DBAuthenticationModeEnum AuthenticationMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        int DBAttributeMask { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        string DBGUID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809603)]
        string DBLocation { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        string DBName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809605)]
        DBTypeEnum DBType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        string DBVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809607)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809608)]
        string DisplayName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        bool InteractiveLogin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809610)]
        bool IsAssociated { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809611)]
        bool IsPasswordSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809612)]
        NetworkProtocolEnum NetworkProtocol { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809613)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Password is a read-write string marshaled as a BSTR. IsPasswordSet reads back a bool.
        /// </summary>
        [DispId(1610809614)]
        string Password { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Port is typed as a string, not an int, so callers pass a port number as text.
        /// </summary>
        [DispId(1610809615)]
        string Port { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// SetDBAttributeBit is a property with both a getter and a setter typed
        /// DBAttributeMaskEnum, unlike the int-typed DBAttributeMask.
        /// </summary>
        [DispId(1610809616)]
        DBAttributeMaskEnum SetDBAttributeBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809617)]
        string UserName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
