namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for a currency field that has optional maximum, minimum and default
    /// values.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("1F6196FD-9240-4030-A7FE-1B0B30C176E7")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldCurrency {
        
        /// <summary>
        /// Clears the upper bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809413)]
        void ResetMaxValue();
        
        /// <summary>
        /// Clears the lower bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809414)]
        void ResetMinValue();
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809415)]
        void ResetDefaultValue();
    }
}
