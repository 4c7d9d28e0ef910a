namespace idms20
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using dmsHelper;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __CDataManager_SinkHelper : __CDataManager
    {
        public __CDataManager_CompletedEventHandler m_CompletedDelegate;
        /// <summary>
        /// Zero until Advise returns the connection's cookie. Unadvise needs that same cookie to
        /// drop the connection.
        /// </summary>
        public int m_dwCookie;

        internal __CDataManager_SinkHelper()
        {
            m_dwCookie = 0;
            m_CompletedDelegate = null;
        }

        public void Completed(int status, ref bool cancel)
        {
            // Stays null until the add accessor assigns it, so an early callback does nothing.
            if (m_CompletedDelegate != null)
            {
                // Cancel is passed by reference, so whatever value it holds after the handler
                // returns goes back to the COM event source.
                m_CompletedDelegate(status, ref cancel);
            }
        }
    }

    internal sealed class __CDataManager_EventProvider : __CDataManager_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public __CDataManager_EventProvider(object container)
        {
            // The explicit cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This must be the identifier of the source's outgoing event interface, or
            // FindConnectionPoint fails.
            Guid sinkInterfaceId = new Guid("621A9B73-B9BA-4C57-989E-4B8FBEF8307F");
            m_ConnectionPointContainer.FindConnectionPoint(ref sinkInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A fresh list goes with each new connection point, because the last remove nulls both
            // together.
            m_aEventSinkHelpers = new ArrayList();
        }

        public event __CDataManager_CompletedEventHandler Completed
        {
            add
            {
                // Adds and removes lock on the provider itself, so Init and list changes never
                // interleave.
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    __CDataManager_SinkHelper sinkHelper = new __CDataManager_SinkHelper();
                    int cookie = 0;
                    // If Advise throws, the helper is never stored. The lock holds while it runs,
                    // so a concurrent add or remove waits.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The delegate is set only after Advise returns. A Completed that arrives in
                    // between hits the null check in the sink helper and is dropped.
                    sinkHelper.m_CompletedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // The list is null before the first add and after the last remove, so removing
                    // then does nothing.
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __CDataManager_SinkHelper sinkHelper = (__CDataManager_SinkHelper)m_aEventSinkHelpers[index];
                        // Only the first helper whose delegate equals the one passed is removed,
                        // so a handler added twice has two connections and needs two removes.
                        if (sinkHelper.m_CompletedDelegate != null && sinkHelper.m_CompletedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Count was read before RemoveAt, so a count of 1 means the list is
                            // now empty. Releasing the connection point and nulling it makes the
                            // next add call Init again.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Leaving right after RemoveAt keeps the loop from reading past the
                            // shifted list with the stale count.
                            break;
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            // Only suppresses finalization. The connection point is released by removing the last
            // handler.
            GC.SuppressFinalize(this);
        }
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __CDocumentManager_SinkHelper : __CDocumentManager
    {
        public __CDocumentManager_CompletedEventHandler m_CompletedDelegate;
        public int m_dwCookie;

        internal __CDocumentManager_SinkHelper()
        {
            m_dwCookie = 0;
            m_CompletedDelegate = null;
        }

        public void Completed(int status, ref bool cancel)
        {
            if (m_CompletedDelegate != null)
            {
                m_CompletedDelegate(status, ref cancel);
            }
        }
    }

    /// <summary>
    /// Mirrors the data manager provider with its own event interface identifier. Changes to one
    /// should be made to both.
    /// </summary>
    internal sealed class __CDocumentManager_EventProvider : __CDocumentManager_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public __CDocumentManager_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid sinkInterfaceId = new Guid("F107CE8E-C97E-4A70-94F8-E94A13E21759");
            m_ConnectionPointContainer.FindConnectionPoint(ref sinkInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event __CDocumentManager_CompletedEventHandler Completed
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    __CDocumentManager_SinkHelper sinkHelper = new __CDocumentManager_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_CompletedDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    // Count is taken before the removal, and the loop breaks at once after it, as
                    // in the data manager provider.
                    for (int index = 0; index < count; index++)
                    {
                        __CDocumentManager_SinkHelper sinkHelper = (__CDocumentManager_SinkHelper)m_aEventSinkHelpers[index];
                        if (sinkHelper.m_CompletedDelegate != null && sinkHelper.m_CompletedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count of 1 here means the list is now empty, so the connection is
                            // released and Init runs on the next add.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }

    [Guid("E0214C4E-37DC-47E2-8AD1-5EDE1B5F2F8A")]
    public enum AccessTypeEnum
    {
        /// <summary>
        /// Members are numbered implicitly 0, 1, 2. The values cross the COM boundary as integers,
        /// so inserting or reordering members changes their meaning for callers.
        /// </summary>
        atDefault,
        atFullAccess,
        atViewOnly
    }

#if !IDMS20_ENGINE
    [ComImport, Guid("C9142F78-215C-4E51-9120-39584215A2BC")]
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CAccountManagementServiceClass : _CAccountManagementService, CAccountManagementService
    {
        /// <summary>
        /// These bodies live in the COM object. Each DispId must match the type library, or
        /// late-bound calls reach the wrong member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060001)]
        public extern virtual bool StartService([In, MarshalAs(UnmanagedType.BStr)] string psServiceTicket);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060002)]
        public extern virtual bool StopService();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CUserAccount GetUserAccount([In, MarshalAs(UnmanagedType.BStr)] string psUserName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060006)]
        public extern virtual bool LogFailedLoginAttempts([In, MarshalAs(UnmanagedType.Interface)] CUserAccount poUserAccount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060007)]
        public extern virtual bool LockUserAccount([In, MarshalAs(UnmanagedType.Interface)] CUserAccount poUserAccount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060008)]
        public extern virtual bool ResetLoginAttemps([In, MarshalAs(UnmanagedType.Interface)] CUserAccount poUserAccount);
    }
#endif

    [Guid("86B7DD0A-107B-488D-8F6E-8406A2BD8932")]
    public enum AceTypeEnum
    {
        /// <summary>
        /// Not set is -1, so the share value 0 is a real choice and not the default.
        /// </summary>
        atNotset = -1,
        atShare = 0,
        atRestrict = 1,
        acEntityAccessAceType = 2
    }

    [Guid("FC9E0CBA-D4D4-4C80-9645-EA41CE56D040")]
    public enum AnnotationTypeEnum
    {
        atNotset,
        atLine,
        atRectangle,
        atEllipse,
        atRedact,
        atHighlight,
        atStamp,
        atNotes,
        atBookmark,
        Annotation_GenericText = 9,
        Annotation_HardHighlight = 10,
        Annotation_Shape = 11,
        Annotation_Signature = 12,
        Annotation_TextEntry = 13
    }

    [Guid("88EA4B99-20E7-4FD1-AB7C-881A58F5C0F0")]
    public enum AppTypeEnum
    {
        atNone,
        atDmsMainApp,
        /// <summary>
        /// Value 4 is skipped. The add-on member follows implicitly as 6.
        /// </summary>
        atDmsWebApp = 5,
        atDmsAddOn,
        CONFIGADMIN = 2,
        dtATREGAPP = 3
    }

    [Guid("ADFF40B6-A232-4552-B100-10CD81D54AFB")]
    public enum AssociatedEntityLinkMaskEnum
    {
        /// <summary>
        /// The values are 0, 1 and 2, so comments and associated document do not share a bit.
        /// </summary>
        lmNone,
        lmComments,
        lmAssociatedDocument
    }

    [Guid("477FFD99-21ED-4082-B5F9-912802B484B3")]
    public enum AuditEventEnum
    {
        /// <summary>
        /// Every code is explicit and the ranges have gaps. Keep existing numbers fixed, since each
        /// name stands for its number.
        /// </summary>
        sys_login = 1001,
        sys_logout = 1002,
        sys_opendb = 1004,
        sys_closedb = 1005,
        sys_registerdbconnector = 1006,
        sys_modifydbconnector = 1007,
        sys_unregisterdbconnector = 1008,
        sys_changemasterdblocation = 1017,
        groups_add = 2003,
        groups_modify = 2004,
        groups_delete = 2005,
        users_add = 2006,
        users_modify = 2007,
        users_delete = 2008,
        sys_changepassword = 2009,
        sys_changepasswordpolicy = 2012,
        sys_changesecuritypolicy = 2013,
        roles_add = 2014,
        roles_modify = 2015,
        roles_delete = 2016,
        sys_resetpassword = 2017,
        sys_disconnectuser = 3002,
        sys_exportaudittrail = 4001,
        sys_deleteaudittrail = 4002,
        document_add = 5006,
        document_modify = 5007,
        document_delete = 5008,
        document_checkin = 5010,
        document_checkout = 5011,
        document_canclecheckout = 5012,
        document_addversion = 5013,
        document_encrypt = 5014,
        document_decrypt = 5015,
        document_replace = 5016,
        db_addattribute = 5021,
        db_modifyattribute = 5022,
        db_deleteattribute = 5023,
        filestore_add = 5026,
        filestore_modify = 5027,
        filestore_delete = 5028,
        fieldgroup_add = 5029,
        fieldgroup_modify = 5030,
        fieldgroup_delete = 5031,
        query_add = 5032,
        query_modify = 5033,
        quey_delete = 5034,
        db_changesettings = 5040,
        db_exportaudittrail = 5047,
        db_deleteaudittrail = 5048,
        db_addentity = 5049,
        db_modifyentity = 5050,
        db_deleteentity = 5051,
        document_assign = 5052,
        document_share = 5053,
        document_restrict = 5054,
        document_setsecuritylabel = 5055,
        document_lock = 5056,
        document_chanagefilestore = 5057,
        document_distribute = 5058,
        document_addannotation = 5059,
        document_modifyannotation = 5060,
        document_deleteannotation = 5061,
        document_addcomment = 5062,
        document_modifycomment = 5063,
        document_deletecomment = 5064,
        document_setfolder = 5065,
        document_settype = 5066,
        document_deleteversion = 5067,
        document_onhold = 5068,
        document_release = 5069,
        document_unlock = 5070,
        virtualfolder_add = 5071,
        virtualfolder_modify = 5072,
        virtualfolder_delete = 5073,
        virtualfolder_assign = 5074,
        virtualfolder_share = 5075,
        virtualfolder_restrict = 5076,
        virtualfolder_setsecuritylabel = 5077,
        tag_add = 5078,
        tag_modify = 5079,
        tag_merge = 5080,
        tag_delete = 5081,
        filestore_adddirectory = 5082,
        processlog_start = 5083,
        processlog_end = 5084,
        stamp_add = 5086,
        stamp_modify = 5087,
        stamp_delete = 5088,
        db_movefile = 5089
    }

    [Guid("11602B5C-0741-4E0D-8E19-CCA4ED975EF0")]
    public enum AutoCreateDirectoryTypeMaskEnum
    {
        /// <summary>
        /// Not set is -1, so count based is 0 and time based is 1.
        /// </summary>
        stNotSet = -1,
        stCountBased,
        stTimeBased
    }

#if !IDMS20_ENGINE
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("30138E72-D878-4061-98FE-70A6F5D56510")]
    public class CAceClass : _CAce, CAce, ISerializable
    {
        /// <summary>
        /// The DispIds start at 0x60060005 because members with lower ids come from the class
        /// interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060005)]
        public extern virtual void ResetPermissionBitMask();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060006)]
        public extern virtual bool HasPermission([In] PermissionEnum pePermission);

        /// <summary>
        /// Takes the arguments by reference, so the object may replace the instance the caller
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Deserialize([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual string Serialize();

        [DispId(1610809600)]
        public virtual extern int PermissionBitMask { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        public virtual extern PermissionEnum ResetPermissionBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        public virtual extern _ISecurityPrincipal SecurityPrincipal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        public virtual extern PermissionEnum SetPermissionBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("643307D3-A18B-4A9B-A73F-ECDAD2113021"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CAddressClass : _CAddress, CAddress, IPersist
    {
        /// <summary>
        /// When the argument is omitted, validation runs, because the default is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Insert([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Update([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        /// <summary>
        /// Returns an int and not a bool, as the COM interface declares.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IPersistContext get_PersistContext();
        /// <summary>
        /// Passed by reference to match the COM property signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_ID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool Validate();
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, Guid("1418EC94-4D91-41B9-B034-C6599B9395D3"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CAnnotationClass : _CAnnotation, CAnnotation, IPersist, _IEntity
    {
        /// <summary>
        /// Takes the document image as the general entity interface, so any _IEntity implementation
        /// can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6006001e)]
        public extern virtual void BindToDocImage([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDocImage);

        /// <summary>
        /// As with addresses, validation runs when the argument is omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Insert([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Update([In, Optional, DefaultParameterValue(true)] bool pbValidate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref IArguments poArgument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IPersistContext get_PersistContext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref IPersistContext Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string get_ID();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern AnnotationTypeEnum AnnotationType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        public virtual extern DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        public virtual extern _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809603)]
        public virtual extern CDocImage DocImage { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809604)]
        public virtual extern CImage Image { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809605)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809606)]
        public virtual extern _ISecurityPrincipal Owner { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809607)]
        public virtual extern int PageNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809608)]
        public virtual extern CPropertyBag Properties { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809609)]
        public virtual extern string Text { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809610)]
        public virtual extern int Zorder { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("BE49147B-ACA4-4F08-B1B6-9E89D19A9162"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CAnnotationManagerClass : _CAnnotationManager, CAnnotationManager
    {
        /// <summary>
        /// Returns an int, unlike the deletes, which return a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060002)]
        public extern virtual int SaveStamp([In, MarshalAs(UnmanagedType.Interface)] CStamp poStamp);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060003)]
        public extern virtual int SaveAnnotation([In, MarshalAs(UnmanagedType.Interface)] CAnnotation poAnnotation);

        /// <summary>
        /// The stamp is passed as _IEntity, and a reason string goes with it. Annotation deletion
        /// takes no reason.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060004)]
        public extern virtual bool DeleteStamp([In, MarshalAs(UnmanagedType.Interface)] _IEntity poStamp, [In, MarshalAs(UnmanagedType.BStr)] string psReason);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060005)]
        public extern virtual bool DeleteAnnotation([In, MarshalAs(UnmanagedType.Interface)] _IEntity poAnnotation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CAnnotations BulkRetriveAnnotation([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CAnnotation RetriveAnnotation([In] int plAnnotationID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CStamps BulkRetriveStamps([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60060009)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual CStamp RetriveStamp([In] int plStampID);

        [DispId(1610809600)]
        public virtual extern CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif
}
