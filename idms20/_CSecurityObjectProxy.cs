/*
 * Exposes a COM proxy object that holds a security principal's ID, name and type as read/write
 * properties. Its GetPrincipal method resolves the full principal when given a CMasterDB.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace idms20 {
    [ComImport()]
    [Guid("040718C4-5214-49AA-B703-006EB7AA8ED5")]
    [TypeLibType(4304)]
    public interface _CSecurityObjectProxy {
        /// <summary>
        /// The CMasterDB goes in as an interface pointer, and the result is an _ISecurityPrincipal
        /// rather than another proxy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _ISecurityPrincipal GetPrincipal([In()] [MarshalAs(UnmanagedType.Interface)] CMasterDB poMasterDB);
        [DispId(1610809600)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        SecurityPrincipalTypeEnum PrincipalType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
