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
    /// DefaultMember("Item") lets late-bound and VB callers index the collection directly, e.g.
    /// connectors(key).
    /// </summary>
    [ComImport, Guid("333754CE-7592-4ED0-A715-F61E1DA2DA90"), TypeLibType((short) 2), DefaultMember("Item"), ClassInterface((short) 0)]
    public class CDBConnectorsClass : _CDBConnectors, CDBConnectors, IVBEnumerable, _IEntityIterator, IObjectRepository, IEnumerable
    {
        /// <summary>
        /// The key is marshalled as a VARIANT, so any COM-convertible value can be passed as an
        /// index.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DispId 0 is the default dispatch member, which is what makes Item the indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDBConnector Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DispId -4 is the COM enumerator slot; the custom marshaler wraps the returned
        /// IEnumVARIANT so foreach works in .NET.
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
        /// Explicit implementation because _IEntityIterator.Reset returns void while the public
        /// Reset returns an int.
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
        /// Defaults: reference ID -1, no caching, empty object space ID.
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
