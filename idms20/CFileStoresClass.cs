using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using VBEnumerable20;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM collection of file stores. DefaultMember Item and DispId 0 make Item the default, so VB
    /// can write coll(key).
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6C207EFF-328B-4EE5-A0B9-A7B94EC27540"), ClassInterface(ClassInterfaceType.None), DefaultMember("Item")]
    public class CFileStoresClass : _CFileStores, CFileStores, IVBEnumerable, _IEntityIterator, dmsHelper.IObjectRepository, IEnumerable
    {
        // Methods

        [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// The key is marshalled as a VARIANT, so one parameter carries whatever key type the
        /// native side accepts; check it with Exist before calling Item.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CFileStore Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1610809350)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPath([In] int vFileStoreID);
        /// <summary>
        /// These three come from IVBEnumerable and return int status codes. The void Reset and Skip
        /// below belong to _IEntityIterator, and both sets move through the same collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([In, MarshalAs(UnmanagedType.Struct), Out] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Skip([In] int plSkipItemCount);
        /// <summary>
        /// Implemented explicitly because the public Reset already uses this name with a different
        /// return type; reach it through _IEntityIterator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Reset();
        /// <summary>
        /// Iterator style: call Reset, then loop while IsDone is false, reading CurrentItem and
        /// calling GetNext.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNext();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDone();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern _IEntity CurrentItem();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        /// <summary>
        /// Defaults: plReferenceID -1, no object caching and an empty object space ID; these apply
        /// only to C# callers that leave the arguments out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [MarshalAs(UnmanagedType.BStr), In] string psObjectSpaceID = "");
        /// <summary>
        /// The filter is set as an IQuery.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
