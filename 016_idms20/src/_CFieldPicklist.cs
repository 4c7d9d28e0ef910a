namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for a picklist field that has a default value and a list of options.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("28793734-5DC0-49AD-A579-90F57776D219")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldPicklist {
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809408)]
        void ResetDefaultValue();
        
        /// <summary>
        /// Returns the option list the picklist chooses from.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809417)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CListOptions Options();
    }
}
