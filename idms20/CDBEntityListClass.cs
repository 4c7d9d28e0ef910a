namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using dmsHelper;
    using VBEnumerable20;

#if !IDMS20_ENGINE
    /// <summary>
    /// Same collection pattern as the connector list, but items are CEntity; DefaultMember("Item")
    /// makes Item the indexer.
    /// </summary>
    [ComImport, Guid("D61D9F5B-19E5-4C3C-88F4-6BC2935AF973"), DefaultMember("Item"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class CDBEntityListClass : _CDBEntityList, CDBEntityList, IVBEnumerable, _IEntityIterator, IObjectRepository, IEnumerable
    {
        /// <summary>
        /// Looks up an entity by its numeric type code rather than its collection key.
        /// </summary>
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntity GetEntityByTypeCode([In] int plEntityTypeCode);
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntity GetEntityBySchemaName([In, MarshalAs(UnmanagedType.BStr)] string psSchemaName);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntity GetEntityByName([In, MarshalAs(UnmanagedType.BStr)] string psName);
        /// <summary>
        /// Matches on a named key and its value, both passed as BSTR strings.
        /// </summary>
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntity GetEntityByKey([In, MarshalAs(UnmanagedType.BStr)] string psKey, [In, MarshalAs(UnmanagedType.BStr)] string psValue);
        /// <summary>
        /// The index key is a VARIANT, so it may be numeric or a string.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DispId 0 marks Item as the default member used for indexing.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntity Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// The custom marshaler adapts the COM IEnumVARIANT to IEnumerator, so the list can be used
        /// in foreach.
        /// </summary>
        [DispId(-4), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);
        /// <summary>
        /// Explicit interface members keep the void-returning iterator calls apart from the
        /// int-returning IVBEnumerable versions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();
        [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        /// <summary>
        /// Init takes the persistence context; unspecified optional arguments arrive as -1, false
        /// and an empty ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In, Optional, DefaultParameterValue(-1)] int plReferenceID, [In, Optional, DefaultParameterValue(false)] bool CacheObject, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID);

        // Properties
        public virtual extern IQuery Filter { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
