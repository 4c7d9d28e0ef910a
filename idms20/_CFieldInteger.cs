/*
 * Declares the COM contract for an integer field: four Reset methods, including one for the start
 * value, then seventeen properties covering auto-generation, the default, the two bounds with
 * read-only flags, and the shared text and flag settings. Calls go through a runtime callable
 * wrapper to the native object. Early-bound code uses vtable slots laid out in declaration order,
 * with each getter and setter adjacent, while late-bound code uses the DispIds. Moving, adding or
 * removing a member or accessor shifts later slots and breaks early-bound callers.
 */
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

        /// <summary>
        /// AutoGenerate is a VARIANT_BOOL across COM, and the wrapper converts true to -1 and false
        /// to 0 on the way out.
        /// </summary>
        [DispId(1610809600)]
        bool AutoGenerate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        int AutoGenerateIncrementBy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// AutoGenerateStartValue is an int here, whereas the small text field declares the same
        /// name as a string.
        /// </summary>
        [DispId(1610809602)]
        int AutoGenerateStartValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        int DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809605)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// IsDefaultValueSet, MaxValueSet and MinValueSet are the only read-only flags declared
        /// here; no matching flag is declared for the start value that ResetStartValue names.
        /// </summary>
        [DispId(1610809607)]
        bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809608)]
        bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809610)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        bool IsUnique { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This value is returned as a string even though the start value, the increment and the
        /// bounds are ints, so reading it as a number needs an explicit parse such as int.Parse.
        /// </summary>
        [DispId(1610809612)]
        string LastAutoGenerateValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809613)]
        int MaxValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809614)]
        bool MaxValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809615)]
        int MinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809616)]
        bool MinValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
