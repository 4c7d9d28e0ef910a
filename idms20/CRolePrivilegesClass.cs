using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM coclass wrapper for a role privilege collection; DefaultMember lets VB-style callers
    /// index it directly, which resolves to Item through DISPID 0.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("210A639C-1908-44F8-8696-2A669BC6C660"), DefaultMember("Item")]
    public class CRolePrivilegesClass : _CRolePrivileges, CRolePrivileges, VBEnumerable20.IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        /// <summary>
        /// Shares DISPID 1610809347 with the other collections, so late-bound callers reach Exist
        /// the same way on each.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRolePrivilege Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);

        /// <summary>
        /// DISPID -4 is the standard COM new-enumerator slot; the custom marshaler turns the
        /// returned IEnumVARIANT into an IEnumerator so foreach works.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// VB-style enumeration returns an int status and fills NextItem in place; it is a separate
        /// cursor from the _IEntityIterator members below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([Out, In, MarshalAs(UnmanagedType.Struct)] ref object NextItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);

        /// <summary>
        /// Explicit implementation because the VB-style Reset with an int return already uses the
        /// name.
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
        /// Explicit for the same reason as Reset; the VB-style Skip returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);

        /// <summary>
        /// Must be called before use; the reference ID defaults to -1, caching defaults to off, and
        /// the object space ID defaults to an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAsAttribute(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In, Optional(), DefaultParameterValue(-1)] int plReferenceID, [In, Optional, DefaultParameterValue(false)] bool CacheObject, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();

        /// <summary>
        /// Setting a query restricts which privileges the collection returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
    }
#endif
}
