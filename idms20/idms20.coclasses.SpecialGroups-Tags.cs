using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using VBEnumerable20;

namespace idms20
{
#if !IDMS20_ENGINE
	/// <summary>
	/// COM-imported collection of special groups; the runtime forwards every extern member to the
	/// COM object with the given GUID, so signatures and DispIds must match the type library
	/// exactly.
	/// </summary>
	[ComImport]
	[DefaultMember("Item")]
	[Guid("CE077143-8DF8-4DED-9793-8F275088173F")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CSpecialGroupsClass : _CSpecialGroups, CSpecialGroups, IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809347)]
		public extern virtual bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		/// <summary>
		/// DispId 0 makes Item the default member, so VB-style indexing and the DefaultMember
		/// attribute on the class resolve here; the key is passed as a VARIANT, so any type the COM
		/// side accepts can be used.
		/// </summary>
		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual CSpecialGroup Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		/// <summary>
		/// DispId -4 is the COM enumerator slot; the custom marshaler wraps the returned
		/// IEnumVARIANT so foreach over this collection works from .NET.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// This GetNext is the IVBEnumerable form: it returns an int status and writes the item
		/// into NextItem, unlike the parameterless _IEntityIterator.GetNext, which only advances
		/// and is read back through CurrentItem.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int GetNext([In][Out][MarshalAs(UnmanagedType.Struct)] ref object NextItem);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int Skip([In] int plSkipItemCount);

		/// <summary>
		/// Explicit implementation because IVBEnumerable also declares a Reset that returns int;
		/// callers reach this void form only through a _IEntityIterator reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Reset();

		/// <summary>
		/// The _IEntityIterator walk is GetNext to advance, IsDone to test the end and CurrentItem
		/// to read; call IsDone before CurrentItem so a read past the end is not attempted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void GetNext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool IsDone();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual _IEntity CurrentItem();

		/// <summary>
		/// Explicit for the same reason as Reset: the int-returning Skip belongs to IVBEnumerable,
		/// this void one to _IEntityIterator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Skip([In] int plSkipCount);

		/// <summary>
		/// Init must be called before the collection is used. Omitted arguments take the declared
		/// defaults: reference ID -1, no object caching and an empty object space ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Init([In][MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [Optional][In][DefaultParameterValue(-1)] int plReferenceID, [Optional][In][DefaultParameterValue(false)] bool CacheObject, [Optional][In][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID);

		/// <summary>
		/// Filter is a property split into get_ and set_ accessors for COM; set it before iterating
		/// if the query should narrow the collection.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual dmsHelper.IQuery get_Filter();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void set_Filter([In][MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

		[DispId(1610809600)]
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
#endif

#if !IDMS20_ENGINE
	/// <summary>
	/// COM-imported stamp entity with the persist lifecycle Insert, Update, Delete and Load, plus
	/// dirty tracking.
	/// </summary>
	[ComImport]
	[Guid("FE0D1128-D3DE-4928-85B9-7581A824F413")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CStampClass : _CStamp, CStamp, dmsHelper.IPersist, _IEntity
	{
		/// <summary>
		/// pbValidate defaults to true, so Insert runs Validate first unless the caller passes
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Insert([Optional][In][DefaultParameterValue(true)] bool pbValidate);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Update([Optional][In][DefaultParameterValue(true)] bool pbValidate);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Delete();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Load([In][Out][MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

		/// <summary>
		/// IsDirty is returned as an int rather than a bool, so test it against zero instead of
		/// comparing with one.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int get_IsDirty();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void ResetDirty();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual dmsHelper.IPersistContext get_PersistContext();

		/// <summary>
		/// The context is passed by reference, matching the COM property-put signature; the
		/// argument must be a variable, not an expression.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void set_PersistContext([In][MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string get_ID();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual dmsHelper.ObjectStatus get_Status();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool Validate();
		extern int _IEntity.EntityID { get; }
		extern string _IEntity.EntityIDName { get; }
		extern int _IEntity.EntityTypeCode { get; }
		extern string _IEntity.EntityTypeName { get; }

		[DispId(1610809600)]
		public virtual extern DateTime CreatedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809601)]
		public virtual extern _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809602)]
		public virtual extern CImage Image { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(1610809603)]
		public virtual extern bool IsSystemDefined { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(1610809604)]
		public virtual extern _ISecurityPrincipal ModifiedBy { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809605)]
		public virtual extern DateTime ModifiedDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809606)]
		public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809607)]
		public virtual extern string StampLabel { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(1610809608)]
		public virtual extern StampTypeEnum StampType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
#endif

#if !IDMS20_ENGINE
	/// <summary>
	/// Stamp collection with the same members, defaults and iteration rules as the special groups
	/// collection, typed to CStamp.
	/// </summary>
	[ComImport]
	[Guid("7CC8DBDE-1D0A-4B47-B515-53F0EA56D93E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[DefaultMember("Item")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CStampsClass : _CStamps, CStamps, IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809347)]
		public extern virtual bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[DispId(0)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual CStamp Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		/// <summary>
		/// DispId -4 makes this the COM enumerator, giving foreach support through the custom
		/// marshaler.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		public extern virtual IEnumerator GetEnumerator();

		/// <summary>
		/// Int-status IVBEnumerable GetNext; the parameterless GetNext below belongs to
		/// _IEntityIterator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int GetNext([In][Out][MarshalAs(UnmanagedType.Struct)] ref object NextItem);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int Skip([In] int plSkipItemCount);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void GetNext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool IsDone();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual _IEntity CurrentItem();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Skip([In] int plSkipCount);

		/// <summary>
		/// Omitted arguments default to reference ID -1, no caching and an empty object space ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Init([In][MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [Optional][In][DefaultParameterValue(-1)] int plReferenceID, [Optional][In][DefaultParameterValue(false)] bool CacheObject, [Optional][In][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual dmsHelper.IQuery get_Filter();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void set_Filter([In][MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

		[DispId(1610809600)]
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
#endif

#if !IDMS20_ENGINE
	/// <summary>
	/// COM-imported string field value; Serialize returns it as a BSTR and Deserialize reads it
	/// back from an arguments object.
	/// </summary>
	[ComImport]
	[Guid("E02BD277-0C94-44D5-AA99-3121B897D305")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CStringValueClass : _CStringValue, CStringValue, dmsHelper.ISerializable, _IFieldValue, _IObjectContext
	{
		/// <summary>
		/// poArgument is passed by reference in both directions, so the COM side may replace the
		/// object the caller holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Deserialize([In][Out][MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string Serialize();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Reset();
		extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
		extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
		extern bool _IFieldValue.IsNullValue { get; }
		extern string _IFieldValue.SchemaName { get; }

		[DispId(1610809600)]
		public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

		[DispId(1610809601)]
		public virtual extern string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
#endif

#if !IDMS20_ENGINE
	/// <summary>
	/// COM-imported tag entity; on top of the persist lifecycle it can link itself to another
	/// entity.
	/// </summary>
	[ComImport]
	[Guid("8B79BB84-3A14-48E8-A476-B7357F3269B9")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CTagClass : _CTag, CTag, dmsHelper.IPersist, _IEntity
	{
		/// <summary>
		/// Returns a bool result from the COM call rather than throwing, so check it after linking.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809359)]
		public extern virtual bool LinkEntity([In][MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Insert([Optional][In][DefaultParameterValue(true)] bool pbValidate);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Update([Optional][In][DefaultParameterValue(true)] bool pbValidate);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Delete();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Load([In][Out][MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int get_IsDirty();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void ResetDirty();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual dmsHelper.IPersistContext get_PersistContext();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void set_PersistContext([In][MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string get_ID();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual dmsHelper.ObjectStatus get_Status();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool Validate();
		extern int _IEntity.EntityID { get; }
		extern string _IEntity.EntityIDName { get; }
		extern int _IEntity.EntityTypeCode { get; }
		extern string _IEntity.EntityTypeName { get; }

		[DispId(1610809600)]
		public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809601)]
		public virtual extern string TagName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
#endif

#if !IDMS20_ENGINE
	/// <summary>
	/// COM-imported manager for tag operations that work by tag name or ID instead of on a loaded
	/// collection.
	/// </summary>
	[ComImport]
	[Guid("E22E8C6A-0760-4A1D-96B6-8F5E88AEDA28")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CTagManagerClass : _CTagManager, CTagManager
	{
		/// <summary>
		/// Takes a reason string together with the tag and returns a bool result, so check it
		/// instead of relying on an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809345)]
		public extern virtual bool Delete([MarshalAs(UnmanagedType.Interface)][In] _IEntity poTag, [MarshalAs(UnmanagedType.BStr)][In] string psReason);

		[DispId(1610809346)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int Save([MarshalAs(UnmanagedType.Interface)][In] CTag poTag);

		/// <summary>
		/// Tags are given by name, source first and destination second; swapping them reverses the
		/// direction of the merge.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809347)]
		public extern virtual bool MergeTags([MarshalAs(UnmanagedType.BStr)][In] string psSrcTag, [MarshalAs(UnmanagedType.BStr)][In] string psDestTag);

		/// <summary>
		/// Returns the CTag the entity was linked under, found by the name passed in psTag.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual CTag AddEntityTagLink([MarshalAs(UnmanagedType.BStr)][In] string psTag, [MarshalAs(UnmanagedType.Interface)][In] _IEntity poEntity);

		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool RemoveEntityTagLink([MarshalAs(UnmanagedType.BStr)][In] string psTag, [MarshalAs(UnmanagedType.Interface)][In] _IEntity poEntity);

		/// <summary>
		/// Returns a whole CTags collection for the query in a single call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual CTags BulkRetrive([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IQuery poQuery);

		/// <summary>
		/// Looks a tag up by its integer ID; RetriveByName below does the same by name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809351)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual CTag Retrive([In] int plTagID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual CTag RetriveByName([MarshalAs(UnmanagedType.BStr)][In] string psTagName);

		[DispId(1610809600)]
		public virtual extern CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}
#endif

#if !IDMS20_ENGINE
	/// <summary>
	/// Tag collection with the same members, defaults and iteration rules as the other collections,
	/// typed to CTag.
	/// </summary>
	[ComImport]
	[DefaultMember("Item")]
	[Guid("97DB2534-73CF-42AE-AB79-8B0D6E7C2765")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CTagsClass : _CTags, CTags, IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809347)]
		public extern virtual bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		/// <summary>
		/// Default member: indexing a CTagsClass calls Item with the key as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual CTag Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		public extern virtual IEnumerator GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int GetNext([In][Out][MarshalAs(UnmanagedType.Struct)] ref object NextItem);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual int Skip([In] int plSkipItemCount);

		/// <summary>
		/// Explicit so it does not clash with the int-returning IVBEnumerable Reset.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Reset();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void GetNext();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool IsDone();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual _IEntity CurrentItem();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		extern void _IEntityIterator.Skip([In] int plSkipCount);

		/// <summary>
		/// Omitted arguments default to reference ID -1, no caching and an empty object space ID.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Init([In][MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [Optional][In][DefaultParameterValue(-1)] int plReferenceID, [Optional][In][DefaultParameterValue(false)] bool CacheObject, [Optional][In][DefaultParameterValue("")][MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public extern virtual dmsHelper.IQuery get_Filter();

		[SpecialName]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void set_Filter([In][MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

		[DispId(1610809600)]
		public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
#endif
}
