namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using ADODB;
    using dmsHelper;

    // Default interfaces of the coclasses, with the members the coclass declares and its callers use.
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("39BCD671-4F68-428E-9F8C-1645A3D66E9A")]
    public interface _CAddress
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("27C785E8-CDD8-425E-9CF9-3B0A24A25882")]
    public interface _CAuditEvent
    {
        [DispId(1610809344)]
        string DisplayName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        int EventCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        bool IsAudited { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CE36138E-E1AB-4CAF-88A9-2F6BE9BDD6DD")]
    public interface _CConnectedUser
    {
        [DispId(1610809344)]
        LicenseTypeEnum AllotedLicenseType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        AppTypeEnum AppType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        CUser LogonUser { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        string MachineName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        string OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        DateTime SessionStartedOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("7ED96ED2-8950-4DDA-969C-882300734045")]
    public interface _CCurrencyValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        decimal Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A3AB6272-BB35-4016-98FD-1479AAE473D8")]
    public interface _CDBFileIO
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Mount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void Unmount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int WriteText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string psText);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int WriteBinary([In, Out] ref Array psBytes, [In] int plByteCount);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("201F7044-15E2-43EF-B230-9E1FC1E18206")]
    public interface _CDataListItem
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        CFieldValueList Columns { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        _ISecurityPrincipal ModifiedBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809350)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809351)]
        _ISecurityPrincipal Owner { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("60CAE191-DEBC-4F08-ABE4-761DAC9B2036")]
    public interface _CDateTimeValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("DF643D8C-49DC-4405-AE47-E0C78838600E")]
    public interface _CDateValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("C0C1FE2A-9B8B-45D4-9E47-161CAB09B5CC")]
    public interface _CDmsEnterpriseAuthentication
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        CUserAccount AuthenticateUser( [MarshalAs(UnmanagedType.Interface), In] _ICredentials poCredentials);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("49AC3418-DDE2-48E5-B698-4ACCBD9FB2F5")]
    public interface _CDmsProfessionalAuthentication
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        CUserAccount AuthenticateUser( [In, MarshalAs(UnmanagedType.Interface)] _ICredentials poCredentials);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F64C0090-286A-46EE-9952-53A91B9C2CFE")]
    public interface _CDocType
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void BindToFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void BindToDataEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataEntity);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void Reset();

        [DispId(1610809347)]
        CFieldValueList Columns { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("8894D345-AC76-416F-91A5-5DB3AE72E6C9")]
    public interface _CDoubleValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        double Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("DA055AA5-5AAC-4ED7-B3DE-BCD6051E26A5")]
    public interface _CElement
    {
        [DispId(1610809344)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("5C57D7D6-0FB9-4E80-B3AF-8AE24374AC8D")]
    public interface _CEncryption
    {
        [DispId(1610809344)]
        string EncryptionKeyPhrase { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809345)]
        object EncryptionType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        bool IsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        object[] Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("08969566-0190-4AF0-9C63-AD6A786B6074")]
    public interface _CEnumValue
    {
        [DispId(1610809344)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("99AEBE54-E624-4D5E-A681-4C2CBA2CD952")]
    public interface _CFieldCreator
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("E5CD46B7-2B71-46F1-9503-3891134BE3DC")]
    public interface _CFieldEditor
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CEF424C2-CDFE-4FD6-AD90-A921F7C7A8D2")]
    public interface _CFieldIdentity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("B830C97C-ABB4-4142-B32B-8FAB1742B5B8")]
    public interface _CFieldOwner
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("6378E17E-58C6-46B6-A11C-4A27EDD63B36")]
    public interface _CFieldTime
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void ResetMaxDate();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void ResetMinDate();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        void ResetDefaultValue();

        [DispId(1610809349)]
        DateTime DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809351)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809352)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809353)]
        bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809354)]
        bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809355)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809356)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809357)]
        DateTime MaxDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809358)]
        bool MaxDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809359)]
        DateTime MinDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809360)]
        bool MinDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809361)]
        bool SetSystemTimeAsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("1E01E4C8-CAC7-4E80-85BC-3AEE31DC6D28")]
    public interface _CFieldValueList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void AddColumn([In, MarshalAs(UnmanagedType.Interface)] _IFieldValue poItem, [In, MarshalAs(UnmanagedType.BStr)] string psKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(1610809346)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("6CA6EDD6-923A-41D9-81F7-5519FEBC761A")]
    public interface _CFieldYesNo
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBitMask([In] bool pbBitValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SetBitMask([In] bool pbBitValue, [MarshalAs(UnmanagedType.BStr), In] string psBitMask);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void ResetDefaultValue();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [DispId(1610809349)]
        bool DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809351)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809352)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809353)]
        bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809354)]
        bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809355)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("4C84F872-E5E4-42C6-8849-25F96E021A0E")]
    public interface _CFile
    {
        [DispId(1610809600)]
        string AbsoluteFilePath { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string FileName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        long FileSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("4228C6A3-CC8C-49A5-9729-C4923E8F988D")]
    public interface _CFileProperties
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Refresh();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FormatFileDate([In] double dt, [Out, In] ref bool NoTime);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FormatFileSize([In] int Size);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("7F29301E-A988-42AC-9317-DFC350262ED9")]
    public interface _CFileStore
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Mount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool Unmount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDirectory CreateDirectory([In, MarshalAs(UnmanagedType.Interface)] CDirectory poParentDirectory, [MarshalAs(UnmanagedType.BStr), In] string psDirectoryName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool RenameDirectory([MarshalAs(UnmanagedType.BStr), In] string psOldName, [MarshalAs(UnmanagedType.BStr), In] string psNewName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool RenameFile([MarshalAs(UnmanagedType.BStr), In] string psOldName, [In, MarshalAs(UnmanagedType.BStr)] string psNewName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        bool DeleteFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool DeleteDirectory([In, MarshalAs(UnmanagedType.Interface)] CDirectory poDirectory);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        bool FileExists([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFile PutFile([In, MarshalAs(UnmanagedType.Interface)] CImage poUnmanagedFile, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string psDstDirectory);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CImage GetFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);

        [DispId(1610809354)]
        int AutoCreateDirectoryThreshold { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809355)]
        AutoCreateDirectoryTypeMaskEnum AutoCreateDirectoryTypeMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809356)]
        bool AutoCreateSubDirectories { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809357)]
        object[] FileStoreName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809358)]
        bool IsDefaultFileStore { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809359)]
        bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809360)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809361)]
        string StorageLocation { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("AA3622E9-344D-496D-871B-FDB4CDDBD471")]
    public interface _CFileStoreManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFiles BulkRetriveFiles([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileStores BulkRetriveFileStore([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDirectories BulkRetriveDirectories([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileStore RetriveFileStore([In] int plFileStoreID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDirectory RetriveDirectory([In] int plStorageLocationID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFile MoveFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poFilestore);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool DeleteFileStore([In, MarshalAs(UnmanagedType.Interface)] _IEntity poFilestore, [MarshalAs(UnmanagedType.BStr), In] string psReason);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        int SaveFileStore([In, MarshalAs(UnmanagedType.Interface)] CFileStore poFilestore);

        [DispId(1610809352)]
        object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("1CD28CD4-3E15-4579-87F2-C270C92A718D")]
    public interface _CFileStores : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileStore Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPath([In] int vFileStoreID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        int Reset();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        bool IsDone();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity CurrentItem();

        [DispId(1610809351)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("8A2CFD15-C754-42FE-A6CD-D9D39FA8586F")]
    public interface _CFileTemplate
    {
        [DispId(1610809344)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string FileType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        CImage Image { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        string TemplateName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("04A33211-ABA6-4707-B944-6BC7754BC553")]
    public interface _CFileTemplates : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileTemplate Item([In, MarshalAs(UnmanagedType.Struct)] object pvValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F8836D6F-2569-44A8-A60A-394F38B3D9FE")]
    public interface _CFiles
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("AEB7D2C7-CF49-4FBF-95E9-DB6ADB312414")]
    public interface _CGroups : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F34285BE-5B67-423C-8D61-7FA0284E4431")]
    public interface _CImage
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void FromDisk([In, MarshalAs(UnmanagedType.BStr)] string psValue1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void FromStream([In, MarshalAs(UnmanagedType.Struct)] object pvValue1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void FromText([In, MarshalAs(UnmanagedType.BStr), Out] ref string psValue1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void ToDisk([In, MarshalAs(UnmanagedType.BStr)] string psValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ToStream();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToText();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("7A39CF2D-2984-4C45-B447-CDAF7A7C342E")]
    public interface _CIndexingService
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool CanIndexFile([In, MarshalAs(UnmanagedType.BStr)] string psFileExt);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CImage ExtractText([In, MarshalAs(UnmanagedType.Interface)] CImage poImage);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("AEA0B173-DCAF-47D8-9D91-AAB4A2EDAC4A")]
    public interface _CIntegerValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("91CA976D-9FE2-42F1-B9CC-200A1F7800D5")]
    public interface _CJoinExpression
    {
        [DispId(1610809344)]
        ConditionExpression Criteria { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809345)]
        string PrimaryAttributeName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        string PrimaryEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        string RelatedAttributeName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809348)]
        string RelatedEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("0DE94317-3131-4D07-82C0-AAF8E13099A0")]
    public interface _CJoinExpressions : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] CJoinExpression poJoinExp);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CJoinExpression Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("06D28635-8C54-45E7-B8F3-3D05CD61A311")]
    public interface _CListOptions : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        int GetValue([In, MarshalAs(UnmanagedType.BStr)] string psLabel);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        COption Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool IsInList([In, MarshalAs(UnmanagedType.BStr)] string psLabel);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        bool RemoveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In] int plListValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        int SaveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.Interface)] COption poOption);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        COption SetOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.BStr)] string psLabel, [In] int plValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabel([In] int plValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        int Reset();

        [DispId(1610809354)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("68A8F4BA-43A2-4C8F-B345-B9147D5C178E")]
    public interface _CLocationDXSReader
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Read([In, MarshalAs(UnmanagedType.BStr)] string psServiceTicket);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("C9D44A9D-749A-45FB-A2A8-15D66D6FFA26")]
    public interface _CLocationDXSWriter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Mount([In, MarshalAs(UnmanagedType.BStr)] string psServiceTicket);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset Execute([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int ExecuteNonQuery([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExecuteScalar([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, MarshalAs(UnmanagedType.BStr)] string psDefaultValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        int get_PrimaryGroupID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrimaryGroupName();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        int get_PrincipalType();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        int get_UserAuditID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        int get_UserID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UserName();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        void Save([In, MarshalAs(UnmanagedType.Interface)] CDBConnector poDBConnector);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        void Unmount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        void BeginTrans();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
        void Close();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDBAdaptor Adaptor();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
        void EndTrans([In] TransactionEnum peTransState);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
        void Open();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
        void RetriveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
        void SaveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CA42A1FC-B121-4941-B305-9FD8F8E49A5D")]
    public interface _CLookupValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        CEntityProxy Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F773C08E-ADC5-44B3-BF6B-5B78B5D2E20D")]
    public interface _CMasterDB
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool CheckDBVersion();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void Mount([In, MarshalAs(UnmanagedType.Interface)] _IDBConnector poConnector, [In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void Unmount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int IsEventAudited([In, MarshalAs(UnmanagedType.BStr)] string psEventCode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        void Close();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        void BeginTrans();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDBAdaptor Adaptor();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        void EndTrans([In] TransactionEnum peTransState);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool IsFeatureEnabled([In] FeatureTypeEnum peFeature);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        void Open();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        void RetriveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset Execute([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExecuteScalar([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, MarshalAs(UnmanagedType.BStr)] string psDefaultValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
        int get_PrimaryGroupID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrimaryGroupName();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
        int get_PrincipalType();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
        int get_UserAuditID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
        int get_UserID();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UserName();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
        int ExecuteNonQuery([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
        void SaveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
        [DispId(1610809600)]
        CDBConnector DBConnector { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string DBGUID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        CDBSchemaManager Schema { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("1D7B21E5-2348-48CE-AF60-DB950D1A898F")]
    public interface _COrderExpressionList : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Add([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] COrderExpression poOrderExp);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool Exist([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        COrderExpression Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("3B585F85-1513-4616-A2E3-EF95E135C3F5")]
    public interface _CParameter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void ResetValue();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("D725143A-1A03-40F2-AC57-2314261F5351")]
    public interface _CParameters : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Add([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CParameter poParameter, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool Exist([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CParameter Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void Remove([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("82AA502A-1AC6-42CB-AF1C-1EC35C11777D")]
    public interface _CPassThroughQuery
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("E9566D0A-3B2C-43CF-9B50-8B9BB08F14E7")]
    public interface _CPickListValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("7EB861C8-8B5D-4649-AD18-31D90B7D8BC1")]
    public interface _CPolicies : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Exist([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CPolicy Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int Reset();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("588E1FF2-6015-4C0C-96E2-3FD70E57D67A")]
    public interface _CPolicy
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("845F0A6E-49E2-4485-9248-B2E19E8729AB")]
    public interface _CPolicyManagementService
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool StartService([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psServiceTicket);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool StopService();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int EnforceMinPswLengthPolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psNewPassword);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int EnforceMaxLogonAttempPolicy([System.Runtime.InteropServices.In()] bool pbAuthenticationFailed, [System.Runtime.InteropServices.In()] int plLogonAttempts, [System.Runtime.InteropServices.In()] bool pbIsInSuperAdminRole);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        int EnforcePasswordAgePolicy([System.Runtime.InteropServices.In()] System.DateTime pdPasswordLastModified, [System.Runtime.InteropServices.In()] bool pbIsInSuperAdminRole);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        int EnforceFullAccessLICAsViewOnlyPolicy();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        int EnforceVersioningPolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CDB poDB, [System.Runtime.InteropServices.In()] int plObjVersionLimit);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string PolicyValue([System.Runtime.InteropServices.In()] PolicyEnum peSystemDefinedPolicy);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("3258471E-F9E5-4E10-9E13-937AE32DF2A9")]
    public interface _CPolicyManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CPolicies RetrivePoliciesByCategory([System.Runtime.InteropServices.In()] PolicyCategoryEnum peCategory);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        int SavePolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CTicket poTicket, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CPolicy poPolicy);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("57B92BC5-1AD7-467E-9515-9DB1A19550F3")]
    public interface _CPrivileges : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Exist([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CPrivilege Item([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int Reset();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("54E731D1-DCAC-4C1A-ACF2-7F7D2A8C7EC9")]
    public interface _CProperty
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("70B02C1E-38AA-4B34-93B3-551ADEF71BA1")]
    public interface _CPropertyBag : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CProperty Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue([In, MarshalAs(UnmanagedType.BStr)] string psPropertyName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool SetValue([In, MarshalAs(UnmanagedType.BStr)] string psPropertyName, [In, MarshalAs(UnmanagedType.BStr)] string pValue, [In] int pAttribute);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F75375D9-D044-4C59-AFB3-EC0322CEB86E")]
    public interface _CQuery
    {
        [DispId(1610809344)]
        int EntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        ColumnSetEnum ColumnSet { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        ConditionExpression Criteria { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        string EntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809348)]
        CJoinExpressions Join { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        int MaxRows { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        COrderExpressionList OrderBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("9A292259-C624-4D07-AD4A-2DC83B530902")]
    public interface _CQueryListItem
    {
        [DispId(1610809344)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        int EntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        _ISecurityPrincipal ModifiedBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809350)]
        _ISecurityPrincipal Owner { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809351)]
        CQuery Query { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809352)]
        string QueryName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("FAEBBBCF-DF97-4F4E-BF5A-B2AB3B1D44D3")]
    public interface _CRelationship
    {
        [DispId(1610809344)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string PrimaryEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        string RelatedEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("BF7616B3-0862-4549-8F10-16F4AA4155BC")]
    public interface _CReminderEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity get_Entity();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void set_Entity([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref _IEntity poEntity);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("FC4E46A0-FFBA-48F7-93C2-AF5EC697CD2C")]
    public interface _CRolePrivilege
    {
        [DispId(1610809344)]
        int PrivilegeID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809345)]
        PrivilegeLevelEnum PrivilegeLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        int RoleID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("E258C6F7-637B-42A5-A3A6-6E2F83222CAC")]
    public interface _CSecureEntity
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("ABDBE4D4-449E-4473-BDDC-4D373D0791B8")]
    public interface _CSecurityLabel
    {
        [DispId(1610809344)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        object Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        LabelTypeEnum LabelType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809350)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("9CC9C792-CAE4-4FCC-A1F9-2829BFE656AF")]
    public interface _CSessionContext
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        int Add([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.ICacheItem poCacheItem);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string psKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void Reset();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool Exist([In, MarshalAs(UnmanagedType.BStr)] string psKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        dmsHelper.ICacheItem GetCacheItem([In, MarshalAs(UnmanagedType.BStr)] string psKey);

        [DispId(1610809349)]
        object Ticket { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809600)]
        CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        CUserAccount WhoAmI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("3D9A0E03-6C61-4647-AD13-3BC75BDD1B44")]
    public interface _CSpecialGroup
    {
        [DispId(1610809344)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("DD34A60F-0614-4C5D-8C40-F0C7A00AAA68")]
    public interface _CStamp
    {
        [DispId(1610809344)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        CImage Image { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        bool IsSystemDefined { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809348)]
        _ISecurityPrincipal ModifiedBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809350)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809351)]
        string StampLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809352)]
        StampTypeEnum StampType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("D1BF6DEF-E709-4516-A54B-3E8876CCBCDF")]
    public interface _CStringValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("B4D0A4B0-97E8-4E3B-B2E5-43C0B237CE1B")]
    public interface _CTemplateManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileTemplates BulkRetriveFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileTemplate RetriveFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [In] int plFileTemplateID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int SaveFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.Interface), In] CFileTemplate poFileTemplate);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool DeleteFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.Interface), In] _IEntity poFileTemplate);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("35C13CFC-5F54-453F-9B4E-FEB690812733")]
    public interface _CTicket
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool RenewTicket();

        [DispId(1610809345)]
        string TicketID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("30BCFD31-61BC-448F-9C56-890AEBE77369")]
    public interface _CTimeValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("0C71DBC4-9406-40B1-9E64-10815A7A4EE5")]
    public interface _CUser
    {
        [DispId(1610809344)]
        bool Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        int EmailID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        bool IsSystemDefined { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        object Locked { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809350)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809351)]
        ISecurityPrincipal PrimaryGroup { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809352)]
        CRoles Roles { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A644B257-8C76-4BAA-B0AB-99CC23D587EB")]
    public interface _CUserAccount
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool VerifyPassword([MarshalAs(UnmanagedType.BStr), In] string psPassword);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool ChangePassword([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.BStr), In] string psOldPassword, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);

        [DispId(1610809346)]
        object SystemPrivileges { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        bool UserID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809600)]
        bool ChangePasswordForNextLogin { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string UserFullName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        string UserName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("D518B5FE-D130-4D3B-AFA7-774E26CC5ADF")]
    public interface _CUserGroup
    {
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("DA0023E5-5FCF-497E-A9FF-5F9518658CCF")]
    public interface _CUserGroups : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Exist([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUserGroup Item([MarshalAs(UnmanagedType.Struct), In] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUserGroup GetUserGroupByName([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        int Reset();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("DA609D0D-B206-47BC-8486-3088D92BC98F")]
    public interface _CUserManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool DeactivateUser([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.BStr), In] string psReason);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        int SaveUser([MarshalAs(UnmanagedType.Interface), In] CUser poUser);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        bool DeactivateGroup([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup, [MarshalAs(UnmanagedType.BStr), In] string psReason);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int SaveGroup([MarshalAs(UnmanagedType.Interface), In] CGroup poGroup);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool DeleteRole([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole, [MarshalAs(UnmanagedType.BStr), In] string psReason);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        int SaveRole([MarshalAs(UnmanagedType.Interface), In] CRole poRole);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool SetPassword([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        bool ChangePassword([MarshalAs(UnmanagedType.BStr), In] string psOldPassword, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool LockUserAccount([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        bool UnlockUserAccount([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        bool AddUserGroupLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        bool RemoveUserGroupLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        bool AddUserRoleLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
        bool RemoveUserRoleLink([In, MarshalAs(UnmanagedType.Interface)] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUsers BulkRetriveUsers([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CGroups BulkRetriveGroups([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSpecialGroups BulkRetriveSpecialGroups([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRoles BulkRetriveRoles([MarshalAs(UnmanagedType.Interface), In] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUser RetriveUser([In] int plUserID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CGroup RetriveGroup([In] int plGroupID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809364)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRole RetriveRole([In] int plRoleID);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809365)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CSpecialGroup RetriveSpecialGroup([In] int plSpecialGroupID);
        [DispId(1610809600)]
        CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("EF270252-1146-4668-8494-2ACD403F0D13")]
    public interface _CUserPrivilege
    {
        [DispId(1610809344)]
        PrivilegeLevelEnum AccessLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("55D749D1-3398-46F1-9475-2D84BBCD069A")]
    public interface _CUserPrivileges
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUserPrivilege GetPrivilegeByGroup([In] int plValue);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("56FAC910-F769-4B6B-9D60-C93028E92BC9")]
    public interface _CUsers : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUser Item([In, MarshalAs(UnmanagedType.Struct)] object pvValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A7BD4FED-AFD2-40CB-B044-CFA0FEBFED13")]
    public interface _CValueGenerator
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GenerateValue([In, MarshalAs(UnmanagedType.BStr)] string psValue1, [In] int plValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("15D11393-51E0-4D89-BF88-0C9DB8B748B3")]
    public interface _CVirtualFolder
    {
        [DispId(1610809344)]
        int DisplayMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809345)]
        bool HasChildrens { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        CDocumentList LinkedDocuments { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        _ISecurityPrincipal ModifiedBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809351)]
        _ISecurityPrincipal Owner { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809352)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        void ParentFolder([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        void ResetAllAttribute();

        [DispId(1610809355)]
        string SecurityLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809356)]
        VirtualFolderAttributeEnum SetAttribute { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809357)]
        CVirtualFolders SubFolders { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("DCF3E36F-F713-46E1-8E99-331C6AB925DE")]
    public interface _CVirtualFolders : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CVirtualFolder Item([In, MarshalAs(UnmanagedType.Struct)] object pvValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("337F15BA-6AC8-4CE1-B9B7-0CAE627FB409")]
    public interface _CYesNoValue
    {
        [DispId(1610809344)]
        bool Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("6BA188FF-14E2-4792-B235-46B2F2AFC332")]
    public interface _CVirtualFolderManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        int AddFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject1, [In, MarshalAs(UnmanagedType.Interface)] IEntity poObject2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CVirtualFolders BulkRetrive([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poObject);

        [DispId(1610809346)]
        CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool Delete([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject1, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool RemoveFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poObject1, [In, MarshalAs(UnmanagedType.Interface)] IEntity poObject2);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CVirtualFolder Retrive([In] int plValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        int Save([In, MarshalAs(UnmanagedType.Interface)] CVirtualFolder poObject);
    }
}
