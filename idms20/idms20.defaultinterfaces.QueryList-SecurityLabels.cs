/*
 * Declares COM interop interfaces through which managed code calls into a COM component: keyed
 * collections of query items, related documents, reminder links, reminders, roles, role
 * privileges, secure entities, security labels and CSecurityLabelAce items, plus a query manager,
 * a registration-information reader and small interfaces that bind one entity to another. Each
 * interface carries ComImport and a Guid, so the runtime gets it from a COM object by
 * QueryInterface and forwards every InternalCall member to the COM implementation. The collections
 * share one pattern: Exist tests a VARIANT key, Item fetches by that key, and GetEnumerator lets
 * foreach walk the items.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
	/// <summary>
	/// Collection of CQueryListItem objects. In a ComImport interface, the order of members fixes
	/// the vtable slots the runtime binds to, so members here must not be reordered, inserted or
	/// removed unless the COM component's type library changes to match.
	/// </summary>
	[ComImport]
	[Guid("1F6B33B1-1BE7-43D4-88AA-5F4BC33E6FC5")]
	[TypeLibType(4304)]
	[DefaultMember("Item")]
	public interface _CQueryList : IEnumerable
	{
		/// <summary>
		/// The key is marshaled as a VARIANT (UnmanagedType.Struct on object), so a caller can pass
		/// whatever key type the COM collection accepts. Item takes the same kind of key, so this
		/// check can run first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		/// <summary>
		/// Dispatch id 0 together with DefaultMember("Item") makes Item the default member, so
		/// late-bound callers can index the collection directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CQueryListItem Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		/// <summary>
		/// The new keyword hides IEnumerable.GetEnumerator. Dispatch id -4 is the standard COM
		/// enumerator member, and the custom marshaler wraps the returned IEnumVARIANT as an
		/// IEnumerator so foreach works over the COM collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(1610809600)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Query manager interface. DB has both a getter and a setter typed as object, so it is passed
	/// to and from COM as a VARIANT with no compile-time type checking.
	/// </summary>
	[ComImport]
	[Guid("F8F6D2FA-33D5-4468-8659-1985FD6C5FFA")]
	[TypeLibType(4304)]
	public interface _CQueryManager
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		int SaveQuery([MarshalAs(UnmanagedType.Interface)][In] CQueryListItem poQueryList);

		/// <summary>
		/// Unlike SaveQuery, which takes a CQueryListItem, DeleteQuery takes the item as a general
		/// _IEntity. The reason string crosses as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool DeleteQuery([MarshalAs(UnmanagedType.Interface)][In] _IEntity poQueryList, [MarshalAs(UnmanagedType.BStr)][In] string psReason);

		/// <summary>
		/// Takes a dmsHelper.IQuery and returns a whole CQueryList collection, whereas RetriveQuery
		/// returns a single CQueryListItem looked up by integer id.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CQueryList BulkRetriveQueries([MarshalAs(UnmanagedType.Interface)][In] dmsHelper.IQuery poQuery);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CQueryListItem RetriveQuery([In] int plQueryID);

		/// <summary>
		/// The result comes back as a bare IUnknown wrapped in object, so callers must cast it to a
		/// concrete interface themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object ExecuteQuery([MarshalAs(UnmanagedType.Interface)][In] CQuery poQuery);

		/// <summary>
		/// Returns its single result as a BSTR string, whatever its underlying type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ExecuteScalarQuery([MarshalAs(UnmanagedType.Interface)][In] CQuery poQuery);

		[DispId(1610809600)]
		object DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}

	/// <summary>
	/// Registration-information interface. Read is its only method that takes input; the
	/// subscription methods and the properties take no arguments.
	/// </summary>
	[TypeLibType(4304)]
	[Guid("D8E9140F-E1D8-4286-B78B-07E9F62A78C2")]
	[ComImport]
	public interface _CRegInfo
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809379)]
		void Read([MarshalAs(UnmanagedType.BStr)][In] string psConfigFolderPath);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809383)]
		int SubscriptionDaysLeft();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809384)]
		int SubscriptionPeriod();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809385)]
		bool SubscriptionExpired();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809386)]
		bool IsRegisteredCopy();

		/// <summary>
		/// Looks up a value by name; both the name and the result cross as BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809387)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ExtendedInfo([MarshalAs(UnmanagedType.BStr)][In] string psName);

		[DispId(1610809600)]
		string EditionTitle { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809601)]
		int FullAccessUserCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809602)]
		string LicenceTo { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// DateTime is marshaled by default as an OLE Automation DATE value.
		/// </summary>
		[DispId(1610809603)]
		DateTime SubscriptionEndDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		[DispId(1610809604)]
		int ViewOnlyUserCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Two setters accept _IEntity values, but only RelatedDocument can be read back; this
	/// interface has no getter for the data list item.
	/// </summary>
	[Guid("945BA786-73A6-4E59-8AFC-F35AD3DFD3BB")]
	[ComImport]
	[TypeLibType(4304)]
	public interface _CRelatedDocument
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		void SetDataListItem([MarshalAs(UnmanagedType.Interface)][In] _IEntity poDataListItem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		void SetRelatedDocument([MarshalAs(UnmanagedType.Interface)][In] _IEntity poDocument);

		[DispId(1610809600)]
		_IEntity RelatedDocument { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Follows the same Exist, Item and enumerator pattern as _CQueryList, holding CRelatedDocument
	/// items and exposing Count.
	/// </summary>
	[ComImport]
	[Guid("4B47D65C-B451-4B3E-BC98-E8CEC07B675F")]
	[TypeLibType(4304)]
	[DefaultMember("Item")]
	public interface _CRelatedDocumentList : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CRelatedDocument Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(1610809600)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Entity is declared as a raw accessor pair rather than as a C# property. SpecialName marks
	/// both methods as accessors, and they share dispatch id 1745027083 because they are the get
	/// and put halves of one dispatch property.
	/// </summary>
	[TypeLibType(4304)]
	[Guid("0080DB97-CA3A-49F4-B5E3-FEBE920B8916")]
	[ComImport]
	public interface _CReminderEntityLink
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027083)]
		[return: MarshalAs(UnmanagedType.Interface)]
		_IEntity get_Entity();

		/// <summary>
		/// The entity is passed by ref with In and Out, so the marshaler copies the reference back
		/// to the caller when the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(1745027083)]
		void set_Entity([MarshalAs(UnmanagedType.Interface)][In][Out] ref _IEntity p0);
	}

	/// <summary>
	/// Collection of CReminderEntityLink items with no Count member, like _CReminders,
	/// _CRolePrivileges, _CSecureEntities and _CSecurityLabelAces; to size any of them, enumerate
	/// it.
	/// </summary>
	[Guid("EBDFAB16-E700-421B-AFD6-5E4E9412737F")]
	[TypeLibType(4304)]
	[ComImport]
	[DefaultMember("Item")]
	public interface _CReminderEntityList : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CReminderEntityLink Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Keyed collection of CReminder items with the shared Exist, Item and enumerator members.
	/// </summary>
	[ComImport]
	[TypeLibType(4304)]
	[Guid("95F7C428-31A1-4352-A130-E01CC0F0D3AF")]
	[DefaultMember("Item")]
	public interface _CReminders : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CReminder Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Keyed collection of CRolePrivilege items, built the same way as _CReminders.
	/// </summary>
	[Guid("A4AF9A06-82B1-4601-931C-44253C4CF3AE")]
	[DefaultMember("Item")]
	[ComImport]
	[TypeLibType(4304)]
	public interface _CRolePrivileges : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CRolePrivilege Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Keyed collection of CRole items; unlike _CRolePrivileges, it also exposes Count.
	/// </summary>
	[ComImport]
	[Guid("E42F7A08-55F4-4940-897F-8051F8FA015A")]
	[TypeLibType(4304)]
	[DefaultMember("Item")]
	public interface _CRoles : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CRole Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(1610809600)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	/// <summary>
	/// Keyed collection of CSecureEntity items without Count.
	/// </summary>
	[ComImport]
	[Guid("797EBC2F-9498-4C49-BC9C-7612749603CA")]
	[TypeLibType(4304)]
	[DefaultMember("Item")]
	public interface _CSecureEntities : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CSecureEntity Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Has a single method, which attaches this entry to a security label passed in as a general
	/// _IEntity.
	/// </summary>
	[Guid("826CACB6-6332-4A75-9148-4C4A3A9BE36B")]
	[ComImport]
	[TypeLibType(4304)]
	public interface _CSecurityLabelAce
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809359)]
		void BindToSecurityLabel([MarshalAs(UnmanagedType.Interface)][In] _IEntity poSecurityLabel);
	}

	/// <summary>
	/// Keyed collection of CSecurityLabelAce items without Count.
	/// </summary>
	[Guid("B47B1C7E-8BF8-4BD9-89C3-B0AD0D890002")]
	[ComImport]
	[DefaultMember("Item")]
	[TypeLibType(4304)]
	public interface _CSecurityLabelAces : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CSecurityLabelAce Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	/// <summary>
	/// Keyed collection of CSecurityLabel items; like _CQueryList and _CRoles, it exposes Count
	/// through dispatch id 1610809600.
	/// </summary>
	[Guid("232611C2-DA94-4FED-998B-20BDE3534B28")]
	[TypeLibType(4304)]
	[DefaultMember("Item")]
	[ComImport]
	public interface _CSecurityLabels : IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		bool Exist([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CSecurityLabel Item([MarshalAs(UnmanagedType.Struct)][In] object pvIndexKey);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();

		[DispId(1610809600)]
		int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
