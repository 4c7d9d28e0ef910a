/*
 * The file-scope using of System lets DateTime resolve in the property types below. Declares the
 * COM contract for a date field: three Reset methods, then properties for the default, the two
 * date bounds with read-only flags beside them, and a SetSystemDateAsDefault switch, all
 * dispatched to the native object. Vtable slots follow declaration order, with each property's
 * getter and setter adjacent, so members must not be reordered. Late-bound callers use the
 * DispIds, which run consecutively from the first property to the last.
 */
using System;
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for a date field that has optional date bounds and a default value.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("D79220A1-672B-48D0-881B-B06771C7C160")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldDate {
        
        /// <summary>
        /// Clears the latest allowed date.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809412)]
        void ResetMaxDate();
        
        /// <summary>
        /// Clears the earliest allowed date.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809413)]
        void ResetMinDate();
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809414)]
        void ResetDefaultValue();

        /// <summary>
        /// DateTime crosses COM as an Automation DATE, a double whose whole part counts days and
        /// whose fraction is the time of day, so 18:00 is stored as .75 of a day.
        /// </summary>
        [DispId(1610809600)]
        DateTime DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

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

        [DispId(1610809607)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// MaxDate and MinDate use the same DateTime marshaling as DefaultValue, so any time part
        /// passed in is carried across as the fractional day.
        /// </summary>
        [DispId(1610809608)]
        DateTime MaxDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        bool MaxDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809610)]
        DateTime MinDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        bool MinDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// This read-write bool is marshaled as a VARIANT_BOOL, like the other flags.
        /// </summary>
        [DispId(1610809612)]
        bool SetSystemDateAsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
