/*
 * Declares the COM dual interface of a field group with two calls that each take an _IEntity.
 * BindToEntity returns nothing, while LinkField returns an int, so only the second call reports a
 * result back to the caller.
 */
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("A5E5DF30-F31A-4C05-BAF9-428809770C41")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldGroup {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        void BindToEntity([In] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        int LinkField([In] [MarshalAs(UnmanagedType.Interface)] _IEntity poEntity);
    }
}
