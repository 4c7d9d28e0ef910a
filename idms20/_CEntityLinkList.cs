/*
 * Exposes a COM collection of CEntityLink objects to .NET as a dual interface. A caller can test a
 * key with Exist, fetch an item through the default Item member, or enumerate the collection with
 * foreach. Keys cross as VARIANTs, so an integer or a string can be passed as the object argument.
 */
namespace idms20 {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [GuidAttribute("02395306-0484-4790-867D-F5F680A8AD0F")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Item")]
    public interface _CEntityLinkList : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        bool Exist([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// DispId 0 marks Item as the default member, so late-bound clients can index the list
        /// directly.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CEntityLink Item([In] [MarshalAs(UnmanagedType.Struct)] object pvIndexKey);
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so that foreach reaches the COM
        /// enumerator at DispId -4. The marshaler then converts IEnumVARIANT into IEnumerator.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new IEnumerator GetEnumerator();
    }
}
