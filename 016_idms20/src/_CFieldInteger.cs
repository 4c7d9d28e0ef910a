namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for an integer field that has a start value in addition to bounds and a
    /// default.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("F4E7F668-B7DB-4FD0-8855-4A1315546013")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldInteger {
        
        /// <summary>
        /// Clears the start value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809417)]
        void ResetStartValue();
        
        /// <summary>
        /// Clears the upper bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809418)]
        void ResetMaxValue();
        
        /// <summary>
        /// Clears the lower bound.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809419)]
        void ResetMinValue();
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809420)]
        void ResetDefaultValue();
    }
}
