/*
 * Exposes a COM enumeration of CElement items to .NET. It works as a keyed list with Count and
 * foreach, and also as a two-way map between integer values and string labels through GetValue and
 * GetLabel. Keys for Exist and Item cross as VARIANTs. Lookups by label go through GetValue
 * instead.
 */
namespace idms20 {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("C310BEF3-615D-480C-B2E3-08C0AEBC4997")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface _CEnum : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// Takes a label as a BStr and returns an int. GetLabel goes the other way, taking an int
        /// and returning a BStr string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        int GetValue([In] [MarshalAs(UnmanagedType.BStr)] string psLabel);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabel([In] int plValue);
        
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound indexing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CElement Item([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// Hides IEnumerable.GetEnumerator so foreach uses the COM enumerator at DispId -4.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Count is a read-only property declared last, so it takes the final slot.
        /// </summary>
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
