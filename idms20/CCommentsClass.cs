namespace idms20
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBEnumerable20;

#if !IDMS20_ENGINE
    /// <summary>
    /// DefaultMember "Item" lets late-bound callers index the collection directly, and it pairs
    /// with Item's DispId(0).
    /// </summary>
    [DefaultMember("Item"), TypeLibType((short) 2), ClassInterface((short) 0), Guid("0C4E479D-022D-4DA5-AAF8-07D9795F9266"), ComImport]
    public class CCommentsClass : _CComments, CComments, IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DispId 0 makes this the COM default member. The key is marshalled as a VARIANT, so the
        /// object's runtime type decides how the lookup is done.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CComment Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// The custom marshaler wraps the returned COM IEnumVARIANT as a managed IEnumerator, which
        /// is what makes foreach work over this collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(0x40)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// This overload reports through its int return and hands the item back through the ref
        /// VARIANT. The void GetNext below belongs to a different iterator protocol that uses
        /// CurrentItem and IsDone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        /// <summary>
        /// The int-returning Reset and Skip belong to one interface, and the void versions are
        /// bound explicitly to _IEntityIterator. Both must exist because the two signatures differ
        /// only in return type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();
        /// <summary>
        /// This is an explicit implementation, so it can only be reached through an
        /// _IEntityIterator reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        /// <summary>
        /// When plReferenceID and CacheObject are omitted, they default to -1 and false, and the
        /// object space id defaults to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In, Optional, DefaultParameterValue(-1)] int plReferenceID, [In, Optional, DefaultParameterValue(false)] bool CacheObject, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
