namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for a large text field that has optional length limits and a default
    /// value.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("C4CFFC48-FC05-48D1-9D83-D09DD1064126")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldLargeText {
        
        /// <summary>
        /// Clears the maximum length.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809410)]
        void ResetMaxLength();
        
        /// <summary>
        /// Clears the minimum length.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809411)]
        void ResetMinLength();
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809412)]
        void ResetDefaultValue();
    }
}
