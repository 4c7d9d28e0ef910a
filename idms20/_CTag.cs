/*
 * Wraps a COM tag object with a read-only OID, a writable TagName, and LinkEntity, which takes any
 * _IEntity and returns a bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace idms20 {
    [ComImport()]
    [Guid("245EECBA-8EC4-4130-80D4-B2D39D125485")]
    [TypeLibType(4304)]
    public interface _CTag {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        bool LinkEntity([In()] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        /// <summary>
        /// OID exposes only a getter, so managed code can read the identifier but cannot set it.
        /// </summary>
        [DispId(1610809600)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(1610809601)]
        string TagName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
