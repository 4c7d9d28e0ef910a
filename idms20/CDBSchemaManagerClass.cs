namespace idms20
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using dmsHelper;

#if !IDMS20_ENGINE
    /// <summary>
    /// Schema manager: saves, retrieves and deletes entities, relationships, attributes and enum
    /// elements.
    /// </summary>
    [ComImport, Guid("2A0569B3-B461-4500-A204-C8259F90C10E"), TypeLibType((short) 2), ClassInterface((short) 0)]
    public class CDBSchemaManagerClass : _CDBSchemaManager, CDBSchemaManager
    {
        /// <summary>
        /// A reason string accompanies the deletion, as it does for connector deletes.
        /// </summary>
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteEntity([In, MarshalAs(UnmanagedType.Interface)] CEntity poEntity, [In, MarshalAs(UnmanagedType.BStr)] string psReason);
        /// <summary>
        /// Save methods return an int.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveEntity([In, MarshalAs(UnmanagedType.Interface)] CEntity poEntity);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteRelationship([In, MarshalAs(UnmanagedType.Interface)] CRelationship poRelationship);
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveRelationship([In, MarshalAs(UnmanagedType.Interface)] CRelationship poRelationship);
        /// <summary>
        /// Single lookups take an integer ID; the bulk forms take an IQuery.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEntity RetriveEntity([In] int plEntityID);
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CDBEntityList BulkRetriveEntity([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        /// <summary>
        /// Attributes are returned through the generic _IField interface.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _IField RetriveAttribute([In] int plAttributeID);
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CFieldList BulkRetriveAttribute([In, MarshalAs(UnmanagedType.Interface)] IQuery poQuery);
        /// <summary>
        /// Enum elements are selected by type name rather than by ID.
        /// </summary>
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CEnum BulkRetriveEnumElements([In, MarshalAs(UnmanagedType.BStr)] string psEnumTypeName);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CElement RetriveEnumElement([In] int plElementID);
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveEnumElement([In, MarshalAs(UnmanagedType.Interface)] CElement poElement);
        [DispId(1610809600)]
        public virtual extern CDBEntityList Entities { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
