/*
 * Lets a COM document be bound to a data entity or to a file. Both calls return nothing, so a
 * failure shows only as an exception raised from the COM result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace idms20
{
    [TypeLibType(4304)]
    [Guid("F5CE8DC2-E7A3-4958-BFDC-97AA9A3CC6C8")]
    [ComImport]
    public interface _CDocument
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809409)]
        void BindToDataEntity([MarshalAs(UnmanagedType.Interface)][In] _IEntity poDataEntity);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809410)]
        void BindToFile([MarshalAs(UnmanagedType.Interface)] [In] CFile poFile);
    }
}
