/*
 * Describes a COM object with two entity ends and an integer OID. The ends are set through
 * SetLinkFromEntity and SetLinkToEntity as _IEntity, and are read back through LinkFrom and LinkTo
 * as IEntity.
 */
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("DB231834-5C7A-4FB8-8344-19A807EA3D5F")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CEntityLink {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        void SetLinkFromEntity([In] [MarshalAs(UnmanagedType.Interface)] _IEntity poLinkFrom);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        void SetLinkToEntity([In] [MarshalAs(UnmanagedType.Interface)] _IEntity poLinkTo);

        /// <summary>
        /// These properties have only getters, so the ends can change only through the two setter
        /// methods. The properties come after the methods, so they take later slots that must not
        /// move.
        /// </summary>
        [DispId(1610809600)]
        IEntity LinkFrom { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        IEntity LinkTo { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        int OID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
