namespace idms20
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

#if !IDMS20_ENGINE
    /// <summary>
    /// Runtime-callable wrapper for a document image. ComImport means it has no managed body: every
    /// extern member is dispatched by the runtime to the registered COM class with this GUID.
    /// ClassInterface 0 exposes only the listed interfaces.
    /// </summary>
    [Guid("74E3D29A-A822-4410-BEF2-2A0396587EB3"), TypeLibType((short) 2), ComImport, ClassInterface((short) 0)]
    public class CDocImageClass : _CDocImage, CDocImage, _IEntity, dmsHelper.IPersist
    {
        /// <summary>
        /// Takes the document as the generic _IEntity, so any entity object can be passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001b)]
        public virtual extern void BindToDocument([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDoc);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RemoveAnnotation([In, MarshalAs(UnmanagedType.Interface)] CAnnotation poAnnotation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003001d)]
        public virtual extern int SaveAnnotation([In, MarshalAs(UnmanagedType.Interface)] CAnnotation poAnnotation);
        /// <summary>
        /// Returns the new image as CImage, not as CDocImage.
        /// </summary>
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CImage Copy([In] bool pbCopyToDistribute, [In, MarshalAs(UnmanagedType.BStr)] string psModeOfDistribution, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        [DispId(0x6003001f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Decrypt([In, MarshalAs(UnmanagedType.Interface)] CDB poDB);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030020)]
        public virtual extern bool Index([In, MarshalAs(UnmanagedType.Interface)] CDB poDB);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030021)]
        public virtual extern bool Encrypt([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.Interface)] CEncryption poEncryptionCertificate);
        /// <summary>
        /// pbValidate defaults to true, so Validate runs unless a caller passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        /// <summary>
        /// The arguments object is passed by reference and the server may replace it, so read it
        /// again after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        /// <summary>
        /// Returns the dirty flag as an int and not as a bool. ResetDirty clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        /// <summary>
        /// The context goes in by ref, so the caller's variable can be changed by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern string get_ID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        [DispId(1610809600)]
        public virtual extern string Comment { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        public virtual extern DateTime CreatedOn { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809602)]
        public virtual extern _ISecurityPrincipal Creator { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809603)]
        public virtual extern CFile File { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809604)]
        public virtual extern int MajorVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809605)]
        public virtual extern int MinorVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809606)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809607)]
        public virtual extern string Source { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809608)]
        public virtual extern int EntityID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Runtime-callable wrapper for the image list. DefaultMember "Item" together with DispId 0 on
    /// Item lets late-bound and VB callers index the list directly. The class carries two walking
    /// styles, IVBEnumerable and _IEntityIterator, which share names, so the iterator's Reset and
    /// Skip are implemented explicitly.
    /// </summary>
    [DefaultMember("Item"), TypeLibType((short) 2), ComImport, ClassInterface((short) 0), Guid("3B377E2E-563A-4EFD-993F-A093576B52F5")]
    public class CDocImageListClass : _CDocImageList, CDocImageList, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        public virtual extern CDocImage Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Hidden from the type library (flag 0x40) and exposed as DispId -4, the COM enumeration
        /// slot, so `foreach` goes through the marshaler that wraps the server's IEnumVARIANT as a
        /// .NET IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Enumerator-style step. The int is the COM result code from the server and the item comes
        /// back through the ref argument. The parameterless GetNext belongs to the _IEntityIterator
        /// walk, which moves the cursor and is read through CurrentItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Skip([In] int plSkipItemCount);
        /// <summary>
        /// Explicit interface implementation, because the public Reset with the same name returns
        /// int for the enumerator style. Callers reach this one only through an _IEntityIterator
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Reset();
        /// <summary>
        /// Iterator walk: call IsDone before CurrentItem, and GetNext after each item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern _IEntity CurrentItem();
        /// <summary>
        /// Explicit for the same reason as Reset: the public Skip returns int and takes a
        /// differently named count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        /// <summary>
        /// Fills the list from a persistence context. The defaults are applied on the .NET side
        /// when a caller omits them: a reference id of -1, no caching, and an empty object-space
        /// id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern dmsHelper.IQuery get_Filter();
        /// <summary>
        /// The query is passed as an interface, so the server holds a reference to the same object
        /// and does not get a copy.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper for a document type. It implements _IDocument as well, so it can be bound to a file
    /// or a data entity like a document.
    /// </summary>
    [Guid("6FE5D56D-4852-4D73-8CC9-84F126596F4D"), TypeLibType((short) 2), ClassInterface((short) 0), ComImport]
    public class CDocTypeClass : _CDocType, CDocType, _IEntity, dmsHelper.IPersist, _IDocument, _IObjectContext
    {   
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BindToFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BindToDataEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataEntity);
        /// <summary>
        /// A separate Reset of the document type, apart from ResetDirty.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        extern DateTime _IDocument.CreatedDate { get; }
        extern CUser _IDocument.Creator { get; }
        extern CDocImage _IDocument.CurrentVersion { get; }
        extern CEntityProxy _IDocument.DataEntity { get; }
        extern CEnumValue _IDocument.DocumentState { get; }
        extern string _IDocument.DocumentTitle { get; }
        extern CEnumValue _IDocument.DocumentTypeCode { get; }
        extern bool _IDocument.IsInWorkflow { get; }
        extern int _IDocument.MajorVersion { get; }
        extern int _IDocument.MinorVersion { get; }
        extern CUser _IDocument.ModifiedBy { get; }
        extern DateTime _IDocument.ModifiedDate { get; }
        extern int _IDocument.OID { get; }
        extern CUser _IDocument.Owner { get; }
        extern int _IDocument.Position { get; }
        extern CSecurityLabel _IDocument.SecurityLabel { get; }
        extern CTags _IDocument.Tags { get; }
        extern _CDocImageList _IDocument.Versions { get; }
        [DispId(1610809600)]
        public virtual extern CFieldValueList Columns { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper for a document. Its binding methods appear twice: once as public members for the
    /// class interface and once as explicit _IDocument implementations, so both interfaces reach
    /// the COM object.
    /// </summary>
    [ClassInterface((short) 0), Guid("E670CE97-53DB-42EA-8EA2-88D18AB3BAA2"), TypeLibType((short) 2), ComImport]
    public class CDocumentClass : _CDocument, CDocument, _IEntity, dmsHelper.IPersist, _IDocument
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030041)]
        public virtual extern void BindToDataEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataEntity);
        [DispId(0x60030042), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void BindToFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Insert([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Update([In] bool pbValidate = true);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IArguments poArgument);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetDirty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)] ref dmsHelper.IPersistContext Value);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern string get_ID();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern dmsHelper.ObjectStatus get_Status();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Validate();
        /// <summary>
        /// Used only when the object is called through _IDocument, such as an item taken from
        /// CDocumentList.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IDocument.BindToFile([In, MarshalAs(UnmanagedType.Interface)] CFile poFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IDocument.BindToDataEntity([In, MarshalAs(UnmanagedType.Interface)] _IEntity poDataEntity);
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }
        extern DateTime _IDocument.CreatedDate { get; }
        extern CUser _IDocument.Creator { get; }
        extern CDocImage _IDocument.CurrentVersion { get; }
        extern CEntityProxy _IDocument.DataEntity { get; }
        extern CEnumValue _IDocument.DocumentState { get; }
        extern string _IDocument.DocumentTitle { get; }
        extern CEnumValue _IDocument.DocumentTypeCode { get; }
        extern bool _IDocument.IsInWorkflow { get; }
        extern int _IDocument.MajorVersion { get; }
        extern int _IDocument.MinorVersion { get; }
        extern CUser _IDocument.ModifiedBy { get; }
        extern DateTime _IDocument.ModifiedDate { get; }
        extern int _IDocument.OID { get; }
        extern CUser _IDocument.Owner { get; }
        extern int _IDocument.Position { get; }
        extern CSecurityLabel _IDocument.SecurityLabel { get; }
        extern CTags _IDocument.Tags { get; }
        extern _CDocImageList _IDocument.Versions { get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Runtime-callable wrapper for the document list, laid out like the image list. Its Item
    /// returns _IDocument rather than a concrete class, so a caller has to cast to reach
    /// document-type or document members.
    /// </summary>
    [ClassInterface((short) 0), DefaultMember("Item"), Guid("3B2E88D7-78F7-4B0F-8CD0-7FED3C5A8362"), ComImport, TypeLibType((short) 2)]
    public class CDocumentListClass : _CDocumentList, CDocumentList, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        public virtual extern _IDocument Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Same as the image list: DispId -4 plus the hidden flag makes this the COM enumeration
        /// entry, and the custom marshaler turns the returned IEnumVARIANT into an IEnumerator for
        /// `foreach`.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 0x40)]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Skip([In] int plSkipItemCount);
        /// <summary>
        /// Explicit, because the public Reset with the same signature returns int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Reset();
        /// <summary>
        /// Iterator walk, as on the image list: check IsDone, read CurrentItem, then call GetNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern _IEntity CurrentItem();
        /// <summary>
        /// Explicit, because the public Skip returns int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        /// <summary>
        /// Loads the list; it takes the same defaults as the image list's Init.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern dmsHelper.IQuery get_Filter();
        /// <summary>
        /// Sets the query that restricts which documents the list holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
