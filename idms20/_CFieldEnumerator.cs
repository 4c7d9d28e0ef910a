/*
 * Declares the COM dual interface for an enumerator-type field. Its only member, Options, returns
 * a CEnum, the collection that maps labels to integer values through GetValue and GetLabel.
 */
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("B5671861-8A2C-4F94-BD03-2BCA7506528C")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldEnumerator {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809414)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEnum Options();
    }
}
