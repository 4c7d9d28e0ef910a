using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper for the roles collection; DefaultMember maps indexing onto Item, which
    /// is DISPID 0 for late-bound callers.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("98B201ED-C341-4A60-953B-3F47C3C19F62"), TypeLibType(TypeLibTypeFlags.FCanCreate), DefaultMember("Item")]
    public class CRolesClass : _CRoles, CRoles, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// Shares DISPID 1610809347 with the other collections, so late-bound code can test for a
        /// key the same way on each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRole Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DISPID -4 is the COM new-enumerator slot; the custom marshaler adapts IEnumVARIANT to
        /// IEnumerator for foreach.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// VB-style cursor: returns an int status and writes the item into NextItem; it is
        /// independent of the _IEntityIterator cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([Out, In, MarshalAs(UnmanagedType.Struct)] ref object NextItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);

        /// <summary>
        /// Explicit because the VB-style Reset returning int already claims the name.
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
        /// Explicit because the VB-style Skip returning int already claims the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);

        /// <summary>
        /// Call before use; the defaults are reference ID -1, no caching and an empty object space
        /// ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAsAttribute(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In, Optional, DefaultParameterValue(-1)] int plReferenceID, [In, Optional, DefaultParameterValue(false)] bool CacheObject, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();

        /// <summary>
        /// Assigning a query narrows the roles the collection exposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);

        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
