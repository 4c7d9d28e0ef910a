/*
 * Declares the COM interfaces through which managed code reaches the objects of an automation
 * library: entity records, typed value holders, keyed collections, file stores and images, query
 * objects, database access, users, policies and virtual folders. Every interface is ComImport and
 * dual, so the runtime sends each call through the object's vtable (or IDispatch for late-bound
 * callers), converting arguments as the MarshalAs attributes say, and no managed code runs in any
 * member. The types reach one another only through signatures: managers take a dmsHelper.IQuery
 * and return collections whose Item and enumerator yield single objects, CMasterDB.Mount takes a
 * connector and a CSessionContext, and the session in turn exposes MasterDB, Ticket and WhoAmI.
 * Member order, Guids and DispIds together form the binary contract with the existing objects, so
 * reordering, inserting or renumbering members breaks calls that already work.
 */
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
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("E7129EC4-682C-5806-BFE1-E75035FA2F64")]
    public interface _CAddress
    {
    }

    /// <summary>
    /// Like every interface in this namespace, the flags mark it dual (callable through the vtable
    /// or through IDispatch), non-extensible (IDispatch exposes nothing beyond the declared
    /// members) and automation-compatible, which limits every parameter to automation types such as
    /// BSTR, VARIANT, VARIANT_BOOL, DATE and SAFEARRAY. Only IsAudited can be changed through this
    /// view; the other members are read-only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("FFB27837-7664-5CC4-B05E-1359B8538335")]
    public interface _CAuditEvent
    {
        /// <summary>
        /// DispIds in these interfaces rise by one per member in declaration order. Late-bound
        /// callers bind by these numbers, so renumbering a member breaks them even when its name
        /// stays the same.
        /// </summary>
        [DispId(1610809344)]
        string DisplayName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The code arrives as an int, while CMasterDB.IsEventAudited takes an event code as a
        /// string, so callers moving between the two convert the value themselves.
        /// </summary>
        [DispId(1610809345)]
        int EventCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The one writable member here; this interface declares no save method, so persisting a
        /// change goes through some other object.
        /// </summary>
        [DispId(1610809346)]
        bool IsAudited { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Read-only snapshot of one connected session: allotted license, application type, logged-on
    /// user, machine and start time. No member can change the session through this interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("075B388E-6FE7-5109-8091-3D07ADE94828")]
    public interface _CConnectedUser
    {
        [DispId(1610809344)]
        LicenseTypeEnum AllotedLicenseType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        AppTypeEnum AppType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Declared with the CUser type rather than an interface name; the runtime marshals it as
        /// an interface pointer and wraps it for managed callers.
        /// </summary>
        [DispId(1610809346)]
        CUser LogonUser { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        string MachineName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Unlike most OID members in this file, which are int, this one is a string, so code
        /// comparing OIDs across entity types must not assume one representation.
        /// </summary>
        [DispId(1610809348)]
        string OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DateTime crosses the boundary as an automation DATE, so precision is limited to what
        /// DATE can carry.
        /// </summary>
        [DispId(1610809349)]
        DateTime SessionStartedOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// One of several typed value holders with the same shape and the same DispIds (Reset,
    /// IsNullValue, Value); they differ only in Value's type and in Guid, so a reference to one
    /// cannot be used as another unless the object supports both interfaces.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("4D8A616E-D98B-5BA9-810E-4840624E5454")]
    public interface _CCurrencyValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        /// <summary>
        /// Null is kept in this flag, apart from Value, because decimal has no null; a Value of 0
        /// and a null value can be told apart only by reading this flag.
        /// </summary>
        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// A decimal marshals by default as an automation DECIMAL; no MarshalAs changes that here.
        /// </summary>
        [DispId(1610809346)]
        decimal Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Writes text or byte data; Mount and Unmount are declared alongside, but nothing in this
    /// interface enforces calling them in any order.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CB877672-A573-5EBD-BEC7-835C27EA9DF4")]
    public interface _CDBFileIO
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Mount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void Unmount();

        /// <summary>
        /// psText travels in and out as a BSTR, so the callee may replace the caller's string; the
        /// argument must be a variable, not a literal or property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int WriteText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string psText);

        /// <summary>
        /// The array travels by reference and the byte count is passed beside it rather than read
        /// from it, so the caller keeps the count and the array's contents consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int WriteBinary([In, Out] ref Array psBytes, [In] int plByteCount);
    }

    /// <summary>
    /// A list row: Columns exposes its field values, and the audit members give creation and
    /// modification times and the principals involved.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("167640EB-10A4-50DF-9BC4-5D866C3641CA")]
    public interface _CDataListItem
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        /// <summary>
        /// Getter only, so callers change the row's columns by working on the returned
        /// CFieldValueList, never by assigning a new list.
        /// </summary>
        [DispId(1610809345)]
        CFieldValueList Columns { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Creator, ModifiedBy and Owner are all typed _ISecurityPrincipal, so a user or a group
        /// can stand in any of these slots.
        /// </summary>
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

    /// <summary>
    /// Same members and DispIds as _CDateValue and _CTimeValue; only the Guid differs, so a
    /// reference obtained as one of them cannot be cast to another unless the object implements
    /// both.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("D675F18F-A2E0-557F-9583-A29349C1CFFF")]
    public interface _CDateTimeValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        /// <summary>
        /// Separate from Value because DateTime has no null; a default DateTime in Value does not
        /// by itself mean the field is empty.
        /// </summary>
        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("0B194B45-F75F-52A9-810D-55B504C1A526")]
    public interface _CDateValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Same single method as _CDmsProfessionalAuthentication but under a different Guid, so the two
    /// are distinct interfaces to the runtime even though their signatures match.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("9F713A21-88D1-5E23-AA75-ED34D95A9459")]
    public interface _CDmsEnterpriseAuthentication
    {
        /// <summary>
        /// Hands the credentials object across as an interface pointer and returns a CUserAccount.
        /// As with every member here that lacks PreserveSig, a failing HRESULT from the object
        /// reaches managed code as an exception rather than as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        CUserAccount AuthenticateUser( [MarshalAs(UnmanagedType.Interface), In] _ICredentials poCredentials);
    }

    /// <summary>
    /// Only the Guid separates this from the enterprise variant; the different order of the In and
    /// MarshalAs attributes on the parameter has no effect on marshaling.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("38E3CBCA-ABAE-552B-9720-891E9439692E")]
    public interface _CDmsProfessionalAuthentication
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        CUserAccount AuthenticateUser( [In, MarshalAs(UnmanagedType.Interface)] _ICredentials poCredentials);
    }

    /// <summary>
    /// Binds a document type either to a stored CFile or to a data entity, and exposes the
    /// resulting values through Columns.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("AB4A6BDD-9BF4-5E5D-9B6C-ED8E2544FC7E")]
    public interface _CDocType
    {
        /// <summary>
        /// Takes a CFile, whereas BindToDataEntity takes the general _IEntity; a caller holding
        /// only an _IEntity for a file has to cast it before calling this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void BindToFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void BindToDataEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataEntity);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void Reset();

        /// <summary>
        /// Getter only; the values are read and edited through the returned list, which is the same
        /// CFieldValueList type used by _CDataListItem.
        /// </summary>
        [DispId(1610809347)]
        CFieldValueList Columns { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Double-typed member of the value-holder family; IsNullValue is the only way to mark the
    /// value empty, since a double cannot be null.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("936FAE66-68AC-53C5-8516-06043CA7CD20")]
    public interface _CDoubleValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        double Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Read-only label and value pair, both strings; no member here can change either.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("6ACDF50C-A361-5A48-902E-9AE6F0B7E969")]
    public interface _CElement
    {
        [DispId(1610809344)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Describes one encryption setting; the key phrase and the default flag are writable, while
    /// type, name and OID can only be read.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("25C458B0-DEC4-56BC-ADFE-3E15A729BEA9")]
    public interface _CEncryption
    {
        /// <summary>
        /// Readable as well as writable through this interface, so any code holding the reference
        /// can read the phrase back.
        /// </summary>
        [DispId(1610809344)]
        string EncryptionKeyPhrase { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Typed object, so it crosses as a VARIANT and its runtime type is known only after the
        /// call; callers inspect it before casting.
        /// </summary>
        [DispId(1610809345)]
        object EncryptionType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        bool IsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// An object array, which marshals as a SAFEARRAY of VARIANTs, so each element must be
        /// checked for its runtime type.
        /// </summary>
        [DispId(1610809347)]
        object[] Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Read-only label with its integer value, the same label-to-number pairing that CListOptions
    /// exposes through GetValue and GetLabel.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CF535FAE-718A-513E-A362-B36EE8905C7C")]
    public interface _CEnumValue
    {
        [DispId(1610809344)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The two group methods here appear with identical signatures and DispIds on _CFieldEditor,
    /// _CFieldIdentity, _CFieldOwner and _CFieldTime, yet each interface has its own Guid and
    /// vtable, so code holding one cannot call through another without a cast the object must
    /// accept.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("AC709134-05A1-56A1-9568-460EBEB372B1")]
    public interface _CFieldCreator
    {
        /// <summary>
        /// The group name goes as a BSTR and the group comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);

        /// <summary>
        /// The bool result crosses as a VARIANT_BOOL and reaches managed code as plain true or
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr)][In] string psGroupName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("B4473042-C185-5D86-80E2-CB7C0A25E6CD")]
    public interface _CFieldEditor
    {
        /// <summary>
        /// The attributes here are written with fully qualified names but mean the same as the
        /// shorter forms on the sibling field interfaces; the marshaling is identical.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string psGroupName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("9C534131-116E-505B-828F-9AD9B6FEF03C")]
    public interface _CFieldIdentity
    {
        /// <summary>
        /// Same pair of group methods as _CFieldCreator, under this interface's own Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([MarshalAs(UnmanagedType.BStr), In] string psGroupName);
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CDEF3CA1-848A-5E80-B93A-C94E733D6610")]
    public interface _CFieldOwner
    {
        /// <summary>
        /// Same pair of group methods as _CFieldCreator, under this interface's own Guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);
    }

    /// <summary>
    /// A date-time field definition: the group methods shared with the other field interfaces, then
    /// minimum, maximum and default values, each with a read-only flag telling whether it is set
    /// and a reset method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("350F385E-BEAB-50D5-B971-8E76CE1EAB34")]
    public interface _CFieldTime
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFieldGroup AddToFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool RemoveFromFieldGroup([In, MarshalAs(UnmanagedType.BStr)] string psGroupName);

        /// <summary>
        /// MaxDateSet, MinDateSet and IsDefaultValueSet have no setters here, so the only members
        /// that can move those flags are the value setters and these three reset methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void ResetMaxDate();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void ResetMinDate();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        void ResetDefaultValue();

        /// <summary>
        /// DefaultValue is a plain DateTime; IsDefaultValueSet, not the value itself, shows whether
        /// a default exists.
        /// </summary>
        [DispId(1610809349)]
        DateTime DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809351)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Position is an int; nothing in the interface checks range or clashes with other fields.
        /// </summary>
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

        /// <summary>
        /// MaxDate and MinDate are independent setters; this interface does not check that MinDate
        /// stays below MaxDate.
        /// </summary>
        [DispId(1610809357)]
        DateTime MaxDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809358)]
        bool MaxDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809359)]
        DateTime MinDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809360)]
        bool MinDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// A flag separate from DefaultValue; both can be set through this interface, and which one
        /// the object honours is decided on its side.
        /// </summary>
        [DispId(1610809361)]
        bool SetSystemTimeAsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Keyed list of _IFieldValue items: AddColumn stores an item under a string key, the indexer
    /// reads by VARIANT index, Count gives the size, and foreach walks the list through the hidden
    /// enumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("99BD50C9-64D1-54F8-97C2-29BC82A49960")]
    public interface _CFieldValueList : IEnumerable
    {
        /// <summary>
        /// The key goes as a BSTR beside the item; it is the value the indexer can later be given
        /// to find the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void AddColumn([In, MarshalAs(UnmanagedType.Interface)] _IFieldValue poItem, [In, MarshalAs(UnmanagedType.BStr)] string psKey);

        /// <summary>
        /// DispId -4 is the automation new-enumerator id. The runtime asks the object for an
        /// IEnumVARIANT and EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator, which is
        /// what lets foreach walk the list; FHidden keeps the member out of object browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(1610809346)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers, and the C# indexer gives
        /// the interface an implicit DefaultMember of Item. The index crosses as a VARIANT, so an
        /// int position or a string key both fit, and the object decides how each kind is matched.
        /// </summary>
        [DispId(0)]
        _IFieldValue this[[In, MarshalAs(UnmanagedType.Struct)] object pvIndex] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Yes/no field definition. Its group methods sit at DispIds 1610809347 and 1610809348, not at
    /// the 1610809344 pair used by the other field interfaces, so late-bound callers caching
    /// DispIds cannot reuse them across field types.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("1A66CC25-3EEB-5C5B-9085-E82BADF59EA4")]
    public interface _CFieldYesNo
    {
        /// <summary>
        /// Returns the mask string for the given bit value as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetBitMask([In] bool pbBitValue);

        /// <summary>
        /// psBitMask is input only, so the callee cannot change the caller's string; the resulting
        /// mask comes back only as the return value, which the caller must keep.
        /// </summary>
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

        /// <summary>
        /// DefaultValue is a bool, so an unset default is shown only by IsDefaultValueSet, never by
        /// the value.
        /// </summary>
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

    /// <summary>
    /// Read-only facts about a stored file. Its DispIds start at 1610809600, in a separate run from
    /// the 1610809344 series used by most interfaces here.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("4518DAA8-B4B2-55AA-B3E9-E1EBFE935939")]
    public interface _CFile
    {
        [DispId(1610809600)]
        string AbsoluteFilePath { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string FileName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// A 64-bit long, so sizes beyond the int range are representable.
        /// </summary>
        [DispId(1610809602)]
        long FileSize { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Refresh plus two formatting helpers that return BSTR text.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A18C2D05-AE0F-5D70-A5A6-DD9FE8E1402A")]
    public interface _CFileProperties
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Refresh();

        /// <summary>
        /// dt is passed as a double and NoTime travels in and out, so the callee can change the
        /// caller's flag during formatting; the argument must be a variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FormatFileDate([In] double dt, [Out, In] ref bool NoTime);

        /// <summary>
        /// Takes the size as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FormatFileSize([In] int Size);
    }

    /// <summary>
    /// A file store. Mount and Unmount report success as bool, so callers check the result as well
    /// as handling exceptions; PutFile turns a CImage into a stored CFile and GetFile turns a CFile
    /// back into a CImage, as their signatures show.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("1561721A-8CD7-5749-ACD1-8DCF595E675F")]
    public interface _CFileStore
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Mount();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool Unmount();

        /// <summary>
        /// Creates a named child under the given parent and returns the new CDirectory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDirectory CreateDirectory([In, MarshalAs(UnmanagedType.Interface)] CDirectory poParentDirectory, [MarshalAs(UnmanagedType.BStr), In] string psDirectoryName);

        /// <summary>
        /// The rename methods work on names passed as strings, while the delete and exists methods
        /// take CFile or CDirectory objects.
        /// </summary>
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

        /// <summary>
        /// psDstDirectory is optional: a C# caller may leave it out and the declared default string
        /// is filled in before the call crosses to the object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFile PutFile([In, MarshalAs(UnmanagedType.Interface)] CImage poUnmanagedFile, [MarshalAs(UnmanagedType.BStr), In, Optional, DefaultParameterValue("")] string psDstDirectory);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CImage GetFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);

        /// <summary>
        /// The threshold (int), type mask (enum) and on/off flag are three separate settings; this
        /// interface does not tie their values together.
        /// </summary>
        [DispId(1610809354)]
        int AutoCreateDirectoryThreshold { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809355)]
        AutoCreateDirectoryTypeMaskEnum AutoCreateDirectoryTypeMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809356)]
        bool AutoCreateSubDirectories { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809357)]
        string FileStoreName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809358)]
        bool IsDefaultFileStore { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// No setter, so read-only status can be observed through this interface but not changed.
        /// </summary>
        [DispId(1610809359)]
        bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809360)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Getter only; the storage location is a CDirectory supplied by the object.
        /// </summary>
        [DispId(1610809361)]
        CDirectory StorageLocation { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Entry point for stores, directories and files: the BulkRetrive members run a
    /// dmsHelper.IQuery and return collections, the Retrive members load one object by integer ID,
    /// and MoveFile, DeleteFileStore and SaveFileStore change stored data.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("FEF72C43-F180-58FD-AC15-095FDBA17F44")]
    public interface _CFileStoreManager
    {
        /// <summary>
        /// Each bulk call takes the query as an interface pointer and returns a whole collection,
        /// so its size depends only on what the query selects.
        /// </summary>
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

        /// <summary>
        /// Takes the target store as the general _IEntity and returns a CFile separate from the
        /// argument; whether it is the same object is decided by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFile MoveFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile, [In, MarshalAs(UnmanagedType.Interface)] _IEntity poFilestore);

        /// <summary>
        /// Takes the store as _IEntity together with a reason string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool DeleteFileStore([In, MarshalAs(UnmanagedType.Interface)] _IEntity poFilestore, [MarshalAs(UnmanagedType.BStr), In] string psReason);

        /// <summary>
        /// Returns an int result rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        int SaveFileStore([In, MarshalAs(UnmanagedType.Interface)] CFileStore poFilestore);

        /// <summary>
        /// Typed object, so it crosses as a VARIANT and any value can be assigned without a
        /// compile-time check, unlike the CDB-typed DB on _CVirtualFolderManager.
        /// </summary>
        [DispId(1610809352)]
        object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Two ways to walk the stores: foreach through GetEnumerator, or the Reset, IsDone and
    /// CurrentItem cursor. The cursor methods take no arguments, so its position is kept inside the
    /// object and shared by every caller using the same reference.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("ADBFBB0A-168B-586E-B537-9A3ED1D40789")]
    public interface _CFileStores : IEnumerable
    {
        /// <summary>
        /// The key crosses as a VARIANT, the same kind of value Item accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DispId 0 together with DefaultMember("Item") makes this the default member, so
        /// late-bound callers can index the collection directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileStore Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Takes a store ID as int and returns a path string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPath([In] int vFileStoreID);

        /// <summary>
        /// Returns an int; the interface gives no meaning to the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        int Reset();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        bool IsDone();

        /// <summary>
        /// Returns the general _IEntity, not CFileStore, so a cast is needed to reach store
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity CurrentItem();

        [DispId(1610809351)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// A template record: only TemplateName is writable, while its content (Image), file type,
    /// dates and OID are read-only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A726749B-8781-52DE-9CF9-08780134D497")]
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
        string TemplateName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Count, default Item by VARIANT key, and an enumerator; no members to add or remove
    /// templates.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("30FDA7B5-1283-596A-9338-F9F512F56E55")]
    public interface _CFileTemplates : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFileTemplate Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// MarshalTypeRef names the same EnumeratorToEnumVariantMarshaler by type instead of by
        /// assembly-qualified string; both forms select the same marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Declares no members, so a reference typed this way offers only identity and casting; any
    /// work on the object goes late-bound or through another interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("163F0B1C-34C1-578C-9FF3-5592CAD737AF")]
    public interface _CFiles
    {
    }

    /// <summary>
    /// Only Count and the enumerator, with no Item, so groups are reached by walking the collection
    /// with foreach.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("2E26FE68-77DC-50EB-81AA-61D0FBBC9947")]
    public interface _CGroups : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Holds content that can be loaded from a disk path, a stream or text and written back out the
    /// same three ways.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("C498BB8D-DA8E-5CFB-995F-C952018271B2")]
    public interface _CImage
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void FromDisk([In, MarshalAs(UnmanagedType.BStr)] string psFileName, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);

        /// <summary>
        /// The stream crosses as a VARIANT, so any automation value can be passed; the object
        /// decides what it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void FromStream([In, MarshalAs(UnmanagedType.Struct)] object pvMemStream, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        /// <summary>
        /// psOCRText travels in and out as a BSTR, so the callee may replace the caller's string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void FromText([In, MarshalAs(UnmanagedType.BStr), Out] ref string psOCRText, [In, MarshalAs(UnmanagedType.BStr)] string psValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void ToDisk([In, MarshalAs(UnmanagedType.BStr)] string psFullPath);

        /// <summary>
        /// Returns a VARIANT; callers check its runtime type before using it as a stream.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ToStream();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToText();
    }

    /// <summary>
    /// CanIndexFile decides by file extension string alone; ExtractText takes a CImage and returns
    /// a CImage.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("4A0081C9-14DF-5562-8EF5-01EA434D7AC5")]
    public interface _CIndexingService
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool CanIndexFile([In, MarshalAs(UnmanagedType.BStr)] string psFileExt);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CImage ExtractText([In, MarshalAs(UnmanagedType.Interface)] CImage poImage);
    }

    /// <summary>
    /// Int-typed member of the value-holder family; Value is 32-bit, and emptiness lives only in
    /// IsNullValue.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A07DE2ED-5265-5B10-A3E8-C973521FDE7E")]
    public interface _CIntegerValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        int Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Joins two entities by naming an attribute on each, with an optional Criteria; every member
    /// is writable.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("14FF3868-BAEE-520B-B565-0F54FD217334")]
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

    /// <summary>
    /// Add takes no key, while Exist, Item and Remove take a VARIANT key, so how an added
    /// expression is later found is decided by the collection.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("B6A20A3D-52D7-50D2-8304-B1077BE2AB35")]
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

    /// <summary>
    /// Maps labels to integer values: GetValue and GetLabel translate in each direction and
    /// IsInList tests a label. The members that change stored options take a CDB explicitly on
    /// every call.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("2899F91B-6A50-56EC-AD25-9CB3952825DE")]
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

        /// <summary>
        /// Removes by the option's integer value, not by label.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        bool RemoveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In] int plListValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        int SaveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.Interface)] COption poOption);

        /// <summary>
        /// Takes a label and a value and returns the COption, separate from SaveOption, which takes
        /// a ready COption and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        COption SetOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.BStr)] string psLabel, [In] int plValue);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabel([In] int plValue);

        /// <summary>
        /// Returns an int; the interface gives no meaning to the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        int Reset();

        [DispId(1610809354)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// A single Read call that takes a ticket string.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("9BBE05D5-6FBA-5692-9585-5B0D880F5BD3")]
    public interface _CLocationDXSReader
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Read([In, MarshalAs(UnmanagedType.BStr)] string psServiceTicket);
    }

    /// <summary>
    /// Repeats many of _CMasterDB's database members but with its own Guid and DispIds (Mount here
    /// is 1610809344 and Execute 1610809345, while CMasterDB.Execute is 1610809355), so the two are
    /// not interchangeable even where names and signatures match.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("30B0E862-7D2E-5271-A48C-BEEA989BE212")]
    public interface _CLocationDXSWriter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Mount([In, MarshalAs(UnmanagedType.BStr)] string psServiceTicket);

        /// <summary>
        /// Returns an ADODB Recordset interface pointer; closing it is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Recordset Execute([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int ExecuteNonQuery([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        /// <summary>
        /// The result comes back as a BSTR whatever the column type, so callers convert it;
        /// psDefaultValue is supplied by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExecuteScalar([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, MarshalAs(UnmanagedType.BStr)] string psDefaultValue);

        /// <summary>
        /// Plain methods despite the get_ prefix: C# callers invoke them with parentheses, and they
        /// are not property accessors.
        /// </summary>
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

        /// <summary>
        /// Takes a CDBConnector explicitly.
        /// </summary>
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

        /// <summary>
        /// Takes the outcome as a TransactionEnum instead of separate commit and rollback members;
        /// pairing with BeginTrans is not enforced by this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
        void EndTrans([In] TransactionEnum peTransState);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
        void Open();

        /// <summary>
        /// poBlob is passed by reference as IDispatch, so the callee may put a different object
        /// into the caller's variable, and the variable must hold an automation object; peBlobType
        /// selects the kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809361)]
        void RetriveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
        void SaveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);
    }

    /// <summary>
    /// Value-holder variant whose Value is a CEntityProxy reference rather than a plain value.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F8CA2D41-7D11-540E-86C9-56594EE309B4")]
    public interface _CLookupValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        CEntityProxy Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Database access: Mount takes a connector and a session context, query members take a
    /// dmsHelper.IQuery, transactions run through BeginTrans and EndTrans, and connection facts sit
    /// in a separate DispId run.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("93034F86-1C1F-567B-AF11-1B8D0E41369D")]
    public interface _CMasterDB
    {
        /// <summary>
        /// Returns a bool; no argument names a version.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool CheckDBVersion();

        /// <summary>
        /// Takes the session context that, through _CSessionContext.MasterDB, exposes a CMasterDB,
        /// so the two types refer to each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void Mount([In, MarshalAs(UnmanagedType.Interface)] _IDBConnector poConnector, [In, MarshalAs(UnmanagedType.Interface)] CSessionContext poSessionCtx);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        void Unmount();

        /// <summary>
        /// Takes the event code as a string and returns an int rather than a bool.
        /// </summary>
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

        /// <summary>
        /// Feature is chosen by FeatureTypeEnum, and the answer is a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool IsFeatureEnabled([In] FeatureTypeEnum peFeature);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        void Open();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        void RetriveBlob([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object poBlob, [In] BlobTypeEnum peBlobType);

        /// <summary>
        /// Returns an ADODB Recordset interface pointer.
        /// </summary>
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

        /// <summary>
        /// These properties use the 1610809600 DispId run, apart from the methods above.
        /// </summary>
        [DispId(1610809600)]
        CDBConnector DBConnector { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        string DBGUID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        bool IsReadonly { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Getter only; schema work goes through the returned CDBSchemaManager.
        /// </summary>
        [DispId(1610809603)]
        CDBSchemaManager Schema { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Add, Exist, Item and enumerator only; no Remove or Count is declared, so an added order
    /// expression cannot be removed through this interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("F81A31AF-0A4F-53A0-9A48-AA66601B7EE4")]
    public interface _COrderExpressionList : IEnumerable
    {
        /// <summary>
        /// The attributes here use fully qualified names but mean the same as the short forms
        /// elsewhere.
        /// </summary>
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

    /// <summary>
    /// Only ResetValue is declared.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("04343921-3DAB-5975-A218-50C187CA2C9E")]
    public interface _CParameter
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void ResetValue();
    }

    /// <summary>
    /// Unlike CJoinExpressions, Add takes a string key beside the parameter, and Remove takes a
    /// VARIANT key.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("D7FC6646-446E-5F71-8B5D-81D921288CB2")]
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

    /// <summary>
    /// Declares no members; a reference of this type offers only identity and casting.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("13D03CD9-8A55-58CD-AD84-1347B8E5E930")]
    public interface _CPassThroughQuery
    {
    }

    /// <summary>
    /// String-typed member of the value-holder family.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("35686ADF-6C7C-560F-845A-21CDAD3318E4")]
    public interface _CPickListValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Exist, default Item, enumerator and Reset returning int.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("9795306A-D94F-5E97-B4AC-C6ABE872AA4E")]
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

    /// <summary>
    /// A single writable string Value; saving it is done by CPolicyManager.SavePolicy.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("541F5B39-00A8-5A6D-965F-C17FEF4F11A4")]
    public interface _CPolicy
    {
        [DispId(1610809344)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// A service started with a ticket string and stopped without arguments, both reporting bool;
    /// the Enforce members return int results for the caller to act on.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("8D2A94F6-C2E7-58F6-AEBC-CE427C30F1CD")]
    public interface _CPolicyManagementService
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool StartService([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psServiceTicket);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool StopService();

        /// <summary>
        /// Takes the proposed password as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        int EnforceMinPswLengthPolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string psNewPassword);

        /// <summary>
        /// Takes the failure flag, the attempt count and the super-admin flag as separate
        /// arguments, so the caller tracks the attempt count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        int EnforceMaxLogonAttempPolicy([System.Runtime.InteropServices.In()] bool pbAuthenticationFailed, [System.Runtime.InteropServices.In()] int plLogonAttempts, [System.Runtime.InteropServices.In()] bool pbIsInSuperAdminRole);

        /// <summary>
        /// Takes the last change time as DateTime and the super-admin flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        int EnforcePasswordAgePolicy([System.Runtime.InteropServices.In()] System.DateTime pdPasswordLastModified, [System.Runtime.InteropServices.In()] bool pbIsInSuperAdminRole);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        int EnforceFullAccessLICAsViewOnlyPolicy();

        /// <summary>
        /// Takes the CDB and a version limit as int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        int EnforceVersioningPolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CDB poDB, [System.Runtime.InteropServices.In()] int plObjVersionLimit);

        /// <summary>
        /// Policy is chosen by PolicyEnum and returned as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string PolicyValue([System.Runtime.InteropServices.In()] PolicyEnum peSystemDefinedPolicy);
    }

    /// <summary>
    /// Reads policies by category and saves one policy, passing a CTicket with each save.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("53EF4655-CA36-5A31-A8B0-A73399D2B7BE")]
    public interface _CPolicyManager
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CPolicies RetrivePoliciesByCategory([System.Runtime.InteropServices.In()] PolicyCategoryEnum peCategory);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        int SavePolicy([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CTicket poTicket, [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CPolicy poPolicy);
    }

    /// <summary>
    /// Exist, default Item, enumerator and Reset returning int.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("05D6BCC4-75BA-54E0-99C7-A80B01F27FC7")]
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

    /// <summary>
    /// Declares no members; a reference of this type offers only identity and casting.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A0218F36-B5D2-540B-A620-634B761BA413")]
    public interface _CProperty
    {
    }

    /// <summary>
    /// Properties are read and written by name string through GetValue and SetValue, or reached as
    /// CProperty objects through Item and the enumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("22252A98-08CB-5FD8-9ED9-A5D4A2BDFBB5")]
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

        /// <summary>
        /// Takes name, value and an int attribute, and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        bool SetValue([In, MarshalAs(UnmanagedType.BStr)] string psPropertyName, [In, MarshalAs(UnmanagedType.BStr)] string pValue, [In] int pAttribute);
    }

    /// <summary>
    /// EntityTypeCode is read-only while EntityName is writable; the Join and OrderBy lists are
    /// getter-only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("E98FFE21-3A05-5E12-A6F4-CF2D22979464")]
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

        /// <summary>
        /// Getter only: join expressions are added to the returned CJoinExpressions, never assigned
        /// as a new list.
        /// </summary>
        [DispId(1610809348)]
        CJoinExpressions Join { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// An int with no range check in this interface.
        /// </summary>
        [DispId(1610809349)]
        int MaxRows { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        COrderExpressionList OrderBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// A stored query record; only Query and QueryName are writable.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("6908D1CA-B355-5A45-BC81-EC6899FEA561")]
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

    /// <summary>
    /// Read-only link between two named entities.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A7F38B42-2EC5-5327-A220-6B8FF9D67B0A")]
    public interface _CRelationship
    {
        [DispId(1610809344)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string PrimaryEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        string RelatedEntityName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Exposes the entity through explicit get_ and set_ methods rather than a property.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("85BAE801-B72C-5F37-AD1E-42C6962D1F2E")]
    public interface _CReminderEntity
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity get_Entity();

        /// <summary>
        /// The entity travels by reference in and out, so the callee may replace the caller's
        /// variable; pass a variable, not a property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        void set_Entity([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref _IEntity poEntity);
    }

    /// <summary>
    /// Three writable members, all independent; the interface does not check that IDs exist.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("F65437C5-2C5D-58B7-BBD6-AA0EF3CB75F3")]
    public interface _CRolePrivilege
    {
        [DispId(1610809344)]
        int PrivilegeID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809345)]
        PrivilegeLevelEnum PrivilegeLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        int RoleID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Declares no members; a reference of this type offers only identity and casting.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("A43861F7-4161-52A4-A44E-976C91180D2E")]
    public interface _CSecureEntity
    {
    }

    /// <summary>
    /// EntityIDName sits in the 1610809600 DispId run, apart from the other members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CB49D992-472A-5237-BC4A-E85A74A59DF2")]
    public interface _CSecurityLabel
    {
        [DispId(1610809344)]
        DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        bool Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        LabelTypeEnum LabelType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809600)]
        string EntityIDName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// A string-keyed cache plus read-only session facts: Ticket, MasterDB and WhoAmI.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("DCA352FB-07EE-596E-A906-6C1D452F4770")]
    public interface _CSessionContext
    {
        /// <summary>
        /// Takes no key, while Remove, Exist and GetCacheItem take a string key, so the key for an
        /// added item is not passed here.
        /// </summary>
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

        /// <summary>
        /// Getter only, as are MasterDB and WhoAmI, so these can be read but not reassigned through
        /// this interface.
        /// </summary>
        [DispId(1610809349)]
        CTicket Ticket { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809600)]
        CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        CUserAccount WhoAmI { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Read-only group facts.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("EDBF4634-7954-55BF-ADFD-23C1EC4F2B4B")]
    public interface _CSpecialGroup
    {
        [DispId(1610809344)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809346)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Creation and modification facts are read-only, while Image, IsSystemDefined, StampLabel and
    /// StampType are writable.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("5E07EC21-4FF5-5AAE-94E9-EA767DA4AC93")]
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

    /// <summary>
    /// String-typed member of the value-holder family.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("D6B675EE-9B93-56BF-9E22-803AB3B8F552")]
    public interface _CStringValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Every call takes the CMasterDB explicitly, so the manager holds no database of its own
    /// through this interface.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("15D0488E-1A0E-56D6-A5DA-B719B67C9A79")]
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

        /// <summary>
        /// Takes the template as _IEntity rather than CFileTemplate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        bool DeleteFileTemplate([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.Interface), In] _IEntity poFileTemplate);
    }

    /// <summary>
    /// RenewTicket reports bool; TicketID and AccessType are read-only.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("62FBAD3C-12EE-55E2-8713-F3526E342A97")]
    public interface _CTicket
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool RenewTicket();

        [DispId(1610809345)]
        string TicketID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809600)]
        AccessTypeEnum AccessType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Time-typed member of the value-holder family with the same members as the date holders.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("558D5001-8EB1-572F-B400-3E1CAC73E587")]
    public interface _CTimeValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        void Reset();

        [DispId(1610809345)]
        bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        DateTime Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Deactivated and Locked have no setters here; CUserManager declares DeactivateUser,
    /// LockUserAccount and UnlockUserAccount, which take a principal.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("74C2FC60-41E9-53B9-91B0-09DCF3A9C63E")]
    public interface _CUser
    {
        [DispId(1610809344)]
        bool Deactivated { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809345)]
        string EmailID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809346)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809347)]
        bool IsSystemDefined { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809348)]
        bool Locked { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809349)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809350)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Typed ISecurityPrincipal, not the _ISecurityPrincipal used elsewhere, so values from the
        /// two are not interchangeable without a cast.
        /// </summary>
        [DispId(1610809351)]
        ISecurityPrincipal PrimaryGroup { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809352)]
        CRoles Roles { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Writable here, while _CUserAccount exposes the same-named flag read-only.
        /// </summary>
        [DispId(1610809353)]
        bool ChangePasswordForNextLogin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Getter only; properties are read and set through the returned CPropertyBag.
        /// </summary>
        [DispId(1610809354)]
        CPropertyBag Properties { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// The account view: password checks, system privileges and read-only identity.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("65DFFC28-1B88-5568-A706-A36493AA00D7")]
    public interface _CUserAccount
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        bool VerifyPassword([MarshalAs(UnmanagedType.BStr), In] string psPassword);

        /// <summary>
        /// Takes the CMasterDB explicitly, unlike _CUserManager.ChangePassword, which takes only
        /// the two passwords.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool ChangePassword([MarshalAs(UnmanagedType.Interface), In] CMasterDB poMasterDB, [MarshalAs(UnmanagedType.BStr), In] string psOldPassword, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);

        [DispId(1610809346)]
        CUserPrivileges SystemPrivileges { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809347)]
        int UserID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809600)]
        bool ChangePasswordForNextLogin { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        string UserFullName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        string UserName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Declares no members; a reference of this type offers only identity and casting.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("152734E6-4626-58EC-A9B7-8F166990980F")]
    public interface _CUserGroup
    {
    }

    /// <summary>
    /// Besides Item by VARIANT key, GetUserGroupByName finds a group by name string.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("ABEC3E35-6619-5BB8-B75D-1AE08A95D607")]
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

        /// <summary>
        /// Returns a BSTR and takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetString();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// Returns an int; the interface gives no meaning to the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        int Reset();
    }

    /// <summary>
    /// Manages users, groups and roles against the CMasterDB held in its MasterDB property, not
    /// passed per call.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("4B6FFF92-40CD-5555-B356-28BD8D148232")]
    public interface _CUserManager
    {
        /// <summary>
        /// The deactivate and delete members take a principal and a reason string and return bool;
        /// the Save members take the concrete type and return int.
        /// </summary>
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

        /// <summary>
        /// SetPassword names the user and takes only the new password, while ChangePassword takes
        /// old and new passwords and names no user.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        bool SetPassword([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        bool ChangePassword([MarshalAs(UnmanagedType.BStr), In] string psOldPassword, [MarshalAs(UnmanagedType.BStr), In] string psNewPassword);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        bool LockUserAccount([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        bool UnlockUserAccount([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser);

        /// <summary>
        /// Link members take two principals each, user first, and report bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        bool AddUserGroupLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        bool RemoveUserGroupLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poGroup);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        bool AddUserRoleLink([MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
        bool RemoveUserRoleLink([In, MarshalAs(UnmanagedType.Interface)] _ISecurityPrincipal poUser, [MarshalAs(UnmanagedType.Interface), In] _ISecurityPrincipal poRole);

        /// <summary>
        /// Each bulk call takes a dmsHelper.IQuery and returns a typed collection.
        /// </summary>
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

        /// <summary>
        /// Each single retrieval takes an int ID.
        /// </summary>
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

        /// <summary>
        /// Readable and writable, unlike CTemplateManager, which takes the database per call.
        /// </summary>
        [DispId(1610809600)]
        CMasterDB MasterDB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("452EB5FA-8F39-5933-9826-2412E2F45E95")]
    public interface _CUserPrivilege
    {
        /// <summary>
        /// Read-only level of one privilege.
        /// </summary>
        [DispId(1610809344)]
        PrivilegeLevelEnum AccessLevel { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Looks up by an int argument.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("CF9F15E3-DFC9-5EA7-BA2A-A37E36D27067")]
    public interface _CUserPrivileges
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUserPrivilege GetPrivilegeByGroup([In] int plValue);
    }

    /// <summary>
    /// Count, default Item by VARIANT key, and an enumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("513A4B05-2084-5214-AA8F-AD086306461C")]
    public interface _CUsers : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CUser Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Takes a format string, an int and a string, and returns a BSTR.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("1274039B-8930-5A53-9C0F-FA36087D2951")]
    public interface _CValueGenerator
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GenerateValue([In, MarshalAs(UnmanagedType.BStr)] string psAGFormat, [In] int plValue2, [In, MarshalAs(UnmanagedType.BStr)] string psValue3);
    }

    /// <summary>
    /// A folder: Name, DisplayMask and SetAttribute are writable, and its documents and subfolders
    /// come back as collections.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("0BDD869A-BFEC-5EE3-A604-4391B10823C5")]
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

        /// <summary>
        /// Typed object and read-only, so it crosses as a VARIANT; changing the parent goes through
        /// ParentFolder.
        /// </summary>
        [DispId(1610809352)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Takes IEntity, not _IEntity, as the new parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        void ParentFolder([In, MarshalAs(UnmanagedType.Interface)] IEntity poParentFolder);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        void ResetAllAttribute();

        [DispId(1610809355)]
        CSecurityLabel SecurityLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// An enum-typed property despite its verb-like name; ResetAllAttribute is the separate
        /// method.
        /// </summary>
        [DispId(1610809356)]
        VirtualFolderAttributeEnum SetAttribute { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809357)]
        CVirtualFolders SubFolders { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// DispIds start at 1610809600; document and folder arguments are typed IEntity, not _IEntity.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("2D904259-1674-5518-A776-FC918C1EE07B")]
    public interface _CVirtualFolderManager
    {
        /// <summary>
        /// Returns an int, while RemoveFolderDocumentLink returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809600)]
        int AddFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poDocument, [In, MarshalAs(UnmanagedType.Interface)] IEntity poFolder);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809601)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CVirtualFolders BulkRetrive([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        /// <summary>
        /// Typed CDB, unlike the object-typed DB on _CFileStoreManager, so assignments are checked
        /// at compile time.
        /// </summary>
        [DispId(1610809602)]
        CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Takes an entity and a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809603)]
        bool Delete([In, MarshalAs(UnmanagedType.Interface)] IEntity poEntity, [In, MarshalAs(UnmanagedType.BStr)] string psValue2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809604)]
        bool RemoveFolderDocumentLink([In, MarshalAs(UnmanagedType.Interface)] IEntity poDocument, [In, MarshalAs(UnmanagedType.Interface)] IEntity poFolder);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809605)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CVirtualFolder Retrive([In] int plFolderID);
        /// <summary>
        /// Takes a CVirtualFolder and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809606)]
        int Save([In, MarshalAs(UnmanagedType.Interface)] CVirtualFolder poVirtualFolder);
    }

    /// <summary>
    /// Count, default Item by VARIANT key, and an enumerator.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), DefaultMember("Item"), Guid("CDBB3022-D56D-58BD-A8A4-30DBCAB48866")]
    public interface _CVirtualFolders : IEnumerable
    {
        [DispId(1610809344)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CVirtualFolder Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Unlike the other value holders it has no Reset or IsNullValue, so through this interface the
    /// value is only true or false, never empty.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("D45B69F8-E6E8-57DD-9642-B13644374FE1")]
    public interface _CYesNoValue
    {
        [DispId(1610809344)]
        bool Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
