namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    using System.Reflection;
    using dmsHelper;
    using ADODB;
    
    
    
#if !IDMS20_ENGINE
    /// <summary>
    /// Coclass for the stream object. The interop layer binds the extern methods below to the COM
    /// object, so each DispId must match the type library entry. The ordinal ids run from
    /// 1610809344 upward in declaration order.
    /// </summary>
    [GuidAttribute("082C5DED-720C-45DE-B40A-9B3230A4ADC1")]
    [TypeLibTypeAttribute(((short)(2)))]
    [ClassInterfaceAttribute(((short)(0)))]
    [ComImport()]
    public class IdmsFileStreamClass : _IdmsFileStream, IdmsFileStream {
        
        /// <summary>
        /// Stream operations run between Mount and Unmount. Mount is expected to come before
        /// WriteText or WriteBinary, and Unmount after the last write.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        public virtual extern void Mount();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        public virtual extern void Unmount();
        
        /// <summary>
        /// The text is passed by reference as a BSTR and marshaled both ways, so the component may
        /// replace the caller's string. The int result comes straight from the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        public virtual extern int WriteText(
                    [In()]
                    [Out()]
                    [MarshalAs(UnmanagedType.BStr)]
                    ref string psText);
        
        /// <summary>
        /// The SAFEARRAY is passed by reference and in/out, so the caller's array reference may be
        /// replaced after the call. plByteCount is sent separately and is not taken from the array
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        public virtual extern int WriteBinary(
                    [In()]
                    [Out()]
                    ref System.Array psBytes, 
                    [In()]
                    int plByteCount);
    }
#endif
    
    [GuidAttribute("65B05829-4BEA-4585-A18B-D34174D39A10")]
    public enum LogicalOperatorEnum {
        
        dloNotSet = 0,
        
        dloAnd = 1,
        
        dloOr = 2,
        
        dloNot = 3,

        loXor = 4,
    }
    
    [GuidAttribute("83DC2CBD-9240-4E08-A37D-8F191C32DB3B")]
    public enum LookupTypeMaskEnum {
        
        lmNotSet = 0,
        
        lmDocTypeEntity = 3,
        
        lmDataListEntity = 4,
        
        lmCustomEntity = 5,
        
        lmSystemEntity = 6,
    }
    
    [GuidAttribute("249F92D8-E6DB-4577-8DB7-FD1C3B418C81")]
    public enum NetworkProtocolEnum {
        
        npDefault = 0,
        
        npTCPIP = 1,
        
        npNamedPipe = 2,
        
        npSPXIPX = 3,
        
        npWinRPC = 4,

        VIAProtocol = 5,
    }
    
    /// <summary>
    /// This enum shares the lmNotSet name with LookupTypeMaskEnum. The two are separate types, so
    /// each use needs the full enum name.
    /// </summary>
    [GuidAttribute("9EB1BAFC-BC19-4822-9307-C9DF352BFBE2")]
    public enum OwnerTypeMaskEnum {
        
        lmNotSet = 0,
        
        lmOwningUser = 1,
        
        lmOwningGroup = 2,
    }
    
    /// <summary>
    /// These values are single bits (1, 2, 4 … 16384), so several permissions can be ORed into one
    /// mask. HasPermission on _CAce tests one of them.
    /// </summary>
    [GuidAttribute("0D355B46-6153-4838-83B3-F24865FF1974")]
    public enum PermissionEnum {
        
        pAdd = 1,
        
        pView = 2,
        
        pModify = 4,
        
        pDelete = 8,
        
        pLink = 16,
        
        pSetLabel = 32,
        
        pAssign = 64,
        
        pShare = 128,
        
        pRestrict = 256,
        
        pDistribute = 512,
        
        pEditMetadata = 1024,
        
        pTag = 2048,
        
        pAnnotate = 4096,
        
        pSetfolder = 8192,
        
        pSetType = 16384,

        ListContentsBit = 32768,
        
        ReadPermissionsBit = 65536,
        
        WritePermissionsBit = 131072,
        
        LaunchBit = 262144,
        
        TransferBit = 524288,
        
        FullTransferBit = 1048576,
        
        ReadHistoryBit = 2097152,
        
        ChangeOwnerBit = 4194304,
        
        DeleteHistoryBit = 8388608,
        
        etPeek = 16777216,
    }
    
    [GuidAttribute("E8E04EE7-8B59-4D78-A03E-C92D5D9A9025")]
    public enum PolicyCategoryEnum {
        
        pcPassword = 1,
        
        pcSecurity = 2,
    }
    
    /// <summary>
    /// The numbering skips 4 and 5. The values are sent to the component as they are, so they must
    /// not be renumbered to close the gap.
    /// </summary>
    [GuidAttribute("BFC2A676-8180-4EF5-ADDB-4CB8DB388A8E")]
    public enum PolicyEnum {
        
        pMaxPasswordAge = 1,
        
        pMinPasswordLength = 2,
        
        pMaxLogonAttempts = 3,
        
        pAllowNormalLICAsViewOnly = 6,
        
        pAuthenticationMode = 7,
        
        pInactivityTimeout = 8,
    }
    
    [GuidAttribute("91D71595-E122-4CA2-9FD0-43E71BAE3207")]
    public enum PriorityLevelEnum {
        
        pNormal = 0,
        
        pLow = 1,
        
        pHigh = 2,
    }
    
    /// <summary>
    /// Values 36–50 repeat the PermissionEnum names in the same order, but as sequential ordinals
    /// rather than bits. They cannot be cast to or from PermissionEnum without a lookup.
    /// </summary>
    [GuidAttribute("60C009E0-13FE-40B6-8171-E99555455A00")]
    public enum PrivilegeGroupEnum {
        
        pPrint = 1,
        
        pEmail = 2,
        
        pFax = 3,
        
        pExportData = 4,
        
        pChangeDBSettings = 5,
        
        pSaveDBAsTemplate = 6,
        
        pBackupDB = 7,
        
        pCompactDB = 8,
        
        pManageFileStore = 9,
        
        pRestoreDB = 10,
        
        pViewDocVersions = 11,
        
        pDeleteDocVersions = 12,
        
        pViewAuditTrail = 13,
        
        pPurgeAuditTrail = 14,
        
        pCreateDB = 15,
        
        pOpenDB = 16,
        
        pManageDBSchema = 17,
        
        pManageDBRegistration = 18,
        
        pDisconnectUser = 19,
        
        pManageSecurityPrincipal = 20,
        
        pAddTag = 21,
        
        pModifyTag = 22,
        
        pMergeTag = 23,
        
        pDeleteTag = 24,
        
        pDeleteComments = 25,
        
        pAddsecurityLabel = 26,
        
        pModifySecurityLabel = 27,
        
        pDeleteSecurityLabel = 28,
        
        pOverrideCheckout = 29,
        
        pOverrideLock = 30,
        
        pHoldOnDocument = 31,
        
        pReleaseHoldOnDoc = 32,
        
        pBulkUpdate = 33,
        
        pBulkDelete = 34,
        
        pImportData = 35,
        
        pAdd = 36,
        
        pView = 37,
        
        pModify = 38,
        
        pDelete = 39,
        
        pLink = 40,
        
        pSetLabel = 41,
        
        pAssign = 42,
        
        pShare = 43,
        
        pRestrict = 44,
        
        pDistribute = 45,
        
        pEditMetadata = 46,
        
        pTag = 47,
        
        pAnnotate = 48,
        
        pSetfolder = 49,
        
        pSetType = 50,
        
        pSelectiveEncrypt = 51,

        pgRead = 52,
        
        pgWrite = 53,
        
        pgCreate = 54,
        
        pgDelete = 55,
        
        pgLink = 56,
        
        pgLaunch = 57,
        
        pgTransfer = 58,
        
        pgFullTransfer = 59,
        
        pgChangeOwner = 60,
        
        pgReadPermissions = 61,
        
        pgWritePermissions = 62,
        
        pgReadHistory = 63,
        
        pgDeleteHistory = 64,
        
        pgApplyAnnotation = 65,
        
        pgListContents = 66,
        
        pgListCabinet = 67,
        
        pgListDrawer = 68,
        
        pgListFolder = 69,
        
        pgListQuery = 70,
        
        pgViewDocument = 71,
        
        pgViewFolder = 72,
        
        pgModifyDocument = 73,
        
        pgModifyFolder = 74,
        
        pgAddDocument = 75,
        
        pgAddFolder = 76,
    }
    
    /// <summary>
    /// The values are spaced by 10 and rise with scope, so they can be compared by order. New
    /// levels can be slotted between existing ones without renumbering.
    /// </summary>
    [GuidAttribute("1996F498-2E2E-4564-B882-D72658389987")]
    public enum PrivilegeLevelEnum {
        
        plNone = 0,
        
        plShared = 10,
        
        plRestrictedOwner = 20,
        
        plOwner = 30,
        
        plRestrictedOwningGroup = 40,
        
        plOwningGroup = 50,
        
        plRestrictedOrganization = 60,
        
        plOrganization = 70,

        PrivEnabledEx = 71,
        
        PL_UserPermission = 72,
    }
    
    [GuidAttribute("268178DC-3009-45F2-AE36-8A2A7C760AD0")]
    public enum PublishStateEnum {
        
        UnPublished = 0,
        
        Published = 1,
    }
    
    [GuidAttribute("4ED8FB01-43DE-4BA3-86F1-3F11F097F53F")]
    public enum RelationshipTypeEnum {
        
        rtNotset = 0,
        
        rtSystem = 1,
        
        rtParentChild = 2,
        
        rtLinked = 3,
        
        rtRestrictedLinked = 4,
    }
    
    [GuidAttribute("006E6D15-F009-4CCD-9534-469190270D41")]
    public enum SecurityPrincipalTypeEnum {
        
        Group = 1,
        
        User = 2,
        
        Role = 3,
        
        SpecialGroup = 4,
        
        AuditUser = 5,
    }
    
    [GuidAttribute("5D07BC73-700A-48B0-A1A3-DFBA2EE0873F")]
    public enum SortOrderEnum {
        
        dsAscending = 0,
        
        dsDescending = 1,
    }
    
    [GuidAttribute("62647394-F933-4EEA-9DC8-DD5CF4900109")]
    public enum StampTypeEnum {
        
        stGeneral = 0,
        
        stSignature = 1,
        
        stApproved = 2,
        
        stRejected = 3,

        IMAGE = 4,
    }
    
    [GuidAttribute("75074B0F-42AD-4578-8D32-E0BC0212E124")]
    public enum UserTypeEnum {
        
        utUser = 0,
        
        utService = 1,
    }
    
    [GuidAttribute("11B8546F-D875-46C9-9F4C-7191D1CCDA7D")]
    public enum VirtualFolderAttributeEnum {
        
        vaNotset = 0,
        
        vaOverrideSecurityOfNewLinkedEntity = 1,
        
        vaNewChildFoldersInheritSecurity = 2,

        EDMS_PRIVATE_FOLDER = 4,
    }
    
    [GuidAttribute("07952659-6FB4-43F5-AD7C-A2CE63701B41")]
    public enum WeekDayEnum {
        
        wdSunday = 0,
        
        wdMonday = 1,
        
        wdTuesday = 2,
        
        wdWednesday = 3,
        
        /// <summary>
        /// The member is spelled wdThusday. The value 4 is what the component receives, so the
        /// spelling does not affect interop.
        /// </summary>
        wdThusday = 4,
        
        wdFriday = 5,
        
        wdSaturday = 6,
    }
    
    [GuidAttribute("5920BDE2-D5C2-42B7-A904-670E2F6FDB30")]
    public enum LabelTypeEnum {
        
        ltDocument = 0,
        
        ltNonDocument = 1,

        LabelOnAnnotation = 2,
        
        LANROMEX_CLASSIFICATION = 3,
    }
    
    /// <summary>
    /// Value 4 is not defined. Any stored license type has to be kept at its exact number.
    /// </summary>
    [GuidAttribute("8944F32D-F2DC-4D40-BB45-06F3A224014A")]
    public enum LicenseTypeEnum {
        
        ltNone = 0,
        
        ltFullaccess = 1,
        
        ltViewOnly = 2,
        
        ltNormalAsViewOnly = 3,
        
        ltAddonFullaccess = 5,
        
        ltAddOnViewOnly = 6,

        FullAccessAnonymous = 7,
        
        ViewOnlyAnonymous = 8,
    }
    
    [GuidAttribute("75728BB0-7809-4027-B364-2382637C2B31")]
    [TypeLibTypeAttribute(((short)(4304)))]
    [ComImport()]
    public interface _CAce {
        
        /// <summary>
        /// Clears the permission mask of this entry. HasPermission after this call reflects only
        /// permissions set afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        void ResetPermissionBitMask();
        
        /// <summary>
        /// Takes one PermissionEnum bit. A value with several bits ORed together is passed through
        /// to the component unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        bool HasPermission([In()] PermissionEnum pePermission);

        [DispId(1610809600)]
        int PermissionBitMask { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        PermissionEnum ResetPermissionBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        _ISecurityPrincipal SecurityPrincipal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        PermissionEnum SetPermissionBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
    
    [GuidAttribute("67E4A0E5-6B65-4D07-AEE7-167E7FB40CA4")]
    [TypeLibTypeAttribute(((short)(4304)))]
    [ComImport()]
    public interface _CAnnotation {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        void BindToDocImage(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    _IEntity poDocImage);
                    [DispId(1610809600)]
                    AnnotationTypeEnum AnnotationType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809601)]
                    DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809602)]
                    _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809603)]
                    CDocImage DocImage { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809604)]
                    CImage Image { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809605)]
                    int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809606)]
                    _ISecurityPrincipal Owner { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809607)]
                    int PageNumber { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809608)]
                    CPropertyBag Properties { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809609)]
                    string Text { [MethodImpl(MethodImplOptions.InternalCall)] get; }
                    [DispId(1610809610)]
                    int Zorder { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
    
    [GuidAttribute("94DB5587-7A26-4315-9EA2-0C0500A0CFE5")]
    [TypeLibTypeAttribute(((short)(4304)))]
    [ComImport()]
    public interface _CAnnotationManager {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        int SaveStamp(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    CStamp poStamp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        int SaveAnnotation(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    CAnnotation poAnnotation);
        
        /// <summary>
        /// A reason string is part of a stamp delete, while DeleteAnnotation takes none. The delete
        /// returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        bool DeleteStamp(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    _IEntity poStamp, 
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string psReason);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        bool DeleteAnnotation(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    _IEntity poAnnotation);
        
        /// <summary>
        /// The method names keep the "Retrive" spelling because the bindings go by the DispId.
        /// Renaming the managed method would only change the .NET side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAnnotations BulkRetriveAnnotation(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    dmsHelper.IQuery poQuery);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAnnotation RetriveAnnotation(
                    [In()]
                    int plAnnotationID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CStamps BulkRetriveStamps(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    dmsHelper.IQuery poQuery);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CStamp RetriveStamp(
                    [In()]
                    int plStampID);

                    [DispId(1610809600)]
                    CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
    
    [GuidAttribute("7A57C8C3-75DD-445A-AE1C-302F3B2137E9")]
    [TypeLibTypeAttribute(((short)(4304)))]
    [DefaultMember("Item")]
    [ComImport()]
    public interface _CAnnotations : System.Collections.IEnumerable {
        
        /// <summary>
        /// Takes the same VARIANT key as Item, so it can be used to test for an entry before
        /// indexing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object pvIndexKey);
        
        /// <summary>
        /// DispId 0 marks the default member, matching DefaultMember("Item") on the interface. COM
        /// clients use it for indexed access such as col(key). The key is passed as a VARIANT, so
        /// it can be a number or a string, depending on the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAnnotation Item(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object pvIndexKey);
        
        /// <summary>
        /// DISPID_NEWENUM (-4) is the id COM clients use to start enumeration, so foreach over the
        /// collection goes through this method. The custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator. Changing the DispId or dropping the marshaler would
        /// break foreach over this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFuncAttribute(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    
    [GuidAttribute("D2B76565-B396-47FA-8FA6-ABF871F9B46B")]
    [TypeLibTypeAttribute(((short)(4304)))]
    [ComImport()]
    public interface _CAppSettings {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        bool SecurityDBExist();
        
        /// <summary>
        /// Returns DBTypeEnum from the referenced helper types. SecurityDBExist is worth checking
        /// first before calling this.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        DBTypeEnum SecurityDBType();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckSecurityDBVersion();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CheckSecurityFileVersion();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        bool SecurityFileExist();
    }
    
    [GuidAttribute("7D476ABC-4903-4109-A805-AFD2ADD23B44")]
    [TypeLibTypeAttribute(((short)(4304)))]
    [DefaultMember("Item")]
    [ComImport()]
    public interface _CAuditEventList : System.Collections.IEnumerable {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object pvIndexKey);
        
        /// <summary>
        /// Default member (DispId 0) for indexed access. The key goes across as a VARIANT.
        /// GetEventByCode and GetEventByName are the typed lookups for when the key kind is known.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditEvent Item(
                    [In()]
                    [MarshalAs(UnmanagedType.Struct)]
                    object pvIndexKey);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditEvent GetEventByCode(
                    [In()]
                    int plEventCode);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditEvent GetEventByName(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string psEventName);
        
        /// <summary>
        /// Same DISPID_NEWENUM pattern as the annotation collection. This enumerator is what makes
        /// foreach over audit events work, so the DispId and marshaler must stay as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFuncAttribute(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a" +
            "3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    [GuidAttribute("8839C1DF-BC11-44D8-8D4B-9F67D0563D94")]
    [TypeLibTypeAttribute(((short)(4304)))]
    [ComImport()]
    public interface _CAccountManagementService {
        
        /// <summary>
        /// The service ticket is passed as a BSTR. The account calls below work on a CUserAccount
        /// obtained from GetUserAccount.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        bool StartService(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string psServiceTicket);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        bool StopService();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUserAccount GetUserAccount(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string psUserName);
        
        /// <summary>
        /// The lockout flow is: log failed attempts, lock the account, and reset the counter after
        /// a successful login. The number of allowed attempts relates to the pMaxLogonAttempts
        /// policy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        bool LogFailedLoginAttempts(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    CUserAccount poUserAccount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        bool LockUserAccount(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    CUserAccount poUserAccount);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        bool ResetLoginAttemps(
                    [In()]
                    [MarshalAs(UnmanagedType.Interface)]
                    CUserAccount poUserAccount);
    }

    [TypeLibTypeAttribute(((short)(4304)))]
    [GuidAttribute("04FD51F8-1AE9-4A66-88AF-F34FA5DD4BB4")]
    [ComImport()]
    public interface _CAuditManager
    {
        /// <summary>
        /// Audit records and events are deleted with a reason string, as with stamps.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool DeleteAuditRecord([In()][MarshalAs(UnmanagedType.Interface)] _IEntity poAuditRecord, [In()][MarshalAs(UnmanagedType.BStr)] string psReason);

        /// <summary>
        /// This takes the concrete CQuery, while the annotation manager takes dmsHelper.IQuery.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditTrail BulkRetriveAuditRecords([In()][MarshalAs(UnmanagedType.Interface)] CQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditEventList BulkRetriveAuditEvent([In()][MarshalAs(UnmanagedType.Interface)] CQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        int SaveAuditRecord([In()][MarshalAs(UnmanagedType.Interface)] CAuditRecord poAuditRecord);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        int SaveAuditEvent([In()][MarshalAs(UnmanagedType.Interface)] CAuditEvent poAuditEvent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        bool DeleteAuditEvent([In()][MarshalAs(UnmanagedType.Interface)] _IEntity poAuditEvent, [In()][MarshalAs(UnmanagedType.BStr)] string psReason);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditEvent RetriveAuditEvent([In()] int plEventID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditRecord RetriveAuditRecord([In()] int plAuditRecordID);

        [DispId(1610809600)]
        IDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport]
    [TypeLibType(4304)]
    [Guid("8DF53E90-3BB9-4401-A03C-517082CA11BE")]
    public interface _CAuditRecord
    {
        /// <summary>
        /// These setters fill in one audit record before it is passed to SaveAuditRecord on the
        /// audit manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        void SetAppType([In] AppTypeEnum peAppType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        void SetEventGroup([In] EventGroupEnum peEventGroup);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        void SetEventCode([In] int plEventCode);
        /// <summary>
        /// The parameter is a plain int, not an enum, so any entity type code is passed through
        /// unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        void SetEntityTypeCode([In] int peEntityTypeCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        void SetEventResult([In] EventResultEnum peEventResult);
        [DispId(1610809600)]
        _ISecurityPrincipal AuditUser { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        CEnumValue EventCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        DateTime EventDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809604)]
        CEnumValue EventResult { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809605)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    [TypeLibType((short)4304)]
    [ComImport]
    [Guid("B888504B-B3A6-4859-A04E-A30C86080869")]
    [DefaultMember("Item")]
    public interface _CAuditTrail : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Default member (DispId 0). The VARIANT key has the same form as the key accepted by
        /// Exist, so Exist can be called first to avoid asking for a missing item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CAuditRecord Item([In][MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Same DISPID_NEWENUM pattern. The marshaler type name is split across string pieces, but
        /// it must join back to exactly the assembly-qualified name, or the marshaler will fail to
        /// load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropSe" +
            "rvices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMar" +
            "shalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        new IEnumerator GetEnumerator();
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
