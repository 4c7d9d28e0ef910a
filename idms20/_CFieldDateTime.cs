/*
 * Declares the COM contract for a date-time field with the same member names and property types as
 * the date field: Reset methods for both bounds and the default, then thirteen properties whose
 * DispIds run consecutively. The runtime maps each member to a vtable slot in declaration order,
 * with a property's getter and setter side by side, so this list must keep the native order.
 * Early-bound calls use those slots and late-bound ones use the DispIds; the System using at file
 * scope supplies DateTime.
 */
using System;
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for a date-time field. Its DispIds are shifted by one from the date
    /// field's, so the two interfaces must not be swapped.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("72222794-5556-4F4B-AE7C-2C8A200B74B1")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldDateTime {
        
        /// <summary>
        /// Clears the latest allowed date and time.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809413)]
        void ResetMaxDate();
        
        /// <summary>
        /// Clears the earliest allowed date and time.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809414)]
        void ResetMinDate();
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809415)]
        void ResetDefaultValue();

        /// <summary>
        /// This value is marshaled as an Automation DATE, so the time of day travels as a fraction:
        /// 06:00 becomes .25 of a day added to the whole day count.
        /// </summary>
        [DispId(1610809600)]
        DateTime DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809601)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809603)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// This flag is getter-only; with no setter declared, the next property's getter follows it
        /// directly in the vtable.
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
        DateTime MaxDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        bool MaxDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The bounds use the same DateTime type and DATE marshaling as DefaultValue, so a bound
        /// and the default can be compared in C# without conversion.
        /// </summary>
        [DispId(1610809610)]
        DateTime MinDate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        bool MinDateSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809612)]
        bool SetSystemDateAsDefault { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
