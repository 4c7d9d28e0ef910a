/*
 * Declares the COM dual interface of a bit-mask field object. It has one call that resets its
 * default value and one that returns its options as a CListOptions.
 */
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("E28796AA-5E34-4D34-BFB8-05ECEA1A51BD")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldBitMask {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809407)]
        void ResetDefaultValue();
        
        /// <summary>
        /// Returns CListOptions, whereas the Options method on the enumerator field interface
        /// returns CEnum.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809416)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CListOptions Options();
    }
}
