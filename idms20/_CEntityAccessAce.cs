/*
 * Describes one access entry on a COM entity. BindToTarget attaches it to an entity, AceTypeMask
 * is read and written as an AceTypeEnum, and OID and PrincipalAccess are read-only.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
    [TypeLibType(4304)]
    [Guid("9FD57912-27FD-4C04-85BA-43E25833B580")]
    [ComImport]
    public interface _CEntityAccessAce
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        void BindToTarget([MarshalAs(UnmanagedType.Interface)][In] _IEntity poTarget);
        [DispId(1610809600)]
        AceTypeEnum AceTypeMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Only a getter is declared, so the CAce object cannot be replaced through this interface.
        /// </summary>
        [DispId(1610809602)]
        CAce PrincipalAccess { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
