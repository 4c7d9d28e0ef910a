/*
 * Fronts a COM document-management service. Callers hand it documents, versions, links, images and
 * IQuery objects, and each call runs inside the COM object. Retrieval calls take integer IDs or a
 * query and return COM wrappers or lists. The calls that change a document's state take an entity
 * and a reason string. Member order fixes the vtable slots and the DispIds fix the dispatch
 * numbers, so reordering or renumbering members breaks callers bound to the type library.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using dmsHelper;

namespace idms20
{
    [TypeLibType(4304)]
    [Guid("D96102DC-BB27-4DE9-A587-0CD104C4CB89")]
    [ComImport]
    public interface _CDocumentManager
    {
        /// <summary>
        /// The encryption comes in as a plain _IEntity. The bool is the COM method's own result,
        /// and a failing HRESULT throws an exception rather than yielding a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        bool EncryptVersion([MarshalAs(UnmanagedType.Interface)] [In] CDocImage poDocVersion, [MarshalAs(UnmanagedType.Interface)] [In] _IEntity poEncryption);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        bool DecryptVersion([MarshalAs(UnmanagedType.Interface)] [In] CDocImage poDocVersion);
        /// <summary>
        /// Takes the entity type code as a plain int and returns the typed CDocType wrapper rather
        /// than the _IDocument that was passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDocType SetDocType([MarshalAs(UnmanagedType.Interface)] [In] _IDocument poDocument, [In] int plEntityTypeCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDocType CreateTypedDocument([In] int plEntityTypeCode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        bool RemoveDocumentLink([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poEntityLink);
        /// <summary>
        /// Saving takes the concrete CEntityLink, while RemoveDocumentLink above accepts the
        /// general _IEntity.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SaveDocumentLink([MarshalAs(UnmanagedType.Interface)] [In] CEntityLink poEntityLink);
        /// <summary>
        /// LinkedTo and LinkedFrom take the same kind of item, and each returns its own
        /// CEntityLinkList.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityLinkList LinkedTo([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDataListItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityLinkList LinkedFrom([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDataListItem);
        /// <summary>
        /// poFilestore is marked optional with an IDispatch constant default, so C# callers may
        /// leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CFile RegisterFile([MarshalAs(UnmanagedType.Interface)] [In] CImage poImage, [Optional][IDispatchConstant][In][MarshalAs(UnmanagedType.Interface)] _IEntity poFilestore);
        /// <summary>
        /// Returns an int from COM rather than a bool, like the other Save calls here. The meaning
        /// of the number is set by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        int SaveDocument([MarshalAs(UnmanagedType.Interface)] [In] _IDocument poDocument);
        /// <summary>
        /// The IQuery type comes from the dmsHelper namespace imported above. The whole result
        /// arrives as one COM list object rather than as a stream of items.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRelatedDocumentList BulkRetriveRelatedDocumentLink([MarshalAs(UnmanagedType.Interface)] [In] IQuery poQuery);
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDocumentList BulkRetriveDocument([MarshalAs(UnmanagedType.Interface)] [In] IQuery poQuery);
        /// <summary>
        /// Needs both the document type code and the document ID. The two ints sit side by side, so
        /// swapping them still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDocType RetriveTypedDocument([In] int plDocTypeCode, [In] int plDocumentID);
        /// <summary>
        /// Takes a version ID, whereas RetriveDocument below takes a document ID. Both are plain
        /// ints, so passing one kind where the other is expected is not caught at compile time.
        /// </summary>
        [DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CDocImage RetriveDocVersion([In] int plDocVersionID);
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CRelatedDocument RetriveRelatedDocumentLink([In] int plRElatedDocumentID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809360)]
        CDocument RetriveDocument([In] int plDocumentID);
        /// <summary>
        /// psReason is marshaled as a BSTR. The document is passed as the general _IEntity, as in
        /// the hold, archive, restore and lock calls that follow.
        /// </summary>
        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteDocument([MarshalAs(UnmanagedType.Interface)][In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)][In] string psReason);
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ReleaseDocumentOnHold([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        bool DocumentOnHold([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        bool ArchiveDocument([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool RestoreDocument([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LockDocument([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool UnlockDocument([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        /// <summary>
        /// Check-in takes the version object, while check-out and cancel take the document entity.
        /// The halves of the pair are therefore called with different objects.
        /// </summary>
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckInDocument([MarshalAs(UnmanagedType.Interface)] [In] CDocImage poDocVersion);
        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool CheckOutDocument([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        bool CancelCheckout([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocument, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        /// <summary>
        /// Returns a CImage for the distributed version. The mode of distribution is a free-form
        /// BSTR, and nothing on this side checks its value.
        /// </summary>
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CImage DistributeVersion([MarshalAs(UnmanagedType.Interface)] [In] CDocImage poDocVersion, [MarshalAs(UnmanagedType.BStr)] [In] string psModeOfDistribution, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        /// <summary>
        /// Takes the target store as an _IEntity, the same type RegisterFile accepts for its
        /// optional store.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        bool MoveVersion([MarshalAs(UnmanagedType.Interface)] [In] CDocImage poDocVersion, [MarshalAs(UnmanagedType.Interface)] [In] _IEntity poFilestore);
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AddVersion([MarshalAs(UnmanagedType.Interface)] [In] CDocImage poDocVersion);
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ReplaceVersion([MarshalAs(UnmanagedType.Interface)] [In] CDocImage poDocVersion, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteVersion([MarshalAs(UnmanagedType.Interface)] [In] _IEntity poDocImage, [MarshalAs(UnmanagedType.BStr)] [In] string psReason);
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CDocImageList BulkRetriveDocVersions([MarshalAs(UnmanagedType.Interface)] [In] IQuery poQuery);
        /// <summary>
        /// plDocVerID is passed in both directions: the caller's value goes in, and the COM method
        /// can write a new value back into the same variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        bool SaveDocumentText([MarshalAs(UnmanagedType.Interface)] [In] CImage poImage, [Out][In]ref int plDocVerID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CImage RetriveDocumentText([In] int poDocVerID);
        /// <summary>
        /// Typed as CDB here, while the encryption manager declares its DB as object. Both
        /// accessors call into COM, so setting the property hands the new object to the COM side.
        /// </summary>
        [DispId(1610809600)]
        CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
