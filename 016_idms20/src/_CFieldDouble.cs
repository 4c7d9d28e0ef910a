namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for a floating-point field that has optional bounds and a default value.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("91544D54-53D9-487D-8211-EFFDE0D5273E")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldDouble {
        
        /// <summary>
        /// Clears the upper bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809412)]
        void ResetMaxValue();
        
        /// <summary>
        /// Clears the lower bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809413)]
        void ResetMinValue();
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809414)]
        void ResetDefaultValue();
    }
}
