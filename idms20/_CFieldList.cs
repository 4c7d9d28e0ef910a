/*
 * Exposes a COM collection of _IField objects to .NET. Fields can be reached by a VARIANT key
 * through Exist, the default Item member or foreach, and also by schema name, by name, or by a key
 * and value pair. The list also reports its Count and a PrimaryKey field. The lookup methods sit
 * between the enumerator and the properties, and that order defines their vtable slots.
 */
namespace idms20 {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("123000CF-DF84-4E2E-9BFA-DEB79DFCBAA4")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface _CFieldList : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        bool Exist([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId 0 marks the default member used for late-bound indexing.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IField Item([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// Hides IEnumerable.GetEnumerator so that foreach goes through the COM enumerator at
        /// DispId -4.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// These lookups take BStr strings rather than a VARIANT key and return _IField.
        /// GetAttributeByKey needs both a key and a value string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IField GetAttributeBySchemaName([In] [MarshalAs(UnmanagedType.BStr)] string psSchemaName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IField GetAttributeByName([In] [MarshalAs(UnmanagedType.BStr)] string psName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        _IField GetAttributeByKey([In] [MarshalAs(UnmanagedType.BStr)] string psKey, [In] [MarshalAs(UnmanagedType.BStr)] string psValue);

        /// <summary>
        /// Count and PrimaryKey are read-only. PrimaryKey returns IField, unlike the lookups, which
        /// return _IField.
        /// </summary>
        [DispId(1610809600)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(1610809601)]
        IField PrimaryKey { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
