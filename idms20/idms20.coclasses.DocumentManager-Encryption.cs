namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
#if !IDMS20_ENGINE
    /// <summary>
    /// Runtime-callable wrapper for a COM coclass. ComImport with ClassInterfaceType.None means
    /// calls reach the COM object only through the listed interfaces; the extern members carry no
    /// managed body, and the runtime routes each InternalCall to the object. FCanCreate lets
    /// managed code instantiate it with new.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("2E3DB4F4-8C0F-463D-AA98-39C380BB9CCF")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("idms20.__CDocumentManager\0\0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class CDocumentManagerClass : _CDocumentManager, CDocumentManager, __CDocumentManager_Event {
        
        /// <summary>
        /// Every DispId below must match the one in the type library. Changing or reordering them
        /// sends late-bound calls to a different member. The sequence skips one value between
        /// DeleteDocument and ReleaseDocumentOnHold, so do not renumber to close the gap.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        public virtual extern bool EncryptVersion([In, MarshalAs(UnmanagedType.Interface)]CDocImage poDocVersion, [In, MarshalAs(UnmanagedType.Interface)]_IEntity poEncryption);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        public virtual extern bool DecryptVersion([In, MarshalAs(UnmanagedType.Interface)]CDocImage poDocVersion);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDocType SetDocType([In, MarshalAs(UnmanagedType.Interface)]_IDocument poDocument, [In]int plEntityTypeCode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDocType CreateTypedDocument([In]int plEntityTypeCode);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        public virtual extern bool RemoveDocumentLink([In, MarshalAs(UnmanagedType.Interface)]_IEntity poEntityLink);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        public virtual extern int SaveDocumentLink([In, MarshalAs(UnmanagedType.Interface)]CEntityLink poEntityLink);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityLinkList LinkedTo([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDataListItem);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntityLinkList LinkedFrom([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDataListItem);
        
        /// <summary>
        /// The file store is optional. IDispatchConstant makes an omitted argument reach COM as a
        /// dispatch constant rather than as a managed null, so callers may leave it out and let the
        /// component choose a store.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFile RegisterFile([In, MarshalAs(UnmanagedType.Interface)]CImage poImage, [In, Optional, MarshalAs(UnmanagedType.Interface)] [IDispatchConstant()]_IEntity poFilestore);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        public virtual extern int SaveDocument([In, MarshalAs(UnmanagedType.Interface)]_IDocument poDocument);
        
        /// <summary>
        /// The spelling Retrive is the name exported by the type library. Renaming it here breaks
        /// binding by name, so keep it as it stands in every Retrive method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRelatedDocumentList BulkRetriveRelatedDocumentLink([In, MarshalAs(UnmanagedType.Interface)]dmsHelper.IQuery poQuery);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDocumentList BulkRetriveDocument([In, MarshalAs(UnmanagedType.Interface)]dmsHelper.IQuery poQuery);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDocType RetriveTypedDocument([In]int plDocTypeCode, [In]int plDocumentID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDocImage RetriveDocVersion([In]int plDocVersionID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRelatedDocument RetriveRelatedDocumentLink([In]int plRElatedDocumentID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDocument RetriveDocument([In]int plDocumentID);
        
        /// <summary>
        /// The reason strings in this and the other document-state calls are marshaled as BSTR. A
        /// null string reaches COM as a null BSTR, which the component may treat differently from
        /// an empty one.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        public virtual extern bool DeleteDocument([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        public virtual extern bool ReleaseDocumentOnHold([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        public virtual extern bool DocumentOnHold([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        public virtual extern bool ArchiveDocument([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        public virtual extern bool RestoreDocument([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        public virtual extern bool LockDocument([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        public virtual extern bool UnlockDocument([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        public virtual extern bool CheckInDocument([In, MarshalAs(UnmanagedType.Interface)]CDocImage poDocVersion);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        public virtual extern bool CheckOutDocument([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        public virtual extern bool CancelCheckout([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocument, [In, MarshalAs(UnmanagedType.BStr)]string psReason);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CImage DistributeVersion([In, MarshalAs(UnmanagedType.Interface)]CDocImage poDocVersion, [In, MarshalAs(UnmanagedType.BStr)]string psModeOfDistribution, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        public virtual extern bool MoveVersion([In, MarshalAs(UnmanagedType.Interface)]CDocImage poDocVersion, [In, MarshalAs(UnmanagedType.Interface)]_IEntity poFilestore);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        public virtual extern bool AddVersion([In, MarshalAs(UnmanagedType.Interface)]CDocImage poDocVersion);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        public virtual extern bool ReplaceVersion([In, MarshalAs(UnmanagedType.Interface)]CDocImage poDocVersion, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        public virtual extern bool DeleteVersion([In, MarshalAs(UnmanagedType.Interface)]_IEntity poDocImage, [In, MarshalAs(UnmanagedType.BStr)]string psReason);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809377)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDocImageList BulkRetriveDocVersions([In, MarshalAs(UnmanagedType.Interface)]dmsHelper.IQuery poQuery);
        
        /// <summary>
        /// The version ID is passed by reference in both directions. The value the caller supplies
        /// goes in, and whatever the component writes back is seen by the caller after the call
        /// returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        public virtual extern bool SaveDocumentText([In, MarshalAs(UnmanagedType.Interface)]CImage poImage, [In, Out]ref int plDocVerID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CImage RetriveDocumentText([In]int poDocVerID);
        public virtual extern event __CDocumentManager_CompletedEventHandler Completed;

        [DispId(1610809600)]
        public virtual extern CDB DB { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Wrapper for a numeric field value. It carries its own Serialize and Deserialize through the
    /// helper interfaces, and Reset is exposed on the class itself.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("85F64D94-0D49-49C7-92EB-0BC56D180963")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class CDoubleValueClass : _CDoubleValue, CDoubleValue, dmsHelper.ISerializable, _IFieldValue, _IObjectContext {
        /// <summary>
        /// The arguments object is passed by ref, so the component may replace the caller's
        /// reference, not only read from it.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, Out, MarshalAs(UnmanagedType.Interface)]ref dmsHelper.IArguments poArgument);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Serialize();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        extern DBFieldTypeEnum _IFieldValue.FieldType { get; }
        extern FieldValueTypeEnum _IFieldValue.FieldValueType { get; }
        extern bool _IFieldValue.IsNullValue { get; }
        extern string _IFieldValue.SchemaName { get; }

        [DispId(1610809600)]
        public virtual extern bool IsNullValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern double Value { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Persistable element entity. The lifecycle methods Insert, Update, Delete and Load, together
    /// with the dirty tracking and the persist context, come from dmsHelper.IPersist.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("F7C402E9-25FF-411A-BE8D-36A0D89296B4")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class CElementClass : _CElement, CElement, dmsHelper.IPersist, _IEntity {
        
        /// <summary>
        /// The optional pbValidate defaults to true. Callers that omit it always get validation
        /// before the insert, and the same default applies to Update.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In]bool pbValidate = true);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In]bool pbValidate = true);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)]ref dmsHelper.IArguments poArgument);
        
        /// <summary>
        /// IsDirty is an int rather than a bool, as declared by the COM interface. Compare it
        /// against zero instead of assuming the values are 0 and 1.
        /// </summary>
        public virtual extern int IsDirty { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        /// <summary>
        /// PersistContext is exposed as a get_ and set_ method pair rather than a C# property,
        /// because the setter takes its value by reference. C# property setters cannot declare a
        /// ref parameter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        /// <summary>
        /// The context goes in by reference, so the caller's variable may be changed by the
        /// component during the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)]ref dmsHelper.IPersistContext Value);
        
        public virtual extern string ID { [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }
        
        public virtual extern dmsHelper.ObjectStatus Status { [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern string Label { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        public virtual extern string Value { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif

#if !IDMS20_ENGINE
    /// <summary>
    /// Encryption settings entity. It has the same persistence surface as CElementClass, but it
    /// lists _IEntity before IPersist in its interfaces. Keep the member shapes in step with that
    /// class when either one is edited.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("705AD863-B62D-4DB2-BCB1-5B9B0715068E")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class CEncryptionClass : _CEncryption, CEncryption, _IEntity, dmsHelper.IPersist {

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Insert([In]bool pbValidate = true);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Update([In]bool pbValidate = true);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.Interface)]ref dmsHelper.IArguments poArgument);

        public virtual extern int IsDirty { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ResetDirty();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IPersistContext get_PersistContext();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void set_PersistContext([In, MarshalAs(UnmanagedType.Interface)]ref dmsHelper.IPersistContext Value);

        public virtual extern string ID { [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; }

        public virtual extern dmsHelper.ObjectStatus Status { [MethodImplAttribute(MethodImplOptions.InternalCall)]
        get; }

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        extern int _IEntity.EntityID { get; }
        extern string _IEntity.EntityIDName { get; }
        extern int _IEntity.EntityTypeCode { get; }
        extern string _IEntity.EntityTypeName { get; }

        [DispId(1610809600)]
        public virtual extern string EncryptionKeyPhrase { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        public virtual extern object EncryptionType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        public virtual extern bool IsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        public virtual extern object[] Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809604)]
        public virtual extern int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
