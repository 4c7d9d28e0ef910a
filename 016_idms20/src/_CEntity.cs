using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
    /// <summary>
    /// Entity-level operations for link masks and attributes.
    /// </summary>
    [TypeLibType(4304)]
    [Guid("AC7A90CE-C523-47FA-80F8-533F09CDF595")]
    [ComImport]
    public interface _CEntity
    {
        /// <summary>
        /// Clears the link mask that IsLinked tests against.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809424)]
        void ResetAssociatedEntityLinkMask();

        /// <summary>
        /// Tests a single AssociatedEntityLinkMaskEnum flag against the mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809425)]
        bool IsLinked([In]AssociatedEntityLinkMaskEnum peAssociatedEntityLink);
        /// <summary>
        /// Deletes an attribute by id and records the reason.
        /// </summary>
        [DispId(1610809427)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteAttribute([In] int plAttributeID, [MarshalAs(UnmanagedType.BStr)][In] string psReason);
        /// <summary>
        /// Returns an int, presumably the attribute's identifier.
        /// </summary>
        [DispId(1610809428)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SaveAttribute([MarshalAs(UnmanagedType.Interface)] [In] _IField poAttribute);
    }
}
