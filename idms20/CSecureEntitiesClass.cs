using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper for the secured entities collection; DefaultMember routes indexing to
    /// Item at DISPID 0.
    /// </summary>
    [ComImport, DefaultMember("Item"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("4A2775AA-7ABF-439A-B153-0AE70F35628A")]
    public class CSecureEntitiesClass : _CSecureEntities, CSecureEntities, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// Uses the same DISPID 1610809347 as the other collections, so late-bound existence checks
        /// look alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CSecureEntity Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DISPID -4 marks the new-enumerator member; the marshaler converts IEnumVARIANT to
        /// IEnumerator for foreach.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// VB-style cursor that reports status as an int and fills NextItem by reference; it is
        /// separate from the entity iterator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([Out, In, MarshalAs(UnmanagedType.Struct)] ref object NextItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);

        /// <summary>
        /// Explicit implementation because the int-returning Reset already takes the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetNext();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsDone();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();

        /// <summary>
        /// Explicit implementation because the int-returning Skip already takes the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);

        /// <summary>
        /// Initialise before use; the reference ID defaults to -1, caching to false and the object
        /// space ID to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAsAttribute(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In, Optional, DefaultParameterValue(-1)] int plReferenceID, [In, DefaultParameterValue(false), Optional] bool CacheObject, [In, DefaultParameterValue(""), Optional, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();

        /// <summary>
        /// A query set here filters which secured entities are returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
    }
#endif
}
