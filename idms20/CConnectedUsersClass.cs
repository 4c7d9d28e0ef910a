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
    /// DefaultMember "Item" with DispId(0) makes indexing the default operation for late-bound
    /// callers.
    /// </summary>
    [ClassInterface((short) 0), ComImport, DefaultMember("Item"), TypeLibType((short) 2), Guid("51C2E69F-FCC7-4606-BE93-B12A34ADF2F7")]
    public class CConnectedUsersClass : _CConnectedUsers, CConnectedUsers, dmsHelper.IObjectRepository, IVBEnumerable, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern bool Exist([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// Lookup uses a VARIANT key, so both numeric and string keys are passed through to the COM
        /// side unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CConnectedUser Item([In, MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        /// <summary>
        /// DispId -4 is the new-enumerator id. TypeLibFunc 0x40 hides it as restricted, and the
        /// marshaler turns IEnumVARIANT into IEnumerator for foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(0x40), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The optional parameters default to -1, false and an empty object space id when they are
        /// omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IPersistContext poPersistContext, [In] dmsHelper.DependencyTypeEnum peDependencyType, [In, Optional, DefaultParameterValue(-1)] int plReferenceID, [In, Optional, DefaultParameterValue(false)] bool CacheObject, [In, MarshalAs(UnmanagedType.BStr)] string psObjectSpaceID = "");
        /// <summary>
        /// The item comes back through the ref VARIANT, and the int return carries the call's
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetNext([In, Out, MarshalAs(UnmanagedType.Struct)] ref object NextItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Reset();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern dmsHelper.IQuery get_Filter();
        /// <summary>
        /// Returns an int result rather than throwing for the skip count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Skip([In] int plSkipItemCount);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Filter([In, MarshalAs(UnmanagedType.Interface)] dmsHelper.IQuery poQuery);
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
