/*
 * Declares a dispatch-only COM interface for one entity: its link-mask flags, attribute changes,
 * naming and type metadata. Methods use DispIds from 1610809424 and properties from 1610809600;
 * late-bound callers bind by these numbers, so they must stay as declared. Several properties have
 * no setter and can only be read.
 */
using System.Collections;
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

        [DispId(1610809600)]
        string Alias { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Read-only, so attributes are changed through SaveAttribute and DeleteAttribute rather
        /// than by assigning a list.
        /// </summary>
        [DispId(1610809601)]
        CFieldList Attributes { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        string CollectionName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// EntityType can be set as an enum, while EntityTypeCode below is a read-only int; that
        /// int form is what SetDocType and CreateTypedDocument take.
        /// </summary>
        [DispId(1610809604)]
        EntityTypeEnum EntityType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809605)]
        int EntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// IsCustomEntity and IsHidden have no setter, so callers can only read these flags.
        /// </summary>
        [DispId(1610809606)]
        bool IsCustomEntity { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809607)]
        bool IsHidden { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// IsSecured, unlike the two flags above, is writable.
        /// </summary>
        [DispId(1610809608)]
        bool IsSecured { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Read-only int identifier; callers cannot assign it.
        /// </summary>
        [DispId(1610809610)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809611)]
        CEntityRelationshipList Relationship { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809612)]
        string SchemaName { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Despite its name this is a get/set property, not a method, and it carries
        /// AssociatedEntityLinkMaskEnum values, the same type IsLinked takes.
        /// </summary>
        [DispId(1610809613)]
        AssociatedEntityLinkMaskEnum SetAssociatedEntityLinkBit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
