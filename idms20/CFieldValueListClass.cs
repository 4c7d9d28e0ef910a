using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
#if !IDMS20_ENGINE
    /// <summary>
    /// COM collection wrapper; the hidden DispId -4 member is what lets foreach and VB For Each
    /// walk it.
    /// </summary>
    [ComImport, Guid("5AAF3C36-C31A-47A4-8C4C-CD416D57176F"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CFieldValueListClass : _CFieldValueList, CFieldValueList, IEnumerable
    {

        // Methods

        [DispId(1610809345), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddColumn([In, MarshalAs(UnmanagedType.Interface)] _IFieldValue poItem, [In, MarshalAs(UnmanagedType.BStr)] string psKey);
        /// <summary>
        /// DispId -4 is the standard enumerator ID; the custom marshaler turns the native
        /// IEnumVARIANT into a .NET IEnumerator, so keep both attributes together.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(1610809600)]
        public virtual extern int Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(0)]
        public virtual extern _IFieldValue this[[In, MarshalAs(UnmanagedType.Struct)] object pvIndex] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
#endif
}
