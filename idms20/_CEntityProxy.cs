/*
 * Describes a COM object holding an entity's integer ID and type code, each paired with a string
 * name, all readable and writable. GetEntity takes an _IDB and returns an _IEntity, which lets the
 * same object produce an entity for whichever database is passed in.
 */
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("2BB8CF35-38AD-4ECD-A729-FBF72EECF15E")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CEntityProxy {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IEntity GetEntity([In] [MarshalAs(UnmanagedType.Interface)] _IDB poDB);
        /// <summary>
        /// Both accessors of each property are InternalCall, so every get and set goes to the COM
        /// object. Their DispIds start at 1610809600, apart from the method's DispId.
        /// </summary>
        [DispId(1610809600)]
        int EntityID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809601)]
        string EntityIDName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809602)]
        int EntityTypeCode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1610809603)]
        string EntityTypeCodeName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
