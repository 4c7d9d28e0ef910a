namespace idms20
{
    using dmsHelper;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

#if !IDMS20_ENGINE
    /// <summary>
    /// Collection wrapper whose default member is Item, so indexers in COM clients resolve to Item
    /// by key.
    /// </summary>
    [DefaultMember("Item"), Guid("DC2AAA74-8A85-48D3-AAE0-ADD3A74C5112"), TypeLibType((short) 2), ComImport, ClassInterface((short) 0)]
    public class CListOptionsClass : _CListOptions, CListOptions, IObjectRepository, VBEnumerable20.IVBEnumerable, IEnumerable
    {
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetValue([In, MarshalAs(UnmanagedType.BStr)] string psLabel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern COption Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DispId -4 is the standard enumerator slot; the custom marshaler turns the COM
        /// IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [DispId(-4), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsInList([In, MarshalAs(UnmanagedType.BStr)] string psLabel);
        /// <summary>
        /// Option changes take the database object explicitly, so the caller chooses which
        /// connection performs the write.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern bool RemoveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In] int plListValue);
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.Interface)] COption poOption);
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern COption SetOption([In, MarshalAs(UnmanagedType.Interface)] CDB poDB, [In, MarshalAs(UnmanagedType.BStr)] string psLabel, [In] int plValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabel([In] int plValue);
        /// <summary>
        /// Defaults mirror the type library optional values: reference ID -1, no caching, empty
        /// object space ID; changing them alters calls that omit these arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        /// <summary>
        /// Filter is exposed as a get and set accessor pair, marked SpecialName so it surfaces as a
        /// property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IQuery get_Filter();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        /// <summary>
        /// NextItem is passed by reference and receives the next element; the integer result is a
        /// status code from the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
