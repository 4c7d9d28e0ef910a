using dmsHelper;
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
    /// Wrapper for a list of saved queries exposing several iteration styles: IEnumerable,
    /// IVBEnumerable and _IEntityIterator.
    /// </summary>
    [GuidAttribute("C1819B88-4683-4754-A102-0E14669A5D1D"), DefaultMemberAttribute("Item"), ClassInterfaceAttribute((short) 0), TypeLibType((short) 2), ComImport]
    public class CQueryListClass : _CQueryList, CQueryList, IVBEnumerable, _IEntityIterator, IObjectRepository, IEnumerable
    {
        /// <summary>
        /// DispId -4 with the enumerator marshaler lets foreach walk the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 64)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Default member; the key is a VARIANT, so either an index or a key may be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CQueryListItem Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// This GetNext returns a status code and writes the item through the ref argument; the
        /// parameterless overload instead advances the entity iterator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        /// <summary>
        /// This Reset and Skip return int status codes, while the _IEntityIterator versions further
        /// down return nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Skip([In] int plSkipItemCount);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNext();
        /// <summary>
        /// IsDone and CurrentItem complete the iterator: advance with GetNext(), stop when IsDone
        /// is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsDone();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IEntity CurrentItem();
        /// <summary>
        /// plReferenceID defaults to -1, CacheObject to false and the object space ID to an empty
        /// string when they are omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] IPersistContext poPersistContext, [In] DependencyTypeEnum peDependencyType, [In] int plReferenceID = -1, [In] bool CacheObject = false, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        /// <summary>
        /// Filter takes any dmsHelper.IQuery, such as a CQueryClass instance.
        /// </summary>
        public virtual extern dmsHelper.IQuery Filter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(0x60090003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Explicit implementations, reachable only through an _IEntityIterator reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void _IEntityIterator.Skip([In] int plSkipCount);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
