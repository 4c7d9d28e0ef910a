/*
 * Declares the COM contract for a small text field: three Reset methods, then nineteen properties.
 * These cover auto-generation with an edit mask, the default, a display mask, the two length
 * limits with read-only flags, a primary name key switch, and the shared text and flag settings.
 * Early-bound calls go to vtable slots laid out in declaration order, each getter next to its
 * setter, and late-bound calls go by DispId. For that reason, members must not be reordered and
 * accessors must not be added or removed.
 */
namespace idms20 {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for a small text field that has optional length limits and a default
    /// value.
    /// </summary>
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("3E36321F-74DB-4821-9D68-7A0134BCBD83")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _CFieldSmallText {
        
        /// <summary>
        /// Clears the maximum length.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809418)]
        void ResetMaxLength();
        
        /// <summary>
        /// Clears the minimum length.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809419)]
        void ResetMinLength();
        
        /// <summary>
        /// Clears the default value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809420)]
        void ResetDefaultValue();

        [DispId(1610809600)]
        bool AutoGenerate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// The edit mask is a BSTR string while DisplayMask below is an int, so the two masks have
        /// different types.
        /// </summary>
        [DispId(1610809601)]
        string AutoGenerateEditMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809602)]
        int AutoGenerateIncrementBy { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// AutoGenerateStartValue is a string here but an int on the integer field, so code shared
        /// between the two must convert; AutoGenerateIncrementBy is an int in both.
        /// </summary>
        [DispId(1610809603)]
        string AutoGenerateStartValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809604)]
        string DefaultValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809605)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// DisplayMask is a 32-bit int with a getter and a setter; it sits between Description and
        /// FieldName, which keeps the alphabetical DispId run consecutive.
        /// </summary>
        [DispId(1610809606)]
        int DisplayMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809607)]
        string FieldName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809608)]
        int FieldPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809609)]
        bool IsDefaultValueSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// This is a read-write VARIANT_BOOL: setting it to true sends -1 across COM and false
        /// sends 0.
        /// </summary>
        [DispId(1610809610)]
        bool IsPrimaryNameKey { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809611)]
        bool IsRecommended { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809612)]
        bool IsRequired { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809613)]
        bool IsSearchable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809614)]
        bool IsUnique { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(1610809615)]
        int MaxLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// MaxLengthSet and MinLengthSet have getters only, so each takes a single vtable slot.
        /// </summary>
        [DispId(1610809616)]
        bool MaxLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809617)]
        int MinLength { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// MinLengthSet ends the interface, so its getter is the last vtable slot.
        /// </summary>
        [DispId(1610809618)]
        bool MinLengthSet { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
