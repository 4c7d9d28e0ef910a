/*
 * Declares the COM contract for a picklist field: a Reset method for the default, an Options
 * method returning the CListOptions object, and ten properties. The wrapper forwards every call to
 * the native object, by vtable slot in declaration order for early binding or by DispId for late
 * binding, so members must keep their order.
 */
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

        [DispId(1610809600)]
        bool AllowMultiSelect { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// CanEnterData and CanModifyData declare getters only, so they can be read but not
        /// assigned through this interface.
        /// </summary>
        [DispId(1610809601)]
        bool CanEnterData { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809602)]
        bool CanModifyData { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DefaultValue is a string marshaled as a BSTR, and no IsDefaultValueSet flag is declared
        /// here, unlike on the numeric, date and text fields.
        /// </summary>
        [DispId(1610809603)]
        string DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809605)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809606)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809607)]
        bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809608)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// IsSearchable is the last member, so its setter holds the final vtable slot of the
        /// interface.
        /// </summary>
        [DispId(1610809609)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
