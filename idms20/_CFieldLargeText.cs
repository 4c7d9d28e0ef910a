/*
 * Declares the COM contract for a large text field: three Reset methods, then twelve properties
 * covering the default text, the two length limits with read-only flags beside them, and the
 * shared description, name, position and flag settings. The wrapper forwards every call to the
 * native object, by vtable slot for early binding and by DispId for late binding. Slots follow
 * declaration order with each getter and setter adjacent, so this order must match the native
 * interface.
 */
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

        /// <summary>
        /// The string crosses COM as a BSTR, the default for strings in COM interfaces; a BSTR
        /// carries its length and can hold an embedded null character.
        /// </summary>
        [DispId(1610809600)]
        string DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809605)]
        bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Unlike the small text, integer and double fields, this interface declares no IsUnique
        /// property, so MaxLength follows at the next DispId.
        /// </summary>
        [DispId(1610809607)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// MaxLength and MinLength are 32-bit ints, and each is followed by a getter-only Set flag.
        /// </summary>
        [DispId(1610809608)]
        int MaxLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        bool MaxLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809610)]
        int MinLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        bool MinLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
