/*
 * Declares the COM-side shape of a currency field, so managed code can read and change its
 * settings through a runtime callable wrapper; none of the members has a managed body. The three
 * Reset methods sit in the vtable before the properties. Each read-write property takes two
 * consecutive slots, getter then setter, so the declaration order here must match the native
 * interface for early-bound calls to land on the right entry. Late-bound callers go through
 * IDispatch instead and use only the DispIds.
 */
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

        /// <summary>
        /// DefaultValue is decimal while MaxValue and MinValue are double, so checking a default
        /// against the bounds in C# needs an explicit cast; for example, (double)12.50m gives 12.5.
        /// </summary>
        [DispId(1610809600)]
        decimal DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This property has no setter, so only a getter slot is reserved for it; adding a setter
        /// would shift every later vtable slot by one.
        /// </summary>
        [DispId(1610809604)]
        bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809605)]
        bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809607)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809608)]
        bool IsUnique { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        double MaxValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This flag is getter-only like IsDefaultValueSet, and the bool crosses COM as a
        /// VARIANT_BOOL, where true is -1 and false is 0.
        /// </summary>
        [DispId(1610809610)]
        bool MaxValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809611)]
        double MinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809612)]
        bool MinValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
